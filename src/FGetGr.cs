/*
 * Lets the user pick a cargo record from the shared binding source DataM.bsSpGr, shown in a
 * read-only grid that can be searched and sorted. Load builds the columns, binds the grid to
 * DataM.bsSpGr and sorts by N_OON, then fViewCheng applies a first restrictive filter. After that,
 * the filter is rebuilt only when Enter is pressed in a search box or the find button is clicked.
 * Filtering and sorting both act on the binding source and then move back to the row that was
 * current, found by its ID. Choosing a row goes through fSetGr, which closes the dialog with OK
 * only for rows that are not blocked by class or PER.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace AdrTestFree
{
    public partial class FGetGr : Form
    {
        /// <summary>
        /// Must be set before the form loads, because fInitGrid and fViewCheng read DataM.bsSpGr;
        /// if it is null, each of them catches the exception and shows a message box.
        /// </summary>
        public ClDataM DataM = null;
        /// <summary>
        /// Must be set before the form loads; fViewCheng reads fm.OkDemo every time it builds a
        /// filter.
        /// </summary>
        public FMain fm =null;

        public FGetGr()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The column last sorted by fSortBs; null until the first sort, so the first call always
        /// sorts ascending.
        /// </summary>
        private string SortCol = null;
        /// <summary>
        /// Current direction for SortCol; fSortBs flips it when the same column is sorted again.
        /// </summary>
        private string SortOrd = "ASC";
      
        private void FGetGr_Load(object sender, EventArgs e)
        {
            // Columns and data binding must exist before fViewCheng filters the source and before
            // the row sizing below takes effect.
            fInitGrid();
            fViewCheng();
            // Wrapping together with AllCells row sizing lets long names and synonyms take several
            // lines instead of being cut off.
            dataGridView.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
       
            dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            
            // Double-click goes through the same checks as the OK button, so blocked cargo cannot
            // be chosen this way either.
            dataGridView.DoubleClick += new EventHandler(butOk_Click);
        }

        /// <summary>
        /// Инициализация грида с данными
        /// </summary>
        public void fInitGrid()
        {
            try
            {
                // Only the columns built below are shown, so source columns such as PER or
                // TEXN_NAZV can be filtered on without being displayed.
                dataGridView.AutoGenerateColumns = false;


                // Добавляем колоноки

                DataGridViewTextBoxColumn coll_ID = new DataGridViewTextBoxColumn();
                coll_ID.DataPropertyName = "ID";
                coll_ID.Name = "ID";
                coll_ID.HeaderText = "ID";
                coll_ID.Width = 30;
                coll_ID.Frozen = true; // Скоролл бар прокручивается, а столбец остается
                // The hidden ID column is not displayed; row lookups use the ID field of the data
                // row, not this column.
                coll_ID.Visible = false;

                DataGridViewTextBoxColumn coll_N_OON = new DataGridViewTextBoxColumn();
                coll_N_OON.DataPropertyName = "N_OON";
                coll_N_OON.Name = "N_OON";
                coll_N_OON.HeaderText = "№ ООН";
                coll_N_OON.Width = 40;
                coll_N_OON.Frozen = true;
                // With programmatic sorting, a header click does not sort the grid itself;
                // dataGridView_ColumnHeaderMouseClick sorts the binding source through fSortBs.
                coll_N_OON.SortMode = DataGridViewColumnSortMode.Programmatic;

                DataGridViewTextBoxColumn coll_NAZV = new DataGridViewTextBoxColumn();
                coll_NAZV.DataPropertyName = "NAZV";
                coll_NAZV.Name = "NAZV";
                coll_NAZV.HeaderText = "Наименование и описание";
                // Only a starting value; fSetWidthColumns replaces it on Shown and on every
                // Resize.
                coll_NAZV.Width = 300;
                coll_NAZV.FillWeight = 100;
                coll_NAZV.SortMode = DataGridViewColumnSortMode.Programmatic;


                DataGridViewTextBoxColumn coll_SINON = new DataGridViewTextBoxColumn();
                coll_SINON.DataPropertyName = "SINON";
                coll_SINON.Name = "SINON";
                coll_SINON.HeaderText = "Синонимы";
                coll_SINON.Width = 250;
                coll_SINON.FillWeight = 100;

                DataGridViewTextBoxColumn coll_KLAS = new DataGridViewTextBoxColumn();
                coll_KLAS.DataPropertyName = "KLAS";
                coll_KLAS.Name = "KLAS";
                coll_KLAS.HeaderText = "Класс";
                coll_KLAS.Width = 45;
                coll_KLAS.SortMode = DataGridViewColumnSortMode.Programmatic;

                DataGridViewTextBoxColumn coll_ID_NOM_OP = new DataGridViewTextBoxColumn();
                coll_ID_NOM_OP.DataPropertyName = "ID_NOM_OP";
                coll_ID_NOM_OP.Name = "ID_NOM_OP";
                coll_ID_NOM_OP.HeaderText = "Код опасности";
                coll_ID_NOM_OP.Width = 70;
                coll_ID_NOM_OP.SortMode = DataGridViewColumnSortMode.Programmatic;

                DataGridViewTextBoxColumn coll_KL_KOD = new DataGridViewTextBoxColumn();
                coll_KL_KOD.DataPropertyName = "KL_KOD";
                coll_KL_KOD.Name = "KL_KOD";
                coll_KL_KOD.HeaderText = "Класс. код";
                coll_KL_KOD.Width = 60;
                coll_KL_KOD.SortMode = DataGridViewColumnSortMode.Programmatic;

                DataGridViewTextBoxColumn coll_NN_ZN_OP = new DataGridViewTextBoxColumn();
                coll_NN_ZN_OP.DataPropertyName = "NN_ZN_OP";
                coll_NN_ZN_OP.Name = "NN_ZN_OP";
                coll_NN_ZN_OP.HeaderText = "Знаки опасности";
                coll_NN_ZN_OP.Width = 70;
                coll_NN_ZN_OP.SortMode = DataGridViewColumnSortMode.Programmatic;

                DataGridViewTextBoxColumn coll_GR_UP = new DataGridViewTextBoxColumn();
                coll_GR_UP.DataPropertyName = "GR_UP";
                coll_GR_UP.Name = "GR_UP";
                coll_GR_UP.HeaderText = "Группа упаковки";
                coll_GR_UP.Width = 60;
                coll_GR_UP.SortMode = DataGridViewColumnSortMode.Programmatic;


                // The order given here is the order in which the columns are displayed; every Name
                // matches its DataPropertyName, which fSortBs relies on.
                dataGridView.Columns.AddRange(
                         coll_ID,
                         coll_N_OON,
                         coll_NAZV,
                         coll_SINON,
                         coll_KLAS,
                         coll_ID_NOM_OP,
                         coll_KL_KOD,
                         coll_NN_ZN_OP,
                         coll_GR_UP
                        );
               
                // Binding to the shared BindingSource means that its Filter, Sort and Position are
                // what the grid shows.
                dataGridView.DataSource = DataM.bsSpGr;
                // SortCol is still null at this point, so this produces "N_OON ASC".
                fSortBs("N_OON");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ошибка открытья базы", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// While true, fViewCheng adds a fixed restriction on N_OON; the find button and Enter in a
        /// search box set it to false for the rest of the form's life.
        /// </summary>
        private Boolean OkStart = true; // Значит поиск еще не запускался, если false - то уже искали

        private void FGetGr_Resize(object sender, EventArgs e)
        {
            fSetWidthColumns();
        }

        /// <summary>
        /// Расставляем столбцы в соответствии с размером окна
        /// </summary>
        private void FGetGr_Shown(object sender, EventArgs e)
        {
            fSetWidthColumns();
        }
        
        /// <summary>
        /// Делает ширину колонок оптимальной
        /// </summary>
        private void fSetWidthColumns()
        {
           // If no columns have been added yet, the named lookups below would find nothing, so
           // nothing is resized.
           if (dataGridView.Columns.Count > 0)
            {
                int Ist = dataGridView.Columns["N_OON"].Width;
                Ist += dataGridView.Columns["KLAS"].Width;
                Ist += dataGridView.Columns["NN_ZN_OP"].Width;
                Ist += dataGridView.Columns["GR_UP"].Width;
                Ist += dataGridView.Columns["ID_NOM_OP"].Width;
                Ist += dataGridView.Columns["SINON"].Width;
                // NAZV gets the width left over after the listed columns, minus a 100-pixel
                // margin. With the default widths, 40+45+70+60+70+250 = 535, so a 760-wide grid
                // gives NAZV 760-535-100 = 125; a narrower grid gives NAZV its minimum width.
                dataGridView.Columns["NAZV"].Width = Math.Max(dataGridView.Columns["NAZV"].MinimumWidth, dataGridView.Width - Ist-100);
            }
        }

        /// <summary>
        /// Экранирует строку для использования внутри шаблона LIKE фильтра
        /// </summary>
        private static string fEscLike(string s)
        {
            // Makes user text literal inside a RowFilter LIKE pattern: "O'Neil" becomes "O''Neil"
            // and "50%" becomes "50[%]".
            StringBuilder sb = new StringBuilder();
            foreach (char ch in s)
            {
                switch (ch)
                {
                    case '\'':
                        sb.Append("''");
                        break;
                    case '[':
                    case ']':
                    case '%':
                    case '*':
                        sb.Append('[').Append(ch).Append(']');
                        break;
                    default:
                        sb.Append(ch);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Ищствет задданому фильтру
        /// </summary>
        private void fViewCheng()
        {
            try
            {
                // -1 means there was no current row, so no position is restored after filtering.
                Int32 ID = -1;
                if (DataM.bsSpGr.Count > 0)
                {
                    ID = (Int32)((DataRowView)DataM.bsSpGr.Current).Row["ID"];
                }

                String FindStr = "";
                // Records whether a clause has already been written, so " AND " goes only between
                // clauses.
                Boolean OkObr = false;


                if (OkStart)
                {
                    if (!OkObr)
                    {
                        OkObr = true;
                    }
                    else
                    {
                        FindStr += " AND ";
                    }
                    // Before the first search, demo mode shows only the three listed N_OON values,
                    // and full mode shows only rows with N_OON '9999'.
                    if (fm.OkDemo)
                    {
                        FindStr += "((N_OON = '1202') OR (N_OON = '1203') OR (N_OON = '1072'))";
                    }
                    else
                        FindStr += "(N_OON = '9999')";
                }

                // Demo mode keeps its restriction after every search; when OkStart is still true,
                // the same clause is joined twice with AND, which selects the same rows.
                if (fm.OkDemo)
                {
                    if (!OkObr)
                    {
                        OkObr = true;
                    }
                    else
                    {
                        FindStr += " AND ";
                    }
                    FindStr += "((N_OON = '1202') OR (N_OON = '1203') OR (N_OON = '1072'))";
                }

                // Matched as a substring, so "12" finds both "1202" and "1203".
                if(tbF_N_OON.Text!="")
                {
                    if (!OkObr)
                    {
                        OkObr = true;
                    }
                    else
                    {
                        FindStr += " AND ";
                    }
                    FindStr += "(N_OON LIKE '%";
                    FindStr += fEscLike(tbF_N_OON.Text);
                    FindStr += "%')";
                }

                if (tbF_NAZV.Text != "")
                {
                    // Разделяем по пробелам и составляем условие ищущее каждое слово из набора на любые позиции поля
                    String[] ss = tbF_NAZV.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    // Text made only of spaces gives no words, so no name clause is added.
                    if (ss.Length > 0)
                    {
                        if (!OkObr)
                        {
                            OkObr = true;
                        }
                        else
                        {
                            FindStr += " AND ";
                        }
                        // For "acid nitric" this produces ((NAZV LIKE '%acid%') AND (NAZV LIKE
                        // '%nitric%')) OR (the same for SINON) OR (the same for TEXN_NAZV), so
                        // every word must appear in a single field, in any order.
                        FindStr += "((";
                        String Poisk = "";
                        foreach (String S in ss) // условие для поля Наименование
                        {
                            if (Poisk != "")
                            {
                                Poisk += " AND ";
                            }
                            Poisk += "(NAZV LIKE '%";
                            Poisk += fEscLike(S);
                            Poisk += "%')";
                        }
                        FindStr += Poisk;

                        FindStr += ") OR (";

                        Poisk = "";
                        foreach (String S in ss) // условие для поля Cиноним
                        {
                            if (Poisk != "")
                            {
                                Poisk += " AND ";
                            }
                            Poisk += "(SINON LIKE '%";
                            Poisk += fEscLike(S);
                            Poisk += "%')";
                        }
                        FindStr += Poisk;

                        FindStr += ") OR (";

                        Poisk = "";
                        foreach (String S in ss) // условие для поля Научного названия
                        {
                            if (Poisk != "")
                            {
                                Poisk += " AND ";
                            }
                            Poisk += "(TEXN_NAZV LIKE '%";
                            Poisk += fEscLike(S);
                            Poisk += "%')";
                        }
                        FindStr += Poisk;

                        FindStr += "))";
                    }
                }
                // With no clause at all the filter is cleared and every row is shown.
                if (OkObr)
                {
                    DataM.bsSpGr.Filter = FindStr;
                }
                else
                    DataM.bsSpGr.Filter = "";
                if (ID != -1)
                {
                    // If the earlier row was filtered out, Find returns -1 and the position is
                    // left as the binding source set it.
                    Int32 idx = DataM.bsSpGr.Find("ID", ID);
                    if (idx > -1)
                        DataM.bsSpGr.Position = idx;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ошибка в фильтре", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Typing does not refilter; the filter changes only on Enter or the find button.
        /// </summary>
        private void tbF_N_OON_TextChanged(object sender, EventArgs e)
        {
          }

        private void butViewOll_Click(object sender, EventArgs e)
        {
            // Drops the initial restriction for good before applying the search boxes.
            OkStart = false;
            fViewCheng();
        }

        /// <summary>
        /// Сортировка таблицы
        /// </summary>
        /// <param name="ColName">Имя столбца</param>
        private void fSortBs(String ColName)
        {
            String Sort;
            Int32 ID;

            // With no current row, ID is -1, which Find does not match in the restore step below.
            if (DataM.bsSpGr.Current == null)
                ID = -1;
            else
                ID = (Int32)((DataRowView)DataM.bsSpGr.Current).Row["ID"];


            // A new column always starts ascending; clicking the same column again flips it, e.g.
            // N_OON ASC, then N_OON DESC, then N_OON ASC.
            if (SortCol != ColName)
            {
                Sort = ColName;
                Sort += " ASC";
                SortOrd = "ASC";
  
            }
            else
            {
                Sort = ColName;
                if (SortOrd == "ASC")
                {
                    Sort += " DESC";
                    SortOrd = "DESC";
                }
                else
                {
                    Sort += " ASC";
                    SortOrd = "ASC";
                }
            }
            SortCol = ColName;

            // Sorting reorders the source, so the position is looked up again by ID to stay on the
            // same record.
            DataM.bsSpGr.Sort = Sort;

            // Возвращаемся на редактируемый элемент
            DataM.bsSpGr.Position = DataM.bsSpGr.Find("ID", ID);
        }


        /// <summary>
        /// Отслеживание щелчка по заголовку толлбца. Вызываем функицю для сортировки в методе вью груфа по строке
        /// </summary>
        private void dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
                // The column Name is used as the sort key, which works because every Name equals
                // its data field.
                fSortBs(dataGridView.Columns[e.ColumnIndex].Name);
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            fSetGr();
        }

        /// <summary>
        /// Устанавливает груз, печалит о 7классе и пердупреждает о запрете перевозки
        /// </summary>
        private void fSetGr()
        {
            Int32 ID;
            // Guards against an empty filtered list, where Current would have no row to read.
            if (DataM.bsSpGr.Count <= 0)
                return;
            ID = (Int32)((DataRowView)DataM.bsSpGr.Current).Row["ID"];
            // KLAS is compared as text; class 7 rows are refused and the dialog stays open.
            if (((DataRowView)DataM.bsSpGr.Current).Row["KLAS"].ToString() == "7")
            {
                MessageBox.Show("7-й класс не рассматривается в данной программе", "Внимание!", MessageBoxButtons.OK);
            }
            else
            {
                // PER "N" and PER "Z" each show a warning and keep the dialog open; any other PER
                // value sets DialogResult to OK, which closes the modal form with the chosen row
                // still current in bsSpGr.
                if (((DataRowView)DataM.bsSpGr.Current).Row["PER"].ToString() == "N")
                {
                    MessageBox.Show("НЕ ПОДПАДАЕТ ПОД ДЕЙСТВИЕ ДОПОГ И ПРАВИЛ ДОРОЖНОЙ ПЕРЕВОЗКИ ОПАСНЫХ ГРУЗОВ", "Внимание!", MessageBoxButtons.OK);
                }
                else
                {
                    if (((DataRowView)DataM.bsSpGr.Current).Row["PER"].ToString() == "Z")
                    {
                        MessageBox.Show("ПЕРЕВОЗКА ЗАПРЕЩЕНА", "Внимание!", MessageBoxButtons.OK);
                    }
                    else
                        DialogResult = DialogResult.OK;
                }
            }
        }

        private void butClN_OON_Click(object sender, EventArgs e)
        {
            // Clearing the box does not refilter until Enter or the find button is used.
            tbF_N_OON.Text = "";
        }

        private void butClNAZV_Click(object sender, EventArgs e)
        {
            // As with the number box, the filter is not rebuilt here.
            tbF_NAZV.Text = "";
        }

        private void butViewGr_Click(object sender, EventArgs e)
        {
            // The detail form gets the same DataM instance; it is disposed explicitly because a
            // form shown with ShowDialog is not disposed when it closes.
            FViewGr f1 = new FViewGr();
            f1.DataM = DataM;
            f1.ShowDialog();
            f1.Dispose();
        }

        /// <summary>
        /// Делает кнопки доступными или не доступными в зависимости от наличия записей
        /// </summary>
        private void dataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every rebinding, including filter changes, so selecting and viewing
            // details are disabled whenever no rows match.
            if (DataM.bsSpGr.Count == 0)
            {
                butViewGr.Enabled = butOk.Enabled = false;
            }
            else
            {
                butViewGr.Enabled = butOk.Enabled = true;
            }
        }

        private void tbF_N_OON_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in either search box runs the same search as the find button.
            if (e.KeyCode == Keys.Return)
            {
                OkStart = false;
                fViewCheng();
                // Focus moves to the grid only if something matched, so a second Enter there
                // selects the row.
                if (DataM.bsSpGr.Count > 0)
                    dataGridView.Focus();
            }
            
        }

        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the grid selects the current row through the same checks as the OK
                // button, but only when rows exist.
                if (DataM.bsSpGr.Count > 0)
                {
                    fSetGr();
                }
            }
        }
    }
}

/*
 * Fills a read-only rich text box with a description of the current row of DataM.bsSpGr and shows
 * up to four sign images beneath it. FViewGr_Shown writes the fixed fields and looks up
 * explanations for class, subclass, classification code and packing group by setting filters on
 * DataM.bsSpPoyasn. Depending on the PER field it then prints a green or red notice or calls
 * fLoadSpecPol, which tries four ever looser filters on DataM.bsSpSpecPol. Last, fLoadZnOp filters
 * DataM.bsSpZnOp to load the pictures and remembers each path, which the picture click handlers
 * pass to a modal FViewZn. The binding-source filters and positions are left as this form last set
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace AdrTestFree
{
    /// <summary>
    /// Modal detail window for one cargo row; DataM must be assigned before the form is shown,
    /// because the Shown handler reads it straight away.
    /// </summary>
    public class FViewGr : Form
    {
        /// <summary>
        /// Supplies the current cargo row and the lookup binding sources; this form overwrites the
        /// Filter of bsSpPoyasn, bsSpSpecPol and bsSpZnOp and the Position of bsSpZnOp.
        /// </summary>
        public ClDataM DataM;
        /// <summary>
        /// Full paths of the sign images, one per picture box; each stays empty until fLoadZnOp
        /// finds a matching sign row, and the click handlers pass whatever is stored, empty or not.
        /// </summary>
        string sFnZn1 = "";
        string sFnZn2 = "";
        string sFnZn3 = "";
        string sFnZn4 = "";

        /// <summary>
        /// Only builds the controls; no data is read until the form is shown.
        /// </summary>
        public FViewGr()
        {
            InitializeComponent();
        }

         /// <summary>
         /// Builds the whole description in one pass from the current row; if bsSpGr has no current
         /// row the text box is left empty and no signs are loaded.
         /// </summary>
         private void FViewGr_Shown(object sender, EventArgs e)
         {
             // Clearing first and resetting the colour keeps formatting left from earlier text
             // from leaking into the new text.
             rtbOpis.Clear();
             rtbOpis.SelectionColor = Color.FromName("Black");

             // All later reads cast Current to DataRowView, so the list behind bsSpGr has to be a
             // DataView or DataTable.
             if (DataM.bsSpGr.Current!=null)
             {
                    // Each heading follows the same pattern: set font and indent, then assign
                    // SelectedText, which inserts at the caret with the current selection
                    // formatting and leaves the caret after the inserted text, so the next insert
                    // continues from there.
                    rtbOpis.SelectionFont = new Font(this.Font.Name,this.Font.Size,FontStyle.Bold);
                    rtbOpis.SelectionIndent = 0;
                    rtbOpis.SelectedText = "№ ООН: ";
                    rtbOpis.SelectionFont = new Font(this.Font.Name,this.Font.Size,FontStyle.Regular);
                    rtbOpis.SelectedText = ((System.Data.DataRowView)DataM.bsSpGr.Current).Row["N_OON"].ToString();
                    // Two separate newlines end the value line and leave one empty line before the
                    // next block.
                    rtbOpis.SelectedText = "\n";
                    rtbOpis.SelectedText = "\n";

                    rtbOpis.SelectionIndent = 0;
                    rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
                    rtbOpis.SelectedText = "Наименование и описание:\n";
                    // Values and explanation lines are indented 10 pixels under their bold
                    // heading, which goes back to indent 0.
                    rtbOpis.SelectionIndent = 10;
                    rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
                    rtbOpis.SelectedText = ((System.Data.DataRowView)DataM.bsSpGr.Current).Row["NAZV"].ToString();
                    rtbOpis.SelectedText = "\n";
                    rtbOpis.SelectedText = "\n";

                    //Синонимы
                    string Sinon= ((System.Data.DataRowView)DataM.bsSpGr.Current).Row["SINON"].ToString();

                    // The synonyms block is skipped entirely when the field is empty; the name
                    // block above is always printed, even if empty.
                    if (Sinon != "")
                    {
                        rtbOpis.SelectionIndent = 0;
                        rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
                        rtbOpis.SelectedText = "Синонимы:\n";

                        rtbOpis.SelectionIndent = 10;
                        rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
                        rtbOpis.SelectedText = Sinon;
                        rtbOpis.SelectedText = "\n";
                        rtbOpis.SelectedText = "\n";
                    }

                    //Класс
                    string Klass = ((System.Data.DataRowView)DataM.bsSpGr.Current).Row["KLAS"].ToString();
                    // Selects explanation rows with TIP_POL 1 whose ZN_POL equals the class value;
                    // the loop below prints the NAZV of every matching row, one per line, and
                    // prints nothing if none match.
                    DataM.bsSpPoyasn.Filter = "(TIP_POL=1) AND (ZN_POL='" + Klass + "')";
                    rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
                    rtbOpis.SelectionIndent = 0;
                    rtbOpis.SelectedText = "Класс: ";
                    rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
                    rtbOpis.SelectedText = Klass;
                    rtbOpis.SelectedText = "\n";
                    rtbOpis.SelectionIndent = 10;
                    rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
                    // Enumerating the binding source walks only the rows left by the filter set
                    // just above, so each filter must be set before its loop.
                    foreach (DataRowView i in DataM.bsSpPoyasn)
                    {
                        string s2 = i.Row["NAZV"].ToString();
                        rtbOpis.SelectedText = s2;
                        rtbOpis.SelectedText = "\n";
                    };
                    rtbOpis.SelectedText = "\n";

                    //Классификационный код
                    string KlassKod = ((System.Data.DataRowView)DataM.bsSpGr.Current).Row["KL_KOD"].ToString();

                    //Разбор классификационного кода
                    string s = KlassKod;
                    // Both parts stay empty unless the class-1 branch below splits the code.
                    string SubKlass = "";
                    string CategUpGr = "";
                    // Only class "1" with a code of exactly four characters is split; class 1 with
                    // any other length falls through to the general branch below.
                    if ((Klass == "1") && (s.Length == 4))
                    {
                        // For a code "ABCD" this gives subclass "ABC" and the last character "D",
                        // each looked up separately.
                        SubKlass = s.Substring(0, 3);
                        CategUpGr = s.Substring(3, 1);

                        // Subclass explanations are the rows with TIP_POL 2; the last character is
                        // looked up with TIP_POL 3 below, while the heading there prints the whole
                        // code.
                        DataM.bsSpPoyasn.Filter = "(TIP_POL=2) AND (ZN_POL='" + SubKlass + "')";
                        rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
                        rtbOpis.SelectionIndent = 0;
                        rtbOpis.SelectedText = "Подкласс: ";
                        rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
                        rtbOpis.SelectedText = SubKlass;
                        rtbOpis.SelectedText = "\n";
                        rtbOpis.SelectionIndent = 10;
                        rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
                        foreach (DataRowView i in DataM.bsSpPoyasn)
                        {
                            string s2 = i.Row["NAZV"].ToString();
                            rtbOpis.SelectedText = s2;
                            rtbOpis.SelectedText = "\n";
                        };
                        rtbOpis.SelectedText = "\n";

                        DataM.bsSpPoyasn.Filter = "(TIP_POL=3) AND (ZN_POL='" + CategUpGr + "')";
                        rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
                        rtbOpis.SelectionIndent = 0;
                        rtbOpis.SelectedText = "Классификационный код: ";
                        rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
                        rtbOpis.SelectedText = KlassKod;
                        rtbOpis.SelectedText = "\n";
                        rtbOpis.SelectionIndent = 10;
                        rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
                        foreach (DataRowView i in DataM.bsSpPoyasn)
                        {
                            string s2 = i.Row["NAZV"].ToString();
                            rtbOpis.SelectedText = s2;
                            rtbOpis.SelectedText = "\n";
                        };
                        rtbOpis.SelectedText = "\n";
                    }
                    else //другие классы
                        if (KlassKod != "")
                        {
                           
                            // General branch, reached only when the code is not empty: first
                            // prints rows for the whole code with OK_POLN 'TRUE', accepting rows
                            // whose USL_KL is '-' or equals the class.
                            DataM.bsSpPoyasn.Filter = "(TIP_POL=5) AND (ZN_POL='" + KlassKod + "') AND ((USL_KL='-') OR (USL_KL='" + Klass + "')) AND (OK_POLN='TRUE')";
                            rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
                            rtbOpis.SelectionIndent = 0;
                            rtbOpis.SelectedText = "Классификационный код: ";
                            rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
                            rtbOpis.SelectedText = KlassKod;
                            rtbOpis.SelectedText = "\n";
                            rtbOpis.SelectionIndent = 10;
                            rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);

                            // These lines come right after the code heading, before any of the
                            // per-substring rows added by the loop below.
                            foreach (DataRowView i in DataM.bsSpPoyasn)
                            { 
                              string s2=i.Row["NAZV"].ToString();
                              rtbOpis.SelectedText = s2;
                              rtbOpis.SelectedText = "\n";
                            };

                            // Looks up rows with OK_POLN 'FALSE' for every contiguous substring of
                            // the code, longest first and left to right within a length; a code of
                            // n characters gives n(n+1)/2 lookups.
                            int length = KlassKod.Length;
                            for (int k = length; k > 0; k--)
                            {
                                // Example with code "F1": k=2 tries "F1"; k=1 tries "F", then "1".
                                // A character that occurs twice in the code produces the same
                                // substring twice, so its rows are printed twice.
                                for (int i = 0; i <= length - k; i++)
                                {
                                    s = KlassKod.Substring(i, k);
                                    // Reuses s, which earlier held the code; the filter is
                                    // replaced on each pass, so only rows of the current substring
                                    // are enumerated.
                                    DataM.bsSpPoyasn.Filter = "(TIP_POL=5) AND (ZN_POL='" + s + "') AND ((USL_KL='-') OR (USL_KL='" + Klass + "')) AND (OK_POLN='FALSE')";
                                    foreach (DataRowView ii in DataM.bsSpPoyasn)
                                    {
                                      string s2=ii.Row["NAZV"].ToString();
                                      rtbOpis.SelectedText = s2;
                                      rtbOpis.SelectedText = "\n";
                                    };
                                };
                            };
                            rtbOpis.SelectedText = "\n";
                        }; 


                    //Группа упаковки
                    string GrUp = ((System.Data.DataRowView)DataM.bsSpGr.Current).Row["GR_UP"].ToString();
                    // Any other packing-group value, including empty, prints no packing-group
                    // block at all.
                    if ((GrUp == "I") || (GrUp == "II") || (GrUp == "III"))
                    {
                        // Packing-group explanations are the rows with TIP_POL 4 whose ZN_POL is
                        // the group value itself.
                        DataM.bsSpPoyasn.Filter = "(TIP_POL=4) AND (ZN_POL='" + GrUp + "')";
                        rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
                        rtbOpis.SelectionIndent = 0;
                        rtbOpis.SelectedText = "Группа упаковки: ";
                        rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
                        rtbOpis.SelectedText = GrUp;
                        rtbOpis.SelectedText = "\n";
                        rtbOpis.SelectionIndent = 10;
                        rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
                        foreach (DataRowView i in DataM.bsSpPoyasn)
                        {
                            string s2 = i.Row["NAZV"].ToString();
                            rtbOpis.SelectedText = s2;
                            rtbOpis.SelectedText = "\n";
                        };
                        rtbOpis.SelectedText = "\n";
                    };

                    //Подробное пояснение про допуск
                    if (((System.Data.DataRowView)DataM.bsSpGr.Current).Row["PER"].ToString() == "N")
                    {
                        // PER "N" prints a green notice and skips special provisions; the green
                        // colour stays in effect for later inserts until fLoadSpecPol resets it,
                        // which it does not reach in this branch.
                        rtbOpis.SelectedText = "\n";
                        rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
                        rtbOpis.SelectionIndent =0;
                        rtbOpis.SelectionColor = Color.Green;
                        rtbOpis.SelectedText = "НЕ ПОДПАДАЕТ ПОД ДЕЙСТВИЕ ДОПОГ И ПРАВИЛ ДОРОЖНОЙ ПЕРЕВОЗКИ ОПАСНЫХ ГРУЗОВ";
                    }
                    else if (((System.Data.DataRowView)DataM.bsSpGr.Current).Row["PER"].ToString() == "Z")
                    {
                        // PER "Z" prints a red notice and also skips special provisions; any other
                        // PER value, empty included, goes to fLoadSpecPol.
                        rtbOpis.SelectedText = "\n";
                        rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
                        rtbOpis.SelectionColor = Color.Red;
                        rtbOpis.SelectionIndent = 0;
                        rtbOpis.SelectedText = "ПЕРЕВОЗКА ЗАПРЕЩЕНА";
                    }
                    else
                    {
                        //Специальные положения по текущему грузу
                        fLoadSpecPol();
                    };
                 


                    //Знаки безопасности
                    fLoadZnOp();
                }
         }

        /// <summary>
        /// Collects the special-provision codes of the current row and filters bsSpSpecPol with up
        /// to four passes, each run only if the previous one matched nothing, then appends the
        /// matches with their codes.
        /// </summary>
        private void fLoadSpecPol()
        {
          string sp;
          // Holds only non-empty codes from SPEC_POL1 to SPEC_POL6, in column order; if all six
          // are empty nothing is filtered or printed.
          List<string> l = new List<string>();
          
          sp=((System.Data.DataRowView)DataM.bsSpGr.Current).Row["SPEC_POL1"].ToString();
          if (sp != "") l.Add(sp);  
          
          sp=((System.Data.DataRowView)DataM.bsSpGr.Current).Row["SPEC_POL2"].ToString();
          if (sp != "") l.Add(sp);  
          
          sp=((System.Data.DataRowView)DataM.bsSpGr.Current).Row["SPEC_POL3"].ToString();
          if (sp != "") l.Add(sp); 
          
          sp=((System.Data.DataRowView)DataM.bsSpGr.Current).Row["SPEC_POL4"].ToString();
          if (sp != "") l.Add(sp);  
          
          sp=((System.Data.DataRowView)DataM.bsSpGr.Current).Row["SPEC_POL5"].ToString();
          if (sp != "") l.Add(sp);  
          
          sp=((System.Data.DataRowView)DataM.bsSpGr.Current).Row["SPEC_POL6"].ToString(); 
          if (sp != "") l.Add(sp);  
          
          //по классу
          string KlassZn = ((System.Data.DataRowView)DataM.bsSpGr.Current).Row["KLAS"].ToString();
          //по номеру ООН
          string NumGr = ((System.Data.DataRowView)DataM.bsSpGr.Current).Row["N_OON"].ToString();

          if (l.Count>0)
          {
               string sNSpecPol="";
              
               //Поиск по всем показателям с равенством по классу и ООН
               sNSpecPol = "(TIP=0)";
               // Restricts every pass to rows whose KOD equals one of the collected codes; see
               // fAppUslM for the exact text.
               sNSpecPol += fAppUslM("KOD", l);
               // The first pass accepts a row only if both its class and its UN number are exact
               // required matches.
               sNSpecPol += " AND (((USL_KLAS=0) AND (KLAS='"+KlassZn+"')) AND " ;
               sNSpecPol += " ((USL_N_OON=0) AND (N_OON='" + NumGr + "')))";
               
              
               // Setting Filter immediately changes Count, which is what decides whether the next,
               // looser pass runs.
               DataM.bsSpSpecPol.Filter = sNSpecPol;
               // Second pass keeps the UN number exact but widens the class: USL_KLAS 2 accepts
               // any class, 1 requires a different class, 0 the same class.
               if (DataM.bsSpSpecPol.Count == 0)
               {
                 //Поиск по всем показателям с любым классом и равным ООН
                 sNSpecPol = "(TIP=0)";
                 sNSpecPol += fAppUslM("KOD", l);
                 // The brackets group the three class alternatives so the AND with the UN-number
                 // clause applies to all of them.
                 sNSpecPol += " AND ((USL_KLAS=2) OR ((USL_KLAS=1) AND (KLAS<>'" + KlassZn + "')) OR " ;
                 sNSpecPol += " ((USL_KLAS=0) AND (KLAS='" + KlassZn + "'))) AND ";
                 sNSpecPol += " ((USL_N_OON=0) AND (N_OON='" + NumGr + "'))";

                 DataM.bsSpSpecPol.Filter = sNSpecPol;
               };

               // Third pass is the mirror image: class exact, UN number widened with USL_N_OON 2
               // for any, 1 for a different number and 0 for the same number.
               if (DataM.bsSpSpecPol.Count == 0)
               {
                 //Поиск по всем показателям с равным классом и любым ООН
                 sNSpecPol = "(TIP=0)";
                 sNSpecPol += fAppUslM("KOD", l);
                 sNSpecPol += " AND ((USL_KLAS=0) AND (KLAS='" + KlassZn + "')) AND ";
                 // For UN number 1203 a row with USL_N_OON 1 and N_OON 1090 passes here, while a
                 // row with USL_N_OON 1 and N_OON 1203 does not.
                 sNSpecPol += " ((USL_N_OON=2) OR ((USL_N_OON=1) AND (N_OON<>'" + NumGr + "'))" ;
                 sNSpecPol += " OR ((USL_N_OON=0) AND (N_OON='" + NumGr + "')))";
                 
                 DataM.bsSpSpecPol.Filter = sNSpecPol;
               };

               // Fourth pass widens both conditions; if it still matches nothing, the section
               // heading is not printed.
               if (DataM.bsSpSpecPol.Count == 0)
               {
                 //Поиск по всем показателям с любым классом и любым ООН
                 sNSpecPol = "(TIP=0)";
                 sNSpecPol += fAppUslM("KOD", l);
                 sNSpecPol += " AND ((USL_KLAS=2) OR ((USL_KLAS=1) AND (KLAS<>'" + KlassZn + "')) OR " ;
                 sNSpecPol += " ((USL_KLAS=0) AND (KLAS='" + KlassZn + "'))) AND ";
                 sNSpecPol += " ((USL_N_OON=2) OR ((USL_N_OON=1) AND (N_OON<>'" + NumGr + "'))" ;
                 sNSpecPol += " OR ((USL_N_OON=0) AND (N_OON='" + NumGr + "')))";
            
                 DataM.bsSpSpecPol.Filter = sNSpecPol;
               };

               // Whichever pass matched first leaves its filter in place, and its rows are the
               // ones printed.
               if (DataM.bsSpSpecPol.Count > 0)
               {
                 // This method appends with AppendText rather than SelectedText, so colour, font
                 // and indent are set again before each block.
                 rtbOpis.SelectionColor = Color.FromName("Black");
                 rtbOpis.AppendText("\n");
                 rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
                 rtbOpis.SelectionIndent = 0;
                 rtbOpis.AppendText("Специальные положения:");
                 rtbOpis.AppendText("\n\n");

                 // Each provision prints its text in regular black, then its code in italic blue,
                 // followed by an empty line.
                 foreach (DataRowView i in DataM.bsSpSpecPol)
                 {
                   rtbOpis.SelectionIndent = 10;
                   rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
                   rtbOpis.SelectionColor = Color.FromName("Black");
                   
                   //Обычный текст
                   rtbOpis.AppendText(i.Row["NAZV"].ToString());
                   rtbOpis.AppendText("\n");

                   //Курсив
                   rtbOpis.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Italic);
                   // Blue is set per row because the start of the next row resets the colour to
                   // black.
                   rtbOpis.SelectionColor = Color.Blue;
                   // The code printed is the KOD of the matched row, which is one of the collected
                   // codes.
                   rtbOpis.AppendText("(Спец. положение " + i.Row["KOD"].ToString() + ")");
                   rtbOpis.AppendText("\n\n");
                 };

               };
          };
        }

        /// <summary>
        /// Builds an OR list of equality tests on column Pole, prefixed with " AND ": for Pole
        /// "KOD" and values "a" and "b" it returns " AND ((KOD='a') OR (KOD='b'))"; for an empty
        /// list it returns an empty string, so the filter is unchanged.
        /// </summary>
        private string fAppUslM(string Pole,List<string> mm)
        {
         string m="";

         foreach(string s in mm)
         {
             // " OR " goes only between items, never before the first one.
             if (m!="") m+=" OR ";
             m+="("+Pole+"='";
             m+=s;
             m+="')";
         };

         // The whole list is wrapped in one pair of brackets so it combines with the preceding
         // "(TIP=0)" as a single condition.
         if (m!="")
           m=" AND ("+m+")";
          
         return m;  
        }

        private void fLoadZnOp()
          {
            // Handles four sign columns in the same way, each filling its own picture box and path
            // field; an empty column or a UT with no row in bsSpZnOp leaves that box and its path
            // as they were.
            string sUt = ((System.Data.DataRowView)DataM.bsSpGr.Current).Row["NOM_ZN_OP1"].ToString();
            
            //Первый знак безопасности
            if (sUt!="")
            {
               // Filters the sign table by UT; when several rows match, Position 0 makes the first
               // one current and only that file is used.
               DataM.bsSpZnOp.Filter = "(UT='" + sUt + "')";
               if (DataM.bsSpZnOp.Count > 0)
               {
                 // Current is read right after setting Position, so the row taken is the first of
                 // the filtered view.
                 DataM.bsSpZnOp.Position = 0;
                 string FileName = ((System.Data.DataRowView)DataM.bsSpZnOp.Current).Row["FILE_NAME"].ToString();
                 // Path.Combine puts the system's separator between CurDir, Image and the name:
                 // with CurDir "C:\App\" and "a.png" this gives "C:\App\Image\a.png".
                 FileName = System.IO.Path.Combine(DataM.CurDir, "Image", FileName);
                 // The path is kept before the existence check, so it is stored even when the file
                 // is missing and the error message is shown.
                 sFnZn1 = FileName;

                 // A missing file shows an error message box once per sign and leaves the picture
                 // box empty; Image.FromFile keeps the file open until the image is disposed,
                 // which the form's Dispose does.
                 System.IO.FileInfo ff = new System.IO.FileInfo(FileName);
                 if (!ff.Exists) MessageBox.Show("Не найден файл" + FileName, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                 else
                     pbZn1.Image = System.Drawing.Image.FromFile(FileName);
               };
             };

            //Второй знак безопасности
            sUt = ((System.Data.DataRowView)DataM.bsSpGr.Current).Row["NOM_ZN_OP2"].ToString();
            // Same steps as the first sign, reading NOM_ZN_OP2 and filling pbZn2 and sFnZn2.
            if (sUt!="")
            {
               DataM.bsSpZnOp.Filter = "(UT='" + sUt + "')";
               if (DataM.bsSpZnOp.Count > 0)
               {
                 DataM.bsSpZnOp.Position = 0;
                 string FileName = ((System.Data.DataRowView)DataM.bsSpZnOp.Current).Row["FILE_NAME"].ToString();
                 FileName = System.IO.Path.Combine(DataM.CurDir, "Image", FileName);
                 // Overwrites the filter set for the previous sign, so after fLoadZnOp bsSpZnOp
                 // shows only the last sign that was looked up.
                 sFnZn2 = FileName;

                 System.IO.FileInfo ff = new System.IO.FileInfo(FileName);
                 if (!ff.Exists) MessageBox.Show("Не найден файл" + FileName, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                 else
                     pbZn2.Image = System.Drawing.Image.FromFile(FileName);
               }; 
            };


            //Третий знак безопасности
            sUt = ((System.Data.DataRowView)DataM.bsSpGr.Current).Row["NOM_ZN_OP3"].ToString();
            if (sUt!="")
            {
              DataM.bsSpZnOp.Filter = "(UT='" + sUt + "')";
              if (DataM.bsSpZnOp.Count > 0)
              {
                DataM.bsSpZnOp.Position = 0;
                string FileName = ((System.Data.DataRowView)DataM.bsSpZnOp.Current).Row["FILE_NAME"].ToString();
                FileName = System.IO.Path.Combine(DataM.CurDir, "Image", FileName);
                sFnZn3 = FileName;

                System.IO.FileInfo ff = new System.IO.FileInfo(FileName);
                if (!ff.Exists) MessageBox.Show("Не найден файл" + FileName, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    pbZn3.Image = System.Drawing.Image.FromFile(FileName);
              }; 
            };


            //Четвертый знак безопасности
            sUt = ((System.Data.DataRowView)DataM.bsSpGr.Current).Row["NOM_ZN_OP4"].ToString();
            if (sUt!="")
            {
              DataM.bsSpZnOp.Filter = "(UT='" + sUt + "')";
              if (DataM.bsSpZnOp.Count > 0)
              {
                DataM.bsSpZnOp.Position = 0;
                string FileName = ((System.Data.DataRowView)DataM.bsSpZnOp.Current).Row["FILE_NAME"].ToString();
                FileName = System.IO.Path.Combine(DataM.CurDir, "Image", FileName);
                sFnZn4 = FileName;

                System.IO.FileInfo ff = new System.IO.FileInfo(FileName);
                if (!ff.Exists) MessageBox.Show("Не найден файл" + FileName, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    pbZn4.Image = System.Drawing.Image.FromFile(FileName);

              }; 
            };
          }

        /// <summary>
        /// Opens FViewZn modally with the stored path of the first sign; it runs even when no image
        /// was loaded, in which case the path is empty.
        /// </summary>
        private void pbZn1_Click(object sender, EventArgs e)
        {
            FViewZn f = new FViewZn();
            f.FileName = sFnZn1;
            // ShowDialog blocks until the viewer closes; the form is disposed right after because
            // a form shown with ShowDialog is not disposed when it closes.
            f.ShowDialog();
            f.Dispose();
        }

        private void pbZn2_Click(object sender, EventArgs e)
        {
          FViewZn f = new FViewZn();
          f.FileName = sFnZn2;
          f.ShowDialog();
          f.Dispose();
        }

        private void pbZn3_Click(object sender, EventArgs e)
        {
          FViewZn f = new FViewZn();
          f.FileName = sFnZn3;
          f.ShowDialog();
          f.Dispose();
        }

        private void pbZn4_Click(object sender, EventArgs e)
        {
          FViewZn f = new FViewZn();
          f.FileName = sFnZn4;
          f.ShowDialog();
          f.Dispose();
        }

        /// <summary>
        /// No code shown here assigns this container, so it stays null and only the picture-image
        /// cleanup in Dispose does work.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runs the cleanup only when called with disposing true; the base call then disposes the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // A PictureBox does not dispose its Image, so the signs loaded from file are released here.
            if (disposing)
                foreach (PictureBox pb in new PictureBox[] { pbZn1, pbZn2, pbZn3, pbZn4 })
                    if (pb.Image != null) pb.Image.Dispose();
            // Image disposal comes before base.Dispose, while the picture boxes are still usable.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and lays out the controls and wires Shown to FViewGr_Shown and each picture's
        /// Click to its handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.butClose = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pbZn4 = new System.Windows.Forms.PictureBox();
            this.pbZn3 = new System.Windows.Forms.PictureBox();
            this.pbZn2 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pbZn1 = new System.Windows.Forms.PictureBox();
            this.panelInfoGr = new System.Windows.Forms.Panel();
            this.rtbOpis = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbZn4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbZn3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbZn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbZn1)).BeginInit();
            this.panelInfoGr.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1 - нижняя панелька с кнопками
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.butClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 432);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(503, 33);
            this.panel1.TabIndex = 10;
            // 
            // butClose - кнопочка "Назад"
            // 
            this.butClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butClose.Location = new System.Drawing.Point(8, 3);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(75, 23);
            this.butClose.TabIndex = 2;
            this.butClose.Text = "Назад";
            this.butClose.UseVisualStyleBackColor = true;
            // 
            // panel4 - панелька со знаками опасности
            // 
            this.panel4.AutoScroll = true;
            this.panel4.Controls.Add(this.pbZn4);
            this.panel4.Controls.Add(this.pbZn3);
            this.panel4.Controls.Add(this.pbZn2);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.pbZn1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 321);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(503, 111);
            this.panel4.TabIndex = 21;
            // 
            // pbZn4 - картинка 4 знака опасности
            // 
            this.pbZn4.Cursor = System.Windows.Forms.Cursors.Help;
            this.pbZn4.Location = new System.Drawing.Point(287, 20);
            this.pbZn4.Name = "pbZn4";
            this.pbZn4.Size = new System.Drawing.Size(85, 85);
            this.pbZn4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbZn4.TabIndex = 13;
            this.pbZn4.TabStop = false;
            this.pbZn4.Click += new System.EventHandler(this.pbZn4_Click);
            // 
            // pbZn3 - картинка 3 знака опасности
            // 
            this.pbZn3.Cursor = System.Windows.Forms.Cursors.Help;
            this.pbZn3.Location = new System.Drawing.Point(194, 20);
            this.pbZn3.Name = "pbZn3";
            this.pbZn3.Size = new System.Drawing.Size(85, 85);
            this.pbZn3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbZn3.TabIndex = 10;
            this.pbZn3.TabStop = false;
            this.pbZn3.Click += new System.EventHandler(this.pbZn3_Click);
            // 
            // pbZn2 - картинка-2-го знака опасности
            // 
            this.pbZn2.Cursor = System.Windows.Forms.Cursors.Help;
            this.pbZn2.Location = new System.Drawing.Point(103, 20);
            this.pbZn2.Name = "pbZn2";
            this.pbZn2.Size = new System.Drawing.Size(85, 85);
            this.pbZn2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbZn2.TabIndex = 5;
            this.pbZn2.TabStop = false;
            this.pbZn2.Click += new System.EventHandler(this.pbZn2_Click);
            // 
            // label3 - "Знаки опасности"
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(12, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Знаки опасности";
            // 
            // pbZn1 - картинка первого знака опасности
            // 
            this.pbZn1.Cursor = System.Windows.Forms.Cursors.Help;
            this.pbZn1.Location = new System.Drawing.Point(12, 20);
            this.pbZn1.Name = "pbZn1";
            this.pbZn1.Size = new System.Drawing.Size(85, 85);
            this.pbZn1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbZn1.TabIndex = 0;
            this.pbZn1.TabStop = false;
            this.pbZn1.Click += new System.EventHandler(this.pbZn1_Click);
            // 
            // panelInfoGr - с информацией о текущем грузе
            // 
            this.panelInfoGr.AutoScroll = true;
            this.panelInfoGr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelInfoGr.Controls.Add(this.rtbOpis);
            this.panelInfoGr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInfoGr.Location = new System.Drawing.Point(0, 0);
            this.panelInfoGr.Name = "panelInfoGr";
            this.panelInfoGr.Padding = new System.Windows.Forms.Padding(10);
            this.panelInfoGr.Size = new System.Drawing.Size(503, 321);
            this.panelInfoGr.TabIndex = 22;
            // 
            // rtbOpis - с информацией о опасном грузе
            // 
            this.rtbOpis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbOpis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbOpis.Location = new System.Drawing.Point(10, 10);
            this.rtbOpis.Name = "rtbOpis";
            this.rtbOpis.ReadOnly = true;
            this.rtbOpis.Size = new System.Drawing.Size(479, 297);
            this.rtbOpis.TabIndex = 1;
            this.rtbOpis.Text = "";
            // 
            // FViewGr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butClose;
            this.ClientSize = new System.Drawing.Size(503, 465);
            this.Controls.Add(this.panelInfoGr);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Name = "FViewGr";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Подробная информация о грузе";
            this.Shown += new System.EventHandler(this.FViewGr_Shown);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbZn4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbZn3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbZn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbZn1)).EndInit();
            this.panelInfoGr.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Bottom strip with the Close button; because it is added to the form last, it docks first
        /// and takes the very bottom.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Its DialogResult is Cancel and it is the form's CancelButton, so both a click and the
        /// Esc key close the dialog.
        /// </summary>
        private System.Windows.Forms.Button butClose;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pbZn4;
        private System.Windows.Forms.PictureBox pbZn3;
        private System.Windows.Forms.PictureBox pbZn2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pbZn1;
        private System.Windows.Forms.Panel panelInfoGr;
        /// <summary>
        /// Read-only and docked to fill panelInfoGr; its text is only written by FViewGr_Shown and
        /// fLoadSpecPol.
        /// </summary>
        private System.Windows.Forms.RichTextBox rtbOpis;
    }
}

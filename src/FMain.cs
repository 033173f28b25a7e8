/*
 * Main window for checking dangerous goods. It keeps a list of cargo positions in the SpGrUs table
 * and works out one overall carriage mode from them. On load it reads StartSet.xml, runs the
 * registration check against the C: volume serial number, opens the database through ClDataM and
 * binds the grid. Add, edit and delete go through FEdPosGr and direct OleDb commands. After each
 * change fItog runs again, reducing every row's REZ_REJ to iRej and the three flags. The results
 * drive the label, the picture and the FRezRej dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;

namespace AdrTestFree
{
    public partial class FMain : Form
    {
        /// <summary>
        /// Base folder for StartSet.xml and the Baza database folder.
        /// </summary>
        public string StartDir = Application.StartupPath;
        /// <summary>
        /// Static, so the edit and result dialogs all get this same data manager through their
        /// DataM fields.
        /// </summary>
        public static ClDataM DataM;

        /// <summary>
        /// Set from the registration dialog's OkDemo and shown through lDemo; it stays false when
        /// the stored code matches.
        /// </summary>
        public bool OkDemo=false;

        /// <summary>
        /// Overall mode computed by fItog; 100 means no rows were seen, so no result is shown.
        /// </summary>
        public int iRej = 100;
        public List<cPosGr> mPosGr;
        public StartSettings pSetAppStart;
        /// <summary>
        /// Set in fItog when any row has REZ_REJ 1, 2 or 3, and handed to FRezRej.
        /// </summary>
        bool Ok1136 = false;
        bool OkLQ = false;
        bool OkE = false;

        public FMain() {
            InitializeComponent();
            // Created here for other code to fill; nothing in this file reads or writes it
            // afterwards.
            mPosGr = new List<cPosGr>();
        }
        /// <summary>
        /// Leaves pSetAppStart as it was when the file is missing, so FMain_Load creates a default
        /// first. Exceptions from reading or deserializing pass up to the caller.
        /// </summary>
        private void fLoadSet() {
            string pr = Path.Combine(StartDir, "StartSet.xml");
            if (File.Exists(pr)) {
                XmlSerializer serializer = new XmlSerializer(typeof(StartSettings));
                TextReader reader = new StreamReader(pr);
                XmlReaderSettings xmlSettings = new XmlReaderSettings();
                // DTDs are rejected and no resolver is set, so the XML cannot pull in external
                // content while being read.
                xmlSettings.DtdProcessing = DtdProcessing.Prohibit;
                xmlSettings.XmlResolver = null;
                XmlReader xmlReader = XmlReader.Create(reader, xmlSettings);
                pSetAppStart = (StartSettings)serializer.Deserialize(xmlReader);
                reader.Close();
            }
        }
        /// <summary>
        /// Overwrites StartSet.xml with the current pSetAppStart, creating the file if needed.
        /// </summary>
        public void fSaveSet() {
            string pr = Path.Combine(StartDir, "StartSet.xml");
            XmlSerializer serializer = new XmlSerializer(typeof(StartSettings));
            TextWriter writer = new StreamWriter(pr);
            serializer.Serialize(writer, pSetAppStart);
            writer.Close();
        }


        private void butClose_Click(object sender, EventArgs e) {
            Application.Exit();
        }
        /// <summary>
        /// Order matters: settings must exist before fTestPasw reads KodPr, and DataM must be
        /// opened before fInitGrid binds to it and fItog reads it.
        /// </summary>
        private void FMain_Load(object sender, EventArgs e) {
            pSetAppStart = new StartSettings();
            fLoadSet();
            labelRez.Text = "";
            fTestPasw();
            string bz = Path.Combine(StartDir, "Baza") + Path.DirectorySeparatorChar;
            DataM = new ClDataM(bz);
            DataM.fOpenBaz();
            fInitGrid();
            dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // Double-clicking a row reuses the edit handler, so it has the same empty-grid guard.
            dataGridView1.DoubleClick += new EventHandler(butEd_Click);
            
            fItog();
        }
        /// <summary>
        /// Compares a number derived from the volume serial with one derived from the stored code.
        /// On mismatch it opens the registration dialog modally and takes OkDemo from it.
        /// </summary>
        private void fTestPasw() {
            int Ky=fGetNomHDD();
            int iPer=fGetPasw();
            Boolean Ok= (Ky == iPer);
            if (!Ok) {
                FRegPasw f = new FRegPasw();
                f.fm=this;
                f.ShowDialog();
                OkDemo = f.OkDemo;
                f.Dispose();
            }
            Ok=(!OkDemo);
            if (!Ok) lDemo.Visible = true;
            else lDemo.Visible = false;
        }
        /// <summary>
        /// Returns 1 for k=0 and 2 for k=1; after that the value is squared once per step, giving
        /// 4, 16, 256 and 65536 for k=2 to 5.
        /// </summary>
        private int fKoef(int k) {
            if (k == 0) return 1;
            if (k == 1) return 2;
            int r = 2;
            for (int k1 = 2; k1 <= k; k1++) r = r * r;
            return r;
        }
        /// <summary>
        /// Windows API call; only the volume serial number written to the out parameter is used
        /// below.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public static extern int GetVolumeInformation(
            string strPathName,
            System.Text.StringBuilder strVolumeNameBuffer,
            int lngVolumeNameSize,
            out int lngVolumeSerialNumber,
            out int lngMaximumComponentLength,
            out int lngFileSystemFlags,
            System.Text.StringBuilder strFileSystemNameBuffer,
            int lngFileSystemNameSize);
        /// <summary>
        /// The call's return value is not checked. The serial is written as decimal text, and each
        /// character code is multiplied by fKoef of its 1-based position and the products are added
        /// up.
        /// </summary>
        public int fGetNomHDD() {
            System.Text.StringBuilder pPath = new System.Text.StringBuilder(256);
            int l;
            int i;
            int g;
            System.Text.StringBuilder nameFileSystem = new StringBuilder(256);

            GetVolumeInformation("C:\\", pPath, 256, out l, out i, out g, nameFileSystem, 256);
            int v = 0;
            int k = 0;
            string s = l.ToString();
            char c;
            for (int i1 = 0; i1 < s.Length; i1++) {
                c = s[i1];
                k = (int)c;
                v=v+k*fKoef(i1+1);
            }
            return v;
        }
        /// <summary>
        /// Undoes the offset and scaling in the stored KodPr with integer arithmetic, so any
        /// remainder of the division is dropped.
        /// </summary>
        private int fGetPasw() {
            int Per = pSetAppStart.KodPr;
            Per = Per - 396;
            Per = Per / 18;
            return Per;
        }

        public void fInitGrid() {

            
            try {
                // Turning auto-generation off keeps only the three columns defined here. The
                // hidden ID column is still read by the edit and context-menu code to find rows.
                dataGridView1.AutoGenerateColumns = false;

                DataGridViewColumn coll_ID = new DataGridViewTextBoxColumn();
                coll_ID.DataPropertyName = "ID";
                coll_ID.Name = "ID";
                coll_ID.HeaderText = "ID";
                coll_ID.Width = 30;
                coll_ID.Frozen = true;
                coll_ID.Visible = false;

                DataGridViewColumn coll_S_NAZV = new DataGridViewTextBoxColumn();
                coll_S_NAZV.DataPropertyName = "S_NAZV";
                coll_S_NAZV.Name = "S_NAZV";
                coll_S_NAZV.HeaderText = "Проверяем опасные грузы:";
                coll_S_NAZV.Width = 300;
                coll_S_NAZV.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                DataGridViewColumn coll_S_VID = new DataGridViewTextBoxColumn();
                coll_S_VID.DataPropertyName = "S_VID";
                coll_S_VID.Name = "S_VID";
                coll_S_VID.HeaderText = "Режим по позиции";
                coll_S_VID.Width = 100;

                dataGridView1.Columns.AddRange(new DataGridViewColumn[] { coll_ID, coll_S_NAZV, coll_S_VID});
                dataGridView1.DataSource = DataM.bsSpGrUs;

                DataM.bsSpGr.Sort = "ID ASC";
            }
            catch (Exception e) {
                // Any failure while setting up or binding columns is only shown to the user;
                // loading goes on with whatever columns were added.
                MessageBox.Show(e.Message, "Ошибка открытья базы", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Shared by the menu item and the delete button. It acts on bsSpGrUs.Current, which the
        /// context menu or a grid click has already positioned.
        /// </summary>
        private void NDelMenuItem_Click(object sender, EventArgs e) {
            if (dataGridView1.RowCount == 0) return;
            string s = "Удалить груз ";
            s += ((DataRowView)(DataM.bsSpGrUs.Current)).Row["S_NAZV"].ToString();
            s += " ?";
            if (MessageBox.Show(s, "Подтверждение", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                DataM.fDelCurGrUs();
                fItog();
            }
        }
        /// <summary>
        /// The dialog fills the new position object in place. Only an OK result saves it, as an
        /// insert, and recomputes the summary.
        /// </summary>
        private void butAdd_Click(object sender, EventArgs e) {
            cPosGr pPosGr = new cPosGr();
            FEdPosGr f = new FEdPosGr();
            f.DataM = DataM;
            f.gr = pPosGr;
            f.fm = this;
            if (f.ShowDialog() == DialogResult.OK) {
                fSavePoz(pPosGr, true);
                fItog();
            }
            f.Dispose();
        }
        private void butEd_Click(object sender, EventArgs e) {
            if (dataGridView1.RowCount == 0) return;
            // The binding source is moved to the grid's current row by ID before reading, so the
            // fields copied below belong to the row the user picked.
            int iIDp = (int)dataGridView1.CurrentRow.Cells["ID"].Value;
            DataM.bsSpGrUs.Position = DataM.bsSpGrUs.Find("ID", iIDp);

            cPosGr pPosGr = new cPosGr();
            pPosGr.Id = (int)((DataRowView)(DataM.bsSpGrUs.Current)).Row["ID"];
            pPosGr.IdGr = (int)((DataRowView)(DataM.bsSpGrUs.Current)).Row["ID_GR"];
            pPosGr.iVidTara = ((int)((DataRowView)(DataM.bsSpGrUs.Current)).Row["VID_TARA"]);
            // The casts need these columns to hold non-null ints; a DBNull would throw here.
            pPosGr.iKol1136 = ((int)((DataRowView)(DataM.bsSpGrUs.Current)).Row["KOL1336"]);
            pPosGr.ibKol1136 = ((int)((DataRowView)(DataM.bsSpGrUs.Current)).Row["BKOL1336"]);
            pPosGr.iValKombKol = ((int)((DataRowView)(DataM.bsSpGrUs.Current)).Row["VAL_KOMB_KOL"]);
            pPosGr.iValLotKol = ((int)((DataRowView)(DataM.bsSpGrUs.Current)).Row["VAL_LOT_KOL"]);
            pPosGr.iValOsvKol = ((int)((DataRowView)(DataM.bsSpGrUs.Current)).Row["VAL_OSV_KOL"]);
            pPosGr.iRezRej = ((int)((DataRowView)(DataM.bsSpGrUs.Current)).Row["REZ_REJ"]);
            pPosGr.S_NAZV = ((DataRowView)(DataM.bsSpGrUs.Current)).Row["S_NAZV"].ToString();
            pPosGr.S_VID = ((DataRowView)(DataM.bsSpGrUs.Current)).Row["S_VID"].ToString();

            FEdPosGr f = new FEdPosGr();
            f.DataM = DataM;
            f.gr = pPosGr;
            f.fm = this;
            if (f.ShowDialog() == DialogResult.OK) {
                fSavePoz(pPosGr, false);
                fItog();
            }
            f.Dispose();

        }
        /// <summary>
        /// OkNew chooses INSERT with a computed ID or UPDATE by tPosGr.Id. Either way the grid is
        /// reloaded through fReOpenSpGrUs with that ID, and any database error is shown rather than
        /// thrown.
        /// </summary>
        private void fSavePoz(cPosGr tPosGr, Boolean OkNew) {
            string s;
            OleDbCommand cmd;
            int iid;
            OleDbCommand cmdMax; object pRez;
            try {
                if (OkNew) {
                    cmdMax = new OleDbCommand();
                    cmdMax.Connection = DataM.oleDbConnect;
                     try {
                        s = "Select max(ID) from SpGrUs";
                        cmdMax.CommandText = s;
                        pRez = cmdMax.ExecuteScalar();
                        // An empty table gives DBNull from max(ID), so the first row gets ID 1;
                        // otherwise the ID is the maximum plus 1.
                        if (pRez == DBNull.Value) iid=1;
                        else {
                            iid=(int)pRez;
                            iid++;
                        }
                    }
                     catch (Exception e1) {
                        iid = -1;
                        MessageBox.Show(e1.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // If the ID query fails, nothing is saved.
                        return;
                    }
                }
                else iid = tPosGr.Id;

                cmd = new OleDbCommand();
                cmd.CommandType = CommandType.Text;
                if (OkNew) {
                    // OleDb binds parameters by position, not by name. ID comes last in both
                    // statements so one shared parameter order fits the INSERT column list and the
                    // UPDATE's WHERE clause.
                    cmd.CommandText = "INSERT INTO SpGrUs (ID_GR,VID_TARA,KOL1336,BKOL1336,VAL_KOMB_KOL,VAL_LOT_KOL,VAL_OSV_KOL,REZ_REJ,S_NAZV,S_VID,ID)"
                        + " VALUES (@ID_GR,@VID_TARA,@KOL1336,@BKOL1336,@VAL_KOMB_KOL,@VAL_LOT_KOL,@VAL_OSV_KOL,@REZ_REJ,@S_NAZV,@S_VID,@ID)";
                }
                else {
                    cmd.CommandText = "UPDATE SpGrUs SET " +
                        "ID_GR=@ID_GR,VID_TARA=@VID_TARA,KOL1336=@KOL1336,BKOL1336=@BKOL1336," +
                        "VAL_KOMB_KOL=@VAL_KOMB_KOL,VAL_LOT_KOL=@VAL_LOT_KOL,VAL_OSV_KOL=@VAL_OSV_KOL,REZ_REJ=@REZ_REJ,S_NAZV=@S_NAZV,S_VID=@S_VID " +
                        "WHERE ID=@ID";
                }
                // These Add calls must follow the placeholder order in the SQL text; reordering
                // them puts values into the wrong columns.
                cmd.Parameters.Add("@ID_GR", OleDbType.Integer, 0, "ID_GR");
                cmd.Parameters.Add("@VID_TARA", OleDbType.Integer, 0, "VID_TARA");
                cmd.Parameters.Add("@KOL1336", OleDbType.Integer, 0, "KOL1336");
                cmd.Parameters.Add("@BKOL1336", OleDbType.Integer, 0, "BKOL1336");
                cmd.Parameters.Add("@VAL_KOMB_KOL", OleDbType.Integer, 0, "VAL_KOMB_KOL");
                cmd.Parameters.Add("@VAL_LOT_KOL", OleDbType.Integer, 0, "VAL_LOT_KOL");
                cmd.Parameters.Add("@VAL_OSV_KOL", OleDbType.Integer, 0, "VAL_OSV_KOL");
                cmd.Parameters.Add("@REZ_REJ", OleDbType.Integer, 0, "REZ_REJ");
                cmd.Parameters.Add("@S_NAZV", OleDbType.Char, 0, "S_NAZV");
                cmd.Parameters.Add("@S_VID", OleDbType.Char, 0, "S_VID");
                cmd.Parameters.Add("@ID", OleDbType.Integer, 0, "ID");
                cmd.Parameters["@ID"].Value = iid;

                cmd.Parameters["@ID_GR"].Value = tPosGr.IdGr;
                cmd.Parameters["@VID_TARA"].Value = tPosGr.iVidTara;
                cmd.Parameters["@KOL1336"].Value = tPosGr.iKol1136;
                cmd.Parameters["@BKOL1336"].Value = tPosGr.ibKol1136;
                cmd.Parameters["@VAL_KOMB_KOL"].Value = tPosGr.iValKombKol;
                cmd.Parameters["@VAL_LOT_KOL"].Value = tPosGr.iValLotKol;
                cmd.Parameters["@VAL_OSV_KOL"].Value = tPosGr.iValOsvKol;
                cmd.Parameters["@REZ_REJ"].Value = tPosGr.iRezRej;
                cmd.Parameters["@S_NAZV"].Value = tPosGr.S_NAZV;
                cmd.Parameters["@S_VID"].Value = tPosGr.S_VID;
                cmd.Connection = DataM.oleDbConnect;
                cmd.ExecuteNonQuery();
                DataM.fReOpenSpGrUs(iid);
            }
            catch (Exception e1) {
                MessageBox.Show(e1.Message, "Ошибка сохранения", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Removes every position through the data manager after confirmation, then recomputes,
        /// which clears the result when the table ends up empty.
        /// </summary>
        private void butDelOll_Click(object sender, EventArgs e) {
            if (MessageBox.Show("Удалит все грузы?", "Подтверждение", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                DataM.fDelOllGrUs();
                fItog();
            }
        }
        /// <summary>
        /// Finds what lies under the mouse when the menu opens. Edit and delete are enabled only
        /// over a cell or row header.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e) {
            Point point = dataGridView1.PointToClient(Cursor.Position);

            DataGridView.HitTestInfo info = dataGridView1.HitTest(point.X, point.Y);

            if (info.Type != DataGridViewHitTestType.Cell && info.Type != DataGridViewHitTestType.RowHeader) {
                contextMenuStrip1.Items["NEdMenuItem"].Enabled = false;
                contextMenuStrip1.Items["NDelMenuItem"].Enabled = false;
            }
            else {
                contextMenuStrip1.Items["NEdMenuItem"].Enabled = true;
                contextMenuStrip1.Items["NDelMenuItem"].Enabled = true;
            }
            if (info.RowIndex != -1) {
                // Selecting the row and moving the binding source to its ID makes the menu
                // commands act on the row that was right-clicked.
                dataGridView1.Rows[info.RowIndex].Selected = true;
                
                int Id = (int)dataGridView1.Rows[info.RowIndex].Cells["ID"].Value;
                DataM.bsSpGrUs.Position = DataM.bsSpGrUs.Find("ID", Id);
            }
        }
        /// <summary>
        /// Turns both items back on after closing so they start enabled next time, including for
        /// their F4 and Ctrl+Delete shortcuts.
        /// </summary>
        private void contextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e) {
            contextMenuStrip1.Items["NEdMenuItem"].Enabled = true;
            contextMenuStrip1.Items["NDelMenuItem"].Enabled = true;
        }
        /// <summary>
        /// Reduces all rows to one mode. Any REZ_REJ of 0 forces 0, otherwise the smallest REZ_REJ
        /// seen wins. Every row also sets a flag for its own value.
        /// </summary>
        private void fItog() {
            iRej = 100; int sKol = 0; int iKoef;
            Ok1136 = false; OkLQ = false; OkE = false;
            foreach (DataRowView r1 in DataM.bsSpGrUs) {

                if ((int)r1.Row["REZ_REJ"] == 1) Ok1136 = true;
                else if ((int)r1.Row["REZ_REJ"] == 2) OkLQ = true;
                else if ((int)r1.Row["REZ_REJ"] == 3) OkE = true;

                // Once iRej is 0, no later row with a positive REZ_REJ passes the <= test, so 0
                // stays 0.
                if ((int)r1.Row["REZ_REJ"] == 0) {
                    iRej = 0;
                    continue;
                }
                // Quantities are added only for rows where iRej ends up 1 at that row.
                if ((int)r1.Row["REZ_REJ"] <= iRej) {
                    iRej = (int)r1.Row["REZ_REJ"];
                    if (iRej == 1) {
                        // Each KOL1336 is weighted by its BKOL1336 class, and any other class gets
                        // 10000, so any positive amount goes over the limit. Example: two rows
                        // with class 333 and KOL1336 200 add 600, then 1200, which is more than
                        // 1000 and switches iRej to 0.
                        iKoef = 10000;
                        if ((int)r1.Row["BKOL1336"] == 20) iKoef = 50;
                        else if ((int)r1.Row["BKOL1336"] == 50) iKoef = 20;
                        else if ((int)r1.Row["BKOL1336"] == 333) iKoef = 3;
                        else if ((int)r1.Row["BKOL1336"] == 1000) iKoef = 1;
                        sKol += iKoef * (int)r1.Row["KOL1336"];
                        if (sKol > 1000) {
                            iRej = 0;
                        }
                    }

                }
               
            }
            // The old image is disposed before it is replaced, freeing the bitmap and its file.
            if (pictureBox1.Image != null) pictureBox1.Image.Dispose();
            pictureBox1.Image = null;
            labelRez.Text = "";
            butRez.Visible = false;
             
            string pRez="";
            // 0 shows the ADR label and picture. Modes 1 to 3 share the exempt label and picture.
            // Any other value, such as 100, leaves the label empty, the picture cleared and the
            // button hidden.
            if (iRej == 0) {
                labelRez.Text = "ADR";
                pRez = "adr_cargo.png";
                butRez.Visible = true;
            }
            if (iRej == 1) {
                labelRez.Text = "ADR освобожденный";
                pRez = "noadr_cargo.png";
                butRez.Visible = true;
            }
            if (iRej == 2) {
                labelRez.Text = "ADR освобожденный";
                pRez = "noadr_cargo.png";
                butRez.Visible = true;
            }
            if (iRej == 3) {
                labelRez.Text = "ADR освобожденный";
                pRez = "noadr_cargo.png";
                butRez.Visible = true;
            }
              
            if (pRez != "") {
                string pPut = Path.Combine(DataM.CurDir, "Image", pRez);
                // Loads from DataM.CurDir\Image; a missing file makes Image.FromFile throw.
                pictureBox1.Image = Image.FromFile(pPut);
            }

        }

        /// <summary>
        /// Hands the computed mode and the three flags to the explanation dialog; its result
        /// changes nothing here.
        /// </summary>
        private void butRez_Click(object sender, EventArgs e) {
            FRezRej f = new FRezRej();
            f.Rej = iRej;
            f.Ok1136 = Ok1136;
            f.OkLQ = OkLQ;
            f.OkE = OkE;
            f.DataM = DataM;
            if (f.ShowDialog() == DialogResult.OK) {
            
            }
            f.Dispose();
        }

        /// <summary>
        /// Holds one cargo position for the edit dialog. butEd_Click and fSavePoz move only Id,
        /// IdGr, the seven integer quantity and mode fields, S_NAZV and S_VID to and from SpGrUs.
        /// </summary>
        public class cPosGr {

            public int Id;
            public int IdGr;
            public string sN_OON;
            public string sKlas;
            public string sPodkl;
            public string sKlKod;
            public string sGrUp;
            public string sSost;
            public string sUdVes;
            public string sNazv;
            public string sSinon;
            public string sK_OPIS;
            public string sK_OPIS_U;
            public string sVnVid;
            public string sTexnNazv;
            public string sZagrM;
            public string sIdNomOp;
            public string sNomZnOp1;
            public string sNomZnOp2;
            public string sNomZnOp3;
            public string sNomZnOp4;
            public List<string> msNN_ZN_OP;
            public List<string> msSpecPol;
            public List<string> msInstrUp;
            public List<string> msSpPolUp;
            public List<string> msPolSovmUp;

            public string sPcOONInstr;
            public List<string> msPcOONSp;
            public string sCDopKod;
            public List<string> msCDopSp;
            public string sTsPerC;

            public string sOgrKol;
            public string sOgrKol2011Ed;
            public string sOsvKol;
            public int iTranspKat;
            public int iOgrKol2011;

            public List<string> msSpPerUp;
            public List<string> msSpPerNav;
            public List<string> msSpPerPogr;
            public List<string> msSpPerEkspl;
            public string sTunel;
            public string sPer;
            public int iOpOs;

            public bool ubOkPovOp;
            public bool ubOkLQ;
            public bool ubOkOgrKol1136;
            public bool ubOsvKol;
            public bool ubOk3m;
            public bool ubOkMore;

            public int iVidTara;
            public int iKol1136;
            public int ibKol1136;
            public int iValKombKol;
            public int iValLotKol;
            public int iValOsvKol;
            public string S_NAZV;
            public string S_VID;
            public int iRezRej;
            /// <summary>
            /// Most values start at -1, meaning not set yet. iKol1136 starts at 0 instead.
            /// </summary>
            public cPosGr() {
                Id = -1; IdGr = -1;
                iVidTara = -1; 
                iKol1136 = 0; ibKol1136=-1;
                iValKombKol = -1;
                iValLotKol = -1; iValOsvKol = -1;
                iRezRej = -1;
            }
        }
        /// <summary>
        /// Serialized to StartSet.xml by XmlSerializer; when the file is missing, KodPr keeps its
        /// default of 0.
        /// </summary>
        public class StartSettings {
            public int KodPr;
        }
	
    }
}

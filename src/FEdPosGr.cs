using System;
using System.Data;
using System.Windows.Forms;

namespace AdrTestFree
{
    /// <summary>
    /// Editor of one cargo position: the cargo, its packaging and quantities. OK works out the
    /// position's transport mode into gr (iRezRej, ibKol1136, S_VID); FMain.fItog then gives the
    /// mode of the whole load.
    /// </summary>
    public partial class FEdPosGr : Form
    {
        public ClDataM DataM = null;
        public FMain.cPosGr gr = null;
        public FMain fm = null;

        /// <summary>
        /// UN numbers of transport category 1 whose limit under 1.1.3.6 is 50 instead of 20.
        /// </summary>
        private static readonly string[] mN_OON50 = { "0081", "0082", "0084", "0241", "0331", "0332", "0482", "1005", "1017" };

        public FEdPosGr()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A position being edited shows its cargo, packaging and quantities again. A new one
        /// starts with other packaging.
        /// </summary>
        private void FEdPosGr_Load(object sender, EventArgs e)
        {
            if (gr.IdGr != -1)
            {
                tbGr.Text = gr.S_NAZV;
                DataM.bsSpGr.Filter = "";
                DataM.bsSpGr.Position = DataM.bsSpGr.Find("ID", gr.IdGr);
            }
            if (gr.iVidTara == -1) cbVidTara.SelectedIndex = 3;
            else cbVidTara.SelectedIndex = gr.iVidTara;
            nudKol.Value = gr.iKol1136;
            if (gr.iValKombKol >= 0) nudValKol.Value = gr.iValKombKol;
            else if (gr.iValLotKol >= 0) nudValKol.Value = gr.iValLotKol;
            else if (gr.iValOsvKol >= 0) nudValKol.Value = gr.iValOsvKol;
        }

        /// <summary>
        /// The quantity in one inner packaging counts only for packaging 0, 1 and 2.
        /// </summary>
        private void cbVidTara_SelectedIndexChanged(object sender, EventArgs e)
        {
            nudValKol.Enabled = (cbVidTara.SelectedIndex <= 2);
        }

        private void butGetGr_Click(object sender, EventArgs e)
        {
            FGetGr f = new FGetGr();
            f.DataM = DataM;
            f.fm = fm;
            if (f.ShowDialog() == DialogResult.OK)
            {
                DataRowView r = (DataRowView)DataM.bsSpGr.Current;
                gr.IdGr = (int)r.Row["ID"];
                gr.S_NAZV = "UN " + r.Row["N_OON"].ToString() + " " + r.Row["NAZV"].ToString();
                tbGr.Text = gr.S_NAZV;
            }
            f.Dispose();
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            if (gr.IdGr == -1)
            {
                MessageBox.Show("Не выбран груз", "Внимание!", MessageBoxButtons.OK);
                return;
            }
            gr.iVidTara = cbVidTara.SelectedIndex;
            gr.iKol1136 = (int)nudKol.Value;
            int iVal = (int)nudValKol.Value;
            gr.iValKombKol = (gr.iVidTara == 0) ? iVal : -1;
            gr.iValLotKol = (gr.iVidTara == 1) ? iVal : -1;
            gr.iValOsvKol = (gr.iVidTara == 2) ? iVal : -1;
            fGetRej(iVal);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Mode of the position: 2 limited quantity (ADR 3.4), 3 excepted quantity (ADR 3.5),
        /// 1 exemption 1.1.3.6 with its limit in ibKol1136, or 0 full ADR.
        /// </summary>
        private void fGetRej(int iVal)
        {
            DataRow r = DataM.ds.Tables["SpGr"].Select("ID=" + gr.IdGr)[0];
            gr.iRezRej = 0;
            gr.ibKol1136 = -1;
            if (((gr.iVidTara == 0) || (gr.iVidTara == 1)) && fOkKol(r["OGR_KOL"].ToString(), iVal))
                gr.iRezRej = 2;
            else if ((gr.iVidTara == 2) && fOkKol(r["OSV_KOL"].ToString(), iVal))
                gr.iRezRej = 3;
            else if (gr.iVidTara != 4)
            {
                int iKat = (int)r["TRANSP_KAT"];
                if (iKat == 1)
                {
                    gr.ibKol1136 = 20;
                    if (Array.IndexOf(mN_OON50, r["N_OON"].ToString()) >= 0) gr.ibKol1136 = 50;
                }
                else if (iKat == 2) gr.ibKol1136 = 333;
                else if (iKat == 3) gr.ibKol1136 = 1000;
                else if (iKat == 4)
                {
                    // No limit: the quantity does not count in FMain.fItog.
                    gr.iRezRej = 1;
                    gr.iKol1136 = 0;
                }
                if ((gr.ibKol1136 > 0) && (gr.iKol1136 <= gr.ibKol1136)) gr.iRezRej = 1;
            }
            string[] sVid = { "ADR", "1.1.3.6", "LQ", "EQ" };
            gr.S_VID = sVid[gr.iRezRej];
        }

        /// <summary>
        /// True when the SpLQ row of code sKod allows an inner packaging of iVal (KOL > 0 and
        /// iVal not above it).
        /// </summary>
        private bool fOkKol(string sKod, int iVal)
        {
            DataM.bsSpLQ.Filter = "(KOD='" + sKod + "')";
            if (DataM.bsSpLQ.Count == 0) return false;
            DataM.bsSpLQ.Position = 0;
            int iKol = (int)((DataRowView)DataM.bsSpLQ.Current).Row["KOL"];
            return (iKol > 0) && (iVal <= iKol);
        }
    }
}

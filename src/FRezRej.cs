using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace AdrTestFree
{
    /// <summary>
    /// 'О режиме': the mode of the load with its explanations from SpPoyasn (TIP_POL=6), then
    /// each other exemption that a position of the list has.
    /// </summary>
    public partial class FRezRej : Form
    {
        public int Rej;
        public bool Ok1136 = false;
        public bool OkLQ = false;
        public bool OkE = false;
        public ClDataM DataM = null;

        public FRezRej()
        {
            InitializeComponent();
        }

        private void FRezRej_Shown(object sender, EventArgs e)
        {
            rtbRez.Clear();
            fAddRej(Rej);
            if (Ok1136 && Rej != 1) fAddRej(1);
            if (OkLQ && Rej != 2) fAddRej(2);
            if (OkE && Rej != 3) fAddRej(3);
        }

        /// <summary>
        /// Adds the bold heading of mode r (0 full ADR, 1 exemption 1.1.3.6, 2 limited quantity,
        /// 3 excepted quantity) and the NAZV of its SpPoyasn rows.
        /// </summary>
        private void fAddRej(int r)
        {
            string[] sRej = { "Перевозка по всем требованиям ДОПОГ (ADR)",
                              "Изъятие по п. 1.1.3.6 ДОПОГ",
                              "Ограниченные количества (LQ)",
                              "Освобожденные количества (EQ)" };
            rtbRez.SelectionIndent = 0;
            rtbRez.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
            rtbRez.SelectedText = sRej[r] + "\n";
            rtbRez.SelectionIndent = 10;
            rtbRez.SelectionFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
            DataM.bsSpPoyasn.Filter = "(TIP_POL=6) AND (ZN_POL='" + r + "')";
            foreach (DataRowView i in DataM.bsSpPoyasn)
            {
                rtbRez.SelectedText = i.Row["NAZV"].ToString();
                rtbRez.SelectedText = "\n";
            };
            rtbRez.SelectedText = "\n";
        }
    }
}

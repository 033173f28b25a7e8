using System;
using System.Windows.Forms;

namespace AdrTestFree
{
    /// <summary>
    /// Registration dialog, shown at start when the code in StartSet.xml does not fit this
    /// computer. OkDemo stays true unless a fitting code is registered.
    /// </summary>
    public partial class FRegPasw : Form
    {
        public FMain fm = null;
        public bool OkDemo = true;

        public FRegPasw()
        {
            InitializeComponent();
        }

        private void FRegPasw_Load(object sender, EventArgs e)
        {
            tbNomHDD.Text = fm.fGetNomHDD().ToString();
        }

        /// <summary>
        /// Takes the code only by the rule of FMain.fGetPasw: (code - 396) / 18 must equal the
        /// computer's code. Otherwise a message is shown and the dialog stays open.
        /// </summary>
        private void butReg_Click(object sender, EventArgs e)
        {
            int Kod;
            if (tbKod.Text.Trim() == "")
            {
                MessageBox.Show("Введите код регистрации", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!int.TryParse(tbKod.Text.Trim(), out Kod))
            {
                MessageBox.Show("Код регистрации должен быть числом", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if ((Kod - 396) / 18 != fm.fGetNomHDD())
            {
                MessageBox.Show("Неверный код регистрации", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            fm.pSetAppStart.KodPr = Kod;
            fm.fSaveSet();
            OkDemo = false;
            DialogResult = DialogResult.OK;
        }
    }
}

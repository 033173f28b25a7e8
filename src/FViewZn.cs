using System;
using System.Windows.Forms;

namespace AdrTestFree
{
    /// <summary>
    /// The hazard label enlarged. FileName may be "" or name a missing file: the form then opens
    /// empty.
    /// </summary>
    public partial class FViewZn : Form
    {
        public string FileName = "";

        public FViewZn()
        {
            InitializeComponent();
        }

        private void FViewZn_Load(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(FileName))
                pbZn.Image = System.Drawing.Image.FromFile(FileName);
        }
    }
}

namespace AdrTestFree
{
    partial class FViewZn
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && pbZn.Image != null) pbZn.Image.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbZn = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbZn)).BeginInit();
            this.SuspendLayout();
            // 
            // pbZn
            // 
            this.pbZn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbZn.Location = new System.Drawing.Point(0, 0);
            this.pbZn.Name = "pbZn";
            this.pbZn.Size = new System.Drawing.Size(400, 400);
            this.pbZn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbZn.TabIndex = 0;
            this.pbZn.TabStop = false;
            // 
            // FViewZn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 400);
            this.Controls.Add(this.pbZn);
            this.Name = "FViewZn";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Знак опасности";
            this.Load += new System.EventHandler(this.FViewZn_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbZn)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbZn;
    }
}

namespace AdrTestFree
{
    partial class FRezRej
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
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.butOk = new System.Windows.Forms.Button();
            this.rtbRez = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.butOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 332);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(503, 33);
            this.panel1.TabIndex = 1;
            // 
            // butOk
            // 
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.Location = new System.Drawing.Point(8, 3);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 23);
            this.butOk.TabIndex = 0;
            this.butOk.Text = "Закрыть";
            this.butOk.UseVisualStyleBackColor = true;
            // 
            // rtbRez
            // 
            this.rtbRez.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbRez.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbRez.Location = new System.Drawing.Point(0, 0);
            this.rtbRez.Name = "rtbRez";
            this.rtbRez.ReadOnly = true;
            this.rtbRez.Size = new System.Drawing.Size(503, 332);
            this.rtbRez.TabIndex = 2;
            this.rtbRez.Text = "";
            // 
            // FRezRej
            // 
            this.AcceptButton = this.butOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butOk;
            this.ClientSize = new System.Drawing.Size(503, 365);
            this.Controls.Add(this.rtbRez);
            this.Controls.Add(this.panel1);
            this.Name = "FRezRej";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "О режиме";
            this.Shown += new System.EventHandler(this.FRezRej_Shown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.RichTextBox rtbRez;
    }
}

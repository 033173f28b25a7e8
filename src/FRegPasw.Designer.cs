namespace AdrTestFree
{
    partial class FRegPasw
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
            this.label1 = new System.Windows.Forms.Label();
            this.tbNomHDD = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbKod = new System.Windows.Forms.TextBox();
            this.butReg = new System.Windows.Forms.Button();
            this.butDemo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Код компьютера:";
            // 
            // tbNomHDD
            // 
            this.tbNomHDD.Location = new System.Drawing.Point(140, 12);
            this.tbNomHDD.Name = "tbNomHDD";
            this.tbNomHDD.ReadOnly = true;
            this.tbNomHDD.Size = new System.Drawing.Size(180, 20);
            this.tbNomHDD.TabIndex = 1;
            this.tbNomHDD.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Код регистрации:";
            // 
            // tbKod
            // 
            this.tbKod.Location = new System.Drawing.Point(140, 42);
            this.tbKod.Name = "tbKod";
            this.tbKod.Size = new System.Drawing.Size(180, 20);
            this.tbKod.TabIndex = 3;
            // 
            // butReg
            // 
            this.butReg.Location = new System.Drawing.Point(12, 78);
            this.butReg.Name = "butReg";
            this.butReg.Size = new System.Drawing.Size(140, 23);
            this.butReg.TabIndex = 4;
            this.butReg.Text = "Зарегистрировать";
            this.butReg.UseVisualStyleBackColor = true;
            this.butReg.Click += new System.EventHandler(this.butReg_Click);
            // 
            // butDemo
            // 
            this.butDemo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butDemo.Location = new System.Drawing.Point(160, 78);
            this.butDemo.Name = "butDemo";
            this.butDemo.Size = new System.Drawing.Size(160, 23);
            this.butDemo.TabIndex = 5;
            this.butDemo.Text = "Ознакомительная версия";
            this.butDemo.UseVisualStyleBackColor = true;
            // 
            // FRegPasw
            // 
            this.AcceptButton = this.butReg;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butDemo;
            this.ClientSize = new System.Drawing.Size(334, 113);
            this.Controls.Add(this.butDemo);
            this.Controls.Add(this.butReg);
            this.Controls.Add(this.tbKod);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbNomHDD);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRegPasw";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Регистрация";
            this.Load += new System.EventHandler(this.FRegPasw_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbNomHDD;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbKod;
        private System.Windows.Forms.Button butReg;
        private System.Windows.Forms.Button butDemo;
    }
}

namespace AdrTestFree
{
    partial class FEdPosGr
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
            this.tbGr = new System.Windows.Forms.TextBox();
            this.butGetGr = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cbVidTara = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nudKol = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nudValKol = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.butCancel = new System.Windows.Forms.Button();
            this.butOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudKol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValKol)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Груз:";
            // 
            // tbGr
            // 
            this.tbGr.Location = new System.Drawing.Point(60, 12);
            this.tbGr.Name = "tbGr";
            this.tbGr.ReadOnly = true;
            this.tbGr.Size = new System.Drawing.Size(440, 20);
            this.tbGr.TabIndex = 1;
            this.tbGr.TabStop = false;
            // 
            // butGetGr
            // 
            this.butGetGr.Location = new System.Drawing.Point(506, 10);
            this.butGetGr.Name = "butGetGr";
            this.butGetGr.Size = new System.Drawing.Size(90, 23);
            this.butGetGr.TabIndex = 2;
            this.butGetGr.Text = "Выбрать...";
            this.butGetGr.UseVisualStyleBackColor = true;
            this.butGetGr.Click += new System.EventHandler(this.butGetGr_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Вид упаковки:";
            // 
            // cbVidTara
            // 
            this.cbVidTara.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVidTara.Items.AddRange(new object[] {
            "Комбинированная тара массой брутто до 30 кг",
            "Лотки в термоусадочной пленке массой брутто до 20 кг",
            "Тара для освобожденных количеств",
            "Прочая тара",
            "Цистерна или навалом"});
            this.cbVidTara.Location = new System.Drawing.Point(290, 45);
            this.cbVidTara.Name = "cbVidTara";
            this.cbVidTara.Size = new System.Drawing.Size(306, 21);
            this.cbVidTara.TabIndex = 4;
            this.cbVidTara.SelectedIndexChanged += new System.EventHandler(this.cbVidTara_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(255, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Количество на транспортной единице, кг или л:";
            // 
            // nudKol
            // 
            this.nudKol.Location = new System.Drawing.Point(290, 78);
            this.nudKol.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudKol.Name = "nudKol";
            this.nudKol.Size = new System.Drawing.Size(100, 20);
            this.nudKol.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(232, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Количество во внутренней таре, мл или г:";
            // 
            // nudValKol
            // 
            this.nudValKol.Location = new System.Drawing.Point(290, 110);
            this.nudValKol.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudValKol.Name = "nudValKol";
            this.nudValKol.Size = new System.Drawing.Size(100, 20);
            this.nudValKol.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.butCancel);
            this.panel1.Controls.Add(this.butOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 145);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(608, 33);
            this.panel1.TabIndex = 9;
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(91, 4);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 1;
            this.butCancel.Text = "Назад";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(10, 4);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 23);
            this.butOk.TabIndex = 0;
            this.butOk.Text = "Готово";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // FEdPosGr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(608, 178);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.nudValKol);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nudKol);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbVidTara);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.butGetGr);
            this.Controls.Add(this.tbGr);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FEdPosGr";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Груз";
            this.Load += new System.EventHandler(this.FEdPosGr_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudKol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValKol)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbGr;
        private System.Windows.Forms.Button butGetGr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbVidTara;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudKol;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudValKol;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butOk;
    }
}

namespace AdrTestFree
{
    partial class FGetGr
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.butClNAZV = new System.Windows.Forms.Button();
            this.butClN_OON = new System.Windows.Forms.Button();
            this.butViewOll = new System.Windows.Forms.Button();
            this.tbF_NAZV = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbF_N_OON = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.butCancel = new System.Windows.Forms.Button();
            this.butViewGr = new System.Windows.Forms.Button();
            this.butOk = new System.Windows.Forms.Button();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.butClNAZV);
            this.panel2.Controls.Add(this.butClN_OON);
            this.panel2.Controls.Add(this.butViewOll);
            this.panel2.Controls.Add(this.tbF_NAZV);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.tbF_N_OON);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(760, 27);
            this.panel2.TabIndex = 1;
            // 
            // butClNAZV
            // 
            this.butClNAZV.Location = new System.Drawing.Point(565, 2);
            this.butClNAZV.Name = "butClNAZV";
            this.butClNAZV.Size = new System.Drawing.Size(23, 23);
            this.butClNAZV.TabIndex = 7;
            this.butClNAZV.Text = "X";
            this.butClNAZV.UseVisualStyleBackColor = true;
            this.butClNAZV.Click += new System.EventHandler(this.butClNAZV_Click);
            // 
            // butClN_OON
            // 
            this.butClN_OON.Location = new System.Drawing.Point(219, 2);
            this.butClN_OON.Name = "butClN_OON";
            this.butClN_OON.Size = new System.Drawing.Size(23, 23);
            this.butClN_OON.TabIndex = 6;
            this.butClN_OON.Text = "X";
            this.butClN_OON.UseVisualStyleBackColor = true;
            this.butClN_OON.Click += new System.EventHandler(this.butClN_OON_Click);
            // 
            // butViewOll
            // 
            this.butViewOll.Location = new System.Drawing.Point(601, 2);
            this.butViewOll.Name = "butViewOll";
            this.butViewOll.Size = new System.Drawing.Size(73, 23);
            this.butViewOll.TabIndex = 5;
            this.butViewOll.Text = "Найти";
            this.butViewOll.UseVisualStyleBackColor = true;
            this.butViewOll.Click += new System.EventHandler(this.butViewOll_Click);
            // 
            // tbF_NAZV
            // 
            this.tbF_NAZV.Location = new System.Drawing.Point(404, 3);
            this.tbF_NAZV.Name = "tbF_NAZV";
            this.tbF_NAZV.Size = new System.Drawing.Size(162, 20);
            this.tbF_NAZV.TabIndex = 4;
            this.tbF_NAZV.TextChanged += new System.EventHandler(this.tbF_N_OON_TextChanged);
            this.tbF_NAZV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbF_N_OON_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(261, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(137, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Фрагмент наименования";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(3, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Что перевозим?";
            // 
            // tbF_N_OON
            // 
            this.tbF_N_OON.Location = new System.Drawing.Point(171, 3);
            this.tbF_N_OON.Name = "tbF_N_OON";
            this.tbF_N_OON.Size = new System.Drawing.Size(49, 20);
            this.tbF_N_OON.TabIndex = 1;
            this.tbF_N_OON.TextChanged += new System.EventHandler(this.tbF_N_OON_TextChanged);
            this.tbF_N_OON.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbF_N_OON_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(120, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "№ ООН";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.butCancel);
            this.panel1.Controls.Add(this.butViewGr);
            this.panel1.Controls.Add(this.butOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 521);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(760, 33);
            this.panel1.TabIndex = 9;
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(236, 4);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 5;
            this.butCancel.Text = "Назад";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // butViewGr
            // 
            this.butViewGr.Location = new System.Drawing.Point(91, 4);
            this.butViewGr.Name = "butViewGr";
            this.butViewGr.Size = new System.Drawing.Size(139, 23);
            this.butViewGr.TabIndex = 4;
            this.butViewGr.Text = "Подробнее о грузе";
            this.butViewGr.UseVisualStyleBackColor = true;
            this.butViewGr.Click += new System.EventHandler(this.butViewGr_Click);
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(10, 4);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 23);
            this.butOk.TabIndex = 2;
            this.butOk.Text = "Готово";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToOrderColumns = true;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 27);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.Size = new System.Drawing.Size(760, 494);
            this.dataGridView.TabIndex = 10;
            this.dataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_ColumnHeaderMouseClick);
            this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            this.dataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView_DataBindingComplete);
            // 
            // FGetGr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(760, 554);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "FGetGr";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выбор груза";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FGetGr_Load);
            this.Shown += new System.EventHandler(this.FGetGr_Shown);
            this.Resize += new System.EventHandler(this.FGetGr_Resize);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button butClNAZV;
        private System.Windows.Forms.Button butClN_OON;
        private System.Windows.Forms.Button butViewOll;
        private System.Windows.Forms.TextBox tbF_NAZV;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbF_N_OON;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butViewGr;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.DataGridView dataGridView;
    }
}

namespace AdrTestFree
{
    partial class FMain
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.panelTabl = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NAddMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NEdMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NDelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelGo = new System.Windows.Forms.Panel();
            this.lDemo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.butRez = new System.Windows.Forms.Button();
            this.labelRez = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.butDelOll = new System.Windows.Forms.Button();
            this.butEd = new System.Windows.Forms.Button();
            this.butDel = new System.Windows.Forms.Button();
            this.butClose = new System.Windows.Forms.Button();
            this.butAdd = new System.Windows.Forms.Button();
            this.panelTabl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panelGo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTabl
            // 
            this.panelTabl.Controls.Add(this.dataGridView1);
            this.panelTabl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTabl.Location = new System.Drawing.Point(0, 0);
            this.panelTabl.Name = "panelTabl";
            this.panelTabl.Size = new System.Drawing.Size(744, 291);
            this.panelTabl.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(744, 291);
            this.dataGridView1.TabIndex = 7;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NAddMenuItem,
            this.NEdMenuItem,
            this.NDelMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(196, 70);
            this.contextMenuStrip1.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStrip1_Closed);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // NAddMenuItem
            // 
            this.NAddMenuItem.Name = "NAddMenuItem";
            this.NAddMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.NAddMenuItem.Size = new System.Drawing.Size(195, 22);
            this.NAddMenuItem.Text = "Добавить груз";
            this.NAddMenuItem.Click += new System.EventHandler(this.butAdd_Click);
            // 
            // NEdMenuItem
            // 
            this.NEdMenuItem.Name = "NEdMenuItem";
            this.NEdMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.NEdMenuItem.Size = new System.Drawing.Size(195, 22);
            this.NEdMenuItem.Text = "Изменить груз";
            this.NEdMenuItem.Click += new System.EventHandler(this.butEd_Click);
            // 
            // NDelMenuItem
            // 
            this.NDelMenuItem.Name = "NDelMenuItem";
            this.NDelMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete)));
            this.NDelMenuItem.Size = new System.Drawing.Size(195, 22);
            this.NDelMenuItem.Text = "Удалить груз";
            this.NDelMenuItem.Click += new System.EventHandler(this.NDelMenuItem_Click);
            // 
            // panelGo
            // 
            this.panelGo.Controls.Add(this.lDemo);
            this.panelGo.Controls.Add(this.pictureBox1);
            this.panelGo.Controls.Add(this.butRez);
            this.panelGo.Controls.Add(this.labelRez);
            this.panelGo.Controls.Add(this.label1);
            this.panelGo.Controls.Add(this.butDelOll);
            this.panelGo.Controls.Add(this.butEd);
            this.panelGo.Controls.Add(this.butDel);
            this.panelGo.Controls.Add(this.butClose);
            this.panelGo.Controls.Add(this.butAdd);
            this.panelGo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelGo.Location = new System.Drawing.Point(0, 224);
            this.panelGo.Name = "panelGo";
            this.panelGo.Size = new System.Drawing.Size(744, 67);
            this.panelGo.TabIndex = 1;
            // 
            // lDemo
            // 
            this.lDemo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lDemo.ForeColor = System.Drawing.Color.Red;
            this.lDemo.Location = new System.Drawing.Point(591, 3);
            this.lDemo.Name = "lDemo";
            this.lDemo.Size = new System.Drawing.Size(150, 35);
            this.lDemo.TabIndex = 13;
            this.lDemo.Text = "Ознакомительная версия";
            this.lDemo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lDemo.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox1.Location = new System.Drawing.Point(519, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(62, 61);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // butRez
            // 
            this.butRez.Location = new System.Drawing.Point(380, 32);
            this.butRez.Name = "butRez";
            this.butRez.Size = new System.Drawing.Size(78, 23);
            this.butRez.TabIndex = 8;
            this.butRez.Text = "О режиме";
            this.butRez.UseVisualStyleBackColor = true;
            this.butRez.Click += new System.EventHandler(this.butRez_Click);
            // 
            // labelRez
            // 
            this.labelRez.AutoSize = true;
            this.labelRez.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelRez.Location = new System.Drawing.Point(377, 11);
            this.labelRez.Name = "labelRez";
            this.labelRez.Size = new System.Drawing.Size(41, 13);
            this.labelRez.TabIndex = 7;
            this.labelRez.Text = "label2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(269, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Режим перевозки:";
            // 
            // butDelOll
            // 
            this.butDelOll.Location = new System.Drawing.Point(127, 35);
            this.butDelOll.Name = "butDelOll";
            this.butDelOll.Size = new System.Drawing.Size(109, 23);
            this.butDelOll.TabIndex = 5;
            this.butDelOll.Text = "Удалить все";
            this.butDelOll.UseVisualStyleBackColor = true;
            this.butDelOll.Click += new System.EventHandler(this.butDelOll_Click);
            // 
            // butEd
            // 
            this.butEd.Location = new System.Drawing.Point(127, 6);
            this.butEd.Name = "butEd";
            this.butEd.Size = new System.Drawing.Size(109, 23);
            this.butEd.TabIndex = 4;
            this.butEd.Text = "Изменить";
            this.butEd.UseVisualStyleBackColor = true;
            this.butEd.Click += new System.EventHandler(this.butEd_Click);
            // 
            // butDel
            // 
            this.butDel.Location = new System.Drawing.Point(12, 35);
            this.butDel.Name = "butDel";
            this.butDel.Size = new System.Drawing.Size(109, 23);
            this.butDel.TabIndex = 2;
            this.butDel.Text = "Удалить груз";
            this.butDel.UseVisualStyleBackColor = true;
            this.butDel.Click += new System.EventHandler(this.NDelMenuItem_Click);
            // 
            // butClose
            // 
            this.butClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butClose.Location = new System.Drawing.Point(666, 41);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(75, 23);
            this.butClose.TabIndex = 1;
            this.butClose.Text = "Выход";
            this.butClose.UseVisualStyleBackColor = true;
            this.butClose.Click += new System.EventHandler(this.butClose_Click);
            // 
            // butAdd
            // 
            this.butAdd.Location = new System.Drawing.Point(12, 6);
            this.butAdd.Name = "butAdd";
            this.butAdd.Size = new System.Drawing.Size(109, 23);
            this.butAdd.TabIndex = 0;
            this.butAdd.Text = "Добавить груз";
            this.butAdd.UseVisualStyleBackColor = true;
            this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
            // 
            // FMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 291);
            this.Controls.Add(this.panelTabl);
            this.Controls.Add(this.panelGo);
            this.Name = "FMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Определение режима перевозки опасного груза";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FMain_Load);
            this.panelTabl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelGo.ResumeLayout(false);
            this.panelGo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTabl;
        private System.Windows.Forms.Panel panelGo;
        private System.Windows.Forms.Button butEd;
        private System.Windows.Forms.Button butDel;
        private System.Windows.Forms.Button butClose;
        private System.Windows.Forms.Button butAdd;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button butDelOll;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem NAddMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NEdMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NDelMenuItem;
        private System.Windows.Forms.Label labelRez;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button butRez;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lDemo;
    }
}

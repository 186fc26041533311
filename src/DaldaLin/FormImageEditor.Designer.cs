namespace DaldaLin
{
    partial class FormImageEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImageEditor));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_Index = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Sz = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.更新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新規登録NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上書き更新OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.構成GToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.解像度変更ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Resize75Per_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Resize50Per_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Resize25Per_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Resize12_5Per_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.切り抜きCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.一括編集BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_BatchModRes75Per = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_BatchModRes50Per = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_BatchModRes25Per = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_BatchModRes12_5Per = new System.Windows.Forms.ToolStripMenuItem();
            this.表示DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.拡大縮小SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DispZoom200Per_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DispZoom150Per_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DispZoom125Per_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DispZoom100Per_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DispZoom75Per_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DispZoom50Per_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DispZoom25Per_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonBW = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFW = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ModRes75Per = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ModRes50Per = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ModRes25Per = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_Index,
            this.toolStripStatusLabel_Sz});
            this.statusStrip1.Location = new System.Drawing.Point(0, 428);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(800, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel_Index
            // 
            this.toolStripStatusLabel_Index.Name = "toolStripStatusLabel_Index";
            this.toolStripStatusLabel_Index.Size = new System.Drawing.Size(36, 17);
            this.toolStripStatusLabel_Index.Text = "index";
            // 
            // toolStripStatusLabel_Sz
            // 
            this.toolStripStatusLabel_Sz.Name = "toolStripStatusLabel_Sz";
            this.toolStripStatusLabel_Sz.Size = new System.Drawing.Size(17, 17);
            this.toolStripStatusLabel_Sz.Text = "sz";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.更新ToolStripMenuItem,
            this.構成GToolStripMenuItem,
            this.一括編集BToolStripMenuItem,
            this.表示DToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 更新ToolStripMenuItem
            // 
            this.更新ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新規登録NToolStripMenuItem,
            this.上書き更新OToolStripMenuItem});
            this.更新ToolStripMenuItem.Name = "更新ToolStripMenuItem";
            this.更新ToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.更新ToolStripMenuItem.Text = "更新 (&U)";
            // 
            // 新規登録NToolStripMenuItem
            // 
            this.新規登録NToolStripMenuItem.Name = "新規登録NToolStripMenuItem";
            this.新規登録NToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.新規登録NToolStripMenuItem.Text = "新規登録 (&N)";
            this.新規登録NToolStripMenuItem.Click += new System.EventHandler(this.新規登録NToolStripMenuItem_Click);
            // 
            // 上書き更新OToolStripMenuItem
            // 
            this.上書き更新OToolStripMenuItem.Name = "上書き更新OToolStripMenuItem";
            this.上書き更新OToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.上書き更新OToolStripMenuItem.Text = "上書き更新 (&O)";
            this.上書き更新OToolStripMenuItem.Click += new System.EventHandler(this.上書き更新OToolStripMenuItem_Click);
            // 
            // 構成GToolStripMenuItem
            // 
            this.構成GToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.解像度変更ToolStripMenuItem,
            this.切り抜きCToolStripMenuItem});
            this.構成GToolStripMenuItem.Name = "構成GToolStripMenuItem";
            this.構成GToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.構成GToolStripMenuItem.Text = "編集 (&E)";
            // 
            // 解像度変更ToolStripMenuItem
            // 
            this.解像度変更ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Resize75Per_toolStripMenuItem,
            this.Resize50Per_toolStripMenuItem,
            this.Resize25Per_toolStripMenuItem,
            this.Resize12_5Per_toolStripMenuItem});
            this.解像度変更ToolStripMenuItem.Name = "解像度変更ToolStripMenuItem";
            this.解像度変更ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.解像度変更ToolStripMenuItem.Text = "解像度変更 (&R)";
            // 
            // Resize75Per_toolStripMenuItem
            // 
            this.Resize75Per_toolStripMenuItem.Name = "Resize75Per_toolStripMenuItem";
            this.Resize75Per_toolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.Resize75Per_toolStripMenuItem.Text = "75%";
            this.Resize75Per_toolStripMenuItem.Click += new System.EventHandler(this.Resize75Per_toolStripMenuItem_Click);
            // 
            // Resize50Per_toolStripMenuItem
            // 
            this.Resize50Per_toolStripMenuItem.Name = "Resize50Per_toolStripMenuItem";
            this.Resize50Per_toolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.Resize50Per_toolStripMenuItem.Text = "50%";
            this.Resize50Per_toolStripMenuItem.Click += new System.EventHandler(this.Resize50Per_toolStripMenuItem_Click);
            // 
            // Resize25Per_toolStripMenuItem
            // 
            this.Resize25Per_toolStripMenuItem.Name = "Resize25Per_toolStripMenuItem";
            this.Resize25Per_toolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.Resize25Per_toolStripMenuItem.Text = "25%";
            this.Resize25Per_toolStripMenuItem.Click += new System.EventHandler(this.Resize25Per_toolStripMenuItem_Click);
            // 
            // Resize12_5Per_toolStripMenuItem
            // 
            this.Resize12_5Per_toolStripMenuItem.Name = "Resize12_5Per_toolStripMenuItem";
            this.Resize12_5Per_toolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.Resize12_5Per_toolStripMenuItem.Text = "12.5%";
            this.Resize12_5Per_toolStripMenuItem.Click += new System.EventHandler(this.Resize12_5Per_toolStripMenuItem_Click);
            // 
            // 切り抜きCToolStripMenuItem
            // 
            this.切り抜きCToolStripMenuItem.Name = "切り抜きCToolStripMenuItem";
            this.切り抜きCToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.切り抜きCToolStripMenuItem.Text = "切り抜き (&C)";
            this.切り抜きCToolStripMenuItem.Visible = false;
            this.切り抜きCToolStripMenuItem.Click += new System.EventHandler(this.切り抜きCToolStripMenuItem_Click);
            // 
            // 一括編集BToolStripMenuItem
            // 
            this.一括編集BToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.一括編集BToolStripMenuItem.Name = "一括編集BToolStripMenuItem";
            this.一括編集BToolStripMenuItem.Size = new System.Drawing.Size(85, 20);
            this.一括編集BToolStripMenuItem.Text = "一括編集 (&B)";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_BatchModRes75Per,
            this.toolStripMenuItem_BatchModRes50Per,
            this.toolStripMenuItem_BatchModRes25Per,
            this.toolStripMenuItem_BatchModRes12_5Per});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem1.Text = "解像度変更 (&R)";
            // 
            // toolStripMenuItem_BatchModRes75Per
            // 
            this.toolStripMenuItem_BatchModRes75Per.Name = "toolStripMenuItem_BatchModRes75Per";
            this.toolStripMenuItem_BatchModRes75Per.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem_BatchModRes75Per.Text = "75%";
            this.toolStripMenuItem_BatchModRes75Per.Click += new System.EventHandler(this.toolStripMenuItem_BatchModRes75Per_Click);
            // 
            // toolStripMenuItem_BatchModRes50Per
            // 
            this.toolStripMenuItem_BatchModRes50Per.Name = "toolStripMenuItem_BatchModRes50Per";
            this.toolStripMenuItem_BatchModRes50Per.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem_BatchModRes50Per.Text = "50%";
            this.toolStripMenuItem_BatchModRes50Per.Click += new System.EventHandler(this.toolStripMenuItem_BatchModRes50Per_Click);
            // 
            // toolStripMenuItem_BatchModRes25Per
            // 
            this.toolStripMenuItem_BatchModRes25Per.Name = "toolStripMenuItem_BatchModRes25Per";
            this.toolStripMenuItem_BatchModRes25Per.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem_BatchModRes25Per.Text = "25%";
            this.toolStripMenuItem_BatchModRes25Per.Click += new System.EventHandler(this.toolStripMenuItem_BatchModRes25Per_Click);
            // 
            // toolStripMenuItem_BatchModRes12_5Per
            // 
            this.toolStripMenuItem_BatchModRes12_5Per.Name = "toolStripMenuItem_BatchModRes12_5Per";
            this.toolStripMenuItem_BatchModRes12_5Per.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem_BatchModRes12_5Per.Text = "12.5%";
            this.toolStripMenuItem_BatchModRes12_5Per.Click += new System.EventHandler(this.toolStripMenuItem_BatchModRes12_5Per_Click);
            // 
            // 表示DToolStripMenuItem
            // 
            this.表示DToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.拡大縮小SToolStripMenuItem});
            this.表示DToolStripMenuItem.Name = "表示DToolStripMenuItem";
            this.表示DToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.表示DToolStripMenuItem.Text = "表示 (&D)";
            // 
            // 拡大縮小SToolStripMenuItem
            // 
            this.拡大縮小SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DispZoom200Per_toolStripMenuItem,
            this.DispZoom150Per_toolStripMenuItem,
            this.DispZoom125Per_toolStripMenuItem,
            this.DispZoom100Per_toolStripMenuItem,
            this.DispZoom75Per_toolStripMenuItem,
            this.DispZoom50Per_toolStripMenuItem,
            this.DispZoom25Per_toolStripMenuItem});
            this.拡大縮小SToolStripMenuItem.Name = "拡大縮小SToolStripMenuItem";
            this.拡大縮小SToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.拡大縮小SToolStripMenuItem.Text = "拡大縮小 (&S)";
            // 
            // DispZoom200Per_toolStripMenuItem
            // 
            this.DispZoom200Per_toolStripMenuItem.Name = "DispZoom200Per_toolStripMenuItem";
            this.DispZoom200Per_toolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.DispZoom200Per_toolStripMenuItem.Text = "200%";
            this.DispZoom200Per_toolStripMenuItem.Click += new System.EventHandler(this.DispZoom200Per_toolStripMenuItem_Click);
            // 
            // DispZoom150Per_toolStripMenuItem
            // 
            this.DispZoom150Per_toolStripMenuItem.Name = "DispZoom150Per_toolStripMenuItem";
            this.DispZoom150Per_toolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.DispZoom150Per_toolStripMenuItem.Text = "150%";
            this.DispZoom150Per_toolStripMenuItem.Click += new System.EventHandler(this.DispZoom150Per_toolStripMenuItem_Click);
            // 
            // DispZoom125Per_toolStripMenuItem
            // 
            this.DispZoom125Per_toolStripMenuItem.Name = "DispZoom125Per_toolStripMenuItem";
            this.DispZoom125Per_toolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.DispZoom125Per_toolStripMenuItem.Text = "125%";
            this.DispZoom125Per_toolStripMenuItem.Click += new System.EventHandler(this.DispZoom125Per_toolStripMenuItem_Click);
            // 
            // DispZoom100Per_toolStripMenuItem
            // 
            this.DispZoom100Per_toolStripMenuItem.Name = "DispZoom100Per_toolStripMenuItem";
            this.DispZoom100Per_toolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.DispZoom100Per_toolStripMenuItem.Text = "100%";
            this.DispZoom100Per_toolStripMenuItem.Click += new System.EventHandler(this.DispZoom100Per_toolStripMenuItem_Click);
            // 
            // DispZoom75Per_toolStripMenuItem
            // 
            this.DispZoom75Per_toolStripMenuItem.Name = "DispZoom75Per_toolStripMenuItem";
            this.DispZoom75Per_toolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.DispZoom75Per_toolStripMenuItem.Text = "75%";
            this.DispZoom75Per_toolStripMenuItem.Click += new System.EventHandler(this.DispZoom75Per_toolStripMenuItem_Click);
            // 
            // DispZoom50Per_toolStripMenuItem
            // 
            this.DispZoom50Per_toolStripMenuItem.Name = "DispZoom50Per_toolStripMenuItem";
            this.DispZoom50Per_toolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.DispZoom50Per_toolStripMenuItem.Text = "50%";
            this.DispZoom50Per_toolStripMenuItem.Click += new System.EventHandler(this.DispZoom50Per_toolStripMenuItem_Click);
            // 
            // DispZoom25Per_toolStripMenuItem
            // 
            this.DispZoom25Per_toolStripMenuItem.Name = "DispZoom25Per_toolStripMenuItem";
            this.DispZoom25Per_toolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.DispZoom25Per_toolStripMenuItem.Text = "25%";
            this.DispZoom25Per_toolStripMenuItem.Click += new System.EventHandler(this.DispZoom25Per_toolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonBW,
            this.toolStripButtonFW,
            this.toolStripButtonSave,
            this.toolStripButton_ModRes75Per,
            this.toolStripButton_ModRes50Per,
            this.toolStripButton_ModRes25Per});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonBW
            // 
            this.toolStripButtonBW.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBW.ForeColor = System.Drawing.Color.Silver;
            this.toolStripButtonBW.Image = global::DaldaLin.Properties.Resources.bw;
            this.toolStripButtonBW.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonBW.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBW.Name = "toolStripButtonBW";
            this.toolStripButtonBW.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBW.Text = "BW";
            this.toolStripButtonBW.Click += new System.EventHandler(this.toolStripButtonBW_Click);
            // 
            // toolStripButtonFW
            // 
            this.toolStripButtonFW.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFW.ForeColor = System.Drawing.Color.Silver;
            this.toolStripButtonFW.Image = global::DaldaLin.Properties.Resources.fw;
            this.toolStripButtonFW.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonFW.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFW.Name = "toolStripButtonFW";
            this.toolStripButtonFW.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFW.Text = "FW";
            this.toolStripButtonFW.Click += new System.EventHandler(this.toolStripButtonFW_Click);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSave.Image")));
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(68, 22);
            this.toolStripButtonSave.Text = "上書き登録";
            this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // toolStripButton_ModRes75Per
            // 
            this.toolStripButton_ModRes75Per.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_ModRes75Per.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ModRes75Per.Image")));
            this.toolStripButton_ModRes75Per.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ModRes75Per.Name = "toolStripButton_ModRes75Per";
            this.toolStripButton_ModRes75Per.Size = new System.Drawing.Size(60, 22);
            this.toolStripButton_ModRes75Per.Text = "解変 75%";
            this.toolStripButton_ModRes75Per.Click += new System.EventHandler(this.toolStripButton_ModRes75Per_Click);
            // 
            // toolStripButton_ModRes50Per
            // 
            this.toolStripButton_ModRes50Per.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_ModRes50Per.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ModRes50Per.Image")));
            this.toolStripButton_ModRes50Per.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ModRes50Per.Name = "toolStripButton_ModRes50Per";
            this.toolStripButton_ModRes50Per.Size = new System.Drawing.Size(60, 22);
            this.toolStripButton_ModRes50Per.Text = "解変 50%";
            this.toolStripButton_ModRes50Per.Click += new System.EventHandler(this.toolStripButton_ModRes50Per_Click);
            // 
            // toolStripButton_ModRes25Per
            // 
            this.toolStripButton_ModRes25Per.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_ModRes25Per.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ModRes25Per.Image")));
            this.toolStripButton_ModRes25Per.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ModRes25Per.Name = "toolStripButton_ModRes25Per";
            this.toolStripButton_ModRes25Per.Size = new System.Drawing.Size(60, 22);
            this.toolStripButton_ModRes25Per.Text = "解変 25%";
            this.toolStripButton_ModRes25Per.Click += new System.EventHandler(this.toolStripButton_ModRes25Per_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 379);
            this.panel1.TabIndex = 3;
            this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(800, 379);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.SizeChanged += new System.EventHandler(this.pictureBox1_SizeChanged);
            // 
            // FormImageEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormImageEditor";
            this.Text = "Image Editor";
            this.Load += new System.EventHandler(this.FormImageEditor_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonFW;
        private System.Windows.Forms.ToolStripButton toolStripButtonBW;
        private System.Windows.Forms.ToolStripMenuItem 更新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新規登録NToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 上書き更新OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 構成GToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 解像度変更ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Resize75Per_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Resize50Per_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Resize25Per_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 切り抜きCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 表示DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 拡大縮小SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DispZoom200Per_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DispZoom150Per_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DispZoom125Per_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DispZoom100Per_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DispZoom75Per_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DispZoom50Per_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DispZoom25Per_toolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripMenuItem Resize12_5Per_toolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private System.Windows.Forms.ToolStripButton toolStripButton_ModRes75Per;
        private System.Windows.Forms.ToolStripButton toolStripButton_ModRes50Per;
        private System.Windows.Forms.ToolStripButton toolStripButton_ModRes25Per;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Sz;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Index;
        private System.Windows.Forms.ToolStripMenuItem 一括編集BToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_BatchModRes75Per;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_BatchModRes50Per;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_BatchModRes25Per;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_BatchModRes12_5Per;
    }
}

namespace DaldaLin
{
    partial class DevListViewForm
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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "test",
            "test",
            "test",
            "test"}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("test");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("test");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("test");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("test");
            this.gmLv1 = new DaldaLin.GuiControls.GmDbLv();
            this.gmLvColumnHeader1 = new DaldaLin.GuiControls.GmLvColumnHeader();
            this.gmLvRow1 = new DaldaLin.GuiControls.GmLvRow();
            this.gmScrollBar1 = new DaldaLin.GuiControls.GmScrollBar();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // gmLv1
            // 
            this.gmLv1.BackColor = System.Drawing.Color.Black;
            this.gmLv1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gmLv1.Location = new System.Drawing.Point(31, 173);
            this.gmLv1.Name = "gmLv1";
            this.gmLv1.Size = new System.Drawing.Size(631, 234);
            this.gmLv1.TabIndex = 0;
            // 
            // gmLvColumnHeader1
            // 
            this.gmLvColumnHeader1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.gmLvColumnHeader1.Location = new System.Drawing.Point(32, 83);
            this.gmLvColumnHeader1.Name = "gmLvColumnHeader1";
            this.gmLvColumnHeader1.Size = new System.Drawing.Size(630, 36);
            this.gmLvColumnHeader1.TabIndex = 1;
            // 
            // gmLvRow1
            // 
            this.gmLvRow1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.gmLvRow1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gmLvRow1.Location = new System.Drawing.Point(31, 125);
            this.gmLvRow1.Name = "gmLvRow1";
            this.gmLvRow1.Size = new System.Drawing.Size(631, 42);
            this.gmLvRow1.TabIndex = 2;
            // 
            // gmScrollBar1
            // 
            this.gmScrollBar1.BackColor = System.Drawing.Color.Black;
            this.gmScrollBar1.Location = new System.Drawing.Point(32, 47);
            this.gmScrollBar1.Margin = new System.Windows.Forms.Padding(0);
            this.gmScrollBar1.Maximum = 100;
            this.gmScrollBar1.Minimum = 0;
            this.gmScrollBar1.Name = "gmScrollBar1";
            this.gmScrollBar1.Size = new System.Drawing.Size(332, 16);
            this.gmScrollBar1.TabIndex = 3;
            this.gmScrollBar1.Value = 0;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5});
            this.listView1.Location = new System.Drawing.Point(723, 173);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(318, 76);
            this.listView1.TabIndex = 4;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 136;
            // 
            // DevListViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1073, 450);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.gmScrollBar1);
            this.Controls.Add(this.gmLvRow1);
            this.Controls.Add(this.gmLvColumnHeader1);
            this.Controls.Add(this.gmLv1);
            this.Name = "DevListViewForm";
            this.Text = "DevListViewForm";
            this.Load += new System.EventHandler(this.DevListViewForm_Load);
            this.ResumeLayout(false);

        }

        private DaldaLin.GuiControls.GmDbLv gmLv1;
        private DaldaLin.GuiControls.GmLvColumnHeader gmLvColumnHeader1;
        private DaldaLin.GuiControls.GmLvRow gmLvRow1;
        private DaldaLin.GuiControls.GmScrollBar gmScrollBar1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
    }
}

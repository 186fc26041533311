namespace DaldaLin
{
    partial class FormImageProc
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImageProc));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonDispImages = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSelFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSelDestFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonColorCorrection = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxL = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyMd5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openDispWndByIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenInANewWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripL = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripL = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonFitImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMoveToA = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEditFaceTrack = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveFaceTrack = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonShowTrackPoint = new System.Windows.Forms.ToolStripButton();
            this.SearchSimularLPrev = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSearchSimularL = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButtonSimSkip = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItemSimSkip1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSimSkip2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSimSkip4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSimSkip8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSimSkip16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSimSkip32 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonFw = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFaceSearchStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFaceSearchStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonReset = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBoxR = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyMd5ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripR = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar2 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripR = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonFitB = new System.Windows.Forms.ToolStripButton();
            this.toolStripRButtonMoveToA = new System.Windows.Forms.ToolStripButton();
            this.toolStripRButtonSaveFaceTrack = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonShowTrackPointR = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveFitImageR = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSearchSimularFace = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDw = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonL = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonR = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPlus = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMinus = new System.Windows.Forms.ToolStripButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxL)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.statusStripL.SuspendLayout();
            this.toolStripL.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxR)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.statusStripR.SuspendLayout();
            this.toolStripR.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1342, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonDispImages,
            this.toolStripButtonSelFolder,
            this.toolStripButtonSelDestFolder,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButtonColorCorrection});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1342, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonDispImages
            // 
            this.toolStripButtonDispImages.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDispImages.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDispImages.Image")));
            this.toolStripButtonDispImages.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDispImages.Name = "toolStripButtonDispImages";
            this.toolStripButtonDispImages.Size = new System.Drawing.Size(59, 22);
            this.toolStripButtonDispImages.Text = "DispWnd";
            this.toolStripButtonDispImages.Visible = false;
            this.toolStripButtonDispImages.Click += new System.EventHandler(this.toolStripButtonDispImages_Click);
            // 
            // toolStripButtonSelFolder
            // 
            this.toolStripButtonSelFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSelFolder.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSelFolder.Image")));
            this.toolStripButtonSelFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSelFolder.Name = "toolStripButtonSelFolder";
            this.toolStripButtonSelFolder.Size = new System.Drawing.Size(40, 22);
            this.toolStripButtonSelFolder.Text = "Open";
            this.toolStripButtonSelFolder.Visible = false;
            // 
            // toolStripButtonSelDestFolder
            // 
            this.toolStripButtonSelDestFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSelDestFolder.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSelDestFolder.Image")));
            this.toolStripButtonSelDestFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSelDestFolder.Name = "toolStripButtonSelDestFolder";
            this.toolStripButtonSelDestFolder.Size = new System.Drawing.Size(63, 22);
            this.toolStripButtonSelDestFolder.Text = "OpenDest";
            this.toolStripButtonSelDestFolder.Visible = false;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(33, 22);
            this.toolStripButton1.Text = "Play";
            this.toolStripButton1.Visible = false;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "<";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = ">";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButtonColorCorrection
            // 
            this.toolStripButtonColorCorrection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonColorCorrection.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonColorCorrection.Image")));
            this.toolStripButtonColorCorrection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonColorCorrection.Name = "toolStripButtonColorCorrection";
            this.toolStripButtonColorCorrection.Size = new System.Drawing.Size(97, 22);
            this.toolStripButtonColorCorrection.Text = "Color Correction";
            this.toolStripButtonColorCorrection.Click += new System.EventHandler(this.toolStripButtonColorCorrection_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel6});
            this.statusStrip1.Location = new System.Drawing.Point(0, 588);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1342, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            this.toolStripStatusLabel6.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel6.Text = "toolStripStatusLabel6";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 25);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.panel3);
            this.splitContainer2.Size = new System.Drawing.Size(1342, 563);
            this.splitContainer2.SplitterDistance = 412;
            this.splitContainer2.TabIndex = 4;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Controls.Add(this.statusStripL);
            this.splitContainer1.Panel1.Controls.Add(this.toolStripL);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.statusStripR);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripR);
            this.splitContainer1.Size = new System.Drawing.Size(1342, 412);
            this.splitContainer1.SplitterDistance = 675;
            this.splitContainer1.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.panel1.Controls.Add(this.pictureBoxL);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(675, 365);
            this.panel1.TabIndex = 6;
            // 
            // pictureBoxL
            // 
            this.pictureBoxL.BackColor = System.Drawing.Color.Black;
            this.pictureBoxL.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBoxL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxL.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxL.Name = "pictureBoxL";
            this.pictureBoxL.Size = new System.Drawing.Size(675, 365);
            this.pictureBoxL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxL.TabIndex = 3;
            this.pictureBoxL.TabStop = false;
            this.pictureBoxL.Click += new System.EventHandler(this.pictureBoxL_Click);
            this.pictureBoxL.DoubleClick += new System.EventHandler(this.pictureBoxL_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyMd5ToolStripMenuItem,
            this.openDispWndByIDToolStripMenuItem,
            this.tsmiDelete,
            this.OpenInANewWindowToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(196, 92);
            // 
            // copyMd5ToolStripMenuItem
            // 
            this.copyMd5ToolStripMenuItem.Name = "copyMd5ToolStripMenuItem";
            this.copyMd5ToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.copyMd5ToolStripMenuItem.Text = "Copy MD5 string";
            this.copyMd5ToolStripMenuItem.Click += new System.EventHandler(this.copyMd5ToolStripMenuItem_Click);
            // 
            // openDispWndByIDToolStripMenuItem
            // 
            this.openDispWndByIDToolStripMenuItem.Name = "openDispWndByIDToolStripMenuItem";
            this.openDispWndByIDToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.openDispWndByIDToolStripMenuItem.Text = "Open Disp Wnd by ID";
            this.openDispWndByIDToolStripMenuItem.Visible = false;
            this.openDispWndByIDToolStripMenuItem.Click += new System.EventHandler(this.openDispWndByIDToolStripMenuItem_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(195, 22);
            this.tsmiDelete.Text = "(&D) Delete";
            this.tsmiDelete.Visible = false;
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // OpenInANewWindowToolStripMenuItem
            // 
            this.OpenInANewWindowToolStripMenuItem.Name = "OpenInANewWindowToolStripMenuItem";
            this.OpenInANewWindowToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.OpenInANewWindowToolStripMenuItem.Text = "&Open in a new window";
            this.OpenInANewWindowToolStripMenuItem.Visible = false;
            this.OpenInANewWindowToolStripMenuItem.Click += new System.EventHandler(this.OpenInANewWindowToolStripMenuItem_Click);
            // 
            // statusStripL
            // 
            this.statusStripL.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel4,
            this.toolStripProgressBar1});
            this.statusStripL.Location = new System.Drawing.Point(0, 390);
            this.statusStripL.Name = "statusStripL";
            this.statusStripL.Size = new System.Drawing.Size(675, 22);
            this.statusStripL.TabIndex = 5;
            this.statusStripL.Text = "statusStripL";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel2.Text = "toolStripStatusLabel2";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel4.Text = "toolStripStatusLabel4";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStripL
            // 
            this.toolStripL.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonFitImage,
            this.toolStripButtonMoveToA,
            this.toolStripButtonEditFaceTrack,
            this.toolStripButtonSaveFaceTrack,
            this.toolStripButtonShowTrackPoint,
            this.SearchSimularLPrev,
            this.toolStripButtonSearchSimularL,
            this.toolStripSplitButtonSimSkip,
            this.toolStripButtonFw,
            this.toolStripButtonFaceSearchStart,
            this.toolStripButtonFaceSearchStop,
            this.toolStripButtonReset});
            this.toolStripL.Location = new System.Drawing.Point(0, 0);
            this.toolStripL.Name = "toolStripL";
            this.toolStripL.Size = new System.Drawing.Size(675, 25);
            this.toolStripL.TabIndex = 1;
            this.toolStripL.Text = "toolStrip2";
            // 
            // toolStripButtonFitImage
            // 
            this.toolStripButtonFitImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFitImage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFitImage.Image")));
            this.toolStripButtonFitImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFitImage.Name = "toolStripButtonFitImage";
            this.toolStripButtonFitImage.Size = new System.Drawing.Size(24, 22);
            this.toolStripButtonFitImage.Text = "Fit";
            this.toolStripButtonFitImage.Click += new System.EventHandler(this.toolStripButtonFitImage_Click);
            // 
            // toolStripButtonMoveToA
            // 
            this.toolStripButtonMoveToA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonMoveToA.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMoveToA.Image")));
            this.toolStripButtonMoveToA.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMoveToA.Name = "toolStripButtonMoveToA";
            this.toolStripButtonMoveToA.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonMoveToA.Text = "a";
            this.toolStripButtonMoveToA.Visible = false;
            this.toolStripButtonMoveToA.Click += new System.EventHandler(this.toolStripButtonLMoveToA_Click);
            // 
            // toolStripButtonEditFaceTrack
            // 
            this.toolStripButtonEditFaceTrack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonEditFaceTrack.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonEditFaceTrack.Image")));
            this.toolStripButtonEditFaceTrack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEditFaceTrack.Name = "toolStripButtonEditFaceTrack";
            this.toolStripButtonEditFaceTrack.Size = new System.Drawing.Size(104, 22);
            this.toolStripButtonEditFaceTrack.Text = "Edit Anchor Point";
            this.toolStripButtonEditFaceTrack.Click += new System.EventHandler(this.toolStripButtonEditFaceTrack_Click);
            // 
            // toolStripButtonSaveFaceTrack
            // 
            this.toolStripButtonSaveFaceTrack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSaveFaceTrack.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSaveFaceTrack.Image")));
            this.toolStripButtonSaveFaceTrack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveFaceTrack.Name = "toolStripButtonSaveFaceTrack";
            this.toolStripButtonSaveFaceTrack.Size = new System.Drawing.Size(108, 22);
            this.toolStripButtonSaveFaceTrack.Text = "Save Anchor Point";
            this.toolStripButtonSaveFaceTrack.Click += new System.EventHandler(this.toolStripButtonSaveFaceTrack_Click);
            // 
            // toolStripButtonShowTrackPoint
            // 
            this.toolStripButtonShowTrackPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonShowTrackPoint.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShowTrackPoint.Image")));
            this.toolStripButtonShowTrackPoint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShowTrackPoint.Name = "toolStripButtonShowTrackPoint";
            this.toolStripButtonShowTrackPoint.Size = new System.Drawing.Size(113, 22);
            this.toolStripButtonShowTrackPoint.Text = "Show Anchor Point";
            this.toolStripButtonShowTrackPoint.Click += new System.EventHandler(this.toolStripButtonShowTrackPoint_Click);
            // 
            // SearchSimularLPrev
            // 
            this.SearchSimularLPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SearchSimularLPrev.Image = ((System.Drawing.Image)(resources.GetObject("SearchSimularLPrev.Image")));
            this.SearchSimularLPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SearchSimularLPrev.Name = "SearchSimularLPrev";
            this.SearchSimularLPrev.Size = new System.Drawing.Size(23, 22);
            this.SearchSimularLPrev.Text = "<";
            this.SearchSimularLPrev.Click += new System.EventHandler(this.SearchSimularLPrev_Click);
            // 
            // toolStripButtonSearchSimularL
            // 
            this.toolStripButtonSearchSimularL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSearchSimularL.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSearchSimularL.Image")));
            this.toolStripButtonSearchSimularL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSearchSimularL.Name = "toolStripButtonSearchSimularL";
            this.toolStripButtonSearchSimularL.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSearchSimularL.Text = ">";
            this.toolStripButtonSearchSimularL.Click += new System.EventHandler(this.toolStripButtonSearchSimularL_Click);
            // 
            // toolStripSplitButtonSimSkip
            // 
            this.toolStripSplitButtonSimSkip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButtonSimSkip.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSimSkip1,
            this.toolStripMenuItemSimSkip2,
            this.toolStripMenuItemSimSkip4,
            this.toolStripMenuItemSimSkip8,
            this.toolStripMenuItemSimSkip16,
            this.toolStripMenuItemSimSkip32});
            this.toolStripSplitButtonSimSkip.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButtonSimSkip.Image")));
            this.toolStripSplitButtonSimSkip.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonSimSkip.Name = "toolStripSplitButtonSimSkip";
            this.toolStripSplitButtonSimSkip.Size = new System.Drawing.Size(64, 22);
            this.toolStripSplitButtonSimSkip.Text = "SimSkip";
            this.toolStripSplitButtonSimSkip.Visible = false;
            // 
            // toolStripMenuItemSimSkip1
            // 
            this.toolStripMenuItemSimSkip1.Name = "toolStripMenuItemSimSkip1";
            this.toolStripMenuItemSimSkip1.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemSimSkip1.Text = "1";
            this.toolStripMenuItemSimSkip1.Click += new System.EventHandler(this.toolStripMenuItemSimSkip2_Click);
            // 
            // toolStripMenuItemSimSkip2
            // 
            this.toolStripMenuItemSimSkip2.Name = "toolStripMenuItemSimSkip2";
            this.toolStripMenuItemSimSkip2.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemSimSkip2.Text = "2";
            // 
            // toolStripMenuItemSimSkip4
            // 
            this.toolStripMenuItemSimSkip4.Name = "toolStripMenuItemSimSkip4";
            this.toolStripMenuItemSimSkip4.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemSimSkip4.Text = "4";
            this.toolStripMenuItemSimSkip4.Click += new System.EventHandler(this.toolStripMenuItemSimSkip4_Click);
            // 
            // toolStripMenuItemSimSkip8
            // 
            this.toolStripMenuItemSimSkip8.Name = "toolStripMenuItemSimSkip8";
            this.toolStripMenuItemSimSkip8.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemSimSkip8.Text = "8";
            this.toolStripMenuItemSimSkip8.Click += new System.EventHandler(this.toolStripMenuItemSimSkip8_Click);
            // 
            // toolStripMenuItemSimSkip16
            // 
            this.toolStripMenuItemSimSkip16.Name = "toolStripMenuItemSimSkip16";
            this.toolStripMenuItemSimSkip16.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemSimSkip16.Text = "16";
            this.toolStripMenuItemSimSkip16.Click += new System.EventHandler(this.toolStripMenuItemSimSkip16_Click);
            // 
            // toolStripMenuItemSimSkip32
            // 
            this.toolStripMenuItemSimSkip32.Name = "toolStripMenuItemSimSkip32";
            this.toolStripMenuItemSimSkip32.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemSimSkip32.Text = "32";
            this.toolStripMenuItemSimSkip32.Click += new System.EventHandler(this.toolStripMenuItemSimSkip32_Click);
            // 
            // toolStripButtonFw
            // 
            this.toolStripButtonFw.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFw.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFw.Image")));
            this.toolStripButtonFw.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFw.Name = "toolStripButtonFw";
            this.toolStripButtonFw.Size = new System.Drawing.Size(27, 22);
            this.toolStripButtonFw.Text = ">>";
            this.toolStripButtonFw.Visible = false;
            this.toolStripButtonFw.Click += new System.EventHandler(this.toolStripButtonFw_Click);
            // 
            // toolStripButtonFaceSearchStart
            // 
            this.toolStripButtonFaceSearchStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFaceSearchStart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFaceSearchStart.Image")));
            this.toolStripButtonFaceSearchStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFaceSearchStart.Name = "toolStripButtonFaceSearchStart";
            this.toolStripButtonFaceSearchStart.Size = new System.Drawing.Size(35, 22);
            this.toolStripButtonFaceSearchStart.Text = "Start";
            this.toolStripButtonFaceSearchStart.Visible = false;
            this.toolStripButtonFaceSearchStart.Click += new System.EventHandler(this.toolStripButtonFaceSearchStart_Click);
            // 
            // toolStripButtonFaceSearchStop
            // 
            this.toolStripButtonFaceSearchStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFaceSearchStop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFaceSearchStop.Image")));
            this.toolStripButtonFaceSearchStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFaceSearchStop.Name = "toolStripButtonFaceSearchStop";
            this.toolStripButtonFaceSearchStop.Size = new System.Drawing.Size(35, 22);
            this.toolStripButtonFaceSearchStop.Text = "Stop";
            this.toolStripButtonFaceSearchStop.Visible = false;
            this.toolStripButtonFaceSearchStop.Click += new System.EventHandler(this.toolStripButtonFaceSearchStop_Click);
            // 
            // toolStripButtonReset
            // 
            this.toolStripButtonReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonReset.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonReset.Image")));
            this.toolStripButtonReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonReset.Name = "toolStripButtonReset";
            this.toolStripButtonReset.Size = new System.Drawing.Size(39, 22);
            this.toolStripButtonReset.Text = "Reset";
            this.toolStripButtonReset.Click += new System.EventHandler(this.toolStripButtonFaceSearchReset_Click);
            // 
            // panel2
            // 
            this.panel2.AllowDrop = true;
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.panel2.Controls.Add(this.pictureBoxR);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(663, 365);
            this.panel2.TabIndex = 8;
            // 
            // pictureBoxR
            // 
            this.pictureBoxR.BackColor = System.Drawing.Color.Black;
            this.pictureBoxR.ContextMenuStrip = this.contextMenuStrip2;
            this.pictureBoxR.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxR.Name = "pictureBoxR";
            this.pictureBoxR.Size = new System.Drawing.Size(200, 320);
            this.pictureBoxR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxR.TabIndex = 3;
            this.pictureBoxR.TabStop = false;
            this.pictureBoxR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxR_MouseDown);
            this.pictureBoxR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxR_MouseUp);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyMd5ToolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(163, 26);
            // 
            // copyMd5ToolStripMenuItem1
            // 
            this.copyMd5ToolStripMenuItem1.Name = "copyMd5ToolStripMenuItem1";
            this.copyMd5ToolStripMenuItem1.Size = new System.Drawing.Size(162, 22);
            this.copyMd5ToolStripMenuItem1.Text = "Copy MD5 string";
            this.copyMd5ToolStripMenuItem1.Click += new System.EventHandler(this.copyMd5ToolStripMenuItem1_Click);
            // 
            // statusStripR
            // 
            this.statusStripR.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel5,
            this.toolStripProgressBar2});
            this.statusStripR.Location = new System.Drawing.Point(0, 390);
            this.statusStripR.Name = "statusStripR";
            this.statusStripR.Size = new System.Drawing.Size(663, 22);
            this.statusStripR.TabIndex = 7;
            this.statusStripR.Text = "statusStrip3";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel3.Text = "toolStripStatusLabel3";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel5.Text = "toolStripStatusLabel5";
            // 
            // toolStripProgressBar2
            // 
            this.toolStripProgressBar2.Name = "toolStripProgressBar2";
            this.toolStripProgressBar2.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStripR
            // 
            this.toolStripR.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonFitB,
            this.toolStripRButtonMoveToA,
            this.toolStripRButtonSaveFaceTrack,
            this.toolStripButtonShowTrackPointR,
            this.toolStripButtonSaveFitImageR,
            this.toolStripButtonSearchSimularFace,
            this.toolStripButtonUp,
            this.toolStripButtonDw,
            this.toolStripButtonL,
            this.toolStripButtonR,
            this.toolStripButtonPlus,
            this.toolStripButtonMinus});
            this.toolStripR.Location = new System.Drawing.Point(0, 0);
            this.toolStripR.Name = "toolStripR";
            this.toolStripR.Size = new System.Drawing.Size(663, 25);
            this.toolStripR.TabIndex = 1;
            this.toolStripR.Text = "a";
            // 
            // toolStripButtonFitB
            // 
            this.toolStripButtonFitB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFitB.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFitB.Image")));
            this.toolStripButtonFitB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFitB.Name = "toolStripButtonFitB";
            this.toolStripButtonFitB.Size = new System.Drawing.Size(24, 22);
            this.toolStripButtonFitB.Text = "Fit";
            this.toolStripButtonFitB.Click += new System.EventHandler(this.toolStripButtonFitB_Click);
            // 
            // toolStripRButtonMoveToA
            // 
            this.toolStripRButtonMoveToA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripRButtonMoveToA.Image = ((System.Drawing.Image)(resources.GetObject("toolStripRButtonMoveToA.Image")));
            this.toolStripRButtonMoveToA.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRButtonMoveToA.Name = "toolStripRButtonMoveToA";
            this.toolStripRButtonMoveToA.Size = new System.Drawing.Size(23, 22);
            this.toolStripRButtonMoveToA.Text = "a";
            this.toolStripRButtonMoveToA.Visible = false;
            this.toolStripRButtonMoveToA.Click += new System.EventHandler(this.toolStripButtonRMoveToA_Click);
            // 
            // toolStripRButtonSaveFaceTrack
            // 
            this.toolStripRButtonSaveFaceTrack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripRButtonSaveFaceTrack.Image = ((System.Drawing.Image)(resources.GetObject("toolStripRButtonSaveFaceTrack.Image")));
            this.toolStripRButtonSaveFaceTrack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRButtonSaveFaceTrack.Name = "toolStripRButtonSaveFaceTrack";
            this.toolStripRButtonSaveFaceTrack.Size = new System.Drawing.Size(91, 22);
            this.toolStripRButtonSaveFaceTrack.Text = "Save Face Track";
            this.toolStripRButtonSaveFaceTrack.Visible = false;
            this.toolStripRButtonSaveFaceTrack.Click += new System.EventHandler(this.toolStripRButtonSaveFaceTrack_Click);
            // 
            // toolStripButtonShowTrackPointR
            // 
            this.toolStripButtonShowTrackPointR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonShowTrackPointR.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShowTrackPointR.Image")));
            this.toolStripButtonShowTrackPointR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShowTrackPointR.Name = "toolStripButtonShowTrackPointR";
            this.toolStripButtonShowTrackPointR.Size = new System.Drawing.Size(101, 22);
            this.toolStripButtonShowTrackPointR.Text = "Show Track Point";
            this.toolStripButtonShowTrackPointR.Visible = false;
            this.toolStripButtonShowTrackPointR.Click += new System.EventHandler(this.toolStripButtonShowTrackPointR_Click);
            // 
            // toolStripButtonSaveFitImageR
            // 
            this.toolStripButtonSaveFitImageR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSaveFitImageR.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSaveFitImageR.Image")));
            this.toolStripButtonSaveFitImageR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveFitImageR.Name = "toolStripButtonSaveFitImageR";
            this.toolStripButtonSaveFitImageR.Size = new System.Drawing.Size(70, 22);
            this.toolStripButtonSaveFitImageR.Text = "Save Image";
            this.toolStripButtonSaveFitImageR.Click += new System.EventHandler(this.toolStripButtonSaveFitImageR_Click);
            // 
            // toolStripButtonSearchSimularFace
            // 
            this.toolStripButtonSearchSimularFace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSearchSimularFace.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSearchSimularFace.Image")));
            this.toolStripButtonSearchSimularFace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSearchSimularFace.Name = "toolStripButtonSearchSimularFace";
            this.toolStripButtonSearchSimularFace.Size = new System.Drawing.Size(114, 22);
            this.toolStripButtonSearchSimularFace.Text = "Search Simular Face";
            this.toolStripButtonSearchSimularFace.Visible = false;
            this.toolStripButtonSearchSimularFace.Click += new System.EventHandler(this.toolStripButtonSearchSimularFace_Click);
            // 
            // toolStripButtonUp
            // 
            this.toolStripButtonUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonUp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUp.Image")));
            this.toolStripButtonUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUp.Name = "toolStripButtonUp";
            this.toolStripButtonUp.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUp.Text = "↑";
            this.toolStripButtonUp.Visible = false;
            this.toolStripButtonUp.Click += new System.EventHandler(this.toolStripButtonUp_Click);
            // 
            // toolStripButtonDw
            // 
            this.toolStripButtonDw.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDw.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDw.Image")));
            this.toolStripButtonDw.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDw.Name = "toolStripButtonDw";
            this.toolStripButtonDw.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDw.Text = "↓";
            this.toolStripButtonDw.Visible = false;
            this.toolStripButtonDw.Click += new System.EventHandler(this.toolStripButtonDw_Click);
            // 
            // toolStripButtonL
            // 
            this.toolStripButtonL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonL.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonL.Image")));
            this.toolStripButtonL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonL.Name = "toolStripButtonL";
            this.toolStripButtonL.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonL.Text = "←";
            this.toolStripButtonL.Visible = false;
            this.toolStripButtonL.Click += new System.EventHandler(this.toolStripButtonL_Click);
            // 
            // toolStripButtonR
            // 
            this.toolStripButtonR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonR.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonR.Image")));
            this.toolStripButtonR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonR.Name = "toolStripButtonR";
            this.toolStripButtonR.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonR.Text = "→";
            this.toolStripButtonR.Visible = false;
            this.toolStripButtonR.Click += new System.EventHandler(this.toolStripButtonR_Click);
            // 
            // toolStripButtonPlus
            // 
            this.toolStripButtonPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonPlus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPlus.Image")));
            this.toolStripButtonPlus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPlus.Name = "toolStripButtonPlus";
            this.toolStripButtonPlus.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPlus.Text = "+";
            this.toolStripButtonPlus.Visible = false;
            this.toolStripButtonPlus.Click += new System.EventHandler(this.toolStripButtonPlus_Click);
            // 
            // toolStripButtonMinus
            // 
            this.toolStripButtonMinus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonMinus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMinus.Image")));
            this.toolStripButtonMinus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMinus.Name = "toolStripButtonMinus";
            this.toolStripButtonMinus.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonMinus.Text = "-";
            this.toolStripButtonMinus.Visible = false;
            this.toolStripButtonMinus.Click += new System.EventHandler(this.toolStripButtonMinus_Click);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1342, 147);
            this.panel3.TabIndex = 0;
            this.panel3.Layout += new System.Windows.Forms.LayoutEventHandler(this.panel3_Layout);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormImageProc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(1342, 610);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormImageProc";
            this.ShowIcon = false;
            this.Text = "Image Proc";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxL)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStripL.ResumeLayout(false);
            this.statusStripL.PerformLayout();
            this.toolStripL.ResumeLayout(false);
            this.toolStripL.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxR)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.statusStripR.ResumeLayout(false);
            this.statusStripR.PerformLayout();
            this.toolStripR.ResumeLayout(false);
            this.toolStripR.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButtonSelFolder;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripButton toolStripButtonSelDestFolder;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBoxL;
        private System.Windows.Forms.StatusStrip statusStripL;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStrip toolStripL;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveToA;
        private System.Windows.Forms.ToolStripButton toolStripButtonSaveFaceTrack;
        private System.Windows.Forms.ToolStripButton toolStripButtonShowTrackPoint;
        private System.Windows.Forms.ToolStripButton toolStripButtonSearchSimularL;
        private System.Windows.Forms.ToolStripButton SearchSimularLPrev;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonSimSkip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSimSkip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSimSkip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSimSkip4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSimSkip8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSimSkip16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSimSkip32;
        private System.Windows.Forms.ToolStripButton toolStripButtonFw;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBoxR;
        private System.Windows.Forms.StatusStrip statusStripR;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar2;
        private System.Windows.Forms.ToolStrip toolStripR;
        private System.Windows.Forms.ToolStripButton toolStripRButtonMoveToA;
        private System.Windows.Forms.ToolStripButton toolStripRButtonSaveFaceTrack;
        private System.Windows.Forms.ToolStripButton toolStripButtonShowTrackPointR;
        private System.Windows.Forms.ToolStripButton toolStripButtonSaveFitImageR;
        private System.Windows.Forms.ToolStripButton toolStripButtonSearchSimularFace;
        private System.Windows.Forms.ToolStripButton toolStripButtonUp;
        private System.Windows.Forms.ToolStripButton toolStripButtonDw;
        private System.Windows.Forms.ToolStripButton toolStripButtonL;
        private System.Windows.Forms.ToolStripButton toolStripButtonR;
        private System.Windows.Forms.ToolStripButton toolStripButtonPlus;
        private System.Windows.Forms.ToolStripButton toolStripButtonMinus;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem copyMd5ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem copyMd5ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripButton toolStripButtonFaceSearchStart;
        private System.Windows.Forms.ToolStripButton toolStripButtonReset;
        private System.Windows.Forms.ToolStripButton toolStripButtonFaceSearchStop;
        private System.Windows.Forms.ToolStripButton toolStripButtonDispImages;
        private System.Windows.Forms.ToolStripMenuItem openDispWndByIDToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonFitImage;
        private System.Windows.Forms.ToolStripButton toolStripButtonFitB;
        private System.Windows.Forms.ToolStripButton toolStripButtonEditFaceTrack;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem OpenInANewWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
        private System.Windows.Forms.ToolStripButton toolStripButtonColorCorrection;
    }
}

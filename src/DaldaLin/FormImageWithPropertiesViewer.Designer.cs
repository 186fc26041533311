namespace DaldaLin
{
    partial class FormImageWithPropertiesViewer
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は <c>true</c>、破棄しない場合は <c>false</c>。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImageWithPropertiesViewer));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonBW = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFW = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRot90R = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRot90L = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomPlus = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomMinus = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDisp1Panel = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDisp2Panel = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDisp4Panel = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonWaveStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonWaveStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMoveDw = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMoveL = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMoveR = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMoveUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonWaveSmall = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonWaveSzPlus = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonWaveSzMinus = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonWaveBig = new System.Windows.Forms.ToolStripButton();
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.toolStripMainStatusLabelImageCounts = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelR = new System.Windows.Forms.Panel();
            this.ucOneImagePanelR = new DaldaLin.UcOneImagePanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelL = new System.Windows.Forms.Panel();
            this.ucOneImagePanelL = new DaldaLin.UcOneImagePanel();
            this.toolStripFunctionKeys = new System.Windows.Forms.ToolStrip();
            this.contextMenuStripL = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.全画面表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.statusStripMain.SuspendLayout();
            this.panelR.SuspendLayout();
            this.panelL.SuspendLayout();
            this.contextMenuStripL.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonBW,
            this.toolStripButtonFW,
            this.toolStripButton1,
            this.toolStripButtonStop,
            this.toolStripButtonFit,
            this.toolStripButtonRot90R,
            this.toolStripButtonRot90L,
            this.toolStripButtonZoomPlus,
            this.toolStripButtonZoomMinus,
            this.toolStripButtonDisp1Panel,
            this.toolStripButtonDisp2Panel,
            this.toolStripButtonDisp4Panel,
            this.toolStripButtonWaveStart,
            this.toolStripButtonWaveStop,
            this.toolStripButtonMoveDw,
            this.toolStripButtonMoveL,
            this.toolStripButtonMoveR,
            this.toolStripButtonMoveUp,
            this.toolStripButtonWaveSmall,
            this.toolStripButtonWaveSzPlus,
            this.toolStripButtonWaveSzMinus,
            this.toolStripButtonWaveBig});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1176, 25);
            this.toolStrip1.TabIndex = 1;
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
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::DaldaLin.Properties.Resources.play;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "Play";
            this.toolStripButton1.ToolTipText = "Play";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButtonStop
            // 
            this.toolStripButtonStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonStop.ForeColor = System.Drawing.Color.Silver;
            this.toolStripButtonStop.Image = global::DaldaLin.Properties.Resources.stop;
            this.toolStripButtonStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStop.Name = "toolStripButtonStop";
            this.toolStripButtonStop.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonStop.Text = "Stop";
            this.toolStripButtonStop.Click += new System.EventHandler(this.toolStripButtonStop_Click);
            // 
            // toolStripButtonFit
            // 
            this.toolStripButtonFit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.toolStripButtonFit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFit.Image")));
            this.toolStripButtonFit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFit.Name = "toolStripButtonFit";
            this.toolStripButtonFit.Size = new System.Drawing.Size(24, 22);
            this.toolStripButtonFit.Text = "Fit";
            this.toolStripButtonFit.Click += new System.EventHandler(this.toolStripButtonFit_Click);
            // 
            // toolStripButtonRot90R
            // 
            this.toolStripButtonRot90R.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRot90R.ForeColor = System.Drawing.Color.Silver;
            this.toolStripButtonRot90R.Image = global::DaldaLin.Properties.Resources.ccw;
            this.toolStripButtonRot90R.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRot90R.Name = "toolStripButtonRot90R";
            this.toolStripButtonRot90R.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonRot90R.Text = "Rot90R";
            this.toolStripButtonRot90R.Click += new System.EventHandler(this.toolStripButtonRot90R_Click);
            // 
            // toolStripButtonRot90L
            // 
            this.toolStripButtonRot90L.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRot90L.ForeColor = System.Drawing.Color.Silver;
            this.toolStripButtonRot90L.Image = global::DaldaLin.Properties.Resources.cw;
            this.toolStripButtonRot90L.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRot90L.Name = "toolStripButtonRot90L";
            this.toolStripButtonRot90L.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonRot90L.Text = "Rot90L";
            this.toolStripButtonRot90L.Click += new System.EventHandler(this.toolStripButtonRot90L_Click);
            // 
            // toolStripButtonZoomPlus
            // 
            this.toolStripButtonZoomPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoomPlus.ForeColor = System.Drawing.Color.Silver;
            this.toolStripButtonZoomPlus.Image = global::DaldaLin.Properties.Resources.zoom_plus;
            this.toolStripButtonZoomPlus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoomPlus.Name = "toolStripButtonZoomPlus";
            this.toolStripButtonZoomPlus.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZoomPlus.Text = "+";
            this.toolStripButtonZoomPlus.Visible = false;
            this.toolStripButtonZoomPlus.Click += new System.EventHandler(this.toolStripButtonZoomPlus_Click);
            // 
            // toolStripButtonZoomMinus
            // 
            this.toolStripButtonZoomMinus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoomMinus.ForeColor = System.Drawing.Color.Silver;
            this.toolStripButtonZoomMinus.Image = global::DaldaLin.Properties.Resources.zoom_minus;
            this.toolStripButtonZoomMinus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoomMinus.Name = "toolStripButtonZoomMinus";
            this.toolStripButtonZoomMinus.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZoomMinus.Text = "-";
            this.toolStripButtonZoomMinus.Visible = false;
            this.toolStripButtonZoomMinus.Click += new System.EventHandler(this.toolStripButtonZoomMinus_Click);
            // 
            // toolStripButtonDisp1Panel
            // 
            this.toolStripButtonDisp1Panel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDisp1Panel.ForeColor = System.Drawing.Color.Silver;
            this.toolStripButtonDisp1Panel.Image = global::DaldaLin.Properties.Resources.disp_one;
            this.toolStripButtonDisp1Panel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDisp1Panel.Name = "toolStripButtonDisp1Panel";
            this.toolStripButtonDisp1Panel.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDisp1Panel.Text = "1";
            this.toolStripButtonDisp1Panel.Click += new System.EventHandler(this.toolStripButtonDisp1Panel_Click);
            // 
            // toolStripButtonDisp2Panel
            // 
            this.toolStripButtonDisp2Panel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDisp2Panel.ForeColor = System.Drawing.Color.Silver;
            this.toolStripButtonDisp2Panel.Image = global::DaldaLin.Properties.Resources.disp_two;
            this.toolStripButtonDisp2Panel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDisp2Panel.Name = "toolStripButtonDisp2Panel";
            this.toolStripButtonDisp2Panel.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDisp2Panel.Text = "2";
            this.toolStripButtonDisp2Panel.ToolTipText = "2";
            this.toolStripButtonDisp2Panel.Click += new System.EventHandler(this.toolStripButtonDisp2Panel_Click);
            // 
            // toolStripButtonDisp4Panel
            // 
            this.toolStripButtonDisp4Panel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDisp4Panel.ForeColor = System.Drawing.Color.Silver;
            this.toolStripButtonDisp4Panel.Image = global::DaldaLin.Properties.Resources.disp_four;
            this.toolStripButtonDisp4Panel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDisp4Panel.Name = "toolStripButtonDisp4Panel";
            this.toolStripButtonDisp4Panel.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDisp4Panel.Text = "4";
            this.toolStripButtonDisp4Panel.ToolTipText = "4";
            this.toolStripButtonDisp4Panel.Visible = false;
            // 
            // toolStripButtonWaveStart
            // 
            this.toolStripButtonWaveStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonWaveStart.ForeColor = System.Drawing.Color.Silver;
            this.toolStripButtonWaveStart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWaveStart.Image")));
            this.toolStripButtonWaveStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonWaveStart.Name = "toolStripButtonWaveStart";
            this.toolStripButtonWaveStart.Size = new System.Drawing.Size(64, 22);
            this.toolStripButtonWaveStart.Text = "WaveStart";
            this.toolStripButtonWaveStart.Visible = false;
            this.toolStripButtonWaveStart.Click += new System.EventHandler(this.toolStripButtonWaveStart_Click);
            // 
            // toolStripButtonWaveStop
            // 
            this.toolStripButtonWaveStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonWaveStop.ForeColor = System.Drawing.Color.Silver;
            this.toolStripButtonWaveStop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWaveStop.Image")));
            this.toolStripButtonWaveStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonWaveStop.Name = "toolStripButtonWaveStop";
            this.toolStripButtonWaveStop.Size = new System.Drawing.Size(64, 22);
            this.toolStripButtonWaveStop.Text = "WaveStop";
            this.toolStripButtonWaveStop.Visible = false;
            this.toolStripButtonWaveStop.Click += new System.EventHandler(this.toolStripButtonWaveStop_Click);
            // 
            // toolStripButtonMoveDw
            // 
            this.toolStripButtonMoveDw.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonMoveDw.ForeColor = System.Drawing.Color.Silver;
            this.toolStripButtonMoveDw.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMoveDw.Image")));
            this.toolStripButtonMoveDw.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMoveDw.Name = "toolStripButtonMoveDw";
            this.toolStripButtonMoveDw.Size = new System.Drawing.Size(28, 22);
            this.toolStripButtonMoveDw.Text = "Dw";
            this.toolStripButtonMoveDw.Visible = false;
            this.toolStripButtonMoveDw.Click += new System.EventHandler(this.toolStripButtonMoveDw_Click);
            // 
            // toolStripButtonMoveL
            // 
            this.toolStripButtonMoveL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonMoveL.ForeColor = System.Drawing.Color.Silver;
            this.toolStripButtonMoveL.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMoveL.Image")));
            this.toolStripButtonMoveL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMoveL.Name = "toolStripButtonMoveL";
            this.toolStripButtonMoveL.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonMoveL.Text = "L";
            this.toolStripButtonMoveL.Visible = false;
            this.toolStripButtonMoveL.Click += new System.EventHandler(this.toolStripButtonMoveL_Click);
            // 
            // toolStripButtonMoveR
            // 
            this.toolStripButtonMoveR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonMoveR.ForeColor = System.Drawing.Color.Silver;
            this.toolStripButtonMoveR.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMoveR.Image")));
            this.toolStripButtonMoveR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMoveR.Name = "toolStripButtonMoveR";
            this.toolStripButtonMoveR.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonMoveR.Text = "R";
            this.toolStripButtonMoveR.Visible = false;
            this.toolStripButtonMoveR.Click += new System.EventHandler(this.toolStripButtonMoveR_Click);
            // 
            // toolStripButtonMoveUp
            // 
            this.toolStripButtonMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonMoveUp.ForeColor = System.Drawing.Color.Silver;
            this.toolStripButtonMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMoveUp.Image")));
            this.toolStripButtonMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMoveUp.Name = "toolStripButtonMoveUp";
            this.toolStripButtonMoveUp.Size = new System.Drawing.Size(26, 22);
            this.toolStripButtonMoveUp.Text = "Up";
            this.toolStripButtonMoveUp.Visible = false;
            this.toolStripButtonMoveUp.Click += new System.EventHandler(this.toolStripButtonMoveUp_Click);
            // 
            // toolStripButtonWaveSmall
            // 
            this.toolStripButtonWaveSmall.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonWaveSmall.ForeColor = System.Drawing.Color.Silver;
            this.toolStripButtonWaveSmall.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWaveSmall.Image")));
            this.toolStripButtonWaveSmall.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonWaveSmall.Name = "toolStripButtonWaveSmall";
            this.toolStripButtonWaveSmall.Size = new System.Drawing.Size(39, 22);
            this.toolStripButtonWaveSmall.Text = "Small";
            this.toolStripButtonWaveSmall.Visible = false;
            this.toolStripButtonWaveSmall.Click += new System.EventHandler(this.toolStripButtonWaveSmall_Click);
            // 
            // toolStripButtonWaveSzPlus
            // 
            this.toolStripButtonWaveSzPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonWaveSzPlus.ForeColor = System.Drawing.Color.Silver;
            this.toolStripButtonWaveSzPlus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWaveSzPlus.Image")));
            this.toolStripButtonWaveSzPlus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonWaveSzPlus.Name = "toolStripButtonWaveSzPlus";
            this.toolStripButtonWaveSzPlus.Size = new System.Drawing.Size(59, 22);
            this.toolStripButtonWaveSzPlus.Text = "WaveSz+";
            this.toolStripButtonWaveSzPlus.Visible = false;
            this.toolStripButtonWaveSzPlus.Click += new System.EventHandler(this.toolStripButtonWaveSzPlus_Click);
            // 
            // toolStripButtonWaveSzMinus
            // 
            this.toolStripButtonWaveSzMinus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonWaveSzMinus.ForeColor = System.Drawing.Color.Silver;
            this.toolStripButtonWaveSzMinus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWaveSzMinus.Image")));
            this.toolStripButtonWaveSzMinus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonWaveSzMinus.Name = "toolStripButtonWaveSzMinus";
            this.toolStripButtonWaveSzMinus.Size = new System.Drawing.Size(56, 22);
            this.toolStripButtonWaveSzMinus.Text = "WaveSz-";
            this.toolStripButtonWaveSzMinus.Visible = false;
            this.toolStripButtonWaveSzMinus.Click += new System.EventHandler(this.toolStripButtonWaveSzMinus_Click);
            // 
            // toolStripButtonWaveBig
            // 
            this.toolStripButtonWaveBig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonWaveBig.ForeColor = System.Drawing.Color.Silver;
            this.toolStripButtonWaveBig.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWaveBig.Image")));
            this.toolStripButtonWaveBig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonWaveBig.Name = "toolStripButtonWaveBig";
            this.toolStripButtonWaveBig.Size = new System.Drawing.Size(28, 22);
            this.toolStripButtonWaveBig.Text = "Big";
            this.toolStripButtonWaveBig.Visible = false;
            this.toolStripButtonWaveBig.Click += new System.EventHandler(this.toolStripButtonWaveBig_Click);
            // 
            // statusStripMain
            // 
            this.statusStripMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMainStatusLabelImageCounts});
            this.statusStripMain.Location = new System.Drawing.Point(0, 584);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.Padding = new System.Windows.Forms.Padding(1, 0, 12, 0);
            this.statusStripMain.Size = new System.Drawing.Size(1176, 22);
            this.statusStripMain.TabIndex = 2;
            this.statusStripMain.Text = "statusStrip1";
            // 
            // toolStripMainStatusLabelImageCounts
            // 
            this.toolStripMainStatusLabelImageCounts.Name = "toolStripMainStatusLabelImageCounts";
            this.toolStripMainStatusLabelImageCounts.Size = new System.Drawing.Size(12, 17);
            this.toolStripMainStatusLabelImageCounts.Text = "/";
            this.toolStripMainStatusLabelImageCounts.Click += new System.EventHandler(this.toolStripMainStatusLabelImageCounts_Click);
            // 
            // panelR
            // 
            this.panelR.AllowDrop = true;
            this.panelR.AutoScroll = true;
            this.panelR.Controls.Add(this.ucOneImagePanelR);
            this.panelR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelR.Location = new System.Drawing.Point(601, 25);
            this.panelR.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelR.Name = "panelR";
            this.panelR.Size = new System.Drawing.Size(575, 534);
            this.panelR.TabIndex = 10;
            // 
            // ucOneImagePanelR
            // 
            this.ucOneImagePanelR.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ucOneImagePanelR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOneImagePanelR.Location = new System.Drawing.Point(0, 0);
            this.ucOneImagePanelR.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ucOneImagePanelR.Name = "ucOneImagePanelR";
            this.ucOneImagePanelR.Size = new System.Drawing.Size(575, 534);
            this.ucOneImagePanelR.TabIndex = 1;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "play.ico");
            // 
            // panelL
            // 
            this.panelL.AllowDrop = true;
            this.panelL.AutoScroll = true;
            this.panelL.Controls.Add(this.ucOneImagePanelL);
            this.panelL.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelL.Location = new System.Drawing.Point(0, 25);
            this.panelL.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelL.Name = "panelL";
            this.panelL.Size = new System.Drawing.Size(601, 534);
            this.panelL.TabIndex = 9;
            // 
            // ucOneImagePanelL
            // 
            this.ucOneImagePanelL.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ucOneImagePanelL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOneImagePanelL.Location = new System.Drawing.Point(0, 0);
            this.ucOneImagePanelL.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ucOneImagePanelL.Name = "ucOneImagePanelL";
            this.ucOneImagePanelL.Size = new System.Drawing.Size(601, 534);
            this.ucOneImagePanelL.TabIndex = 0;
            this.ucOneImagePanelL.Load += new System.EventHandler(this.ucOneImagePanel1_Load);
            // 
            // toolStripFunctionKeys
            // 
            this.toolStripFunctionKeys.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.toolStripFunctionKeys.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStripFunctionKeys.Location = new System.Drawing.Point(0, 559);
            this.toolStripFunctionKeys.Name = "toolStripFunctionKeys";
            this.toolStripFunctionKeys.Size = new System.Drawing.Size(1176, 25);
            this.toolStripFunctionKeys.TabIndex = 11;
            this.toolStripFunctionKeys.Text = "toolStrip2";
            this.toolStripFunctionKeys.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip2_ItemClicked);
            // 
            // contextMenuStripL
            // 
            this.contextMenuStripL.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.全画面表示ToolStripMenuItem});
            this.contextMenuStripL.Name = "contextMenuStripL";
            this.contextMenuStripL.Size = new System.Drawing.Size(181, 48);
            // 
            // 全画面表示ToolStripMenuItem
            // 
            this.全画面表示ToolStripMenuItem.Name = "全画面表示ToolStripMenuItem";
            this.全画面表示ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.全画面表示ToolStripMenuItem.Text = "全画面表示";
            this.全画面表示ToolStripMenuItem.Click += new System.EventHandler(this.全画面表示ToolStripMenuItem_Click);
            // 
            // FormImageWithPropertiesViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(1176, 606);
            this.Controls.Add(this.panelR);
            this.Controls.Add(this.panelL);
            this.Controls.Add(this.toolStripFunctionKeys);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FormImageWithPropertiesViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Image Viewer";
            this.Load += new System.EventHandler(this.Form_Load);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.FormImageWithPropertiesViewer_Scroll);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KeyPress);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Form_PreviewKeyDown);
            this.Resize += new System.EventHandler(this.Form_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.panelR.ResumeLayout(false);
            this.panelL.ResumeLayout(false);
            this.contextMenuStripL.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private UcOneImagePanel ucOneImagePanelR;
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.Panel panelR;
        private System.Windows.Forms.Panel panelL;
        private UcOneImagePanel ucOneImagePanelL;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButtonStop;
        private System.Windows.Forms.ToolStripButton toolStripButtonFW;
        private System.Windows.Forms.ToolStripButton toolStripButtonBW;
        private System.Windows.Forms.ToolStripButton toolStripButtonDisp4Panel;
        private System.Windows.Forms.ToolStripButton toolStripButtonWaveStart;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton toolStripButtonWaveStop;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomPlus;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomMinus;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveUp;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveDw;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveL;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveR;
        private System.Windows.Forms.ToolStripButton toolStripButtonWaveBig;
        private System.Windows.Forms.ToolStripButton toolStripButtonWaveSmall;
        private System.Windows.Forms.ToolStripButton toolStripButtonWaveSzPlus;
        private System.Windows.Forms.ToolStripButton toolStripButtonWaveSzMinus;
        private System.Windows.Forms.ToolStripButton toolStripButtonRot90R;
        private System.Windows.Forms.ToolStripButton toolStripButtonRot90L;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripButton toolStripButtonDisp1Panel;
        private System.Windows.Forms.ToolStripButton toolStripButtonDisp2Panel;
        private System.Windows.Forms.ToolStrip toolStripFunctionKeys;
        private System.Windows.Forms.ToolStripStatusLabel toolStripMainStatusLabelImageCounts;
        private System.Windows.Forms.ToolStripButton toolStripButtonFit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripL;
        private System.Windows.Forms.ToolStripMenuItem 全画面表示ToolStripMenuItem;
    }
}

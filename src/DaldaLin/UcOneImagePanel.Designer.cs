namespace DaldaLin
{
    partial class UcOneImagePanel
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
            this.panelButtons = new System.Windows.Forms.Panel();
            this.labelTag = new System.Windows.Forms.Label();
            this.pictureBoxTag = new System.Windows.Forms.PictureBox();
            this.pictureBoxComment = new System.Windows.Forms.PictureBox();
            this.labelBad = new System.Windows.Forms.Label();
            this.labelGood = new System.Windows.Forms.Label();
            this.pictureBoxBad = new System.Windows.Forms.PictureBox();
            this.pictureBoxGood = new System.Windows.Forms.PictureBox();
            this.labelDislike = new System.Windows.Forms.Label();
            this.labelLike = new System.Windows.Forms.Label();
            this.pictureBoxDislike = new System.Windows.Forms.PictureBox();
            this.pictureBoxLike = new System.Windows.Forms.PictureBox();
            this.pictureBoxFail = new System.Windows.Forms.PictureBox();
            this.pictureBoxPass = new System.Windows.Forms.PictureBox();
            this.panelPic = new System.Windows.Forms.Panel();
            this.pictureBoxPic = new System.Windows.Forms.PictureBox();
            this.toolTipPass = new System.Windows.Forms.ToolTip(this.components);
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGood)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDislike)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLike)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPass)).BeginInit();
            this.panelPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPic)).BeginInit();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.Color.FromArgb(16, 16, 16);
            this.panelButtons.Controls.Add(this.labelTag);
            this.panelButtons.Controls.Add(this.pictureBoxTag);
            this.panelButtons.Controls.Add(this.pictureBoxComment);
            this.panelButtons.Controls.Add(this.labelBad);
            this.panelButtons.Controls.Add(this.labelGood);
            this.panelButtons.Controls.Add(this.pictureBoxBad);
            this.panelButtons.Controls.Add(this.pictureBoxGood);
            this.panelButtons.Controls.Add(this.labelDislike);
            this.panelButtons.Controls.Add(this.labelLike);
            this.panelButtons.Controls.Add(this.pictureBoxDislike);
            this.panelButtons.Controls.Add(this.pictureBoxLike);
            this.panelButtons.Controls.Add(this.pictureBoxFail);
            this.panelButtons.Controls.Add(this.pictureBoxPass);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 412);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(709, 24);
            this.panelButtons.TabIndex = 0;
            this.panelButtons.SizeChanged += new System.EventHandler(this.panelButtons_SizeChanged);
            // 
            // labelTag
            // 
            this.labelTag.BackColor = System.Drawing.Color.FromArgb(16, 16, 16);
            this.labelTag.ForeColor = System.Drawing.Color.Silver;
            this.labelTag.Location = new System.Drawing.Point(288, 7);
            this.labelTag.Name = "labelTag";
            this.labelTag.Size = new System.Drawing.Size(120, 12);
            this.labelTag.TabIndex = 14;
            this.labelTag.Text = "aaaaaa";
            // 
            // pictureBoxTag
            // 
            this.pictureBoxTag.Image = global::DaldaLin.Properties.Resources.tag;
            this.pictureBoxTag.Location = new System.Drawing.Point(266, 4);
            this.pictureBoxTag.Name = "pictureBoxTag";
            this.pictureBoxTag.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxTag.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxTag.TabIndex = 13;
            this.pictureBoxTag.TabStop = false;
            this.pictureBoxTag.Click += new System.EventHandler(this.pictureBoxTag_Click);
            // 
            // pictureBoxComment
            // 
            this.pictureBoxComment.Image = global::DaldaLin.Properties.Resources.comment;
            this.pictureBoxComment.Location = new System.Drawing.Point(242, 4);
            this.pictureBoxComment.Name = "pictureBoxComment";
            this.pictureBoxComment.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxComment.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxComment.TabIndex = 12;
            this.pictureBoxComment.TabStop = false;
            this.pictureBoxComment.Click += new System.EventHandler(this.pictureBoxComment_Click);
            // 
            // labelBad
            // 
            this.labelBad.BackColor = System.Drawing.Color.FromArgb(16, 16, 16);
            this.labelBad.ForeColor = System.Drawing.Color.Silver;
            this.labelBad.Location = new System.Drawing.Point(211, 7);
            this.labelBad.Name = "labelBad";
            this.labelBad.Size = new System.Drawing.Size(29, 12);
            this.labelBad.TabIndex = 11;
            this.labelBad.Text = "0000";
            this.labelBad.Click += new System.EventHandler(this.labelBad_Click);
            // 
            // labelGood
            // 
            this.labelGood.BackColor = System.Drawing.Color.FromArgb(16, 16, 16);
            this.labelGood.ForeColor = System.Drawing.Color.Silver;
            this.labelGood.Location = new System.Drawing.Point(163, 7);
            this.labelGood.Name = "labelGood";
            this.labelGood.Size = new System.Drawing.Size(29, 12);
            this.labelGood.TabIndex = 10;
            this.labelGood.Text = "0000";
            this.labelGood.Click += new System.EventHandler(this.labelGood_Click);
            // 
            // pictureBoxBad
            // 
            this.pictureBoxBad.Image = global::DaldaLin.Properties.Resources.bad_off;
            this.pictureBoxBad.Location = new System.Drawing.Point(194, 4);
            this.pictureBoxBad.Name = "pictureBoxBad";
            this.pictureBoxBad.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxBad.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxBad.TabIndex = 9;
            this.pictureBoxBad.TabStop = false;
            this.pictureBoxBad.Click += new System.EventHandler(this.pictureBoxBad_Click);
            // 
            // pictureBoxGood
            // 
            this.pictureBoxGood.Image = global::DaldaLin.Properties.Resources.good_off;
            this.pictureBoxGood.Location = new System.Drawing.Point(144, 4);
            this.pictureBoxGood.Name = "pictureBoxGood";
            this.pictureBoxGood.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxGood.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxGood.TabIndex = 8;
            this.pictureBoxGood.TabStop = false;
            this.pictureBoxGood.Click += new System.EventHandler(this.pictureBoxGood_Click);
            // 
            // labelDislike
            // 
            this.labelDislike.BackColor = System.Drawing.Color.FromArgb(16, 16, 16);
            this.labelDislike.ForeColor = System.Drawing.Color.Silver;
            this.labelDislike.Location = new System.Drawing.Point(113, 7);
            this.labelDislike.Name = "labelDislike";
            this.labelDislike.Size = new System.Drawing.Size(29, 12);
            this.labelDislike.TabIndex = 7;
            this.labelDislike.Text = "0000";
            this.labelDislike.Click += new System.EventHandler(this.labelDislike_Click);
            // 
            // labelLike
            // 
            this.labelLike.BackColor = System.Drawing.Color.FromArgb(16, 16, 16);
            this.labelLike.ForeColor = System.Drawing.Color.Silver;
            this.labelLike.Location = new System.Drawing.Point(65, 7);
            this.labelLike.Name = "labelLike";
            this.labelLike.Size = new System.Drawing.Size(29, 12);
            this.labelLike.TabIndex = 6;
            this.labelLike.Text = "0000";
            this.labelLike.Click += new System.EventHandler(this.labelLike_Click);
            // 
            // pictureBoxDislike
            // 
            this.pictureBoxDislike.Image = global::DaldaLin.Properties.Resources.dislike_off;
            this.pictureBoxDislike.Location = new System.Drawing.Point(96, 4);
            this.pictureBoxDislike.Name = "pictureBoxDislike";
            this.pictureBoxDislike.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxDislike.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxDislike.TabIndex = 5;
            this.pictureBoxDislike.TabStop = false;
            this.pictureBoxDislike.Click += new System.EventHandler(this.pictureBoxDislike_Click);
            // 
            // pictureBoxLike
            // 
            this.pictureBoxLike.Image = global::DaldaLin.Properties.Resources.like_off;
            this.pictureBoxLike.Location = new System.Drawing.Point(46, 4);
            this.pictureBoxLike.Name = "pictureBoxLike";
            this.pictureBoxLike.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxLike.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLike.TabIndex = 4;
            this.pictureBoxLike.TabStop = false;
            this.pictureBoxLike.Click += new System.EventHandler(this.pictureBoxLike_Click);
            // 
            // pictureBoxFail
            // 
            this.pictureBoxFail.Image = global::DaldaLin.Properties.Resources.fail_off;
            this.pictureBoxFail.Location = new System.Drawing.Point(25, 4);
            this.pictureBoxFail.Name = "pictureBoxFail";
            this.pictureBoxFail.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxFail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxFail.TabIndex = 3;
            this.pictureBoxFail.TabStop = false;
            this.pictureBoxFail.Click += new System.EventHandler(this.pictureBoxFail_Click);
            // 
            // pictureBoxPass
            // 
            this.pictureBoxPass.Image = global::DaldaLin.Properties.Resources.pass_off;
            this.pictureBoxPass.Location = new System.Drawing.Point(6, 4);
            this.pictureBoxPass.Name = "pictureBoxPass";
            this.pictureBoxPass.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxPass.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPass.TabIndex = 2;
            this.pictureBoxPass.TabStop = false;
            this.pictureBoxPass.Click += new System.EventHandler(this.pictureBoxPass_Click);
            // 
            // panelPic
            // 
            this.panelPic.AutoScroll = true;
            this.panelPic.AutoSize = true;
            this.panelPic.BackColor = System.Drawing.Color.Black;
            this.panelPic.Controls.Add(this.pictureBoxPic);
            this.panelPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPic.Location = new System.Drawing.Point(0, 0);
            this.panelPic.Name = "panelPic";
            this.panelPic.Size = new System.Drawing.Size(709, 412);
            this.panelPic.TabIndex = 1;
            // 
            // pictureBoxPic
            // 
            this.pictureBoxPic.BackColor = System.Drawing.Color.Black;
            this.pictureBoxPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPic.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPic.Name = "pictureBoxPic";
            this.pictureBoxPic.Size = new System.Drawing.Size(709, 412);
            this.pictureBoxPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPic.TabIndex = 0;
            this.pictureBoxPic.TabStop = false;
            // 
            // UcOneImagePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Controls.Add(this.panelPic);
            this.Controls.Add(this.panelButtons);
            this.Name = "UcOneImagePanel";
            this.Size = new System.Drawing.Size(709, 436);
            this.Load += new System.EventHandler(this.UcOneImagePanel_Load);
            this.SizeChanged += new System.EventHandler(this.UcOneImagePanel_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UcOneImagePanel_KeyDown);
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGood)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDislike)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLike)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPass)).EndInit();
            this.panelPic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Panel panelPic;
        private System.Windows.Forms.PictureBox pictureBoxPic;
        private System.Windows.Forms.PictureBox pictureBoxPass;
        private System.Windows.Forms.ToolTip toolTipPass;
        private System.Windows.Forms.PictureBox pictureBoxFail;
        private System.Windows.Forms.PictureBox pictureBoxDislike;
        private System.Windows.Forms.PictureBox pictureBoxLike;
        private System.Windows.Forms.Label labelDislike;
        private System.Windows.Forms.Label labelLike;
        private System.Windows.Forms.Label labelBad;
        private System.Windows.Forms.Label labelGood;
        private System.Windows.Forms.PictureBox pictureBoxBad;
        private System.Windows.Forms.PictureBox pictureBoxGood;
        private System.Windows.Forms.PictureBox pictureBoxTag;
        private System.Windows.Forms.PictureBox pictureBoxComment;
        private System.Windows.Forms.Label labelTag;
    }
}

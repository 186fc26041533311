namespace DaldaLin.GuiControls
{
    partial class GmScrollBar
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonBBW = new System.Windows.Forms.PictureBox();
            this.buttonBW = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonFFW = new System.Windows.Forms.PictureBox();
            this.panelScrollArea = new System.Windows.Forms.Panel();
            this.buttonSlider = new System.Windows.Forms.PictureBox();
            this.buttonFW = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.buttonBBW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonBW)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonFFW)).BeginInit();
            this.panelScrollArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonFW)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonBBW
            // 
            this.buttonBBW.BackColor = System.Drawing.Color.Gray;
            this.buttonBBW.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.buttonBBW.Location = new System.Drawing.Point(0, 0);
            this.buttonBBW.Margin = new System.Windows.Forms.Padding(0);
            this.buttonBBW.Name = "buttonBBW";
            this.buttonBBW.Size = new System.Drawing.Size(16, 16);
            this.buttonBBW.TabIndex = 0;
            this.buttonBBW.TabStop = false;
            this.buttonBBW.Text = "<<";
            this.buttonBBW.Click += new System.EventHandler(this.buttonBBW_Click);
            // 
            // buttonBW
            // 
            this.buttonBW.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.buttonBW.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.buttonBW.Location = new System.Drawing.Point(16, 0);
            this.buttonBW.Margin = new System.Windows.Forms.Padding(0);
            this.buttonBW.Name = "buttonBW";
            this.buttonBW.Size = new System.Drawing.Size(16, 16);
            this.buttonBW.TabIndex = 1;
            this.buttonBW.TabStop = false;
            this.buttonBW.Text = "<";
            this.buttonBW.Click += new System.EventHandler(this.buttonBW_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.panel1.Controls.Add(this.buttonFFW);
            this.panel1.Controls.Add(this.panelScrollArea);
            this.panel1.Controls.Add(this.buttonBBW);
            this.panel1.Controls.Add(this.buttonFW);
            this.panel1.Controls.Add(this.buttonBW);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(832, 16);
            this.panel1.TabIndex = 2;
            // 
            // buttonFFW
            // 
            this.buttonFFW.BackColor = System.Drawing.Color.Gray;
            this.buttonFFW.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.buttonFFW.Location = new System.Drawing.Point(816, 0);
            this.buttonFFW.Margin = new System.Windows.Forms.Padding(0);
            this.buttonFFW.Name = "buttonFFW";
            this.buttonFFW.Size = new System.Drawing.Size(16, 16);
            this.buttonFFW.TabIndex = 3;
            this.buttonFFW.TabStop = false;
            this.buttonFFW.Text = ">>";
            this.buttonFFW.Click += new System.EventHandler(this.buttonFFW_Click);
            // 
            // panelScrollArea
            // 
            this.panelScrollArea.Controls.Add(this.buttonSlider);
            this.panelScrollArea.Location = new System.Drawing.Point(32, 0);
            this.panelScrollArea.Margin = new System.Windows.Forms.Padding(0);
            this.panelScrollArea.Name = "panelScrollArea";
            this.panelScrollArea.Size = new System.Drawing.Size(768, 16);
            this.panelScrollArea.TabIndex = 2;
            this.panelScrollArea.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelScrollArea_MouseClick);
            // 
            // buttonSlider
            // 
            this.buttonSlider.BackColor = System.Drawing.Color.Gray;
            this.buttonSlider.Location = new System.Drawing.Point(86, 4);
            this.buttonSlider.Margin = new System.Windows.Forms.Padding(0);
            this.buttonSlider.Name = "buttonSlider";
            this.buttonSlider.Size = new System.Drawing.Size(32, 9);
            this.buttonSlider.TabIndex = 3;
            this.buttonSlider.TabStop = false;
            this.buttonSlider.MouseClick += new System.Windows.Forms.MouseEventHandler(this.buttonSlider_MouseClick);
            this.buttonSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonSlider_MouseDown);
            this.buttonSlider.MouseLeave += new System.EventHandler(this.buttonSlider_MouseLeave);
            this.buttonSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonSlider_MouseMove);
            this.buttonSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonSlider_MouseUp);
            this.buttonSlider.Resize += new System.EventHandler(this.buttonSlider_Resize);
            // 
            // buttonFW
            // 
            this.buttonFW.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.buttonFW.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.buttonFW.Location = new System.Drawing.Point(800, 0);
            this.buttonFW.Margin = new System.Windows.Forms.Padding(0);
            this.buttonFW.Name = "buttonFW";
            this.buttonFW.Size = new System.Drawing.Size(16, 16);
            this.buttonFW.TabIndex = 1;
            this.buttonFW.TabStop = false;
            this.buttonFW.Text = ">";
            this.buttonFW.Click += new System.EventHandler(this.buttonFW_Click);
            // 
            // GmScrollBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "GmScrollBar";
            this.Size = new System.Drawing.Size(832, 16);
            this.Load += new System.EventHandler(this.GmScrollBar_Load);
            this.SizeChanged += new System.EventHandler(this.GmScrollBar_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.GmScrollBar_Paint);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.GmScrollBar_Layout);
            this.Resize += new System.EventHandler(this.GmScrollBar_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.buttonBBW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonBW)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonFFW)).EndInit();
            this.panelScrollArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonFW)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox buttonBBW;
        private System.Windows.Forms.PictureBox buttonBW;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox buttonFFW;
        private System.Windows.Forms.Panel panelScrollArea;
        private System.Windows.Forms.PictureBox buttonSlider;
        private System.Windows.Forms.PictureBox buttonFW;
    }
}

namespace DaldaLin.GuiControls
{
    partial class GmLv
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
            this.SuspendLayout();
            // 
            // GmLv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "GmLv";
            this.Size = new System.Drawing.Size(636, 302);
            this.Load += new System.EventHandler(this.GmLv_Load);
            this.SizeChanged += new System.EventHandler(this.GmLv_SizeChanged);
            this.DoubleClick += new System.EventHandler(this.GmLv_DoubleClick);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GmLv_KeyDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GmLv_MouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GmLv_MouseDoubleClick);
            this.ResumeLayout(false);

        }
    }
}

/*
 * Dark group box that paints its own border and caption.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DaldaLin
{
    public class GmDarkGroupBox : GroupBox
    {
        private Color _borderColor = Color.FromArgb(224, 224, 224);
        public GmDarkGroupBox()
        {
            // With UserPaint set, the base control draws nothing itself, so OnPaint must draw both
            // the border and the caption.
            this.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.UserPaint, true);
            this.BackColor = Color.FromArgb(32, 32, 32);
            this.ForeColor = Color.FromArgb(224, 224, 224);
        }
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Size tSize = TextRenderer.MeasureText(this.Text, this.Font);
            Rectangle borderRect = this.ClientRectangle;
            // Moves the top edge down by half the caption height so that the border line runs
            // through the middle of the text.
            borderRect.Y = (borderRect.Y + (tSize.Height / 2));
            borderRect.Height = (borderRect.Height - (tSize.Height / 2));
            ControlPaint.DrawBorder(e.Graphics, borderRect, _borderColor, ButtonBorderStyle.Solid);
            Rectangle textRect = this.ClientRectangle;
            textRect.X = (textRect.X + 6);
            textRect.Width = tSize.Width;
            textRect.Height = tSize.Height;
            // Fills the caption area with the back colour first to cover the border line behind
            // it, then draws the text six pixels in from the left.
            e.Graphics.FillRectangle(new SolidBrush(this.BackColor), textRect);
            e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), textRect);
        }
    }
}

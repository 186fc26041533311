using Dark.Net;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaLin
{
    /// <summary>
    /// One image in its own window, zoomed to fit. It shows a copy: the callers dispose their
    /// image when they move to the next one, and the one given is never disposed here.
    /// </summary>
    public class FormOneImageDisp : Form
    {
        private Image image;
        private PictureBox pictureBoxImage;

        public FormOneImageDisp(Image image)
        {
            DarkNet.Instance.SetWindowThemeForms(this, Theme.Dark);

            this.image = new Bitmap(image);

            Text = string.Format("{0} x {1}", image.Width, image.Height);
            BackColor = Color.Black;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            // At most 80% of the screen, the image's own size when smaller.
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            double scale = Math.Min(1.0, Math.Min(area.Width * 0.8 / image.Width, area.Height * 0.8 / image.Height));
            ClientSize = new Size(Math.Max(200, (int)(image.Width * scale)), Math.Max(150, (int)(image.Height * scale)));

            pictureBoxImage = new PictureBox();
            pictureBoxImage.Dock = DockStyle.Fill;
            pictureBoxImage.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxImage.Image = this.image;
            Controls.Add(pictureBoxImage);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                image.Dispose();
            }
        }
    }
}

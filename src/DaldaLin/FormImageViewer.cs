using Dark.Net;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DaldaLin
{
    /// <summary>
    /// Browses the images of an ImageManagerInterface one at a time, zoomed to fit. It starts at
    /// the first image whose file name contains Md5KeySearch (the first image when there is
    /// none). Left / Right / Home / End, the mouse wheel and the tool bar move through them.
    /// </summary>
    public class FormImageViewer : Form
    {
        public string Md5KeySearch { get; set; }

        private ImageManagerInterface im;
        private int idx;
        private PictureBox pictureBoxImage;
        private ToolStripLabel toolStripLabelCounts;

        public FormImageViewer(ImageManagerInterface im, string md5Key)
        {
            DarkNet.Instance.SetWindowThemeForms(this, Theme.Dark);

            this.im = im;
            Md5KeySearch = md5Key;

            Text = "Image Viewer";
            ShowIcon = false;
            BackColor = DlgLayout.BackColor;
            ForeColor = DlgLayout.ForeColor;
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;

            pictureBoxImage = new PictureBox();
            pictureBoxImage.Dock = DockStyle.Fill;
            pictureBoxImage.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxImage.BackColor = Color.Black;
            Controls.Add(pictureBoxImage);

            ToolStrip toolStrip = new ToolStrip();
            toolStrip.RenderMode = ToolStripRenderMode.System;
            toolStrip.BackColor = DlgLayout.BackColor;
            toolStrip.ForeColor = DlgLayout.ForeColor;
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Items.Add("|<", null, (s, e) => ShowAt(0));
            toolStrip.Items.Add("<", null, (s, e) => ShowAt(idx - 1));
            toolStrip.Items.Add(">", null, (s, e) => ShowAt(idx + 1));
            toolStrip.Items.Add(">|", null, (s, e) => ShowAt(im.Count() - 1));
            toolStripLabelCounts = new ToolStripLabel();
            toolStrip.Items.Add(toolStripLabelCounts);
            Controls.Add(toolStrip);

            Load += FormImageViewer_Load;
            MouseWheel += (s, e) => ShowAt(e.Delta < 0 ? idx + 1 : idx - 1);
        }

        private void FormImageViewer_Load(object sender, EventArgs e)
        {
            // Md5KeySearch may be set after construction, so the start is found here.
            idx = 0;
            for (int i = 0; i < im.Count() && !string.IsNullOrEmpty(Md5KeySearch); i++)
            {
                string fpath = im.GetFullPath(i);
                if (fpath != null && Path.GetFileName(fpath).Contains(Md5KeySearch))
                {
                    idx = i;
                    break;
                }
            }
            Disp();
        }

        /// <summary>
        /// Moves to i when it is an image's index; past either end it stays where it is.
        /// </summary>
        private void ShowAt(int i)
        {
            if (0 <= i && i < im.Count())
            {
                idx = i;
            }
            Disp();
        }

        private void Disp()
        {
            toolStripLabelCounts.Text = im.Count() == 0 ? "0 / 0" :
                string.Format("{0} / {1}  {2}", idx + 1, im.Count(), Path.GetFileName(im.GetFullPath(idx) ?? ""));
            Image old = pictureBoxImage.Image;
            try
            {
                // The managers hand out copies, so the one shown before is disposed here.
                pictureBoxImage.Image = im.Count() > idx ? im.GetImage(idx) : null;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                pictureBoxImage.Image = null;
            }
            if (old != null)
            {
                old.Dispose();
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Right:
                    ShowAt(idx + 1);
                    return true;
                case Keys.Left:
                    ShowAt(idx - 1);
                    return true;
                case Keys.Home:
                    ShowAt(0);
                    return true;
                case Keys.End:
                    ShowAt(im.Count() - 1);
                    return true;
                default:
                    return base.ProcessDialogKey(keyData);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && pictureBoxImage.Image != null)
            {
                pictureBoxImage.Image.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

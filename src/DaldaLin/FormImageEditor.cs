/*
 * Shows the images held by an ImageDbManager one at a time in a dark-themed window, steps through
 * them, zooms the view, shrinks images by fixed scales and writes results back through
 * TbaSet_Image. The field idx picks the entry, and disp loads it into pictureBox1, whose Image is
 * the working copy that ModRes replaces in place. UpdatePictSize turns zoom into the picture box's
 * size and position after every load, zoom, resize or panel resize. Edits reach storage only
 * through Save, InsertImage or BatchModRes, which resizes and rewrites every entry and then
 * redisplays.
 */
using Dark.Net;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DaldaLin;
using DaldaLin.DB;

namespace DaldaLin
{
    public partial class FormImageEditor : Form
    {
        /// <summary>
        /// Receives every write: UpdateImage for overwrites and tba_image.InsertImage for new
        /// entries.
        /// </summary>
        TbaSet_Image tbaset;
        /// <summary>
        /// Source of the images, their md5 keys and the entry count.
        /// </summary>
        ImageDbManager im;
        /// <summary>
        /// Zero-based index of the shown entry; FW and BW only move it while it stays within 0 to
        /// Count-1.
        /// </summary>
        int idx;
        /// <summary>
        /// Scales only the on-screen size; the image's pixels are untouched.
        /// </summary>
        double zoom = 1.0;
        public FormImageEditor(TbaSet_Image tbaset, ImageDbManager im,int idx)
        {
            DarkNet.Instance.SetWindowThemeForms(this, Theme.Dark);

            this.tbaset = tbaset;
            this.im = im;
            this.idx = idx;
            InitializeComponent();

            {
                // Must run after InitializeComponent, which creates the strips and sets
                // MainMenuStrip to menuStrip1; the one renderer is shared by all three strips.
                var rdr = new BradaNix.Themes.Renderers.ProfessionalRenderer(System.Drawing.Color.FromArgb(241, 241, 241), new BradaNix.Themes.ColorTables.WindowsDarkColorTable());
                this.MainMenuStrip.Renderer = rdr;
                this.toolStrip1.Renderer = rdr;
                this.statusStrip1.Renderer = rdr;

            }
        }

        private void FormImageEditor_Load(object sender, EventArgs e)
        {
            disp();

        }
        
        /// <summary>
        /// The box size is the image size times zoom, truncated: a 1000x600 image at 0.75 gives
        /// 750x450, and in an 800x379 panel x = (800-750)/2 = 25 while y = (379-450)/2 = -35,
        /// clamped below. With no image it returns before touching the size or label.
        /// </summary>
        public void UpdatePictSize(PictureBox pb)
        {
            if (pb.Image == null)
            {
                return;
            }
            pb.Size = new System.Drawing.Size((int)(pb.Image.Width * zoom),
                (int)(pb.Image.Height * zoom));
            int x = (panel1.Width - pb.Size.Width) / 2;
            int y = (panel1.Height - pb.Size.Height) / 2;
            // x and y are clamped to 0 so the left and top of a large image stay at the panel's
            // scroll origin and can be reached.
            if (x < 0)
            {
                x = 0;
            }
            if (y < 0)
            {
                y = 0;
            }
            pb.Location = new Point(x, y);
            // A resize changes the image's size, so the size label follows it here.
            this.toolStripStatusLabel_Sz.Text = pb.Image.Width.ToString() + " x " + pb.Image.Height.ToString();

        }

        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            UpdatePictSize(this.pictureBox1);
        }

        private void 新規登録NToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The displayed image is stored as a new entry. The entry at idx and the manager are
            // left unchanged. InsertImage disposes the image it is given, so it gets a copy.
            tbaset.tba_image.InsertImage((Image)this.pictureBox1.Image.Clone(), "");
        }
        /// <summary>
        /// The entry's old md5 is read before ReloadImage, so the update targets the stored entry
        /// and the manager then takes the new md5 handed back. The picture box keeps showing the
        /// edited image rather than reloading it.
        /// </summary>
        void Save()
        {
            string md5;
            tbaset.UpdateImage(im.GetMd5(idx), this.pictureBox1.Image,out md5);
            im.ReloadImage(idx, md5);

        }

        private void 上書き更新OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Each zoom handler sets the factor and lays the box out again; the image itself is
        /// unchanged.
        /// </summary>
        private void DispZoom200Per_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.zoom = 2.0;
            UpdatePictSize(this.pictureBox1);
        }

        private void DispZoom150Per_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.zoom = 1.5;
            UpdatePictSize(this.pictureBox1);
        }

        private void DispZoom125Per_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.zoom = 1.25;
            UpdatePictSize(this.pictureBox1);
        }

        private void DispZoom100Per_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.zoom = 1.00;
            UpdatePictSize(this.pictureBox1);
        }

        private void DispZoom75Per_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.zoom = 0.75;
            UpdatePictSize(this.pictureBox1);
        }

        private void DispZoom50Per_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.zoom = 0.50;
            UpdatePictSize(this.pictureBox1);
        }

        private void DispZoom25Per_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.zoom = 0.25;
            UpdatePictSize(this.pictureBox1);
        }
        /// <summary>
        /// Each call works on the image currently shown, so two 75% calls apply 0.75 to the first
        /// result. Nothing is stored until Save or new registration.
        /// </summary>
        void ModRes(double scale)
        {
            if (pictureBox1.Image == null)
            {
                return;
            }
            // Resizing works on a fresh Bitmap copy of the displayed image. The copy and the
            // previously displayed image are disposed only after the result has replaced it.
            Bitmap src = new Bitmap(pictureBox1.Image);
            Image old = pictureBox1.Image;
            this.pictureBox1.Image = ImageProc.Resize(src, scale);
            old.Dispose();
            src.Dispose();
            UpdatePictSize(this.pictureBox1);

        }

        private void Resize75Per_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            ModRes(0.75);

        }

        private void Resize50Per_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            ModRes(0.50);

        }

        private void Resize25Per_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            ModRes(0.25);

        }

        /// <summary>
        /// Repeats ModRes's steps with a scale of 0.125.
        /// </summary>
        private void Resize12_5Per_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null)
            {
                return;
            }
            Bitmap src = new Bitmap(pictureBox1.Image);
            Image old = pictureBox1.Image;
            this.pictureBox1.Image = ImageProc.Resize(src, 0.125);
            old.Dispose();
            src.Dispose();
            UpdatePictSize(this.pictureBox1);

        }

        private void 切り抜きCToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The new image is set before the old one is disposed. If GetImage returns null it returns
        /// early, so both status labels keep the previous entry's text.
        /// </summary>
        void disp()
        {
            Image old = pictureBox1.Image;
            pictureBox1.Image = im.GetImage(idx);
            old?.Dispose();
            if (pictureBox1.Image == null)
            {
                return;
            }
            UpdatePictSize(this.pictureBox1);

            this.toolStripStatusLabel_Index.Text = (idx + 1).ToString() + " / " + im.Count().ToString();
            this.toolStripStatusLabel_Sz.Text = pictureBox1.Image.Width.ToString() + " x " + pictureBox1.Image.Height.ToString();
        }
        /// <summary>
        /// At the last entry idx stays put, but disp still reloads it from im, which drops any
        /// unsaved resize of the shown image.
        /// </summary>
        void FW()
        {
            if (im.Count() > idx + 1)
            {
                ++idx;
            }
            disp();
        }
        /// <summary>
        /// Same as FW at entry 0.
        /// </summary>
        void BW()
        {
            if (0 < idx)
            {
                --idx;
            }
            disp();
        }

        private void toolStripButtonFW_Click(object sender, EventArgs e)
        {
            FW();
        }

        private void toolStripButtonBW_Click(object sender, EventArgs e)
        {
            BW();
        }

        private void pictureBox1_SizeChanged(object sender, EventArgs e)
        {
        }

        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void toolStripButton_ModRes75Per_Click(object sender, EventArgs e)
        {
            ModRes(0.75);
        }

        private void toolStripButton_ModRes50Per_Click(object sender, EventArgs e)
        {
            ModRes(0.50);
        }

        private void toolStripButton_ModRes25Per_Click(object sender, EventArgs e)
        {
            ModRes(0.25);
        }

        /// <summary>
        /// Count is read once, and each entry i is loaded, copied, resized, written over its old
        /// md5 and reloaded with the new one. The final disp reloads idx, so the view shows the
        /// stored, resized entry.
        /// </summary>
        private void BatchModRes(double scale)
        {
            // Any answer other than Yes cancels without changing anything.
            if (DialogResult.Yes != MessageBox.Show("一括編集を実行すると全てのインポート対象画像が上書き更新されます。よろしいですか？", "Confirm", MessageBoxButtons.YesNo))
            {
                return;
            }
            int count = im.Count();
            for (int i = 0; i < count; i++)
            {
                Image img = im.GetImage(i);
                Bitmap src = new Bitmap(img);
                Bitmap bmp = ImageProc.Resize(src, scale);
                src.Dispose();
                img.Dispose();
                string md5;
                // As in Save, the md5 is taken before ReloadImage changes it for this entry.
                tbaset.UpdateImage(im.GetMd5(i), bmp, out md5);
                im.ReloadImage(i, md5);
                bmp.Dispose();
            }

            disp();
        }


        private void toolStripMenuItem_BatchModRes75Per_Click(object sender, EventArgs e)
        {
            BatchModRes(0.75);
        }

        private void toolStripMenuItem_BatchModRes50Per_Click(object sender, EventArgs e)
        {
            BatchModRes(0.5);
        }

        private void toolStripMenuItem_BatchModRes25Per_Click(object sender, EventArgs e)
        {
            BatchModRes(0.25);
        }

        private void toolStripMenuItem_BatchModRes12_5Per_Click(object sender, EventArgs e)
        {
            BatchModRes(0.125);
        }
    }
}

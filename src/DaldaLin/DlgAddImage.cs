/*
 * A modal dialog that takes one image from a chosen file or from the clipboard, shows a preview,
 * and on OK leaves the result in the public image, fpath and name fields for the caller. Both
 * sources pass through SetImage, which sets the image and path and updates the controls together.
 * OK accepts only when an image is present and the trimmed name is not blank.
 */
using Dark.Net;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DaldaLin
{
    /// <summary>
    /// One image to add: a file (fpath set, the file itself is inserted) or the clipboard's
    /// picture (fpath "", the in-memory image is inserted under name).
    /// </summary>
    public class DlgAddImage : Form
    {
        /// <summary>
        /// Null until a file or clipboard picture is chosen; OK refuses while it is null.
        /// </summary>
        public Image image = null;
        /// <summary>
        /// Set only by SetImage; "" means the image came from the clipboard.
        /// </summary>
        public string fpath = "";
        /// <summary>
        /// Written only at OK, trimmed; before that it stays "".
        /// </summary>
        public string name = "";

        private TextBox textBoxFile;
        private TextBox textBoxName;
        private PictureBox pictureBoxPreview;

        public DlgAddImage()
        {
            DarkNet.Instance.SetWindowThemeForms(this, Theme.Dark);

            DlgLayout.Init(this, "イメージ追加", 480, 380);
            DlgLayout.AddLabel(this, "ファイル :", 12, 15);
            textBoxFile = DlgLayout.Add(this, new TextBox(), 80, 12, 346);
            textBoxFile.ReadOnly = true;
            DlgLayout.AddButton(this, "...", 432, 11, 36, buttonFile_Click);
            DlgLayout.AddLabel(this, "名前 :", 12, 45);
            textBoxName = DlgLayout.Add(this, new TextBox(), 80, 42, 250);
            DlgLayout.AddButton(this, "クリップボードから", 336, 41, 132, buttonPaste_Click);
            pictureBoxPreview = DlgLayout.Add(this, new PictureBox(), 12, 74, 456);
            pictureBoxPreview.Height = 260;
            pictureBoxPreview.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxPreview.BackColor = Color.Black;
            DlgLayout.AddOkCancel(this, buttonOK_Click);
        }

        private void SetImage(Image img, string path, string imgName)
        {
            image = img;
            fpath = path;
            textBoxFile.Text = path;
            textBoxName.Text = imgName;
            // A file's name comes from its base name and is locked: "C:\pics\cat.png" gives "cat",
            // read-only. A clipboard picture's name stays editable.
            textBoxName.ReadOnly = path != "";
            pictureBoxPreview.Image = img;
        }

        private void buttonFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Image|*.jpg;*.jpeg;*.bmp;*.png;*.heic";
            if (DialogResult.OK != dlg.ShowDialog(this))
            {
                return;
            }
            try
            {
                // A copy, so the file is not kept locked while the dialog is open.
                using (Image img = ImageFilesManager.ImageFromFile(dlg.FileName))
                {
                    // The loaded image is disposed when the using ends, so only the Bitmap copy
                    // may reach image and the preview.
                    SetImage(new Bitmap(img), dlg.FileName, Path.GetFileNameWithoutExtension(dlg.FileName));
                }
            }
            catch (Exception ex)
            {
                // A failed load never reaches SetImage, so the previous image, path and name stay
                // as they were.
                MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonPaste_Click(object sender, EventArgs e)
        {
            if (!Clipboard.ContainsImage())
            {
                MessageBox.Show(this, "クリップボードにイメージがありません。");
                return;
            }
            // The default name is 14 digits, year down to second, in "yyyyMMddHHmmss" form.
            SetImage(Clipboard.GetImage(), "", DateTime.Now.ToString("yyyyMMddHHmmss"));
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A name of only spaces trims to "" and is refused like an empty one.
            if (image == null || textBoxName.Text.Trim() == "")
            {
                MessageBox.Show(this, "イメージと名前を指定してください。");
                return;
            }
            name = textBoxName.Text.Trim();
            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}

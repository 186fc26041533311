/*
 * Shows one image in a user control, with a strip of rating buttons below it and the image's
 * comments laid over the left side of the picture. Callers hand over the data set and change
 * callback with Init, then each image with SetImage. The md5 key drives the property and comment
 * lookups, and the guid key drives the tag lookups. Each pass, fail, like, dislike, good, bad,
 * comment or tag action, from a click or an unmodified key, writes its change through the data
 * set, redraws what it affects and reports the md5 to the callback. Fit switches between zoomed
 * and actual-size display, and the resize and rotate paths keep the actual-size view centred.
 */
using DaldaLin.DB;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldaLin
{
    public partial class UcOneImagePanel : UserControl
    {
        /// <summary>
        /// Image last passed to SetImage. GetImage returns this field, not whatever the picture box
        /// currently shows.
        /// </summary>
        private System.Drawing.Image image = null;
        /// <summary>
        /// Key for the property and comment tables. It is null until SetImage gives it a value, and
        /// ClearImage resets it to null.
        /// </summary>
        private string md5 = null;
        /// <summary>
        /// Key for the tag link table. It is read by UpdateButtonsImage and OnTag, and is written
        /// only by SetImage.
        /// </summary>
        private string guid = null;
        /// <summary>
        /// Data tables for properties, comments and tags. While this is null, every rating, comment
        /// and tag action returns early and nothing is stored.
        /// </summary>
        private TbaSet_Image tbaImageSet = null;

        /// <summary>
        /// Callback signature that receives the md5 of the image whose stored data just changed.
        /// </summary>
        public delegate void ImagePropertiesUpdated(string md5);
        /// <summary>
        /// Set by Init. It is called after each successful write so the owner can refresh its own
        /// view of that image.
        /// </summary>
        private ImagePropertiesUpdated imagePropertiesUpdated = null;

        /// <summary>
        /// Comment rows for the current image. UpdateComments replaces this list with the rows it
        /// selects.
        /// </summary>
        private List<CommentsRecord> comments = new List<CommentsRecord>();

        //参照中はタグ分け無効
        public bool tagShiwakeMode = false;

        /// <summary>
        /// The control must be set up with Init before the rating actions can reach storage.
        /// </summary>
        public UcOneImagePanel()
        {
            InitializeComponent();
            // The picture fills the panel, so a click on it is the panel's Click (FormMain opens
            // the image in its own window on it).
            pictureBoxPic.Click += (sender, e) => OnClick(e);
        }

        /// <summary>
        /// Only the Pass button gets a tooltip.
        /// </summary>
        private void UcOneImagePanel_Load(object sender, EventArgs e)
        {
            // Set the ToolTip text.
            toolTipPass.SetToolTip(this.pictureBoxPass, "[P] Pass");
        }

        //パネル呼出し時、画像が小さくて余る場合に、画像を大きする
        private void UcOneImagePanel_SizeChanged(object sender, EventArgs e)
        {
            // In Zoom mode the docked picture box resizes itself. Only the actual-size mode needs
            // the manual recentring.
            if (pictureBoxPic.SizeMode == PictureBoxSizeMode.Normal)
            {
                UpdatePictSize(pictureBoxPic);
            }
        }

        /// <summary>
        /// The picture panel is docked to fill, so hiding the bottom strip lets the picture take
        /// the whole control.
        /// </summary>
        public void SetFullScreen(bool state)
        {
            if (state)
            {
                panelButtons.Visible = false;
            }
            else
            {
                panelButtons.Visible = true;
            }
        }

        /// <summary>
        /// Prepares the control for a new data set.
        /// </summary>
        public void Init(System.Drawing.Image image, TbaSet_Image tbaImageSet,
            ImagePropertiesUpdated imagePropertiesUpdated)
        {
            // ClearImage runs before the new data set is stored, so its refresh still sees the
            // previous tbaImageSet, with a null md5 and guid.
            ClearImage();
            // Only the picture box receives the image here. The image, md5 and guid fields stay
            // null until SetImage, so GetImage returns null after Init alone.
            this.pictureBoxPic.Image = image;
            this.tbaImageSet = tbaImageSet;
            this.imagePropertiesUpdated = imagePropertiesUpdated;
        }

        /// <summary>
        /// Public entry point for redrawing the button icons, counts and tag text after the owner
        /// changes stored data.
        /// </summary>
        public void UpdateInfo()
        {
            UpdateButtonsImage();
        }

        /// <summary>
        /// Builds the strip from the stored property record. Each flag or count greater than zero
        /// shows the "on" icon, and a missing record or a null value shows "off".
        /// </summary>
        private void UpdateButtonsImage()
        {
            PropertyRecord record = null;

            // With no data set, record stays null. All icons then turn off, the count labels keep
            // their old text and the tag label is emptied.
            if (tbaImageSet != null)
            {
                // When the lookup fails, the method stops before touching anything. The icons,
                // counts and tag text from the previous image stay on screen.
                if (false == tbaImageSet.tba_image_prop.Select(md5, out record))
                {
                    return;
                }
            }

            //--------------------
            if ((record != null) && (record.pass > 0))
            {
                pictureBoxPass.Image = DaldaLin.Properties.Resources.pass_on;
            }
            else
            {
                pictureBoxPass.Image = DaldaLin.Properties.Resources.pass_off;
            }

            //--------------------
            if ((record != null) && (record.fail > 0))
            {
                pictureBoxFail.Image = DaldaLin.Properties.Resources.fail_on;
            }
            else
            {
                pictureBoxFail.Image = DaldaLin.Properties.Resources.fail_off;
            }

            //--------------------
            if ((record != null) && (record.like > 0))
            {
                pictureBoxLike.Image = DaldaLin.Properties.Resources.like_on;
            }
            else
            {
                pictureBoxLike.Image = DaldaLin.Properties.Resources.like_off;
            }

            //--------------------
            if ((record != null) && (record.dislike > 0))
            {
                pictureBoxDislike.Image = DaldaLin.Properties.Resources.dislike_on;
            }
            else
            {
                pictureBoxDislike.Image = DaldaLin.Properties.Resources.dislike_off;
            }

            //--------------------
            if ((record != null) && (record.good > 0))
            {
                pictureBoxGood.Image = DaldaLin.Properties.Resources.good_on;
            }
            else
            {
                pictureBoxGood.Image = DaldaLin.Properties.Resources.good_off;
            }

            //--------------------
            if ((record != null) && (record.bad > 0))
            {
                pictureBoxBad.Image = DaldaLin.Properties.Resources.bad_on;
            }
            else
            {
                pictureBoxBad.Image = DaldaLin.Properties.Resources.bad_off;
            }

            //--------------------
            if (record != null)
            {
                // Null counts are set to 0 on the fetched record so that the label shows "0"
                // rather than an empty string. This alone does not write anything back.
                if (record.like == null)
                {
                    record.like = 0;
                }
                labelLike.Text = record.like.ToString();

                if (record.dislike == null)
                {
                    record.dislike = 0;
                }
                labelDislike.Text = record.dislike.ToString();

                if (record.good == null)
                {
                    record.good = 0;
                }
                labelGood.Text = record.good.ToString();

                if (record.bad == null)
                {
                    record.bad = 0;
                }
                labelBad.Text = record.bad.ToString();
            }

            //--------------------
            //タグ情報
            labelTag.Text = "";
            // Joins the names of every master tag linked to the guid. For tags "cat" and "dog",
            // the text is "cat, dog, ", and after the trim it is "cat, dog".
            if (tbaImageSet != null)
            {
                List<TbTagRecord> tagRecords;
                tbaImageSet.tba_tag.Select(guid, out tagRecords);
                foreach (TbTagRecord tagRecord in tagRecords)
                {
                    MstTagRecord mstTagRecord = null;
                    tbaImageSet.tba_MstTag.Select(tagRecord.tag_guid, out mstTagRecord);
                    // A link whose master tag cannot be found is skipped, so it does not leave a
                    // blank entry in the list.
                    if (mstTagRecord == null)
                    {
                        continue;
                    }
                    labelTag.Text += mstTagRecord.tag + ", ";
                }
                // Trailing commas and spaces are removed. For this reason a tag name that itself
                // ends in those characters is shortened as well.
                labelTag.Text = labelTag.Text.TrimEnd(new char[] { ',', ' ' });
            }
        }

        /// <summary>
        /// Rebuilds the comment overlay. It stacks one label per comment down the left edge of the
        /// picture panel, each 320 pixels wide, with the picture box behind them.
        /// </summary>
        private void UpdateComments()
        {
            if (tbaImageSet == null)
            {
                return;
            }

            // Replaces the comments field with the rows stored for the current md5.
            tbaImageSet.tba_image_comments.Select(md5, out comments);

            // ------------------
            // Remove all items created dynamically to reset the state. The comment labels are
            // disposed; the picture box is kept.
            for (int i = panelPic.Controls.Count - 1; i >= 0; i--)
            {
                // The picture box is skipped so that it survives being removed from the panel. It
                // is added back at the end.
                if (panelPic.Controls[i] != pictureBoxPic)
                {
                    panelPic.Controls[i].Dispose();
                }
            }
            panelPic.Controls.Clear();

            // ------------------
            int y = 0;
            // Each label's height is the measured text height plus its vertical margin. With the
            // default margin of 3 on each side, a 12 pixel line becomes 18, so the next label
            // starts at y = 18.
            for (int i = 0; i < comments.Count; i++)
            {
                Label label = new Label();
                // The label's Tag holds its comment record, so code that gets the label can reach
                // the comment behind it.
                label.Tag = comments[i];
                label.Text = comments[i].comment;
                label.Parent = panelPic;

                // Text is measured within a 320 pixel width so that long comments wrap onto more
                // lines instead of widening the label.
                System.Drawing.Size inSize = new System.Drawing.Size(320, 1080);
                System.Drawing.Size outSize;

                outSize = TextRenderer.MeasureText(label.Text, label.Font, inSize);

                label.Location = new System.Drawing.Point(0, y);
                label.Size = new System.Drawing.Size(320, outSize.Height + label.Margin.Vertical);
                y += label.Size.Height;

                // A half-alpha dark background keeps the comment readable over the picture.
                label.BackColor = System.Drawing.Color.FromArgb(128, 32, 32, 32);
                label.ForeColor = System.Drawing.Color.LightGray;

                // Controls added earlier sit higher in the z-order. Because the picture box is
                // added after all the labels, the labels are drawn in front of it.
                panelPic.Controls.Add(label);
            }

            // ------------------
            panelPic.Controls.Add(this.pictureBoxPic);
        }

        /// <summary>
        /// Shows a new image and reloads its buttons, tags and comments.
        /// </summary>
        public void SetImage(System.Drawing.Image image, string md5, string guid)
        {
            this.image = image;
            this.md5 = md5;
            this.guid = guid;
            // The keys are stored before the refresh calls below, because those calls read md5 and
            // guid.
            pictureBoxPic.Image = image;

            // ---
            if (pictureBoxPic.SizeMode == PictureBoxSizeMode.Normal)
            {
                // Actual-size mode needs the box resized and recentred for the new image
                // dimensions.
                UpdatePictSize(pictureBoxPic);
            }

            UpdateButtonsImage();
            UpdateComments();
        }

        /// <summary>
        /// Empties the comment list and shows no image. SetImage then refreshes with null keys.
        /// </summary>
        public void ClearImage()
        {
            comments = new List<CommentsRecord>();
            SetImage(null, null, null);
        }

        /// <summary>
        /// Returns the image from the last SetImage call, even if Init has since placed a different
        /// one in the picture box.
        /// </summary>
        public System.Drawing.Image GetImage()
        {
            return image;
        }

        /// <summary>
        /// Sizes the box to the image's natural size and centres it in the picture panel. For a
        /// 709×412 panel and a 400×300 image, x = 154 and y = 56.
        /// </summary>
        public void UpdatePictSize( PictureBox pb )
        {
            if( pb.Image == null )
            {
                // With no image there is no size to copy, so the box keeps its current bounds.
                return;
            }

            //-----
            int x = ( panelPic.Width - pb.Image.Size.Width ) / 2;

            // Only y is clamped. A 1000×800 image in a 709×412 panel gets x = -145 and y = 0, so
            // the top edge stays visible while the panel's auto-scroll covers the rest.
            int y = ( panelPic.Height - pb.Image.Size.Height ) / 2;
            if( y < 0 )
            {
                y = 0;
            }

            pb.Location = new System.Drawing.Point( x, y );
            pb.Size = pb.Image.Size;
        }

        /// <summary>
        /// Toggles between the two display modes. Actual size undocks the box and centres it, and
        /// Zoom docks it to fill the panel and scales the image to fit.
        /// </summary>
        public void Fit()
        {
            if (pictureBoxPic.SizeMode != PictureBoxSizeMode.Normal)
            {
                pictureBoxPic.SizeMode = PictureBoxSizeMode.Normal;
                pictureBoxPic.Dock = DockStyle.None;
                UpdatePictSize(pictureBoxPic);
            }
            else
            {
                pictureBoxPic.SizeMode = PictureBoxSizeMode.Zoom;
                pictureBoxPic.Dock = DockStyle.Fill;
            }
        }

        // CW
        public void RotR()
        {
            // With no image there is nothing to rotate, and the call does nothing.
            if (pictureBoxPic.Image == null)
            {
                return;
            }

            // RotateFlip changes the shared Image in place, and Rotate90 turns it 90° clockwise.
            // Width and height swap, so Normal mode needs recentring before the repaint.
            pictureBoxPic.Image.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);

            if (pictureBoxPic.SizeMode == PictureBoxSizeMode.Normal)
            {
                UpdatePictSize(pictureBoxPic);
            }

            pictureBoxPic.Refresh();
        }

        // CCW
        public void RotL()
        {
            // Same guard as RotR.
            if (pictureBoxPic.Image == null)
            {
                return;
            }

            // Rotate270 turns the image 90° counter-clockwise. It is the same in-place change as
            // RotR.
            pictureBoxPic.Image.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);

            if (pictureBoxPic.SizeMode == PictureBoxSizeMode.Normal)
            {
                UpdatePictSize(pictureBoxPic);
            }

            pictureBoxPic.Refresh();
        }

        /// <summary>
        /// Toggles pass between 0 and 1 and always clears fail, so pass and fail are never both on
        /// after this call. A stored pass of 1, or any other nonzero value, becomes 0.
        /// </summary>
        private void OnPass()
        {
            if (tbaImageSet == null)
            {
                return;
            }

            PropertyRecord record;
            if (false == tbaImageSet.tba_image_prop.Select(md5, out record))
            {
                return;
            }

            if (record.pass == null)
            {
                // A null pass is treated as 0, so the first press sets it to 1.
                record.pass = 0L;
            }

            if (record.pass == 0)
            {
                record.pass = 1;
            }
            else
            {
                record.pass = 0;
            }
            // Pass and fail exclude each other. Setting or clearing pass resets fail to 0.
            record.fail = 0;

            // The record is written first, then the icons are redrawn, then the owner is told.
            // UpdateButtonsImage selects the record again, so it shows the stored values.
            tbaImageSet.tba_image_prop.UpsertProperty(record);

            this.UpdateButtonsImage();

            if (imagePropertiesUpdated != null)
            {
                imagePropertiesUpdated(record.md5);
            }
        }

        private void pictureBoxPass_Click(object sender, EventArgs e)
        {
            OnPass();
        }


        /// <summary>
        /// Mirror of OnPass. It toggles fail between 0 and 1 and always resets pass to 0.
        /// </summary>
        private void OnFail()
        {
            if (tbaImageSet == null)
            {
                return;
            }

            PropertyRecord record;
            if (false == tbaImageSet.tba_image_prop.Select(md5, out record))
            {
                return;
            }

            if (record.fail == null)
            {
                record.fail = 0;
            }

            if (record.fail == 0)
            {
                record.fail = 1;
            }
            else
            {
                record.fail = 0;
            }
            record.pass = 0;

            tbaImageSet.tba_image_prop.UpsertProperty(record);

            this.UpdateButtonsImage();

            if (imagePropertiesUpdated != null)
            {
                imagePropertiesUpdated(record.md5);
            }
        }

        private void pictureBoxFail_Click(object sender, EventArgs e)
        {
            OnFail();
        }





        /// <summary>
        /// Adds one to the like count on each press, treating null as 0. Unlike the count dialog,
        /// this path sets no upper limit.
        /// </summary>
        private void OnLike()
        {
            if (tbaImageSet == null)
            {
                return;
            }

            PropertyRecord record;
            if (false == tbaImageSet.tba_image_prop.Select(md5, out record))
            {
                return;
            }

            if (record.like == null)
            {
                record.like = 0;
            }

            record.like = record.like + 1;

            tbaImageSet.tba_image_prop.UpsertProperty(record);

            this.UpdateButtonsImage();

            if (imagePropertiesUpdated != null)
            {
                imagePropertiesUpdated(record.md5);
            }
        }

        private void pictureBoxLike_Click(object sender, EventArgs e)
        {
            OnLike();
        }

        /// <summary>
        /// Adds one to the dislike count on each press, treating null as 0.
        /// </summary>
        private void OnDislike()
        {
            if (tbaImageSet == null)
            {
                return;
            }

            PropertyRecord record;
            if (false == tbaImageSet.tba_image_prop.Select(md5, out record))
            {
                return;
            }

            if (record.dislike == null)
            {
                record.dislike = 0;
            }

            record.dislike = record.dislike + 1;

            tbaImageSet.tba_image_prop.UpsertProperty(record);

            this.UpdateButtonsImage();

            if (imagePropertiesUpdated != null)
            {
                imagePropertiesUpdated(record.md5);
            }
        }

        private void pictureBoxDislike_Click(object sender, EventArgs e)
        {
            OnDislike();
        }

        /// <summary>
        /// Clicking the count opens a number dialog holding the current like count, along with 0
        /// and 9999. The value is stored only when the dialog returns OK.
        /// </summary>
        private void labelLike_Click(object sender, EventArgs e)
        {
            if (tbaImageSet == null)
            {
                return;
            }

            PropertyRecord record;
            if (false == tbaImageSet.tba_image_prop.Select(md5, out record))
            {
                return;
            }

            //--------------------
            if (record.like == null)
            {
                record.like = 0;
            }

            // The stored count is converted to int so that it can be passed to the dialog.
            DlgInputNumInt dlg = new DlgInputNumInt("Like Count Input", (int)record.like, 0, 9999);
            Dark.Net.DarkNet.Instance.SetWindowThemeForms(dlg, Dark.Net.Theme.Dark);
            dlg.StartPosition = FormStartPosition.CenterParent;
            // The clicked label is passed as the dialog's owner, so that CenterParent positions
            // the dialog relative to it.
            if (System.Windows.Forms.DialogResult.OK != dlg.ShowDialog(sender as Label))
            {
                return;
            }

            // The dialog's value replaces the count outright instead of being added to it.
            record.like = dlg.value;

            tbaImageSet.tba_image_prop.UpsertProperty(record);

            this.UpdateButtonsImage();

            if (imagePropertiesUpdated != null)
            {
                imagePropertiesUpdated(record.md5);
            }

        }

        /// <summary>
        /// Same flow as labelLike_Click, but for the dislike count.
        /// </summary>
        private void labelDislike_Click(object sender, EventArgs e)
        {
            if (tbaImageSet == null)
            {
                return;
            }

            PropertyRecord record;
            if (false == tbaImageSet.tba_image_prop.Select(md5, out record))
            {
                return;
            }

            //--------------------
            if (record.dislike == null)
            {
                record.dislike = 0;
            }

            DlgInputNumInt dlg = new DlgInputNumInt("Dislike Count Input", (int)record.dislike, 0, 9999);
            Dark.Net.DarkNet.Instance.SetWindowThemeForms(dlg, Dark.Net.Theme.Dark);
            dlg.StartPosition = FormStartPosition.CenterParent;
            if (System.Windows.Forms.DialogResult.OK != dlg.ShowDialog(sender as Label))
            {
                return;
            }

            record.dislike = dlg.value;

            tbaImageSet.tba_image_prop.UpsertProperty(record);

            this.UpdateButtonsImage();

            if (imagePropertiesUpdated != null)
            {
                imagePropertiesUpdated(record.md5);
            }
        }


        /// <summary>
        /// Only keys pressed without Control or Shift do anything. The Control and Shift branches
        /// contain only their default case, so Ctrl+P or Shift+P changes nothing.
        /// </summary>
        private void UcOneImagePanel_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Modifiers & Keys.Control) == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    default:
                        break;
                }
            }
            else if ((e.Modifiers & Keys.Shift) == Keys.Shift)
            {
                switch (e.KeyCode)
                {
                    default:
                        break;
                }
            }
            else
            {
                switch (e.KeyCode)
                {
                    case Keys.P:
                        {//Pass
                            OnPass();
                        }
                        break;

                    case Keys.F:
                        {//Fail
                            this.OnFail();
                        }
                        break;

                    case Keys.L:
                        {//Like
                            OnLike();
                        }
                        break;

                    case Keys.D:
                        {//Dislike
                            OnDislike();
                        }
                        break;

                    case Keys.G:
                        {//Good
                            OnGood();
                        }
                        break;


                    case Keys.B:
                        {//Bad
                            OnBad();
                        }
                        break;


                    case Keys.C:
                        {//Comment
                            OnComment();
                        }
                        break;

                    case Keys.T:
                        {// Tag
                            // The tag dialog opens from the T key only while tagShiwakeMode is
                            // false. The tag icon's click handler does not check this flag.
                            if(   tagShiwakeMode  ==  false )
                                OnTag();
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Adds one to the good count on each press, treating null as 0.
        /// </summary>
        private void OnGood()
        {
            if (tbaImageSet == null)
            {
                return;
            }

            PropertyRecord record;
            if (false == tbaImageSet.tba_image_prop.Select(md5, out record))
            {
                return;
            }

            if (record.good == null)
            {
                record.good = 0;
            }

            record.good = record.good + 1;

            tbaImageSet.tba_image_prop.UpsertProperty(record);

            this.UpdateButtonsImage();

            if (imagePropertiesUpdated != null)
            {
                imagePropertiesUpdated(record.md5);
            }
        }

        private void pictureBoxGood_Click(object sender, EventArgs e)
        {
            OnGood();
        }


        /// <summary>
        /// Adds one to the bad count on each press, treating null as 0.
        /// </summary>
        private void OnBad()
        {
            if (tbaImageSet == null)
            {
                return;
            }

            PropertyRecord record;
            if (false == tbaImageSet.tba_image_prop.Select(md5, out record))
            {
                return;
            }

            if (record.bad == null)
            {
                record.bad = 0;
            }

            record.bad = record.bad + 1;

            tbaImageSet.tba_image_prop.UpsertProperty(record);

            this.UpdateButtonsImage();

            if (imagePropertiesUpdated != null)
            {
                imagePropertiesUpdated(record.md5);
            }
        }

        private void pictureBoxBad_Click(object sender, EventArgs e)
        {
            OnBad();
        }

        /// <summary>
        /// Same flow as labelLike_Click, but for the good count.
        /// </summary>
        private void labelGood_Click(object sender, EventArgs e)
        {
            if (tbaImageSet == null)
            {
                return;
            }

            PropertyRecord record;
            if (false == tbaImageSet.tba_image_prop.Select(md5, out record))
            {
                return;
            }

            if (record.good == null)
            {
                record.good = 0;
            }

            DlgInputNumInt dlg = new DlgInputNumInt("Good Count Input", (int)record.good, 0, 9999);
            Dark.Net.DarkNet.Instance.SetWindowThemeForms(dlg, Dark.Net.Theme.Dark);
            dlg.StartPosition = FormStartPosition.CenterParent;
            if (System.Windows.Forms.DialogResult.OK != dlg.ShowDialog(sender as Label))
            {
                return;
            }

            record.good = dlg.value;

            tbaImageSet.tba_image_prop.UpsertProperty(record);

            this.UpdateButtonsImage();

            if (imagePropertiesUpdated != null)
            {
                imagePropertiesUpdated(record.md5);
            }
        }

        /// <summary>
        /// Same flow as labelLike_Click, but for the bad count.
        /// </summary>
        private void labelBad_Click(object sender, EventArgs e)
        {
            if (tbaImageSet == null)
            {
                return;
            }

            PropertyRecord record;
            if (false == tbaImageSet.tba_image_prop.Select(md5, out record))
            {
                return;
            }

            if (record.bad == null)
            {
                record.bad = 0;
            }


            DlgInputNumInt dlg = new DlgInputNumInt("Bad Count Input", (int)record.bad, 0, 9999);
            Dark.Net.DarkNet.Instance.SetWindowThemeForms(dlg, Dark.Net.Theme.Dark);
            dlg.StartPosition = FormStartPosition.CenterParent;
            if (System.Windows.Forms.DialogResult.OK != dlg.ShowDialog(sender as Label))
            {
                return;
            }

            record.bad = dlg.value;

            tbaImageSet.tba_image_prop.UpsertProperty(record);

            this.UpdateButtonsImage();

            if (imagePropertiesUpdated != null)
            {
                imagePropertiesUpdated(record.md5);
            }
        }

        /// <summary>
        /// Asks for a comment and stores it as a new row for the current md5. It then redraws the
        /// overlay and notifies the owner.
        /// </summary>
        private void OnComment()
        {//Comment
            if (tbaImageSet == null)
            {
                return;
            }

            //--------------------
            DlgInputComment dlg = new DlgInputComment(
                "コメント入力", "コメント :", "");
            Dark.Net.DarkNet.Instance.SetWindowThemeForms(dlg, Dark.Net.Theme.Dark);
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }

            //--------
            if (dlg.val == "")
            {
                // An empty entry is treated like a cancel, so nothing is stored and the owner is
                // not notified.
                return;
            }

            //--------
            CommentsRecord newRecord = new CommentsRecord();
            // Each comment gets a fresh guid, so calling Upsert here always adds a new row rather
            // than changing an existing one.
            newRecord.NewGuid();
            newRecord.image_md5 = this.md5;
            newRecord.comment = dlg.val;
            newRecord.InitDates();

            tbaImageSet.tba_image_comments.Upsert(newRecord);

            // The overlay is rebuilt from storage, so the new comment appears as the last label in
            // the stack.
            this.UpdateComments();

            //--------
            if (imagePropertiesUpdated != null)
            {
                imagePropertiesUpdated(md5);
            }
        }

        private void pictureBoxComment_Click(object sender, EventArgs e)
        {
            OnComment();
        }

        /// <summary>
        /// Opens the tag picker for the current guid and adds one link row for each master tag
        /// selected.
        /// </summary>
        private void OnTag()
        {
            if (tbaImageSet == null)
            {
                return;
            }

            //--------
            DlgSelectTag dlg = new DlgSelectTag(this.guid, tbaImageSet.tba_MstTag, tbaImageSet.tba_tag);
            Dark.Net.DarkNet.Instance.SetWindowThemeForms(dlg, Dark.Net.Theme.Dark);
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }

            if (dlg.mstTagRecords_Selected.Count == 0)
            {
                // An empty selection returns before any insert, so the owner is not notified.
                return;
            }

            foreach (MstTagRecord mstTagRecord in dlg.mstTagRecords_Selected)
            {
                tbaImageSet.tba_tag.Insert(new TbTagRecord
                {
                    target_guid = this.guid,
                    tag_guid = mstTagRecord.guid
                });
            }

            // Redrawing the strip reloads the tag links, which puts the added names into labelTag.
            this.UpdateButtonsImage();

            if (imagePropertiesUpdated != null)
            {
                imagePropertiesUpdated(md5);
            }
        }

        private void pictureBoxTag_Click(object sender, EventArgs e)
        {
            OnTag();
        }

        // スライダー・パネル幅が変化した時の処理。
        // ラベルLabelの幅を、スライダー・パネルの幅に合わせて変更する。
        private void panelButtons_SizeChanged(object sender, EventArgs e)
        {
            // With the default sizes, 709 - 288 - 2 gives the label 419 pixels, so the text runs
            // to 2 pixels short of the strip's right edge.
            labelTag.Width = panelButtons.Width - labelTag.Location.X - 2;
        }
    }
}

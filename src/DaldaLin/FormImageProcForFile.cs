/*
 * Shows two images side by side: the image at a shared cursor and the one after it. The user can
 * click eye and nose points onto either image, save them as face-track records, and build a
 * face-on-body montage in the right pane. Records are loaded from two CSV files into two lists and
 * found by MD5 string, and faceViewMode chooses which list and file each pane and each save uses.
 * Every navigation path (toolbar buttons, arrow keys, timer, thumbnails, scroll bar) moves the
 * static DispImages cursor; then SetPath reads the two MD5s, LoadFaceTrack or LoadFaceTrackDest
 * finds their records, and Disp redraws. Disp may start a worker thread that walks the same cursor
 * to build a strip of thumbnails and hands each control to the UI thread with BeginInvoke, so
 * cursor moves and reads are done under a lock on dispImages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;//-> .Net Framework 4.8

namespace DaldaLin
{
    /// <summary>
    /// Top half: two image panes (left is the cursor image, right is the next image or a montage).
    /// Bottom half: a thumbnail strip in panel3.
    /// </summary>
    public class FormImageProcForFile : Form
    {
        /// <summary>
        /// Image manager for the folder picked with Open; the thumbnail worker and plain navigation
        /// read from it.
        /// </summary>
        private ImageManagerInterface imSrc;
        /// <summary>
        /// Image manager for destination images; only SearchSimular points a pane at it.
        /// </summary>
        private ImageManagerInterface imDest;
        /// <summary>
        /// Manager Disp reads the left pane from; plain navigation sets it back to imSrc.
        /// </summary>
        private ImageManagerInterface imRefL;
        /// <summary>
        /// Manager Disp reads the right pane from; plain navigation sets it back to imSrc and
        /// SearchSimular sets it to imDest.
        /// </summary>
        private ImageManagerInterface imRefR;
        /// <summary>
        /// Static so the static LoadImages worker can reach the form; each new form replaces it.
        /// </summary>
        private static FormImageProcForFile instance;
        /// <summary>
        /// True after Open (source mode), false after OpenDest; selects which record lists and
        /// track file are used for lookups and saves.
        /// </summary>
        private bool faceViewMode = true;
        /// <summary>
        /// Static cursor over the source images; it is also the lock object shared with the worker
        /// thread.
        /// </summary>
        private static DispImages dispImages;
        /// <summary>
        /// Cursor index at which the thumbnail strip was last built; Disp rebuilds the strip only
        /// when the index or direction differs from the stored values.
        /// </summary>
        private static int idxPrev;
        /// <summary>
        /// Cursor direction at the last strip build; a negative value makes LoadImages build the
        /// strip backwards from the cursor.
        /// </summary>
        private static int dirPrev;
        /// <summary>
        /// MD5 string of the left image; it is the key into both record lists and into the image
        /// managers.
        /// </summary>
        private string m_md5L;
        /// <summary>
        /// MD5 string of the right image; UpdateR overwrites it with the body image's MD5.
        /// </summary>
        private string m_md5R;
        /// <summary>
        /// Relative path, so it resolves against the working directory.
        /// </summary>
        private string m_faceTrackDataPath = "FaceTrack.csv";
        private string m_faceTrackDestDataPath = "FaceTrackDest.csv";
        /// <summary>
        /// Bitmap now shown in the left pane; InitPict disposes and replaces it on each redraw.
        /// </summary>
        private Image m_imgL;
        private Image m_imgR;
        /// <summary>
        /// Transparent overlay docked over the left pane. It receives the clicks, and its blank
        /// bitmap is where marks are drawn, so the photo underneath stays unchanged.
        /// </summary>
        private PictureBox m_pb_L_wrap;
        private PictureBox m_pb_R_wrap;
        /// <summary>
        /// Records read from FaceTrack.csv.
        /// </summary>
        private List<ImageProcInfo> m_imageInfoList = new List<ImageProcInfo>();
        /// <summary>
        /// Records read from FaceTrackDest.csv.
        /// </summary>
        private List<ImageProcInfo> m_imageInfoDestList = new List<ImageProcInfo>();
        /// <summary>
        /// Record for the left image, or null if it has none. AddPoint can create one in place
        /// through ref.
        /// </summary>
        private ImageProcInfo m_LPicImageInfo = null;
        private ImageProcInfo m_RPicImageInfo = null;
        /// <summary>
        /// Drives both Play and the continuous search through MyClock, at a 100 ms interval.
        /// </summary>
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Step size for each similar search; the SimSkip menu sets it to 1, 2, 4, 8, 16 or 32.
        /// </summary>
        private int simSkip = 1;
        /// <summary>
        /// Index in the destination list where the last body search stopped; the next search
        /// resumes from here.
        /// </summary>
        private int idxSimBody = 0;
        /// <summary>
        /// Index in the source list where the last face search stopped.
        /// </summary>
        private int idxSimFace = 0;
        /// <summary>
        /// Holds the montage offset and zoom; Init resets them on each cursor move.
        /// </summary>
        private ImageProc imageProc = null;
        private Point pointDragEnter;
        private Point pointDragDrop;
        /// <summary>
        /// While true, timer ticks run a backward search step instead of stepping images.
        /// </summary>
        private bool m_searchSimularLPrevEnable = false;
        private IContainer? components;
        private MenuStrip? menuStrip1;
        private ToolStrip? toolStrip1;
        private ToolStripButton? toolStripButton1;
        private StatusStrip? statusStrip1;
        private ToolStripButton? toolStripButton2;
        private ToolStripButton? toolStripButton3;
        private ToolStripButton? toolStripButtonSelFolder;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripButton? toolStripButtonSelDestFolder;
        private SplitContainer? splitContainer2;
        private SplitContainer? splitContainer1;
        private Panel? panel1;
        private PictureBox? pictureBoxL;
        private StatusStrip? statusStripL;
        private ToolStripStatusLabel? toolStripStatusLabel2;
        private ToolStripProgressBar? toolStripProgressBar1;
        private ToolStrip? toolStripL;
        private ToolStripButton? toolStripButtonMoveToA;
        private ToolStripButton? toolStripButtonSaveFaceTrack;
        private ToolStripButton? toolStripButtonShowTrackPoint;
        private ToolStripButton? toolStripButtonSearchSimularL;
        private ToolStripButton? SearchSimularLPrev;
        private ToolStripSplitButton? toolStripSplitButtonSimSkip;
        private ToolStripMenuItem? toolStripMenuItemSimSkip1;
        private ToolStripMenuItem? toolStripMenuItemSimSkip2;
        private ToolStripMenuItem? toolStripMenuItemSimSkip4;
        private ToolStripMenuItem? toolStripMenuItemSimSkip8;
        private ToolStripMenuItem? toolStripMenuItemSimSkip16;
        private ToolStripMenuItem? toolStripMenuItemSimSkip32;
        private ToolStripButton? toolStripButtonFw;
        private Panel? panel2;
        private PictureBox? pictureBoxR;
        private StatusStrip? statusStripR;
        private ToolStripStatusLabel? toolStripStatusLabel3;
        private ToolStripProgressBar? toolStripProgressBar2;
        private ToolStrip? toolStripR;
        private ToolStripButton? toolStripRButtonMoveToA;
        private ToolStripButton? toolStripRButtonSaveFaceTrack;
        private ToolStripButton? toolStripButtonShowTrackPointR;
        private ToolStripButton? toolStripButtonSaveFitImageR;
        private ToolStripButton? toolStripButtonSearchSimularFace;
        private ToolStripButton? toolStripButtonUp;
        private ToolStripButton? toolStripButtonDw;
        private ToolStripButton? toolStripButtonL;
        private ToolStripButton? toolStripButtonR;
        private ToolStripButton? toolStripButtonPlus;
        private ToolStripButton? toolStripButtonMinus;
        private Panel? panel3;
        private ContextMenuStrip? contextMenuStrip1;
        private ToolStripMenuItem? copyMd5ToolStripMenuItem;
        private ContextMenuStrip? contextMenuStrip2;
        private ToolStripMenuItem? copyMd5ToolStripMenuItem1;
        private ToolStripButton? toolStripButtonFaceSearchStart;
        private ToolStripButton? toolStripButtonReset;
        private ToolStripButton? toolStripButtonFaceSearchStop;
        private ToolStripButton? toolStripButtonDispImages;
        private ToolStripMenuItem? filefToolStripMenuItem;
        private ToolStripMenuItem? openExplorerToolStripMenuItem;
        private ToolStripMenuItem? openDispWndByIDToolStripMenuItem;
        private ToolStripButton? toolStripButtonFitImage;
        private ToolStripButton? toolStripButtonFitB;
        private ToolStrip? toolStrip2;
        private ToolStrip? toolStrip3;
        private ToolStripButton? toolStripButtonEditFaceTrack;
        private ToolStripMenuItem? tsmiDelete;
        private ToolStripMenuItem? toolStripMenuItemExit;
        private System.Windows.Forms.Timer? timer1;
        private ToolStripMenuItem? OpenInANewWindowToolStripMenuItem;
        private ToolStripStatusLabel? toolStripStatusLabel4;
        private ToolStripStatusLabel? toolStripStatusLabel5;

        /// <summary>
        /// The window theme is set before the controls are built. Both panes start on the source
        /// manager, and the static dispImages and instance are replaced for every open form.
        /// </summary>
        public FormImageProcForFile(ImageManagerInterface imSrc, ImageManagerInterface imDest)
        {
            Dark.Net.DarkNet.Instance.SetWindowThemeForms(this, Dark.Net.Theme.Dark);
            instance = this;
            this.imSrc = imSrc;
            this.imDest = imDest;
            dispImages = new DispImages(imSrc);
            imRefL = imSrc;
            imRefR = imSrc;
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads. It adds the click overlays, creates ImageProc, reads both
        /// track files, and shows the first pair under a wait cursor that is then restored.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            Cursor c = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            pictureBoxL.BackColor = Color.Transparent;
            pictureBoxR.BackColor = Color.Transparent;
            // The left overlay handles clicks only; dragging to move the montage is wired only on
            // the right pane.
            m_pb_L_wrap = new PictureBox();
            m_pb_L_wrap.MouseClick += new MouseEventHandler(pictureBoxL_MouseClick);
            m_pb_L_wrap.Parent = pictureBoxL;
            m_pb_L_wrap.BackColor = Color.Transparent;
            m_pb_L_wrap.Dock = DockStyle.Fill;
            pictureBoxL.Controls.Add(m_pb_L_wrap);
            m_pb_R_wrap = new PictureBox();
            m_pb_R_wrap.MouseClick += new MouseEventHandler(pictureBoxR_MouseClick);
            // The overlay covers the photo box, so it is the one that gets the montage drag.
            m_pb_R_wrap.MouseDown += new MouseEventHandler(pictureBoxR_MouseDown);
            m_pb_R_wrap.MouseUp += new MouseEventHandler(pictureBoxR_MouseUp);
            m_pb_R_wrap.BackColor = Color.Transparent;
            m_pb_R_wrap.Dock = DockStyle.Fill;

            pictureBoxR.Controls.Add(m_pb_R_wrap);

            imageProc = new ImageProc();
            imageProc.Init();

            // Both lists are filled before UpdateDispImage, because LoadFaceTrack searches
            // m_imageInfoList.
            DaldaLin.FileAccess.TrackDataFile.LoadTrackData(m_faceTrackDataPath, out m_imageInfoList);
            DaldaLin.FileAccess.TrackDataFile.LoadTrackData(m_faceTrackDestDataPath, out m_imageInfoDestList);

            UpdateDispImage();

            Focus();

            Cursor.Current = c;
        }

        /// <summary>
        /// Re-reads the pair under the cursor, looks up their records in the source list, and
        /// redraws. It sets the timer's handler and interval but does not start the timer.
        /// </summary>
        private void UpdateDispImage()
        {
            // The pane and its overlay both use Zoom, and the overlay's bitmap is the image's
            // size, so both scale the same way.
            pictureBoxL.SizeMode = PictureBoxSizeMode.Zoom;
            m_pb_L_wrap.SizeMode = PictureBoxSizeMode.Zoom;
            SetPath();
            LoadFaceTrack();
            Disp();
            // Called again for each folder selection: the handler is taken off first so it is
            // subscribed once.
            timer.Tick -= new EventHandler(MyClock);
            timer.Tick += new EventHandler(MyClock);
            timer.Interval = 100;
        }

        /// <summary>
        /// Each tick runs either one backward search step (in search mode) or one step forward plus
        /// a redraw. At a 100 ms interval that plays up to ten images a second.
        /// </summary>
        public void MyClock(object sender, EventArgs e)
        {
            if (m_searchSimularLPrevEnable)
            {
                SearchSimularLPrevProc();
                return;
            }

            Next();
            Disp();
        }
        /// <summary>
        /// Play toggles the timer; after Start it drives the search instead of playback.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (timer.Enabled)
            {
                timer.Enabled = false;
                return;
            }
            timer.Enabled = true;
        }

        /// <summary>
        /// Left gets the cursor's MD5 and right gets the one GetNextImageMd5 returns. Either can be
        /// null, and InitPict then leaves that pane unchanged.
        /// </summary>
        private void SetPath()
        {
            // Read under the lock, as the thumbnail worker moves the cursor while it walks.
            lock (dispImages)
            {
                m_md5L = dispImages.GetImageMd5();
                m_md5R = dispImages.GetNextImageMd5();
            }
        }


        /// <summary>
        /// Writes a pane's status strip: item 0 shows the MD5, item 1 one of three states. Gray
        /// means no record, red means a record without a face track, and the default colour means a
        /// face track was found. The strip needs at least two items.
        /// </summary>
        private void SetFaceTrackDataStatus(string md5, ImageProcInfo? ii, ref StatusStrip strip)
        {
            if (ii == null)
            {
                strip.Items[0].Text = md5;
                strip.Items[0].BackColor = Color.LightGray;
                strip.Items[1].Text = "no face-track data";
                strip.Items[1].BackColor = Color.Gray;
                return;
            }

            // Once a record exists, the MD5 shown comes from the record rather than from the md5
            // argument.
            strip.Items[0].Text = ii.imageFile.GetMD5Str();
            strip.Items[0].BackColor = Color.LightGray;
            if (ii.faceTrack == null)
            {
                strip.Items[1].Text = "no face-track data";
                strip.Items[1].BackColor = Color.Red;
                return;
            }

            strip.Items[1].Text = "found face-track data";
            strip.Items[1].BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Refreshes both panes' status strips; a null record gives the gray state.
        /// </summary>
        private void UpdateFTInfo()
        {
            if (m_LPicImageInfo != null)
            {
                SetFaceTrackDataStatus(m_md5L, m_LPicImageInfo, ref statusStripL);
            }
            else
            {
                SetFaceTrackDataStatus(m_md5L, null, ref statusStripL);
            }
            if (m_RPicImageInfo != null)
            {
                SetFaceTrackDataStatus(m_md5R, m_RPicImageInfo, ref statusStripR);
            }
            else
            {
                SetFaceTrackDataStatus(m_md5R, null, ref statusStripR);
            }
        }

        /// <summary>
        /// Both panes are looked up in the source list, whatever the view mode.
        /// </summary>
        private void LoadFaceTrack()
        {
            m_LPicImageInfo = SearchTrackData(m_imageInfoList, m_md5L);
            m_RPicImageInfo = SearchTrackData(m_imageInfoList, m_md5R);
        }
        /// <summary>
        /// In source mode the left pane is a face from the source list and the right a body from
        /// the destination list; in dest mode both come from the destination list.
        /// </summary>
        private void LoadFaceTrackDest()
        {
            if (faceViewMode == true)   // Source Image
            {
                m_LPicImageInfo = SearchTrackData(m_imageInfoList, m_md5L);
                m_RPicImageInfo = SearchTrackData(m_imageInfoDestList, m_md5R);
            }
            else    // Dest Image
            {
                m_LPicImageInfo = SearchTrackData(m_imageInfoDestList, m_md5L);
                m_RPicImageInfo = SearchTrackData(m_imageInfoDestList, m_md5R);
            }
        }

        /// <summary>
        /// Steps forward until it reaches an image with no record in the source list, taking at
        /// most cnt steps. Example: with records for the next two images only, it stops on the
        /// third step.
        /// </summary>
        private void SearchFwNoFtImage()
        {
            int cnt = dispImages.GetImageCount();
            int idx = dispImages.GetImageIndex();

            // The same lock as Next and Prev, against the thumbnail worker walking the cursor.
            lock (dispImages)
            {
                for (int i = 0; i < cnt; i++)
                {
                    dispImages.Next();
                    string? md5 = dispImages.GetImageMd5();
                    if (SearchTrackData(m_imageInfoList, md5) == null)
                    {
                        break;
                    }
                }
                // InitDisp resets the search positions and reloads records for the new pair before
                // Disp draws it.
                InitDisp();
            }
            Disp();
        }

        /// <summary>
        /// Common reset after each cursor move. It clears the status text, restarts both searches
        /// at 0, resets the montage offset and zoom, then reads the new MD5s and their records for
        /// the current mode.
        /// </summary>
        private void InitDisp()
        {
            toolStripStatusLabel1.Text = "";
            idxSimBody = 0;
            idxSimFace = 0;
            imageProc.Init();
            SetPath();
            if (faceViewMode == true)
            {
                LoadFaceTrack();
            }
            else
            {
                LoadFaceTrackDest();
            }
        }
        /// <summary>
        /// The move and the re-read share one lock section, so the MD5s read belong to the new
        /// position and not to one the worker is walking through.
        /// </summary>
        private void Next()
        {
            lock (dispImages)
            {
                dispImages.Next();
                InitDisp();
            }
        }
        private void Prev()
        {
            lock (dispImages)
            {
                dispImages.Prev();
                InitDisp();
            }
        }
        private static Image? LoadImage(string? fpath)
        {
            Image? retImg = null;
            if (fpath != null)
            {
                retImg = ImageProc.CreateImage(fpath);
            }
            return retImg;
        }

        /// <summary>
        /// Loads md5's image from im into a pane, working on a new Bitmap copy and letting
        /// ImageProc.SetII apply the record to it. The box is then sized to the image. A null md5
        /// returns false with the pane unchanged; a missing image returns false with the pane
        /// already cleared.
        /// </summary>
        private bool InitPict(ImageManagerInterface im, ref PictureBox pict, ref Image? img, string? md5, ref ImageProcInfo? ii)
        {
            if (md5 == null)
            {
                return false;
            }

            if (pict.Image != null)
            {
                pict.Image.Dispose();
                pict.Image = null;
            }

            if (img != null)
            {
                img.Dispose();
                img = null;
            }
            // Back to the panel origin, since the box then takes the full image size and panel1
            // scrolls it.
            pict.Location = new Point(0, 0);
            Image? baseimg = im.GetImage(md5);
            if (baseimg == null)
            {
                return false;
            }
            // SetII gets this copy, not the manager's image.
            img = new Bitmap(baseimg);

            ImageProc.SetII(ref img, ref ii);
            pict.Size = img.Size;
            pict.Image = img;
            return true;
        }

        /// <summary>
        /// Each thumbnail's Tag holds the cursor index it was built at. Selecting with direction 0
        /// rebuilds the strip in Disp whenever that differs from the last direction.
        /// </summary>
        private void pb_thumbnail_Click(object? sender, EventArgs e)
        {
            imageProc.Init();
            lock (dispImages)
            {
                dispImages.Select((int)((PictureBox)sender).Tag, 0);
                SetPath();
            }
            LoadFaceTrack();
            Disp();
        }
        /// <summary>
        /// The bar's Value, from 0 to the image count, becomes the cursor index with direction 1,
        /// and Disp redraws.
        /// </summary>
        public void DispImagesScrollBarHScroll(object? sender, ScrollEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            System.Console.WriteLine("水平方向にスクロールされました" + ((ScrollBar)sender).Value.ToString());
            lock (dispImages)
            {
                dispImages.Select(((ScrollBar)sender).Value, 1);
            }
            Disp();
        }

        /// <summary>
        /// Runs on the UI thread through BeginInvoke. It attaches the thumbnail click handler, adds
        /// the control and repaints the strip.
        /// </summary>
        public void ControlsAdd(Control ctr)
        {
            if (ctr == null)
            {
                return;
            }
            ctr.Click += new System.EventHandler(pb_thumbnail_Click);
            panel3.Controls.Add(ctr);
            panel3.Invalidate();
        }

        /// <summary>
        /// Lets the worker thread queue ControlsAdd onto the UI thread.
        /// </summary>
        private delegate void ControlAddDelegate(Control ctr);
        /// <summary>
        /// Worker thread body that builds the strip. It returns at once when the cursor matches the
        /// last build or there are no images. Otherwise it queues a scroll bar, steps back 20
        /// images if the direction is negative, makes 20 thumbnails of 96 by 128 moving forward one
        /// image each time, then restores the cursor. Example: at index 50 going backwards, with
        /// each step moving one image, the strip shows 30 to 49; going forwards it shows 50 to 69.
        /// </summary>
        private static void LoadImages(object o)
        {
            ImageManagerInterface imSrc = (ImageManagerInterface)o;
            int idx = dispImages.GetImageIndex();
            int dir = dispImages.Direction;
            if ((idxPrev == idx) && (dirPrev == dir))
            {
                return;
            }
            if (dispImages.GetImageCount() == 0)
            {
                return;
            }
            lock (dispImages)
            {
                HScrollBar scroll = new HScrollBar();
                // Range runs from 0 to the image count, with the bar at the current index.
                scroll.Maximum = dispImages.GetImageCount();
                scroll.Value = dispImages.GetImageIndex();
                scroll.Dock = DockStyle.Bottom;
                scroll.Scroll += new System.Windows.Forms.ScrollEventHandler(instance.DispImagesScrollBarHScroll);
                instance.BeginInvoke(new ControlAddDelegate(instance.ControlsAdd), new object[] { scroll });

                int thumbWidth = 96;
                int thumbHeight = 128;
                if (dir < 0)
                {
                    for (int i = 0; i < 20; i++)
                    {
                        dispImages.Prev();
                    }
                }
                for (int i = 0; i < 20; i++)
                {
                    // Tries the overload taking 64 first, and falls back to the full image when
                    // that returns null.
                    System.Drawing.Image? img = imSrc.GetImage(dispImages.GetImageIndex(), 64);
                    if (img == null)
                    {
                        img = imSrc.GetImage(dispImages.GetImageIndex());
                    }
                    PictureBox pic = new PictureBox();
                    pic.Image = img;
                    pic.SizeMode = PictureBoxSizeMode.Zoom;
                    pic.Size = new System.Drawing.Size(thumbWidth, thumbHeight);
                    // x = i times 96, so the 20 thumbnails sit in one row 1920 px wide.
                    pic.Location = new Point(i * thumbWidth, 0);
                    // Read back by pb_thumbnail_Click to select this image.
                    pic.Tag = dispImages.GetImageIndex();
                    instance.BeginInvoke(new ControlAddDelegate(instance.ControlsAdd), new object[] { pic });

                    dispImages.Next();
                }
                // Puts the cursor back where the UI left it, so the walk does not move the
                // displayed pair.
                dispImages.Select(idx, dir);
                idxPrev = idx;
                dirPrev = dir;
            }
        }

        /// <summary>
        /// Redraws both panes from the MD5s and records that SetPath and the Load methods already
        /// chose; it never moves the cursor.
        /// </summary>
        private void Disp()
        {
            // Left reads from imRefL and right from imRefR; SearchSimular points these at
            // different managers.
            InitPict(imRefL, ref pictureBoxL, ref m_imgL, m_md5L, ref m_LPicImageInfo);
            InitPict(imRefR, ref pictureBoxR, ref m_imgR, m_md5R, ref m_RPicImageInfo);
            UpdateFTInfo();

            if (pictureBoxL.Image != null)
            {
                pictureBoxL.Invalidate();
                m_pb_L_wrap.Controls.Clear();
                // A fresh blank bitmap the same size as the image. Marks from AddPoint and
                // ShowTrackData go on it, so every Disp clears them.
                m_pb_L_wrap.Image = new Bitmap(pictureBoxL.Image.Width, pictureBoxL.Image.Height);
                m_pb_L_wrap.Invalidate();
            }
            if (pictureBoxR.Image != null)
            {
                pictureBoxR.Invalidate();
                m_pb_R_wrap.Controls.Clear();
                m_pb_R_wrap.Image = new Bitmap(pictureBoxR.Image.Width, pictureBoxR.Image.Height);
                m_pb_R_wrap.Invalidate();
            }

            int idx;
            int dir;
            // Read under the lock, as the thumbnail worker moves the cursor while it walks.
            lock (dispImages)
            {
                idx = dispImages.GetImageIndex();
                dir = dispImages.Direction;
            }
            // The thumbnail strip is rebuilt only when the position or direction changed. Old
            // thumbnails, their images and the scroll bar are disposed before the panel is
            // cleared (over a copy, as Dispose removes each from the panel), and a new loader
            // thread fills it again.
            if ((idxPrev != idx) || (dirPrev != dir))
            {
                // The strip is disposed and cleared before the worker thread starts, so the new
                // thumbnails land in an empty panel.
                foreach (Control ctr in new ArrayList(panel3.Controls))
                {
                    if (ctr.GetType() == typeof(PictureBox))
                    {
                        PictureBox pic = (PictureBox)ctr;
                        if (pic.Image != null)
                        {
                            pic.Image.Dispose();
                        }
                    }
                    ctr.Dispose();
                }
                panel3.Controls.Clear();
                Thread th = new Thread(new ParameterizedThreadStart(LoadImages));
                th.Start(imSrc);
            }
            GC.Collect();
        }
        /// <summary>
        /// Back to plain browsing: both panes read the source manager again, after a search may
        /// have pointed the right pane at imDest.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            imRefL = imSrc;
            imRefR = imSrc;
            Prev();
            Disp();
        }

        /// <summary>
        /// Same as the back button, stepping forward.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            imRefL = imSrc;
            imRefR = imSrc;
            Next();
            Disp();
        }

        /// <summary>
        /// A cancelled dialog changes nothing, but the callers still reload the tracks and redraw.
        /// </summary>
        private void SelFolder(string dirPath)
        {
            // 初期化したインスタンスを作る
            FolderBrowserDialog dlg = new FolderBrowserDialog();

            // ダイアログボックスの初期フォルダの指定
            dlg.SelectedPath = dirPath;

            // ダイアログボックス表示
            var result = dlg.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            // Both panes and the thumbnail worker show the new folder, and its strip is built anew.
            imSrc = new ImageFilesManager(dlg.SelectedPath, null, false, true);
            imRefL = imSrc;
            imRefR = imSrc;
            // Marks the strip as stale, so the next Disp rebuilds it for the new folder.
            idxPrev = -1;
            // The cursor index is shared by all DispImages, so a worker still walking the old
            // one is waited for.
            lock (dispImages)
            {
                dispImages = new DispImages(imSrc);
            }
        }

        /// <summary>
        /// Source mode. Both files are read again, so records saved since load are picked up before
        /// the redraw.
        /// </summary>
        private void toolStripButtonSelFolder_Click(object sender, EventArgs e)
        {
            faceViewMode = true;
            SelFolder("d:\\x\\p\\s_face");
            m_faceTrackDataPath = "FaceTrack.csv";
            DaldaLin.FileAccess.TrackDataFile.LoadTrackData(m_faceTrackDataPath, out m_imageInfoList);
            DaldaLin.FileAccess.TrackDataFile.LoadTrackData(m_faceTrackDestDataPath, out m_imageInfoDestList);
            UpdateDispImage();
        }

        /// <summary>
        /// Dest mode. The destination file is loaded into m_imageInfoList only while
        /// UpdateDispImage runs; afterwards the list holds the source file again and the path names
        /// FaceTrack.csv.
        /// </summary>
        private void toolStripButtonSelDestFolder_Click(object sender, EventArgs e)
        {
            faceViewMode = false;
            SelFolder("d:\\x\\p\\s_ero");
            m_faceTrackDataPath = "FaceTrackDest.csv";
            DaldaLin.FileAccess.TrackDataFile.LoadTrackData(m_faceTrackDataPath, out m_imageInfoList);
            UpdateDispImage();
            m_faceTrackDataPath = "FaceTrack.csv";
            DaldaLin.FileAccess.TrackDataFile.LoadTrackData(m_faceTrackDataPath, out m_imageInfoList);
        }

        private void MoveTo(string fpath, string dpath)
        {
            string fname = Path.GetFileName(fpath);
            File.Move(fpath, dpath + "\\" + fname);
        }

        private void toolStripButtonLMoveToA_Click(object? sender, EventArgs e)
        {
        }

        private void toolStripButtonRMoveToA_Click(object? sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each click adds the next mark in a fixed order. The first click creates the record with
        /// EyeL, the second sets EyeR and draws the eye line, the third sets Nose and draws the
        /// EyeR-to-nose line. A fourth click drops the record and redraws, clearing the marks.
        /// Example: clicks at (10,20), (30,20) and (20,35) draw the lines (10,20)-(30,20) and
        /// (30,20)-(20,35).
        /// </summary>
        private void AddPoint(PictureBox pb, string md5, string guid, ref ImageProcInfo? ii, Point p)
        {
            if (pb.Image == null)
            {
                return;
            }
            if (ii == null)
            {
                ii = new ImageProcInfo();
                ii.imageFile = new ImageFile(md5, guid);
                ii.faceTrack = new FaceTrack(guid);
                // Each mark is a 2 by 2 red square centred on the click, drawn on the overlay's
                // blank bitmap.
                Graphics g = Graphics.FromImage(pb.Image);
                g.DrawRectangle(Pens.Red, p.X - 1, p.Y - 1, 2, 2);
                g.Dispose();
                pb.Invalidate();
                ii.faceTrack.EyeL = p;
                return;
            }
            if (ii.faceTrack.EyeR == null)
            {
                Graphics g = Graphics.FromImage(pb.Image);
                g.DrawRectangle(Pens.Red, p.X - 1, p.Y - 1, 2, 2);
                ii.faceTrack.EyeR = p;
                Pen red_pen = new Pen(Color.Red);
                g.DrawLine(red_pen, ii.faceTrack.EyeL.Value.X, ii.faceTrack.EyeL.Value.Y, ii.faceTrack.EyeR.Value.X, ii.faceTrack.EyeR.Value.Y);
                g.Dispose();
                red_pen.Dispose();
                pb.Invalidate();
                return;
            }
            if (ii.faceTrack.Nose == null)
            {
                Graphics g = Graphics.FromImage(pb.Image);
                g.DrawRectangle(Pens.Red, p.X - 1, p.Y - 1, 2, 2);
                ii.faceTrack.Nose = p;
                Pen red_pen = new Pen(Color.Red);
                g.DrawLine(red_pen, ii.faceTrack.EyeR.Value.X, ii.faceTrack.EyeR.Value.Y, ii.faceTrack.Nose.Value.X, ii.faceTrack.Nose.Value.Y);
                g.Dispose();
                pb.Invalidate();
                return;
            }

            // Clears the caller's field through ref, so the next click starts a new record.
            ii = null;
            Disp();
        }
        /// <summary>
        /// A 2 by 2 red control that can mark a point as a child; Disp and ShowTrackData clear such
        /// children.
        /// </summary>
        public static PictureBox CreateDefaultPoint()
        {
            PictureBox p = new PictureBox();
            p.Size = new Size(2, 2);
            p.BackColor = Color.Red;
            return p;
        }

        /// <summary>
        /// Needs EyeL, EyeR and Nose all set, because Nullable.Value throws on a missing one. After
        /// Calc it draws the eye line, the eye-to-nose line, a line from the eyes' midpoint to
        /// GetMiddleOfEyesAndNose, and a circle whose diameter is GetFaceBoundSize. Example: eyes
        /// at (100,80) and (140,80) with a size of 60 give a circle in the box at (90,50), 60 wide.
        /// </summary>
        private void ShowTrackData(PictureBox pb, ImageProcInfo ii)
        {
            FaceTrack ft = ii.faceTrack;
            ft.Calc();
            pb.Controls.Clear();
            Graphics g = Graphics.FromImage(pb.Image);
            Pen red_pen = new Pen(Color.Red);
            g.DrawLine(red_pen, ft.EyeL.Value.X, ft.EyeL.Value.Y, ft.EyeR.Value.X, ft.EyeR.Value.Y);
            g.DrawLine(red_pen, ft.EyeR.Value.X, ft.EyeR.Value.Y, ft.Nose.Value.X, ft.Nose.Value.Y);
            Point m = ft.GetMiddleOfEyes();
            Point m2 = ft.GetMiddleOfEyesAndNose();
            g.DrawLine(red_pen, m.X, m.Y, m2.X, m2.Y);
            Point center = new Point((int)((ft.EyeL.Value.X + ft.EyeR.Value.X) * 0.5), (int)((ft.EyeL.Value.Y + ft.EyeR.Value.Y) * 0.5));
            double r = ft.GetFaceBoundSize();
            g.DrawArc(red_pen, (float)(center.X - r / 2), (float)(center.Y - r / 2), (float)(r), (float)(r), 0, 360);

            g.Dispose();
            red_pen.Dispose();
            pb.Invalidate();
        }

        /// <summary>
        /// Source mode saves to FaceTrack.csv with the source list; dest mode saves to
        /// FaceTrackDest.csv with the destination list. Disp then redraws, which clears the marks.
        /// </summary>
        private void toolStripButtonSaveFaceTrack_Click(object sender, EventArgs e)
        {
            // A record still being marked (no nose yet) cannot be written, and writing it would
            // leave the track file cut short.
            if (m_LPicImageInfo == null || m_LPicImageInfo.faceTrack.Nose == null)
            {
                return;
            }
            if (faceViewMode == true)
            {
                DaldaLin.FileAccess.TrackDataFile.SaveFaceTrack(m_faceTrackDataPath, m_imageInfoList, m_LPicImageInfo);
            }
            else
            {
                DaldaLin.FileAccess.TrackDataFile.SaveFaceTrack(m_faceTrackDestDataPath, m_imageInfoDestList, m_LPicImageInfo);
            }
            Disp();
        }

        /// <summary>
        /// Linear scan that returns the first record whose MD5 string is ordinally equal to md5. It
        /// returns null for a null md5 or no match; with duplicate records the earlier one wins.
        /// </summary>
        private ImageProcInfo? SearchTrackData(List<ImageProcInfo> list, string? md5)
        {
            if (md5 == null)
            {
                System.Console.WriteLine("WARNING -- md5str is null.");
                return null;
            }
            foreach (ImageProcInfo ii in list)
            {
                if (ii.imageFile.GetMD5Str() == md5)
                {
                    return ii;
                }
            }
            return null;
        }

        /// <summary>
        /// Looks the left image up in the source list, even in dest mode, before drawing its marks
        /// on the overlay.
        /// </summary>
        private void toolStripButtonShowTrackPoint_Click(object sender, EventArgs e)
        {
            m_LPicImageInfo = SearchTrackData(m_imageInfoList, m_md5L);
            if (m_LPicImageInfo == null)
            {
                return;
            }
            ShowTrackData(m_pb_L_wrap, m_LPicImageInfo);
        }

        /// <summary>
        /// Same as the left save, for the right pane's record.
        /// </summary>
        private void toolStripRButtonSaveFaceTrack_Click(object sender, EventArgs e)
        {
            // A record still being marked (no nose yet) cannot be written, and writing it would
            // leave the track file cut short.
            if (m_RPicImageInfo == null || m_RPicImageInfo.faceTrack.Nose == null)
            {
                return;
            }
            if (faceViewMode == true)
            {
                DaldaLin.FileAccess.TrackDataFile.SaveFaceTrack(m_faceTrackDataPath, m_imageInfoList, m_RPicImageInfo);
            }
            else
            {
                DaldaLin.FileAccess.TrackDataFile.SaveFaceTrack(m_faceTrackDestDataPath, m_imageInfoDestList, m_RPicImageInfo);
            }
            Disp();
        }

        /// <summary>
        /// Looks the right image up in the source list and draws its marks on the right overlay.
        /// </summary>
        private void toolStripButtonShowTrackPointR_Click(object sender, EventArgs e)
        {
            m_RPicImageInfo = SearchTrackData(m_imageInfoList, m_md5R);
            if (m_RPicImageInfo == null)
            {
                return;
            }
            ShowTrackData(m_pb_R_wrap, m_RPicImageInfo);

        }

        private void ConvertCoordinates(PictureBox pic, out int X0, out int Y0, int x, int y)
        {
            int ClientH = pic.ClientSize.Height;
            int ClientW = pic.ClientSize.Width;
            int ImageH = pic.Image.Height;
            int ImageW = pic.Image.Width;
            X0 = x;
            Y0 = y;

            switch (pic.SizeMode)
            {
                case PictureBoxSizeMode.Normal:
                case PictureBoxSizeMode.AutoSize:
                    break;

                // 画像がPictureBoxの中央にあるとき（画像が切り取られているときあり）
                case PictureBoxSizeMode.CenterImage:
                    X0 = x - (ClientW - ImageW) / 2;
                    Y0 = y - (ClientH - ImageH) / 2;
                    break;

                // 画像が、水平(Horizontal)に引き伸ばされている
                case PictureBoxSizeMode.StretchImage:
                    X0 = (int)((float)(ImageW * x) / (float)ClientW);
                    Y0 = (int)((float)(ImageH * y) / (float)ClientH);
                    break;
                case PictureBoxSizeMode.Zoom:
                    float clientAspect = (float)ClientW / (float)ClientH;
                    float imageAspect = (float)ImageW / (float)ImageH;
                    if (clientAspect > imageAspect)
                    {
                        Y0 = (int)((float)(ImageH * y) / (float)ClientH);

                        float w = ImageW * ClientH / ImageH;
                        float xx = (ClientW - w) / 2;
                        X0 = (int)((x - xx) * (float)ImageH / (float)ClientH);
                    }
                    else
                    {
                        X0 = (int)((float)(ImageW * x) / (float)ClientW);

                        float h = ImageH * ClientW / ImageW;
                        float yy = (ClientH - h) / 2;
                        Y0 = (int)((y - yy) * (float)ImageW / (float)ClientW);
                    }
                    break;
            }
        }

        private void pictureBoxL_MouseClick(object sender, MouseEventArgs e)
        {
            // No record yet on the first click: AddPoint creates it.
            AddPoint(m_pb_L_wrap, m_md5L, m_LPicImageInfo?.imageFile.GetGuid(), ref m_LPicImageInfo, e.Location);
        }

        private void pictureBoxR_MouseClick(object sender, MouseEventArgs e)
        {
            AddPoint(m_pb_R_wrap, m_md5R, m_RPicImageInfo?.imageFile.GetGuid(), ref m_RPicImageInfo, e.Location);
        }

        /// <summary>
        /// Puts the body image in the right pane, lets MakeImageMontage render the face onto it
        /// using both panes, and saves the result to temp as faceMD5_bodyMD5.jpg. The pane is in
        /// AutoSize while the montage is made and is set back to Zoom only on success.
        /// </summary>
        private bool UpdateR(ImageProcInfo iiBody, ImageProcInfo iiFace)
        {
            // From here the right pane, Copy MD5 and later redraws all refer to the body image.
            m_md5R = iiBody.imageFile.GetMD5Str();
            LoadFaceTrackDest();
            Disp();
            pictureBoxR.SizeMode = PictureBoxSizeMode.AutoSize;
            bool colorCorrection = true;
            if (imageProc.MakeImageMontage(iiFace, iiBody, ref pictureBoxL, ref pictureBoxR, colorCorrection) == false)
            {
                return false;
            }
            // CreateDirectory does nothing when temp already exists.
            Directory.CreateDirectory("temp");
            SaveMontageImage(iiFace, iiBody, "temp\\");

            pictureBoxR.SizeMode = PictureBoxSizeMode.Zoom;
            return true;
        }

        private static IEnumerable GetFiles(string path)
        {
            if (!Directory.Exists(path))
                throw new DirectoryNotFoundException();

            var fileList = new List<FileInfo>();
            var allFiles = Directory.GetFiles(path, "*.*", SearchOption.AllDirectories);
            foreach (var file in allFiles)
            {
                fileList.Add(new FileInfo(file));
            }
            return fileList;
        }

        /// <summary>
        /// dir is a signed step, plus or minus simSkip. Source mode searches the destination list
        /// for a body matching the left face, starting from idxSimBody. Dest mode searches the
        /// source list for a face matching the left body, starting from idxSimFace. The index
        /// reached is stored whether or not there was a hit, so the next call resumes from it; each
        /// call is one AppProc search, and the timer repeats it.
        /// </summary>
        private void SearchSimular(int dir)
        {
            // no face や Source Image だと再検索できないので対応
            imRefL = imSrc;
            // The right pane shows the body; in source mode it comes from the destination list, in
            // dest mode it is the left record.
            imRefR = imDest;
            int idx;
            if (faceViewMode == true) 
            {
                ImageProcInfo? retii = null;
                if (AppProc.SearchSimularBody(dir, m_imageInfoDestList, idxSimBody, m_LPicImageInfo, out retii, out idx))
                {
                    UpdateR(retii, m_LPicImageInfo);
                    // On a hit the status shows the index; otherwise it shows the index reached so
                    // far.
                    statusStrip1.Items[0].Text = "ヒット idx=" + idx.ToString() + " / " + m_imageInfoDestList.Count;
                }
                else
                {
                    statusStrip1.Items[0].Text = "検索中 idx=" + idx.ToString() + " / " + m_imageInfoDestList.Count;
                }
                idxSimBody = idx;
            }
            else 
            {
                imageProc.Init();
                ImageProcInfo? retii = null;
                if (AppProc.SearchSimularFace(dir, m_imageInfoList, idxSimFace, m_LPicImageInfo, out retii, out idx))
                {
                    UpdateR(m_LPicImageInfo, retii);
                    statusStrip1.Items[0].Text = "ヒット idx=" + idx.ToString() + " / " + m_imageInfoDestList.Count;
                }
                else
                {
                    statusStrip1.Items[0].Text = "検索中 idx=" + idx.ToString() + " / " + m_imageInfoDestList.Count;
                }
                idxSimFace = idx;
            }
        }

        /// <summary>
        /// Sim+ runs one forward search step of simSkip.
        /// </summary>
        private void toolStripButtonSearchSimularL_Click(object sender, EventArgs e)
        {
            statusStrip1.Items[0].Text = "検索開始";
            SearchSimular(simSkip);
        }
        /// <summary>
        /// Also called by the timer on each tick while search mode is on.
        /// </summary>
        private void SearchSimularLPrevProc()
        {
            statusStrip1.Items[0].Text = "検索開始";
            SearchSimular(-simSkip);
        }
        private void SearchSimularLPrev_Click(object sender, EventArgs e)
        {
            SearchSimularLPrevProc();
        }

        /// <summary>
        /// Reloads FaceTrack.csv into the source list first, so faces saved since load can be
        /// searched.
        /// </summary>
        private void toolStripButtonSearchSimularFace_Click(object sender, EventArgs e)
        {
            statusStrip1.Items[0].Text = "検索開始";
            m_faceTrackDataPath = "FaceTrack.csv";
            DaldaLin.FileAccess.TrackDataFile.LoadTrackData(m_faceTrackDataPath, out m_imageInfoList);
            SearchSimular(simSkip);
        }

        /// <summary>
        /// Saves a copy of the right pane's current image as a JPEG named face MD5, underscore,
        /// body MD5. Nothing is saved when the pane is empty, and dirPath must already exist.
        /// </summary>
        private void SaveMontageImage(ImageProcInfo iiFace, ImageProcInfo iiBody, string dirPath)
        {
            if (pictureBoxR.Image == null)
            {
                return;
            }
            Bitmap bmp = new Bitmap(pictureBoxR.Image);
            bmp.Save(dirPath + iiFace.imageFile.GetMD5Str() + "_" + iiBody.imageFile.GetMD5Str() + ".jpg", ImageFormat.Jpeg);
            bmp.Dispose();
        }

        /// <summary>
        /// The face and body order follows the mode: in source mode the left record is the face, in
        /// dest mode the right record is.
        /// </summary>
        private void toolStripButtonSaveFitImageR_Click(object sender, EventArgs e)
        {
            if (faceViewMode == true)
            {
                SaveMontageImage(m_LPicImageInfo, m_RPicImageInfo, "temp\\");
            }
            else
            {
                SaveMontageImage(m_RPicImageInfo, m_LPicImageInfo, "temp\\");
            }
        }

        /// <summary>
        /// Jumps to the next image that has no face-track record yet.
        /// </summary>
        private void toolStripButtonFw_Click(object sender, EventArgs e)
        {
            SearchFwNoFtImage();
        }

        /// <summary>
        /// Moves the montage 4 px up (negative Y) and renders it again. In source mode the body is
        /// the destination record at idxSimBody; in dest mode the face is the source record at
        /// idxSimFace. The list indexer throws if that index is outside the list.
        /// </summary>
        private void toolStripButtonUp_Click(object sender, EventArgs e)
        {
            imageProc.AddPosY(-4);
            if (faceViewMode == true)
            {
                UpdateR(m_imageInfoDestList[idxSimBody], m_LPicImageInfo);
            }
            else
            {
                UpdateR(m_RPicImageInfo, m_imageInfoList[idxSimFace]);
            }
        }

        /// <summary>
        /// Moves it 4 px down, using the same records as the up button.
        /// </summary>
        private void toolStripButtonDw_Click(object sender, EventArgs e)
        {
            imageProc.AddPosY(4);
            if (faceViewMode == true)
            {
                UpdateR(m_imageInfoDestList[idxSimBody], m_LPicImageInfo);
            }
            else
            {
                UpdateR(m_RPicImageInfo, m_imageInfoList[idxSimFace]);
            }
        }

        /// <summary>
        /// Moves it 4 px left.
        /// </summary>
        private void toolStripButtonL_Click(object sender, EventArgs e)
        {
            imageProc.AddPosX(-4);
            if (faceViewMode == true)
            {
                UpdateR(m_imageInfoDestList[idxSimBody], m_LPicImageInfo);
            }
            else
            {
                UpdateR(m_RPicImageInfo, m_imageInfoList[idxSimFace]);
            }
        }

        /// <summary>
        /// Moves it 4 px right.
        /// </summary>
        private void toolStripButtonR_Click(object sender, EventArgs e)
        {
            imageProc.AddPosX(4);
            if (faceViewMode == true)
            {
                UpdateR(m_imageInfoDestList[idxSimBody], m_LPicImageInfo);
            }
            else
            {
                UpdateR(m_RPicImageInfo, m_imageInfoList[idxSimFace]);
            }
        }

        /// <summary>
        /// Scales the montage by 1.05 and renders it again, the same way as the arrow buttons.
        /// </summary>
        private void toolStripButtonPlus_Click(object sender, EventArgs e)
        {
            imageProc.Zoom(1.05);
            if (faceViewMode == true)
            {
                UpdateR(m_imageInfoDestList[idxSimBody], m_LPicImageInfo);
            }
            else
            {
                UpdateR(m_RPicImageInfo, m_imageInfoList[idxSimFace]);
            }
        }

        /// <summary>
        /// Scales by 0.95 and renders again.
        /// </summary>
        private void toolStripButtonMinus_Click(object sender, EventArgs e)
        {
            imageProc.Zoom(0.95);
            if (faceViewMode == true)
            {
                UpdateR(m_imageInfoDestList[idxSimBody], m_LPicImageInfo);
            }
            else
            {
                UpdateR(m_RPicImageInfo, m_imageInfoList[idxSimFace]);
            }
        }

        /// <summary>
        /// Each search call then moves 1 record; the backward search uses the negative.
        /// </summary>
        private void toolStripMenuItemSimSkip1_Click(object sender, EventArgs e)
        {
            simSkip = 1;
        }

        private void toolStripMenuItemSimSkip2_Click(object sender, EventArgs e)
        {
            simSkip = 2;
        }

        private void toolStripMenuItemSimSkip4_Click(object sender, EventArgs e)
        {
            simSkip = 4;
        }

        private void toolStripMenuItemSimSkip8_Click(object sender, EventArgs e)
        {
            simSkip = 8;
        }

        private void toolStripMenuItemSimSkip16_Click(object sender, EventArgs e)
        {
            simSkip = 16;
        }

        private void toolStripMenuItemSimSkip32_Click(object sender, EventArgs e)
        {
            simSkip = 32;
        }

        /// <summary>
        /// Left-button down stores the drag start on either the photo box or its overlay.
        /// </summary>
        private void pictureBoxR_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                pointDragEnter = new Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// On release the montage shifts by the drag distance. Example: down at (100,50) and up at
        /// (120,40) adds 20 to X and -10 to Y. Nothing is re-rendered until the next arrow, zoom or
        /// search.
        /// </summary>
        private void pictureBoxR_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                pointDragDrop = new Point(e.X, e.Y);
                imageProc.AddPosX(pointDragDrop.X - pointDragEnter.X);
                imageProc.AddPosY(pointDragDrop.Y - pointDragEnter.Y);
            }
        }

        /// <summary>
        /// Copies the left MD5; passing true keeps it on the clipboard after the application exits.
        /// </summary>
        private void copyMd5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(m_md5L, true);
        }

        private void copyMd5ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(m_md5R, true);
        }

        /// <summary>
        /// Puts the timer into search mode, so each 100 ms tick runs SearchSimular with minus
        /// simSkip, then starts the timer if it is stopped.
        /// </summary>
        private void toolStripButtonFaceSearchStart_Click(object sender, EventArgs e)
        {
            m_searchSimularLPrevEnable = true;
            timer.Interval = 100;
            if (timer.Enabled == false)
            {
                timer.Enabled = true;
            }
        }

        /// <summary>
        /// Stops the timer and leaves search mode, so Play steps images again.
        /// </summary>
        private void toolStripButtonFaceSearchStop_Click(object sender, EventArgs e)
        {
            if (timer.Enabled == true)
            {
                timer.Enabled = false;
            }
            m_searchSimularLPrevEnable = false;
        }

        /// <summary>
        /// The next search in either mode starts from the first record.
        /// </summary>
        private void toolStripButtonFaceSearchReset_Click(object sender, EventArgs e)
        {
            idxSimBody = 0;
            idxSimFace = 0;
        }

        private void toolStripButtonDispImages_Click(object sender, EventArgs e)
        {
            FormImageViewer frm = new FormImageViewer(imSrc, null);
            frm.Show();
        }

        /// <summary>
        /// Opens the working directory, which holds the track files and temp, with Process.Start.
        /// </summary>
        private void openExplorerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(Environment.CurrentDirectory);
        }

        /// <summary>
        /// Opens a viewer over temp, where UpdateR saves montages named with the face MD5, and
        /// passes the left record's MD5 to both the manager and the viewer.
        /// </summary>
        private void openDispWndByIDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_LPicImageInfo == null)
            {
                MessageBox.Show("画像付加情報がありません。");
                return;
            }
            string md5 = m_LPicImageInfo.imageFile.GetMD5Str();
            ImageManagerInterface im = new ImageFilesManager(Environment.CurrentDirectory + "\\temp", md5, false, true);
            FormImageViewer frm = new FormImageViewer(im, md5);
            frm.Md5KeySearch = md5;
            frm.Show();
        }

        /// <summary>
        /// Toggles between filling the panel and staying at the image size that InitPict set;
        /// undocked, panel1 scrolls the image at full size.
        /// </summary>
        private void toolStripButtonFitImage_Click(object sender, EventArgs e)
        {
            if (pictureBoxL.Dock == DockStyle.None)
            {
                pictureBoxL.Dock = DockStyle.Fill;
            }
            else
            {
                pictureBoxL.Dock = DockStyle.None;
            }
        }

        /// <summary>
        /// Same toggle for the right pane inside panel2.
        /// </summary>
        private void toolStripButtonFitB_Click(object sender, EventArgs e)
        {
            if (pictureBoxR.Dock == DockStyle.None)
            {
                pictureBoxR.Dock = DockStyle.Fill;
            }
            else
            {
                pictureBoxR.Dock = DockStyle.None;
            }
        }

        /// <summary>
        /// Undocks the left pane so it stays at the image's own size.
        /// </summary>
        private void toolStripButtonEditFaceTrack_Click(object sender, EventArgs e)
        {
            pictureBoxL.Dock = DockStyle.None;
        }

        private void DeleteTempFiles(string md5)
        {
            string[] tempfiles = Directory.GetFileSystemEntries("temp\\", "*" + md5 + "*.*");
            Console.WriteLine("file count : " + tempfiles.Length);
            foreach (string file in tempfiles)
            {
                Console.WriteLine("file path = " + file);
                File.Delete(file);
            }
        }

        private void tsmiDelete_Click(object sender, EventArgs e)
        {
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Left and Right step the cursor and redraw; returning true marks the key as handled, and
        /// other keys go to the base class.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left:
                    {
                        Prev();
                        Disp();
                        break;
                    }
                case Keys.Right:
                    {
                        Next();
                        Disp();
                        break;
                    }
                default:
                    {
                        return base.ProcessDialogKey(keyData);
                    }
            }
            return true;
        }

        /// <summary>
        /// Shows the working set in MB as bytes times 1e-6, so 250,000,000 bytes shows as 250MB;
        /// InitDisp clears the same label.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            System.Int64 nPhyMem = System.Environment.WorkingSet;
            toolStripStatusLabel1.Text = "使用メモリ:" + ((System.Int64)(nPhyMem * 1e-6)).ToString() + "MB";
        }

        /// <summary>
        /// Opens the left pane's current bitmap in its own window; nothing happens before an image
        /// is loaded.
        /// </summary>
        private void OpenInANewWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_imgL == null)
            {
                return;
            }
            FormOneImageDisp frm = new FormOneImageDisp(m_imgL);
            frm.Show();
        }

        private void pictureBoxL_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Double-clicking the left pane does the same as Open in a new window.
        /// </summary>
        private void pictureBoxL_DoubleClick(object sender, EventArgs e)
        {
            if (m_imgL == null)
            {
                return;
            }
            FormOneImageDisp frm = new FormOneImageDisp(m_imgL);
            frm.Show();
        }
        /// <summary>
        /// Each time the strip lays out, which adding thumbnails triggers, the form's layout is
        /// resumed with pending layout performed.
        /// </summary>
        private void panel3_Layout(object sender, LayoutEventArgs e)
        {
            this.ResumeLayout(true);
        }

        /// <summary>
        /// components owns the context menus and timer1, so disposing the form releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. splitContainer2 puts the image panes above the thumbnail panel3, and
        /// splitContainer1 splits the left and right panes. Each pane has a toolbar, an empty
        /// toolbar, a status strip and a scrolling panel. Each pane's status strip lists two labels
        /// before a progress bar, the two items SetFaceTrackDataStatus writes. timer1 starts
        /// enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImageProc));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.filefToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openExplorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSelFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSelDestFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDispImages = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxL = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyMd5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openDispWndByIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenInANewWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripL = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripL = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonFitImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMoveToA = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEditFaceTrack = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveFaceTrack = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonShowTrackPoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSearchSimularL = new System.Windows.Forms.ToolStripButton();
            this.SearchSimularLPrev = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButtonSimSkip = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItemSimSkip1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSimSkip2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSimSkip4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSimSkip8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSimSkip16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSimSkip32 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonFw = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFaceSearchStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFaceSearchStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonReset = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBoxR = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyMd5ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripR = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar2 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripR = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonFitB = new System.Windows.Forms.ToolStripButton();
            this.toolStripRButtonMoveToA = new System.Windows.Forms.ToolStripButton();
            this.toolStripRButtonSaveFaceTrack = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonShowTrackPointR = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveFitImageR = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSearchSimularFace = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDw = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonL = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonR = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPlus = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMinus = new System.Windows.Forms.ToolStripButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainer2).BeginInit();
            this.splitContainer2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxL)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.statusStripL.SuspendLayout();
            this.toolStripL.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxR)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.statusStripR.SuspendLayout();
            this.toolStripR.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filefToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1342, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // filefToolStripMenuItem
            // 
            this.filefToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openExplorerToolStripMenuItem,
            this.toolStripMenuItemExit});
            this.filefToolStripMenuItem.Name = "filefToolStripMenuItem";
            this.filefToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.filefToolStripMenuItem.Text = "File(&f)";
            // 
            // openExplorerToolStripMenuItem
            // 
            this.openExplorerToolStripMenuItem.Name = "openExplorerToolStripMenuItem";
            this.openExplorerToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.openExplorerToolStripMenuItem.Text = "Open Explorer";
            this.openExplorerToolStripMenuItem.Click += new System.EventHandler(this.openExplorerToolStripMenuItem_Click);
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            this.toolStripMenuItemExit.Size = new System.Drawing.Size(149, 22);
            this.toolStripMenuItemExit.Text = "(&E) Exit";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSelFolder,
            this.toolStripButtonSelDestFolder,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButtonDispImages});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1342, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonSelFolder
            // 
            this.toolStripButtonSelFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSelFolder.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSelFolder.Image")));
            this.toolStripButtonSelFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSelFolder.Name = "toolStripButtonSelFolder";
            this.toolStripButtonSelFolder.Size = new System.Drawing.Size(40, 22);
            this.toolStripButtonSelFolder.Text = "Open";
            this.toolStripButtonSelFolder.Click += new System.EventHandler(this.toolStripButtonSelFolder_Click);
            // 
            // toolStripButtonSelDestFolder
            // 
            this.toolStripButtonSelDestFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSelDestFolder.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSelDestFolder.Image")));
            this.toolStripButtonSelDestFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSelDestFolder.Name = "toolStripButtonSelDestFolder";
            this.toolStripButtonSelDestFolder.Size = new System.Drawing.Size(63, 22);
            this.toolStripButtonSelDestFolder.Text = "OpenDest";
            this.toolStripButtonSelDestFolder.Click += new System.EventHandler(this.toolStripButtonSelDestFolder_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(33, 22);
            this.toolStripButton1.Text = "Play";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "<";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "＞";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButtonDispImages
            // 
            this.toolStripButtonDispImages.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDispImages.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDispImages.Image")));
            this.toolStripButtonDispImages.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDispImages.Name = "toolStripButtonDispImages";
            this.toolStripButtonDispImages.Size = new System.Drawing.Size(59, 22);
            this.toolStripButtonDispImages.Text = "DispWnd";
            this.toolStripButtonDispImages.Click += new System.EventHandler(this.toolStripButtonDispImages_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 588);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1342, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 49);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.panel3);
            this.splitContainer2.Size = new System.Drawing.Size(1342, 539);
            this.splitContainer2.SplitterDistance = 395;
            this.splitContainer2.TabIndex = 4;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Controls.Add(this.statusStripL);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip2);
            this.splitContainer1.Panel1.Controls.Add(this.toolStripL);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.statusStripR);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip3);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripR);
            this.splitContainer1.Size = new System.Drawing.Size(1342, 395);
            this.splitContainer1.SplitterDistance = 675;
            this.splitContainer1.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pictureBoxL);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(671, 319);
            this.panel1.TabIndex = 6;
            // 
            // pictureBoxL
            // 
            this.pictureBoxL.BackColor = System.Drawing.Color.Black;
            this.pictureBoxL.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBoxL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxL.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxL.Name = "pictureBoxL";
            this.pictureBoxL.Size = new System.Drawing.Size(671, 319);
            this.pictureBoxL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxL.TabIndex = 3;
            this.pictureBoxL.TabStop = false;
            this.pictureBoxL.Click += new System.EventHandler(this.pictureBoxL_Click);
            this.pictureBoxL.DoubleClick += new System.EventHandler(this.pictureBoxL_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyMd5ToolStripMenuItem,
            this.openDispWndByIDToolStripMenuItem,
            this.tsmiDelete,
            this.OpenInANewWindowToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(196, 92);
            // 
            // copyMd5ToolStripMenuItem
            // 
            this.copyMd5ToolStripMenuItem.Name = "copyMd5ToolStripMenuItem";
            this.copyMd5ToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.copyMd5ToolStripMenuItem.Text = "Copy MD5 string";
            this.copyMd5ToolStripMenuItem.Click += new System.EventHandler(this.copyMd5ToolStripMenuItem_Click);
            // 
            // openDispWndByIDToolStripMenuItem
            // 
            this.openDispWndByIDToolStripMenuItem.Name = "openDispWndByIDToolStripMenuItem";
            this.openDispWndByIDToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.openDispWndByIDToolStripMenuItem.Text = "Open Disp Wnd by ID";
            this.openDispWndByIDToolStripMenuItem.Click += new System.EventHandler(this.openDispWndByIDToolStripMenuItem_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(195, 22);
            this.tsmiDelete.Text = "(&D) Delete";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // OpenInANewWindowToolStripMenuItem
            // 
            this.OpenInANewWindowToolStripMenuItem.Name = "OpenInANewWindowToolStripMenuItem";
            this.OpenInANewWindowToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.OpenInANewWindowToolStripMenuItem.Text = "&Open in a new window";
            this.OpenInANewWindowToolStripMenuItem.Click += new System.EventHandler(this.OpenInANewWindowToolStripMenuItem_Click);
            // 
            // statusStripL
            // 
            this.statusStripL.BackColor = System.Drawing.SystemColors.Control;
            this.statusStripL.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel4,
            this.toolStripProgressBar1});
            this.statusStripL.Location = new System.Drawing.Point(0, 369);
            this.statusStripL.Name = "statusStripL";
            this.statusStripL.Size = new System.Drawing.Size(671, 22);
            this.statusStripL.TabIndex = 5;
            this.statusStripL.Text = "statusStripL";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel2.Text = "toolStripStatusLabel2";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip2.Location = new System.Drawing.Point(0, 25);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(671, 25);
            this.toolStrip2.TabIndex = 8;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripL
            // 
            this.toolStripL.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripL.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonFitImage,
            this.toolStripButtonMoveToA,
            this.toolStripButtonEditFaceTrack,
            this.toolStripButtonSaveFaceTrack,
            this.toolStripButtonShowTrackPoint,
            this.toolStripButtonSearchSimularL,
            this.SearchSimularLPrev,
            this.toolStripSplitButtonSimSkip,
            this.toolStripButtonFw,
            this.toolStripButtonFaceSearchStart,
            this.toolStripButtonFaceSearchStop,
            this.toolStripButtonReset});
            this.toolStripL.Location = new System.Drawing.Point(0, 0);
            this.toolStripL.Name = "toolStripL";
            this.toolStripL.Size = new System.Drawing.Size(671, 25);
            this.toolStripL.TabIndex = 1;
            this.toolStripL.Text = "toolStrip2";
            // 
            // toolStripButtonFitImage
            // 
            this.toolStripButtonFitImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFitImage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFitImage.Image")));
            this.toolStripButtonFitImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFitImage.Name = "toolStripButtonFitImage";
            this.toolStripButtonFitImage.Size = new System.Drawing.Size(24, 22);
            this.toolStripButtonFitImage.Text = "Fit";
            this.toolStripButtonFitImage.Click += new System.EventHandler(this.toolStripButtonFitImage_Click);
            // 
            // toolStripButtonMoveToA
            // 
            this.toolStripButtonMoveToA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonMoveToA.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMoveToA.Image")));
            this.toolStripButtonMoveToA.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMoveToA.Name = "toolStripButtonMoveToA";
            this.toolStripButtonMoveToA.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonMoveToA.Text = "a";
            this.toolStripButtonMoveToA.Click += new System.EventHandler(this.toolStripButtonLMoveToA_Click);
            // 
            // toolStripButtonEditFaceTrack
            // 
            this.toolStripButtonEditFaceTrack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonEditFaceTrack.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonEditFaceTrack.Image")));
            this.toolStripButtonEditFaceTrack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEditFaceTrack.Name = "toolStripButtonEditFaceTrack";
            this.toolStripButtonEditFaceTrack.Size = new System.Drawing.Size(87, 22);
            this.toolStripButtonEditFaceTrack.Text = "Edit Face Track";
            this.toolStripButtonEditFaceTrack.Click += new System.EventHandler(this.toolStripButtonEditFaceTrack_Click);
            // 
            // toolStripButtonSaveFaceTrack
            // 
            this.toolStripButtonSaveFaceTrack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSaveFaceTrack.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSaveFaceTrack.Image")));
            this.toolStripButtonSaveFaceTrack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveFaceTrack.Name = "toolStripButtonSaveFaceTrack";
            this.toolStripButtonSaveFaceTrack.Size = new System.Drawing.Size(91, 22);
            this.toolStripButtonSaveFaceTrack.Text = "Save Face Track";
            this.toolStripButtonSaveFaceTrack.Click += new System.EventHandler(this.toolStripButtonSaveFaceTrack_Click);
            // 
            // toolStripButtonShowTrackPoint
            // 
            this.toolStripButtonShowTrackPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonShowTrackPoint.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShowTrackPoint.Image")));
            this.toolStripButtonShowTrackPoint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShowTrackPoint.Name = "toolStripButtonShowTrackPoint";
            this.toolStripButtonShowTrackPoint.Size = new System.Drawing.Size(101, 22);
            this.toolStripButtonShowTrackPoint.Text = "Show Track Point";
            this.toolStripButtonShowTrackPoint.Click += new System.EventHandler(this.toolStripButtonShowTrackPoint_Click);
            // 
            // toolStripButtonSearchSimularL
            // 
            this.toolStripButtonSearchSimularL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSearchSimularL.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSearchSimularL.Image")));
            this.toolStripButtonSearchSimularL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSearchSimularL.Name = "toolStripButtonSearchSimularL";
            this.toolStripButtonSearchSimularL.Size = new System.Drawing.Size(38, 22);
            this.toolStripButtonSearchSimularL.Text = "Sim+";
            this.toolStripButtonSearchSimularL.Click += new System.EventHandler(this.toolStripButtonSearchSimularL_Click);
            // 
            // SearchSimularLPrev
            // 
            this.SearchSimularLPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SearchSimularLPrev.Image = ((System.Drawing.Image)(resources.GetObject("SearchSimularLPrev.Image")));
            this.SearchSimularLPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SearchSimularLPrev.Name = "SearchSimularLPrev";
            this.SearchSimularLPrev.Size = new System.Drawing.Size(35, 22);
            this.SearchSimularLPrev.Text = "Sim-";
            this.SearchSimularLPrev.Click += new System.EventHandler(this.SearchSimularLPrev_Click);
            // 
            // toolStripSplitButtonSimSkip
            // 
            this.toolStripSplitButtonSimSkip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButtonSimSkip.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSimSkip1,
            this.toolStripMenuItemSimSkip2,
            this.toolStripMenuItemSimSkip4,
            this.toolStripMenuItemSimSkip8,
            this.toolStripMenuItemSimSkip16,
            this.toolStripMenuItemSimSkip32});
            this.toolStripSplitButtonSimSkip.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButtonSimSkip.Image")));
            this.toolStripSplitButtonSimSkip.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonSimSkip.Name = "toolStripSplitButtonSimSkip";
            this.toolStripSplitButtonSimSkip.Size = new System.Drawing.Size(64, 22);
            this.toolStripSplitButtonSimSkip.Text = "SimSkip";
            // 
            // toolStripMenuItemSimSkip1
            // 
            this.toolStripMenuItemSimSkip1.Name = "toolStripMenuItemSimSkip1";
            this.toolStripMenuItemSimSkip1.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemSimSkip1.Text = "1";
            this.toolStripMenuItemSimSkip1.Click += new System.EventHandler(this.toolStripMenuItemSimSkip1_Click);
            // 
            // toolStripMenuItemSimSkip2
            // 
            this.toolStripMenuItemSimSkip2.Name = "toolStripMenuItemSimSkip2";
            this.toolStripMenuItemSimSkip2.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemSimSkip2.Text = "2";
            this.toolStripMenuItemSimSkip2.Click += new System.EventHandler(this.toolStripMenuItemSimSkip2_Click);
            // 
            // toolStripMenuItemSimSkip4
            // 
            this.toolStripMenuItemSimSkip4.Name = "toolStripMenuItemSimSkip4";
            this.toolStripMenuItemSimSkip4.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemSimSkip4.Text = "4";
            this.toolStripMenuItemSimSkip4.Click += new System.EventHandler(this.toolStripMenuItemSimSkip4_Click);
            // 
            // toolStripMenuItemSimSkip8
            // 
            this.toolStripMenuItemSimSkip8.Name = "toolStripMenuItemSimSkip8";
            this.toolStripMenuItemSimSkip8.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemSimSkip8.Text = "8";
            this.toolStripMenuItemSimSkip8.Click += new System.EventHandler(this.toolStripMenuItemSimSkip8_Click);
            // 
            // toolStripMenuItemSimSkip16
            // 
            this.toolStripMenuItemSimSkip16.Name = "toolStripMenuItemSimSkip16";
            this.toolStripMenuItemSimSkip16.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemSimSkip16.Text = "16";
            this.toolStripMenuItemSimSkip16.Click += new System.EventHandler(this.toolStripMenuItemSimSkip16_Click);
            // 
            // toolStripMenuItemSimSkip32
            // 
            this.toolStripMenuItemSimSkip32.Name = "toolStripMenuItemSimSkip32";
            this.toolStripMenuItemSimSkip32.Size = new System.Drawing.Size(86, 22);
            this.toolStripMenuItemSimSkip32.Text = "32";
            this.toolStripMenuItemSimSkip32.Click += new System.EventHandler(this.toolStripMenuItemSimSkip32_Click);
            // 
            // toolStripButtonFw
            // 
            this.toolStripButtonFw.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFw.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFw.Image")));
            this.toolStripButtonFw.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFw.Name = "toolStripButtonFw";
            this.toolStripButtonFw.Size = new System.Drawing.Size(27, 22);
            this.toolStripButtonFw.Text = ">>";
            this.toolStripButtonFw.Click += new System.EventHandler(this.toolStripButtonFw_Click);
            // 
            // toolStripButtonFaceSearchStart
            // 
            this.toolStripButtonFaceSearchStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFaceSearchStart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFaceSearchStart.Image")));
            this.toolStripButtonFaceSearchStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFaceSearchStart.Name = "toolStripButtonFaceSearchStart";
            this.toolStripButtonFaceSearchStart.Size = new System.Drawing.Size(35, 22);
            this.toolStripButtonFaceSearchStart.Text = "Start";
            this.toolStripButtonFaceSearchStart.Click += new System.EventHandler(this.toolStripButtonFaceSearchStart_Click);
            // 
            // toolStripButtonFaceSearchStop
            // 
            this.toolStripButtonFaceSearchStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFaceSearchStop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFaceSearchStop.Image")));
            this.toolStripButtonFaceSearchStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFaceSearchStop.Name = "toolStripButtonFaceSearchStop";
            this.toolStripButtonFaceSearchStop.Size = new System.Drawing.Size(35, 22);
            this.toolStripButtonFaceSearchStop.Text = "Stop";
            this.toolStripButtonFaceSearchStop.Click += new System.EventHandler(this.toolStripButtonFaceSearchStop_Click);
            // 
            // toolStripButtonReset
            // 
            this.toolStripButtonReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonReset.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonReset.Image")));
            this.toolStripButtonReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonReset.Name = "toolStripButtonReset";
            this.toolStripButtonReset.Size = new System.Drawing.Size(39, 22);
            this.toolStripButtonReset.Text = "Reset";
            this.toolStripButtonReset.Click += new System.EventHandler(this.toolStripButtonFaceSearchReset_Click);
            // 
            // panel2
            // 
            this.panel2.AllowDrop = true;
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.pictureBoxR);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(659, 319);
            this.panel2.TabIndex = 8;
            // 
            // pictureBoxR
            // 
            this.pictureBoxR.BackColor = System.Drawing.Color.Black;
            this.pictureBoxR.ContextMenuStrip = this.contextMenuStrip2;
            this.pictureBoxR.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxR.Name = "pictureBoxR";
            this.pictureBoxR.Size = new System.Drawing.Size(200, 320);
            this.pictureBoxR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxR.TabIndex = 3;
            this.pictureBoxR.TabStop = false;
            this.pictureBoxR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxR_MouseDown);
            this.pictureBoxR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxR_MouseUp);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyMd5ToolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(163, 26);
            // 
            // copyMd5ToolStripMenuItem1
            // 
            this.copyMd5ToolStripMenuItem1.Name = "copyMd5ToolStripMenuItem1";
            this.copyMd5ToolStripMenuItem1.Size = new System.Drawing.Size(162, 22);
            this.copyMd5ToolStripMenuItem1.Text = "Copy MD5 string";
            this.copyMd5ToolStripMenuItem1.Click += new System.EventHandler(this.copyMd5ToolStripMenuItem1_Click);
            // 
            // statusStripR
            // 
            this.statusStripR.BackColor = System.Drawing.SystemColors.Control;
            this.statusStripR.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel5,
            this.toolStripProgressBar2});
            this.statusStripR.Location = new System.Drawing.Point(0, 369);
            this.statusStripR.Name = "statusStripR";
            this.statusStripR.Size = new System.Drawing.Size(659, 22);
            this.statusStripR.TabIndex = 7;
            this.statusStripR.Text = "statusStrip3";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel3.Text = "toolStripStatusLabel3";
            // 
            // toolStripProgressBar2
            // 
            this.toolStripProgressBar2.Name = "toolStripProgressBar2";
            this.toolStripProgressBar2.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStrip3
            // 
            this.toolStrip3.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip3.Location = new System.Drawing.Point(0, 25);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(659, 25);
            this.toolStrip3.TabIndex = 10;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // toolStripR
            // 
            this.toolStripR.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripR.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonFitB,
            this.toolStripRButtonMoveToA,
            this.toolStripRButtonSaveFaceTrack,
            this.toolStripButtonShowTrackPointR,
            this.toolStripButtonSaveFitImageR,
            this.toolStripButtonSearchSimularFace,
            this.toolStripButtonUp,
            this.toolStripButtonDw,
            this.toolStripButtonL,
            this.toolStripButtonR,
            this.toolStripButtonPlus,
            this.toolStripButtonMinus});
            this.toolStripR.Location = new System.Drawing.Point(0, 0);
            this.toolStripR.Name = "toolStripR";
            this.toolStripR.Size = new System.Drawing.Size(659, 25);
            this.toolStripR.TabIndex = 1;
            this.toolStripR.Text = "a";
            // 
            // toolStripButtonFitB
            // 
            this.toolStripButtonFitB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFitB.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFitB.Image")));
            this.toolStripButtonFitB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFitB.Name = "toolStripButtonFitB";
            this.toolStripButtonFitB.Size = new System.Drawing.Size(24, 22);
            this.toolStripButtonFitB.Text = "Fit";
            this.toolStripButtonFitB.Click += new System.EventHandler(this.toolStripButtonFitB_Click);
            // 
            // toolStripRButtonMoveToA
            // 
            this.toolStripRButtonMoveToA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripRButtonMoveToA.Image = ((System.Drawing.Image)(resources.GetObject("toolStripRButtonMoveToA.Image")));
            this.toolStripRButtonMoveToA.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRButtonMoveToA.Name = "toolStripRButtonMoveToA";
            this.toolStripRButtonMoveToA.Size = new System.Drawing.Size(23, 22);
            this.toolStripRButtonMoveToA.Text = "a";
            this.toolStripRButtonMoveToA.Click += new System.EventHandler(this.toolStripButtonRMoveToA_Click);
            // 
            // toolStripRButtonSaveFaceTrack
            // 
            this.toolStripRButtonSaveFaceTrack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripRButtonSaveFaceTrack.Image = ((System.Drawing.Image)(resources.GetObject("toolStripRButtonSaveFaceTrack.Image")));
            this.toolStripRButtonSaveFaceTrack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRButtonSaveFaceTrack.Name = "toolStripRButtonSaveFaceTrack";
            this.toolStripRButtonSaveFaceTrack.Size = new System.Drawing.Size(91, 22);
            this.toolStripRButtonSaveFaceTrack.Text = "Save Face Track";
            this.toolStripRButtonSaveFaceTrack.Click += new System.EventHandler(this.toolStripRButtonSaveFaceTrack_Click);
            // 
            // toolStripButtonShowTrackPointR
            // 
            this.toolStripButtonShowTrackPointR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonShowTrackPointR.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShowTrackPointR.Image")));
            this.toolStripButtonShowTrackPointR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShowTrackPointR.Name = "toolStripButtonShowTrackPointR";
            this.toolStripButtonShowTrackPointR.Size = new System.Drawing.Size(101, 22);
            this.toolStripButtonShowTrackPointR.Text = "Show Track Point";
            this.toolStripButtonShowTrackPointR.Click += new System.EventHandler(this.toolStripButtonShowTrackPointR_Click);
            // 
            // toolStripButtonSaveFitImageR
            // 
            this.toolStripButtonSaveFitImageR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSaveFitImageR.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSaveFitImageR.Image")));
            this.toolStripButtonSaveFitImageR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveFitImageR.Name = "toolStripButtonSaveFitImageR";
            this.toolStripButtonSaveFitImageR.Size = new System.Drawing.Size(80, 22);
            this.toolStripButtonSaveFitImageR.Text = "SaveFitImage";
            this.toolStripButtonSaveFitImageR.Click += new System.EventHandler(this.toolStripButtonSaveFitImageR_Click);
            // 
            // toolStripButtonSearchSimularFace
            // 
            this.toolStripButtonSearchSimularFace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSearchSimularFace.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSearchSimularFace.Image")));
            this.toolStripButtonSearchSimularFace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSearchSimularFace.Name = "toolStripButtonSearchSimularFace";
            this.toolStripButtonSearchSimularFace.Size = new System.Drawing.Size(114, 22);
            this.toolStripButtonSearchSimularFace.Text = "Search Simular Face";
            this.toolStripButtonSearchSimularFace.Click += new System.EventHandler(this.toolStripButtonSearchSimularFace_Click);
            // 
            // toolStripButtonUp
            // 
            this.toolStripButtonUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonUp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUp.Image")));
            this.toolStripButtonUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUp.Name = "toolStripButtonUp";
            this.toolStripButtonUp.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUp.Text = "↑";
            this.toolStripButtonUp.Click += new System.EventHandler(this.toolStripButtonUp_Click);
            // 
            // toolStripButtonDw
            // 
            this.toolStripButtonDw.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDw.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDw.Image")));
            this.toolStripButtonDw.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDw.Name = "toolStripButtonDw";
            this.toolStripButtonDw.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDw.Text = "↓";
            this.toolStripButtonDw.Click += new System.EventHandler(this.toolStripButtonDw_Click);
            // 
            // toolStripButtonL
            // 
            this.toolStripButtonL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonL.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonL.Image")));
            this.toolStripButtonL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonL.Name = "toolStripButtonL";
            this.toolStripButtonL.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonL.Text = "←";
            this.toolStripButtonL.Click += new System.EventHandler(this.toolStripButtonL_Click);
            // 
            // toolStripButtonR
            // 
            this.toolStripButtonR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonR.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonR.Image")));
            this.toolStripButtonR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonR.Name = "toolStripButtonR";
            this.toolStripButtonR.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonR.Text = "→";
            this.toolStripButtonR.Click += new System.EventHandler(this.toolStripButtonR_Click);
            // 
            // toolStripButtonPlus
            // 
            this.toolStripButtonPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonPlus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPlus.Image")));
            this.toolStripButtonPlus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPlus.Name = "toolStripButtonPlus";
            this.toolStripButtonPlus.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPlus.Text = "+";
            this.toolStripButtonPlus.Click += new System.EventHandler(this.toolStripButtonPlus_Click);
            // 
            // toolStripButtonMinus
            // 
            this.toolStripButtonMinus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonMinus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMinus.Image")));
            this.toolStripButtonMinus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMinus.Name = "toolStripButtonMinus";
            this.toolStripButtonMinus.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonMinus.Text = "-";
            this.toolStripButtonMinus.Click += new System.EventHandler(this.toolStripButtonMinus_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1342, 140);
            this.panel3.TabIndex = 0;
            this.panel3.Layout += new System.Windows.Forms.LayoutEventHandler(this.panel3_Layout);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel4.Text = "toolStripStatusLabel4";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel5.Text = "toolStripStatusLabel5";
            // 
            // FormImageProc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(1342, 610);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormImageProc";
            this.ShowIcon = false;
            this.Text = "Image Proc";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxL)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStripL.ResumeLayout(false);
            this.statusStripL.PerformLayout();
            this.toolStripL.ResumeLayout(false);
            this.toolStripL.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxR)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.statusStripR.ResumeLayout(false);
            this.statusStripR.PerformLayout();
            this.toolStripR.ResumeLayout(false);
            this.toolStripR.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

/*
 * Shows two images from one collection side by side, with a thumbnail strip below, and lets the
 * user place, view and save a three-point face anchor (left eye, right eye, nose) on the left
 * image. Load reads the anchors of the source and destination image sets into two lists. After the
 * shared DispImages cursor moves, SetPath takes the current image for the left pane and the next
 * one for the right, the panes are matched to anchor entries by md5, and Disp redraws both panes
 * and rebuilds the strip when the index or direction changed. A similarity search walks the other
 * anchor list from a saved position and has ImageProc build a face and body montage in the right
 * pane, which the nudge, zoom and drag controls rebuild. The cursor and the strip's last index and
 * direction are static, so a new window replaces them for every open one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DaldaLin.DB;
using DaldaLin.Project;

namespace DaldaLin
{
    public partial class FormImageProc : Form
    {
        /// <summary>
        /// Project whose selected source and destination table sets and filters are used to load
        /// and save anchors.
        /// </summary>
        ProjectInfo prj;

        /// <summary>
        /// Image managers that return pictures by md5; the source one also serves the thumbnails by
        /// collection index.
        /// </summary>
        ImageManagerInterface imSrc;
        ImageManagerInterface imDest;

        /// <summary>
        /// The managers Disp reads the left and right panes from. SearchSimular points the right
        /// one at the destination manager, and the navigation buttons and SetPath point them back
        /// at the source.
        /// </summary>
        ImageManagerInterface imRefL;
        ImageManagerInterface imRefR;

        /// <summary>
        /// The most recently built form, which the static code uses to reach the strip panel
        /// through BeginInvoke.
        /// </summary>
        static FormImageProc instance;

        /// <summary>
        /// Matches ControlsAdd, so a control can be handed to the UI thread through BeginInvoke.
        /// </summary>
        private delegate void ControlAddDelegate(Control ctr);

        /// <summary>
        /// Drives MyClock once enabled, by Play or Start. It is separate from timer1, which only
        /// refreshes the memory label.
        /// </summary>
        Timer timer = new Timer();
        /// <summary>
        /// Static cursor over the source collection, holding the current index and the direction of
        /// the last move. Moves made while the strip is built run under a lock on this object.
        /// </summary>
        static DispImages dispImages;


        /// <summary>
        /// Index and direction the thumbnail strip was last built for. Disp and LoadImages compare
        /// them with the cursor to skip a rebuild; the constructor resets the index to -1.
        /// </summary>
        static int idxPrev = -1;
        static int dirPrev = 1;

        /// <summary>
        /// Keys of the images in the left and right panes, set by SetPath; UpdateR also replaces
        /// the right md5. A null md5 makes InitPict leave the pane unloaded and SearchTrackData
        /// return null.
        /// </summary>
        string m_md5L = null;
        string m_md5R = null;
        string m_guidL = null;
        string m_guidR = null;

        /// <summary>
        /// Bitmaps now shown in the panes. InitPict disposes the old one before loading the next,
        /// and the left one is handed to FormOneImageDisp.
        /// </summary>
        Image m_imgL = null;
        Image m_imgR = null;

        /// <summary>
        /// Transparent boxes docked over each pane, created in Form1_Load. They take the mouse
        /// clicks and carry a blank bitmap of the image's size, so anchor marks are drawn over the
        /// picture without touching it.
        /// </summary>
        private PictureBox m_pb_L_wrap = null;
        private PictureBox m_pb_R_wrap = null;

        /// <summary>
        /// Anchor entries read from the source set; the left pane, and in face view the right pane,
        /// look up their track here.
        /// </summary>
        private List<ImageProcInfo> m_imageInfoList = new List<ImageProcInfo>();

        /// <summary>
        /// Anchor entries matched to the left and right md5, or null when that image has none.
        /// AddPoint builds the left one point by point while editing.
        /// </summary>
        private ImageProcInfo m_LPicImageInfo = null;
        private ImageProcInfo m_RPicImageInfo = null;

        /// <summary>
        /// Anchor entries read from the destination set, searched for bodies in face view.
        /// </summary>
        private List<ImageProcInfo> m_imageInfoDestList = new List<ImageProcInfo>();
        /// <summary>
        /// When true the left image is the face and the search looks for a body in the destination
        /// list; when false the left image is the body and the source list is searched for a face.
        /// </summary>
        private bool faceViewMode = true;

        /// <summary>
        /// Positions in the destination and source lists where the next search continues. AppProc
        /// hands back the new value; InitDisp and Reset set them to 0, and the nudge buttons use
        /// them to find the last match.
        /// </summary>
        int idxSimBody = 0;
        int idxSimFace = 0;
        /// <summary>
        /// Step passed to SearchSimular; a backward search uses its negative, so a step of 4 gives
        /// -4.
        /// </summary>
        int simSkip = 1;

        /// <summary>
        /// Holds the montage's position offset and zoom; Init clears them whenever the left image
        /// changes.
        /// </summary>
        ImageProc imageProc;
        /// <summary>
        /// Where the left button went down and up on the right pane. Their difference shifts the
        /// montage.
        /// </summary>
        private Point pointDragEnter;
        private Point pointDragDrop;

        /// <summary>
        /// Chooses what MyClock does on each tick: a backward search step when true, the next image
        /// otherwise.
        /// </summary>
        private bool m_searchSimularLPrevEnable = false;

        /// <summary>
        /// True from Edit Anchor Point until the nose is placed; while set, clicks on the left
        /// overlay add anchor points. colorCorrection is passed to MakeImageMontage on each
        /// rebuild.
        /// </summary>
        private bool editAnchorPoint = false;
        private bool colorCorrection = false;

        /// <summary>
        /// The statics are set before InitializeComponent, so this window takes over the shared
        /// cursor and strip state from any earlier one. The renderer is assigned afterwards,
        /// because the strips exist only once InitializeComponent has run.
        /// </summary>
        public FormImageProc(ProjectInfo prj, ImageDbManager imSrc, ImageDbManager imDest)
        {
            Dark.Net.DarkNet.Instance.SetWindowThemeForms(this, Dark.Net.Theme.Dark);
            instance = this;
            this.prj = prj;
            this.imSrc = imSrc;
            this.imDest = imDest;
            dispImages = new DispImages(imSrc);
            // The strip state is static too: reset, so the first Disp of this window builds it.
            idxPrev = -1;
            imRefL = imSrc;
            imRefR = imSrc;

            InitializeComponent();

            BradaNix.Themes.Renderers.ProfessionalRenderer professionalRenderer;
            // One renderer object is shared by all six tool and status strips.
            professionalRenderer = new BradaNix.Themes.Renderers.ProfessionalRenderer(Color.FromArgb(241, 241, 241), new BradaNix.Themes.ColorTables.WindowsDarkColorTable());

            this.toolStrip1.Renderer = professionalRenderer;
            this.toolStripL.Renderer = professionalRenderer;
            this.toolStripR.Renderer = professionalRenderer;
            this.statusStrip1.Renderer = professionalRenderer;
            this.statusStripL.Renderer = professionalRenderer;
            this.statusStripR.Renderer = professionalRenderer;

            // Clears the designer's placeholder text from the two labels of the main status strip.
            toolStripStatusLabel1.Text = "";
            toolStripStatusLabel6.Text = "";
        }
        
        /// <summary>
        /// AnchorDataのロード
        /// </summary>
        /// <param name="tbaset"></param>
        /// <param name="flt"></param>
        /// <param name="imageProcList"></param>
        private static void LoadAnchor(
            TbaSet_Image tbaset,
            FilterInfo flt,
            out List<ImageProcInfo> imageProcList
            )
        {
            // The list is always new, so the caller's earlier list is replaced rather than merged.
            imageProcList = new List<ImageProcInfo>();

            List<ListViewRecord> recList;
            // Gets the image records that pass the filter; the anchors of each are then read by
            // the record's image guid.
            tbaset.vw_lv.SelectAll(flt, string.Empty, false, null, null, null, out recList);

            foreach (ListViewRecord rec in recList)
            {
                //記録 anchor 情報

                List<TbAnchorRecord> ancList = null;
                // Each anchor row found here becomes at most one entry, keyed by its own target
                // guid and that target's md5.
                tbaset.tba_Anchor.Select(rec.img_rec.guid, out ancList);

                foreach (TbAnchorRecord anc in ancList)
                {
                    string md5 = null;

                    // An anchor whose target image has no md5 in the image table is skipped. If an
                    // image carries several face anchors, several entries share its md5, and
                    // SearchTrackData returns the first.
                    if (!tbaset.tba_image.SelectMd5ByGuid(anc.target_guid, out md5))
                    {
                        continue;
                    }

                    ImageFile imgFile = new ImageFile(md5, anc.target_guid);

                    // Only anchor type P3_Face_EEN is read, as a face track. Points 0, 1 and 2 are
                    // the left eye, right eye and nose. SaveFaceTrack writes the same layout, so
                    // the two must change together.
                    if (anc.anchor_type == (long)TbAnchorRecord.AnchorType.P3_Face_EEN)
                    {
                        //face track

                        FaceTrack ft = new FaceTrack(anc.target_guid);
                        // Stored coordinates are cast to int, dropping any fractional part.
                        ft.EyeL = new Point((int)anc.point_0_x, (int)anc.point_0_y);
                        ft.EyeR = new Point((int)anc.point_1_x, (int)anc.point_1_y);
                        ft.Nose = new Point((int)anc.point_2_x, (int)anc.point_2_y);

                        ImageProcInfo ii = new ImageProcInfo();
                        ii.imageFile = imgFile;
                        ii.faceTrack = ft;
                        imageProcList.Add(ii);
                    }
                }
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The wait cursor covers overlay creation, both anchor loads and the first display,
            // and the previous cursor is put back at the end.
            Cursor previousCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //---
            this.pictureBoxL.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxR.BackColor = System.Drawing.Color.Transparent;

            //L
            this.m_pb_L_wrap = new PictureBox();
            this.m_pb_L_wrap.MouseClick += new MouseEventHandler(this.pictureBoxL_MouseClick);
            this.m_pb_L_wrap.Parent = this.pictureBoxL;
            this.m_pb_L_wrap.BackColor = System.Drawing.Color.Transparent;
            this.m_pb_L_wrap.Dock = DockStyle.Fill;
            this.pictureBoxL.Controls.Add(this.m_pb_L_wrap);

            //R
            this.m_pb_R_wrap = new PictureBox();
            this.m_pb_R_wrap.MouseClick += new MouseEventHandler(this.pictureBoxR_MouseClick);
            this.m_pb_R_wrap.BackColor = System.Drawing.Color.Transparent;
            this.m_pb_R_wrap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxR.Controls.Add(this.m_pb_R_wrap);

            // Created before the first display, because InitDisp and the montage code call it.
            imageProc = new ImageProc();
            imageProc.Init();

            // Filters are looked up by each set's image table name. Both lists must be loaded
            // before UpdateDispImage, which matches the panes against the source list.
            LoadAnchor(prj.sel_tbaset_src, prj.filters[prj.sel_tbaset_src.tba_image.TableName], out m_imageInfoList);
            LoadAnchor(prj.sel_tbaset_dest, prj.filters[prj.sel_tbaset_dest.tba_image.TableName], out m_imageInfoDestList);

            UpdateDispImage();

            this.Focus();
            Cursor.Current = previousCursor;
        }

        /// <summary>
        /// Sets both left boxes to Zoom, reads the pane keys, matches their tracks and draws. The
        /// tick handler is attached here, but the timer stays disabled until Play or Start enables
        /// it.
        /// </summary>
        private void UpdateDispImage()
        {
            this.pictureBoxL.SizeMode = PictureBoxSizeMode.Zoom;
            this.m_pb_L_wrap.SizeMode = PictureBoxSizeMode.Zoom;

            SetPath();

            LoadFaceTrack();

            Disp();

            this.timer.Tick += new EventHandler(this.MyClock);
            this.timer.Interval = 100;
        }

        /// <summary>
        /// Each tick is either one backward similarity step or an advance to the next image
        /// followed by a redraw.
        /// </summary>
        public void MyClock(object sender, EventArgs e)
        {
            if (m_searchSimularLPrevEnable == true)
            {
                SearchSimularLPrevProc();
            }
            else
            {
                this.Next();
                this.Disp();
            }
        }

        /// <summary>
        /// Play toggles the slideshow timer; with the search flag clear, each tick steps to the
        /// next image.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (this.timer.Enabled == true)
            {
                this.timer.Enabled = false;
            }
            else
            {
                this.timer.Enabled = true;
            }
        }

        /// <summary>
        /// Reads keys from the cursor without moving it.
        /// </summary>
        private void SetPath()
        {
            m_md5L = dispImages.GetImageMd5();
            m_guidL = dispImages.GetImageGuid();

            // The right pane always shows the image that follows the left one in the collection,
            // so it reads from the source manager again after a similarity search.
            m_md5R = dispImages.GetNextImageMd5();
            imRefR = imSrc;
            m_guidR = dispImages.GetNextImageGuid();
        }

        /// <summary>
        /// Items[0] and Items[1] of the given strip are its md5 label and its anchor label. With an
        /// entry, the md5 comes from the entry and the anchor label turns red if the track is
        /// missing; with none, the md5 argument is shown and the label turns gray.
        /// </summary>
        private void SetFaceTrackDataStatus(
            string md5,
            ImageProcInfo ii,
            ref StatusStrip strip)
        {
            if (ii != null)
            {
                strip.Items[0].Text = ii.imageFile.GetMD5Str();
                strip.Items[0].BackColor = Color.LightGray;
                if (ii.faceTrack == null)
                {
                    strip.Items[1].Text = "no anchor data";
                    strip.Items[1].BackColor = Color.Red;
                }
                else
                {
                    strip.Items[1].Text = "found anchor data";
                    strip.Items[1].BackColor = SystemColors.Control;
                }
            }
            else
            {
                strip.Items[0].Text = md5;
                strip.Items[0].BackColor = Color.LightGray;
                strip.Items[1].Text = "no anchor data";
                strip.Items[1].BackColor = Color.Gray;
            }
        }

        /// <summary>
        /// Refreshes both pane status strips from the current entries; a null entry gives the gray
        /// "no anchor data" state.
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
        /// In face view both panes show source images, so both are matched against the source list.
        /// </summary>
        private void LoadFaceTrack()
        {
            m_LPicImageInfo = SearchTrackData(m_imageInfoList, m_md5L);
            m_RPicImageInfo = SearchTrackData(m_imageInfoList, m_md5R);
        }

        /// <summary>
        /// In face view the right pane holds a body from the destination list. Otherwise both panes
        /// are matched against the destination list.
        /// </summary>
        private void LoadFaceTrackDest()
        {
            if (faceViewMode == true)
            {
                m_LPicImageInfo = SearchTrackData(m_imageInfoList, m_md5L);
                m_RPicImageInfo = SearchTrackData(m_imageInfoDestList, m_md5R);
            }
            else
            {
                m_LPicImageInfo = SearchTrackData(m_imageInfoDestList, m_md5L);
                m_RPicImageInfo = SearchTrackData(m_imageInfoDestList, m_md5R);
            }
        }

        /// <summary>
        /// Steps forward until the current image has no anchor entry, trying at most GetImageCount
        /// steps. For example, if the next two images have anchors and the third does not, the loop
        /// ends after three Next calls; the panes are then reloaded there.
        /// </summary>
        private void SearchFwNoFtImage()
        {
            int maxCnt = dispImages.GetImageCount();
            int idx = dispImages.GetImageIndex();

            for (int cnt=0;cnt<maxCnt;cnt++)
            {
                dispImages.Next();
                ImageProcInfo ii = SearchTrackData(m_imageInfoList, dispImages.GetImageMd5());
                if (ii == null)
                {
                    break;
                }
            }

            this.InitDisp();
            this.Disp();
        }

        /// <summary>
        /// Clears the status labels, the search positions and the montage state, since they all
        /// belong to the previous left image, then reloads the pane keys and their tracks for the
        /// current mode.
        /// </summary>
        void InitDisp()
        {
            toolStripStatusLabel1.Text = "";
            toolStripStatusLabel6.Text = "";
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
        /// The lock keeps the cursor move and the key reads from interleaving with a thumbnail
        /// build that walks the same cursor.
        /// </summary>
        void Next()
        {
            lock (dispImages)
            {
                dispImages.Next();
                InitDisp();
            }
        }

        void Prev()
        {
            lock (dispImages)
            {
                dispImages.Prev();
                InitDisp();
            }
        }

        private static Image LoadImage(string fpath)
        {
            Image img = null;

            if (fpath != null)
            {
                img = ImageProc.CreateImage(fpath);
            }
            return img;
        }
        
        /// <summary>
        /// Returns false and skips loading when md5 is null or the manager has no image; in the
        /// second case the old bitmaps are already disposed and the pane stays empty. Otherwise the
        /// result is a new Bitmap copied from the manager's image, so disposing it later leaves the
        /// manager's object alone.
        /// </summary>
        bool InitPict(ImageManagerInterface im, ref PictureBox pict, ref Image img, string md5, ref ImageProcInfo ii)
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

            // An undocked box is moved back to the scrolling panel's top-left corner.
            pict.Location = new Point(0, 0);

            var val = im.GetImage(md5);
            if (val == null) { return false; }
            img = new Bitmap(val);

            // SetII receives the bitmap and the entry by ref, so the box is sized to whatever img
            // holds after the call.
            ImageProc.SetII(ref img, ref ii);


            pict.Size = img.Size;
            pict.Image = img;
            return true;
        }

        /// <summary>
        /// The clicked thumbnail's Tag holds the collection index set by LoadImages. Selecting with
        /// direction 0 changes the cursor's direction, so Disp rebuilds the strip unless it was
        /// last built for that same index and direction.
        /// </summary>
        private void pb_thumbnail_Click(object sender, EventArgs e)
        {
            imageProc.Init();
            dispImages.Select((int)((PictureBox)sender).Tag, 0);
            SetPath();
            this.LoadFaceTrack();
            Disp();
        }

        /// <summary>
        /// The bar's value is used as the collection index and the direction is set to +1, so the
        /// strip is rebuilt forward from that image.
        /// </summary>
        public void DispImagesScrollBarHScroll(Object sender, ScrollEventArgs e)
        {
            if (sender == null) return;

            Console.WriteLine("水平方向にスクロールされました" + ((HScrollBar)sender).Value);
            dispImages.Select(((HScrollBar)sender).Value, +1);
            // The panes follow the new current index, as after a thumbnail click.
            SetPath();
            this.LoadFaceTrack();
            Disp();
        }

        /// <summary>
        /// Adds a control to the strip panel and hooks it to the thumbnail click handler; null is
        /// ignored.
        /// </summary>
        public void ControlsAdd(Control ctr)
        {
            if (ctr != null)
            {
                ctr.Click += new EventHandler(pb_thumbnail_Click);
                panel3.Controls.Add(ctr);
                this.panel3.Invalidate();
            }
        }

        static void LoadImages(Object o)
        {
            ImageManagerInterface im = (ImageManagerInterface)o;
            int cIdx = dispImages.GetImageIndex();
            int dir = dispImages.Direction;

            if ((idxPrev == cIdx) && (dirPrev == dir))
            {
                return;
            }
            if (dispImages.GetImageCount() == 0)
            {
                return;
            }

            lock (dispImages)
            {
                int w = 96;
                int h = 128;

                if (dir < 0)
                {
                    for (int i = 0; i < 20; ++i)
                    {
                        dispImages.Prev();
                    }
                }
                for (int i = 0; i < 20; ++i)
                {
                    Image img = im.GetImage(dispImages.GetImageIndex(), 64);
                    if (img == null)
                    {
                        img = im.GetImage(dispImages.GetImageIndex());
                    }
                    var pb = new System.Windows.Forms.PictureBox();
                    pb.Image = img;

                    pb.SizeMode = PictureBoxSizeMode.Zoom;
                    pb.Size = new Size(w, h);
                    pb.Location = new Point(i * w, 0);
                    pb.Tag = dispImages.GetImageIndex();
                    instance.BeginInvoke(new ControlAddDelegate(instance.ControlsAdd), pb);

                    dispImages.Next();
                }

                dispImages.Select(cIdx, dir);
                idxPrev = cIdx;
                dirPrev = dir;
            }
        }

        /// <summary>
        /// Builds the scroll bar and 20 thumbnails around the current index, unless the strip
        /// already matches the index and direction or the collection is empty. Forward from index
        /// 50 the strip shows 50 to 69; backward, the cursor first steps back 20, so it shows 30 to
        /// 49.
        /// </summary>
        private void LoadImages()
        {
            int cIdx = dispImages.GetImageIndex();
            int dir = dispImages.Direction;

            if ((idxPrev == cIdx) && (dirPrev == dir))
            {
                return;
            }
            if (dispImages.GetImageCount() == 0)
            {
                return;
            }

            lock (dispImages)
            {
                HScrollBar hsb = new HScrollBar();
                // The bar's Maximum is the image count and its Value the current index, so
                // dragging it selects any image.
                hsb.Maximum = dispImages.GetImageCount();
                hsb.Value = cIdx;
                hsb.Dock = DockStyle.Bottom;
                hsb.Scroll += new ScrollEventHandler(instance.DispImagesScrollBarHScroll);
                ControlsAdd(hsb);

                int w = 96;
                int h = 128;

                if (dir < 0)
                {
                    for (int i = 0; i < 20; ++i)
                    {
                        dispImages.Prev();
                    }
                }
                for (int i = 0; i < 20; ++i)
                {
                    // A 64-pixel thumbnail is asked for first, with the full image as the
                    // fallback.
                    Image img = imSrc.GetImage(dispImages.GetImageIndex(), 64);
                    if (img == null)
                    {
                        img = imSrc.GetImage(dispImages.GetImageIndex());
                    }
                    var pb = new PictureBox();
                    // The thumbnail gets a clone, so disposing it when the strip is cleared leaves
                    // the image returned by imSrc untouched. An image that cannot be loaded leaves
                    // its thumbnail empty.
                    pb.Image = img == null ? null : (Image)img.Clone();

                    pb.SizeMode = PictureBoxSizeMode.Zoom;
                    pb.Size = new Size(w, h);
                    // Thumbnails of 96 by 128 are laid out left to right, and Tag keeps each one's
                    // collection index for the click handler.
                    pb.Location = new Point(i * w, 0);
                    pb.Tag = dispImages.GetImageIndex();
                    ControlsAdd(pb);

                    dispImages.Next();
                }

                // Puts the cursor back where it was before the walk and records the index and
                // direction the strip now shows.
                dispImages.Select(cIdx, dir);
                idxPrev = cIdx;
                dirPrev = dir;
            }
        }

        /// <summary>
        /// Loads both panes, refreshes their status strips and gives each overlay a new blank
        /// bitmap of its image's size, which wipes anchor marks from earlier images. idxPrev is
        /// updated only by LoadImages, so with an empty collection the strip panel is cleared on
        /// every call.
        /// </summary>
        private void Disp()
        {
            InitPict(imRefL, ref pictureBoxL, ref m_imgL, m_md5L, ref m_LPicImageInfo);
            InitPict(imRefR, ref pictureBoxR, ref m_imgR, m_md5R, ref m_RPicImageInfo);

            UpdateFTInfo();

            if (pictureBoxL.Image != null)
            {
                this.pictureBoxL.Invalidate();
                this.m_pb_L_wrap.Controls.Clear();
                this.m_pb_L_wrap.Image = new Bitmap(pictureBoxL.Image.Width, pictureBoxL.Image.Height);
                this.m_pb_L_wrap.Invalidate();
            }
            if (pictureBoxR.Image != null)
            {
                this.pictureBoxR.Invalidate();
                this.m_pb_R_wrap.Controls.Clear();
                this.m_pb_R_wrap.Image = new Bitmap(pictureBoxR.Image.Width, pictureBoxR.Image.Height);
                this.m_pb_R_wrap.Invalidate();
            }

            int cIdx = dispImages.GetImageIndex();
            int dir = dispImages.Direction;
            if ((idxPrev != cIdx) || (dirPrev != dir))
            {
                // Old thumbnails and the scroll bar are disposed before the panel is cleared. Clear
                // alone would detach the controls without releasing them or their images. Dispose
                // takes a control out of the panel, so a copy of the list is walked.
                foreach (System.Windows.Forms.Control ctr in new System.Collections.ArrayList(panel3.Controls))
                {
                    if (ctr.GetType() == typeof(System.Windows.Forms.PictureBox))
                    {
                        if (((PictureBox)ctr).Image != null)
                        {
                            ((PictureBox)ctr).Image.Dispose();
                        }
                    }
                    ctr.Dispose();
                }
                this.panel3.Controls.Clear();

                this.LoadImages();
            }

            // Forces a full collection after every redraw, along with the bitmaps released above.
            GC.Collect();
        }

        /// <summary>
        /// Both panes are pointed back at the source manager before moving, so stepping after a
        /// search shows source images in both.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            imRefL = imSrc;
            imRefR = imSrc;
            Prev();
            Disp();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            imRefL = imSrc;
            imRefR = imSrc;
            Next();
            Disp();
        }

        private void MoveTo(string fpath, string dpath)
        {
            string fName = Path.GetFileName(fpath);
            File.Move(fpath, dpath + "\\" + fName);
        }

        private void toolStripButtonLMoveToA_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButtonRMoveToA_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Places the next anchor point in order. With no entry it makes one and sets the left eye;
        /// then the right eye, with a line from the left eye; then the nose, with a line from the
        /// right eye. Once all three are set, a further call drops the entry and redraws, wiping
        /// the marks. ii is passed by ref, so the new entry reaches m_LPicImageInfo. Marks are
        /// drawn on pb.Image, the overlay's blank bitmap.
        /// </summary>
        private void AddPoint(PictureBox pb, string md5, string guid, ref ImageProcInfo ii, Point p)
        {
            if (pb.Image == null) return;

            if (ii == null)
            {
                ii = new ImageProcInfo();
                ii.imageFile = new ImageFile(md5, guid);
                ii.faceTrack = new FaceTrack(guid);

                Graphics gr = Graphics.FromImage(pb.Image);
                // A 2 by 2 rectangle at p minus 1 marks the pixels around the point.
                gr.DrawRectangle(Pens.Red, p.X - 1, p.Y - 1, 2, 2);
                gr.Dispose();
                pb.Invalidate();

                // The point is stored as given; the click handler has already mapped it to an
                // image pixel with ConvertCoordinates.
                ii.faceTrack.EyeL = p;
            }
            else
            {
                if (ii.faceTrack.EyeR == null)
                {
                    Graphics gr = Graphics.FromImage(pb.Image);
                    gr.DrawRectangle(Pens.Red, p.X - 1, p.Y - 1, 2, 2);

                    ii.faceTrack.EyeR = p;

                    Pen p1 = new Pen(Color.Red);
                    gr.DrawLine(p1, ii.faceTrack.EyeL.Value.X, ii.faceTrack.EyeL.Value.Y, ii.faceTrack.EyeR.Value.X, ii.faceTrack.EyeR.Value.Y);

                    gr.Dispose();
                    p1.Dispose();
                    pb.Invalidate();
                }
                else
                {
                    if (ii.faceTrack.Nose == null)
                    {
                        Graphics gr = Graphics.FromImage(pb.Image);
                        gr.DrawRectangle(Pens.Red, p.X - 1, p.Y - 1, 2, 2);

                        ii.faceTrack.Nose = p;

                        Pen p1 = new Pen(Color.Red);
                        gr.DrawLine(p1, ii.faceTrack.EyeR.Value.X, ii.faceTrack.EyeR.Value.Y, ii.faceTrack.Nose.Value.X, ii.faceTrack.Nose.Value.Y);

                        gr.Dispose();
                        pb.Invalidate();
                    }
                    else
                    {
                        ii = null;
                        this.Disp();
                    }
                }
            }
        }

        public static PictureBox CreateDefaultPoint()
        {
            PictureBox pb = new PictureBox();
            pb.Size = new Size(2, 2);
            pb.BackColor = Color.Red;
            return pb;
        }
        
        /// <summary>
        /// Needs all three points set, since each is read through Value. Calc runs first, then the
        /// eye line, the eye-to-nose line, a line from the eyes' midpoint to the point
        /// GetMiddleOfEyesAndNose returns, and a circle centred on the eyes' midpoint are drawn on
        /// the overlay.
        /// </summary>
        private void ShowTrackData(PictureBox pb, ImageProcInfo ii)
        {
            FaceTrack ft = ii.faceTrack;

            ft.Calc();

            pb.Controls.Clear();

            Graphics gr = Graphics.FromImage(pb.Image);
            Pen p = new Pen(Color.Red);
            gr.DrawLine(p, ft.EyeL.Value.X, ft.EyeL.Value.Y, ft.EyeR.Value.X, ft.EyeR.Value.Y);
            gr.DrawLine(p, ft.EyeR.Value.X, ft.EyeR.Value.Y, ft.Nose.Value.X, ft.Nose.Value.Y);

            Point pointMoE = ft.GetMiddleOfEyes();
            Point pointMoEaN = ft.GetMiddleOfEyesAndNose();

            gr.DrawLine(p, pointMoE.X, pointMoE.Y, pointMoEaN.X, pointMoEaN.Y);

            // Example: eyes at (100, 200) and (140, 200) give a midpoint of (120, 200); a bound
            // size of 80 then puts the circle's box at (80, 160), 80 by 80.
            Point pointMiddleOfEyes = new Point((int)((ft.EyeL.Value.X + ft.EyeR.Value.X) * 0.5), (int)((ft.EyeL.Value.Y + ft.EyeR.Value.Y) * 0.5));
            double faceBoundSize = ft.GetFaceBoundSize();
            gr.DrawArc(p, (float)(pointMiddleOfEyes.X - (faceBoundSize / 2)), (float)(pointMiddleOfEyes.Y - (faceBoundSize / 2)), (float)faceBoundSize, (float)faceBoundSize, 0, 360);

            gr.Dispose();
            p.Dispose();
            pb.Invalidate();
        }

        /// <summary>
        /// アンカーの保存
        ///
        /// アンカー(anchor)
        ///  船舶では錨、登山では安全確保用固定点、建設では構造物の支持点
        /// </summary>
        /// <param name="tbaimgset"></param>
        /// <param name="ipi"></param>
        private static void SaveFaceTrack(TbaSet_Image tbaimgset, ImageProcInfo ipi)
        {
            // If the lookup fails, a message is logged and nothing is saved. With no anchor rows,
            // a new face anchor is inserted; otherwise the first row for the image, of whatever
            // type, is overwritten with this face anchor, and any further rows are left as they
            // are.
            List<TbAnchorRecord> list = new List<TbAnchorRecord>();
            if (!tbaimgset.tba_Anchor.Select(ipi.imageFile.GetGuid(), out list))
            {
                Console.WriteLine("save ancker -- error");
                return;
            }
            if (list.Count == 0)
            {
                var rec = new TbAnchorRecord();
                rec.anchor_type = (long)TbAnchorRecord.AnchorType.P3_Face_EEN;
                rec.target_guid = ipi.imageFile.GetGuid();
                rec.target_type = (long)TbAnchorRecord.TargetType.Image;
                rec.point_count = 3;

                // Reading .Value requires EyeL, EyeR and Nose all to be set. SaveAnchor passes only
                // a track whose nose, the last point placed, is set.
                rec.point_0_x = ipi.faceTrack.EyeL.Value.X;
                rec.point_0_y = ipi.faceTrack.EyeL.Value.Y;

                rec.point_1_x = ipi.faceTrack.EyeR.Value.X;
                rec.point_1_y = ipi.faceTrack.EyeR.Value.Y;

                rec.point_2_x = ipi.faceTrack.Nose.Value.X;
                rec.point_2_y = ipi.faceTrack.Nose.Value.Y;

                tbaimgset.tba_Anchor.Insert(rec);
            } else
            {
                var rec = list[0];
                // The record keeps its own anchor_guid, so Upsert updates that row.
                rec.anchor_type = (long)TbAnchorRecord.AnchorType.P3_Face_EEN;
                rec.target_guid = ipi.imageFile.GetGuid();
                rec.target_type = (long)TbAnchorRecord.TargetType.Image;
                rec.point_count = 3;

                rec.point_0_x = ipi.faceTrack.EyeL.Value.X;
                rec.point_0_y = ipi.faceTrack.EyeL.Value.Y;

                rec.point_1_x = ipi.faceTrack.EyeR.Value.X;
                rec.point_1_y = ipi.faceTrack.EyeR.Value.Y;

                rec.point_2_x = ipi.faceTrack.Nose.Value.X;
                rec.point_2_y = ipi.faceTrack.Nose.Value.Y;

                tbaimgset.tba_Anchor.Upsert(rec);
            }
        }

        /// <summary>
        /// After saving, the matching list is read back from the database so later lookups see the
        /// new points, then both panes are redrawn.
        /// </summary>
        private void SaveAnchor(ImageProcInfo ipi)
        {
            // A track still being placed (no nose yet) is not saved.
            if (ipi != null && ipi.faceTrack.Nose != null)
            {
                if (faceViewMode == true)
                {
                    SaveFaceTrack(prj.sel_tbaset_src, ipi);
                    LoadAnchor(prj.sel_tbaset_src, prj.filters[prj.sel_tbaset_src.tba_image.TableName], out m_imageInfoList);
                }
                else
                {
                    SaveFaceTrack(prj.sel_tbaset_dest, ipi);
                    LoadAnchor(prj.sel_tbaset_dest, prj.filters[prj.sel_tbaset_dest.tba_image.TableName], out m_imageInfoDestList);
                }
                Disp();
            }
        }

        private void toolStripButtonSaveFaceTrack_Click(object sender, EventArgs e)
        {
            SaveAnchor(m_LPicImageInfo);
        }

        /// <summary>
        /// Linear search by md5 string that returns the first match; null md5 logs a warning and
        /// returns null.
        /// </summary>
        private ImageProcInfo SearchTrackData(List<ImageProcInfo> list, string md5)
        {
            if (md5 == null)
            {
                Console.WriteLine("WARNING -- md5str is null.");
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
        /// Looks the left image up in the source list again, replacing any track still being
        /// edited, and draws the stored anchor on the overlay.
        /// </summary>
        private void toolStripButtonShowTrackPoint_Click(object sender, EventArgs e)
        {
            m_LPicImageInfo = SearchTrackData(m_imageInfoList, m_md5L);
            if (m_LPicImageInfo != null)
            {
                ShowTrackData(m_pb_L_wrap, m_LPicImageInfo);
            }
        }

        private void toolStripRButtonSaveFaceTrack_Click(object sender, EventArgs e)
        {
            SaveAnchor(m_RPicImageInfo);
        }

        /// <summary>
        /// Same lookup for the right image, also in the source list, drawn on the right overlay.
        /// </summary>
        private void toolStripButtonShowTrackPointR_Click(object sender, EventArgs e)
        {
            m_RPicImageInfo = SearchTrackData(m_imageInfoList, m_md5R);
            if (m_RPicImageInfo != null)
            {
                ShowTrackData(m_pb_R_wrap, m_RPicImageInfo);
            }
        }

        /// <summary>
        /// Maps a point in the box's client area to a pixel of its image, for the box's size mode;
        /// other modes return the point unchanged. The result is not clamped, so a click in the
        /// empty bands can give a negative value or one past the image edge. Requires pic.Image to
        /// be set.
        /// </summary>
        private void ConvertCoordinates(
            PictureBox pic,
            out int X0, out int Y0, int x, int y)
        {
            float ClientAspectRatio;
            float ImageAspectRatio;
            float SlackSpaceAdjust;
            int ClientHeight = pic.ClientSize.Height;
            int ClientWidth = pic.ClientSize.Width;
            int PicSrcHeight = pic.Image.Height;
            int PicSrcWidth = pic.Image.Width;
            X0 = x;
            Y0 = y;
            switch (pic.SizeMode)
            {
                case PictureBoxSizeMode.CenterImage:
                    X0 = x - ((ClientWidth - PicSrcWidth) / 2);
                    Y0 = y - ((ClientHeight - PicSrcHeight) / 2);
                    break;
                case PictureBoxSizeMode.StretchImage:
                    X0 = (int)((float)(PicSrcWidth * x) / (float)ClientWidth);
                    Y0 = (int)((float)(PicSrcHeight * y) / (float)ClientHeight);
                    break;
                // Zoom example: client 600 by 400 (ratio 1.5), image 1000 by 1000 (ratio 1). The
                // client is wider, so the image is drawn 400 wide with 100-pixel bands on each
                // side; a click at (300, 200) gives Y0 = 1000*200/400 = 500 and X0 =
                // (300-100)*1000/400 = 500.
                case PictureBoxSizeMode.Zoom:
                    ClientAspectRatio = (float)ClientWidth / (float)ClientHeight;
                    ImageAspectRatio = (float)PicSrcWidth / (float)PicSrcHeight;
                    if (ClientAspectRatio > ImageAspectRatio)
                    {
                        Y0 = (int)((float)(PicSrcHeight * y) / (float)ClientHeight);
                        // The width is computed in integer arithmetic before the float conversion,
                        // so its fractional part is dropped.
                        float ImageWidthAdj = PicSrcWidth * ClientHeight / PicSrcHeight;
                        SlackSpaceAdjust = (ClientWidth - ImageWidthAdj) / 2;
                        X0 = (int)((x - SlackSpaceAdjust) * PicSrcHeight / ClientHeight);
                    }
                    else
                    {
                        X0 = (int)((float)(PicSrcWidth * x) / (float)ClientWidth);
                        float ImageHeightAdj = PicSrcHeight * ClientWidth / PicSrcWidth;
                        SlackSpaceAdjust = (ClientHeight - ImageHeightAdj) / 2;
                        Y0 = (int)((y - SlackSpaceAdjust) * PicSrcWidth / ClientWidth);
                    }
                    break;
                default:
                    break;
            }
        }

        private void pictureBoxL_MouseClick(object sender, MouseEventArgs e)
        {
            if (editAnchorPoint == true)
            {
                // The overlay shows its image zoomed (Mono keeps the docked size after Edit
                // undocks the box), so the click is mapped to an image pixel first.
                int x, y;
                ConvertCoordinates(m_pb_L_wrap, out x, out y, e.X, e.Y);
                AddPoint(m_pb_L_wrap, m_md5L, m_guidL, ref m_LPicImageInfo, new Point(x, y));
                // Editing ends when the third point, the nose, is set.
                if (m_LPicImageInfo.faceTrack.Nose != null)
                {
                    editAnchorPoint = false;
                }
            }
        }

        private void pictureBoxR_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private static System.Collections.IEnumerable GetFiles(string path)
        {
            if (!System.IO.Directory.Exists(path))
            {
                throw new System.IO.DirectoryNotFoundException();
            }

            var files = new List<System.IO.FileInfo>();
            foreach (var file in System.IO.Directory.GetFiles(path, "*.*", System.IO.SearchOption.AllDirectories))
            {
                files.Add(new System.IO.FileInfo(file));
            }

            return files;
        }
        
        /// <summary>
        /// Sets the right pane to the body image, matches tracks for the mode and redraws; the
        /// right pane is read from imRefR. The box is switched to AutoSize while the montage is
        /// built, and back to Zoom only on success; on failure it stays AutoSize and false is
        /// returned.
        /// </summary>
        private bool UpdateR(ImageProcInfo iiBody, ImageProcInfo iiFace)
        {
            m_md5R = iiBody.imageFile.GetMD5Str();
            this.LoadFaceTrackDest();

            Disp();

            pictureBoxR.SizeMode = PictureBoxSizeMode.AutoSize;
            if (!imageProc.MakeImageMontage(iiFace, iiBody, ref pictureBoxL, ref pictureBoxR, colorCorrection))
            {
                return false;
            }
            pictureBoxR.SizeMode = PictureBoxSizeMode.Zoom;

            return true;
        }

        /// <summary>
        /// dir is the signed step through the list; AppProc hands back the next search position
        /// through its out argument whether or not it found a match. The status label shows that
        /// position over the list size.
        /// </summary>
        private void SearchSimular(int dir)
        {
            imRefL = imSrc;
            imRefR = imDest;

            if (faceViewMode == true)
            {
                ImageProcInfo iiBody = null;

                if (AppProc.SearchSimularBody(dir, m_imageInfoDestList, idxSimBody, m_LPicImageInfo, out iiBody, out idxSimBody))
                {
                    //画像処理情報の設定
                    UpdateR(iiBody, m_LPicImageInfo);
                    toolStripStatusLabel6.Text = "ヒット index : " + idxSimBody.ToString() + " / " + m_imageInfoDestList.Count.ToString();
                }
                else
                {
                    toolStripStatusLabel6.Text = "検索中 index : " + idxSimBody.ToString() + " / " + m_imageInfoDestList.Count.ToString();
                }
            }
            else
            {
                // The montage offset and zoom are reset before a face search, unlike the body
                // search above.
                imageProc.Init();
                //次（dirが１のとき）の画像
                ImageProcInfo iiFace = null;
                if (AppProc.SearchSimularFace(dir, m_imageInfoList, idxSimFace, m_LPicImageInfo, out iiFace, out idxSimFace))
                {
                    //画像処理情報の設定
                    UpdateR(m_LPicImageInfo, iiFace);
                    toolStripStatusLabel6.Text = "ヒット index : " + idxSimFace.ToString() + " / " + m_imageInfoDestList.Count.ToString();
                }
                else
                {
                    toolStripStatusLabel6.Text = "検索中 index : " + idxSimFace.ToString() + " / " + m_imageInfoDestList.Count.ToString();
                }
            }

        }

        /// <summary>
        /// Forward search by simSkip; the backward button and the timer use -simSkip.
        /// </summary>
        private void toolStripButtonSearchSimularL_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel6.Text = "検索開始";
            SearchSimular(simSkip);
        }

        private void SearchSimularLPrevProc()
        {
            toolStripStatusLabel6.Text = "検索開始";
            SearchSimular(-simSkip);
        }

        private void SearchSimularLPrev_Click(object sender, EventArgs e)
        {
            SearchSimularLPrevProc();
        }

        private void toolStripButtonSearchSimularFace_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel6.Text = "検索開始";
            SearchSimular(simSkip);
        }

        /// <summary>
        /// Copies the right pane's montage into a new bitmap and saves it as JPEG named face md5,
        /// underscore, body md5. For a folder "/out/", face F and body B, the file is
        /// "/out/F_B.jpg"; dirPath must end with the separator.
        /// </summary>
        private void SaveMontageImage(ImageProcInfo iiFace, ImageProcInfo iiBody, string dirPath)
        {
            // The name needs both images' info; without it no montage was made.
            if (pictureBoxR.Image == null || iiFace == null || iiBody == null)
            {
                return;
            }
            var b = new Bitmap(pictureBoxR.Image);
            b.Save(dirPath + iiFace.imageFile.GetMD5Str() + "_" + iiBody.imageFile.GetMD5Str() + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
            b.Dispose();
        }

        private void toolStripButtonSaveFitImageR_Click(object sender, EventArgs e)
        {
            string dirPath;
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            DialogResult result = dlg.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                dirPath = dlg.SelectedPath;
                // In face view mode, the left image is the face and the right is the body.
                // Otherwise the roles are swapped for the file name. Bitmap.Save hands the path
                // to libgdiplus as it is, so the separator is the platform's own.
                if (faceViewMode == true)
                {
                    SaveMontageImage(m_LPicImageInfo, m_RPicImageInfo, dirPath + Path.DirectorySeparatorChar);
                }
                else
                {
                    SaveMontageImage(m_RPicImageInfo, m_LPicImageInfo, dirPath + Path.DirectorySeparatorChar);
                }
            }
        }

        /// <summary>
        /// Steps forward to the first image without anchor data.
        /// </summary>
        private void toolStripButtonFw_Click(object sender, EventArgs e)
        {
            SearchFwNoFtImage();
        }

        /// <summary>
        /// Nudge and zoom buttons change the montage state, then rebuild it. In face view the body
        /// is the destination entry at the last search position and the face is the left entry;
        /// otherwise the right entry is the body and the source entry at the last position is the
        /// face.
        /// </summary>
        private void toolStripButtonUp_Click(object sender, EventArgs e)
        {
            imageProc.AddPosY(-4);
            if (faceViewMode == true)
            {
                // The nudge and zoom buttons re-run the montage for the last search position, when
                // the destination list has any.
                if (m_imageInfoDestList.Count > 0) UpdateR(m_imageInfoDestList[idxSimBody], m_LPicImageInfo);
            }
            else
            {
                UpdateR(m_RPicImageInfo, m_imageInfoList[idxSimFace]);
            }
        }

        private void toolStripButtonDw_Click(object sender, EventArgs e)
        {
            imageProc.AddPosY(4);
            if (faceViewMode == true)
            {
                if (m_imageInfoDestList.Count > 0) UpdateR(m_imageInfoDestList[idxSimBody], m_LPicImageInfo);
            }
            else
            {
                UpdateR(m_RPicImageInfo, m_imageInfoList[idxSimFace]);
            }
        }

        private void toolStripButtonL_Click(object sender, EventArgs e)
        {
            imageProc.AddPosX(-4);
            if (faceViewMode == true)
            {
                if (m_imageInfoDestList.Count > 0) UpdateR(m_imageInfoDestList[idxSimBody], m_LPicImageInfo);
            }
            else
            {
                UpdateR(m_RPicImageInfo, m_imageInfoList[idxSimFace]);
            }
        }

        private void toolStripButtonR_Click(object sender, EventArgs e)
        {
            imageProc.AddPosX(4);
            if (faceViewMode == true)
            {
                if (m_imageInfoDestList.Count > 0) UpdateR(m_imageInfoDestList[idxSimBody], m_LPicImageInfo);
            }
            else
            {
                UpdateR(m_RPicImageInfo, m_imageInfoList[idxSimFace]);
            }
        }

        /// <summary>
        /// Zooms the montage by a factor of 1.05 per click; Minus uses 0.95.
        /// </summary>
        private void toolStripButtonPlus_Click(object sender, EventArgs e)
        {
            imageProc.Zoom(1.05);
            if (faceViewMode == true)
            {
                if (m_imageInfoDestList.Count > 0) UpdateR(m_imageInfoDestList[idxSimBody], m_LPicImageInfo);
            }
            else
            {
                UpdateR(m_RPicImageInfo, m_imageInfoList[idxSimFace]);
            }
        }

        private void toolStripButtonMinus_Click(object sender, EventArgs e)
        {
            imageProc.Zoom(0.95);
            if (faceViewMode == true)
            {
                if (m_imageInfoDestList.Count > 0) UpdateR(m_imageInfoDestList[idxSimBody], m_LPicImageInfo);
            }
            else
            {
                UpdateR(m_RPicImageInfo, m_imageInfoList[idxSimFace]);
            }
        }

        private void toolStripMenuItemSimSkip1_Click(object sender, EventArgs e)
        {
            simSkip = 1;
        }

        /// <summary>
        /// The SimSkip handlers set the step the next search moves by.
        /// </summary>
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
        /// A left-button drag on the right pane records its start here and its end on release.
        /// </summary>
        private void pictureBoxR_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.pointDragEnter = new System.Drawing.Point(e.X, e.Y);
            }
        }

        private void pictureBoxR_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.pointDragDrop = new System.Drawing.Point(e.X, e.Y);

                // The drag distance shifts the montage: down at (10, 20) and up at (40, 5) add 30
                // to X and -15 to Y. The shift shows at the next rebuild.
                imageProc.AddPosX(pointDragDrop.X- pointDragEnter.X);
                imageProc.AddPosY(pointDragDrop.Y- pointDragEnter.Y);
            }
        }

        /// <summary>
        /// The true argument keeps the copied md5 on the clipboard after the application exits.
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
        /// Turns the timer into an automatic backward search that makes one step every 100 ms.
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
        /// Stops the timer and clears the flag, so a later Play steps images again.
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
        /// The next search starts at the beginning of its list.
        /// </summary>
        private void toolStripButtonFaceSearchReset_Click(object sender, EventArgs e)
        {
            idxSimBody = 0;
            idxSimFace = 0;
        }

        private void toolStripButtonDispImages_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens an image viewer for the left image's md5, keyed on the temp folder under the
        /// working folder.
        /// </summary>
        private void openDispWndByIDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_LPicImageInfo == null)
            {
                MessageBox.Show("画像付加情報がありません。");
            }
            else
            {
                string md5 = m_LPicImageInfo.imageFile.GetMD5Str();
                // The temp folder in the working folder, where DeleteTempFiles looks too.
                Directory.CreateDirectory("temp");
                FormImageViewer imageViewerDlg = new FormImageViewer
                    (new ImageFilesManager(Environment.CurrentDirectory + "\\temp", md5, false, true), md5);

                imageViewerDlg.Md5KeySearch = md5;
                imageViewerDlg.Show();
            }
        }

        /// <summary>
        /// Toggles between filling the scrolling panel and keeping the box's own size; undocked,
        /// the panel scrolls over the full-size image. The right pane's button does the same.
        /// </summary>
        private void toolStripButtonFitImage_Click(object sender, EventArgs e)
        {
            if (pictureBoxL.Dock == DockStyle.None)
            {
                //画像を左右いっぱいにする
                pictureBoxL.Dock = DockStyle.Fill;
            }
            else
            {
                //画像を元に戻す
                pictureBoxL.Dock = DockStyle.None;
            }
        }

        private void toolStripButtonFitB_Click(object sender, EventArgs e)
        {
            if (pictureBoxR.Dock == DockStyle.None)
            {
                //画像を左右いっぱいにする
                pictureBoxR.Dock = DockStyle.Fill;
            }
            else
            {
                //画像を元に戻す
                pictureBoxR.Dock = DockStyle.None;
            }
        }

        /// <summary>
        /// The entry is cleared and the pane redrawn before editing starts, so the old marks are
        /// wiped and the next click begins a new track. The pane is undocked for editing.
        /// </summary>
        private void toolStripButtonEditFaceTrack_Click(object sender, EventArgs e)
        {
            //編集開始
            m_LPicImageInfo = null;
            Disp();
            editAnchorPoint = true;
            pictureBoxL.Dock = DockStyle.None;
        }

        private void DeleteTempFiles(string md5)
        {
            string[] files = Directory.GetFileSystemEntries("temp\\", "*" + md5 + "*.*");
            Console.WriteLine("file count : " + files.Length);

            foreach (string s in files)
            {
                Console.WriteLine("file path = " + s);
                File.Delete(s);
            }
        }

        private void tsmiDelete_Click(object sender, EventArgs e)
        {
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Arrow keys are handled here because the form treats them as navigation keys before
        /// KeyDown. Left and Right step the collection and redraw; returning true marks the key as
        /// used.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left: //キーが押されたとき
                    this.Prev();
                    this.Disp();
                    return true;
                case Keys.Right:
                    this.Next();
                    this.Disp();
                    return true;

                default:
                    break;
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// WorkingSet is in bytes; multiplying by 0.000001 gives decimal megabytes, so 123,456,789
        /// bytes shows as 123 MB.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            long memorySize = System.Environment.WorkingSet;
            toolStripStatusLabel1.Text = "使用メモリ:" + ((long)(memorySize * 0.000001)).ToString() + "MB";
        }

        /// <summary>
        /// Passes the bitmap shown in the left pane itself, not a copy; the double-click handler
        /// does the same.
        /// </summary>
        private void OpenInANewWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_imgL == null) return;

            FormOneImageDisp formOneImageDisp = new FormOneImageDisp(m_imgL);
            formOneImageDisp.Show();
        }
        
        private void pictureBoxL_Click(object sender, EventArgs e)
        {
        }

        private void pictureBoxL_DoubleClick(object sender, EventArgs e)
        {
            if (m_imgL == null) return;

            FormOneImageDisp formOneImageDisp = new FormOneImageDisp(m_imgL);
            formOneImageDisp.Show();
        }

        /// <summary>
        /// Each layout of the strip panel resumes the form's layout and performs any pending
        /// layout.
        /// </summary>
        private void panel3_Layout(object sender, LayoutEventArgs e)
        {
            ResumeLayout(true);
        }

        /// <summary>
        /// Toggles color correction, which takes effect at the next montage rebuild.
        /// </summary>
        private void toolStripButtonColorCorrection_Click(object sender, EventArgs e)
        {
            if (colorCorrection == true)
            {
                colorCorrection = false;
            }
            else
            {
                colorCorrection = true;
            }
        }
    }
}

/*
 * Builds a throwaway database in a temp folder, fills image collections with drawn face PNGs, and
 * drives FormImageEditor and FormImageProc through handlers found by name through reflection,
 * while ModalDriver answers the modal dialogs they raise. The constructor opens and initialises
 * the database. Dispose closes every open form, then the database, then deletes the folder. Table,
 * Recs and Anchors produce rows whose eye and nose positions are known from the drawing, so
 * assertions can check pixels and anchor coordinates against them. The last tests call the
 * similarity search, FaceTrack, ImageProc montage and TrackDataFile code directly with hand-built
 * ImageProcInfo values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DaldaLin.DB;
using DaldaLin.FileAccess;
using DaldaLin.GuiControls;
using DaldaLin.GuiTreeView;
using DaldaLin.Project;
using Xunit;

namespace DaldaLin.Tests
{
    /// <summary>
    /// The image editor and the mask compositing window, opened as FormMain opens them, on a
    /// database of a few drawn faces; then the rules they rest on.
    /// </summary>
    public class EditorProcTests : IDisposable
    {
        /// <summary>
        /// A new Guid in "N" form (32 hex digits, no hyphens) gives each test instance its own
        /// folder, so runs never share database or image files; Dispose removes it recursively.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "daldalin-ep-" + Guid.NewGuid().ToString("N"));
        readonly Database db;

        public EditorProcTests()
        {
            Directory.CreateDirectory(dir);
            db = new Database(Path.Combine(dir, "t.gmimdb"));
            // Open and InitTables are asserted so that a failed setup stops the test here, not in
            // a later query.
            Assert.True(db.Open());
            Assert.True(db.InitTables());
        }

        public void Dispose()
        {
            // OpenForms is copied with ToList first, because disposing a form removes it from
            // Application.OpenForms, which would change the collection during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            // Forms are disposed before the database closes, and the folder is deleted last, once
            // nothing still has its file open.
            db.Close();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// A collection of n PNGs, (300+20i)x400, a skin oval with the eyes at (cx-24,126) and
        /// (cx+24,126) and the nose at (cx,160), cx = 150+10i; tint sets the skin's red.
        /// </summary>
        TbaSet_Image Table(string name, int n, int tint)
        {
            // Each collection gets its own subfolder named after it, so ImportImageFiles sees only
            // that collection's PNGs.
            string d = Path.Combine(dir, name);
            Directory.CreateDirectory(d);
            for (int i = 0; i < n; i++)
            {
                // Worked example: for i = 2 the image is 340x400 with cx = 170. The eyes are 8x8
                // circles drawn from x 142 and 190 at y 122, so their centres are (146,126) and
                // (194,126), which is cx-24 and cx+24 as Anchors records.
                using (var bmp = new Bitmap(300 + 20 * i, 400))
                using (var g = Graphics.FromImage(bmp))
                {
                    int cx = 150 + 10 * i;
                    // The background colour changes with i, so every file's content, and so its
                    // md5, differs from the others.
                    g.Clear(Color.FromArgb(60 + 30 * i, 90, 140));
                    // The skin oval is 120x160 with its top-left corner at (cx-60,60). Its red
                    // channel is tint, which the montage test later reads back to tell face skin
                    // from body skin.
                    g.FillEllipse(new SolidBrush(Color.FromArgb(tint, 180, 150)), cx - 60, 60, 120, 160);
                    g.FillEllipse(Brushes.Black, cx - 28, 122, 8, 8);
                    g.FillEllipse(Brushes.Black, cx + 20, 122, 8, 8);
                    // The nose is a brown 8x16 bar covering y 165..181, while the anchors written
                    // by Anchors put the nose point at (cx,160).
                    g.FillRectangle(Brushes.Brown, cx - 4, 165, 8, 16);
                    bmp.Save(Path.Combine(d, name + i + ".png"), ImageFormat.Png);
                }
            }
            Thread.Sleep(5);
            // The table is registered first, and TbaSet_Image is then built on the real table name
            // that registration returned.
            var set = new TbaSet_Image(db, Tba_TbImage.CreateAndRegistImageTable(db, name).TableName);
            Assert.True(set.tba_image.ImportImageFiles(ImageFilesManager.GetImageFiles(d, null)));
            return set;
        }

        /// <summary>The rows in the managers' order; Cx gives a row's eye midpoint x.</summary>
        static List<MstImageRecord> Recs(TbaSet_Image set)
        {
            // An unfiltered select through the list view. The tests index rows by this order, for
            // example Recs(set)[1] and recs[2].
            Assert.True(set.vw_lv.SelectAll(null, "", false, null, null, null, out var recs));
            return recs.Select(r => r.img_rec).ToList();
        }

        /// <summary>
        /// Inverts the width formula of Table: a width of 340 gives (340-300)/20 = 2 and cx =
        /// 150+20 = 170. This only holds for rows that still have their original widths.
        /// </summary>
        static int Cx(MstImageRecord r) => 150 + 10 * (((int)r.width - 300) / 20);

        static object Call(object o, string name, params object[] args)
        {
            // Finds the method by name alone, so the name must be unique on the type. With no
            // arguments, the method receives (null, EventArgs.Empty), which matches the signature
            // of a click handler.
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(o, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        static T Get<T>(object o, string name) => ModalDriver.Field<T>(o, name);

        FormMain Main(ProjectInfo prj)
        {
            LicenseGateTests.UseTempAppData();
            var main = new FormMain();
            // Writes the private cb field, so the main window works with prj as both its only
            // project and its selected project.
            typeof(FormMain).GetField("cb", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(main, new ContainerBoxInfo { projects = new List<ProjectInfo> { prj }, sel_prj = prj });
            return main;
        }

        /// <summary>Opened as FormMain.ShowImageEditor opens it, not modal so the test can drive it.</summary>
        static FormImageEditor Editor(TbaSet_Image set)
        {
            // Index 0 opens the editor on the first row, which is why the status label starts at
            // "1 / 3".
            var f = new FormImageEditor(set, new ImageDbManager(set.tba_image, set.tba_Thumbnail, set.vw_lv, null, null, "", false, false, true), 0);
            // Show instead of ShowDialog returns at once, so the test can go on calling handlers
            // on the open form.
            f.Show();
            return f;
        }

        /// <summary>
        /// This is the edited image itself. Zooming resizes the picture box and leaves this image's
        /// Size unchanged.
        /// </summary>
        static Image Shown(FormImageEditor f) => Get<PictureBox>(f, "pictureBox1").Image;

        static string Label(Form f, string name) => Get<ToolStripStatusLabel>(f, name).Text;

        [Fact]
        public void Editor_FromEditImagesMenu_SaveOver_NewMd5_PropertiesFollow_ThumbnailRemade()
        {
            var set = Table("faces", 3, 230);
            var old = Recs(set)[1];
            // The property is set on the old md5 so the test can check that it moves to the new
            // md5 when the image is saved.
            set.tba_image_prop.UpsertProperty(new PropertyRecord { md5 = old.md5, like = 3 });
            var prj = new ProjectInfo { db = db };
            using (var main = Main(prj))
            {
                // The main window's worker makes the thumbnails.
                Call(main, "bgWorker_DoWork", null, new DoWorkEventArgs(null));
                // The thumbnail must exist under the old md5 here, so its absence after the save
                // shows that it was removed.
                Assert.True(set.tba_Thumbnail.Select(old.md5, out _));
                // The list is shown, as a user sees it before the editor opens.
                using (new ModalDriver(f => DialogResult.Cancel))
                    main.Show();
                // Fills gmLv1 with the collection, so that the row check after the save has a list
                // to look in.
                Call(main, "InitListView", prj, set.tba_image.TableName);

                // The menu handler receives the collection to edit through the item's Tag: a
                // TreeNode whose own Tag is the TniImageTable.
                var item = new ToolStripMenuItem { Tag = new TreeNode { Tag = new TniImageTable(prj, set.tba_image.TableName) } };
                PixelFormat reloaded = 0;
                // From index 0, FW moves to row 1, the old record. It is halved and saved, then BW
                // and FW step away and back, so the final image is reloaded from the store.
                using (new ModalDriver(f =>
                {
                    Call(f, "toolStripButtonFW_Click");
                    Call(f, "toolStripButton_ModRes50Per_Click");
                    Call(f, "toolStripButtonSave_Click");
                    Call(f, "toolStripButtonBW_Click");
                    Call(f, "toolStripButtonFW_Click");
                    reloaded = Shown((FormImageEditor)f).PixelFormat;
                    return DialogResult.Cancel;
                }))
                    Call(main, "イメージ編集EToolStripMenuItem_Click", item, EventArgs.Empty);
                // The saved JPEG comes back as 32bpp: libgdiplus leaves a 24bpp image undrawn in
                // the double-buffered picture box.
                Assert.Equal(PixelFormat.Format32bppArgb, reloaded);

                // The row is matched by guid, because saving gives it a new md5.
                var saved = Recs(set).Single(r => r.guid == old.guid);
                Assert.NotEqual(old.md5, saved.md5);
                // Integer halving of the width, as done by the 50% button; the height halves too.
                Assert.Equal(old.width / 2, saved.width);
                Assert.True(set.tba_image_prop.Select(saved.md5, out var prop));
                Assert.Equal(3, prop.like);
                Assert.False(set.tba_Thumbnail.Select(old.md5, out _));
                // The list shows the saved image, under its new md5 and size.
                var row = Get<GmDbLv>(main, "gmLv1").Rows.Single(r => (string)r.Tag == saved.md5);
                Assert.Equal(saved.width.ToString(), row.Items[8].Value);

                // Running the worker again makes a thumbnail for the new md5.
                Call(main, "bgWorker_DoWork", null, new DoWorkEventArgs(null));
                Assert.True(set.tba_Thumbnail.Select(saved.md5, out var thumb));
                // The stored thumbnail bytes must decode to an image 64 pixels high.
                using (var th = Image.FromStream(new MemoryStream(thumb.img_64x64)))
                    Assert.Equal(64, th.Height);
            }
        }

        [Fact]
        public void Editor_NextPrevious_ResizeByButtonsAndMenu_AndZoom_ChangeOnlyTheView()
        {
            var set = Table("faces", 3, 230);
            var recs = Recs(set);
            var f = Editor(set);
            // The index label is one-based: "position / count".
            Assert.Equal("1 / 3", Label(f, "toolStripStatusLabel_Index"));
            // BW on the first image stays on it; stepping back does not wrap in the editor.
            Call(f, "toolStripButtonBW_Click");
            Assert.Equal("1 / 3", Label(f, "toolStripStatusLabel_Index"));
            Call(f, "toolStripButtonFW_Click");
            Call(f, "toolStripButtonFW_Click");
            Call(f, "toolStripButtonFW_Click");
            // Three FW steps from position 1 stop at 3: the end is not passed either.
            Assert.Equal("3 / 3", Label(f, "toolStripStatusLabel_Index"));
            Assert.Equal(new Size((int)recs[2].width, 400), Shown(f).Size);

            // 75% by the tool button, then 12.5% from the menu; the size label follows.
            Call(f, "toolStripButton_ModRes75Per_Click");
            Call(f, "Resize12_5Per_toolStripMenuItem_Click");
            // Each step truncates. For a 340-wide row: 340*0.75 = 255, then 255*0.125 = 31.875,
            // which gives 31. The height goes 400*0.75 = 300, then 300*0.125 = 37.5, which gives
            // 37.
            var small = new Size((int)((int)(recs[2].width * 0.75) * 0.125), 37);
            Assert.Equal(small, Shown(f).Size);
            Assert.Equal(small.Width + " x " + small.Height, Label(f, "toolStripStatusLabel_Sz"));

            // Zoom sizes the picture box only.
            Call(f, "DispZoom200Per_toolStripMenuItem_Click");
            // For the 31x37 example, 200% makes the box 62x74 while the image stays 31x37.
            Assert.Equal(new Size(small.Width * 2, small.Height * 2), Get<PictureBox>(f, "pictureBox1").Size);
            Assert.Equal(small, Shown(f).Size);

            // Stepping back reloads the stored images: nothing was saved.
            Call(f, "toolStripButtonBW_Click");
            Call(f, "toolStripButtonFW_Click");
            Assert.Equal(new Size((int)recs[2].width, 400), Shown(f).Size);
            // The md5 list is unchanged, so resizing without saving wrote nothing to the database.
            Assert.Equal(recs.Select(r => r.md5), Recs(set).Select(r => r.md5));

            // At 200% in a narrower window the picture is wider than the panel: its left edge
            // stays at the scroll origin, so all of it can be scrolled to.
            f.ClientSize = new Size(500, 450);
            Call(f, "DispZoom200Per_toolStripMenuItem_Click");
            var pb = Get<PictureBox>(f, "pictureBox1");
            Assert.True(pb.Width > Get<Panel>(f, "panel1").Width);
            Assert.Equal(new Point(0, 0), pb.Location);
        }

        [Fact]
        public void Editor_RegisterAsNew_AddsTheShownImage_AndKeepsShowingIt()
        {
            var set = Table("faces", 2, 230);
            var f = Editor(set);
            // The halved image is 200 high, which is how the new row is found among the rows that
            // are still 400 high.
            Call(f, "toolStripButton_ModRes50Per_Click");
            Call(f, "新規登録NToolStripMenuItem_Click");
            var recs = Recs(set);
            // Two imported rows plus the registered one.
            Assert.Equal(3, recs.Count);
            Assert.Contains(recs, r => r.width == Shown(f).Width && r.height == 200);
            // The editor still holds a live image: zoom works on it.
            Call(f, "DispZoom50Per_toolStripMenuItem_Click");
            // At 50% the box is half the image: 100 high for the 200-high image.
            Assert.Equal(new Size(Shown(f).Width / 2, 100), Get<PictureBox>(f, "pictureBox1").Size);
        }

        /// <summary>The editor's manager, keeping each image it hands out (they are the caller's to dispose).</summary>
        class KeepingManager : ImageDbManager
        {
            /// <summary>
            /// Images in the order GetImage returned them, so a test can look at the ones handed
            /// out after a given point.
            /// </summary>
            public readonly List<Image> handedOut = new List<Image>();

            public KeepingManager(TbaSet_Image set) : base(set.tba_image, set.tba_Thumbnail, set.vw_lv, null, null, "", false, false, true) { }

            public override Image GetImage(int idx)
            {
                // The base result passes through unchanged; only a reference to it is kept.
                var img = base.GetImage(idx);
                handedOut.Add(img);
                return img;
            }
        }

        [Fact]
        public void Editor_BatchEdit_AsksFirst_ThenResizesEveryStoredImage()
        {
            var set = Table("faces", 3, 230);
            var im = new KeepingManager(set);
            var f = new FormImageEditor(set, im, 0);
            f.Show();
            // Answering No to the confirmation leaves every stored row at its full height of 400.
            using (new ModalDriver(m => DialogResult.No))
                Call(f, "toolStripMenuItem_BatchModRes50Per_Click");
            Assert.All(Recs(set), r => Assert.Equal(400, r.height));

            // Only the images handed out after this count belong to the batch run.
            int before = im.handedOut.Count;
            using (new ModalDriver(m => DialogResult.Yes))
                Call(f, "toolStripMenuItem_BatchModRes25Per_Click");
            // A 25% resize turns every stored height of 400 into 100, and the shown image follows.
            Assert.All(Recs(set), r => Assert.Equal(100, r.height));
            Assert.Equal(100, Shown(f).Height);
            // Each image loaded for the batch is released once its resized copy is stored.
            Assert.All(im.handedOut.Skip(before).Take(3), img => Assert.Throws<ArgumentException>(() => img.Width));
        }

        /// <summary>
        /// Mask compositing through FormMain's menu: the source/destination dialog picks the two
        /// collections, then drive runs inside the modal window.
        /// </summary>
        void WithProc(TbaSet_Image src, TbaSet_Image dest, Action<FormImageProc> drive)
        {
            var prj = new ProjectInfo { db = db };
            // Both real table names get a FilterInfo entry in the project before the menu runs.
            prj.filters[src.tba_image.TableName] = new FilterInfo();
            prj.filters[dest.tba_image.TableName] = new FilterInfo();
            // The dialog's combo boxes are set by user name, so each real table name is first
            // mapped to its user name.
            src.tba_image.SelectImageTableUserNameByRealName(out string srcName);
            dest.tba_image.SelectImageTableUserNameByRealName(out string destName);
            using (var main = Main(prj))
            using (var drv = new ModalDriver(
                d =>
                {
                    Get<ComboBox>(d, "comboBoxSrc").SelectedItem = srcName;
                    Get<ComboBox>(d, "comboBoxDest").SelectedItem = destName;
                    Call(d, "buttonOK_Click");
                    return DialogResult.OK;
                },
                f => { drive((FormImageProc)f); return DialogResult.Cancel; }))
            {
                Call(main, "マスク合成MToolStripMenuItem_Click");
                // Checked after the menu handler returns, so both callbacks were used.
                Assert.Equal(0, drv.Unanswered);
            }
        }

        /// <summary>A face track on every image of the collection, as saved by the window.</summary>
        static void Anchors(TbaSet_Image set)
        {
            // The points match the drawing in Table: eyes at (cx-24,126) and (cx+24,126), nose at
            // (cx,160), so point_count is 3.
            foreach (var r in Recs(set))
                Assert.True(set.tba_Anchor.Insert(new TbAnchorRecord
                {
                    anchor_type = 100, target_guid = r.guid, target_type = 100, point_count = 3,
                    point_0_x = Cx(r) - 24, point_0_y = 126, point_1_x = Cx(r) + 24, point_1_y = 126, point_2_x = Cx(r), point_2_y = 160,
                }));
        }

        static Color Pixel(Image img, int x, int y) => ((Bitmap)img).GetPixel(x, y);

        [Fact]
        public void Proc_NavigatesTheSource_AndItsThumbnailStripSelects()
        {
            var src = Table("faces", 3, 230);
            var recs = Recs(src);
            // Opened twice, each time with a fresh bodies collection, so the strip rules are
            // checked on every opening.
            for (int open = 0; open < 2; open++)
                WithProc(src, Table("bodies" + open, 1, 190), f =>
                {
                    // 20 thumbnails from the current image on (wrapping), on every opening.
                    Func<List<PictureBox>> strip = () => Get<Panel>(f, "panel3").Controls.OfType<PictureBox>().ToList();
                    // With three images, the 20 thumbnails wrap through the tags 0,1,2,0,1,2 and
                    // so on.
                    Assert.Equal(20, strip().Count);
                    Assert.Equal(new[] { 0, 1, 2, 0 }, strip().Take(4).Select(t => (int)t.Tag));
                    Assert.Equal(recs[0].md5, Get<string>(f, "m_md5L"));
                    // The right pane holds the source image after the current one.
                    Assert.Equal(recs[1].md5, Get<string>(f, "m_md5R"));
                    var old = Get<Panel>(f, "panel3").Controls.Cast<Control>().ToList();
                    Call(f, "toolStripButton3_Click");
                    Assert.Equal(recs[1].md5, Get<string>(f, "m_md5L"));
                    Assert.Equal(recs[2].md5, Get<string>(f, "m_md5R"));
                    // The rebuilt strip disposes every old thumbnail and the old scroll bar.
                    Assert.Equal(21, old.Count);
                    Assert.All(old, c => Assert.True(c.IsDisposed));
                    // Two steps back from index 1 go to 0 and then wrap to 2, the last image.
                    Call(f, "toolStripButton2_Click");
                    Call(f, "toolStripButton2_Click");
                    Assert.Equal(recs[2].md5, Get<string>(f, "m_md5L"));

                    // A thumbnail selects its image.
                    Assert.All(strip(), t => Assert.NotNull(t.Image));
                    Call(f, "pb_thumbnail_Click", strip().First(t => (int)t.Tag == 1), EventArgs.Empty);
                    Assert.Equal(recs[1].md5, Get<string>(f, "m_md5L"));
                    Assert.Equal(400, Get<PictureBox>(f, "pictureBoxL").Image.Height);

                    // The strip's scroll bar moves the current image too.
                    var bar = Get<Panel>(f, "panel3").Controls.OfType<HScrollBar>().Single();
                    // Setting Value does not raise the Scroll event, so the handler is called by
                    // hand with the matching ScrollEventArgs.
                    bar.Value = 0;
                    Call(f, "DispImagesScrollBarHScroll", bar, new ScrollEventArgs(ScrollEventType.ThumbPosition, 0));
                    Assert.Equal(recs[0].md5, Get<string>(f, "m_md5L"));
                });
        }

        [Fact]
        public void Proc_WithoutAnchorsOrAPicture_StripNudgeAndSaveGoOn()
        {
            var src = Table("faces", 3, 230);
            var recs = Recs(src);
            // The third image's stored bytes are no picture, and it has no thumbnail either.
            var cmd = db.GetConn().CreateCommand();
            // Replaces the stored image of the third row with a single zero byte. The md5 is
            // passed as a parameter.
            cmd.CommandText = "update " + src.tba_image.TableName + " set image = x'00' where md5 = @md5";
            cmd.Parameters.AddWithValue("@md5", recs[2].md5);
            // Exactly one row must change, so the md5 matched.
            Assert.Equal(1, cmd.ExecuteNonQuery());
            WithProc(src, Table("bodies", 1, 190), f =>
            {
                var strip = Get<Panel>(f, "panel3").Controls.OfType<PictureBox>().ToList();
                Assert.Equal(20, strip.Count);
                // A thumbnail is missing exactly for tag 2, the broken row, and present for all
                // the others.
                Assert.All(strip, t => Assert.Equal((int)t.Tag == 2, t.Image == null));

                // No destination anchors: the nudge and zoom buttons have no montage to redo.
                foreach (string button in new[] { "Up", "Dw", "L", "R", "Plus", "Minus" })
                    Call(f, "toolStripButton" + button + "_Click");
                // The right pane still shows source row 1, so no montage replaced it.
                Assert.Equal(recs[1].md5, Get<string>(f, "m_md5R"));

                // No anchor info on either side, so no montage: nothing is saved.
                using (new ModalDriver(d =>
                {
                    // Reads the FolderBrowserDialog from d's private owner field and points it at
                    // the test folder.
                    var fb = (FolderBrowserDialog)d.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d);
                    fb.SelectedPath = dir;
                    return DialogResult.OK;
                }))
                    Call(f, "toolStripButtonSaveFitImageR_Click");
                // No JPEG appears in the folder, so nothing was saved.
                Assert.Empty(Directory.GetFiles(dir, "*.jpg"));
            });
        }

        /// <summary>A click on the left overlay at an image pixel, wherever the zoomed image sits.</summary>
        static void ClickImage(FormImageProc f, int x, int y)
        {
            // Maps an image pixel to the overlay's client point for an image fitted whole and
            // centred. For a 400x300 client area and a 300x400 image, s = 0.75, so pixel (126,126)
            // maps to ((400-225)/2 + 94.5, 0 + 94.5), which is (182, 95) after Math.Ceiling.
            var wrap = Get<PictureBox>(f, "m_pb_L_wrap");
            Size c = wrap.ClientSize, i = wrap.Image.Size;
            double s = Math.Min((double)c.Width / i.Width, (double)c.Height / i.Height);
            Call(f, "pictureBoxL_MouseClick", wrap, new MouseEventArgs(MouseButtons.Left, 1,
                (int)Math.Ceiling((c.Width - i.Width * s) / 2 + x * s), (int)Math.Ceiling((c.Height - i.Height * s) / 2 + y * s), 0));
        }

        [Fact]
        public void Proc_EditSaveAndShowAnchor_StoresImagePixels_InOneRow()
        {
            var src = Table("faces", 2, 230);
            var face = Recs(src)[0];
            var bodies = Table("bodies", 1, 190);
            Anchors(bodies);
            WithProc(src, bodies, f =>
            {
                // Save with two of the three points placed stores nothing; the track goes on.
                Call(f, "toolStripButtonEditFaceTrack_Click");
                ClickImage(f, Cx(face) - 24, 126);
                ClickImage(f, Cx(face) + 24, 126);
                Call(f, "toolStripButtonSaveFaceTrack_Click");
                Assert.True(src.tba_Anchor.SelectAll(out var none));
                Assert.Empty(none);
                Assert.True(Get<bool>(f, "editAnchorPoint"));
                // Meanwhile a similarity search finds nothing and a nudge composes nothing.
                Call(f, "toolStripButtonSearchSimularL_Click");
                // No anchor is stored for the source yet, so the search leaves idxSimBody at 0.
                Assert.Equal(0, Get<int>(f, "idxSimBody"));
                Call(f, "toolStripButtonUp_Click");
                Assert.Equal(Recs(bodies)[0].md5, Get<string>(f, "m_md5R"));

                // The track is saved twice, at dy 0 and dy 2. A single row remains afterwards, and
                // its y values match the second pass.
                foreach (int dy in new[] { 0, 2 })
                {
                    Call(f, "toolStripButtonEditFaceTrack_Click");
                    ClickImage(f, Cx(face) - 24, 126 + dy);
                    ClickImage(f, Cx(face) + 24, 126 + dy);
                    ClickImage(f, Cx(face), 160 + dy);
                    // The third click completes the track and turns edit mode off.
                    Assert.False(Get<bool>(f, "editAnchorPoint"));
                    Call(f, "toolStripButtonSaveFaceTrack_Click");
                }
                Assert.True(src.tba_Anchor.SelectAll(out var rows));
                var row = Assert.Single(rows);
                Assert.Equal(face.guid, row.target_guid);
                // The ±1 ranges allow for rounding when the click is mapped back from overlay to
                // image pixels.
                Assert.InRange((int)row.point_0_x, Cx(face) - 25, Cx(face) - 23);
                Assert.InRange((int)row.point_0_y, 127, 129);
                Assert.InRange((int)row.point_2_y, 161, 163);
                Assert.Equal("found anchor data", Get<StatusStrip>(f, "statusStripL").Items[1].Text);

                // Show draws the eye line on the overlay, over the photo.
                Call(f, "toolStripButtonShowTrackPoint_Click");
                var overlay = Get<PictureBox>(f, "m_pb_L_wrap").Image;
                // Somewhere in the rows 124..131 at the eye midpoint x, the overlay has a pure red
                // pixel, which is the eye line.
                Assert.Contains(Enumerable.Range(124, 8), y => Pixel(overlay, Cx(face), y).ToArgb() == Color.Red.ToArgb());
            });
        }

        [Fact]
        public void Proc_SimilarSearch_MakesTheMontage_ColourCorrects_SavesIt_AndCopiesMd5()
        {
            // The face skin is red 250 and the body skin is red 170, so a pixel between the eyes
            // tells whose skin the right pane shows.
            var faces = Table("faces", 2, 250);
            var bodies = Table("bodies", 3, 170);
            Anchors(faces);
            Anchors(bodies);
            var b = Recs(bodies);
            WithProc(faces, bodies, f =>
            {
                // Samples the right pane at (cx,132), just below the eye centre line on the skin
                // between the eyes.
                Func<MstImageRecord, Color> eyeMid = r => Pixel(Get<PictureBox>(f, "pictureBoxR").Image, Cx(r), 132);
                Call(f, "toolStripButtonSearchSimularL_Click");
                // Searching forward from index 0 gives index 1, the same step rule that
                // SearchSimular tests with (1,0,1).
                Assert.Equal(1, Get<int>(f, "idxSimBody"));
                Assert.Equal(b[1].md5, Get<string>(f, "m_md5R"));
                Assert.Equal(new Size((int)b[1].width, 400), Get<PictureBox>(f, "pictureBoxR").Image.Size);
                // Red near 250 here means the face was pasted over the body's eyes.
                Assert.InRange(eyeMid(b[1]).R, 245, 255);

                // Sim- from the first body wraps to the last; colour correction takes its skin.
                Call(f, "toolStripButtonFaceSearchReset_Click");
                Call(f, "toolStripButtonColorCorrection_Click");
                // Stepping backward from the first body wraps to the last, as (-1,0,3) does in the
                // search test.
                Call(f, "SearchSimularLPrev_Click");
                Assert.Equal(b[2].md5, Get<string>(f, "m_md5R"));
                // With colour correction on, the pasted skin is close to the body's red of 170.
                Assert.InRange(eyeMid(b[2]).R, 165, 175);

                using (new ModalDriver(d =>
                {
                    var fb = (FolderBrowserDialog)d.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d);
                    fb.SelectedPath = dir;
                    return DialogResult.OK;
                }))
                    Call(f, "toolStripButtonSaveFitImageR_Click");
                // The montage file is named by the left md5, an underscore and the body md5, with
                // a .jpg extension.
                string name = Get<string>(f, "m_md5L") + "_" + b[2].md5 + ".jpg";
                using (var saved = Image.FromFile(Path.Combine(dir, name)))
                    Assert.Equal(new Size((int)b[2].width, 400), saved.Size);

                Call(f, "copyMd5ToolStripMenuItem_Click");
                Assert.Equal(Get<string>(f, "m_md5L"), Clipboard.GetText());

                // The display window by ID shows the face's montages kept in the working folder's temp.
                string temp = Path.Combine(Environment.CurrentDirectory, "temp", name);
                Directory.CreateDirectory(Path.GetDirectoryName(temp));
                File.Copy(Path.Combine(dir, name), temp, true);
                try
                {
                    Call(f, "openDispWndByIDToolStripMenuItem_Click");
                    // Single also checks that exactly one viewer is open.
                    var viewer = Application.OpenForms.OfType<FormImageViewer>().Single();
                    Assert.Equal(new Size((int)b[2].width, 400), Get<PictureBox>(viewer, "pictureBoxImage").Image.Size);
                    viewer.Dispose();
                }
                finally
                {
                    File.Delete(temp);
                }

                // The arrow keys go on in the source collection, in both panes.
                Call(f, "ProcessDialogKey", Keys.Right);
                Call(f, "ProcessDialogKey", Keys.Right);
                var right = Recs(faces).Single(r => r.md5 == Get<string>(f, "m_md5R"));
                Assert.Equal(new Size((int)right.width, 400), Get<PictureBox>(f, "pictureBoxR").Image.Size);
            });
        }

        static ImageProcInfo Info(string md5, Point eyeL, Point eyeR, Point nose)
        {
            // The md5 is passed as both arguments of ImageFile.
            return new ImageProcInfo { imageFile = new ImageFile(md5, md5), faceTrack = new FaceTrack(md5) { EyeL = eyeL, EyeR = eyeR, Nose = nose } };
        }

        /// <summary>
        /// Default points: eyes 20 apart at y 10, nose below their midpoint.
        /// </summary>
        static ImageProcInfo Info(string md5) => Info(md5, new Point(10, 10), new Point(30, 10), new Point(20, 25));

        [Fact]
        public void SearchSimular_StepsBySkip_StopsAtTheEndForward_WrapsBackward_AndSkipsTheSameImage()
        {
            // Index 2 has the face's own md5, so the search must never return it.
            var bodies = new List<ImageProcInfo> { Info("b0"), Info("b1"), Info("f"), Info("b3") };
            var face = Info("f");
            // Cases as (step, start, expected): (1,0,1) is the next index. (2,0,3) lands on the
            // face's own index 2 and ends at 3. (1,3,3) stays at the end. (-1,0,3) wraps backward.
            // (1,1,3) and (-1,3,1) skip index 2.
            foreach (var (dir, start, expected) in new[] { (1, 0, 1), (2, 0, 3), (1, 3, 3), (-1, 0, 3), (1, 1, 3), (-1, 3, 1) })
            {
                Assert.True(AppProc.SearchSimularBody(dir, bodies, start, face, out var hit, out int idx));
                Assert.Equal(expected, idx);
                Assert.Same(bodies[expected], hit);
                Assert.True(AppProc.SearchSimularFace(dir, bodies, start, face, out hit, out idx));
                Assert.Equal(expected, idx);
            }
            // A null face finds nothing: hit is null and the index keeps its start value of 2.
            Assert.False(AppProc.SearchSimularBody(1, bodies, 2, null, out var none, out int at));
            Assert.Null(none);
            Assert.Equal(2, at);

            // The face itself last, or alone: no other image is found, and the search ends.
            foreach (var (dir, list) in new[] { (1, new List<ImageProcInfo> { Info("b0"), Info("f") }), (-1, new List<ImageProcInfo> { Info("f") }) })
            {
                // The out values start as non-null and -1, so the later assertions prove that both
                // calls overwrote them.
                ImageProcInfo body = face, other = face;
                int ib = -1, io = -1;
                // The 10-second wait on a task makes the test fail, rather than hang, if a search
                // never ends when the face is the only image or the last one.
                Assert.True(System.Threading.Tasks.Task.Run(() =>
                {
                    Assert.False(AppProc.SearchSimularBody(dir, list, 0, face, out body, out ib));
                    Assert.False(AppProc.SearchSimularFace(dir, list, 0, face, out other, out io));
                }).Wait(10000));
                Assert.Null(body);
                Assert.Null(other);
                Assert.Equal(0, ib);
                Assert.Equal(0, io);
            }
        }

        [Fact]
        public void FaceTrack_DerivesSizesPointsAnglesAndMask()
        {
            // The eye vector is (30,40), so the eye length is 50, and GetFaceBoundSize, 400, is
            // eight eye lengths. The nose lies at (-25,30) from the eye midpoint (115,70).
            var ft = Info("x", new Point(100, 50), new Point(130, 90), new Point(90, 100)).faceTrack;
            ft.Calc();
            Assert.Equal(50, ft.GetEyesLen());
            Assert.Equal(400, ft.GetFaceBoundSize());
            Assert.Equal(new Point(115, 70), ft.GetMiddleOfEyes());
            Assert.Equal(new Point(110, 76), ft.GetMiddleOfEyesAndNose());
            Assert.Equal(new Point(98, 60), ft.GetMiddleOfEyesAndNoseL());
            Assert.Equal(new Point(200, 200), ft.GetMiddleOfEyesOffseted());
            Assert.Equal(Math.Atan2(40, 30), ft.angEye, 6);
            // The angle of the eye-midpoint-to-nose vector, minus the eye line angle.
            Assert.Equal(Math.Atan2(30, -25) - Math.Atan2(40, 30), ft.GetAng(), 6);
            // The length of that vector over the eye length: sqrt(625+900)/50 ≈ 0.781.
            Assert.Equal(Math.Sqrt(25 * 25 + 30 * 30) / 50, ft.GetRate(), 6);

            // The mask: opaque within 6 eye lengths, half within 7, clear outside.
            var crop = new Bitmap(400, 400);
            using (var mask = ft.MakeMask(ref crop))
            {
                Assert.Equal(crop.Size, mask.Size);
                Assert.Equal(255, mask.GetPixel(200, 200).A);
                Assert.InRange(mask.GetPixel(200 + 160, 200).A, 126, 128);
                Assert.Equal(0, mask.GetPixel(200 + 190, 200).A);
            }

            ft.Size = new Size(400, 300);
            // Resize scales Size and the points together: EyeR (130,90) becomes (65,45), and a
            // factor of 2 restores it.
            ft.Resize(0.5);
            Assert.Equal(new Size(200, 150), ft.Size);
            Assert.Equal(new Point(65, 45), ft.EyeR);
            ft.Resize(2);
            Assert.Equal(new Size(400, 300), ft.Size);
            Assert.Equal(new Point(130, 90), ft.EyeR);
        }

        [Fact]
        public void MakeImageMontage_PastesTheFaceScaledToTheBody_OnTheBodyImageItself()
        {
            Func<Color, int, int, PictureBox> box = (c, w, h) =>
            {
                var bmp = new Bitmap(w, h);
                using (var g = Graphics.FromImage(bmp)) g.Clear(c);
                return new PictureBox { Image = bmp };
            };
            // Face: eyes 20 apart; body: eyes 30 apart, so the face is drawn 1.5 times larger.
            var face = Info("f", new Point(90, 100), new Point(110, 100), new Point(100, 115));
            var pbFace = box(Color.Red, 200, 200);
            var body = Info("b", new Point(185, 150), new Point(215, 150), new Point(200, 172));
            var pbBody = box(Color.Blue, 400, 300);
            var proc = new ImageProc();
            proc.Init();
            Assert.False(proc.MakeImageMontage(face, null, ref pbFace, ref pbBody, false));
            // A null body gives false, and a complete pair gives true.
            Assert.True(proc.MakeImageMontage(face, body, ref pbFace, ref pbBody, false));

            // The opaque disc, 6 face eye lengths across, comes out 1.5 x 120 wide.
            var img = (Bitmap)pbBody.Image;
            Assert.Equal(new Size(400, 300), img.Size);
            // The face's opaque disc is 6×20 = 120 face pixels across, which is 180 at the 1.5
            // scale, so about 180 red pixels on row 150.
            Assert.InRange(Enumerable.Range(0, 400).Count(x => img.GetPixel(x, 150).R > 250), 177, 183);
            // The corner is still plain blue: only the masked face area is drawn onto the body
            // image.
            Assert.Equal(Color.Blue.ToArgb(), img.GetPixel(10, 10).ToArgb());

            // Zoomed twice as large, the face stays centred on the body's eyes.
            pbBody = box(Color.Blue, 400, 300);
            proc.Zoom(2);
            Assert.True(proc.MakeImageMontage(face, body, ref pbFace, ref pbBody, false));
            var red = Enumerable.Range(0, 400).Where(x => ((Bitmap)pbBody.Image).GetPixel(x, 150).R > 250).ToList();
            // Zoom(2) doubles the disc to about 360 pixels, and the average red x stays near 200,
            // the body's eye midpoint.
            Assert.InRange(red.Count, 354, 366);
            Assert.InRange(red.Average(), 198, 202);
        }

        [Fact]
        public void TrackDataFile_ParsesLines_SavesByMd5_AndLoadsBack()
        {
            // Fields are md5, path, then the x,y pairs for EyeL, EyeR and Nose.
            var ii = TrackDataFile.ParseFaceTrackCsvStr("abc,C:\\img\\a.jpg,1,2,3,4,5,6");
            Assert.Equal("abc", ii.imageFile.GetMD5Str());
            Assert.Equal("C:\\img\\a.jpg", ii.imageFile.GetFPath());
            Assert.Equal(new Point(3, 4), ii.faceTrack.EyeR);
            Assert.Equal(new Point(5, 6), ii.faceTrack.Nose);
            // Seven fields is one too few and gives null; a non-numeric coordinate throws
            // FormatException instead.
            Assert.Null(TrackDataFile.ParseFaceTrackCsvStr("abc,C:\\a.jpg,1,2,3,4,5"));
            Assert.Throws<FormatException>(() => TrackDataFile.ParseFaceTrackCsvStr("abc,a,1,2,3,4,5,x"));
            // A comma in the path stays in the path.
            var comma = TrackDataFile.ParseFaceTrackCsvStr("ghi,C:\\img\\a,b.jpg,1,2,3,4,5,6");
            Assert.Equal("C:\\img\\a,b.jpg", comma.imageFile.GetFPath());
            Assert.Equal(new Point(1, 2), comma.faceTrack.EyeL);

            // A missing file is created with one empty line and gives an empty list.
            string path = Path.Combine(dir, "track.csv");
            // A missing file is created holding a single empty line, and the list comes back
            // empty.
            TrackDataFile.LoadTrackData(path, out var list);
            Assert.Empty(list);
            Assert.Equal(new[] { "" }, File.ReadAllLines(path));

            TrackDataFile.SaveFaceTrack(path, list, ii);
            TrackDataFile.SaveFaceTrack(path, list, TrackDataFile.ParseFaceTrackCsvStr("def,C:\\img\\b.jpg,1,1,1,1,1,1"));
            // Saving "abc" again replaces its earlier entry in place, so the reload lists abc, def
            // and ghi once each, with abc's new point (7,8).
            TrackDataFile.SaveFaceTrack(path, list, TrackDataFile.ParseFaceTrackCsvStr("abc,C:\\img\\a.jpg,7,8,9,10,11,12"));
            TrackDataFile.SaveFaceTrack(path, list, comma);
            TrackDataFile.LoadTrackData(path, out var back);
            Assert.Equal(new[] { "abc", "def", "ghi" }, back.Select(r => r.imageFile.GetMD5Str()));
            Assert.Equal(new Point(7, 8), back[0].faceTrack.EyeL);
            Assert.Equal("C:\\img\\a,b.jpg", back[2].imageFile.GetFPath());
        }
    }
}

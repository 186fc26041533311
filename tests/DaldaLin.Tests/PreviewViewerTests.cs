/*
 * Three PNGs of different widths are made in a temporary folder and imported into a new database
 * table, and then the main window's preview panel and the image viewer are driven by calling their
 * private handlers through reflection (Call, Click, Key, Press). ModalDriver instances answer the
 * dialogs that those handlers open, in the order they open, and the assertions read private
 * controls through ModalDriver.Field. The constructor gives each test a fresh folder and database.
 * Dispose disposes every open form and closes the database, so windows from one test do not stay
 * open for the next. NewViewer shows the viewer without blocking, so the test keeps control while
 * it runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DaldaLin.DB;
using DaldaLin.GuiControls;
using Xunit;

namespace DaldaLin.Tests
{
    /// <summary>
    /// The preview panel (in the main window) and the image viewer, on a table of three images
    /// made in a temporary folder, driven through their handlers as a user's clicks and keys.
    /// </summary>
    public class PreviewViewerTests : IDisposable
    {
        /// <summary>
        /// A new Guid in the name gives each test instance its own folder, so images and databases
        /// from other runs are not picked up by GetImageFiles.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "daldalin-pv-" + Guid.NewGuid().ToString("N"));
        readonly Database db;
        readonly TbaSet_Image set;

        public PreviewViewerTests()
        {
            LicenseGateTests.UseTempAppData();
            Directory.CreateDirectory(dir);
            // Sizes are 40x20, 50x20 and 60x20, and the red channel is 0, 60 and 120, so no two
            // files have the same content and the rotation checks below work on images that are
            // not square.
            for (int i = 0; i < 3; i++)
            {
                using (var bmp = new Bitmap(40 + 10 * i, 20))
                {
                    using (var g = Graphics.FromImage(bmp))
                        g.Clear(Color.FromArgb(60 * i, 100, 50));
                    bmp.Save(Path.Combine(dir, "img" + i + ".png"), ImageFormat.Png);
                }
            }
            db = new Database(Path.Combine(dir, "p.gmimdb"));
            Assert.True(db.Open());
            Assert.True(db.InitTables());
            Thread.Sleep(5);
            // The table is registered under the name "try" and filled with the three files; set
            // wraps it by name and gives the image, thumbnail, list view, tag and comment tables
            // used below.
            var tba = Tba_TbImage.CreateAndRegistImageTable(db, "try");
            Assert.True(tba.ImportImageFiles(ImageFilesManager.GetImageFiles(dir, null)));
            set = new TbaSet_Image(db, tba.TableName);
        }

        public void Dispose()
        {
            // The list is copied first because disposing a form removes it from OpenForms while
            // the loop would still be reading it; this also closes viewers and FormOneImageDisp
            // windows that the tests leave open.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            db.Close();
        }

        static object Call(object o, string name, params object[] args)
        {
            // Only non-public instance methods are matched, so the tests call public handlers such
            // as MyClock directly; a name that matches nothing makes GetMethod return null, and
            // Invoke then throws.
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        static void Click(object o, string handler)
        {
            // The sender is null, so any handler driven this way must not read its sender.
            Call(o, handler, null, EventArgs.Empty);
        }

        static void Key(object o, string handler, Keys k)
        {
            // The control itself is passed as sender, as when a control raises its own KeyDown.
            Call(o, handler, o, new KeyEventArgs(k));
        }

        /// <summary>
        /// A key press as Windows Forms hands it to the viewer: ProcessDialogKey first, and the
        /// form's KeyDown (it previews keys) only when ProcessDialogKey does not take the key.
        /// </summary>
        static void Press(Form v, Keys k)
        {
            // ProcessDialogKey returns true when it consumes the key, and in that case KeyDown is
            // not raised.
            if (!(bool)Call(v, "ProcessDialogKey", k))
                Key(v, "Form_KeyDown", k);
        }

        /// <summary>
        /// Show is used rather than ShowDialog so the test thread keeps running, and DoEvents lets
        /// the load handlers place the first image and set the counter before anything is asserted.
        /// </summary>
        FormImageWithPropertiesViewer NewViewer(ProjectSettings prjSettings)
        {
            // As FormMain.ShowImageViewer builds it, shown without blocking.
            var idbm = new ImageDbManager(set.tba_image, set.tba_Thumbnail, set.vw_lv, null, new FilterInfo(), "", false, false, true);
            var v = new FormImageWithPropertiesViewer(set, idbm, prjSettings, null);
            v.Show();
            Application.DoEvents();
            return v;
        }

        static string Counter(FormImageWithPropertiesViewer v)
        {
            // The first status item holds the one-based "position / count" text, "1 / 3" on
            // opening.
            return ModalDriver.Field<StatusStrip>(v, "statusStripMain").Items[0].Text;
        }

        [Fact]
        public void Preview_InMainWindow_SavesEachChange_AndTheListShowsIt()
        {
            // The project carries the test database and an empty filter for the imported table,
            // which InitListView reads.
            var prj = new Project.ProjectInfo { db = db };
            prj.filters[set.tba_image.TableName] = new FilterInfo();
            using (var form = new FormMain())
            {
                // Any dialog that FormMain opens while it is being shown gets Cancel, and
                // disposing the driver afterwards stops its timer.
                using (new ModalDriver(f => DialogResult.Cancel))
                {
                    form.Show();
                    Application.DoEvents();
                }
                var cb = new GuiTreeView.ContainerBoxInfo { projects = new List<Project.ProjectInfo> { prj }, sel_prj = prj };
                // The private field is set so that FormMain sees this project as the selected one
                // before the list is built.
                typeof(FormMain).GetField("cb", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, cb);
                Call(form, "InitListView", prj, set.tba_image.TableName);
                var lv = ModalDriver.Field<GmDbLv>(form, "gmLv1");
                // Selecting the first row and raising the selection handler loads that image into
                // the preview panel.
                lv.SelectedRow = lv.Rows[0];
                Call(form, "gmLv1_SelectedIndexChanged", 0);
                string md5 = (string)lv.Rows[0].Tag;
                var panel = ModalDriver.Field<UcOneImagePanel>(form, "ucOneImagePanelPreview");

                // The count dialog opens on 0, and the typed 5 replaces it.
                using (var drv = new ModalDriver(
                    f => { ((DlgInputNumInt)f).numericUpDownVal.Text = "5"; ((DlgInputNumInt)f).buttonOK_Click(null, EventArgs.Empty); return DialogResult.OK; },
                    f => { ((DlgInputComment)f).val = "nice"; return DialogResult.OK; },
                    f =>
                    {
                        var dlg = (DlgSelectTag)f;
                        dlg.textBoxNewTag.Text = "red";
                        dlg.buttonAddTag_Click(null, EventArgs.Empty);
                        dlg.buttonOK_Click(null, EventArgs.Empty);
                        return DialogResult.OK;
                    }))
                {
                    // Traced: labelBad opens the count dialog and 5 is typed (bad 5), the Like
                    // click and L give like 2, D gives dislike 1, G gives good 1, the Bad click
                    // gives bad 6, the Pass click gives pass 1, C opens the comment dialog and the
                    // Tag click opens the tag dialog, giving the expected {1,0,2,1,1,6}.
                    Click(panel, "labelBad_Click");
                    Click(panel, "pictureBoxLike_Click");
                    Key(panel, "UcOneImagePanel_KeyDown", Keys.L);
                    Key(panel, "UcOneImagePanel_KeyDown", Keys.D);
                    Key(panel, "UcOneImagePanel_KeyDown", Keys.G);
                    Click(panel, "pictureBoxBad_Click");
                    Click(panel, "pictureBoxPass_Click");
                    Key(panel, "UcOneImagePanel_KeyDown", Keys.C);
                    Click(panel, "pictureBoxTag_Click");
                    // All three answers were used, so each dialog opened in the queued order; a
                    // dialog that never opened would leave Unanswered above zero.
                    Assert.Equal(0, drv.Unanswered);
                }

                // Reading back through the list view by md5 shows that each change reached the
                // database and not only the panel.
                Assert.True(set.vw_lv.Select(md5, out var rec));
                Assert.Equal(new long?[] { 1, 0, 2, 1, 1, 6 },
                    new[] { rec.prop_rec.pass, rec.prop_rec.fail, rec.prop_rec.like, rec.prop_rec.dislike, rec.prop_rec.good, rec.prop_rec.bad });
                Assert.Equal("red", rec.tags);
                Assert.Equal("red", ModalDriver.Field<Label>(panel, "labelTag").Text);
                Assert.Equal("6", ModalDriver.Field<Label>(panel, "labelBad").Text);
                Assert.Contains(ModalDriver.Field<Panel>(panel, "panelPic").Controls.Cast<Control>(), c => c.Text == "nice");
                Assert.True(set.tba_image_comments.Select(md5, out var comments));
                Assert.Equal("nice", Assert.Single(comments).comment);
                // The list is built again at once: tags, tag count, Pass, like ... bad.
                var row = lv.Rows.Single(r => (string)r.Tag == md5);
                Assert.Equal(new[] { "red", "1", "Pass", "2", "1", "1", "6" },
                    row.Items.Skip(1).Take(7).Select(i => (string)i.Value));

                // F toggles fail on and clears pass; again, off.
                Key(panel, "UcOneImagePanel_KeyDown", Keys.F);
                // The row is looked up again by md5 instead of reusing row, since the list is
                // rebuilt after each change; Items[3] is the pass/fail column.
                Assert.Equal("Fail", lv.Rows.Single(r => (string)r.Tag == md5).Items[3].Value);
                Key(panel, "UcOneImagePanel_KeyDown", Keys.F);
                Assert.Equal("", lv.Rows.Single(r => (string)r.Tag == md5).Items[3].Value);
            }
        }

        [Fact]
        public void Viewer_Navigates_ByButtonsWheelKeysAndIndexJump_AndRunsASlideShow()
        {
            var v = NewViewer(new ProjectSettings());
            // Three FW clicks from 1 go to 2, then 3, then stay on 3, so FW stops at the last
            // image instead of wrapping.
            Assert.Equal("1 / 3", Counter(v));
            Click(v, "toolStripButtonFW_Click");
            Click(v, "toolStripButtonFW_Click");
            Click(v, "toolStripButtonFW_Click");
            Assert.Equal("3 / 3", Counter(v));
            Click(v, "toolStripButtonBW_Click");
            Assert.Equal("2 / 3", Counter(v));
            // A negative delta (-120, wheel down) moves forward and a positive delta moves back.
            Call(v, "Form_MouseWheel", v, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
            Assert.Equal("3 / 3", Counter(v));
            Call(v, "Form_MouseWheel", v, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            Assert.Equal("2 / 3", Counter(v));
            foreach (var (k, expected) in new[] { (Keys.Home, "1 / 3"), (Keys.Right, "2 / 3"), (Keys.End, "3 / 3"), (Keys.Left, "2 / 3") })
            {
                // True shows that each navigation key is consumed in ProcessDialogKey and never
                // reaches KeyDown.
                Assert.True((bool)Call(v, "ProcessDialogKey", k));
                Assert.Equal(expected, Counter(v));
            }

            // The index is zero-based in the dialog.
            using (new ModalDriver(f => { ((DlgInputNumInt)f).numericUpDownVal.Text = "0"; ((DlgInputNumInt)f).buttonOK_Click(null, EventArgs.Empty); return DialogResult.OK; }))
                Click(v, "toolStripMainStatusLabelImageCounts_Click");
            Assert.Equal("1 / 3", Counter(v));

            // The slide show steps on each tick and wraps at the end; Stop ends it.
            var timer = ModalDriver.Field<System.Windows.Forms.Timer>(v, "timerSlideShow");
            // Starting the slide show disables the left panel, and Stop enables it again.
            Click(v, "toolStripButton1_Click");
            Assert.True(timer.Enabled);
            Assert.False(ModalDriver.Field<Control>(v, "ucOneImagePanelL").Enabled);
            var shown = new List<string>();
            for (int i = 0; i < 3; i++)
            {
                // MyClock is called directly from 1 / 3 to step without waiting for the timer
                // interval: 2, then 3, then a wrap to 1.
                v.MyClock(null, EventArgs.Empty);
                shown.Add(Counter(v));
            }
            Assert.Equal(new[] { "2 / 3", "3 / 3", "1 / 3" }, shown);
            Click(v, "toolStripButtonStop_Click");
            Assert.False(timer.Enabled);
            Assert.True(ModalDriver.Field<Control>(v, "ucOneImagePanelL").Enabled);

            // F5 starts it from the keyboard and Shift+F5 stops it.
            Press(v, Keys.F5);
            Assert.True(timer.Enabled);
            Press(v, Keys.Shift | Keys.F5);
            Assert.False(timer.Enabled);

            // Showing two images from the second-to-last, the next tick wraps to the first pair.
            Assert.True((bool)Call(v, "ProcessDialogKey", Keys.Right));
            Click(v, "toolStripButtonDisp2Panel_Click");
            Assert.Equal("2 / 3", Counter(v));
            v.MyClock(null, EventArgs.Empty);
            Assert.Equal("1 / 3", Counter(v));
            Assert.NotNull(ModalDriver.Field<UcOneImagePanel>(v, "ucOneImagePanelL").GetImage());
        }

        [Fact]
        public void Viewer_FitsRotatesShowsTwoPanelsGoesFullScreen_AndOpensTheOneImageWindow()
        {
            var v = NewViewer(new ProjectSettings());
            var left = ModalDriver.Field<UcOneImagePanel>(v, "ucOneImagePanelL");
            var right = ModalDriver.Field<UcOneImagePanel>(v, "ucOneImagePanelR");
            var pic = ModalDriver.Field<PictureBox>(left, "pictureBoxPic");
            var area = ModalDriver.Field<Panel>(left, "panelPic");

            // Fit toggles actual size, centred in the panel, and fit to the panel.
            Click(v, "toolStripButtonFit_Click");
            Application.DoEvents();
            Assert.Equal(PictureBoxSizeMode.Normal, pic.SizeMode);
            Assert.Equal(pic.Image.Size, pic.Size);
            Assert.Equal((area.Width - pic.Width) / 2, pic.Left);
            Click(v, "toolStripButtonFit_Click");
            Assert.Equal(PictureBoxSizeMode.Zoom, pic.SizeMode);

            // A white top-left corner goes to the top right on a clockwise turn, and back on Rot90L.
            Size before = pic.Image.Size;
            ((Bitmap)pic.Image).SetPixel(0, 0, Color.White);
            // The marked pixel (0,0) of the 40x20 image ends at (19,0) of the 20x40 result, that
            // is (before.Height - 1, 0); Ctrl+Left then restores 40x20 with the pixel back at
            // (0,0).
            Click(v, "toolStripButtonRot90R_Click");
            Assert.Equal(new Size(before.Height, before.Width), pic.Image.Size);
            Assert.Equal(Color.White.ToArgb(), ((Bitmap)pic.Image).GetPixel(before.Height - 1, 0).ToArgb());
            Assert.True((bool)Call(v, "ProcessDialogKey", Keys.Control | Keys.Left));
            Assert.Equal(before, pic.Image.Size);
            Assert.Equal(Color.White.ToArgb(), ((Bitmap)pic.Image).GetPixel(0, 0).ToArgb());

            // With two panels, the right panel holds image 2. One FW from 1 / 3 lands on 3 / 3, a
            // step of two, and the right panel is then empty because no image follows the last
            // one.
            Click(v, "toolStripButtonDisp2Panel_Click");
            Assert.True(ModalDriver.Field<Panel>(v, "panelR").Visible);
            Assert.NotNull(right.GetImage());
            Click(v, "toolStripButtonFW_Click");
            Assert.Equal("3 / 3", Counter(v));
            Assert.Null(right.GetImage());
            Click(v, "toolStripButtonDisp1Panel_Click");
            Assert.False(ModalDriver.Field<Panel>(v, "panelR").Visible);

            // F11 goes through KeyDown and makes the window borderless, hiding the toolbar and the
            // left panel's buttons; a second F11 brings back the sizable border and the toolbar.
            Key(v, "Form_KeyDown", Keys.F11);
            Assert.Equal(FormBorderStyle.None, v.FormBorderStyle);
            Assert.False(ModalDriver.Field<ToolStrip>(v, "toolStrip1").Visible);
            Assert.False(ModalDriver.Field<Panel>(left, "panelButtons").Visible);
            Key(v, "Form_KeyDown", Keys.F11);
            Assert.Equal(FormBorderStyle.Sizable, v.FormBorderStyle);
            Assert.True(ModalDriver.Field<ToolStrip>(v, "toolStrip1").Visible);

            // The context menu's window shows the current image over the viewer.
            Click(v, "全画面表示ToolStripMenuItem_Click");
            // Single also checks that exactly one such window was opened. Its image matches the
            // left panel's image, which is back at 40x20 after the rotations.
            var one = Application.OpenForms.OfType<FormOneImageDisp>().Single();
            Assert.Same(v, one.Owner);
            Assert.Equal(left.GetImage().Size, ModalDriver.Field<Image>(one, "image").Size);
        }

        [Fact]
        public void Viewer_TagKeyMap_TagsWithF1_IsKeptForTheNextCtrlT_AndIsUsedWhenTheViewerReopens()
        {
            // The tag must exist in the master table so the key map dialog can offer it; the F1
            // assertions below show that index 1 is this tag.
            Assert.True(set.tba_MstTag.Insert(new MstTagRecord { tag = "red" }));
            string prjFile = Path.Combine(dir, "p.gmibprj");
            // Giving the settings a file path lets the map be read back from that file further
            // down.
            var prjSettings = new ProjectSettings(prjFile);
            var v = NewViewer(prjSettings);
            var left = ModalDriver.Field<UcOneImagePanel>(v, "ucOneImagePanelL");
            var seeds = new List<int>();
            Func<Form, DialogResult> pickF1 = f =>
            {
                var keys = ModalDriver.Field<ComboBox[]>(f, "comboBoxKeys");
                // Each answer records the index the first combo box opened on before it changes
                // anything, so seeds shows what map each dialog started from.
                seeds.Add(keys[0].SelectedIndex);
                keys[0].SelectedIndex = 1;
                Call(f, "buttonOK_Click", null, EventArgs.Empty);
                return DialogResult.OK;
            };
            Func<Form, DialogResult> cancel = f =>
            {
                seeds.Add(ModalDriver.Field<ComboBox[]>(f, "comboBoxKeys")[0].SelectedIndex);
                return DialogResult.Cancel;
            };
            Func<string> tagsOfCurrent = () => ModalDriver.Field<Label>(left, "labelTag").Text;

            using (new ModalDriver(pickF1, cancel))
            {
                // The first Ctrl+T opens the map dialog, answered by pickF1; F1 then tags the
                // current image "red", and the first function-key button shows the mapping.
                Key(v, "Form_KeyDown", Keys.Control | Keys.T);
                Key(v, "Form_KeyDown", Keys.F1);
                Assert.Equal("red", tagsOfCurrent());
                Assert.Equal("F1 : red", ModalDriver.Field<ToolStrip>(v, "toolStripFunctionKeys").Items[0].Text);
                // Off and on again: the dialog opens on the map just made; Cancel keeps it.
                Key(v, "Form_KeyDown", Keys.Control | Keys.T);
                Key(v, "Form_KeyDown", Keys.Control | Keys.T);
                Click(v, "toolStripButtonFW_Click");
                Key(v, "Form_KeyDown", Keys.F1);
                Assert.Equal("red", tagsOfCurrent());
            }
            // The first dialog opened on index 0, and the second opened on the map just made
            // (index 1).
            Assert.Equal(new[] { 0, 1 }, seeds);
            v.Close();

            // The project file keeps the map; a viewer opened on it tags with F1 after Cancel.
            var reloaded = new ProjectSettings(prjFile);
            Assert.True(reloaded.Load());
            // Exactly one shortcut entry is read back from the project file, bound to F1.
            Assert.Equal("F1", Assert.Single(reloaded.TagClassificationShortcutKeys).ShortcutKey);
            v = NewViewer(reloaded);
            left = ModalDriver.Field<UcOneImagePanel>(v, "ucOneImagePanelL");
            using (new ModalDriver(cancel))
                Key(v, "Form_KeyDown", Keys.Control | Keys.T);
            // The third dialog, on the reloaded settings, also opens on index 1.
            Assert.Equal(1, seeds[2]);
            // End goes to image 3, so after this F1 every image carries "red": image 1 from the
            // first F1, image 2 from the second and image 3 from this one.
            Assert.True((bool)Call(v, "ProcessDialogKey", Keys.End));
            Key(v, "Form_KeyDown", Keys.F1);
            Assert.Equal("red", tagsOfCurrent());
            Assert.True(set.vw_lv.SelectAll(null, "", false, null, null, null, out var recs));
            Assert.All(recs, r => Assert.Equal("red", r.tags));
        }
    }
}

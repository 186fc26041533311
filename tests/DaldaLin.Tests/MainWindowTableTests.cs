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
using DaldaLin.GuiTreeView;
using DaldaLin.Project;
using Xunit;

namespace DaldaLin.Tests
{
    /// <summary>
    /// The table node, the image list and the toolbar of the main window, behind the licence
    /// gate: FormMain's own handlers on a project in a temporary folder, answered by ModalDriver.
    /// </summary>
    public class MainWindowTableTests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        readonly string dir = Path.Combine(Path.GetTempPath(), "daldalin-main-" + Guid.NewGuid().ToString("N"));
        readonly FormMain form;
        readonly ProjectInfo prj;
        readonly TreeView tree;
        readonly GmDbLv lv;

        /// <summary>
        /// Tables "pics" and "other" of 12 images each; the project is set up as File>Open sets up
        /// a .gmimdb (a filter per table), then the tree is built and "pics" selected.
        /// </summary>
        public MainWindowTableTests()
        {
            LicenseGateTests.UseTempAppData();
            prj = new ProjectInfo { prjName = "prj", prjDirPath = dir, db_filepath = Path.Combine(dir, "prj.gmimdb") };
            Directory.CreateDirectory(dir);
            var db = new Database(prj.db_filepath);
            Assert.True(db.Open() && db.InitTables());
            Tba_TbImage.CreateAndRegistImageTable(db, "__Temporary__");
            foreach (var (name, color) in new[] { ("pics", 0), ("other", 100) })
            {
                Thread.Sleep(5);
                var tba = Tba_TbImage.CreateAndRegistImageTable(db, name);
                Assert.True(tba.ImportImageFiles(ImageFilesManager.GetImageFiles(MakeImages(name, 12, color), null)));
                prj.filters[tba.TableName] = new FilterInfo();
            }
            db.Close();

            using (new ModalDriver())
            {
                form = new FormMain();
                form.Show();
                Application.DoEvents();
            }
            var cb = new ContainerBoxInfo { solName = "box", projects = new List<ProjectInfo> { prj }, sel_prj = prj };
            typeof(FormMain).GetField("cb", Any).SetValue(form, cb);
            Call("InitTreeViewWithDbLoad");
            tree = ModalDriver.Field<TreeView>(form, "treeView1");
            lv = ModalDriver.Field<GmDbLv>(form, "gmLv1");
            tree.ExpandAll();
            tree.SelectedNode = Node("pics");
        }

        public void Dispose()
        {
            form.Close();
            Directory.Delete(dir, true);
        }

        /// <summary>n PNGs name00.png (40x30), name01.png (41x31) ... of distinct colours.</summary>
        string MakeImages(string name, int n, int color)
        {
            string d = Path.Combine(dir, name);
            Directory.CreateDirectory(d);
            for (int i = 0; i < n; i++)
            {
                using (var bmp = new Bitmap(40 + i, 30 + i))
                {
                    using (var g = Graphics.FromImage(bmp))
                        g.Clear(Color.FromArgb(color + i, 10 * i, 7));
                    bmp.Save(Path.Combine(d, name + i.ToString("00") + ".png"), ImageFormat.Png);
                }
            }
            return d;
        }

        object Call(string name, params object[] args)
        {
            return typeof(FormMain).GetMethod(name, Any).Invoke(form, args);
        }

        internal static void Invoke(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        TreeNode Node(string text)
        {
            return tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().SingleOrDefault(n => n.Text == text);
        }

        /// <summary>Right-clicks the table node, then clicks the item of its menu.</summary>
        void TableMenu(TreeNode tn, string item, string handler = null)
        {
            Call("treeView1_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(tn, MouseButtons.Right, 1, 0, 0));
            Call(handler ?? item + "_Click", ModalDriver.Field<ToolStripMenuItem>(form, item), EventArgs.Empty);
        }

        void ListMenu(string item)
        {
            Call(item + "_Click", ModalDriver.Field<ToolStripMenuItem>(form, item), EventArgs.Empty);
        }

        void ClickRow(GmLvRow row)
        {
            Invoke(row, "GmLvRow_MouseClick", row, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        static string[] Cells(GmLvRow row)
        {
            return row.Items.Select(i => (string)i.Value).ToArray();
        }

        List<string> Names()
        {
            return lv.Rows.Select(r => (string)r.Items[0].Value).ToList();
        }

        /// <summary>Every record the list shows, through the list's own data source (filter and order).</summary>
        List<ListViewRecord> Listed()
        {
            Assert.True(ModalDriver.Field<GmLvDataAdaptor>(lv, "data_src").GetNextPage(0, 1000, out var recs));
            return recs;
        }

        static string MessageText(Form f)
        {
            return ModalDriver.Field<string>(f, "msgbox_text");
        }

        [Fact]
        public void TableNode_SelectListsIt_ViewEditOpenOnIt_AddAndImportAddToIt()
        {
            Assert.NotEmpty(lv.Rows);
            Assert.All(Names(), n => Assert.StartsWith("pics", n));

            var pics = Node("pics");
            // View and double-click open the viewer on the table's 12 images, Edit the editor.
            var counts = new List<string>();
            Func<Form, DialogResult> count = f =>
            {
                counts.Add(ModalDriver.Field<ToolStripStatusLabel>(f, "toolStripMainStatusLabelImageCounts").Text);
                return DialogResult.Cancel;
            };
            using (var drv = new ModalDriver(count, count, f => DialogResult.Cancel))
            {
                TableMenu(pics, "イメージ表示VToolStripMenuItem");
                Call("treeView1_NodeMouseDoubleClick", tree, new TreeNodeMouseClickEventArgs(pics, MouseButtons.Left, 2, 0, 0));
                TableMenu(pics, "イメージ編集EToolStripMenuItem");
                Assert.Equal(new[] { "FormImageWithPropertiesViewer", "FormImageWithPropertiesViewer", "FormImageEditor" },
                    drv.Opened.Select(o => o.Split(':')[0]));
            }
            Assert.Equal(new[] { "1 / 12", "1 / 12" }, counts);

            // Add image from a file, then the in-memory image under its typed name.
            string file = Path.Combine(MakeImages("one", 1, 200), "one00.png");
            string more = MakeImages("more", 3, 150);
            using (var drv = new ModalDriver(
                f => { var a = (DlgAddImage)f; a.image = Image.FromFile(file); a.fpath = file; a.name = "one00"; return DialogResult.OK; },
                f => { var a = (DlgAddImage)f; a.image = new Bitmap(33, 22); a.fpath = ""; a.name = "inmem"; return DialogResult.OK; },
                f => { var d = (DlgSelectDir)f; d.comboBoxDir.Text = more; d.buttonOK_Click(null, null); return DialogResult.OK; },
                f => DialogResult.OK))
            {
                TableMenu(pics, "イメージ追加AToolStripMenuItem");
                TableMenu(pics, "イメージ追加AToolStripMenuItem");
                // Import a folder: the folder dialog, then the import menu's OK moves them in.
                TableMenu(pics, "インポートIToolStripMenuItem");
                Assert.Equal(0, drv.Unanswered);
            }
            var listed = Listed().ToDictionary(r => r.img_rec.name);
            Assert.Equal(17, listed.Count);
            Assert.Equal(33, listed["inmem"].img_rec.width);
            Assert.Contains("one00", listed.Keys);
            Assert.Contains("more02", listed.Keys);

            // A right-click on another table selects it, so the list shows the table its menu
            // acted on: a row of it previews and goes to the trash.
            using (new ModalDriver(f => DialogResult.Cancel))
                TableMenu(Node("other"), "イメージ表示VToolStripMenuItem");
            Assert.All(Names(), n => Assert.StartsWith("other", n));
            ClickRow(lv.Rows[0]);
            Assert.NotNull(ModalDriver.Field<UcOneImagePanel>(form, "ucOneImagePanelPreview").GetImage());
            ListMenu("ごみ箱へ移動TToolStripMenuItem");
            Assert.Equal(11, Listed().Count);
        }

        [Fact]
        public void TableNode_ExportsInTheListsFilterAndOrder_RenamesTheMenusNode_DeleteEmptiesTheList()
        {
            var set = prj.sel_tbaset_src;
            foreach (var r in Listed().Where(r => r.img_rec.width % 2 == 0))
                set.tba_image_prop.UpsertProperty(new PropertyRecord { md5 = r.img_rec.md5, pass = 1 });
            prj.filters[set.tba_image.TableName].filterImages.pass = true;
            Call("OnColHedClicked", "width");
            Call("OnColHedClicked", "width");
            var expected = Listed().Select(r => r.img_rec.file_name + r.img_rec.file_ext).ToList();
            Assert.Equal(new[] { "pics10.png", "pics08.png", "pics06.png", "pics04.png", "pics02.png", "pics00.png" }, expected);

            string outDir = Path.Combine(dir, "out");
            Directory.CreateDirectory(outDir);
            using (new ModalDriver(f => { ModalDriver.Field<FolderBrowserDialog>(f, "owner").SelectedPath = outDir; return DialogResult.OK; }))
                TableMenu(Node("pics"), "エクスポートEToolStripMenuItem");
            var files = new DirectoryInfo(outDir).GetFiles();
            // Written one after the other in the list's order (ties keep that order).
            Assert.Equal(expected, files.OrderBy(f => f.LastWriteTimeUtc).ThenBy(f => expected.IndexOf(f.Name)).Select(f => f.Name));

            // Rename acts on the node the menu was opened on, which the right-click selects.
            using (new ModalDriver(f => { ((DlgInputString)f).val = "renamed"; return DialogResult.OK; }))
                TableMenu(Node("other"), "名前変更ToolStripMenuItem", "名前の変更ToolStripMenuItem_Click");
            Assert.Equal(new[] { "pics", "renamed" }, tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n));
            Assert.Equal("renamed", tree.SelectedNode.Text);

            using (var drv = new ModalDriver(f => DialogResult.Yes))
                TableMenu(Node("pics"), "削除DToolStripMenuItem");
            Assert.Null(Node("pics"));
            Assert.Empty(lv.Rows);
            Assert.Empty(lv.Controls.OfType<GmLvRow>());
        }

        [Fact]
        public void List_SortsByEachHeader_Scrolls_ShowsTheRow_RenamesTrashesDeletes()
        {
            // A header click sorts by its column, a second click the other way. The Japanese
            // headers show their text (drawn light on dark).
            var labels = ModalDriver.Field<GmLvColumnHeader>(lv, "hed").Controls.OfType<GmLvLabel>().ToList();
            Assert.Equal(15, labels.Count);
            using (var bmp = new Bitmap(labels[0].Width, labels[0].Height))
            {
                labels[0].DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                Assert.Contains(Enumerable.Range(2, bmp.Width - 4).SelectMany(x => Enumerable.Range(2, bmp.Height - 4).Select(y => bmp.GetPixel(x, y))), c => c.G > 120);
            }
            Invoke(labels[0], "OnClick", EventArgs.Empty);
            var asc = Names();
            Assert.Equal("pics00", asc[0]);
            Assert.Equal(asc.OrderBy(n => n, StringComparer.Ordinal), asc);
            Invoke(labels[0], "OnClick", EventArgs.Empty);
            Assert.Equal("pics11", Names()[0]);

            // The wheel and the scroll bar page through the list; the rows of the page left are
            // disposed.
            var page = lv.Rows.ToList();
            Call("GmLv1_MouseWheel", lv, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
            Assert.True(lv.Rows[0].Index > 0);
            Assert.All(page, r => Assert.True(r.IsDisposed));
            var bar = ModalDriver.Field<GmScrollBar>(lv, "scrollBarV");
            Invoke(bar, "buttonFFW_Click", bar, EventArgs.Empty);
            Assert.Equal(11, lv.Rows.Last().Index);
            Assert.Equal("pics00", Names().Last());
            Invoke(bar, "buttonBBW_Click", bar, EventArgs.Empty);
            Assert.Equal(0, lv.Rows[0].Index);

            // A selected row is shown in the preview; Down selects and highlights the next row, and
            // at the page's last row stays on the page.
            var preview = ModalDriver.Field<UcOneImagePanel>(form, "ucOneImagePanelPreview");
            ClickRow(lv.Rows[0]);
            Invoke(lv, "GmLv_KeyDown", lv.Rows[0], new KeyEventArgs(Keys.Down));
            Assert.Same(lv.Rows[1], lv.SelectedRow);
            Assert.Equal(Color.FromArgb(128, 128, 128), lv.Rows[1].Controls[0].BackColor);
            Assert.Equal(Color.FromArgb(48, 48, 48), lv.Rows[0].Controls[0].BackColor);
            Assert.Equal(new Size(40 + 11 - 1, 30 + 11 - 1), preview.GetImage().Size);
            var last = lv.Rows.Last();
            ClickRow(last);
            Invoke(lv, "GmLv_KeyDown", last, new KeyEventArgs(Keys.Down));
            Assert.Same(last, lv.SelectedRow);
            Assert.Equal(new Size(40 + 11 - last.Index, 30 + 11 - last.Index), preview.GetImage().Size);

            // The row's context menu opens on a right-click (Mono passes it up from the cell), for the row.
            var menu = ModalDriver.Field<ContextMenuStrip>(form, "contextMenuStrip_ListView");
            var cell = lv.Rows[1].Controls[0];
            Invoke(cell, "WndProc", Message.Create(cell.Handle, 0x7B, cell.Handle, (IntPtr)((300 << 16) | 300)));
            Assert.True(menu.Visible);
            Assert.Same(lv.Rows[1], menu.SourceControl);
            menu.Close();

            // Rename, after a Pass in the preview rebuilt the rows: the row shows what the list
            // shows for the record, in the same columns, and stays selected.
            var row = lv.Rows[1];
            ClickRow(row);
            string md5 = (string)row.Tag;
            Invoke(preview, "pictureBoxPass_Click", null, EventArgs.Empty);
            using (new ModalDriver(f => { ((DlgInputString)f).val = "pics10b"; return DialogResult.OK; }))
                ListMenu("名称変更RToolStripMenuItem");
            row = lv.Rows.Single(r => (string)r.Tag == md5);
            Assert.Same(row, lv.SelectedRow);
            Assert.Equal("pics10b", row.Controls[0].Text);
            Assert.Equal("Pass", row.Controls[3].Text);
            Assert.Equal(Color.FromArgb(128, 128, 128), row.Controls[0].BackColor);
            var shown = Cells(row);
            lv.UpdateControls();
            Assert.Equal(shown, Cells(lv.Rows.Single(r => (string)r.Tag == md5)));

            // Move to trash, then Delete: the row leaves the list.
            foreach (var item in new[] { "ごみ箱へ移動TToolStripMenuItem", "削除DToolStripMenuItem1" })
            {
                row = lv.Rows[0];
                ClickRow(row);
                md5 = (string)row.Tag;
                ListMenu(item);
                Assert.DoesNotContain(md5, lv.Controls.OfType<GmLvRow>().Select(r => (string)r.Tag));
                Assert.DoesNotContain(md5, Listed().Select(r => r.img_rec.md5));
            }
            Assert.Equal(10, Listed().Count);

            // Every header's column is one the list can sort by, both ways.
            foreach (var label in labels)
            {
                Invoke(label, "OnClick", EventArgs.Empty);
                Assert.NotEmpty(lv.Rows);
                Invoke(label, "OnClick", EventArgs.Empty);
                Assert.NotEmpty(lv.Rows);
            }
        }

        [Fact]
        public void Toolbar_FilterAndTagFilterChangeTheList_PreviewOpensTheImage_HelpShowsItsMessages()
        {
            var set = prj.sel_tbaset_src;
            var recs = Listed().ToDictionary(r => r.img_rec.name, r => r.img_rec);
            set.tba_image_prop.UpsertProperty(new PropertyRecord { md5 = recs["pics03"].md5, pass = 1 });
            Assert.True(set.tba_MstTag.Insert(new MstTagRecord { tag = "red" }));
            set.tba_MstTag.SelectAll(out var tags);
            set.tba_tag.Insert(new TbTagRecord { target_guid = recs["pics05"].guid, tag_guid = tags.Single().guid });

            using (new ModalDriver(f => { var d = (DlgFilterSettings)f; d.checkBoxPass.Checked = true; d.buttonOK_Click(null, null); return DialogResult.OK; }))
                Call("toolStripButtonFilter_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "pics03" }, Names());
            using (new ModalDriver(f => { var d = (DlgFilterSettings)f; d.checkBoxPass.Checked = false; d.buttonOK_Click(null, null); return DialogResult.OK; },
                f => { ModalDriver.Field<CheckedListBox>(f, "checkedListBoxTags").SetItemChecked(0, true); Invoke(f, "buttonOK_Click", null, EventArgs.Empty); return DialogResult.OK; }))
            {
                Call("toolStripButtonFilter_Click", null, EventArgs.Empty);
                Call("toolStripButtonTagFilter_Click", null, EventArgs.Empty);
            }
            Assert.Equal(new[] { "pics05" }, Names());

            // A click on the preview's picture opens the image in its own window.
            ClickRow(lv.Rows[0]);
            var pic = ModalDriver.Field<PictureBox>(ModalDriver.Field<UcOneImagePanel>(form, "ucOneImagePanelPreview"), "pictureBoxPic");
            using (var drv = new ModalDriver())
            {
                Invoke(pic, "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { "FormOneImageDisp:45 x 35" }, drv.Opened);
            }

            // Help > Version, and the registered user (the account read from a licence file).
            typeof(FormMain).GetField("registed_user_account_name", Any).SetValue(form, "someone@example.com");
            var texts = new List<string>();
            using (new ModalDriver(f => { texts.Add(MessageText(f)); return DialogResult.OK; }, f => { texts.Add(MessageText(f)); return DialogResult.OK; }))
            {
                Call("バージョンToolStripMenuItem_Click", null, EventArgs.Empty);
                Call("登録EメールアドレスToolStripMenuItem_Click", null, EventArgs.Empty);
            }
            Assert.Equal(new[] { "Ver. " + typeof(FormMain).Assembly.GetName().Version, "someone@example.com" }, texts);
        }
    }

    /// <summary>
    /// The plain list, the scroll bar and the group box on their own, as DevListViewForm and the
    /// dialogs use them.
    /// </summary>
    public class ListControlTests
    {
        [Fact]
        public void PlainList_DownReachesTheLastRow_ScrollBarFromMinimumToMaximum()
        {
            // A header, three rows in view and the horizontal bar; five rows.
            var lv = new GmLv { Size = new Size(300, 80) };
            lv.Columns.Add(new GmColHederItem("name", 100, "name", null));
            for (int i = 0; i < 5; i++)
            {
                var row = new GmLvRow();
                row.Items.Add(new GmLvi("r" + i, 100));
                lv.AddRow(row);
            }
            lv.UpdateControls();
            lv.RowSelected(0);
            for (int i = 0; i < 5; i++)
                MainWindowTableTests.Invoke(lv, "GmLv_KeyDown", lv.SelectedRow, new KeyEventArgs(Keys.Down));
            Assert.Equal(4, lv.SelectedRow.Index);

            // A range of 100..200: the slider sits by the value, and a drag reaches both ends.
            var bar = new GmScrollBar(true) { Width = 400, Minimum = 100, Maximum = 200 };
            var slider = ModalDriver.Field<PictureBox>(bar, "buttonSlider");
            int travel = ModalDriver.Field<Panel>(bar, "panelScrollArea").Width - slider.Width;
            bar.Value = 150;
            Assert.Equal(travel / 2, slider.Left);
            MainWindowTableTests.Invoke(bar, "buttonSlider_MouseDown", slider, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            MainWindowTableTests.Invoke(bar, "buttonSlider_MouseMove", slider, new MouseEventArgs(MouseButtons.Left, 0, travel, 0, 0));
            Assert.Equal(200, bar.Value);
            Assert.Equal(travel, slider.Left);
            MainWindowTableTests.Invoke(bar, "buttonSlider_MouseMove", slider, new MouseEventArgs(MouseButtons.Left, 0, -2 * travel, 0, 0));
            Assert.Equal(100, bar.Value);
            Assert.Equal(0, slider.Left);
        }

        [Fact]
        public void GroupBox_PartialRepaint_DrawsTheBorderAtTheBoxEdges()
        {
            using (var box = new GmDarkGroupBox { Text = "Box", Size = new Size(200, 100) })
            using (var bmp = new Bitmap(200, 100))
            using (var g = Graphics.FromImage(bmp))
            {
                // Another window uncovers the middle of the box.
                MainWindowTableTests.Invoke(box, "OnPaint", new PaintEventArgs(g, new Rectangle(50, 40, 100, 30)));
                int border = Color.FromArgb(224, 224, 224).ToArgb();
                Assert.Equal(border, bmp.GetPixel(0, 60).ToArgb());
                Assert.Equal(border, bmp.GetPixel(199, 60).ToArgb());
                Assert.Equal(border, bmp.GetPixel(100, 99).ToArgb());
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DaldaLin.DB;
using DaldaLin.GuiTreeView;
using DaldaLin.Settings;
using Xunit;

namespace DaldaLin.Tests
{
    /// <summary>
    /// The main window's container, project and collection jobs, behind the licence gate: FormMain
    /// starts as a user's does (the licence dialog is cancelled, so the tree stays locked), its
    /// menu handlers are called as a right-click and a menu click call them, and ModalDriver
    /// answers their dialogs.
    /// </summary>
    public class MainWindowProjectTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "daldalin_main_" + Guid.NewGuid().ToString("N"));
        readonly string appData = LicenseGateTests.UseTempAppData();
        FormMain form;

        public MainWindowProjectTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Close();
            Directory.Delete(dir, true);
            Directory.Delete(appData, true);
        }

        void Start()
        {
            using (new ModalDriver(f => DialogResult.Cancel))
            {
                form = new FormMain();
                form.Show();
                Application.DoEvents();
            }
        }

        void Close()
        {
            if (form == null) return;
            // The thumbnail worker ends before its databases are closed.
            while (ModalDriver.Field<BackgroundWorker>(form, "bgWorker").IsBusy) Application.DoEvents();
            form.Close();
            form.Dispose();
            form = null;
        }

        object Invoke(string method, params object[] args)
        {
            return typeof(FormMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        void Call(string handler, object sender = null)
        {
            Invoke(handler, sender, EventArgs.Empty);
        }

        /// <summary>A right-click on the node, then a click on an item of its menu.</summary>
        void RightClick(TreeNode tn, string item)
        {
            Invoke("treeView1_NodeMouseClick", Tree, new TreeNodeMouseClickEventArgs(tn, MouseButtons.Right, 1, 0, 0));
            Call(item + "_Click", ModalDriver.Field<ToolStripMenuItem>(form, item));
        }

        TreeView Tree => ModalDriver.Field<TreeView>(form, "treeView1");
        ContainerBoxInfo Cb => ModalDriver.Field<ContainerBoxInfo>(form, "cb");
        string Label => ModalDriver.Field<Label>(form, "labelContainerBox").Text;
        TreeNode Collection(int project) => Tree.Nodes[project].Nodes[0];

        /// <summary>The tree as "project[collection[table,...]],...", without the database sizes.</summary>
        static string Outline(TreeNodeCollection nodes)
        {
            return string.Join(",", nodes.Cast<TreeNode>().Select(n => n.Text.Split(' ')[0] +
                (n.Nodes.Count > 0 || n.Tag is TniImageDb ? "[" + Outline(n.Nodes) + "]" : "")));
        }

        /// <summary>A dialog left open is cancelled, so a failing job fails rather than hangs.</summary>
        static DialogResult Closed(Form f)
        {
            return f.DialogResult == DialogResult.None ? DialogResult.Cancel : f.DialogResult;
        }

        /// <summary>Fills the dialog's empty fields; startDir gets the folder it started in.</summary>
        static Func<Form, DialogResult> NewProject(string dirPath, string solution, string project, List<string> startDir = null)
        {
            return f =>
            {
                var d = (DlgNewProject)f;
                startDir?.Add(d.GetDirPath());
                if (dirPath != null) d.textBoxDir.Text = dirPath;
                if (solution != null) d.textBoxSolution.Text = solution;
                d.textBoxProject.Text = project;
                // OK would refuse a missing folder with a message box, which the driver cannot
                // answer from inside an answer (Mono's timer does not tick again meanwhile).
                if (!Directory.Exists(d.GetDirPath())) return DialogResult.Cancel;
                d.buttonOK_Click(null, null);
                return Closed(d);
            };
        }

        /// <summary>
        /// Answers a folder dialog, or types the path into a file dialog and clicks Open (under Mono
        /// each is a form owned by the dialog object).
        /// </summary>
        static Func<Form, DialogResult> Choose(string path)
        {
            return f =>
            {
                var owner = ModalDriver.Field<CommonDialog>(f, "owner");
                if (owner is FolderBrowserDialog fbd)
                {
                    fbd.SelectedPath = path;
                    return DialogResult.OK;
                }
                // A missing file would be refused with a message box (see NewProject).
                if (!File.Exists(path)) return DialogResult.Cancel;
                Func<string, object> field = name => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
                ((ComboBox)field("fileNameComboBox")).Text = path;
                ((Button)field("openSaveButton")).PerformClick();
                return Closed(f);
            };
        }

        static Func<Form, DialogResult> Click(string button, params string[] checkBoxes)
        {
            return f =>
            {
                foreach (string c in checkBoxes) ModalDriver.Field<CheckBox>(f, c).Checked = true;
                ModalDriver.Field<Button>(f, button).PerformClick();
                return Closed(f);
            };
        }

        string MakeImages(string name, int n)
        {
            string d = Path.Combine(dir, name);
            Directory.CreateDirectory(d);
            for (int i = 0; i < n; i++)
            {
                using (var bmp = new Bitmap(30 + i, 20))
                {
                    using (var g = Graphics.FromImage(bmp)) g.Clear(Color.FromArgb(60 * i, 90, 200));
                    bmp.Save(Path.Combine(d, name + i + ".png"), ImageFormat.Png);
                }
            }
            return d;
        }

        static Dictionary<string, string> Tables(Database db)
        {
            Assert.True(Tba_TbImage.SelectImageTables(db, out List<TableInfoRecord> tirs));
            return tirs.ToDictionary(t => t.user_defined_table_name, t => t.table_name);
        }

        static List<ListViewRecord> Images(Database db, string table)
        {
            Assert.True(new TbaSet_Image(db, table).vw_lv.SelectAll(null, "name", false, null, null, null, out var recs));
            return recs;
        }

        [Fact]
        public void FileNew_WritesContainerProjectAndDatabase_AndTheTreeShowsThemWithoutTheStagingTable()
        {
            Start();
            using (new ModalDriver(NewProject(dir, "Box", "Prj")))
                Call("プロジェクトToolStripMenuItem_Click");

            string prjDir = Path.Combine(dir, "Box", "Prj");
            Assert.Equal(new[] { @"Prj\Prj.gmibprj" }, ContainerBoxSettings.Load(Path.Combine(dir, "Box", "Box.gmibcb")).ProjectPaths);
            Assert.Equal("Prj.gmimdb", ProjectSettings.Load(Path.Combine(prjDir, "Prj.gmibprj")).DatabasePath);
            Assert.True(File.Exists(Path.Combine(prjDir, "Prj.gmimdb")));
            Assert.Equal(new[] { "Box", "Prj" }, Directory.GetFileSystemEntries(dir, "*", SearchOption.AllDirectories)
                .Where(Directory.Exists).Select(Path.GetFileName).OrderBy(n => n));

            Assert.Equal("コンテナボックス 'Box'", Label);
            Assert.Equal("Prj[イメージコレクション[]]", Outline(Tree.Nodes));
            Assert.Single(Cb.projects);
            Assert.Contains("__Temporary__", Tables(Cb.sel_prj.db).Keys);

            // No table is selected yet: a click on a list header leaves the list empty.
            var lv = ModalDriver.Field<DaldaLin.GuiControls.GmDbLv>(form, "gmLv1");
            Invoke("OnColHedClicked", "name");
            Assert.Empty(lv.Rows);
        }

        [Fact]
        public void FileOpen_EachKind_BuildsTreeAndFilters_FillsThumbnails_AndReopensAtTheNextStart()
        {
            Start();
            using (new ModalDriver(NewProject(dir, "Box", "Prj")))
                Call("プロジェクトToolStripMenuItem_Click");
            var cats = Tba_TbImage.CreateAndRegistImageTable(Cb.sel_prj.db, "cats");
            Assert.True(cats.ImportImageFiles(ImageFilesManager.GetImageFiles(MakeImages("pics", 2), null)));
            Close();

            string box = Path.Combine(dir, "Box", "Box.gmibcb");
            string prj = Path.Combine(dir, "Box", "Prj", "Prj.gmibprj");
            string mdb = Path.Combine(dir, "Box", "Prj", "Prj.gmimdb");
            Start();
            using (new ModalDriver(Choose(box)))
                Call("プロジェクトコンテナボックスPToolStripMenuItem_Click");
            Assert.Equal("コンテナボックス 'Box'", Label);
            Assert.Equal("Prj[イメージコレクション[cats]]", Outline(Tree.Nodes));
            // Every table, the staging one too, has a filter entry under its real name.
            var tables = Tables(Cb.sel_prj.db);
            Assert.Equal(tables.Values.OrderBy(t => t), Cb.sel_prj.filters.Keys.OrderBy(t => t));
            Assert.All(tables, t => Assert.Equal(t.Key, Cb.sel_prj.filters[t.Value].target_userdefined_image_table_name));

            // The worker gives every image its thumbnail.
            while (ModalDriver.Field<BackgroundWorker>(form, "bgWorker").IsBusy) Application.DoEvents();
            var thumbs = new Tba_TbThumbnail(Cb.sel_prj.db.GetConn(), cats.TableName);
            Assert.All(Images(Cb.sel_prj.db, cats.TableName), r => Assert.True(thumbs.Select(r.img_rec.md5, out _)));

            foreach (string single in new[] { prj, mdb })
            {
                Invoke("OpenAny", single);
                Assert.Equal("コンテナボックス '新規コンテナボックス'", Label);
                Assert.Equal("新規プロジェクト[イメージコレクション[cats]]", Outline(Tree.Nodes));
                Assert.Equal(tables.Count, Cb.sel_prj.filters.Count);
            }
            Close();

            Start();
            Assert.Equal(mdb, SystemSettings.LoadSettings().Recents.RecentFilePath);
            Assert.Equal("新規プロジェクト[イメージコレクション[cats]]", Outline(Tree.Nodes));
        }

        [Fact]
        public void ContainerMenu_AddsAProjectOnce_ProjectMenuDeletesIt_AndCloseEmptiesTheTree()
        {
            Start();
            using (new ModalDriver(NewProject(dir, "Box", "Prj")))
                Call("プロジェクトToolStripMenuItem_Click");
            string box = Path.Combine(dir, "Box", "Box.gmibcb");
            Invoke("OpenAny", box);

            // The dialog starts in the container's parent folder, also after File>Open.
            var startDir = new List<string>();
            using (new ModalDriver(NewProject(null, null, "Prj2", startDir)))
                Call("新規作成ToolStripMenuItem_Click");
            Assert.Equal(dir + Path.DirectorySeparatorChar, Assert.Single(startDir));
            Assert.Equal(new[] { @"Prj\Prj.gmibprj", @"Prj2\Prj2.gmibprj" }, ContainerBoxSettings.Load(box).ProjectPaths);
            Assert.Equal("Prj[イメージコレクション[]],Prj2[イメージコレクション[]]", Outline(Tree.Nodes));
            Assert.Equal(2, Cb.projects.Count);

            // A project made since the container was opened is deleted with its container entry.
            string prj2 = Path.Combine(dir, "Box", "Prj2");
            using (new ModalDriver(f => DialogResult.Yes))
                RightClick(Tree.Nodes[1], "削除ToolStripMenuItem");
            Assert.False(File.Exists(Path.Combine(prj2, "Prj2.gmimdb")));
            Assert.False(File.Exists(Path.Combine(prj2, "Prj2.gmibprj")));
            Assert.Equal(new[] { @"Prj\Prj.gmibprj" }, ContainerBoxSettings.Load(box).ProjectPaths);
            Assert.Equal("Prj[イメージコレクション[]]", Outline(Tree.Nodes));

            Call("閉じるCToolStripMenuItem_Click");
            Assert.Equal("コンテナボックス", Label);
            Assert.Empty(Tree.Nodes);
        }

        [Fact]
        public void CollectionMenu_NewTable_ImportReviewLoop_MaskCompositing_OnTheRightClickedProject()
        {
            Start();
            using (new ModalDriver(NewProject(dir, "Box", "A")))
                Call("プロジェクトToolStripMenuItem_Click");
            using (new ModalDriver(NewProject(null, null, "B")))
                Call("新規作成ToolStripMenuItem_Click");
            var a = Cb.projects[0];
            var b = Cb.projects[1];
            Assert.Same(b, Cb.sel_prj);

            // A right-click on A's collection makes the menu act on A.
            using (new ModalDriver(f => { ((DlgInputString)f).val = "cats"; return DialogResult.OK; }))
                RightClick(Collection(0), "イメージマスターMToolStripMenuItem1");
            Assert.Contains("cats", Tables(a.db).Keys);
            Assert.DoesNotContain("cats", Tables(b.db).Keys);
            Assert.Equal("A[イメージコレクション[cats]],B[イメージコレクション[]]", Outline(Tree.Nodes));

            // Edit and view open on the staging table, then OK moves the passed images only, with
            // their Pass/Fail flags cleared as the third box asks.
            string folder = MakeImages("pics", 3);
            string staging = Tables(a.db)["__Temporary__"];
            var seen = new List<string>();
            Func<Form, DialogResult> staged = f =>
            {
                try
                {
                    var recs = Images(a.db, staging);
                    seen.Add(f.GetType().Name + ":" + recs.Count);
                    // The user passes the first image in the viewer.
                    new TbaSet_Image(a.db, staging).tba_image_prop.UpsertProperty(new PropertyRecord { md5 = recs[0].img_rec.md5, pass = 1 });
                }
                catch (Exception ex)
                {
                    seen.Add(ex.Message);
                }
                return DialogResult.Cancel;
            };
            using (new ModalDriver(Choose(folder),
                Click("buttonEdit"), staged, Click("buttonSettingProperties"), staged,
                Click("buttonRunImport", "checkBoxPass", "checkBoxClearFlag")))
                RightClick(Collection(0), "インポートIToolStripMenuItem1");
            Assert.Equal(new[] { "FormImageEditor:3", "FormImageWithPropertiesViewer:3" }, seen);
            var pics = Assert.Single(Images(a.db, Tables(a.db)["pics"]));
            Assert.Equal("pics0", pics.img_rec.name);
            Assert.Equal(0, pics.prop_rec.pass);
            Assert.Empty(Images(a.db, staging));

            // Cancel leaves the new table empty.
            string more = MakeImages("more", 2);
            using (new ModalDriver(Choose(more), f => DialogResult.Cancel))
                RightClick(Collection(0), "インポートIToolStripMenuItem1");
            Assert.Empty(Images(a.db, Tables(a.db)["more"]));
            Assert.Empty(Images(a.db, staging));
            Assert.Equal("A[イメージコレクション[cats,pics,more]],B[イメージコレクション[]]", Outline(Tree.Nodes));

            // Mask compositing opens the image-processing window on the two chosen tables.
            using (var drv = new ModalDriver(
                f =>
                {
                    foreach (var (combo, table) in new[] { ("comboBoxSrc", "pics"), ("comboBoxDest", "cats") })
                    {
                        var c = ModalDriver.Field<ComboBox>(f, combo);
                        c.SelectedIndex = c.FindStringExact(table);
                        if (c.SelectedIndex < 0) return DialogResult.Cancel;
                    }
                    f.AcceptButton.PerformClick();
                    return Closed(f);
                },
                f => DialogResult.Cancel))
            {
                RightClick(Collection(0), "マスク合成MToolStripMenuItem");
                Assert.Equal("FormImageProc", drv.Opened[1].Split(':')[0]);
            }
            Assert.Equal(Tables(a.db)["pics"], a.sel_tbaset_src.tba_image.TableName);
            Assert.Equal(Tables(a.db)["cats"], a.sel_tbaset_dest.tba_image.TableName);
        }
    }
}

/*
 * Tests the project dialogs by filling in their controls and calling the OK or add handlers
 * directly, then reading the fields and files they produce. It covers the new-project paths and
 * folders, the integer input clamping, the filter dialog working on a copy, the capped recent
 * folder queue and new tag selection. Tests that touch the disk make a unique temporary folder and
 * delete it at the end. The tag test uses an in-memory SQLite database.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaldaLin.DB;
using DaldaLin.Settings;
using Microsoft.Data.Sqlite;
using Xunit;

namespace DaldaLin.Tests
{
    // The dialogs are driven through their OK handlers: ShowDialog would block.
    public class DialogTests
    {
        static string NewTempDir()
        {
            // The GUID keeps the folders of separate runs apart.
            string dir = Path.Combine(Path.GetTempPath(), "dlgtest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void DlgNewProject_GivesTheLayoutFileOpenReopens_AndOkMakesTheFolders()
        {
            string dir = NewTempDir();
            var dlg = new DlgNewProject(dir, null);
            dlg.textBoxSolution.Text = "Box";
            dlg.textBoxProject.Text = "Prj";
            // The paths are joined with backslashes: the solution folder is parent\Box and the
            // project folder is parent\Box\Prj.
            Assert.Equal(dir + @"\Box", dlg.GetSolutionDirPath());
            Assert.Equal(dir + @"\Box\Prj", dlg.GetProjectDirPath());
            Assert.Equal("Prj.gmimdb", dlg.GetProjectFileNameWithExt());
            // File>Open finds the project file at the container's folder + the path AddPrj stores.
            var cbs = new ContainerBoxSettings();
            cbs.AddPrj(dlg.GetProjectName());
            // AddPrj stores the project file path relative to the solution folder,
            // Prj\Prj.gmibprj, so joining it to that folder gives the project file.
            Assert.Equal(dlg.GetProjectDirPath() + @"\Prj.gmibprj", dlg.GetSolutionDirPath() + @"\" + cbs.ProjectPaths[0]);
            // The OK handler sets DialogResult to OK and creates the solution and project folders.
            dlg.buttonOK_Click(null, null);
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Assert.True(Directory.Exists(Path.Combine(dir, "Box", "Prj")));

            // A project added to the open container: FormMain passes the parent folder with "\".
            var add = new DlgNewProject(dir + @"\", "Box");
            // With a trailing backslash on the parent and the solution name given, the separator
            // is not doubled: dir\Box\Prj2.
            add.textBoxProject.Text = "Prj2";
            Assert.Equal("Box", add.GetSolutionName());
            Assert.Equal(dir + @"\Box\Prj2", add.GetProjectDirPath());
            add.buttonOK_Click(null, null);
            Assert.True(Directory.Exists(Path.Combine(dir, "Box", "Prj2")));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DlgInputNumInt_KeepsValueInRange_EvenWhenMaxIsBelowMin()
        {
            // The start value 20 is clamped to the maximum 12.
            var dlg = new DlgInputNumInt("Months", 20, 1, 12);
            Assert.Equal(12, dlg.value);
            dlg.numericUpDownVal.Text = "0";
            // "0" is below the minimum 1, so OK stores 1.
            dlg.buttonOK_Click(null, null);
            Assert.Equal(1, dlg.value);
            // The viewer with no image asks for 0 .. Count - 1 = -1.
            Assert.Equal(0, new DlgInputNumInt("Index Jump", -1, 0, -1).value);
        }

        [Fact]
        public void DlgFilterSettings_EditsACopy()
        {
            var f = new FilterImages { pass = true, like_min_enable = true, like_min = 3 };
            // The dialog is given f and works on a copy of it.
            var dlg = new DlgFilterSettings(f);
            dlg.checkBoxPass.Checked = false;
            // numMin[0] maps to like_min and checkBoxMax[3] to bad_max_enable, as the assertions
            // after OK show.
            dlg.numMin[0].Value = 7;
            dlg.checkBoxMax[3].Checked = true;
            // Cancel: nothing more runs, and the filter is as it was.
            Assert.True(f.pass);
            Assert.Equal(3, f.like_min);
            Assert.False(f.bad_max_enable);
            dlg.buttonOK_Click(null, null);
            // The edited values are in dlg.filterImages, not in f.
            Assert.False(dlg.filterImages.pass);
            Assert.True(dlg.filterImages.like_min_enable);
            Assert.Equal(7, dlg.filterImages.like_min);
            Assert.True(dlg.filterImages.bad_max_enable);
            Assert.True(f.pass);
        }

        [Fact]
        public void DlgSelectDir_KeepsAtMost16RecentFoldersWithoutRepeats()
        {
            string root = NewTempDir();
            // Seventeen real folders are made, so each path typed into the box exists.
            var dirs = Enumerable.Range(0, 17).Select(i => Directory.CreateDirectory(Path.Combine(root, "d" + i)).FullName).ToList();
            var recents = new Recents();
            // The queue starts full with d0..d15.
            dirs.Take(16).ToList().ForEach(recents.RecentSelectDirs.Enqueue);

            var dlg = new DlgSelectDir(recents);
            dlg.comboBoxDir.Text = dirs[16];
            dlg.buttonOK_Click(null, null);
            Assert.Equal(dirs[16], dlg.SelectedPath);
            // Adding d16 to a full queue drops the oldest, d0, leaving d1..d16.
            Assert.Equal(dirs.Skip(1), recents.RecentSelectDirs);

            dlg = new DlgSelectDir(recents);
            dlg.comboBoxDir.Text = dirs[5];
            // Choosing d5 again moves it to the end without a second copy, so the count stays at
            // 16.
            dlg.buttonOK_Click(null, null);
            Assert.Equal(16, recents.RecentSelectDirs.Count);
            Assert.Single(recents.RecentSelectDirs, dirs[5]);
            Assert.Equal(dirs[5], recents.RecentSelectDirs.Last());
            Directory.Delete(root, true);
        }

        [Fact]
        public void DlgSelectTag_MakesANewMasterTag_AndGivesOnlyTagsTheImageLacks()
        {
            // The tables live only while this connection is open.
            using (var conn = new SqliteConnection("Data Source=:memory:"))
            {
                conn.Open();
                var mst = new Tba_MstTag(conn);
                var tags = new Tba_Tag(conn, "tb_tag");
                mst.CreateTable();
                tags.CreateTable();
                mst.Insert(new MstTagRecord { tag = "dog" });
                mst.SelectAll(out var all);
                // The image "img" already carries "dog".
                tags.Insert(new TbTagRecord { target_guid = "img", tag_guid = all[0].guid });

                var dlg = new DlgSelectTag("img", mst, tags);
                dlg.textBoxNewTag.Text = "cat";
                // Adding creates the master tag "cat".
                dlg.buttonAddTag_Click(null, null);
                dlg.buttonOK_Click(null, null);

                mst.SelectAll(out all);
                // Only "cat" is selected; "dog" is already on the image, so it is not offered.
                var cat = Assert.Single(dlg.mstTagRecords_Selected);
                Assert.Equal("cat", cat.tag);
                // The selected record has the guid stored in the master table, so the new tag was
                // saved there.
                Assert.Equal(cat.guid, all.Single(t => t.tag == "cat").guid);
            }
        }
    }
}

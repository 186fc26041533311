/*
 * Runs the image data layer against a real SQLite file in a fresh temporary folder. The
 * constructor opens the database and creates its tables, and Dispose closes it and removes the
 * folder. Helpers write small distinct PNGs, register image tables, add master tags and list rows
 * through the vw_lv view. The tests cover import and moving images with their properties,
 * comments, tags and thumbnails between tables, as well as filtering, sorting, paging, counting
 * and export. They also cover renaming and dropping tables, anchor radii under a comma-decimal
 * culture, and renaming a file to its MD5.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using DaldaLin.DB;
using Xunit;

namespace DaldaLin.Tests
{
    /// <summary>
    /// The data layer as FormMain joins it, on a database made in a temporary folder.
    /// </summary>
    public class DataLayerTests : IDisposable
    {
        /// <summary>
        /// The GUID makes the folder unique; xUnit builds a new instance for each test, so each
        /// test gets its own folder and database.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "daldalin-" + Guid.NewGuid().ToString("N"));
        readonly Database db;

        public DataLayerTests()
        {
            Directory.CreateDirectory(dir);
            db = new Database(Path.Combine(dir, "test.gmimdb"));
            // Open and InitTables must both succeed, or every test fails in the constructor.
            Assert.True(db.Open());
            Assert.True(db.InitTables());
        }

        public void Dispose()
        {
            // The database is closed first, so the file is no longer held open when the folder is
            // deleted recursively.
            db.Close();
            Directory.Delete(dir, true);
        }

        /// <summary>A folder of n distinct small PNGs, img0 (20x10), img1 (21x11) ...</summary>
        string MakeImageFolder(string name, int n)
        {
            string d = Path.Combine(dir, name);
            Directory.CreateDirectory(d);
            // Each image differs in size and colour, so their MD5s differ; the red value 40*i and
            // the green value 200-40*i stay within 0..255 only up to i = 5, so n must not exceed
            // 6.
            for (int i = 0; i < n; i++)
            {
                using (var bmp = new Bitmap(20 + i, 10 + i))
                {
                    using (var g = Graphics.FromImage(bmp))
                        g.Clear(Color.FromArgb(40 * i, 200 - 40 * i, 7));
                    bmp.Save(Path.Combine(d, "img" + i + ".png"), ImageFormat.Png);
                }
            }
            return d;
        }

        TbaSet_Image NewTable(string user_defined_name)
        {
            // The real table name is the creation time to the millisecond.
            Thread.Sleep(5);
            var tba = Tba_TbImage.CreateAndRegistImageTable(db, user_defined_name);
            Assert.NotNull(tba);
            // The set is opened by the registered table name, so all of its member tables belong
            // to that one image table.
            return new TbaSet_Image(db, tba.TableName);
        }

        MstTagRecord NewMstTag(TbaSet_Image set, string tag)
        {
            // The tag is read back by name to get its stored guid; Single also fails if the name
            // was stored twice.
            Assert.True(set.tba_MstTag.Insert(new MstTagRecord { tag = tag }));
            set.tba_MstTag.SelectAll(out var all);
            return all.Single(t => t.tag == tag);
        }

        static List<ListViewRecord> List(TbaSet_Image set, FilterInfo flt, string sort = "", bool desc = false)
        {
            // A null filter lists everything; the last two arguments act as offset and count, as
            // the paging check further down shows.
            Assert.True(set.vw_lv.SelectAll(flt, sort, desc, null, null, null, out var recs));
            return recs;
        }

        static string Names(List<ListViewRecord> recs)
        {
            // Sorting the names makes the comparison independent of the order the query returns.
            return string.Join(",", recs.Select(r => r.img_rec.name).OrderBy(n => n));
        }

        [Fact]
        public void Import_ThenMoveTo_EachChoice_TakesTheChosenImagesWithTheirData()
        {
            string folder = MakeImageFolder("in", 3);
            var tmp = NewTable("__Temporary__");
            var red = NewMstTag(tmp, "red");

            // (import passed only, don't import failed) -> images moved; img0 passes, img1 fails.
            foreach (var (pass, dontFail, expected) in new[] {
                (true, false, "img0"), (false, true, "img0,img2"), (false, false, "img0,img1,img2") })
            {
                // Each round gets its own destination table; the staging table is reimported
                // because DeleteAllRec empties it at the end of the round.
                var dest = NewTable("dest");
                Assert.True(tmp.tba_image.ImportImageFiles(ImageFilesManager.GetImageFiles(folder, null)));
                // ToDictionary throws on a repeated name, so it also checks that no file was
                // imported twice.
                var staged = List(tmp, null).ToDictionary(r => r.img_rec.name);
                Assert.Equal(3, staged.Count);
                var img0 = staged["img0"].img_rec;

                // What the review window does with the staged images.
                tmp.tba_image_prop.UpsertProperty(new PropertyRecord { md5 = img0.md5, pass = 1, like = 2 });
                tmp.tba_image_prop.UpsertProperty(new PropertyRecord { md5 = staged["img1"].img_rec.md5, fail = 1 });
                var comment = new CommentsRecord { image_md5 = img0.md5, comment = "nice" };
                // The comment needs a guid and its dates set before Upsert.
                comment.NewGuid();
                comment.InitDates();
                Assert.True(tmp.tba_image_comments.Upsert(comment));
                Assert.True(tmp.tba_tag.Insert(new TbTagRecord { target_guid = img0.guid, tag_guid = red.guid }));
                Assert.True(tmp.tba_image.SelectImage(img0.md5, out Image img, out _));
                Assert.True(tmp.tba_Thumbnail.RegThumbnail(img0.md5, img));

                // img2 has no property record, so it is neither passed nor failed: "pass only"
                // keeps img0, "don't import failed" keeps img0 and img2, and with both off all
                // three move.
                tmp.MoveTo(dest, pass, dontFail, false);
                // Emptying the staging table makes the next round start from nothing and import
                // the same three files again.
                Assert.True(tmp.DeleteAllRec());

                Assert.Empty(List(tmp, null));
                var moved = List(dest, null, "name");
                Assert.Equal(expected, Names(moved));
                // The list is sorted by name, so img0 is first in every round.
                var rec0 = moved[0];
                Assert.Equal("img0", rec0.img_rec.name);
                Assert.Equal(1, rec0.prop_rec.pass);
                Assert.Equal(2, rec0.prop_rec.like);
                // The tags column holds the master tag names; img0's single tag gives "red".
                Assert.Equal("red", rec0.tags);
                Assert.True(dest.tba_image_comments.Select(img0.md5, out var comments));
                Assert.Equal("nice", Assert.Single(comments).comment);

                // The thumbnail came along: a PNG fitted in 64x64 (20x10 gives 64x32).
                Assert.True(dest.tba_Thumbnail.Select(img0.md5, out var thumb));
                using (var th = Image.FromStream(new MemoryStream(thumb.img_64x64)))
                {
                    Assert.Equal(ImageFormat.Png, th.RawFormat);
                    Assert.Equal(new Size(64, 32), th.Size);
                }
            }
            // A missing md5 returns false and leaves the out record null.
            Assert.False(tmp.tba_Thumbnail.Select("no-such-md5", out var miss));
            Assert.Null(miss);
        }

        [Fact]
        public void List_FiltersSortsPagesCounts_DropsTrashedAndDeleted_AndExports()
        {
            var set = NewTable("list");
            Assert.True(set.tba_image.ImportImageFiles(ImageFilesManager.GetImageFiles(MakeImageFolder("in", 5), null)));
            var md5 = List(set, null).ToDictionary(r => r.img_rec.name, r => r.img_rec);
            var red = NewMstTag(set, "red");
            var blue = NewMstTag(set, "blue");
            // img0 pass like 3 red; img1 fail like 1 blue; img2, img4 no properties, no tag;
            // img3 pass like 5 red and blue.
            set.tba_image_prop.UpsertProperty(new PropertyRecord { md5 = md5["img0"].md5, pass = 1, like = 3 });
            set.tba_image_prop.UpsertProperty(new PropertyRecord { md5 = md5["img1"].md5, fail = 1, like = 1 });
            set.tba_image_prop.UpsertProperty(new PropertyRecord { md5 = md5["img3"].md5, pass = 1, like = 5 });
            foreach (var (img, tag) in new[] { ("img0", red), ("img1", blue), ("img3", red), ("img3", blue) })
                set.tba_tag.Insert(new TbTagRecord { target_guid = md5[img].guid, tag_guid = tag.guid });

            var flt = new FilterInfo();
            flt.filterImages.pass = true;
            // Only img0 and img3 carry pass = 1.
            Assert.Equal("img0,img3", Names(List(set, flt)));
            flt = new FilterInfo();
            flt.filterImages.fail = flt.filterImages.none = true;
            // The flags combine as OR: img1 is failed, and img2 and img4 have no property record,
            // so they count as none.
            Assert.Equal("img1,img2,img4", Names(List(set, flt)));
            flt = new FilterInfo();
            flt.filterImages.like_min_enable = flt.filterImages.like_max_enable = true;
            flt.filterImages.like_min = 1;
            flt.filterImages.like_max = 3;
            // The range is inclusive: img0 (like 3) and img1 (like 1) match, img3 (like 5) is
            // above it, and the images with null like drop out.
            Assert.Equal("img0,img1", Names(List(set, flt)));
            flt = new FilterInfo { filterTags = new List<MstTagRecord> { red } };
            Assert.Equal("img0,img3", Names(List(set, flt)));
            flt = new FilterInfo { noTag = true };
            // noTag keeps only images that have no tag row: img2 and img4.
            Assert.Equal("img2,img4", Names(List(set, flt)));
            flt = new FilterInfo { noTag = true, filterTags = new List<MstTagRecord> { blue } };
            // noTag together with a tag filter also combines as OR: blue gives img1 and img3, and
            // the untagged images add img2 and img4.
            Assert.Equal("img1,img2,img3,img4", Names(List(set, flt)));
            Assert.True(set.vw_lv.SelectCount(flt, out int count));
            // SelectCount applies the same filter, so it gives 4 for the four listed rows.
            Assert.Equal(4, count);
            // count_tags counts the tag rows of each image; img3 has red and blue.
            Assert.Equal(2, List(set, null).Single(r => r.img_rec.name == "img3").count_tags);

            // Sorting both ways; md5 breaks ties, so a page is a slice of the whole list.
            var asc = List(set, null, "like");
            // Null likes sort first ascending and last descending, as SQLite orders NULL below
            // every value.
            Assert.Equal(new long?[] { null, null, 1, 3, 5 }, asc.Select(r => r.prop_rec.like));
            Assert.Equal(new long?[] { 5, 3, 1, null, null }, List(set, null, "like", true).Select(r => r.prop_rec.like));
            Assert.True(set.vw_lv.SelectAll(null, "like", false, null, 1, 2, out var page));
            // Offset 1, count 2 must equal the slice of the full ascending list; the md5 tiebreak
            // fixes the order of the two null rows.
            Assert.Equal(asc.Skip(1).Take(2).Select(r => r.img_rec.md5), page.Select(r => r.img_rec.md5));
            // A sort key that carries a second statement makes SelectAll return false.
            Assert.False(set.vw_lv.SelectAll(null, "name; drop table mst_tag", false, null, null, null, out _));

            // Rename shows in the row; trashed and delete-requested images leave the list.
            Assert.True(set.tba_image.UpdateName(md5["img0"].md5, "renamed"));
            Assert.True(set.vw_lv.Select(md5["img0"].md5, out var lvrec));
            // The view row reflects the renamed name at once.
            Assert.Equal("renamed", lvrec.img_rec.name);
            set.tba_image.MoveToTrashRecord(md5["img1"].md5);
            set.tba_image.RequestDeleteRecord(md5["img2"].md5);
            // img1 is in the trash and img2 has a delete request, so only three rows are left.
            var rest = List(set, null);
            Assert.Equal("img3,img4,renamed", Names(rest));
            Assert.True(set.vw_lv.SelectCount(null, out count));
            Assert.Equal(3, count);

            // Export writes the listed images under their file names.
            string outDir = Path.Combine(dir, "out");
            Directory.CreateDirectory(outDir);
            // Export names each file by its file name: the image renamed in the list is still
            // written as img0.png.
            Assert.True(set.tba_image.ExportImageFiles(rest, outDir));
            Assert.Equal(new[] { "img0.png", "img3.png", "img4.png" },
                Directory.GetFiles(outDir).Select(Path.GetFileName).OrderBy(n => n));
            using (var img = Image.FromFile(Path.Combine(outDir, "img4.png")))
                Assert.Equal(new Size(24, 14), img.Size);
        }

        [Fact]
        public void RenameAndDropTable_AfterATaggedImageWasShown()
        {
            var set = NewTable("old");
            Assert.True(set.tba_image.ImportImageFiles(ImageFilesManager.GetImageFiles(MakeImageFolder("in", 1), null)));
            var img = List(set, null).Single().img_rec;
            set.tba_tag.Insert(new TbTagRecord { target_guid = img.guid, tag_guid = NewMstTag(set, "red").guid });

            // The preview reads the image's tags as UcOneImagePanel does.
            set.tba_tag.Select(img.guid, out var tagRecords);
            // Tag rows hold only the master tag's guid; the name comes from the master table.
            Assert.True(set.tba_MstTag.Select(tagRecords.Single().tag_guid, out var mst));
            Assert.Equal("red", mst.tag);

            // Built on the same connection, this table keeps each image table's real name with its
            // user-defined name.
            var tbams = new Tba_MstImageTables(db.GetConn());
            string table = set.tba_image.TableName;
            // Only the user-defined name changes; looking up "new" still finds the same real table
            // name.
            Assert.True(tbams.RenameTableName(table, "new"));
            Assert.True(tbams.SelectTableNameByUserdefinedName("new", out var found));
            Assert.Equal(table, found);

            // Dropping removes the registration and the SQLite objects of the set.
            Assert.True(set.tba_image.DropAndUnRegistImageTable());
            tbams.SelectAllTableNames(out var names, out _);
            Assert.DoesNotContain(table, names);
            var cmd = db.GetConn().CreateCommand();
            // Names starting with the table name cover every member table of the set, so a count
            // of 0 means none of them is left.
            cmd.CommandText = "select count(*) from sqlite_master where name like '" + table + "%'";
            Assert.Equal(0L, (long)cmd.ExecuteScalar());
        }

        [Fact]
        public void AnchorRadius_UnderACommaCulture_AndDropTable_AfterTheAppVersionWasRead()
        {
            var set = NewTable("anchors");
            Assert.True(set.tba_image.ImportImageFiles(ImageFilesManager.GetImageFiles(MakeImageFolder("in", 1), null)));
            var img = List(set, null).Single().img_rec;
            // The culture is saved and restored in the finally block, so later code on this thread
            // is not left in de-DE.
            var culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes the decimal separator as a comma.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                // A radius is written as SQL text: 1.5 must not become "1,5" (two values).
                Assert.True(set.tba_Anchor.Insert(new TbAnchorRecord { target_guid = img.guid, radius = 1.5, point_count = 3 }));
                Assert.True(set.tba_Anchor.Select(img.guid, out var anchors));
                // The radius comes back as 1.5, so it was stored as one number.
                Assert.Equal(1.5, Assert.Single(anchors).radius);

                // What OpenDB records, read back.
                var appver = new Tba_TbAppVer(db.GetConn());
                // The app version table is created on the same connection as the image tables.
                Assert.True(appver.CreateTable());
                Assert.True(appver.Upsert(new AppVerRecord { app_ver = "1.2.3.4" }));
                Assert.True(appver.SelectLast(out var last));
                Assert.Equal("1.2.3.4", last);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            // No reader is left open on the connection, so the table can be dropped.
            Assert.True(set.tba_image.DropAndUnRegistImageTable());
        }

        [Fact]
        public void RenameToMD5_OfAFileWhoseHashWasNotComputed_NamesItByItsHash()
        {
            // Two files let the check show that only img0 was renamed.
            string folder = MakeImageFolder("track", 2);
            string img0 = Path.Combine(folder, "img0.png");
            // The expected hash is computed directly from the file, apart from the ImageFile
            // object.
            string md5 = ImageFile.MakeMD5Str(img0);

            // Built with false, the object is expected to compute the hash itself when RenameToMD5
            // runs.
            var file = new ImageFile(img0, false);
            Assert.True(file.RenameToMD5());
            // GetFPath reports the new path after the rename.
            Assert.True(File.Exists(file.GetFPath()));
            // The new name is the hash plus the old extension, and img1 is left as it was.
            Assert.Equal(new[] { md5 + ".png", "img1.png" },
                Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
        }
    }
}

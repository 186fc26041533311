/*
 * Bundles the accessors for one image table and the tables tied to it, each built from
 * db.GetConn(): image rows, properties, comments, anchors, thumbnails and a list-view view, plus
 * the tag master and the tb_tag link table. Static helpers create or drop the tied tables and the
 * view for a given image table name, stopping at the first failure. Instance methods work across
 * the bundle. Replacing an image re-keys its properties to the new md5. Moving sends each filtered
 * image's rows to another bundle's tables. Clearing runs a delete on five of the accessors.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaLin.DB
{
    public class TbaSet_Image
    {
        /// <summary>
        /// The database whose GetConn supplies the connection for every accessor the constructor
        /// builds.
        /// </summary>
        public Database db;
        /// <summary>
        /// Image.
        /// </summary>
        public Tba_TbImage tba_image;
        /// <summary>
        /// ImageProperties
        /// </summary>
        public Tba_TbImageProperties tba_image_prop;
        /// <summary>
        /// ImageComments
        /// </summary>
        public Tba_TbImageComments tba_image_comments;
        /// <summary>
        /// MstTag
        /// </summary>
        public Tba_MstTag tba_MstTag;
        /// <summary>
        /// Tag
        /// </summary>
        public Tba_Tag tba_tag;
        /// <summary>
        /// Anchor
        /// </summary>
        public Tba_Anchor tba_Anchor;
        /// <summary>
        /// Thumbnail
        /// </summary>
        public Tba_TbThumbnail tba_Thumbnail;
        /// <summary>
        /// View for imagelist
        /// </summary>
        public Vw_ListView vw_lv;

        /// <summary>
        /// image_table_name selects the table for every accessor except two. The tag master takes
        /// no table name, and the tag link accessor is always given tb_tag, so every bundle over
        /// the same database uses one tb_tag table.
        /// </summary>
        public TbaSet_Image(Database db, string image_table_name)
        {
            this.db = db;

            this.tba_image = new Tba_TbImage(db.GetConn(), image_table_name);
            this.tba_image_prop = new Tba_TbImageProperties(db.GetConn(), image_table_name);
            this.tba_image_comments = new Tba_TbImageComments(db.GetConn(), image_table_name);
            this.tba_MstTag = new Tba_MstTag(db.GetConn());
            this.tba_tag = new Tba_Tag(db.GetConn(), "tb_tag");
            this.tba_Anchor = new Tba_Anchor(db.GetConn(), image_table_name);
            this.tba_Thumbnail = new Tba_TbThumbnail(db.GetConn(), image_table_name);

            this.vw_lv = new Vw_ListView(db.GetConn(), image_table_name);
        }

        /// <summary>
        /// 紐づくテーブル群を作成する
        /// </summary>
        public static bool CreateTablesRelatedImageTable(SqliteConnection conn, string image_table_name)
        {
            // Properties, comments, anchors and thumbnails are made in that order, then the view.
            // The first failure returns false and leaves the earlier tables in place. A failed
            // view is reported in a message box, while table failures only go to the console. The
            // image table itself, the tag master and tb_tag are not made here.
            var tba_image_prop = new Tba_TbImageProperties(conn, image_table_name);
            if (!tba_image_prop.CreateTable())
            {
                Console.WriteLine("create properties table failed.");
                return false;
            }
            var tba_image_comments = new Tba_TbImageComments(conn, image_table_name);
            if (tba_image_comments.CreateTable() == false)
            {
                Console.WriteLine("create comments table failed.");
                return false;
            }
            var tba_Anchor = new Tba_Anchor(conn, image_table_name);
            if (tba_Anchor.CreateTable() == false)
            {
                Console.WriteLine("create anchors table failed.");
                return false;
            }
            var tba_Thumbnail = new Tba_TbThumbnail(conn, image_table_name);
            if (tba_Thumbnail.CreateTable() == false)
            {
                Console.WriteLine("create thumbnails table failed.");
                return false;
            }
            var vw = new Vw_ListView(conn, image_table_name);
            if (vw.CreateView() == false)
            {
                MessageBox.Show("create view for listview failed.");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Drops the same four tables and then the view, each name derived from image_table_name by
        /// that accessor's static name helper. It stops at the first failure, leaving the remaining
        /// objects, and it does not drop the image table itself.
        /// </summary>
        public static bool Drop(SqliteConnection conn, string image_table_name)
        {
            var tbl_name = Tba_TbImageProperties.GetImageLinkedTableName(image_table_name);
            if (Database.DropTable(conn, tbl_name) == false)
            {
                Console.WriteLine("drop properties table failed.");
                return false;
            }
            tbl_name = Tba_TbImageComments.GetImageLinkedTableName(image_table_name);
            if (Database.DropTable(conn, tbl_name) == false)
            {
                Console.WriteLine("drop comments table failed.");
                return false;
            }
            tbl_name = Tba_Anchor.GetImageLinkedTableName(image_table_name);
            if (Database.DropTable(conn, tbl_name) == false)
            {
                Console.WriteLine("drop anchors table failed.");
                return false;
            }
            tbl_name = Tba_TbThumbnail.GetImageLinkedTableName(image_table_name);
            if (Database.DropTable(conn, tbl_name) == false)
            {
                Console.WriteLine("drop thumbnails table failed.");
                return false;
            }
            tbl_name = Vw_ListView.GetViewForListViewName(image_table_name);
            if (Database.DropView(conn, tbl_name) == false)
            {
                Console.WriteLine("drop view failed.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 画像を更新し、プロパティのmd5を付け替え、元のmd5のサムネイルを削除する
        /// </summary>
        /// <param name="src_md5">更新前の画像のmd5</param>
        /// <param name="new_img">新しい画像</param>
        /// <param name="new_md5">更新後の画像のmd5</param>
        /// <returns></returns>
        public bool UpdateImage(string src_md5, Image new_img, out string new_md5)
        {
            new_md5 = null;

            // The new md5 only exists after this call, and the next two steps need both the old
            // and the new value. The method returns true whatever these three calls do.
            this.tba_image.UpdateImage(src_md5, new_img, out new_md5);

            this.tba_image_prop.UpdateMd5(src_md5, new_md5);

            // Only the thumbnail stored under the old md5 is removed; no thumbnail for the new md5
            // is made here.
            this.tba_Thumbnail.Delete(src_md5);

            return true;
        }

        /// <summary>
        /// With pass set, only passed images move. With dontFail set, passed and unrated images
        /// move. With neither set, all three flags are false and the result depends on how
        /// SelectAll treats an empty filter. With clearPassFail set, the moved images arrive with
        /// pass and fail cleared. Always returns true.
        /// </summary>
        public bool MoveTo(TbaSet_Image dest, bool pass, bool dontFail, bool clearPassFail)
        {
            FilterInfo fi = new FilterInfo();

            // All three flags start false. When both pass and dontFail are set, pass wins because
            // it is tested first.
            fi.filterImages.pass = false;
            fi.filterImages.fail = false;
            fi.filterImages.none = false;
            if (pass == true)
            {
                fi.filterImages.pass = true;
                fi.filterImages.fail = false;
                fi.filterImages.none = false;
            }
            else if (dontFail == true)
            {
                fi.filterImages.pass = true;
                fi.filterImages.fail = false;
                fi.filterImages.none = true;
            }
            List<ListViewRecord> imgList;

            // The matching images are read into a list before anything moves, so the loop walks
            // that list while the source tables change.
            this.vw_lv.SelectAll(fi, string.Empty, false, null, null, null, out imgList);

            foreach (ListViewRecord lv_rec in imgList)
            {
                // Images, properties, thumbnails and comments are moved by md5. Anchors are moved
                // by the image guid.
                this.tba_image.MoveTo(dest.tba_image.TableName, lv_rec.img_rec.md5);
                this.tba_image_prop.MoveTo(dest.tba_image_prop.GetImageLinkedTableName(), lv_rec.img_rec.md5);
                // pass and fail are zeroed only when the listed record had a pass value; a record
                // with null pass is moved unchanged. The cleared record is upserted into the
                // destination after the properties were moved, so the zeroed values are written
                // there last.
                if (clearPassFail && lv_rec.prop_rec.pass != null)
                {
                    lv_rec.prop_rec.pass = 0;
                    lv_rec.prop_rec.fail = 0;
                    dest.tba_image_prop.UpsertProperty(lv_rec.prop_rec);
                }
                this.tba_Thumbnail.MoveTo(dest.tba_Thumbnail.GetImageLinkedTableName(), lv_rec.img_rec.md5);

                this.tba_image_comments.MoveTo(dest.tba_image_comments.GetImageLinkedTableName(), lv_rec.img_rec.md5);

                this.tba_Anchor.MoveTo(dest.tba_Anchor.GetImageLinkedTableName(), lv_rec.img_rec.guid);
            }

            return true;
        }



        /// <summary>
        /// テーブルのレコードすべて削除する。テーブル定義は残す
        /// </summary>
        public bool DeleteAllRec()
        {
            // Every delete runs even if an earlier one fails, and ret becomes false if any of them
            // fails. The tag master and tb_tag rows are not touched.
            bool ret = true;

            if (this.tba_image.DeleteAllRec() == false)
            {
                ret = false;
            }
            if (this.tba_image_prop.DeleteAllRec() == false)
            {
                ret = false;
            }
            if (this.tba_Thumbnail.DeleteAllRec() == false)
            {
                ret = false;
            }
            if (this.tba_image_comments.DeleteAllRec() == false)
            {
                ret = false;
            }
            if (this.tba_Anchor.DeleteAllRec() == false)
            {
                ret = false;
            }

            return ret;

        }
    }
}

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Microsoft.Data.Sqlite;

namespace DaldaLin.DB
{
    /// <summary>
    /// Table of 64x64 PNG thumbnails, keyed by the image md5. There is one row per image.
    /// </summary>
    public class Tba_TbThumbnail : LinkedImageTbaBase
    {
        /// <summary>
        /// The thumbnails table name is derived from the image table name. For example, "tb_image"
        /// gives "tb_image_thumbnails".
        /// </summary>
        public static string GetImageLinkedTableName(string tb_image_table_name)
        {
            return tb_image_table_name + "_thumbnails";
        }
        public Tba_TbThumbnail(SqliteConnection conn, string tb_image_table_name) : base(conn, tb_image_table_name)
        {
            this.table_name = GetImageLinkedTableName(tb_image_table_name);
        }

        public override bool CreateTable()
        {
            try
            {
                SqliteCommand c = conn.CreateCommand();
                string sql = "";
                sql += "create table if not exists " + this.table_name;
                sql += "( ";
                sql += "  md5 text primary key, ";
                sql += "  img_64x64 blob, ";
                sql += "  reg_date text, ";
                sql += "  upd_date text";
                sql += ") ";
                c.CommandText = sql;
                c.ExecuteNonQuery();

                string sql_index = "create index if not exists " + this.table_name + "_index on " + this.table_name + "(md5);";
                c.CommandText = sql_index;
                c.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
                return false;
            }

            return true;
        }

        /// <summary>
        /// A miss gives null and false, so the caller knows that the thumbnail is still to be
        /// made.
        /// </summary>
        public bool Select(string md5, out ThumbnailRecord rec)
        {
            rec = null;

            try
            {
                string get_sql = " select * from " + this.table_name + " where md5 = $md5";
                SqliteCommand c = conn.CreateCommand();
                c.CommandText = get_sql;
                c.Parameters.AddWithValue("$md5", md5 ?? "");
                SqliteDataReader reader = c.ExecuteReader();
                if (reader.Read())
                {
                    rec = new ThumbnailRecord();
                    rec.md5 = (string)reader["md5"];
                    rec.img_64x64 = (byte[])reader["img_64x64"];
                    rec.reg_date = DateTime.Parse((string)reader["reg_date"]);
                    rec.upd_date = DateTime.Parse((string)reader["upd_date"]);
                }

                reader.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
                rec = null;
                return false;
            }

            return rec != null;
        }

        /// <summary>
        /// Fits the image in 64x64 keeping its aspect ratio and stores it as PNG. On a conflict it
        /// overwrites the image and upd_date but keeps the existing reg_date. The caller's image
        /// is not disposed.
        /// </summary>
        public bool RegThumbnail(string md5, Image img)
        {
            try
            {
                double scale = Math.Min(64.0 / img.Width, 64.0 / img.Height);
                int w = Math.Max(1, (int)(img.Width * scale));
                int h = Math.Max(1, (int)(img.Height * scale));

                byte[] png;
                using (Bitmap bmp = new Bitmap(img, w, h))
                using (MemoryStream ms = new MemoryStream())
                {
                    bmp.Save(ms, ImageFormat.Png);
                    png = ms.ToArray();
                }

                SqliteCommand c = conn.CreateCommand();
                string sql = "insert into " + this.table_name + "(md5, img_64x64, reg_date, upd_date)";
                sql += " values ($md5, $img_64x64, $now, $now)";
                sql += " on conflict(md5) do update set img_64x64 = $img_64x64, upd_date = $now";
                c.CommandText = sql;
                c.Parameters.AddWithValue("$md5", md5 ?? "");
                c.Parameters.AddWithValue("$img_64x64", png);
                c.Parameters.AddWithValue("$now", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                c.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the row for one md5 into a table with the same column order. The source row
        /// remains.
        /// </summary>
        public bool MoveTo(string moveto_table_name, string md5)
        {
            return Execute("insert into " + moveto_table_name + " select * from " + this.table_name + " where md5=$md5", md5);
        }

        /// <summary>
        /// Deletes the thumbnail of one md5. An unknown md5 deletes nothing and still returns true.
        /// </summary>
        public bool Delete(string md5)
        {
            return Execute("delete from " + this.table_name + " where md5=$md5", md5);
        }

        /// <summary>
        /// Clears every thumbnail row in this table and keeps the table itself.
        /// </summary>
        public bool DeleteAllRec()
        {
            return Execute("delete from " + this.table_name, null);
        }

        /// <summary>
        /// Runs one statement, with md5 as its $md5 value where it has one.
        /// </summary>
        private bool Execute(string sql, string md5)
        {
            try
            {
                SqliteCommand c = conn.CreateCommand();
                c.CommandText = sql;
                c.Parameters.AddWithValue("$md5", md5 ?? "");
                c.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
                return false;
            }
            return true;
        }
    }
}

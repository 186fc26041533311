/*
 * Stores comments on images in a companion SQLite table named after an image table. Each comment
 * is keyed by its own guid and carries the image's md5 and a parent_guid. CreateTable must run
 * before the rest. Upsert writes or replaces one comment, and Select returns one image's comments
 * oldest first. MoveTo copies an image's comments into another table, and DeleteAllRec empties
 * this one. Errors are printed and turned into a false result.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DaldaLin.DB
{
    public class Tba_TbImageComments : LinkedImageTbaBase
    {
        /// <summary>
        /// Derives the name from the image table, e.g. images becomes images_comments. Because it
        /// is static, other code can get the name without an instance.
        /// </summary>
        public static string GetImageLinkedTableName(string tb_image_table_name)
        {
            return tb_image_table_name + "_comments";
        }

        public Tba_TbImageComments(SqliteConnection conn, string tb_image_table_name) : base(conn, tb_image_table_name)
        {
            // table_name, which every query in this class uses, is set to the derived name after
            // the base constructor has run.
            this.table_name = GetImageLinkedTableName(tb_image_table_name);
        }

        public override bool CreateTable()
        {
            try
            {
                SqliteCommand c = conn.CreateCommand();
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("create table if not exists " + this.table_name);
                sb.AppendLine("(");
                // Only guid is unique. parent_guid and image_md5 may repeat, so one image can hold
                // many comments.
                sb.AppendLine("    guid text primary key,");
                sb.AppendLine("    parent_guid text,");
                sb.AppendLine("    image_md5 text,");
                sb.AppendLine("    title text,");
                sb.AppendLine("    comment text,");
                sb.AppendLine("    dir_path text,");
                sb.AppendLine("    reg_date text not null,");
                sb.AppendLine("    upd_date text not null,");
                sb.AppendLine("    req_del integer");
                sb.AppendLine(")");
                Console.WriteLine(sb.ToString());

                c.CommandText = sb.ToString();
                c.ExecuteNonQuery();

                // With image table t the index is t_comments_index, and if not exists keeps
                // repeated calls harmless.
                string sql_index = "create index if not exists " + this.table_name + "_index on " + this.table_name + "(guid, parent_guid, image_md5);";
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

        public bool Upsert(CommentsRecord rec)
        {
            try
            {
                SqliteCommand c = conn.CreateCommand();
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("insert into " + this.table_name);
                sb.AppendLine("(");
                sb.AppendLine("    guid,");
                sb.AppendLine("    parent_guid,");
                sb.AppendLine("    image_md5,");
                sb.AppendLine("    title,");
                sb.AppendLine("    comment,");
                sb.AppendLine("    reg_date,");
                sb.AppendLine("    upd_date,");
                sb.AppendLine("    req_del");
                sb.AppendLine(")");
                sb.AppendLine("values (");
                sb.AppendLine("    $guid,");
                sb.AppendLine("    $parent_guid,");
                sb.AppendLine("    $image_md5,");
                sb.AppendLine("    $title,");
                sb.AppendLine("    $comment,");
                // The record's own dates are stored, and on conflict they replace the existing
                // row's dates, so the caller decides whether the original reg_date is kept.
                sb.AppendLine("    '" + rec.reg_date.ToString("yyyy/MM/dd HH:mm:ss") + "',");
                sb.AppendLine("    '" + rec.upd_date.ToString("yyyy/MM/dd HH:mm:ss") + "',");
                // req_del is inlined as literal text from NullToZeroStr, while the text columns go
                // through parameters.
                sb.AppendLine("    " + NullToZeroStr(rec.req_del));
                sb.AppendLine(")");
                sb.AppendLine("on conflict");
                sb.AppendLine("(");
                sb.AppendLine("guid");
                sb.AppendLine(")");
                sb.AppendLine("do update set");
                sb.AppendLine("guid=$guid, parent_guid=$parent_guid, image_md5=$image_md5, title=$title, comment=$comment, reg_date='" + rec.reg_date.ToString("yyyy/MM/dd HH:mm:ss") + "', upd_date='" + rec.upd_date.ToString("yyyy/MM/dd HH:mm:ss") + "', req_del=" + NullToZeroStr(rec.req_del) + " ");
                Console.WriteLine(sb.ToString());

                // Nulls become empty strings, so each text column written here is non-null, which
                // the string casts in Select depend on.
                c.Parameters.AddWithValue("$guid", rec.guid ?? "");
                c.Parameters.AddWithValue("$parent_guid", rec.parent_guid ?? "");
                c.Parameters.AddWithValue("$image_md5", rec.image_md5 ?? "");
                c.Parameters.AddWithValue("$title", rec.title ?? "");
                c.Parameters.AddWithValue("$comment", rec.comment ?? "");
                c.CommandText = sb.ToString();
                Console.WriteLine(sb);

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

        public bool Select(string md5, out List<CommentsRecord> recs)
        {
            recs = new List<CommentsRecord>();

            try
            {
                // The dates are zero-padded and put the year first, so sorting the text sorts by
                // time: on the same day 09:05:00 comes before 10:00:00.
                string get_sql = " select * from " + table_name + " where image_md5 = $md5 order by reg_date asc";
                SqliteCommand c = conn.CreateCommand();
                c.CommandText = get_sql;
                c.Parameters.AddWithValue("$md5", md5 ?? "");
                using SqliteDataReader reader = c.ExecuteReader();
                while (reader.Read())
                {
                    var rec = new CommentsRecord();
                    rec.guid = (string)reader["guid"];
                    // A NULL here, as in a row not written by Upsert, makes the cast throw. The
                    // method then returns false with only the earlier rows in recs.
                    rec.parent_guid = (string)reader["parent_guid"];
                    rec.image_md5 = (string)reader["image_md5"];
                    rec.title = (string)reader["title"];
                    rec.comment = (string)reader["comment"];
                    rec.reg_date = DateTime.Parse((string)reader["reg_date"]);
                    rec.upd_date = DateTime.Parse((string)reader["upd_date"]);
                    // SQLite integers arrive as long, which this cast expects.
                    rec.req_del = (long)reader["req_del"];
                    recs.Add(rec);
                }
                // Closes the reader as soon as the rows are read. The using declaration would also
                // dispose it at the end of the block.
                reader.Close();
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
        /// Copies the comments of one image, by its md5, into a table with the same column layout.
        /// The source rows remain. Copying into a table that already holds one of their guids fails
        /// on the primary key.
        /// </summary>
        public bool MoveTo(string moveto_table_name, string md5)
        {
            try
            {
                // Columns pair up by position, so the destination needs this table's column order,
                // dir_path included.
                string sql = "insert into " + moveto_table_name + " select * from " + table_name + " where image_md5=$md5";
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
        public bool DeleteAllRec()
        {
            try
            {
                // Removes every row but keeps the table and its index, so Upsert can run again
                // without calling CreateTable first.
                string sql = "delete from " + table_name;
                SqliteCommand c = conn.CreateCommand();
                c.CommandText = sql;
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

/*
 * Keeps per-image counters (pass, fail, like, dislike, good, bad, del) in a companion SQLite table
 * named after an image table, one row per image md5. CreateTable must run first. UpsertProperty
 * sets all of an image's counters at once, and UpdateMd5 moves a row to a new md5. Select reads
 * the counters into a PropertyRecord, MoveTo copies a row to another table, and DeleteAllRec
 * empties this one. Failures are printed and returned as false.
 */
using System;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace DaldaLin.DB
{
    public class Tba_TbImageProperties : LinkedImageTbaBase
    {
        /// <summary>
        /// Derives the name from the image table, e.g. images becomes images_properties.
        /// </summary>
        public static string GetImageLinkedTableName(string tb_image_table_name)
        {
            return tb_image_table_name + "_properties";
        }
        public Tba_TbImageProperties(SqliteConnection conn, string tb_image_table_name) : base(conn, tb_image_table_name)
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
                // md5 is the key, so each image has at most one row, which is why Select stops
                // after the first row.
                sql += "  md5 text primary key, ";
                sql += "  pass integer, ";
                sql += "  fail integer, ";
                sql += "  like integer, ";
                sql += "  dislike integer, ";
                sql += "  good integer, ";
                sql += "  bad integer, ";
                sql += "  del integer, ";
                // Unlike the tag and comment tables, the dates here are allowed to be null.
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

        public bool UpsertProperty(PropertyRecord rec)
        {
            try
            {
                SqliteCommand c = conn.CreateCommand();
                string sql = "insert into " + this.table_name + "(";
                sql += "   md5,";
                sql += "   pass,";
                sql += "   fail,";
                sql += "   like,";
                sql += "   dislike,";
                sql += "   good,";
                sql += "   bad,";
                sql += "   del,";
                sql += "   reg_date,";
                sql += "   upd_date";
                sql += ") values (";
                sql += "$md5, ";
                // The counters are spliced into the text through NullToZeroStr; only md5 is bound
                // as a parameter.
                sql += NullToZeroStr(rec.pass) + ", ";
                sql += NullToZeroStr(rec.fail) + ", ";
                sql += NullToZeroStr(rec.like) + ", ";
                sql += NullToZeroStr(rec.dislike) + ", ";
                sql += NullToZeroStr(rec.good) + ", ";
                sql += NullToZeroStr(rec.bad) + ", ";
                sql += NullToZeroStr(rec.del) + ",";
                // Both dates use the current time, and the record's own dates are ignored.
                sql += "'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "', '" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "')";
                sql += "on conflict(";
                sql += "   md5";
                sql += ")  do update set";
                // The update sets each counter to the record's value rather than adding to it. It
                // leaves reg_date alone, so the time of the first insert is kept.
                sql += "   pass = " + NullToZeroStr(rec.pass) + ",";
                sql += " fail = " + NullToZeroStr(rec.fail) + ",";
                sql += " like = " + NullToZeroStr(rec.like) + ",";
                sql += " dislike = " + NullToZeroStr(rec.dislike) + ",";
                sql += " good = " + NullToZeroStr(rec.good) + ",";
                sql += " bad = " + NullToZeroStr(rec.bad) + ",";
                sql += " del = " + NullToZeroStr(rec.del) + ", ";
                sql += " upd_date = '"+DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'";

                c.CommandText = sql;
                c.Parameters.AddWithValue("$md5", rec.md5 ?? "");
                Console.WriteLine(sql);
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

        public bool UpdateMd5(string src_md5, string new_md5)
        {
            try
            {
                SqliteCommand c = conn.CreateCommand();
                // Re-keys one row. If new_md5 already has a row, the primary key rejects the
                // change and false is returned. If src_md5 has no row, nothing changes and true is
                // still returned.
                string sql = "update " + this.table_name + " set md5=$new_md5, upd_date='" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "' where md5=$src_md5";
                c.CommandText = sql;
                c.Parameters.AddWithValue("$new_md5", new_md5 ?? "");
                c.Parameters.AddWithValue("$src_md5", src_md5 ?? "");
                Console.WriteLine(sql);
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

        public bool Select(string md5, out PropertyRecord rec)
        {
            rec = new PropertyRecord();
            // A null md5 is refused before any query, and false is returned with an otherwise
            // empty record.
            if(md5 == null)
            {
                return false;
            }

            // Set before the query, so rec carries the requested md5 even when no row exists.
            rec.md5 = md5;

            try
            {
                string get_sql = " select * from " + this.table_name + " where md5 = $md5";
                SqliteCommand c = conn.CreateCommand();
                c.CommandText = get_sql;
                c.Parameters.AddWithValue("$md5", md5);
                SqliteDataReader reader = c.ExecuteReader();
                // With no matching row the loop never runs, and true comes back with the counters
                // as a new PropertyRecord holds them, so a missing row looks like a fresh one.
                while (reader.Read())
                {
                    // A NULL counter makes this cast throw, and the method then returns false.
                    rec.pass = (long)reader["pass"];
                    rec.fail = (long)reader["fail"];
                    rec.like = (long)reader["like"];
                    rec.dislike = (long)reader["dislike"];
                    rec.good = (long)reader["good"];
                    rec.bad = (long)reader["bad"];
                    rec.del = (long)reader["del"];
                    break;
                }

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

        public bool MoveTo(string moveto_table_name, string md5)
        {
            try
            {
                // This is a copy, so the source row stays. The destination needs the same column
                // order and, if md5 is its key, must not already hold this md5.
                string sql = "insert into " + moveto_table_name + " select * from " + this.table_name + " where md5=$md5";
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
                // Deletes all rows; the table and its index stay, so UpsertProperty works again
                // without calling CreateTable.
                string sql = "delete from " + this.table_name;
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

/*
 * Records application versions in the fixed SQLite table tb_app_ver, one row per version text,
 * with the time it was first and last recorded. CreateTable must run first. Upsert records a
 * version and SelectLast returns the greatest one. Failures are printed and reported as false.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Linq;
using System.Text;

namespace DaldaLin.DB
{
    public class Tba_TbAppVer : Tba_Base
    {
        private SqliteConnection conn;
        private string table_name = "tb_app_ver";

        public Tba_TbAppVer(SqliteConnection conn)
        {
            this.conn = conn;
        }

        public bool CreateTable()
        {
            try
            {
                SqliteCommand c = conn.CreateCommand();
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("create table if not exists " + this.table_name);
                sb.AppendLine("(");
                // The version text is the key, so each version appears once, and Upsert's conflict
                // clause relies on this.
                sb.AppendLine("    app_ver text not null primary key,");
                sb.AppendLine("    reg_date text not null,");
                sb.AppendLine("    upd_date text not null");
                sb.AppendLine(")");
                Console.WriteLine(sb.ToString());

                c.CommandText = sb.ToString();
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


        public bool Upsert(AppVerRecord rec)
        {
            try
            {
                SqliteCommand c = conn.CreateCommand();
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("insert into " + this.table_name);
                sb.AppendLine("(");
                sb.AppendLine("    app_ver,");
                sb.AppendLine("    reg_date,");
                sb.AppendLine("    upd_date");
                sb.AppendLine(")");
                sb.AppendLine("values (");
                sb.AppendLine("    $app_ver,");
                // On a first insert, both dates take the current time.
                sb.AppendLine("    '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "',");
                sb.AppendLine("    '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'");
                sb.AppendLine(")");
                sb.AppendLine("on conflict");
                sb.AppendLine("(");
                sb.AppendLine("    app_ver");
                sb.AppendLine(")");
                sb.AppendLine("do update set");
                // When the version already exists, only upd_date moves, so reg_date keeps the time
                // the version was first recorded. Setting app_ver to the bound value leaves it
                // unchanged, because it is the key that matched.
                sb.AppendLine("app_ver=$app_ver, upd_date='" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "' ");
                Console.WriteLine(sb.ToString());

                c.Parameters.AddWithValue("$app_ver", rec.app_ver ?? "");
                c.CommandText = sb.ToString();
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

        public bool SelectLast(out string last_app_ver)
        {
            last_app_ver = "";
            var rec = new AppVerRecord();
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("select");
                // max compares the text character by character, so the result is the greatest
                // string (for example "1.2.0" over "1.1.9"), not the most recently stored row.
                sb.AppendLine("    max(app_ver) as last_ver");
                sb.AppendLine("from "+ table_name);
                Console.WriteLine(sb.ToString());

                SqliteCommand c = conn.CreateCommand();
                c.CommandText = sb.ToString();
                using SqliteDataReader reader = c.ExecuteReader();
                // An aggregate query returns one row even on an empty table. There last_ver is
                // NULL, the string cast throws, and the method returns false with last_app_ver
                // still empty.
                if(reader.Read())
                {
                    rec.app_ver = (string)reader["last_ver"];
                }
                last_app_ver = rec.app_ver;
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

/*
 * Wraps one SQLite connection to a database file. Open creates and opens it, InitTables creates
 * the image-table registry and the tag tables, and Close or Dispose end it. Errors are caught and
 * reported by a false return and console output; Open also shows a message box. The static drop
 * helpers work on any connection passed in.
 */
using System;
using DaldaLin.DB;
using Microsoft.Data.Sqlite;
using System.Windows.Forms;

namespace DaldaLin
{
    public class Database
    {
        /// <summary>
        /// conn stays null until Open runs, so Close, Dispose and InitTables need Open first, and
        /// GetConn returns null before then.
        /// </summary>
        string dbFullPath;
        SqliteConnection conn;

        public Database(string dbFullPath)
        {
            this.dbFullPath = dbFullPath;
        }

        public bool Open()
        {
            try
            {
                // With pooling off, closing the connection releases the database file. The full
                // path gives SQLite the platform's separators (the callers join with backslashes).
                conn = new SqliteConnection(string.Format("Data Source = " + System.IO.Path.GetFullPath(dbFullPath) + ";Pooling=false"));

                conn.Open();
            }
            catch (System.Exception ex)
            {
                // After a failed Open, conn may still hold the connection object that did not
                // open.
                MessageBox.Show(ex.Message);

                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);

                return false;
            }

            return true;
        }

        public void Close()
        {
            conn.Close();
        }

        public string FullPath
        {
            get { return dbFullPath; }
        }

        public void Dispose()
        {
            this.conn.Dispose();
        }

        public SqliteConnection GetConn()
        {
            return conn;
        }

        /// <summary>
        /// Each statement uses if not exists, so the method can be run on an existing database. No
        /// transaction wraps the steps, so a failure in the tag tables leaves mst_image_tables
        /// already created.
        /// </summary>
        public bool InitTables()
        {
            try
            {
                var cmd = conn.CreateCommand();

                var sql_stmt = "";

                {
                    // Registry of image tables, keyed by table_name, holding a user-defined name
                    // and two dates stored as text.
                    sql_stmt += "create table if not exists mst_image_tables ";
                    sql_stmt += "( ";
                    sql_stmt += "  table_name text primary key,";
                    sql_stmt += "  user_defined_table_name text,";
                    sql_stmt += "  reg_date text, ";
                    sql_stmt += "  upd_date text";
                    sql_stmt += ") ";

                    cmd.CommandText = sql_stmt;
                    cmd.ExecuteNonQuery();
                }

                // タグテーブルの初期化
                {
                    // The tag master table and the tb_tag table are created by their own table
                    // classes on this connection.
                    var mst_tag_tbl = new Tba_MstTag(conn);
                    mst_tag_tbl.CreateTable();

                    var tag_tbl = new Tba_Tag(conn, "tb_tag");
                    tag_tbl.CreateTable();
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
                return false;
            }

            return true;
        }

        public static bool DropTable(SqliteConnection conn, string table_name)
        {
            try
            {
                var cmd = conn.CreateCommand();
                var sql_stmt = "";
                // The name is quoted as an SQLite identifier by doubling any inner double quotes,
                // so a"b becomes "a""b". With if exists, a missing table still counts as success.
                sql_stmt += "drop table if exists \"" + table_name.Replace("\"", "\"\"") + "\"";
                cmd.CommandText = sql_stmt;
                cmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
                return false;
            }
            return true;
        }

        public static bool DropView(SqliteConnection conn, string table_name)
        {
            try
            {
                var cmd = conn.CreateCommand();
                var sql_stmt = "";
                // Same quoting and if exists rule as DropTable, applied to views.
                sql_stmt += "drop view if exists \"" + table_name.Replace("\"", "\"\"") + "\"";
                cmd.CommandText = sql_stmt;
                cmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Pairs a table's internal name with its user-defined name, matching two columns of
    /// mst_image_tables.
    /// </summary>
    public class TableInfoRecord
    {
        public string table_name;
        public string user_defined_table_name;
    };
}

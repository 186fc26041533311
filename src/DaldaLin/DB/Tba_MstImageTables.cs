/*
 * Keeps a registry in the mst_image_tables table that pairs each image table name with a
 * user-defined name, along with registration and update times. Registering, unregistering and
 * renaming each run one parameterized statement on the connection given to the constructor. The
 * two selects read the pairs back, either all of them newest first, or the table name that matches
 * one user-defined name. This class does not create mst_image_tables, so when that table is
 * missing every call returns false. Exceptions are logged to the console and turned into a false
 * result.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;

namespace DaldaLin.DB
{
    /// <summary>
    /// 様々な画像を登録したデーブル情報を管理
    /// </summary>
    public class Tba_MstImageTables 
    {
        /// <summary>
        /// The connection is used as it is given; this class never opens, closes or disposes it.
        /// </summary>
        private SqliteConnection conn;
        public Tba_MstImageTables(SqliteConnection conn)
        {
            this.conn = conn;
        }

        /// <summary>
        /// 新しいテーブル名を登録する
        /// </summary>
        /// <param name="image_table_name"></param>
        /// <param name="user_define_table_name"></param>
        /// <returns></returns>
        public bool RegNewImageTable( string image_table_name, string user_define_table_name )
        {
            try
            {
                var cmd = conn.CreateCommand();
                var sql = 
                    " insert into mst_image_tables(" +
                    "   table_name," +
                    "   user_defined_table_name," +
                    "   reg_date," +
                    "   upd_date" +
                    ") values (" +
                    "$table_name, " +
                    "$user_defined_table_name, " +
                    "'" + System.DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss" ) + "', " +
                    "'" + System.DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss" ) + "')";
                cmd.CommandText = sql;
                // Null names are bound as empty strings, so an insert with a null name stores ""
                // rather than failing.
                cmd.Parameters.AddWithValue( "$table_name", image_table_name ?? "" );
                cmd.Parameters.AddWithValue( "$user_defined_table_name", user_define_table_name ?? "" );
                Console.WriteLine( sql );
                cmd.ExecuteNonQuery();
            }
            catch (Exception exp)
            {
                Console.WriteLine( exp.Message );
                Console.WriteLine( exp.StackTrace );
                return false;
            }
            return true;
        }

        /// <summary>
        /// 画像テーブルの登録を解除する
        /// </summary>
        /// <param name="image_table_name"></param>
        /// <returns></returns>
        public bool UnRegImageTable( string image_table_name )
        {
            try
            {
                var cmd = conn.CreateCommand();
                var sql =
                    " delete from mst_image_tables" +
                    " where" +
                    " table_name = $table_name";
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue( "$table_name", image_table_name ?? "" );
                Console.WriteLine( sql );
                // A delete that matches no row still completes, so unregistering a name that was
                // never registered returns true.
                cmd.ExecuteNonQuery();
            }
            catch (Exception exp)
            {
                Console.WriteLine( exp.Message );
                Console.WriteLine( exp.StackTrace );
                return false;
            }
            return true;
        }

        /// <summary>
        /// 名前をリネームする
        /// </summary>
        /// <param name="image_table_name"></param>
        /// <param name="new_user_defined_table_name"></param>
        /// <returns></returns>
        public bool RenameTableName( string image_table_name, string new_user_defined_table_name )
        {
            try
            {
                var cmd = conn.CreateCommand();
                var sql =
                    "update mst_image_tables set " +
                    "user_defined_table_name = $user_defined_table_name, " +
                    "upd_date='" + System.DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss" ) + "' " +
                    "where table_name = $table_name";
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue( "$user_defined_table_name", new_user_defined_table_name ?? "" );
                cmd.Parameters.AddWithValue( "$table_name", image_table_name ?? "" );
                Console.WriteLine( sql );
                // Only user_defined_table_name and upd_date change, and table_name is the lookup
                // key. If no row matches, nothing is updated and true is still returned.
                cmd.ExecuteNonQuery();
            }
            catch (Exception exp)
            {
                Console.WriteLine( exp.Message );
                Console.WriteLine( exp.StackTrace );
                return false;
            }
            return true;
        }

        /// <summary>
        /// 全テーブル名を取得する
        /// </summary>
        /// <param name="table_names"></param>
        /// <returns></returns>
        public bool SelectAllTableNames(
            out List<string> table_names, 
            out List<string> user_defined_table_names )
        {
            table_names = new List<string>();
            user_defined_table_names = new List<string>();
            try
            {
                // Sorting the reg_date text in descending order lists the newest entries first.
                // This works because the year-first, zero-padded "yyyy/MM/dd HH:mm:ss" text sorts
                // in the same order as the times it holds.
                var sql = 
                    " select * from mst_image_tables" +
                    " order by reg_date desc";

                var cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    string table_name = (string)reader["table_name"];
                    string user_defined_table_name = (string)reader["user_defined_table_name"];
                    
                    // The two lists are filled in step, so entry i of table_names and entry i of
                    // user_defined_table_names come from the same row.
                    table_names.Add( table_name );
                    user_defined_table_names.Add( user_defined_table_name );
                }
                reader.Close();
            }
            catch (Exception exp)
            {
                Console.WriteLine( exp.Message );
                Console.WriteLine( exp.StackTrace );
                return false;
            }
            return true;
        }

        public bool SelectTableNameByUserdefinedName( string user_defined_table_name, out string table_name )
        {
            // table_name is still null whenever the method returns false, both when nothing
            // matches and when an exception occurs.
            table_name = null;
            try
            {
                var sql =
                    " select table_name from mst_image_tables" +
                    " where user_defined_table_name=$user_defined_table_name";

                var cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue( "$user_defined_table_name", user_defined_table_name ?? "" );
                using var reader = cmd.ExecuteReader();
                // Only the first returned row is used when several rows share a user-defined name,
                // and the query does not fix which row that is. No match gives false.
                if (reader.Read())
                {
                    table_name = (string)reader["table_name"];
                }
                else
                {
                    // The using declaration still disposes the reader on this early return.
                    return false;
                }
                reader.Close();
            }
            catch (Exception exp)
            {
                Console.WriteLine( exp.Message );
                Console.WriteLine( exp.StackTrace );
                return false;
            }
            return true;
        }
    }
}

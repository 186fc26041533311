/*
 * Manages the fixed mst_tag table. Each tag row holds a GUID key, tag text, an integer type, a
 * parent GUID, remarks, a visible value and text timestamps. CreateTable builds the table and an
 * index. Insert adds a new row under a freshly generated key, while Upsert writes the caller's
 * whole record, its dates included, inserting or overwriting by guid. Select fetches one tag by
 * guid and SelectAll fetches every tag, both mapping columns back onto MstTagRecord. All calls use
 * the connection passed to the constructor and report failure as false after logging the exception
 * to the console.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Text;

namespace DaldaLin.DB
{
    /// <summary>
    /// タグリスト概要
    /// </summary>
    public class Tba_MstTag : Tba_Base
    {
        private SqliteConnection conn;
        /// <summary>
        /// Because the table name is a constant, every instance of this class works on the same
        /// mst_tag table of its connection.
        /// </summary>
        const string table_name = "mst_tag";

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="conn"></param>
        public Tba_MstTag(SqliteConnection conn)
        {
            this.conn = conn;
        }

        /// <summary>
        /// テーブルを作る
        /// </summary>
        /// <returns></returns>
        public bool CreateTable()
        {
            try
            {
                var cmd = conn.CreateCommand();
                var sql = new StringBuilder();
                sql.AppendLine( "create table if not exists " + table_name);
                sql.AppendLine( "(" );
                // guid is the primary key; tag, type and both dates are required, while
                // parent_guid, remarks and visible carry no not null constraint.
                sql.AppendLine( "    guid text  primary key," );
                sql.AppendLine( "    tag text not null," );
                sql.AppendLine( "    type integer not null," );
                sql.AppendLine( "    parent_guid text," );
                sql.AppendLine( "    remarks text," );
                sql.AppendLine( "    visible integer," );
                sql.AppendLine( "    reg_date text not null," );
                sql.AppendLine( "    upd_date text not null" );
                sql.AppendLine( ")" );
                Console.WriteLine( sql.ToString() );
                cmd.CommandText = sql.ToString();
                cmd.ExecuteNonQuery();

                // The index is built on the same command object and is reached only if the create
                // statement did not throw.
                string command_index = "create index if not exists " + table_name + "_index on " + table_name + " (guid, tag);";
                cmd.CommandText = command_index;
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
        /// レコードを一件インサート
        /// </summary>
        /// <returns></returns>
        public bool Insert( MstTagRecord rec )
        {
            try
            {
                var cmd = conn.CreateCommand();
                var sql = new StringBuilder();
                sql.AppendLine( "insert into " + table_name );
                sql.AppendLine( "(" );
                sql.AppendLine( "    guid," );
                sql.AppendLine( "    tag," );
                sql.AppendLine( "    type," );
                sql.AppendLine( "    parent_guid," );
                sql.AppendLine( "    remarks," );
                sql.AppendLine( "    visible," );
                sql.AppendLine( "    reg_date," );
                sql.AppendLine( "    upd_date" );
                sql.AppendLine( ")" );
                sql.AppendLine( "values (" );
                // The new key exists only in the SQL text and is not written back into rec.
                // rec.guid is ignored, and the caller cannot learn the generated guid from this
                // call.
                sql.AppendLine( "    '" + Guid.NewGuid().ToString( "N" ) + "'," );
                sql.AppendLine( "    $tag," );
                sql.AppendLine( "    " + NullToZeroStr( rec.type ) + "," );
                sql.AppendLine( "    $parent_guid," );
                sql.AppendLine( "    $remarks," );
                sql.AppendLine( "    " + NullToZeroStr( rec.visible ) + "," );
                // Both timestamps are set to the current local time; rec.reg_date and rec.upd_date
                // play no part in Insert.
                sql.AppendLine( "    '" + System.DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss" ) + "'," );
                sql.AppendLine( "    '" + System.DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss" ) + "'" );
                sql.AppendLine( ")" );
                Console.WriteLine( sql.ToString() );
                cmd.CommandText = sql.ToString();
                // Null strings are bound as empty strings. Rows written through Insert and Upsert
                // therefore hold "" rather than NULL in tag, parent_guid and remarks.
                cmd.Parameters.AddWithValue( "$tag", rec.tag ?? "" );
                cmd.Parameters.AddWithValue( "$parent_guid", rec.parent_guid ?? "" );
                cmd.Parameters.AddWithValue( "$remarks", rec.remarks ?? "" );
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
        /// rec.guid is kept as the key. A new guid inserts a row, and an existing one overwrites
        /// that row.
        /// </summary>
        public bool Upsert( MstTagRecord rec )
        {
            try
            {
                var cmd = conn.CreateCommand();
                var sql = new StringBuilder();
                sql.AppendLine( "insert into " + table_name );
                sql.AppendLine( "(" );
                sql.AppendLine( "    guid," );
                sql.AppendLine( "    tag," );
                sql.AppendLine( "    type," );
                sql.AppendLine( "    parent_guid," );
                sql.AppendLine( "    remarks," );
                sql.AppendLine( "    visible," );
                sql.AppendLine( "    reg_date," );
                sql.AppendLine( "    upd_date" );
                sql.AppendLine( ")" );
                sql.AppendLine( "values (" );
                sql.AppendLine( "    $guid," );
                sql.AppendLine( "    $tag," );
                sql.AppendLine( "    " + NullToZeroStr( rec.type ) + "," );
                sql.AppendLine( "    $parent_guid," );
                sql.AppendLine( "    $remarks," );
                sql.AppendLine( "    " + NullToZeroStr( rec.visible ) + "," );
                // Unlike Insert, both dates come from rec, so the caller decides the stored
                // registration and update times.
                sql.AppendLine( "    '" + rec.reg_date.ToString( "yyyy/MM/dd HH:mm:ss" ) + "'," );
                sql.AppendLine( "    '" + rec.upd_date.ToString( "yyyy/MM/dd HH:mm:ss" ) + "'" );
                sql.AppendLine( ")" );
                sql.AppendLine( "on conflict" );
                sql.AppendLine( "(" );
                sql.AppendLine( "    guid" );
                sql.AppendLine( ")" );
                sql.AppendLine( "do update set" );
                // The update list sets every column, including reg_date from rec and guid to its
                // own value, so a matching row ends up as an exact copy of rec.
                sql.Append( "guid=$guid" );
                sql.Append( ", tag=$tag" );
                sql.Append( ", type=" + NullToZeroStr( rec.type ) + "" );
                sql.Append( ", parent_guid=$parent_guid" );
                sql.Append( ", remarks=$remarks" );
                sql.Append( ", visible=" + NullToZeroStr( rec.visible ) + "" );
                sql.Append( ", reg_date='" + rec.reg_date.ToString( "yyyy/MM/dd HH:mm:ss" ) + "'" );
                sql.AppendLine( ", upd_date='" + rec.upd_date.ToString( "yyyy/MM/dd HH:mm:ss" ) + "'" );
                Console.WriteLine( sql.ToString() );
                cmd.CommandText = sql.ToString();
                // A null guid is bound as an empty string, so every upsert with a null key lands
                // on the same row.
                cmd.Parameters.AddWithValue( "$guid", rec.guid ?? "" );
                cmd.Parameters.AddWithValue( "$tag", rec.tag ?? "" );
                cmd.Parameters.AddWithValue( "$parent_guid", rec.parent_guid ?? "" );
                cmd.Parameters.AddWithValue( "$remarks", rec.remarks ?? "" );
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
        /// int型は記号付き64ビット整数と明記あり
        /// https://learn.microsoft.com/ja-jp/dotnet/standard/data/sqlite/types
        /// </summary>
        /// <param name="rec"></param>        
        /// <returns></returns>
        public bool Select(string guid, out MstTagRecord rec )
        {
            // rec is never null on return. When no row matches, the method still returns true and
            // rec keeps its default field values, so a missing tag can be told apart only by rec's
            // fields.
            rec = new MstTagRecord();
            try
            {
                var sql = new StringBuilder();
                sql.AppendLine( "select" );
                sql.AppendLine( "    guid," );
                sql.AppendLine( "    tag," );
                sql.AppendLine( "    type," );
                sql.AppendLine( "    parent_guid," );
                sql.AppendLine( "    remarks," );
                sql.AppendLine( "    visible," );
                sql.AppendLine( "    reg_date," );
                sql.AppendLine( "    upd_date" );
                sql.AppendLine( "from " + table_name );
                sql.AppendLine( "where guid=$guid");
                Console.WriteLine( sql.ToString() );

                var cmd = conn.CreateCommand();
                cmd.CommandText = sql.ToString();
                cmd.Parameters.AddWithValue( "$guid", guid ?? "" );
                using var reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    rec.guid = (string)reader["guid"];
                    rec.tag = (string)reader["tag"];
                    rec.type = (long)reader["type"];
                    // Reading a string here requires the stored value to be text; a NULL or other
                    // type makes the cast throw, and the method returns false.
                    rec.parent_guid = (string)reader["parent_guid"];
                    rec.remarks = (string)reader["remarks"];
                    rec.visible = (long)reader["visible"];
                    // DateTime.Parse reads back the "yyyy/MM/dd HH:mm:ss" text that Insert and
                    // Upsert wrote.
                    rec.reg_date = DateTime.Parse( (string)reader["reg_date"] );
                    rec.upd_date = DateTime.Parse( (string)reader["upd_date"] );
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

        /// <summary>
        /// Select all records
        /// </summary>
        /// <param name="recs"></param>        
        /// <returns></returns>
        public bool SelectAll(out List<MstTagRecord> recs)
        {
            // recs is never null on return. If a read fails partway, recs holds the tags added
            // before the failing row. The query has no order by, so the row order is not fixed.
            recs = new List<MstTagRecord>();
            try
            {
                var sql = new StringBuilder();
                sql.AppendLine( "select" );
                sql.AppendLine( "    guid," );
                sql.AppendLine( "    tag," );
                sql.AppendLine( "    type," );
                sql.AppendLine( "    parent_guid," );
                sql.AppendLine( "    remarks," );
                sql.AppendLine( "    visible," );
                sql.AppendLine( "    reg_date," );
                sql.AppendLine( "    upd_date" );
                sql.AppendLine( "from " + table_name );
                Console.WriteLine( sql.ToString() );

                var cmd = conn.CreateCommand();
                cmd.CommandText = sql.ToString();
                using var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    var rec = new MstTagRecord();
                    // The same column-to-field mapping and casts as in Select apply to each row,
                    // so one bad value in any row ends the whole read with false.
                    rec.guid = (string)reader["guid"];
                    rec.tag = (string)reader["tag"];
                    rec.type = (long)reader["type"];
                    rec.parent_guid = (string)reader["parent_guid"];
                    rec.remarks = (string)reader["remarks"];
                    rec.visible = (long)reader["visible"];
                    rec.reg_date = DateTime.Parse( (string)reader["reg_date"] );
                    rec.upd_date = DateTime.Parse( (string)reader["upd_date"] );

                    recs.Add( rec );
                }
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

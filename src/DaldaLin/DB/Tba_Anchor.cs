/*
 * Stores anchor records in a per-image-table SQLite table whose name is the image table name plus
 * "_anchors". Each record holds an anchor GUID and type that point at a target GUID and type, with
 * a radius and four integer x/y point slots. The constructor fixes the table name, and CreateTable
 * must have made the table before the other calls can succeed. Insert always mints a new key,
 * while Upsert keeps the caller's key and inserts or overwrites by it. Select reads rows back into
 * TbAnchorRecord objects, optionally filtered by target GUID. Each method builds its own command
 * on the inherited connection, catches any exception, logs its message and stack trace to the
 * console, and returns false instead of throwing.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Text;

namespace DaldaLin.DB
{   
    /// <summary>
    /// ギガ画像とエフェクト、ショットとの紐づけ情報
    /// </summary>
    public class Tba_Anchor : LinkedImageTbaBase
    {
        /// <summary>
        /// 画像紐づいたテーブルの名前を返す
        /// </summary>
        /// <param name="tb_image_table_name"></param>
        /// <returns></returns>
        static public String GetImageLinkedTableName(string tb_image_table_name)
        { 
            // The name is derived by appending a suffix, so "images" gives "images_anchors". The
            // method is static, so the name can be computed without an instance or a connection.
            return tb_image_table_name + "_anchors";
        }

        public Tba_Anchor( SqliteConnection conn, string tb_image_table_name ) 
            : base(conn, tb_image_table_name) 
        {
            // table_name is assigned after the base constructor has run, so every statement in
            // this class targets the suffixed table rather than the image table named by the
            // argument.
            this.table_name = GetImageLinkedTableName( tb_image_table_name );
        }

        public override bool CreateTable()
        {
            try
            {
                var cmd = conn.CreateCommand();
                var sql = new StringBuilder();
                // Because of "if not exists", calling CreateTable again on an existing table does
                // nothing and still returns true.
                sql.AppendLine( "create table if not exists " + this.table_name );
                sql.AppendLine( "(" );
                sql.AppendLine( "    anchor_guid text not null primary key," );
                sql.AppendLine( "    anchor_type integer not null," );
                sql.AppendLine( "    target_guid text not null," );
                sql.AppendLine( "    target_type integer not null," );
                // radius, point_count and the eight point columns have no not null constraint,
                // unlike the keys, types and dates.
                sql.AppendLine( "    radius real," );
                sql.AppendLine( "    point_count integer," );
                sql.AppendLine( "    point_0_x integer," );
                sql.AppendLine( "    point_0_y integer," );
                sql.AppendLine( "    point_1_x integer," );
                sql.AppendLine( "    point_1_y integer," );
                sql.AppendLine( "    point_2_x integer," );
                sql.AppendLine( "    point_2_y integer," );
                sql.AppendLine( "    point_3_x integer," );
                sql.AppendLine( "    point_3_y integer," );
                // Both dates are stored as text in "yyyy/MM/dd HH:mm:ss" form; Insert and Upsert
                // write that form and Select parses it back.
                sql.AppendLine( "    reg_date text not null," );
                sql.AppendLine( "    upd_date text not null" );
                sql.AppendLine( ")" );
                Console.WriteLine( sql.ToString() );
                cmd.CommandText = sql.ToString();
                cmd.ExecuteNonQuery();

                // The same command object is reused for the index. This step runs only if the
                // create statement did not throw, because an exception jumps straight to the
                // catch.
                string command_index = "create index if not exists " + this.table_name + "_index on " + this.table_name + " (anchor_guid, target_guid);";
                cmd.CommandText = command_index;
                cmd.ExecuteNonQuery();
            }
            catch (Exception exp)
            {
                Console.WriteLine( exp.Message );
                Console.WriteLine( exp.StackTrace );
                // If the index step throws after the table was created, the table stays in place
                // but false is still returned.
                return false;
            }
            return true;
        }

        /// <summary>
        /// レコードを一件インサート
        /// </summary>
        /// <returns></returns>
        public bool Insert( TbAnchorRecord rec )
        {
            // The key is generated here and stored in rec before the statement runs, so the caller
            // can read the new anchor_guid afterwards. The "N" format gives 32 hex digits without
            // hyphens. rec keeps this new key even when the insert then fails.
            rec.anchor_guid = Guid.NewGuid().ToString( "N" );
            try
            {
                var cmd = conn.CreateCommand();
                var sql = new StringBuilder();
                sql.AppendLine( "insert into " + this.table_name );
                sql.AppendLine( "(" );
                sql.AppendLine( "    anchor_guid," );
                sql.AppendLine( "    anchor_type," );
                sql.AppendLine( "    target_guid," );
                sql.AppendLine( "    target_type," );
                sql.AppendLine( "    radius," );
                sql.AppendLine( "    point_count," );
                sql.AppendLine( "    point_0_x," );
                sql.AppendLine( "    point_0_y," );
                sql.AppendLine( "    point_1_x," );
                sql.AppendLine( "    point_1_y," );
                sql.AppendLine( "    point_2_x," );
                sql.AppendLine( "    point_2_y," );
                sql.AppendLine( "    point_3_x," );
                sql.AppendLine( "    point_3_y," );
                sql.AppendLine( "    reg_date," );
                sql.AppendLine( "    upd_date" );
                sql.AppendLine( ")" );
                sql.AppendLine( "values (" );
                // Unlike target_guid, the generated key is written directly into the SQL text
                // between single quotes rather than bound as a parameter.
                sql.AppendLine( "    '" + rec.anchor_guid + "'," );
                sql.AppendLine( "    " + NullToZeroStr( rec.anchor_type ) + "," );
                sql.AppendLine( "    $target_guid," );
                sql.AppendLine( "    " + NullToZeroStr( rec.target_type ) + "," );
                // radius is a real column; NullToZeroStr writes it with a point as the decimal
                // separator in every culture.
                sql.AppendLine( "    " + NullToZeroStr( rec.radius ) + "," );
                sql.AppendLine( "    " + NullToZeroStr( rec.point_count ) + "," );
                sql.AppendLine( "    " + NullToZeroStr( rec.point_0_x ) + "," );
                sql.AppendLine( "    " + NullToZeroStr( rec.point_0_y ) + "," );
                sql.AppendLine( "    " + NullToZeroStr( rec.point_1_x ) + "," );
                sql.AppendLine( "    " + NullToZeroStr( rec.point_1_y ) + "," );
                sql.AppendLine( "    " + NullToZeroStr( rec.point_2_x ) + "," );
                sql.AppendLine( "    " + NullToZeroStr( rec.point_2_y ) + "," );
                sql.AppendLine( "    " + NullToZeroStr( rec.point_3_x ) + "," );
                sql.AppendLine( "    " + NullToZeroStr( rec.point_3_y ) + "," );
                // reg_date and upd_date both get the current local time. DateTime.Now is read
                // separately for each column.
                sql.AppendLine( "    '" + System.DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss" ) + "'," );
                sql.AppendLine( "    '" + System.DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss" ) + "'" );
                sql.AppendLine( ")" );
                Console.WriteLine( sql.ToString() );
                cmd.CommandText = sql.ToString();
                // target_guid is bound as a parameter, and a null target becomes an empty string,
                // which satisfies the column's not null rule.
                cmd.Parameters.AddWithValue( "$target_guid", rec.target_guid ?? "" );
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
        /// rec.anchor_guid is used as given, not regenerated. If no row has that key, the full row
        /// is inserted with both dates set to now; otherwise the existing row is updated in place.
        /// </summary>
        public bool Upsert( TbAnchorRecord rec )
        {
            try
            {
                var cmd = conn.CreateCommand();
                var sql = new StringBuilder();
                sql.AppendLine( "insert into " + this.table_name );
                sql.AppendLine( "(" );
                sql.AppendLine( "    anchor_guid," );
                sql.AppendLine( "    anchor_type," );
                sql.AppendLine( "    target_guid," );
                sql.AppendLine( "    target_type," );
                sql.AppendLine( "    radius," );
                sql.AppendLine( "    point_count," );
                sql.AppendLine( "    point_0_x," );
                sql.AppendLine( "    point_0_y," );
                sql.AppendLine( "    point_1_x," );
                sql.AppendLine( "    point_1_y," );
                sql.AppendLine( "    point_2_x," );
                sql.AppendLine( "    point_2_y," );
                sql.AppendLine( "    point_3_x," );
                sql.AppendLine( "    point_3_y," );
                sql.AppendLine( "    reg_date," );
                sql.AppendLine( "    upd_date" );
                sql.AppendLine( ")" );
                sql.AppendLine( "values (" );
                sql.AppendLine( "    $anchor_guid," );
                sql.AppendLine( "    " + NullToZeroStr( rec.anchor_type ) + "," );
                sql.AppendLine( "    $target_guid," );
                sql.AppendLine( "    " + NullToZeroStr( rec.target_type ) + "," );
                sql.AppendLine( "    " + NullToZeroStr( rec.radius ) + "," );
                sql.AppendLine( "    " + NullToZeroStr( rec.point_count ) + "," );
                sql.AppendLine( "    " + NullToZeroStr( rec.point_0_x ) + "," );
                sql.AppendLine( "    " + NullToZeroStr( rec.point_0_y ) + "," );
                sql.AppendLine( "    " + NullToZeroStr( rec.point_1_x ) + "," );
                sql.AppendLine( "    " + NullToZeroStr( rec.point_1_y ) + "," );
                sql.AppendLine( "    " + NullToZeroStr( rec.point_2_x ) + "," );
                sql.AppendLine( "    " + NullToZeroStr( rec.point_2_y ) + "," );
                sql.AppendLine( "    " + NullToZeroStr( rec.point_3_x ) + "," );
                sql.AppendLine( "    " + NullToZeroStr( rec.point_3_y ) + "," );
                sql.AppendLine( "    '" + System.DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss" ) + "'," );
                sql.AppendLine( "    '" + System.DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss" ) + "'" );
                sql.AppendLine( ")" );
                // When the key already exists, every column except anchor_guid and reg_date is
                // overwritten. reg_date therefore keeps the time of the first insert, while
                // upd_date moves to now.
                sql.AppendLine( "on conflict" );
                sql.AppendLine( "(" );
                sql.AppendLine( "    anchor_guid" );
                sql.AppendLine( ")" );
                sql.AppendLine( "do update set" );
                sql.AppendLine( "anchor_type=" + NullToZeroStr( rec.anchor_type ) +
                    ", target_guid=$target_guid" +
                    ", target_type=" + NullToZeroStr( rec.target_type ) +
                    ", radius=" + NullToZeroStr( rec.radius ) + "" +
                    ", point_count=" + NullToZeroStr( rec.point_count ) + "" +
                    ", point_0_x=" + NullToZeroStr( rec.point_0_x ) + "" +
                    ", point_0_y=" + NullToZeroStr( rec.point_0_y ) + "" +
                    ", point_1_x=" + NullToZeroStr( rec.point_1_x ) + "" +
                    ", point_1_y=" + NullToZeroStr( rec.point_1_y ) + "" +
                    ", point_2_x=" + NullToZeroStr( rec.point_2_x ) + "" +
                    ", point_2_y=" + NullToZeroStr( rec.point_2_y ) + "" +
                    ", point_3_x=" + NullToZeroStr( rec.point_3_x ) + "" +
                    ", point_3_y=" + NullToZeroStr( rec.point_3_y ) +
                    ", upd_date='" + System.DateTime.Now.ToString( "yyyy/MM/dd HH:mm:ss" ) + "' " );
                Console.WriteLine( sql.ToString() );
                cmd.CommandText = sql.ToString();
                // A null anchor_guid is bound as an empty string, so every upsert with a null key
                // lands on the same single row.
                cmd.Parameters.AddWithValue( "$anchor_guid", rec.anchor_guid ?? "" );
                cmd.Parameters.AddWithValue( "$target_guid", rec.target_guid ?? "" );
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
        /// Select all records by target_guid
        /// </summary>
        /// <param name="target_guid">if null, selct all records</param>
        /// <param name="recs"></param>        
        /// <returns></returns>
        public bool Select(string target_guid, out List<TbAnchorRecord> recs)
        {
            // recs is created before the try, so the out parameter is never null, even when false
            // is returned. If a read fails partway, recs holds the rows added before the failing
            // one.
            recs = new List<TbAnchorRecord>();
            try
            {
                var sql = new StringBuilder();
                sql.AppendLine( "select" );
                sql.AppendLine( "    anchor_guid," );
                sql.AppendLine( "    anchor_type," );
                sql.AppendLine( "    target_guid," );
                sql.AppendLine( "    target_type," );
                sql.AppendLine( "    radius," );
                sql.AppendLine( "    point_count," );
                sql.AppendLine( "    point_0_x," );
                sql.AppendLine( "    point_0_y," );
                sql.AppendLine( "    point_1_x," );
                sql.AppendLine( "    point_1_y," );
                sql.AppendLine( "    point_2_x," );
                sql.AppendLine( "    point_2_y," );
                sql.AppendLine( "    point_3_x," );
                sql.AppendLine( "    point_3_y," );
                sql.AppendLine( "    reg_date," );
                sql.AppendLine( "    upd_date" );
                sql.AppendLine( "from " + this.table_name );
                // The where clause and its parameter are added under the same null check, so they
                // always appear together. A null target_guid returns every row, while an empty
                // string matches only rows whose target_guid is empty.
                if (target_guid != null)
                {
                    sql.AppendLine( "where target_guid=$target_guid" );
                }
                Console.WriteLine( sql.ToString() );

                using var cmd = conn.CreateCommand();
                cmd.CommandText = sql.ToString();
                if (target_guid != null)
                {
                    cmd.Parameters.AddWithValue( "$target_guid", target_guid );
                }
                // The using declarations dispose the reader and the command when the method exits,
                // including on the exception path.
                using var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    var rec = new TbAnchorRecord();
                    // Each cast must match the type SQLite returns: text as string, integer as
                    // long and real as double. A value of any other type makes the cast throw,
                    // which ends the read with false.
                    rec.anchor_guid = (string)reader["anchor_guid"];
                    rec.anchor_type = (long)reader["anchor_type"];
                    rec.target_guid = (string)reader["target_guid"];
                    rec.target_type = (long)reader["target_type"];
                    rec.radius = (double)reader["radius"];
                    rec.point_count = (long)reader["point_count"];
                    rec.point_0_x = (long)reader["point_0_x"];
                    rec.point_0_y = (long)reader["point_0_y"];
                    rec.point_1_x = (long)reader["point_1_x"];
                    rec.point_1_y = (long)reader["point_1_y"];
                    rec.point_2_x = (long)reader["point_2_x"];
                    rec.point_2_y = (long)reader["point_2_y"];
                    rec.point_3_x = (long)reader["point_3_x"];
                    rec.point_3_y = (long)reader["point_3_y"];
                    // DateTime.Parse turns the stored "yyyy/MM/dd HH:mm:ss" text back into a
                    // DateTime.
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

        /// <summary>
        /// Select all records
        /// </summary>
        /// <param name="recs"></param>
        /// <returns></returns>
        public bool SelectAll(out List<TbAnchorRecord> recs)
        {
            // Passing null as the filter drops the where clause, so this returns every row in the
            // anchors table.
            return Select( null, out recs );
        }

        public bool MoveTo( string moveto_table_name, string target_guid )
        {
            try
            {
                // This copies rows rather than moving them: rows matching target_guid are inserted
                // into moveto_table_name, and the originals stay in this table. select * fills the
                // destination by column position, so the destination needs the same number and
                // order of columns. If a copied anchor_guid already exists in a destination keyed
                // on it, the insert throws and false is returned.
                string sql = "insert into " + moveto_table_name +
                    " select * from " + this.table_name +
                    " where target_guid=$target_guid";

                var cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                // A null target is bound as an empty string, so only rows with an empty
                // target_guid are copied.
                cmd.Parameters.AddWithValue( "$target_guid", target_guid ?? "" );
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
        /// 全てのレコードを削除
        /// </summary>
        /// <returns></returns>
        public bool DeleteAllRec()
        {
            try
            {
                // Every row is removed, but the table and its index stay in place.
                string sql = "delete from " + this.table_name;

                var cmd = conn.CreateCommand();
                cmd.CommandText = sql;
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
    }
}

/*
 * Stores tag links in one SQLite table whose name the caller chooses, one row per (target_guid,
 * tag_guid) pair with an integer target_type and two text timestamps. CreateTable must run before
 * the other operations. Insert adds a pair stamped with the current time, and Upsert writes the
 * record's own timestamps, overwriting an existing pair. Select reads back the tags of one target,
 * and MoveTo copies a target's rows into another table. Each operation catches any exception,
 * prints it and returns false instead of throwing.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DaldaLin.DB
{
    public class Tba_Tag : Tba_Base
    {
        /// <summary>
        /// Shared by every command this instance creates, and never opened or closed here. If it is
        /// not open when a command runs, the command throws and the method returns false.
        /// </summary>
        private SqliteConnection conn;
        /// <summary>
        /// Concatenated straight into each statement's text rather than bound as a parameter,
        /// because SQLite cannot bind identifiers. It also prefixes the index name.
        /// </summary>
        private string table_name;
        public string GetTableName() { return this.table_name;  }

        public Tba_Tag(SqliteConnection conn, string table_name)
        {
            this.conn = conn;
            this.table_name = table_name;
        }

        public bool CreateTable() {
            try
            {
                SqliteCommand cmd = conn.CreateCommand();
                StringBuilder sb = new StringBuilder();
                // With if not exists the call can be repeated: on an existing table nothing
                // changes, even if its columns differ from these.
                sb.AppendLine("create table if not exists " + this.table_name);
                sb.AppendLine("(");
                sb.AppendLine("    target_guid text not null,");
                sb.AppendLine("    tag_guid text not null,");
                sb.AppendLine("    target_type integer not null,");
                sb.AppendLine("    reg_date text not null,");
                sb.AppendLine("    upd_date text not null,");
                // The composite key allows one row per target and tag pair. A second Insert of the
                // same pair fails on the key, while Upsert updates the row instead.
                sb.AppendLine("    primary key(target_guid, tag_guid)");
                sb.AppendLine(")");
                Console.WriteLine(sb.ToString());

                cmd.CommandText = sb.ToString();
                cmd.ExecuteNonQuery();

                // With table name t the index is named t_index. It is created after the table
                // because it refers to it.
                string sql_index = "create index if not exists " + this.table_name + "_index on " + this.table_name + " (target_guid, tag_guid);";
                cmd.CommandText = sql_index;
                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // The table and the index are created by separate statements, so if the index
                // fails the table stays, and a later call only retries the index.
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
                return false;
            }

            return true;
        }

        public bool Insert(TbTagRecord rec)
        {
            try
            {
                SqliteCommand cmd = conn.CreateCommand();
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("insert into " + this.table_name);
                sb.AppendLine("(");
                sb.AppendLine("    target_guid,");
                sb.AppendLine("    tag_guid,");
                sb.AppendLine("    target_type,");
                sb.AppendLine("    reg_date,");
                sb.AppendLine("    upd_date");
                sb.AppendLine(")");
                sb.AppendLine("values (");
                sb.AppendLine("    $target_guid,");
                sb.AppendLine("    $tag_guid,");
                // target_type is spliced in as literal text from NullToZeroStr, while the two
                // guids travel as bound parameters.
                sb.AppendLine("    " + NullToZeroStr(rec.target_type) + ",");
                // reg_date and upd_date come from separate DateTime.Now calls, so they can differ
                // by a second if the clock ticks between them. The record's own dates are not used
                // here.
                sb.AppendLine("    '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "',");
                sb.AppendLine("    '" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'");
                sb.AppendLine(")");
                Console.WriteLine(sb.ToString());

                // A null guid is stored as an empty string. That satisfies not null, but all
                // records with a null guid then share one key value.
                cmd.Parameters.AddWithValue("$target_guid", rec.target_guid ?? "");
                cmd.Parameters.AddWithValue("$tag_guid", rec.tag_guid ?? "");
                cmd.CommandText = sb.ToString();
                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
                return false;
            }

            return true;
        }

        public bool Upsert(TbTagRecord rec)
        {
            try
            {
                SqliteCommand c = conn.CreateCommand();
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("insert into " + this.table_name);
                sb.AppendLine("(");
                sb.AppendLine("    target_guid,");
                sb.AppendLine("    tag_guid,");
                sb.AppendLine("    target_type,");
                sb.AppendLine("    reg_date,");
                sb.AppendLine("    upd_date");
                sb.AppendLine(")");
                sb.AppendLine("values (");
                sb.AppendLine("    $target_guid,");
                sb.AppendLine("    $tag_guid,");
                sb.AppendLine("    " + NullToZeroStr(rec.target_type) + ",");
                // Unlike Insert, the record's own reg_date and upd_date are written, so a caller
                // can carry timestamps over from another table.
                sb.AppendLine("    '" + rec.reg_date.ToString("yyyy/MM/dd HH:mm:ss") + "',");
                sb.AppendLine("    '" + rec.upd_date.ToString("yyyy/MM/dd HH:mm:ss") + "'");
                sb.AppendLine(")");
                // The conflict target matches the primary key, which SQLite requires for this
                // clause. On a match the existing row is rewritten, reg_date included, instead of
                // the insert failing.
                sb.AppendLine("on conflict");
                sb.AppendLine("(");
                sb.AppendLine("    target_guid,");
                sb.AppendLine("    tag_guid");
                sb.AppendLine(")");
                sb.AppendLine("do update set");
                // $target_guid and $tag_guid appear twice in the statement but are bound once each
                // below. SQLite uses the same value for every occurrence of a named parameter.
                sb.AppendLine("target_guid=$target_guid, tag_guid=$tag_guid, target_type=" + NullToZeroStr(rec.target_type) + ", reg_date='" + rec.reg_date.ToString("yyyy/MM/dd HH:mm:ss") + "', upd_date='" + rec.upd_date.ToString("yyyy/MM/dd HH:mm:ss") + "'");
                Console.WriteLine(sb.ToString());

                c.Parameters.AddWithValue("$target_guid", rec.target_guid ?? "");
                c.Parameters.AddWithValue("$tag_guid", rec.tag_guid ?? "");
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

        public bool Select(string target_guid, out List<TbTagRecord> recs)
        {
            // Created before the try, so recs is never null, even when false is returned. A
            // failure partway through leaves the rows read so far in the list.
            recs = new List<TbTagRecord>();

            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("select");
                sb.AppendLine("    target_guid,");
                sb.AppendLine("    tag_guid,");
                sb.AppendLine("    target_type,");
                sb.AppendLine("    reg_date,");
                sb.AppendLine("    upd_date");
                sb.AppendLine("from " + this.table_name);
                sb.AppendLine("where target_guid=$target_guid");
                Console.WriteLine(sb.ToString());

                using SqliteCommand c = conn.CreateCommand();
                c.CommandText = sb.ToString();
                // Matched exactly against the stored text, so a null argument finds the rows whose
                // target_guid was stored as an empty string.
                c.Parameters.AddWithValue("$target_guid", target_guid ?? "");
                using SqliteDataReader reader = c.ExecuteReader();
                while (reader.Read())
                {
                    var rec = new TbTagRecord();
                    rec.target_guid = (string)reader["target_guid"];
                    rec.tag_guid = (string)reader["tag_guid"];
                    // Microsoft.Data.Sqlite returns SQLite integers as long, which is the type
                    // this cast expects.
                    rec.target_type = (long)reader["target_type"];
                    // DateTime.Parse reads the stored text back using the current culture's date
                    // rules.
                    rec.reg_date = DateTime.Parse((string)reader["reg_date"]);
                    rec.upd_date = DateTime.Parse((string)reader["upd_date"]);
                    recs.Add(rec);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
                return false;
            }

            return true;
        }

        public bool MoveTo(string moveto_table_name, string target_guid)
        {
            try
            {
                // insert … select * pairs columns by position, so the destination needs the same
                // number and order of columns. The source rows stay in place, which makes this a
                // copy.
                string sql = "insert into " + moveto_table_name + " select * from " + table_name + " where target_guid=$target_guid";
                SqliteCommand c = conn.CreateCommand();
                c.CommandText = sql;
                c.Parameters.AddWithValue("$target_guid", target_guid ?? "");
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

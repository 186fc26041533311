using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DaldaLin.DB
{
    /// <summary>
    /// The list view of one image table: one row per image with its properties and tags. Trashed
    /// and delete-requested images are not listed.
    /// </summary>
    public class Vw_ListView
    {
        private SqliteConnection conn;
        private string tb_image_table_name;
        private string view_name;

        /// <summary>
        /// The column keys of the list (FormMain). The key is put into the SQL text, so only these
        /// are accepted.
        /// </summary>
        static readonly string[] sort_col_names = {
            "name", "tags", "count_tags", "pass", "like", "dislike", "good", "bad", "width", "height",
            "file_create_date", "file_last_update_date", "reg_date", "upd_date", "md5" };

        /// <summary>
        /// The view name is derived from the image table name. For example, "tb_image" gives
        /// "tb_image_vw_listview".
        /// </summary>
        public static string GetViewForListViewName(string tb_image_table_name)
        {
            return tb_image_table_name + "_vw_listview";
        }

        public Vw_ListView(SqliteConnection conn, string tb_image_table_name)
        {
            this.conn = conn;
            this.tb_image_table_name = tb_image_table_name;
            this.view_name = GetViewForListViewName(tb_image_table_name);
        }

        /// <summary>
        /// Creates the view if it is missing. Nothing queries it here, so it can be created before
        /// the image table exists.
        /// </summary>
        public bool CreateView()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("create view if not exists " + this.view_name + " as");
                sb.AppendLine("select");
                sb.AppendLine("    i.md5, i.guid, i.name, i.drive_guid, i.dir_path, i.file_name, i.file_ext,");
                sb.AppendLine("    i.file_create_date, i.file_last_update_date, i.width, i.height,");
                sb.AppendLine("    i.reg_date, i.upd_date, i.trash, i.req_del,");
                // Images without a properties row get null here.
                sb.AppendLine("    p.pass, p.fail, p.\"like\", p.dislike, p.good, p.bad, p.del,");
                // Only the tags whose master row exists are counted and named.
                sb.AppendLine("    count(m.guid) as count_tags,");
                sb.AppendLine("    group_concat(m.tag, ', ') as tags,");
                sb.AppendLine("    group_concat(m.guid, ',') as tag_guids");
                sb.AppendLine("from " + this.tb_image_table_name + " i");
                sb.AppendLine("left join " + Tba_TbImageProperties.GetImageLinkedTableName(this.tb_image_table_name) + " p on p.md5 = i.md5");
                sb.AppendLine("left join tb_tag t on t.target_guid = i.guid");
                sb.AppendLine("left join mst_tag m on m.guid = t.tag_guid");
                sb.AppendLine("group by i.md5");
                Console.WriteLine(sb.ToString());

                SqliteCommand c = conn.CreateCommand();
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

        /// <summary>
        /// Builds the where clause of the filter (null = none) and adds its values to the command.
        /// Absent properties count as 0.
        /// </summary>
        string MakeSql_Where(SqliteCommand c, FilterInfo flt)
        {
            string sql = " where ifnull(v.trash, 0) = 0 and ifnull(v.req_del, 0) = 0";
            if (flt == null)
            {
                return sql;
            }

            // pass, fail and none all false means no rating condition; else any ticked state.
            FilterImages fi = flt.filterImages;
            var states = new List<string>();
            if (fi.fail) states.Add("ifnull(v.fail, 0) > 0");
            if (fi.pass) states.Add("(ifnull(v.pass, 0) > 0 and ifnull(v.fail, 0) <= 0)");
            if (fi.none) states.Add("(ifnull(v.pass, 0) <= 0 and ifnull(v.fail, 0) <= 0)");
            if (states.Count > 0)
            {
                sql += " and (" + string.Join(" or ", states) + ")";
            }

            sql += MakeSql_Bounds(c, "like", fi.like_min_enable, fi.like_min, fi.like_max_enable, fi.like_max);
            sql += MakeSql_Bounds(c, "dislike", fi.dislike_min_enable, fi.dislike_min, fi.dislike_max_enable, fi.dislike_max);
            sql += MakeSql_Bounds(c, "good", fi.good_min_enable, fi.good_min, fi.good_max_enable, fi.good_max);
            sql += MakeSql_Bounds(c, "bad", fi.bad_min_enable, fi.bad_min, fi.bad_max_enable, fi.bad_max);

            // "no tag" and "has any of these tags" are ORed together.
            var tag_conds = new List<string>();
            if (flt.noTag) tag_conds.Add("v.count_tags = 0");
            if (flt.filterTags.Count > 0)
            {
                var names = new List<string>();
                for (int i = 0; i < flt.filterTags.Count; i++)
                {
                    names.Add("$tag_guid" + i);
                    c.Parameters.AddWithValue("$tag_guid" + i, flt.filterTags[i].guid ?? "");
                }
                tag_conds.Add("exists (select 1 from tb_tag t where t.target_guid = v.guid and t.tag_guid in (" + string.Join(", ", names) + "))");
            }
            if (tag_conds.Count > 0)
            {
                sql += " and (" + string.Join(" or ", tag_conds) + ")";
            }

            return sql;
        }

        /// <summary>
        /// Inclusive bounds of one count column.
        /// </summary>
        string MakeSql_Bounds(SqliteCommand c, string col, bool min_enable, long min, bool max_enable, long max)
        {
            string sql = "";
            if (min_enable)
            {
                sql += " and ifnull(v.\"" + col + "\", 0) >= $" + col + "_min";
                c.Parameters.AddWithValue("$" + col + "_min", min);
            }
            if (max_enable)
            {
                sql += " and ifnull(v.\"" + col + "\", 0) <= $" + col + "_max";
                c.Parameters.AddWithValue("$" + col + "_max", max);
            }
            return sql;
        }

        /// <summary>
        /// Reads the current row of the view.
        /// </summary>
        ListViewRecord ReadRecord(SqliteDataReader reader)
        {
            var rec = new ListViewRecord();
            rec.img_rec.md5 = (string)reader["md5"];
            rec.img_rec.guid = (string)reader["guid"];
            rec.img_rec.name = (string)reader["name"];
            rec.img_rec.drive_guid = (string)reader["drive_guid"];
            rec.img_rec.dir_path = (string)reader["dir_path"];
            rec.img_rec.file_name = (string)reader["file_name"];
            rec.img_rec.file_ext = (string)reader["file_ext"];
            rec.img_rec.file_create_date = DateTime.Parse((string)reader["file_create_date"]);
            rec.img_rec.file_last_update_date = DateTime.Parse((string)reader["file_last_update_date"]);
            rec.img_rec.width = (long)reader["width"];
            rec.img_rec.height = (long)reader["height"];
            rec.img_rec.reg_date = DateTime.Parse((string)reader["reg_date"]);
            rec.img_rec.upd_date = DateTime.Parse((string)reader["upd_date"]);

            // DBNull (no properties row) reads as null.
            rec.prop_rec.md5 = rec.img_rec.md5;
            rec.prop_rec.pass = reader["pass"] as long?;
            rec.prop_rec.fail = reader["fail"] as long?;
            rec.prop_rec.like = reader["like"] as long?;
            rec.prop_rec.dislike = reader["dislike"] as long?;
            rec.prop_rec.good = reader["good"] as long?;
            rec.prop_rec.bad = reader["bad"] as long?;
            rec.prop_rec.del = reader["del"] as long?;

            rec.count_tags = (long)reader["count_tags"];
            rec.tags = reader["tags"] as string;
            rec.tag_guids = reader["tag_guids"] as string;
            return rec;
        }

        /// <summary>
        /// sort_col_name is one of the list's column keys ("" = md5 order); the rows always end
        /// ordered by md5, so pages are stable. md5_key (null = none) keeps the rows whose md5
        /// contains it. offset and limit page the rows (null = unbounded).
        /// </summary>
        public bool SelectAll(FilterInfo flt, string sort_col_name, bool sort_by_desc, string md5_key, int? offset, int? limit, out List<ListViewRecord> recs)
        {
            recs = new List<ListViewRecord>();
            if (!string.IsNullOrEmpty(sort_col_name) && !sort_col_names.Contains(sort_col_name))
            {
                Console.WriteLine("unknown sort column : " + sort_col_name);
                return false;
            }

            try
            {
                SqliteCommand c = conn.CreateCommand();
                string sql = "select * from " + this.view_name + " v" + MakeSql_Where(c, flt);
                if (md5_key != null)
                {
                    sql += " and v.md5 like $md5_key";
                    c.Parameters.AddWithValue("$md5_key", "%" + md5_key + "%");
                }
                sql += " order by ";
                if (!string.IsNullOrEmpty(sort_col_name))
                {
                    sql += "v.\"" + sort_col_name + "\"" + (sort_by_desc ? " desc" : "") + ", ";
                }
                sql += "v.md5";
                if (offset != null || limit != null)
                {
                    // SQLite takes an offset only after a limit; -1 is no limit.
                    sql += " limit $limit offset $offset";
                    c.Parameters.AddWithValue("$limit", limit ?? -1);
                    c.Parameters.AddWithValue("$offset", offset ?? 0);
                }
                Console.WriteLine(sql);

                c.CommandText = sql;
                SqliteDataReader reader = c.ExecuteReader();
                while (reader.Read())
                {
                    recs.Add(ReadRecord(reader));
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

        /// <summary>
        /// The number of rows SelectAll gives for the same filter.
        /// </summary>
        public bool SelectCount(FilterInfo flt, out int count)
        {
            count = 0;
            try
            {
                SqliteCommand c = conn.CreateCommand();
                c.CommandText = "select count(*) from " + this.view_name + " v" + MakeSql_Where(c, flt);
                Console.WriteLine(c.CommandText);
                count = (int)(long)c.ExecuteScalar();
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
        /// One row by md5, whatever its trash and delete flags. A miss returns false.
        /// </summary>
        public bool Select(string md5, out ListViewRecord rec)
        {
            rec = new ListViewRecord();
            bool found = false;
            try
            {
                SqliteCommand c = conn.CreateCommand();
                c.CommandText = "select * from " + this.view_name + " where md5 = $md5";
                c.Parameters.AddWithValue("$md5", md5 ?? "");
                SqliteDataReader reader = c.ExecuteReader();
                if (reader.Read())
                {
                    rec = ReadRecord(reader);
                    found = true;
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
                return false;
            }

            return found;
        }
    }
}

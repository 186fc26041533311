/*
 * Row shapes for the tag master and the tag link table. A master row names a tag by guid and can
 * point to a parent tag; a link row ties a target guid to a tag guid with a numeric target type.
 */
using Microsoft.Data.Sqlite;
using System;

namespace DaldaLin.DB
{
    /// <summary>
    /// タグ登録マスタのレコード
    /// </summary>
    public class MstTagRecord
    {
        public string? guid { get; set; }
        public string? tag { get; set; }
        public long? type { get; set; }
        public string? parent_guid { get; set; }
        public string? remarks { get; set; }
        public long? visible { get; set; }
        public DateTime reg_date { get; set; }
        public DateTime upd_date { get; set; }
    }

    /// <summary>
    /// タグ付けテーブル(tb_tag)のレコード
    /// </summary>
    public class TbTagRecord
    {
        public string? target_guid { get; set; }
        public string? tag_guid { get; set; }
        public long? target_type { get; set; }
        public DateTime reg_date { get; set; }
        public DateTime upd_date { get; set; }
    }
}

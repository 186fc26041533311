/*
 * Row shape for an anchor: its own guid, a link to a target guid, and the anchor and target kinds
 * stored as numbers. It also holds a radius and up to four x/y point slots with a point count.
 */
using Microsoft.Data.Sqlite;
using System;

namespace DaldaLin.DB
{
    /// <summary>
    /// アンカーレコード
    /// </summary>
    public class TbAnchorRecord
    {
        /// <summary>
        /// Stored through anchor_type, a long, as the enum's numeric value, for example 100 for
        /// P3_Face_EEN.
        /// </summary>
        public enum AnchorType
        {
            None = 0,

            P1_Object = 1,
            P2_Object = 2,
            P3_Object = 3,
            P4_Object = 4,

            P3_Face_EEN = 100,
        }
        public enum TargetType
        {
            None = 0,

            Object = 1,

            Image = 100,
        }

        public string? anchor_guid { get; set; }
        public long? anchor_type { get; set; }
        public string? target_guid { get; set; }
        public long? target_type { get; set; }
        public double? radius { get; set; }
        /// <summary>
        /// Only slots 0 to 3 exist, so one record holds at most four points.
        /// </summary>
        public long? point_count { get; set; }
        public long? point_0_x { get; set; }
        public long? point_0_y { get; set; }
        public long? point_1_x { get; set; }
        public long? point_1_y { get; set; }
        public long? point_2_x { get; set; }
        public long? point_2_y { get; set; }
        public long? point_3_x { get; set; }
        public long? point_3_y { get; set; }

        public DateTime reg_date { get; set; }
        public DateTime upd_date { get; set; }
    }
}

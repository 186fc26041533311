/*
 * Row shape for an image's properties, keyed by the image's md5. The counters are nullable, and
 * the image set's MoveTo resets pass and fail only when pass is non-null.
 */
using Microsoft.Data.Sqlite;
using System;

namespace DaldaLin.DB
{
    /// <summary>
    /// image properties レコード
    /// </summary>
    public class PropertyRecord
    {
        /// <summary>
        /// md5 of image
        /// </summary>
        public string md5 { get; set; }
        public long? pass { get; set; }
        public long? fail { get; set; }
        public long? like { get; set; }
        public long? dislike { get; set; }
        public long? good { get; set; }
        public long? bad { get; set; }

        public long? del { get; set; }

        public DateTime reg_date { get; set; }
        public DateTime upd_date { get; set; }
    }
}

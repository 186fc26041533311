using System;

namespace DaldaLin.DB
{
    /// <summary>
    /// サムネイルのレコード
    /// </summary>
    public class ThumbnailRecord
    {
        /// <summary>
        /// md5 of image
        /// </summary>
        public string md5 { get; set; }
        /// <summary>
        /// PNG bytes of the image fitted in 64x64.
        /// </summary>
        public byte[] img_64x64 { get; set; }
        public DateTime reg_date { get; set; }
        public DateTime upd_date { get; set; }
    }
}

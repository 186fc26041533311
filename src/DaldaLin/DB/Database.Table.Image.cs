/*
 * Row shape for a stored image, keyed by md5 and also carrying a guid. The image set moves image,
 * property, thumbnail and comment rows by md5, but anchor rows by this guid.
 */
using Microsoft.Data.Sqlite;
using System;

namespace DaldaLin.DB
{
    public class MstImageRecord
    {
        public string md5 { get; set; }
        public string? guid { get; set; }
        public byte[]? image { get; set; }
        public string? name { get; set; }
        public string? drive_guid { get; set; }
        public string? dir_path { get; set; }
        public string? file_name { get; set; }
        public string? file_ext { get; set; }
        public DateTime file_create_date { get; set; }
        public DateTime file_last_update_date { get; set; }
        public long width { get; set; }
        public long height { get; set; }

        public DateTime reg_date { get; set; }
        public DateTime upd_date { get; set; }
    }
}

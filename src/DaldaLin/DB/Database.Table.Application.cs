/*
 * Row shape for an application version string with its registration and update times.
 */
using Microsoft.Data.Sqlite;
using System;

namespace DaldaLin.DB
{
    public class AppVerRecord
    {
        public string app_ver { get; set; }
        public DateTime reg_date { get; set; }
        public DateTime upd_date { get; set; }
    }
}

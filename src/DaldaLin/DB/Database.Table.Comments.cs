/*
 * Row shape for a comment tied to an image md5 and to a parent guid, with helpers to give the row
 * a fresh guid and stamp both dates.
 */
using Microsoft.Data.Sqlite;
using System;

namespace DaldaLin.DB
{
    /// <summary>
    /// コメントのレコード
    /// </summary>
    public class CommentsRecord
    {
        public string? guid { get; set; }
        public string parent_guid { get; set; }

        public string? image_md5 { get; set; }
        /// <summary>
        /// 0013 description に="null"を指定すると、リンク画像の下部のコメントになりません
        /// </summary>
        public string? title { get; set; }
        /// <summary>
        /// 0013 description にしてほしいので、sqlliteの予約語をさけて、commentにした
        /// </summary>
        public string? comment { get; set; }
        public DateTime reg_date { get; set; }
        public DateTime upd_date { get; set; }

        public long? req_del { get; set; }

        /// <summary>
        /// 新しいGUIDをつける
        /// </summary>
        public void NewGuid()
        {
            // The "N" format gives 32 hex digits with no hyphens or braces.
            this.guid = System.Guid.NewGuid().ToString("N");
        }
        /// <summary>
        /// DateTime.Now is read twice in local time, so the two dates can differ slightly.
        /// </summary>
        public void InitDates()
        {
            this.reg_date = DateTime.Now;
            this.upd_date = DateTime.Now;
        }
    }
}

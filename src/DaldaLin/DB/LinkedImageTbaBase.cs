/*
 * Base for accessors of tables tied to one image table; it holds the connection and the image
 * table name.
 */
using Microsoft.Data.Sqlite;

namespace DaldaLin.DB
{
    public abstract class LinkedImageTbaBase : Tba_Base
    {
        protected SqliteConnection? conn;
        protected string tb_image_table_name;
        /// <summary>
        /// Not set by this class's constructor; GetImageLinkedTableName returns whatever a derived
        /// class stores here.
        /// </summary>
        protected string table_name;

        public abstract bool CreateTable();

        /// <summary>
        /// 画像にリンクするテーブル名をかえす
        /// </summary>
        public string GetImageLinkedTableName()
        {
            return this.table_name;
        }



        /// <summary>
        /// 接続と画像テーブル名を保持する
        /// </summary>
        public LinkedImageTbaBase(SqliteConnection conn, string tb_image_table_name)
        {
            this.conn = conn;
            this.tb_image_table_name = tb_image_table_name;
        }

    }
}

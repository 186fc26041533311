/*
 * Manages one SQLite image table, named per instance, that stores each picture's encoded bytes as
 * a blob keyed by its md5 text, along with file metadata, pixel size, trash and req_del flags, and
 * reg/upd timestamps. Static helpers create a uniquely named table and register it in
 * mst_image_tables; instance methods insert from files or in-memory Images, re-encode and replace
 * images, rename, flag, copy, delete and read rows. The MakeSql_ helpers add parameters to the
 * command they are given, so that same command must run the returned text. Most operations log
 * exceptions to the console and return false instead of throwing.
 */
using ImageMagick;
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace DaldaLin.DB
{
    public class Tba_TbImage
    {
        /// <summary>
        /// Shared connection that every command in this class is created from; it is never opened
        /// or closed here.
        /// </summary>
        SqliteConnection conn;
        /// <summary>
        /// Master-table accessor kept so DropAndUnRegistImageTable can remove this table's
        /// registration.
        /// </summary>
        Tba_MstImageTables tba_MstImageTables;

        /// <summary>
        /// Set once by the constructor and concatenated directly into every SQL statement, so it
        /// has to be a valid SQLite identifier.
        /// </summary>
        private string table_name;
        public string TableName { get => table_name; }

        /// <summary>
        /// Only prepares the related tables and does not create the image table itself; for a
        /// brand-new table use CreateAndRegistImageTable, which also calls CreateImageTable. The
        /// result of the related-table call is ignored here.
        /// </summary>
        public Tba_TbImage(SqliteConnection conn, string table_name)
        {
            this.conn = conn;
            this.table_name = table_name;
            // create related tables
            TbaSet_Image.CreateTablesRelatedImageTable(conn, table_name);

            tba_MstImageTables = new Tba_MstImageTables(conn);
        }

        /// <summary>
        /// Because md5 is the primary key, a second row with the same digest fails with
        /// SQLITE_CONSTRAINT, which both InsertImage(Image, string) and UpdateImage report to the
        /// user. "if not exists" makes repeated calls harmless for both the table and its index.
        /// </summary>
        private bool CreateImageTable()
        {
            try
            {
                SqliteCommand command = conn.CreateCommand();

                string sql = "";
                sql += "create table if not exists " + table_name;
                sql += "( ";
                sql += "  md5 text primary key,";
                sql += "  guid text,";
                sql += "  image blob,";
                sql += "  name text,";
                sql += "  drive_guid text,";
                sql += "  dir_path text,";
                sql += "  file_name text,";
                sql += "  file_ext text,";
                sql += "  file_create_date datetime,";
                sql += "  file_last_update_date datetime,";
                sql += "  width integer,";
                sql += "  height integer,";
                sql += "  reg_date text not null,";
                sql += "  upd_date text not null,";
                sql += "  trash integer,";
                sql += "  req_del integer";
                sql += ") ";

                command.CommandText = sql;
                command.ExecuteNonQuery();

                // The index name is the table name plus "_index", so each image table gets its own
                // index name.
                string sql_index = "create index if not exists " + table_name + "_index on " + table_name + " (md5);";
                command.CommandText = sql_index;
                command.ExecuteNonQuery();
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
        /// Runs three steps in order: create the image table, register it under the user-facing
        /// name, then create its related tables. The first failure returns null, and earlier steps
        /// are not undone, so a null result can leave a created or registered table behind.
        /// </summary>
        public static Tba_TbImage CreateAndRegistImageTable(Database db, string user_defined_table_name)
        {
            // The physical name is "tb_image_" plus a 17-digit timestamp down to milliseconds; the
            // name the user sees lives only in mst_image_tables.
            string table_name = "tb_image_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");

            // The constructor already runs CreateTablesRelatedImageTable once. Its result is not
            // checked there, and the call further down runs it again; only that second result
            // decides success.
            Tba_TbImage tba = new Tba_TbImage(db.GetConn(), table_name);
            Tba_MstImageTables tba_MstImageTables = new Tba_MstImageTables(db.GetConn());

            // create table
            if (!tba.CreateImageTable())
            {
                Console.WriteLine("create table failed.");
                return null;
            }

            // reg mst_table
            if (!tba_MstImageTables.RegNewImageTable(tba.TableName, user_defined_table_name))
            {
                Console.WriteLine("reg table failed.");
                return null;
            }

            // create related tables
            if (!TbaSet_Image.CreateTablesRelatedImageTable(db.GetConn(), table_name))
            {
                return null;
            }

            return tba;
        }

        /// <summary>
        /// Reverses CreateAndRegistImageTable: drop the table, unregister it, then drop the related
        /// tables. It stops at the first failure, so later steps are left undone and the method
        /// returns false.
        /// </summary>
        public bool DropAndUnRegistImageTable()
        {
            // 実テーブル解放
            if (!Database.DropTable(conn, table_name))
            {
                Console.WriteLine("drop table failed.");
                return false;
            }

            // mstテーブルから登録解除
            if (!tba_MstImageTables.UnRegImageTable(table_name))
            {
                Console.WriteLine("reg table failed.");
                return false;
            }

            // 関連テーブル解放
            if (!TbaSet_Image.Drop(conn, table_name))
            {
                return false;
            }

            return true;
        }

        string MakeSql_InsertImage(SqliteCommand command, string md5str, string guid, string name, string dir_path, string file_name, string file_ext, 
              DateTime create_dt, DateTime lastwrite_dt, Image img)
        {
            command.Parameters.AddWithValue("@name", name ?? "");
            command.Parameters.AddWithValue("@dir_path", dir_path ?? "");
            command.Parameters.AddWithValue("@file_name", file_name ?? "");
            command.Parameters.AddWithValue("@file_ext", file_ext ?? "");

            return " insert into " + table_name + "(" +
              "   md5," +
              "   guid," +
              "   image," +
              "   name," +
              "   drive_guid," +
              "   dir_path," +
              "   file_name," +
              "   file_ext," +
              "   file_create_date," +
              "   file_last_update_date," +
              "   width," +
              "   height," +
              "   reg_date," +
              "   upd_date,"+
              "  trash,"+
              "  req_del"+
              ") values (" +
              "'" + md5str + "'" +
              ",'" + guid + "'" +
              ",@file_binary" +
              ", @name" +
              ", ''" +
              ", @dir_path" +
              ", @file_name" +
              ", @file_ext" +
              ", '" + create_dt.ToString("yyyy/MM/dd HH:mm:ss") + "'" +
              ", '" + lastwrite_dt.ToString("yyyy/MM/dd HH:mm:ss") + "'" +
              ", " + img.Width.ToString() +
              ", " + img.Height.ToString() +
              ", '" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'" +
              ", '" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'" +
              ", 0" +
              ", 0" +
              ")";
        }

        /// <summary>
        /// ファイルからimageを追加する
        /// </summary>
        /// <param name="path">読込みファイルパス</param>
        /// <returns></returns>
        public bool InsertImage(string path)
        {
            // Steps before the try, such as reading the file or decoding it, can throw out of this
            // method instead of returning false.
            SqliteCommand command = conn.CreateCommand();

            // data
            string md5str = ImageFile.MakeMD5Str(path);
            // "N" format gives 32 hex digits with no hyphens.
            string guid = Guid.NewGuid().ToString("N");
            string name = Path.GetFileNameWithoutExtension(path);
            // name and show_name hold the same string, so the name and file_name columns start out
            // equal. For example, "C:\pics\cat.png" gives name "cat", file_name "cat", file_ext
            // ".png" and dir_path "C:\pics".
            string show_name = name;
            string file_ext = Path.GetExtension(path);
            string dir_path = Path.GetDirectoryName(path);
            DateTime create_dt = File.GetCreationTime(path);
            DateTime lastwrite_dt = File.GetLastWriteTime(path);
            // The file bytes are stored unchanged, so the original format, including HEIC, is
            // kept; SelectImage later picks a decoder from file_ext.
            byte[] file_binary = File.ReadAllBytes(path);
            // The decoded image is needed only for width and height and is disposed in the finally
            // block.
            Image img = ImageFilesManager.ImageFromFile(path);

            string sql = MakeSql_InsertImage(command, md5str, guid, show_name, dir_path, name, file_ext, create_dt, lastwrite_dt, img);

            command.CommandText = sql;
            // The byte array becomes the blob bound to @file_binary in the text from
            // MakeSql_InsertImage.
            command.Parameters.Add("@file_binary", SqliteType.Integer).Value = file_binary;

            try
            {
                Console.WriteLine(sql);
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                // A duplicate md5 also ends here: it is only logged and returns false, with no
                // message box, unlike the Image overload.
                Console.WriteLine(ex.Message + "\r" + sql);
                Console.WriteLine(ex.StackTrace);
                return false;
            }
            finally
            {
                img.Dispose();
            }
        }

        /// <summary>
        /// imageを追加する
        /// </summary>
        /// <param name="img">追加するimage</param>
        /// <param name="name">名前</param>
        /// <returns></returns>
        public bool InsertImage(Image img, string name)
        {
            // The caller's image is re-encoded as JPEG before it is stored, and the caller's img
            // is disposed in the finally block whether or not the insert succeeds, so it must not
            // be used after this call.
            SqliteCommand command = conn.CreateCommand();
            string file_name = name;
            // No file backs this row, so the extension is fixed to ".jpg" to match the encoded
            // bytes, the directory is empty and both file dates are the current time.
            string file_ext = ".jpg";
            string dir_path = "";
            DateTime create_dt = DateTime.Now;
            DateTime lastwrite_dt = DateTime.Now;

            MemoryStream ms = new MemoryStream();
            // Copying into a new Bitmap before saving gives GDI+ an image it can encode as JPEG
            // whatever the source image is.
            Bitmap bmp = new Bitmap(img);
            bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            // Decoded again from the JPEG so the width and height written come from the stored
            // bytes. Image.FromStream needs ms to stay open while img_cp is in use, so ms is
            // closed only in finally, after img_cp has been disposed.
            Image img_cp = Image.FromStream(ms);

            // imageをバッファに書き出し
            byte[] file_binary = ms.ToArray();

            // md5値計算
            string md5str = ImageFile.MakeMD5Str(file_binary);

            // uuid
            string guid = Guid.NewGuid().ToString("N");

            string sql = MakeSql_InsertImage(command, md5str, guid, name, dir_path, file_name, file_ext, create_dt, 
                lastwrite_dt, img_cp);

            command.CommandText = sql;
            command.Parameters.Add("@file_binary", SqliteType.Integer).Value = file_binary;

            try
            {
                Console.WriteLine(sql);
                command.ExecuteNonQuery();
                return true;
            }
            catch (SqliteException ex)
            {
                // The likely cause of SQLITE_CONSTRAINT here is an existing row with the same md5.
                if (ex.SqliteErrorCode == SQLitePCL.raw.SQLITE_CONSTRAINT)
                {
                    // Shows a dialog naming the duplicate digest; the row is not inserted and
                    // false is returned.
                    System.Windows.Forms.MessageBox.Show("同一のイメージが既に存在しています。追加登録を中止します。\r"+
                        "MD5 : " + md5str);
                }
                else
                {
                    Console.WriteLine(ex.Message + "\r" + sql);
                    Console.WriteLine(ex.StackTrace);
                }
                return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\r" + sql);
                Console.WriteLine(ex.StackTrace);
                return false;
            }
            finally
            {
                bmp.Dispose();
                // Disposing img here means ownership of the caller's image passes to this method.
                img.Dispose();
                img_cp.Dispose();
                ms.Close();
            }
        }

        /// <summary>
        /// Inserts each path inside a single transaction and shows a progress dialog that can
        /// cancel the loop. A null array returns false before anything is shown.
        /// </summary>
        public bool ImportImageFiles(string[] file_path)
        {
            if (file_path == null)
                return false;

            ProgressDialog progres = new ProgressDialog();
            progres.Title = "インポート進捗 : ";
            progres.Minimum = 0;
            progres.Maximum = file_path.Length;
            progres.Value = 0;
            progres.Show(null);

            // transaction
            using (SqliteTransaction transaction = this.conn.BeginTransaction())
            {
                try
                {
                    Console.WriteLine("paths : " + file_path.Length);
                    int success_count = 0;
                    foreach (string path in file_path)
                    {
                        // The bar shows how many files have been inserted before the current one,
                        // not the loop position. For example, with 5 files of which 2 fail, it
                        // never reaches Maximum.
                        progres.Value = success_count;
                        progres.Message = success_count + " / " + file_path.Length;

                        // Cancel is checked before each insert. Breaking out keeps the rows
                        // already inserted, because the finally block still commits them.
                        if (progres.Canceled)
                            break;

                        // A failed insert only leaves success_count where it is. An exception
                        // thrown from InsertImage's code outside its own try ends the loop in the
                        // catch below.
                        if (InsertImage(path))
                            success_count++;
                    }
                    Console.WriteLine("insert successed count : " + success_count);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    Console.WriteLine(ex.StackTrace);
                    return false;
                }
                finally
                {
                    // The commit runs on normal completion, on cancel and after an exception, so
                    // rows inserted before a failure are kept in every case.
                    transaction.Commit();
                    progres.Close();
                }
            }
            // Returns true even when some or all files failed to insert; the success count is only
            // written to the console.
            return true;
        }

        string MakeSql_UpdateImage(SqliteCommand command, string src_md5, string new_md5, Image new_img)
        {
            command.Parameters.AddWithValue("@src_md5", src_md5 ?? "");

            return "update " + 
                table_name + 
                " set md5='" + new_md5 + "'" + 
                 ", width=" + new_img.Width +
                 ", height=" + new_img.Height +
                ", image=@file_binary" +
                ", upd_date='" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "'" +
                " where md5=@src_md5";
        }


        /// <summary>
        /// Re-encodes new_img as JPEG and writes it over the row whose md5 is src_md5. new_md5 is
        /// set before the database write, so it holds the computed digest even when false is
        /// returned. If no row matches, nothing changes and true is still returned. Unlike
        /// InsertImage, the caller's new_img is not disposed.
        /// </summary>
        public bool UpdateImage(string src_md5, Image new_img, out string new_md5)
        {
            SqliteCommand command = conn.CreateCommand();

            MemoryStream ms = new MemoryStream();
            Bitmap bmp = new Bitmap(new_img);
            bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            // img_cp depends on ms remaining open, which is why ms is closed only after img_cp is
            // disposed in finally.
            Image img_cp = Image.FromStream(ms);
            
            byte[] file_binary = ms.ToArray();
            new_md5 = ImageFile.MakeMD5Str(file_binary);

            string sql = MakeSql_UpdateImage(command, src_md5, new_md5, img_cp);

            command.CommandText = sql;
            command.Parameters.Add("@file_binary", SqliteType.Integer).Value = file_binary;

            try
            {
                Console.WriteLine(sql);
                command.ExecuteNonQuery();
                return true;
            }
            catch (SqliteException ex)
            {
                // The new digest equals the primary key of another row already in the table.
                if (ex.SqliteErrorCode == SQLitePCL.raw.SQLITE_CONSTRAINT)
                {
                    System.Windows.Forms.MessageBox.Show("同一のイメージが既に存在しています。追加登録を中止します。\r"+
                        "MD5 : " + new_md5);
                }
                else
                {
                    Console.WriteLine(ex.Message + "\r" + sql);
                    Console.WriteLine(ex.StackTrace);
                }
                return false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\r" + sql);
                Console.WriteLine(ex.StackTrace);
                return false;
            }
            finally
            {
                bmp.Dispose();
                img_cp.Dispose();
                ms.Close();
            }
        }

        /// <summary>
        /// Writes each listed record's image into dir_path as a file. Records whose metadata or
        /// image lookup returns false are skipped, and the method returns true in every case.
        /// </summary>
        public bool ExportImageFiles(List<ListViewRecord> lvrecs, string dir_path)
        {
            foreach (var r in lvrecs)
            {
                MstImageRecord rec;
                if (!SelectByMd5(r.img_rec.md5, out rec))
                    continue;

                Image img;
                string guid;
                if (!SelectImage(r.img_rec.md5, out img, out guid))
                    continue;

                // For example, file_name "cat" with file_ext ".png" gives "cat.png". A row with no
                // file_name gets its md5 plus ".jpg" instead, such as "<md5>.jpg".
                string file_path = rec.file_name + rec.file_ext;
                if (rec.file_name == null || "" == rec.file_name)
                {
                    // 強制的に拡張子をjpgとする。
                    file_path = rec.md5 + ".jpg";
                }

                // The decoded image is copied into a Bitmap, then saved and disposed along with
                // the source image on each pass.
                Bitmap bmp = new Bitmap(img);
                bmp.Save(Path.Combine(dir_path, file_path));
                bmp.Dispose();
                img.Dispose();
            }

            return true;
        }

        /// <summary>
        /// tba_imageとそれにひもづくtbaの作成後、インポートする
        /// </summary>
        /// <param name="db"></param>
        /// <param name="file_path"></param>
        /// <param name="user_defined_table_name"></param>
        /// <param name="tba"></param>
        /// <returns></returns>
        public bool CreateTableAndImportImageFiles(Database db, string[] file_path, string user_defined_table_name, out Tba_TbImage tba)
        {
            tba = null;

            tba = CreateAndRegistImageTable(db, user_defined_table_name);
            if (tba == null)
                return false;

            return tba.ImportImageFiles(file_path);
        }

        /// <summary>
        /// Both name and md5 are bound as parameters; only upd_date is written into the text.
        /// </summary>
        string MakeSql_Update(SqliteCommand command, string md5, string name)
        {
            command.Parameters.AddWithValue("@name", name ?? "");
            command.Parameters.AddWithValue("@md5", md5 ?? "");

            return "update " + table_name + " set name=@name, upd_date='" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "' where md5=@md5";
        }

        /// <summary>
        /// Renames the row's display name and refreshes upd_date. It returns true even when no row
        /// matches md5.
        /// </summary>
        public bool UpdateName(string md5, string name)
        {
            SqliteCommand command = conn.CreateCommand();
            string sql = MakeSql_Update(command, md5, name);

            command.CommandText = sql;
            try
            {
                Console.WriteLine(sql);
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\r" + sql);
                Console.WriteLine(ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Removes the row for good, unlike MoveToTrashRecord and RequestDeleteRecord, which only
        /// set a flag.
        /// </summary>
        private bool DeleteRecord(string md5)
        {
            SqliteCommand command = conn.CreateCommand();
            string sql = "delete from " + table_name + " where md5 = @md5";

            command.CommandText = sql;
            command.Parameters.AddWithValue("@md5", md5 ?? "");
            try
            {
                Console.WriteLine(sql);
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\r" + sql);
                Console.WriteLine(ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Only sets the trash flag. The row remains, and SelectAllWithoutImage does not filter on
        /// trash, so flagged rows are still listed.
        /// </summary>
        public bool MoveToTrashRecord(string md5)
        {
            SqliteCommand command = conn.CreateCommand();
            string sql = "update " + table_name + " set trash=1 where md5 = @md5";

            command.CommandText = sql;
            command.Parameters.AddWithValue("@md5", md5 ?? "");
            try
            {
                Console.WriteLine(sql);
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\r" + sql);
                Console.WriteLine(ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Marks the row with req_del=1 and leaves the data in place.
        /// </summary>
        public bool RequestDeleteRecord(string md5)
        {
            SqliteCommand command = conn.CreateCommand();
            string sql = "update " + table_name + " set req_del=1 where md5 = @md5";

            command.CommandText = sql;
            command.Parameters.AddWithValue("@md5", md5 ?? "");
            try
            {
                Console.WriteLine(sql);
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\r" + sql);
                Console.WriteLine(ex.StackTrace);
                return false;
            }
        }


        /// <summary>
        /// Reads every row except the image blob, newest upd_date first. A NULL in any of these
        /// columns makes its cast throw, which returns false with recs holding the rows read so
        /// far. Date strings are parsed with DateTime.Parse, and width and height come back as long
        /// because SQLite integers are read as Int64.
        /// </summary>
        public bool SelectAllWithoutImage(out List<MstImageRecord> recs)
        {
            recs = new List<MstImageRecord>();
            try
            {
                string sql = "select md5, guid, name, drive_guid, dir_path, file_name, file_ext, file_create_date, file_last_update_date, width, height, reg_date, upd_date from " +
                    table_name + " order by upd_date desc";
                var command = conn.CreateCommand();
                command.CommandText = sql;
                var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Console.WriteLine((string)reader["md5"]);
                    MstImageRecord rec = new MstImageRecord();
                    rec.md5 = (string)reader["md5"];
                    rec.guid = (string)reader["guid"];
                    rec.name = (string)reader["name"];
                    rec.drive_guid = (string)reader["drive_guid"];
                    rec.dir_path = (string)reader["dir_path"];
                    rec.file_name = (string)reader["file_name"];
                    rec.file_ext = (string)reader["file_ext"];
                    rec.file_create_date = DateTime.Parse((string)reader["file_create_date"]);
                    rec.file_last_update_date = DateTime.Parse((string)reader["file_last_update_date"]);
                    rec.width = (long)reader["width"];
                    rec.height = (long)reader["height"];
                    rec.reg_date = DateTime.Parse((string)reader["reg_date"]);
                    rec.upd_date = DateTime.Parse((string)reader["upd_date"]);

                    recs.Add(rec);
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
        /// An md5 with no row still returns true, with guid left as "".
        /// </summary>
        public bool SelectGuidByMd5(string md5, out string guid)
        {
            guid = "";
            try
            {
                string sql = "select guid from " + table_name + " where md5=@md5";
                var command = conn.CreateCommand();
                command.CommandText = sql;
                command.Parameters.AddWithValue("@md5", md5 ?? "");
                var reader = command.ExecuteReader();
                if (reader.Read())
                {
                    guid = (string)reader["guid"];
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
        /// A guid with no row still returns true, with md5 left as "".
        /// </summary>
        public bool SelectMd5ByGuid(string guid, out string md5)
        {
            md5 = "";
            try
            {
                string sql = "select md5 from " + table_name + " where guid=@guid";
                var command = conn.CreateCommand();
                command.CommandText = sql;
                command.Parameters.AddWithValue("@guid", guid ?? "");
                var reader = command.ExecuteReader();
                if (reader.Read())
                {
                    md5 = (string)reader["md5"];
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
        /// An md5 with no row returns true with an empty record, so callers cannot tell a miss from
        /// the return value alone.
        /// </summary>
        public bool SelectByMd5(string md5, out MstImageRecord rec)
        {
            rec = new MstImageRecord();
            try
            {
                string sql = "select md5, guid, name, drive_guid, dir_path, file_name, file_ext, file_create_date, file_last_update_date, width, height, reg_date, upd_date from " + 
                    table_name + " where md5=@md5";
                var command = conn.CreateCommand();
                command.CommandText = sql;
                command.Parameters.AddWithValue("@md5", md5 ?? "");
                var reader = command.ExecuteReader();
                if (reader.Read())
                {
                    rec.md5 = (string)reader["md5"];
                    rec.guid = (string)reader["guid"];
                    rec.name = (string)reader["name"];
                    rec.drive_guid = (string)reader["drive_guid"];
                    rec.dir_path = (string)reader["dir_path"];
                    rec.file_name = (string)reader["file_name"];
                    rec.file_ext = (string)reader["file_ext"];
                    rec.file_create_date = DateTime.Parse((string)reader["file_create_date"]);
                    rec.file_last_update_date = DateTime.Parse((string)reader["file_last_update_date"]);
                    rec.width = (long)reader["width"];
                    rec.height = (long)reader["height"];
                    rec.reg_date = DateTime.Parse((string)reader["reg_date"]);
                    rec.upd_date = DateTime.Parse((string)reader["upd_date"]);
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
        /// Decodes the stored blob into an Image, choosing the decoder from the row's file_ext. A
        /// missing md5 returns true with img and guid null.
        /// </summary>
        public bool SelectImage(string md5, out Image img, out string guid)
        {
            img = null;
            guid = null;
            try
            {
                string sql = " select image, guid, file_ext"+
                    " from " + table_name +
                    " where md5=@md5";
                var command = conn.CreateCommand();
                command.CommandText = sql;
                command.Parameters.AddWithValue("@md5", md5 ?? "");
                using var reader = command.ExecuteReader();
                if (reader.Read())
                {
                    guid = (string)reader["guid"];

                    string file_ext = (string)reader["file_ext"];
                    MemoryStream ms = new MemoryStream((byte[])reader["image"]);

                    // Compared in lower case, so ".HEIC" and ".heic" both go to ImageMagick, which
                    // decodes formats GDI+ cannot read.
                    if (file_ext.ToLowerInvariant() == ".heic")
                    {
                        using (var image = new ImageMagick.MagickImage(ms))
                        {
                            // The Bitmap is created inside the using block, so it outlives the
                            // disposed MagickImage.
                            img = image.ToBitmap();
                        }
                    }
                    else
                    {
                        // A JPEG decodes as 24bpp, which Mono's libgdiplus does not draw on a
                        // double-buffered control (a PictureBox stays blank): the image is handed
                        // on as a 32bpp copy, which needs neither the decoded image nor ms.
                        using (ms)
                        using (var decoded = Image.FromStream(ms))
                        {
                            img = new Bitmap(decoded);
                        }
                    }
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
        /// mst_image_tablesから利用可能なイメージテーブルをリストにして取得する。
        /// </summary>
        /// <param name="db"></param>
        /// <param name="tables"></param>
        /// <returns></returns>
        public static bool SelectImageTables(Database db, out List<TableInfoRecord> tables)
        {
            tables = new List<TableInfoRecord>();
            try
            {
                string sql = " select * from mst_image_tables order by reg_date asc";
                var command = db.GetConn().CreateCommand();
                command.CommandText = sql;
                var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Console.WriteLine((string)reader["user_defined_table_name"]);
                    TableInfoRecord rec = new TableInfoRecord();
                    rec.table_name = (string)reader["table_name"];
                    rec.user_defined_table_name = (string)reader["user_defined_table_name"];
                    tables.Add(rec);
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
        /// ユーザ指定テーブル名から実テーブル名を探す
        /// </summary>
        /// <param name="db"></param>
        /// <param name="user_defined_table_name"></param>
        /// <param name="table_name"></param>
        /// <returns></returns>
        public static bool SelectImageTableRealNameByUserName(Database db, string user_defined_table_name, out string table_name)
        {
            table_name = null;
            try
            {
                string sql = " select table_name from mst_image_tables where user_defined_table_name=@user_defined_table_name";
                var command = db.GetConn().CreateCommand();
                command.CommandText = sql;
                command.Parameters.AddWithValue("@user_defined_table_name", user_defined_table_name ?? "");
                var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Console.WriteLine((string)reader["table_name"]);
                    table_name = (string)reader["table_name"];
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
        /// 実テーブル名からユーザ指定テーブル名を探す
        /// </summary>
        /// <param name="user_defined_table_name"></param>
        /// <returns></returns>
        public bool SelectImageTableUserNameByRealName(out string user_defined_table_name)
        {

            user_defined_table_name = null;
            try
            {
                string sql = " select user_defined_table_name from mst_image_tables where table_name=@table_name";
                var command = conn.CreateCommand();
                command.CommandText = sql;
                command.Parameters.AddWithValue("@table_name", table_name ?? "");
                var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Console.WriteLine((string)reader["user_defined_table_name"]);
                    user_defined_table_name = (string)reader["user_defined_table_name"];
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
        /// 自身の情報から、指定したテーブルへ指定したデータを移動（データ実体のコピー）
        /// </summary>
        /// <param name="moveto_table_name"></param>
        /// <param name="md5"></param>
        /// <returns></returns>
        public bool MoveTo(string moveto_table_name, string md5)
        {
            try
            {
                string sql = "insert into " + moveto_table_name + " select * from " + table_name + " where md5=@md5";
                var command = conn.CreateCommand();
                command.CommandText = sql;
                command.Parameters.AddWithValue("@md5", md5 ?? "");
                command.ExecuteNonQuery();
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
        /// Empties this table but keeps it, its index and its registration in mst_image_tables.
        /// </summary>
        public bool DeleteAllRec()
        {
            try
            {
                string sql = "delete from " + table_name;
                var command = conn.CreateCommand();
                command.CommandText = sql;
                command.ExecuteNonQuery();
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

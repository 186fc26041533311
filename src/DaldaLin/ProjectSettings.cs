/*
 * Keeps project settings, the database file name and the tag-classification shortcut keys, in a
 * JSON file whose path is given at construction. Failures return null or false after the exception
 * message is written to the console.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace DaldaLin
{
    public class ProjectSettings
    {
        /// <summary>
        /// The path never goes into the JSON, so an instance built by deserializing has a null
        /// path.
        /// </summary>
        [JsonIgnore]
        private string fullpath;

        // データベースファイルのファイル名
        public string DatabasePath { get; set; }

        public class Shortcut
        {
            public string ShortcutKey { get; set; }
            public string TagGuid { get; set; }
            public string TagName { get; set; }
        };

        // タグ分類ダイアログのキーのアサインメント
        public List<Shortcut> TagClassificationShortcutKeys { get; set; }

        public ProjectSettings(string fpath)
        {
            this.fullpath = fpath;
        }

        /// <summary>
        /// Used by JsonSerializer.Deserialize; leaves the path null.
        /// </summary>
        public ProjectSettings()
        {

        }
        public string GetFileFullPath()
        {
            return fullpath;
        }

        /// <summary>
        /// Returns null on any read or parse failure, and also when the file holds the JSON literal
        /// null.
        /// </summary>
        public static ProjectSettings Load(string fpath)
        {
            ProjectSettings ret = null;

            try
            {
                string contents = File.ReadAllText(fpath);
                ret = JsonSerializer.Deserialize<ProjectSettings>(contents);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// Copies only the two settings into this instance, so the path is kept; on failure the
        /// current values are left unchanged.
        /// </summary>
        public bool Load()
        {
            ProjectSettings ret = Load(this.fullpath);
            if (ret == null) return false;
            this.DatabasePath = ret.DatabasePath;
            this.TagClassificationShortcutKeys = ret.TagClassificationShortcutKeys;
            return true;
        }

        /// <summary>
        /// Serializes the public properties, including the shortcut list; with a null path,
        /// WriteAllText throws and the method returns false.
        /// </summary>
        public bool Save()
        {
            try
            {
                string json = JsonSerializer.Serialize(this);
                File.WriteAllText(fullpath, json);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
            return true;
        }
    }
}

/*
 * Persists user settings, currently just the Recents record, as JSON in the application-data
 * subfolder. LoadSettings creates and saves defaults when the file is absent; otherwise it
 * deserializes the file and replaces a null Recents. SaveSettings creates the folder if needed and
 * overwrites the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Windows.Forms;

namespace DaldaLin.Settings
{
    public class Recents
    {
        public string RecentFilePath { get; set; }
        public string RecentDirPath { get; set; }
        public Queue<string> RecentSelectDirs { get; set; }

        public Recents()
        {
            this.RecentFilePath = "";
            this.RecentDirPath = "";
            // 16 is only the initial capacity; the queue grows beyond it as items are added.
            this.RecentSelectDirs = new Queue<string>(16);
        }
    }

    public class SystemSettings
    {
        public Recents Recents { get; set; }

        public SystemSettings()
        {
            this.Recents = new Recents();
        }

        public static SystemSettings LoadSettings()
        {
            string systemSettingsPath = SysAppData.GetAppDataGmIbDirPath() + @"system_settings.json";

            if (!File.Exists(systemSettingsPath))
            {
                SystemSettings data = new SystemSettings();
                // The save result is ignored, so the defaults are returned even if writing failed.
                SaveSettings(data);
                return data;
            }

            string jsonString = File.ReadAllText(systemSettingsPath);

            // Unlike SaveSettings, nothing here catches read or JSON errors; they propagate to the
            // caller.
            SystemSettings systemSettings =
                JsonSerializer.Deserialize<SystemSettings>(jsonString);

            // A missing Recents keeps the constructor's instance, so this covers a file that
            // stores Recents as an explicit null.
            if(systemSettings.Recents == null)
            {
                systemSettings.Recents = new Recents();
            }

            return systemSettings;
        }

        /// <summary>
        /// Returns false and shows the exception message instead of throwing.
        /// </summary>
        public static bool SaveSettings(SystemSettings systemSettings)
        {
            string systemSettingsPath = SysAppData.GetAppDataGmIbDirPath() + @"system_settings.json";

            try
            {
                string jsonString = JsonSerializer.Serialize(systemSettings);
                // Creating the folder is needed on first run and does nothing if it already
                // exists.
                Directory.CreateDirectory(SysAppData.GetAppDataGmIbDirPath());
                File.WriteAllText(systemSettingsPath, jsonString);

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}

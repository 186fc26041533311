/*
 * Resolves the user's roaming application-data folder and a fixed subfolder beneath it, returned
 * with a trailing backslash.
 */
namespace DaldaLin.Settings
{
    /// <summary>
    /// システムの AppData フォルダのパスを管理する。
    /// </summary>
    public class SysAppData
    {
        public static string GetAppDataDirPath()
        {
            // Each call also prints the folder path to the console.
            System.Console.WriteLine(System.Environment.GetFolderPath(
                System.Environment.SpecialFolder.ApplicationData));

            return System.Environment.GetFolderPath(
                System.Environment.SpecialFolder.ApplicationData);
        }

        public static string GetAppDataGmIbDirPath()
        {
            // The trailing backslash lets callers such as SystemSettings append a file name
            // directly.
            return GetAppDataDirPath() + @"\GRIDMEDIUM\DaldaLin" + @"\";
        }
    }
}

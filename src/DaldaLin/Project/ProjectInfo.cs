/*
 * Holds one project's state: its directory and name, the database file path and open Database,
 * settings, the selected source and destination table sets, the selected image and filters keyed
 * by string. GetFileRelPath joins the directory and name into the project file path.
 */
using DaldaLin.DB;
using System.Collections.Generic;
using System.Drawing;
using DaldaLin.Project;


namespace DaldaLin.Project
{
    public class ProjectInfo
    {
        public string prjDirPath = "";
        public string prjName = "";
        public string db_filepath = "";
        public ProjectSettings prjSettings = null;
        public Database db = null;
        public TbaSet_Image sel_tbaset_src = null;
        public TbaSet_Image sel_tbaset_dest = null;
        public Image selectedImage = null;
        /// <summary>
        /// Starts as an empty dictionary rather than null, so callers can add filters right away.
        /// </summary>
        public Dictionary<string, FilterInfo> filters = new Dictionary<string, FilterInfo>();

        public string GetFileRelPath()
        {
            // Example: with prjDirPath C:\p and prjName a, this gives C:\p\a.gmibprj.
            return prjDirPath + @"\" + prjName + ".gmibprj";
        }
    }
}

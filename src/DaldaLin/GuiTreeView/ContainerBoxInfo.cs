using DaldaLin.Project;
using System.Collections.Generic;

namespace DaldaLin.GuiTreeView
{
    /// <summary>
    /// A container box holding a list of projects, with its own settings and a selected project.
    /// </summary>
    public class ContainerBoxInfo
    {
        public string solDirPath = "";
        public string solName = "";
        public ContainerBoxSettings solSettings = null;
        public List<ProjectInfo> projects = null; 
        public ProjectInfo sel_prj = null;

        public void Close()
        {
            // A null project list means nothing is open, so there is nothing to close.
            if(projects == null)
            {
                return;
            }

            foreach (ProjectInfo item in projects)
            {
                if ((item != null) && (item.db != null))
                {
                    item.db.Close();
                }
            }
        }

        /// <summary>
        /// Example: with solDirPath C:\c and solName b, this gives C:\c\b.gmibcb.
        /// </summary>
        public string GetFilePath()
        {
            return solDirPath + @"\" + solName + ".gmibcb";
        }

        /// <summary>
        /// Removes the first project with a matching name and releases its database. An unknown
        /// name does nothing.
        /// </summary>
        public void DelPrj(string prjName)
        {
            if (projects == null)
            {
                return;
            }

            ProjectInfo prjInf = null;

            foreach (ProjectInfo item in projects)
            {
                if ((item != null) && (item.prjName == prjName))
                {
                    prjInf = item;
                    break;
                }
            }

            if(prjInf == null)
            {
                return;
            }

            if (prjInf.db != null)
            {
                prjInf.db.Dispose();
            }

            prjInf.db = null;

            // ProjectPaths[i] and projects[i] are paired by index, so the entry goes by the
            // project's index: prjDirPath is relative to the container for a project read from
            // the container file, but a full path for one created since it was opened.
            int index = projects.IndexOf(prjInf);
            projects.RemoveAt(index);

            // Requires solSettings to be non-null whenever a project is found.
            solSettings.ProjectPaths.RemoveAt(index);
        }
    }
}

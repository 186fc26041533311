/*
 * Plain data holders that each keep a reference to a ProjectInfo, plus a value captured from it:
 * the database file path or a table name. TniSolution carries no data.
 */
using DaldaLin.DB;
using DaldaLin.Project;

namespace DaldaLin.GuiTreeView
{
    public class TniImageDb
    {
        public string dbFullPath;

        public TniImageDb(ProjectInfo refPrj)
        {
            this.refPrj = refPrj;
            // The path is captured once, so a later change to refPrj.db_filepath does not show
            // through DbFullPath.
            this.dbFullPath = refPrj.db_filepath;
        }

        public string DbFullPath { get { return this.dbFullPath; } }

        public ProjectInfo refPrj = null;

    }
    public class TniImageTable
    {
        public string table_name;

        public TniImageTable(ProjectInfo refPrj, string table_name)
        {
            this.refPrj = refPrj;
            this.table_name = table_name;
        }

        public string TableName { get { return this.table_name; } }

        public ProjectInfo refPrj = null;

    }

    public class TniProject
    {
        public TniProject(ProjectInfo prj)
        {
            this.prj = prj;
        }

        public ProjectInfo prj;
    }

    public class TniSolution
    {
        public TniSolution()
        {

        }
    }
}

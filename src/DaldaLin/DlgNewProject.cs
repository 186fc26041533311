using Dark.Net;
using System;
using System.IO;
using System.Windows.Forms;

namespace DaldaLin
{
    /// <summary>
    /// Folder, container box name and project name of a new project, in the layout File>Open
    /// reopens: Dir\Sol\Sol.gmibcb, Dir\Sol\Prj\Prj.gmibprj and Dir\Sol\Prj\Prj.gmimdb.
    /// With a solutionName (a project added to the open container box) folder and container name
    /// are fixed. OK creates Dir\Sol\Prj; the caller writes the files into it.
    /// </summary>
    public class DlgNewProject : Form
    {
        internal TextBox textBoxDir;
        internal TextBox textBoxSolution;
        internal TextBox textBoxProject;

        public DlgNewProject(string dirPath, string solutionName)
        {
            DarkNet.Instance.SetWindowThemeForms(this, Theme.Dark);

            bool addToOpenSolution = solutionName != null;
            DlgLayout.Init(this, addToOpenSolution ? "プロジェクト追加" : "新規作成", 480, 155);
            DlgLayout.AddLabel(this, "フォルダ :", 12, 15);
            textBoxDir = DlgLayout.Add(this, new TextBox(), 130, 12, 296);
            textBoxDir.Text = dirPath ?? "";
            Button browse = DlgLayout.AddButton(this, "...", 432, 11, 36, buttonBrowse_Click);
            DlgLayout.AddLabel(this, "コンテナボックス名 :", 12, 51);
            textBoxSolution = DlgLayout.Add(this, new TextBox(), 130, 48, 338);
            textBoxSolution.Text = solutionName ?? "";
            DlgLayout.AddLabel(this, "プロジェクト名 :", 12, 87);
            textBoxProject = DlgLayout.Add(this, new TextBox(), 130, 84, 338);
            DlgLayout.AddOkCancel(this, buttonOK_Click);

            textBoxDir.ReadOnly = addToOpenSolution;
            textBoxSolution.ReadOnly = addToOpenSolution;
            browse.Enabled = !addToOpenSolution;
            ActiveControl = addToOpenSolution ? textBoxProject : textBoxSolution;
        }

        public string GetDirPath()
        {
            return textBoxDir.Text.Trim();
        }

        public string GetSolutionName()
        {
            return textBoxSolution.Text.Trim();
        }

        public string GetSolutionDirPath()
        {
            // The folder may end with a separator: the caller passes "C:\work\".
            return GetDirPath().TrimEnd('\\', '/') + @"\" + GetSolutionName();
        }

        public string GetProjectName()
        {
            return textBoxProject.Text.Trim();
        }

        public string GetProjectDirPath()
        {
            return GetSolutionDirPath() + @"\" + GetProjectName();
        }

        public string GetProjectFileNameWithExt()
        {
            return GetProjectName() + ".gmimdb";
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = GetDirPath();
            if (DialogResult.OK == dlg.ShowDialog(this))
            {
                textBoxDir.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Refuses an empty name, an existing container box file (a new one would overwrite its
        /// project list) and an existing project folder; otherwise creates the folders.
        /// </summary>
        internal void buttonOK_Click(object sender, EventArgs e)
        {
            string error = null;
            if (GetDirPath() == "" || GetSolutionName() == "" || GetProjectName() == "")
            {
                error = "フォルダ、コンテナボックス名、プロジェクト名を入力してください。";
            }
            else if (!textBoxSolution.ReadOnly &&
                File.Exists(GetSolutionDirPath() + @"\" + GetSolutionName() + ".gmibcb"))
            {
                error = "コンテナボックスファイルが既に存在します。\r" + GetSolutionDirPath();
            }
            else if (Directory.Exists(GetProjectDirPath()))
            {
                error = "プロジェクトフォルダが既に存在します。\r" + GetProjectDirPath();
            }
            else
            {
                try
                {
                    Directory.CreateDirectory(GetProjectDirPath());
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
            }
            if (error != null)
            {
                MessageBox.Show(this, error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}

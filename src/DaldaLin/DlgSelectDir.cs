/*
 * Lets the user pick an existing folder and records it in the recent-folder queue held by the
 * Recents object it was given. The constructor fills the combo box from that queue. The browse
 * button only rewrites the combo text. On OK the trimmed text must name an existing directory;
 * then SelectedPath is set and a rebuilt queue is assigned back to the same Recents object.
 */
using Dark.Net;
using DaldaLin.Settings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DaldaLin
{
    /// <summary>
    /// An existing folder, typed, browsed or taken from Recents.RecentSelectDirs (newest first).
    /// OK puts the folder at the newest end of that queue, once, and keeps at most 16 there.
    /// The caller saves the settings.
    /// </summary>
    public class DlgSelectDir : Form
    {
        const int MAX_RECENT_SELECT_DIRS = 16;

        public string SelectedPath { get; private set; } = "";

        private Recents recents;
        internal ComboBox comboBoxDir;

        public DlgSelectDir(Recents recents)
        {
            DarkNet.Instance.SetWindowThemeForms(this, Theme.Dark);

            this.recents = recents;
            DlgLayout.Init(this, "フォルダ選択", 480, 100);
            DlgLayout.AddLabel(this, "フォルダ :", 12, 15);
            comboBoxDir = DlgLayout.Add(this, new ComboBox(), 12, 36, 414);
            // Reverse turns the oldest-first queue into newest-first for display. An empty queue
            // leaves the box empty with nothing selected, so the text starts empty.
            comboBoxDir.Items.AddRange(recents.RecentSelectDirs.Reverse().ToArray());
            if (comboBoxDir.Items.Count > 0)
            {
                comboBoxDir.SelectedIndex = 0;
            }
            DlgLayout.AddButton(this, "...", 432, 35, 36, buttonBrowse_Click);
            DlgLayout.AddOkCancel(this, buttonOK_Click);
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = comboBoxDir.Text;
            if (DialogResult.OK == dlg.ShowDialog(this))
            {
                comboBoxDir.Text = dlg.SelectedPath;
            }
        }

        internal void buttonOK_Click(object sender, EventArgs e)
        {
            string path = comboBoxDir.Text.Trim();
            if (!Directory.Exists(path))
            {
                MessageBox.Show(this, "フォルダが見つかりません。\r" + path);
                return;
            }
            SelectedPath = path;

            // Copying every entry except path and then enqueuing path moves a repeated folder to
            // the newest end instead of storing it twice: [A, B, C] with path B gives [A, C, B].
            // The comparison is exact, so paths differing in case or a trailing separator count as
            // different.
            Queue<string> dirs = new Queue<string>(recents.RecentSelectDirs.Where(d => d != path));
            dirs.Enqueue(path);
            // Dequeue removes from the oldest end: 16 entries plus a new 17th drops the
            // first-enqueued one.
            while (dirs.Count > MAX_RECENT_SELECT_DIRS)
            {
                dirs.Dequeue();
            }
            recents.RecentSelectDirs = dirs;
            DialogResult = DialogResult.OK;
        }
    }
}

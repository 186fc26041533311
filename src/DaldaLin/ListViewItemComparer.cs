using System.Collections;
using System.Windows.Forms;

namespace DaldaLin
{
    /// <summary>
    /// Orders ListViewItems by the text of one column (FormMain's listView1 sorts with it).
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        public int Column { get; set; }

        public int Compare(object x, object y)
        {
            return string.Compare(((ListViewItem)x).SubItems[Column].Text, ((ListViewItem)y).SubItems[Column].Text);
        }
    }
}

/*
 * Builds twelve drop-down lists, one per function key. Each list shows "(なし)" and then every
 * master tag in SelectAll order. An index above 0 therefore maps to mstTags[index - 1]. The
 * constructor uses this to preselect from the given map, and OK uses it to build a fresh tagKeyMap
 * keyed "F1" to "F12".
 */
using Dark.Net;
using DaldaLin.DB;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldaLin
{
    /// <summary>
    /// Master tags on the keys F1..F12 for tagging in the viewer, starting from the map given.
    /// OK gives the assigned keys only; a key set to "(なし)" is left out.
    /// </summary>
    public class DlgTagKeyMap : Form
    {
        public Dictionary<string, MstTagRecord> tagKeyMap = new Dictionary<string, MstTagRecord>();

        private List<MstTagRecord> mstTags;
        private ComboBox[] comboBoxKeys = new ComboBox[12];

        public DlgTagKeyMap(Tba_MstTag tba_MstTag, Dictionary<string, MstTagRecord> tagKeyMapSettings)
        {
            DarkNet.Instance.SetWindowThemeForms(this, Theme.Dark);

            tba_MstTag.SelectAll(out mstTags);
            // Each of the 12 rows takes 28 px, and 60 px more holds the margin and the buttons: 12
            // * 28 + 60 = 396.
            DlgLayout.Init(this, "タグ仕分けキー設定", 300, 12 * 28 + 60);
            for (int i = 0; i < 12; i++)
            {
                string ks = string.Format("F{0}", i + 1);
                DlgLayout.AddLabel(this, ks, 12, 15 + i * 28);
                ComboBox cb = DlgLayout.Add(this, new ComboBox(), 60, 12 + i * 28, 228);
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Items.Add("(なし)");
                cb.SelectedIndex = 0;
                for (int t = 0; t < mstTags.Count; t++)
                {
                    cb.Items.Add(mstTags[t].tag);
                    // Entries are matched by guid, so the saved record need not be the same object
                    // as the one read here. A missing or null entry leaves "(なし)" selected.
                    if (tagKeyMapSettings.ContainsKey(ks) && tagKeyMapSettings[ks] != null &&
                        tagKeyMapSettings[ks].guid == mstTags[t].guid)
                    {
                        cb.SelectedIndex = t + 1;
                    }
                }
                comboBoxKeys[i] = cb;
            }
            DlgLayout.AddOkCancel(this, buttonOK_Click);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A new dictionary is built each time, so a key changed to "(なし)" disappears instead
            // of keeping its old tag.
            tagKeyMap = new Dictionary<string, MstTagRecord>();
            for (int i = 0; i < 12; i++)
            {
                if (comboBoxKeys[i].SelectedIndex > 0)
                {
                    tagKeyMap[string.Format("F{0}", i + 1)] = mstTags[comboBoxKeys[i].SelectedIndex - 1];
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}

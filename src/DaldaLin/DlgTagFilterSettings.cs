using Dark.Net;
using DaldaLin.DB;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldaLin
{
    /// <summary>
    /// Tag part of the list filter: the master tags to show and "no tag", ticked as the filter
    /// has them. The list shows images having any ticked tag, or no tag when that is ticked.
    /// </summary>
    public class DlgTagFilterSettings : Form
    {
        public List<MstTagRecord> mstTagRecords_Selected = new List<MstTagRecord>();
        public bool noTag;

        private List<MstTagRecord> mstTags;
        private CheckBox checkBoxNoTag;
        private CheckedListBox checkedListBoxTags;

        public DlgTagFilterSettings(FilterInfo filterInfo, Tba_MstTag tba_MstTag, Tba_Tag tba_Tag)
        {
            DarkNet.Instance.SetWindowThemeForms(this, Theme.Dark);

            noTag = filterInfo.noTag;
            tba_MstTag.SelectAll(out mstTags);

            DlgLayout.Init(this, "タグフィルタ設定", 320, 360);
            checkBoxNoTag = DlgLayout.AddCheckBox(this, "タグなし", 12, 12, filterInfo.noTag);
            checkedListBoxTags = DlgLayout.Add(this, new CheckedListBox(), 12, 40, 296);
            checkedListBoxTags.Height = 270;
            checkedListBoxTags.CheckOnClick = true;
            DlgLayout.FillTagList(checkedListBoxTags, mstTags,
                rec => filterInfo.filterTags.Exists(t => t.guid == rec.guid));
            DlgLayout.AddOkCancel(this, buttonOK_Click);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            mstTagRecords_Selected = DlgLayout.CheckedTags(checkedListBoxTags, mstTags);
            noTag = checkBoxNoTag.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}

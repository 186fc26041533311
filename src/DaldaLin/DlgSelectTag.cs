/*
 * Shows every master tag in a checked list and returns the tags the user newly ticks for one
 * image. The constructor reads the image's tag guids once through Tba_Tag.Select. LoadTags
 * rebuilds the list from Tba_MstTag.SelectAll, first with nothing extra ticked and again after
 * each added tag. mstTags is replaced together with the list contents, so a list index is also an
 * index into mstTags. The ItemCheck handler, CheckedTags and the new-tag code all rely on this.
 */
using Dark.Net;
using DaldaLin.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DaldaLin
{
    /// <summary>
    /// Tags to add to one image. The image's own tags are shown ticked and stay ticked; OK gives
    /// the newly ticked ones only. A new master tag is made here (Tba_MstTag.Insert), and ticked.
    /// </summary>
    public class DlgSelectTag : Form
    {
        public List<MstTagRecord> mstTagRecords_Selected = new List<MstTagRecord>();

        private Tba_MstTag tba_MstTag;
        private List<MstTagRecord> mstTags;
        private List<string> ownedTagGuids;
        internal CheckedListBox checkedListBoxTags;
        internal TextBox textBoxNewTag;

        public DlgSelectTag(string targetGuid, Tba_MstTag tba_MstTag, Tba_Tag tba_Tag)
        {
            DarkNet.Instance.SetWindowThemeForms(this, Theme.Dark);

            this.tba_MstTag = tba_MstTag;
            List<TbTagRecord> owned;
            tba_Tag.Select(targetGuid, out owned);
            // Only guids are kept, because ownership is tested by guid here and in the handlers.
            ownedTagGuids = owned.Select(r => r.tag_guid).ToList();

            DlgLayout.Init(this, "タグ選択", 320, 390);
            DlgLayout.AddLabel(this, "タグ :", 12, 12);
            checkedListBoxTags = DlgLayout.Add(this, new CheckedListBox(), 12, 32, 296);
            checkedListBoxTags.Height = 270;
            checkedListBoxTags.CheckOnClick = true;
            checkedListBoxTags.ItemCheck += checkedListBoxTags_ItemCheck;
            textBoxNewTag = DlgLayout.Add(this, new TextBox(), 12, 313, 200);
            DlgLayout.AddButton(this, "新規タグ追加", 218, 312, 90, buttonAddTag_Click);
            LoadTags(new List<MstTagRecord>());
            DlgLayout.AddOkCancel(this, buttonOK_Click);
        }

        /// <summary>
        /// Ticks survive a reload because they are matched by guid against the fresh rows, not by
        /// index or object.
        /// </summary>
        private void LoadTags(List<MstTagRecord> ticked)
        {
            tba_MstTag.SelectAll(out mstTags);
            DlgLayout.FillTagList(checkedListBoxTags, mstTags,
                rec => ownedTagGuids.Contains(rec.guid) || ticked.Exists(t => t.guid == rec.guid));
        }

        private void checkedListBoxTags_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Tags the image already has cannot be taken off here.
            if (ownedTagGuids.Contains(mstTags[e.Index].guid))
            {
                e.NewValue = CheckState.Checked;
            }
        }

        /// <summary>
        /// Makes the typed tag a master tag unless one of that name exists, then ticks it.
        /// </summary>
        internal void buttonAddTag_Click(object sender, EventArgs e)
        {
            string tag = textBoxNewTag.Text.Trim();
            if (tag == "")
            {
                return;
            }
            // An existing tag of the same name skips the insert but is still ticked below. The
            // name match is exact, so a name differing only in case makes a new master tag.
            if (!mstTags.Exists(t => t.tag == tag) &&
                !tba_MstTag.Insert(new MstTagRecord { tag = tag, type = 0, visible = 1 }))
            {
                MessageBox.Show(this, "タグの追加に失敗しました。");
                return;
            }
            // The ticks are read before LoadTags replaces mstTags, because the checked indices
            // belong to the old list.
            List<MstTagRecord> ticked = DlgLayout.CheckedTags(checkedListBoxTags, mstTags);
            LoadTags(ticked);
            // The row is found by name because the inserted tag's guid is not known here.
            checkedListBoxTags.SetItemChecked(mstTags.FindIndex(t => t.tag == tag), true);
            textBoxNewTag.Text = "";
        }

        internal void buttonOK_Click(object sender, EventArgs e)
        {
            // Owned tags are always ticked, so they are filtered out, leaving only the additions.
            mstTagRecords_Selected = DlgLayout.CheckedTags(checkedListBoxTags, mstTags)
                .Where(rec => !ownedTagGuids.Contains(rec.guid)).ToList();
            DialogResult = DialogResult.OK;
        }
    }
}

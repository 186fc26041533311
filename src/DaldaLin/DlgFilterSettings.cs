/*
 * A modal dialog that edits the rating and count conditions of the list filter. The constructor
 * spreads the given filter's fields across parallel arrays, so one loop can build four identical
 * rows of controls. buttonOK_Click reads those rows back by fixed index into the matching named
 * fields. Index i in every array means the same count: 0 Like, 1 Dislike, 2 Good, 3 Bad.
 */
using Dark.Net;
using DaldaLin.DB;
using System;
using System.Windows.Forms;

namespace DaldaLin
{
    /// <summary>
    /// Pass / Fail / none and the Like, Dislike, Good, Bad bounds of the list filter. The controls
    /// are filled from the filter given; OK puts a new FilterImages into filterImages, so the
    /// given one is never changed and Cancel leaves everything as it was.
    /// </summary>
    public class DlgFilterSettings : Form
    {
        /// <summary>
        /// Until OK this is the caller's own instance, so reading it after Cancel returns the
        /// filter that was passed in.
        /// </summary>
        public FilterImages filterImages;

        internal CheckBox checkBoxPass;
        internal CheckBox checkBoxFail;
        internal CheckBox checkBoxNone;
        // Like, Dislike, Good, Bad in that order.
        internal CheckBox[] checkBoxMin = new CheckBox[4];
        /// <summary>
        /// checkBoxMin, numMin, checkBoxMax and numMax are read together by index. A row's controls
        /// are only ever paired through that shared position.
        /// </summary>
        internal NumericUpDown[] numMin = new NumericUpDown[4];
        internal CheckBox[] checkBoxMax = new CheckBox[4];
        internal NumericUpDown[] numMax = new NumericUpDown[4];

        public DlgFilterSettings(FilterImages filterImages)
        {
            DarkNet.Instance.SetWindowThemeForms(this, Theme.Dark);

            this.filterImages = filterImages;
            FilterImages f = filterImages;
            DlgLayout.Init(this, "フィルタ設定", 390, 220);
            checkBoxPass = DlgLayout.AddCheckBox(this, "Pass", 12, 12, f.pass);
            checkBoxFail = DlgLayout.AddCheckBox(this, "Fail", 100, 12, f.fail);
            checkBoxNone = DlgLayout.AddCheckBox(this, "未設定", 190, 12, f.none);

            // The order of these five arrays must match the indexes in buttonOK_Click. Reordering
            // one side alone would store Like bounds as Dislike bounds, and so on.
            string[] names = { "Like", "Dislike", "Good", "Bad" };
            bool[] minEnable = { f.like_min_enable, f.dislike_min_enable, f.good_min_enable, f.bad_min_enable };
            long[] min = { f.like_min, f.dislike_min, f.good_min, f.bad_min };
            bool[] maxEnable = { f.like_max_enable, f.dislike_max_enable, f.good_max_enable, f.bad_max_enable };
            long[] max = { f.like_max, f.dislike_max, f.good_max, f.bad_max };
            for (int i = 0; i < names.Length; i++)
            {
                // Rows start at y 44 and lie 30 pixels apart, so Bad (i = 3) sits at y 118.
                int y = 44 + i * 30;
                DlgLayout.AddLabel(this, names[i], 12, y + 3);
                checkBoxMin[i] = DlgLayout.AddCheckBox(this, "最小", 90, y + 1, minEnable[i]);
                numMin[i] = DlgLayout.AddNum(this, 150, y, 70, min[i], 0, 9999);
                checkBoxMax[i] = DlgLayout.AddCheckBox(this, "最大", 240, y + 1, maxEnable[i]);
                // Min and max are ticked independently. With both ticked and min above max, for
                // example min 5 and max 2, the inclusive bounds ANDed in the list's where clause
                // match no row.
                numMax[i] = DlgLayout.AddNum(this, 300, y, 70, max[i], 0, 9999);
            }
            DlgLayout.AddOkCancel(this, buttonOK_Click);
        }

        internal void buttonOK_Click(object sender, EventArgs e)
        {
            FilterImages f = new FilterImages();
            f.pass = checkBoxPass.Checked;
            f.fail = checkBoxFail.Checked;
            f.none = checkBoxNone.Checked;
            // Each number is stored even when its box is unticked. Only the matching _enable flag
            // decides whether the list query applies that bound.
            f.like_min_enable = checkBoxMin[0].Checked;
            f.like_min = (long)DlgLayout.NumValue(numMin[0]);
            f.like_max_enable = checkBoxMax[0].Checked;
            f.like_max = (long)DlgLayout.NumValue(numMax[0]);
            f.dislike_min_enable = checkBoxMin[1].Checked;
            f.dislike_min = (long)DlgLayout.NumValue(numMin[1]);
            f.dislike_max_enable = checkBoxMax[1].Checked;
            f.dislike_max = (long)DlgLayout.NumValue(numMax[1]);
            f.good_min_enable = checkBoxMin[2].Checked;
            f.good_min = (long)DlgLayout.NumValue(numMin[2]);
            f.good_max_enable = checkBoxMax[2].Checked;
            f.good_max = (long)DlgLayout.NumValue(numMax[2]);
            f.bad_min_enable = checkBoxMin[3].Checked;
            f.bad_min = (long)DlgLayout.NumValue(numMin[3]);
            f.bad_max_enable = checkBoxMax[3].Checked;
            f.bad_max = (long)DlgLayout.NumValue(numMax[3]);
            // The new object replaces the reference only here, so the dialog never writes into the
            // instance it was given.
            filterImages = f;
            DialogResult = DialogResult.OK;
        }
    }
}

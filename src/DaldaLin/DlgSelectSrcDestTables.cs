/*
 * Lets the user choose a source and a destination image table by name. The constructor reads the
 * table list once through Tba_TbImage.SelectImageTables and fills both lists with the same names
 * in that order. OK requires both to be chosen and copies the names into the public fields, which
 * stay null when the dialog is cancelled.
 */
using Dark.Net;
using DaldaLin.DB;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaldaLin
{
    /// <summary>
    /// Source and destination image tables of the mask compositing window, by their user-defined
    /// names; the import staging table __Temporary__ is not offered.
    /// </summary>
    public class DlgSelectSrcDestTables : Form
    {
        public string src_image_table_name;
        public string dest_image_table_name;

        private ComboBox comboBoxSrc;
        private ComboBox comboBoxDest;

        public DlgSelectSrcDestTables(Database db)
        {
            DarkNet.Instance.SetWindowThemeForms(this, Theme.Dark);

            DlgLayout.Init(this, "イメージマスター選択", 360, 120);
            DlgLayout.AddLabel(this, "合成元 :", 12, 15);
            comboBoxSrc = DlgLayout.Add(this, new ComboBox(), 90, 12, 258);
            DlgLayout.AddLabel(this, "合成先 :", 12, 47);
            comboBoxDest = DlgLayout.Add(this, new ComboBox(), 90, 44, 258);
            List<TableInfoRecord> tables;
            Tba_TbImage.SelectImageTables(db, out tables);
            // Both boxes get identical items. DropDownList keeps the user from typing a name that
            // is not in the list. Nothing is preselected, so SelectedIndex starts at -1 in each.
            foreach (ComboBox cb in new[] { comboBoxSrc, comboBoxDest })
            {
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                foreach (TableInfoRecord t in tables)
                {
                    if (t.user_defined_table_name != "__Temporary__")
                    {
                        cb.Items.Add(t.user_defined_table_name);
                    }
                }
            }
            DlgLayout.AddOkCancel(this, buttonOK_Click);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Only an empty selection is refused, and it keeps the dialog open; the same table may
            // be chosen for both sides.
            if (comboBoxSrc.SelectedIndex < 0 || comboBoxDest.SelectedIndex < 0)
            {
                MessageBox.Show(this, "イメージマスターを選択してください。");
                return;
            }
            src_image_table_name = (string)comboBoxSrc.SelectedItem;
            dest_image_table_name = (string)comboBoxDest.SelectedItem;
            DialogResult = DialogResult.OK;
        }
    }
}

using DaldaLin.DB;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaLin
{
    /// <summary>
    /// Builds the small dialogs in code: the dark colours of DlgImportMenu, plain flat buttons,
    /// and OK / Cancel at the bottom right.
    /// </summary>
    internal static class DlgLayout
    {
        internal static readonly Color BackColor = Color.FromArgb(32, 32, 32);
        internal static readonly Color ForeColor = Color.FromArgb(224, 224, 224);
        internal static readonly Color InputBackColor = Color.FromArgb(48, 48, 48);

        internal static void Init(Form dlg, string title, int width, int height)
        {
            dlg.Text = title;
            dlg.ClientSize = new Size(width, height);
            dlg.BackColor = BackColor;
            dlg.ForeColor = ForeColor;
            dlg.ShowIcon = false;
            dlg.ShowInTaskbar = false;
            dlg.MaximizeBox = false;
            dlg.MinimizeBox = false;
            dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
            dlg.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// The OK button has no DialogResult of its own: okClick checks the input and sets the
        /// form's DialogResult to OK itself, so a refused input leaves the dialog open.
        /// </summary>
        internal static void AddOkCancel(Form dlg, EventHandler okClick)
        {
            int y = dlg.ClientSize.Height - 35;
            Button ok = AddButton(dlg, "OK", dlg.ClientSize.Width - 168, y, 75, okClick);
            Button cancel = AddButton(dlg, "Cancel", dlg.ClientSize.Width - 87, y, 75, null);
            cancel.DialogResult = DialogResult.Cancel;
            ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            dlg.AcceptButton = ok;
            dlg.CancelButton = cancel;
        }

        internal static Button AddButton(Control parent, string text, int x, int y, int width, EventHandler click)
        {
            Button b = Add(parent, new Button(), x, y, width);
            b.Text = text;
            b.Height = 23;
            b.FlatStyle = FlatStyle.Flat;
            if (click != null)
            {
                b.Click += click;
            }
            return b;
        }

        internal static Label AddLabel(Control parent, string text, int x, int y)
        {
            Label l = Add(parent, new Label(), x, y, 0);
            l.Text = text;
            l.AutoSize = true;
            return l;
        }

        internal static CheckBox AddCheckBox(Control parent, string text, int x, int y, bool check)
        {
            CheckBox c = Add(parent, new CheckBox(), x, y, 0);
            c.Text = text;
            c.AutoSize = true;
            c.Checked = check;
            return c;
        }

        /// <summary>
        /// value is brought into [min, max] first: NumericUpDown throws on a value outside its range.
        /// </summary>
        internal static NumericUpDown AddNum(Control parent, int x, int y, int width, long value, int min, int max)
        {
            NumericUpDown n = Add(parent, new NumericUpDown(), x, y, width);
            n.Minimum = min;
            n.Maximum = max;
            n.Value = Math.Max(min, Math.Min(max, value));
            return n;
        }

        /// <summary>
        /// The value with the text still being typed taken in, brought into the range. Mono's
        /// NumericUpDown misses a first edit that replaces an initial 0, so the text is read.
        /// </summary>
        internal static decimal NumValue(NumericUpDown n)
        {
            decimal typed;
            if (decimal.TryParse(n.Text, out typed))
            {
                n.Value = Math.Max(n.Minimum, Math.Min(n.Maximum, typed));
            }
            return n.Value;
        }

        /// <summary>
        /// One line per master tag, in the order of tags, ticked where isChecked says so.
        /// </summary>
        internal static void FillTagList(CheckedListBox box, List<MstTagRecord> tags, Predicate<MstTagRecord> isChecked)
        {
            box.Items.Clear();
            foreach (MstTagRecord rec in tags)
            {
                box.Items.Add(rec.tag, isChecked(rec));
            }
        }

        internal static List<MstTagRecord> CheckedTags(CheckedListBox box, List<MstTagRecord> tags)
        {
            List<MstTagRecord> ret = new List<MstTagRecord>();
            foreach (int i in box.CheckedIndices)
            {
                ret.Add(tags[i]);
            }
            return ret;
        }

        /// <summary>
        /// Places the control; input controls get the dark input colours.
        /// </summary>
        internal static T Add<T>(Control parent, T c, int x, int y, int width) where T : Control
        {
            c.Location = new Point(x, y);
            if (width > 0)
            {
                c.Width = width;
            }
            if (c is TextBoxBase || c is ComboBox || c is ListBox || c is UpDownBase)
            {
                c.BackColor = InputBackColor;
                c.ForeColor = ForeColor;
            }
            parent.Controls.Add(c);
            return c;
        }
    }
}

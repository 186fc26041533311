using Dark.Net;
using System;
using System.Windows.Forms;

namespace DaldaLin
{
    /// <summary>
    /// One whole number within [min, max]. A max below min (the viewer's "Count - 1" when it
    /// holds no image) is taken as max = min, so value never drops below min.
    /// </summary>
    public class DlgInputNumInt : Form
    {
        public int value;

        internal NumericUpDown numericUpDownVal;

        public DlgInputNumInt(string title, int initial, int min, int max)
        {
            DarkNet.Instance.SetWindowThemeForms(this, Theme.Dark);

            if (max < min)
            {
                max = min;
            }
            DlgLayout.Init(this, title, 280, 100);
            DlgLayout.AddLabel(this, string.Format("{0} - {1}", min, max), 12, 15);
            numericUpDownVal = DlgLayout.AddNum(this, 12, 36, 256, initial, min, max);
            value = (int)numericUpDownVal.Value;
            DlgLayout.AddOkCancel(this, buttonOK_Click);
        }

        internal void buttonOK_Click(object sender, EventArgs e)
        {
            value = (int)DlgLayout.NumValue(numericUpDownVal);
            DialogResult = DialogResult.OK;
        }
    }
}

using Dark.Net;
using System;
using System.Windows.Forms;

namespace DaldaLin
{
    /// <summary>
    /// One line of text: names, e-mail address, licence key. The text box is also used to show
    /// an issued key, so its text stays selectable for copying.
    /// </summary>
    public class DlgInputString : Form
    {
        /// <summary>
        /// The text at OK; never null ("" when nothing was typed).
        /// </summary>
        public string val = "";

        internal TextBox textBoxVal;

        public DlgInputString(string title, string label, string initial)
            : this(title, label, initial, false)
        {
        }

        protected DlgInputString(string title, string label, string initial, bool multiline)
        {
            DarkNet.Instance.SetWindowThemeForms(this, Theme.Dark);

            DlgLayout.Init(this, title, 480, multiline ? 260 : 110);
            DlgLayout.AddLabel(this, label, 12, 15);
            textBoxVal = DlgLayout.Add(this, new TextBox(), 12, 36, 456);
            textBoxVal.Text = initial ?? "";
            if (multiline)
            {
                textBoxVal.Multiline = true;
                textBoxVal.AcceptsReturn = true;
                textBoxVal.ScrollBars = ScrollBars.Vertical;
                textBoxVal.Height = 170;
            }
            DlgLayout.AddOkCancel(this, buttonOK_Click);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            val = textBoxVal.Text;
            DialogResult = DialogResult.OK;
        }
    }
}

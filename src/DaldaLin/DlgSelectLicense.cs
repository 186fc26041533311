/*
 * Asks which licence type to check, with the subscription option ticked at start, and reports the
 * choice through selectedLic once OK is pressed. Both radio buttons sit directly on the form, so
 * ticking one clears the other.
 */
using Dark.Net;
using System;
using System.Windows.Forms;

namespace DaldaLin
{
    /// <summary>
    /// Which licence to check: selectedLic 0 = paid subscription (Stripe), 1 = monitor licence key.
    /// </summary>
    public class DlgSelectLicense : Form
    {
        public int selectedLic = 0;

        private RadioButton radioButtonStripe;
        private RadioButton radioButtonMonitor;

        public DlgSelectLicense()
        {
            DarkNet.Instance.SetWindowThemeForms(this, Theme.Dark);

            DlgLayout.Init(this, "ライセンス選択", 340, 130);
            DlgLayout.AddLabel(this, "ライセンスの種類を選択してください。", 12, 12);
            radioButtonStripe = DlgLayout.Add(this, new RadioButton(), 24, 36, 300);
            radioButtonStripe.Text = "サブスクリプション (Stripe)";
            radioButtonStripe.Checked = true;
            radioButtonMonitor = DlgLayout.Add(this, new RadioButton(), 24, 60, 300);
            radioButtonMonitor.Text = "モニターライセンスキー";
            DlgLayout.AddOkCancel(this, buttonOK_Click);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Only the monitor button is read; any other state maps to 0.
            selectedLic = radioButtonMonitor.Checked ? 1 : 0;
            DialogResult = DialogResult.OK;
        }
    }
}

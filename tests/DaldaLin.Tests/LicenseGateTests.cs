using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DaldaLin.Tests
{
    public class LicenseGateTests
    {
        /// <summary>The settings and licence files go to a folder of the test's own.</summary>
        internal static string UseTempAppData()
        {
            string dir = Path.Combine(Path.GetTempPath(), "daldalin_appdata_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            return dir;
        }

        static void AssertLocked(FormMain f)
        {
            Assert.True(f.Enabled);
            Assert.False(ModalDriver.Field<Control>(f, "treeView1").Enabled);
            Assert.False(ModalDriver.Field<Control>(f, "gmLv1").Enabled);
            Assert.False(ModalDriver.Field<Control>(f, "panel1").Enabled);
        }

        [Fact]
        public void Gate_RefusesWithoutLicenceFile_AndForAnAddressWithNoSubscription()
        {
            string appData = UseTempAppData();

            // No licence file: the start asks which licence; cancelling leaves the panels locked.
            using (var drv = new ModalDriver(f => DialogResult.Cancel))
            using (var form = new FormMain())
            {
                form.Show();
                Application.DoEvents();
                Assert.Contains(drv.Opened, o => o.StartsWith("DlgSelectLicense"));
                AssertLocked(form);
            }

            // The paid licence through the Stripe stand-in: the address has no subscription.
            using (var drv = new ModalDriver(
                f => { ((DlgSelectLicense)f).selectedLic = 0; return DialogResult.OK; },
                f => { ((DlgInputString)f).val = "nobody@example.com"; return DialogResult.OK; },
                f => DialogResult.OK))
            using (var form = new FormMain())
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal(0, drv.Unanswered);
                AssertLocked(form);
            }
            Assert.False(File.Exists(Path.Combine(appData, "GRIDMEDIUM", "DaldaLin", "license_settings.json")));

            // A monitor key that does not decrypt is refused.
            using (var drv = new ModalDriver(
                f => { ((DlgSelectLicense)f).selectedLic = 1; return DialogResult.OK; },
                f => { ((DlgInputString)f).val = "someone"; return DialogResult.OK; },
                f => { ((DlgInputString)f).val = "bm90IGEga2V5"; return DialogResult.OK; }))
            using (var form = new FormMain())
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal(0, drv.Unanswered);
                AssertLocked(form);
            }
            Assert.False(File.Exists(Path.Combine(appData, "GRIDMEDIUM", "DaldaLin", "monitor_license_settings.json")));
        }
    }
}

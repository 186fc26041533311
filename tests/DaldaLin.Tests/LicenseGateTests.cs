/*
 * Checks that FormMain keeps its tree, list and panel disabled when no licence is accepted, and
 * that the help menu items pass their URLs to xdg-open. Each test points XDG_CONFIG_HOME at a new
 * temporary folder, so no licence or settings file exists at start. ModalDriver answers the
 * dialogs FormMain opens in the order they appear. Its Opened and Unanswered values show which
 * dialogs actually came up.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DaldaLin.Tests
{
    public class LicenseGateTests
    {
        /// <summary>The settings and licence files go to a folder of the test's own.</summary>
        internal static string UseTempAppData()
        {
            // The "N" format gives a GUID without dashes, so each call gets its own folder. The
            // environment variable is process-wide and stays set for later tests in the same
            // process.
            string dir = Path.Combine(Path.GetTempPath(), "daldalin_appdata_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The licence files checked at the end of the gate test are looked for under this
            // folder, in GRIDMEDIUM/DaldaLin.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            return dir;
        }

        static void AssertLocked(FormMain f)
        {
            Assert.True(f.Enabled);
            // The window itself takes input, so the menu bar works (Mono keeps its own flag).
            var isEnabled = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("IsEnabled", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            Assert.True((bool)isEnabled.Invoke(null, new object[] { f.Handle }));
            Assert.False(ModalDriver.Field<Control>(f, "treeView1").Enabled);
            Assert.False(ModalDriver.Field<Control>(f, "gmLv1").Enabled);
            Assert.False(ModalDriver.Field<Control>(f, "panel1").Enabled);
        }

        [Fact]
        public void Gate_RefusesWithoutLicenceFile_AndForAnAddressWithNoSubscription()
        {
            string appData = UseTempAppData();

            // No licence file: the start asks which licence; cancelling leaves the panels locked.
            // Run as Program runs it: Mono treats the main form of Application.Run apart.
            using (var drv = new ModalDriver(f => DialogResult.Cancel))
            using (var form = new FormMain())
            {
                Exception failed = null;
                form.Shown += (s, e) =>
                {
                    // An assertion that throws inside the Shown handler would surface from
                    // Application.Run, so it is stored here and checked after the loop ends. Close
                    // ends Application.Run.
                    try { AssertLocked(form); } catch (Exception ex) { failed = ex; }
                    form.Close();
                };
                Application.Run(form);
                Assert.Contains(drv.Opened, o => o.StartsWith("DlgSelectLicense"));
                Assert.Null(failed);
            }

            // The paid licence through the Stripe stand-in: an address with no customer is told so.
            string message = null;
            // The three answers are used in order: licence choice 0, then the address, then the
            // message box, whose text is captured.
            using (var drv = new ModalDriver(
                f => { ((DlgSelectLicense)f).selectedLic = 0; return DialogResult.OK; },
                f => { ((DlgInputString)f).val = "nobody@example.com"; return DialogResult.OK; },
                f => { message = ModalDriver.Field<string>(f, "msgbox_text"); return DialogResult.OK; }))
            using (var form = new FormMain())
            {
                form.Show();
                Application.DoEvents();
                // Zero unanswered means all three dialogs were actually opened.
                Assert.Equal(0, drv.Unanswered);
                AssertLocked(form);
            }
            Assert.StartsWith("ユーザーが見つかりませんでした。", message);
            // A refused address must leave no licence file behind.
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
            // A key that fails to decrypt is not saved either.
            Assert.False(File.Exists(Path.Combine(appData, "GRIDMEDIUM", "DaldaLin", "monitor_license_settings.json")));
        }

        [Fact]
        public void HelpLinks_HandTheirUrlToTheDesktopOpener_AndTheWindowStays()
        {
            UseTempAppData();
            // A stand-in xdg-open first on PATH records the URL it is given.
            string bin = Path.Combine(Path.GetTempPath(), "daldalin_bin_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(bin);
            string opener = Path.Combine(bin, "xdg-open"), urls = Path.Combine(bin, "urls.txt");
            File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" >> \"" + urls + "\"\n");
            // The script must be executable for the shell to run it, and WaitForExit makes sure
            // chmod has finished first.
            System.Diagnostics.Process.Start("chmod", "+x " + opener).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Prepending bin puts this script ahead of any system xdg-open. The old PATH is
            // restored in the finally block even if an assertion fails.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                using (new ModalDriver(f => DialogResult.Cancel))
                using (var form = new FormMain())
                {
                    form.Show();
                    Application.DoEvents();
                    var expected = new[] {
                        ("製品ToolStripMenuItem", "http://www.bralebex.com/products/daldalin/"),
                        ("購入ToolStripMenuItem", "https://buy.stripe.com/7sI7sW6Pf2XIbAI289"),
                        ("支払い確認ToolStripMenuItem", "https://billing.stripe.com/p/login/28o4i3fnZ6EUdeodQQ") };
                    for (int i = 0; i < expected.Length; i++)
                    {
                        ModalDriver.Field<ToolStripMenuItem>(form, expected[i].Item1).PerformClick();
                        // The opener runs asynchronously. This loop polls up to 100 times at 50 ms
                        // (about 5 s) until the file has more than i lines.
                        for (int t = 0; t < 100 && (!File.Exists(urls) || File.ReadAllLines(urls).Length <= i); t++)
                            System.Threading.Thread.Sleep(50);
                        Assert.Equal(expected[i].Item2, File.ReadAllLines(urls)[i]);
                    }
                    Application.DoEvents();
                    // Opening the links must not close or dispose the main window.
                    Assert.True(form.Visible && !form.IsDisposed);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}

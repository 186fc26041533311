/*
 * Starts the Windows Forms app with a dark theme. The dark theme is set for the process before any
 * window exists, and Hello is called on a shared-project test object. The main form then gets the
 * dark window theme before Application.Run shows it.
 */
using System;
using System.Windows.Forms;

namespace DaldaLin
{
    internal static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Dark.Net.DarkNet.Instance.SetCurrentProcessTheme(Dark.Net.Theme.Dark);
            var sharedTest = new SharedProjectGmControls.SharedTest();
            sharedTest.Hello();

            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            Form f = new FormMain();
            Dark.Net.DarkNet.Instance.SetWindowThemeForms(f, Dark.Net.Theme.Dark);
            Application.Run(f);
        }
    }
}

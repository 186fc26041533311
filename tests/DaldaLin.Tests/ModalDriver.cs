using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DaldaLin.Tests
{
    /// <summary>
    /// Answers the modal windows (dialogs and message boxes) that a handler opens, in order: each
    /// answer gets the window, may fill it, and gives the DialogResult it closes with. A window
    /// left without an answer is cancelled, so a test never hangs on one.
    /// </summary>
    public sealed class ModalDriver : IDisposable
    {
        readonly Queue<Func<Form, DialogResult>> answers;
        readonly HashSet<Form> seen = new HashSet<Form>();
        readonly Timer timer = new Timer { Interval = 50 };
        public readonly List<string> Opened = new List<string>();

        public ModalDriver(params Func<Form, DialogResult>[] answers)
        {
            this.answers = new Queue<Func<Form, DialogResult>>(answers);
            // Mono's file dialogs start in the folder they showed last (kept in ~/.mono/mwf_config);
            // one since removed makes them refuse every file, so it is forgotten here.
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig")?.GetMethod("RemoveClassValue")?.Invoke(null, new object[] { "FileDialog", "LastFolder" });
            foreach (Form f in Application.OpenForms) seen.Add(f);
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (seen.Contains(f) || !f.Visible || !f.Modal) continue;
                    seen.Add(f);
                    Opened.Add(f.GetType().Name + ":" + f.Text);
                    f.DialogResult = this.answers.Count > 0 ? this.answers.Dequeue()(f) : DialogResult.Cancel;
                }
            };
            timer.Start();
        }

        public int Unanswered => answers.Count;

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }

        /// <summary>Reads a private field of a window, such as a control of FormMain.</summary>
        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }
    }
}

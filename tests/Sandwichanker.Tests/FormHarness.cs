using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sandwichanker.Tests
{
    /// <summary>
    /// Starts the main form as a user does: the splash screen's terms are accepted with its OK
    /// button, then the form is shown (its Load runs the start-up).
    /// </summary>
    public static class FormHarness
    {
        // The forms calculate with the price lists, which they read next to the test host.
        static FormHarness() { new PriceListFixture(); }

        /// <param name="fresh">Removes the autosave and the saved settings first, so the form
        /// starts as on a new machine.</param>
        /// <param name="button">The splash button pressed: btnOK accepts the terms.</param>
        /// <param name="language">Index of the language chosen in the splash screen's list.</param>
        public static Sandwichanker Create(bool fresh = true, string button = "btnOK", int language = 0)
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            foreach (string dir in new[] { "BGW_Sandwichanker", "DALLETRO_Sandwichanker" })
                if (fresh && System.IO.Directory.Exists(System.IO.Path.Combine(appData, dir)))
                    System.IO.Directory.Delete(System.IO.Path.Combine(appData, dir), true);
            EventHandler accept = (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is frmSplash)
                    {
                        ((ComboBox)f.Controls.Find("cmbSprachen", true)[0]).SelectedIndex = language;
                        ((Button)f.Controls.Find(button, true)[0]).PerformClick();
                        return;
                    }
            };
            Application.Idle += accept;
            Sandwichanker form;
            try { form = new Sandwichanker(); }
            finally { Application.Idle -= accept; }
            // Without OK the form's Load closes and disposes it, as it ends the program.
            try { form.Show(); Application.DoEvents(); }
            catch (ObjectDisposedException) { }
            return form;
        }

        /// <summary>
        /// While the returned handle lives, every modal window that opens (dialog or message box)
        /// is handed to act, as a user would answer it; act returns true when it has answered.
        /// The captions of the windows answered are collected in Messages.
        /// </summary>
        public static IDisposable Answer(Func<Form, bool> act)
        {
            return new Answering(act);
        }

        public static Func<Form, bool> Click(string buttonText)
        {
            return f =>
            {
                foreach (Control c in All(f))
                    if (c is Button && c.Text.Replace("&", "") == buttonText) { Messages.Add(f.Text); ((Button)c).PerformClick(); return true; }
                return false;
            };
        }

        public static System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();

        public static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        class Answering : IDisposable
        {
            readonly Timer timer = new Timer { Interval = 50 };
            public Answering(Func<Form, bool> act)
            {
                // A timer ticks in every message loop of this thread, also in one that a message
                // box opens while a calculation's result is read.
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                        if (f.Modal && f.Visible && act(f)) return;
                };
                timer.Start();
            }
            public void Dispose() { timer.Stop(); timer.Dispose(); }
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(target, value);
        }

        /// <summary>
        /// Pumps messages until the condition holds (e.g. a calculation has finished).
        /// </summary>
        public static void WaitFor(Func<bool> done, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(done());
        }
    }
}

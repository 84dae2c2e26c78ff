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
        public static Sandwichanker Create()
        {
            EventHandler accept = (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is frmSplash) ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
            };
            Application.Idle += accept;
            Sandwichanker form;
            try { form = new Sandwichanker(); }
            finally { Application.Idle -= accept; }
            form.Show();
            Application.DoEvents();
            return form;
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

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace WelraLix.Tests
{
    /// <summary>
    /// Answers the modal windows a job opens, on a WinForms timer of the test's thread (it ticks
    /// inside their modal loops): message boxes (text kept in Texts, "caption:text" in Boxes; Yes
    /// is given YesCount times, then No; OK otherwise) and file dialogs (FilePath is typed in and
    /// Open/Save pressed). A window is answered again on later ticks until it has gone, so an
    /// answer given while it was still being shown is not lost.
    /// </summary>
    class DialogAnswer : IDisposable
    {
        public List<string> Texts = new List<string>();
        public List<string> Boxes = new List<string>();
        public int YesCount = int.MaxValue;
        public string FilePath = string.Empty;
        readonly Timer tmr = new Timer { Interval = 30 };
        readonly Dictionary<Form, string> dicPress = new Dictionary<Form, string>();
        readonly Dictionary<Form, int> dicTry = new Dictionary<Form, int>();
        readonly HashSet<Form> hsBusy = new HashSet<Form>();

        public DialogAnswer()
        {
            tmr.Tick += Tick;
            tmr.Start();
        }

        void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                string sType = f.GetType().FullName;
                bool bBox = sType.EndsWith("MessageBoxForm");
                if (!f.Visible || !f.IsHandleCreated || hsBusy.Contains(f) || !(bBox || sType.EndsWith("DialogForm")))
                {
                    continue;
                }
                List<Control> lCtl = Controls(f).ToList();
                string sPress;
                if (!dicPress.TryGetValue(f, out sPress))
                {
                    sPress = bBox ? Answer(f, lCtl) : lCtl.Any(c => c is Button && Label(c) == "Save") ? "Save" : "Open";
                    dicPress[f] = sPress;
                }
                if (!bBox)
                {
                    // The file's folder is opened first: the dialog refuses a folder of its own
                    // (the last one, kept by Mono in ~/.mono) that no longer exists.
                    Control view = lCtl.FirstOrDefault(c => c.GetType().Name == "MWFFileView");
                    view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) })
                        .Invoke(view, new object[] { null, System.IO.Path.GetDirectoryName(FilePath) });
                    lCtl.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = FilePath;
                }
                // Pressed after this tick: a window the press opens (a file dialog's question) runs
                // its modal loop outside the tick, so the timer ticks there too. A window still
                // there after ten presses is closed.
                Button btn = lCtl.OfType<Button>().FirstOrDefault(b => Label(b) == sPress);
                int iTry;
                dicTry[f] = iTry = dicTry.ContainsKey(f) ? dicTry[f] + 1 : 1;
                hsBusy.Add(f);
                f.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        // Gone meanwhile (answered by another answerer): nothing to press.
                        if (f.IsDisposed || !f.Visible) { }
                        else if (btn != null && iTry <= 10) { btn.PerformClick(); }
                        else { f.Close(); }
                    }
                    finally { hsBusy.Remove(f); }
                }));
            }
        }

        /// <summary>Keeps the message box's text; the button to press.</summary>
        string Answer(Form box, List<Control> lCtl)
        {
            FieldInfo fi = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            string sText = fi == null ? string.Empty : (string)fi.GetValue(box);
            Texts.Add(sText);
            Boxes.Add(box.Text + ":" + sText);
            return lCtl.Any(c => c is Button && Label(c) == "Yes") ? (YesCount-- > 0 ? "Yes" : "No") : "OK";
        }

        static string Label(Control c)
        {
            return c.Text.Replace("&", "");
        }

        static IEnumerable<Control> Controls(Control ctl)
        {
            foreach (Control c in ctl.Controls)
            {
                yield return c;
                foreach (Control d in Controls(c)) { yield return d; }
            }
        }

        public void Dispose()
        {
            tmr.Stop();
            tmr.Dispose();
        }

        /// <summary>Runs the action with its windows answered; returns the texts of its message boxes.</summary>
        public static string[] Said(Action act)
        {
            using (DialogAnswer ans = new DialogAnswer())
            {
                act();
                return ans.Texts.ToArray();
            }
        }

        /// <summary>Runs the action; a message box on the way (an error of the program) fails the test.</summary>
        public static void Quiet(Action act)
        {
            string[] asBox = Said(act);
            if (asBox.Length > 0)
            {
                throw new Xunit.Sdk.XunitException("message box: " + string.Join(" / ", asBox));
            }
        }

        /// <summary>Lets the windows' timers run until done() or the seconds have passed.</summary>
        public static bool PumpUntil(Func<bool> done, int iSeconds = 60)
        {
            DateTime until = DateTime.Now.AddSeconds(iSeconds);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                if (done())
                {
                    return true;
                }
                Thread.Sleep(5);
            }
            return false;
        }
    }
}

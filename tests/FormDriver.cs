using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Commissioning_Tool.Forms;

namespace Tests
{
    /// <summary>
    /// Drives the real InstallationForm as a user would: it shows the form, clicks its buttons,
    /// types into its boxes, raises control events and runs the timers' handlers, pumping the
    /// message queue in between.
    /// </summary>
    internal sealed class FormDriver : IDisposable
    {
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        internal readonly InstallationForm Form = new InstallationForm();

        /// <summary>
        /// A temporary home for what the form writes (the Desktop's files, the saved settings),
        /// emptied at the start of each run; set before the first form reads its settings.
        /// </summary>
        internal static readonly string Home = Path.Combine(Path.GetTempPath(), "FormTests");

        static FormDriver()
        {
            if (Directory.Exists(Home)) Directory.Delete(Home, true);
            Directory.CreateDirectory(Path.Combine(Home, "Desktop"));
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(Home, "Desktop"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, ".local", "share"));
        }

        internal FormDriver()
        {
            Form.Show();
            Pump();
        }

        internal T Get<T>(string field)
        {
            return (T)typeof(InstallationForm).GetField(field, Members).GetValue(Form);
        }

        internal void Set(string field, object value)
        {
            typeof(InstallationForm).GetField(field, Members).SetValue(Form, value);
        }

        internal int Page
        {
            get { return Get<int>("Page"); }
        }

        /// <summary>Clicks a button (only a visible, enabled one reacts, as for a user) or any other control.</summary>
        internal void Click(string control)
        {
            var button = Get<Control>(control) as Button;
            if (button != null) button.PerformClick();
            else Raise(control, "Click");
            Pump();
        }

        /// <summary>Raises an event of a control through its On... method, e.g. "MouseEnter" or "Leave".</summary>
        internal void Raise(string control, string eventName, EventArgs e = null)
        {
            e = e ?? EventArgs.Empty;
            typeof(Control).GetMethod("On" + eventName, Members, null, new[] { e.GetType() }, null)
                .Invoke(Get<Control>(control), new object[] { e });
            Pump();
        }

        internal void Type(string box, string text)
        {
            Get<TextBox>(box).Text = text;
            Pump();
        }

        /// <summary>Types text into a box key by key, as the keyboard does (one WM_CHAR a key).</summary>
        internal void TypeKeys(string box, string text)
        {
            TextBox textBox = Get<TextBox>(box);
            textBox.Focus();
            foreach (char key in text)
                typeof(Control).GetMethod("WndProc", Members)
                    .Invoke(textBox, new object[] { Message.Create(textBox.Handle, 0x0102, (IntPtr)key, IntPtr.Zero) });
            Pump();
        }

        /// <summary>Runs one of the form's handlers, e.g. a timer's Tick.</summary>
        internal void Call(string handler, object sender = null, EventArgs e = null)
        {
            typeof(InstallationForm).GetMethod(handler, Members).Invoke(Form, new[] { sender ?? Form, e ?? EventArgs.Empty });
            Pump();
        }

        /// <summary>
        /// Runs a step that shows message boxes and answers each as the user would (a box runs its
        /// own modal loop on this thread, where a timer finds it); returns their texts in order.
        /// </summary>
        internal List<string> Answer(DialogResult answer, Action step)
        {
            var texts = new List<string>();
            var watch = new System.Windows.Forms.Timer { Interval = 20 };
            watch.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open == Form || !open.Modal || open.DialogResult != DialogResult.None) continue;
                    // Mono's message box keeps its text in this field.
                    texts.Add((string)open.GetType().GetField("msgbox_text", Members).GetValue(open));
                    open.DialogResult = answer;
                    break;
                }
            };
            watch.Start();
            try
            {
                step();
            }
            finally
            {
                watch.Dispose();
            }
            return texts;
        }

        /// <summary>Lets queued messages and posted work (the polling results) run for a while.</summary>
        internal void Pump(int milliseconds = 50)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }
}

using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Terminal;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RBASDKSampleApp.Tests
{
    /// <summary>
    /// The program's window, started as Program does on an STA thread running Application.Run,
    /// and the terminal stand-in it is connected to. The SDK is one per process, so tests run one at a time.
    /// </summary>
    static class App
    {
        static frmMain form;

        /// <summary>The terminal stand-in of the last Connect.</summary>
        public static TerminalStandIn Terminal;

        /// <summary>The application log as the window showed it first (tests may clear it later).</summary>
        public static string StartLog;

        public static frmMain Form
        {
            get
            {
                if (form == null)
                {
                    var shown = new ManualResetEvent(false);
                    var thread = new Thread(() =>
                    {
                        Application.EnableVisualStyles();
                        form = new frmMain();
                        form.Shown += (s, e) => shown.Set();
                        Application.Run(form);
                    });
                    // Windows Forms needs its window thread in a single-threaded apartment.
                    thread.SetApartmentState(ApartmentState.STA);
                    // A background thread lets the test process end while the window is still
                    // open.
                    thread.IsBackground = true;
                    thread.Start();
                    // Shown fires only after the window handle exists, and Invoke needs that
                    // handle, so no other helper may run before this wait ends.
                    Assert.True(shown.WaitOne(60000), "the window did not show");
                    // The thread has already set form before Run, so Log's use of Form here does
                    // not start a second window.
                    StartLog = Log;
                }
                return form;
            }
        }

        public static T Get<T>(string name) where T : Control
        {
            // Single throws unless exactly one control of that name exists anywhere in the window.
            return (T)Form.Controls.Find(name, true).Single();
        }

        public static void Ui(Action action)
        {
            // Invoke blocks until the action ends on the window thread and rethrows its exception
            // here, so an Assert inside Ui fails the calling test.
            Form.Invoke(action);
        }

        public static R Ui<R>(Func<R> func)
        {
            // Invoke returns object, so the result is cast back.
            return (R)Form.Invoke(func);
        }

        /// <summary>Types text into a control, as a user does.</summary>
        public static void Set(string name, string text)
        {
            Ui(() => Get<Control>(name).Text = text);
        }

        public static void Check(string name, bool value)
        {
            Ui(() =>
            {
                Control c = Get<Control>(name);
                // Any control that is not a RadioButton is cast to CheckBox, so other types throw.
                if (c is RadioButton) ((RadioButton)c).Checked = value; else ((CheckBox)c).Checked = value;
            });
        }

        /// <summary>Chooses an entry of cmbOnDemandMessages on the RBA messages page.</summary>
        public static void Panel(string entry)
        {
            Ui(() =>
            {
                Get<TabControl>("tabControl").SelectedTab = Get<TabPage>("TabPageRBAMessages");
                Get<ComboBox>("cmbOnDemandMessages").Text = entry;
            });
        }

        /// <summary>Brings the tab pages that hold a button to the front and clicks it.</summary>
        public static void Click(string name)
        {
            Ui(() =>
            {
                Button button = Get<Button>(name);
                // PerformClick does nothing unless the button can be selected, which needs it and
                // every parent visible, so each enclosing tab page is brought to the front first,
                // nested tab controls included.
                for (Control c = button.Parent; c != null; c = c.Parent)
                {
                    if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
                }
                button.PerformClick();
            });
        }

        /// <summary>Clicks without waiting for the handler to end (server mode blocks the window until the terminal comes).</summary>
        public static void ClickLater(string name)
        {
            // BeginInvoke queues the click on the window thread and returns at once; Click's own
            // Invoke then runs directly, since it is already on that thread.
            Form.BeginInvoke((Action)(() => Click(name)));
        }

        public static string Log
        {
            get { return Ui(() => Get<TextBox>("txtpinpadLogger").Text); }
        }

        public static string Trace
        {
            get { return Ui(() => Get<TextBox>("txtTraceLogger").Text); }
        }

        /// <summary>Empties both log windows (the Clear panes button).</summary>
        public static void Clear()
        {
            Ui(() => { Get<TextBox>("txtpinpadLogger").Clear(); Get<TextBox>("txtTraceLogger").Clear(); });
        }

        public static bool Until(Func<bool> condition, int ms = 10000)
        {
            for (var end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(50))
            {
                if (condition()) return true;
            }
            // One last check after the deadline, so a condition that turns true during the final
            // sleep still counts, and ms of 0 still checks once.
            return condition();
        }

        /// <summary>Waits until the application log holds every text.</summary>
        public static string WaitLog(params string[] texts)
        {
            // The Until result is ignored; the asserts below name the missing text. The log is
            // read once so every assert sees the same snapshot.
            Until(() => texts.All(Log.Contains));
            string log = Log;
            foreach (string text in texts) Assert.Contains(text, log);
            return log;
        }

        /// <summary>Closes the message boxes the program shows and returns their texts.</summary>
        public static string CloseDialogs(int ms = 5000)
        {
            string texts = "";
            // If no dialog appears within ms, nothing is closed and an empty string is returned.
            Until(() => Ui(() => Application.OpenForms.Cast<Form>().Any(f => f != form)), ms);
            Ui(() =>
            {
                // ToList copies the list first, because closing a form removes it from OpenForms
                // while it is being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    // The field lookup gives null when the dialog type has no such field, adding
                    // nothing to the text.
                    texts += f.Text + ":" + f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(f)
                        + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)) + "\n"; // Mono draws a message box's text
                    f.Close();
                }
            });
            return texts;
        }

        /// <summary>Disconnects the window if it is connected and stops the terminal.</summary>
        public static void Disconnect()
        {
            if (Ui(() => Get<Button>("btnDisconnect").Enabled)) Click("btnDisconnect");
            if (Terminal != null) Terminal.Stop();
            Terminal = null;
        }

        /// <summary>Disconnects, then chooses the communication type and the Ethernet options on the Connection page.</summary>
        public static void Choose(string commType, bool ssl = false, bool server = false)
        {
            Disconnect();
            Ui(() =>
            {
                // Page 0 is the Connection page.
                Get<TabControl>("tabControl").SelectedIndex = 0;
                Get<ComboBox>("cmbCommType").Text = commType;
                Get<CheckBox>("chkSSLEnabled").Checked = ssl;
                Get<CheckBox>("chkServerMode").Checked = server;
            });
        }

        /// <summary>Starts a terminal stand-in that App.Disconnect stops.</summary>
        public static TerminalStandIn StartTerminal(TerminalOptions options)
        {
            Terminal = new TerminalStandIn(options) { Out = System.IO.TextWriter.Null };
            Terminal.Start();
            return Terminal;
        }

        public static void Address(string ip, int port)
        {
            Set("txtIPAddress", ip);
            Set("txtPortNumber", port.ToString());
        }

        /// <summary>
        /// Connects the window over Ethernet to a new terminal stand-in on a free loopback port, or keeps the connection it has.
        /// </summary>
        public static TerminalStandIn Connect()
        {
            if (Terminal != null && Terminal.Connected && Ui(() => Get<Button>("btnDisconnect").Enabled)) return Terminal;
            Choose("Ethernet");
            Address("127.0.0.1", StartTerminal(new TerminalOptions { Port = 0 }).Port);
            Click("btnConnect");
            Assert.True(Until(() => Terminal.Connected), "the terminal saw no connection");
            Assert.True(Ui(() => Get<Button>("btnDisconnect").Enabled), "Connect failed: " + Log);
            return Terminal;
        }
    }
}

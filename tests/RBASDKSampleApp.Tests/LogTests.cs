/*
 * Checks the program's logging through the shared UI helpers: the trace pane, RBA.log in the
 * startup directory, the log-level setting and the clear, copy and delete buttons. TraceOfOnline
 * gives most tests a known trace by sending 01. and returning what the trace pane holds. The level
 * test sets TRACE again in finally, because TraceWindowAndRbaLogGetTheSdkTrace expects its ACK
 * line at that level.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace RBASDKSampleApp.Tests
{
    /// <summary>
    /// Issue 3: the trace window, RBA.log beside the program, the log level and the log buttons.
    /// </summary>
    public class LogTests
    {
        static readonly string RbaLog = Path.Combine(Application.StartupPath, "RBA.log");

        /// <summary>Sends Online (01.) and returns the trace it left.</summary>
        static string TraceOfOnline()
        {
            App.Connect();
            App.Clear();
            App.Panel("RBA standard-flow messages");
            App.Click("btnOnline");
            App.WaitLog("ProcessMessage 01. SUCCESS");
            return App.Trace;
        }

        static void LogLevel(string level)
        {
            App.Set("cmbLogLevel", level);
            App.Click("btnSetLogLevel");
        }

        [Fact]
        public void TraceWindowAndRbaLogGetTheSdkTrace()
        {
            // Deleting the file first means every line found in it below was written during this
            // run.
            File.Delete(RbaLog);
            string trace = TraceOfOnline();
            Assert.Contains("[INFO] Sent: 01.", trace);
            Assert.Contains("[TRACE] ACK received", trace);
            Assert.Contains("[INFO] Received: 01.", trace);
            string[] file = File.ReadAllLines(RbaLog);
            // Each non-empty trace line must equal a whole line of RBA.log, not just appear inside
            // one.
            foreach (string line in trace.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
            {
                Assert.Contains(line, file);
            }
        }

        [Fact]
        public void SetLogLevelChangesWhatIsTraced()
        {
            try
            {
                // ERROR hides the INFO line Sent. INFO shows Sent but hides the TRACE-level ACK
                // line, and TRACE shows both.
                LogLevel("ERROR");
                Assert.DoesNotContain("Sent: 01.", TraceOfOnline());
                LogLevel("INFO");
                string info = TraceOfOnline();
                Assert.Contains("Sent: 01.", info);
                Assert.DoesNotContain("ACK received", info);
                LogLevel("TRACE");
                Assert.Contains("ACK received", TraceOfOnline());
            }
            finally
            {
                LogLevel("TRACE");
            }
        }

        [Fact]
        public void DeleteRbaLogRemovesTheFile()
        {
            File.AppendAllText(RbaLog, "trace");
            App.Click("btnDeleteRBALog");
            Assert.False(File.Exists(RbaLog));
        }

        [Fact]
        public void ClearPanesEmptiesBothWindows()
        {
            App.Set("txtpinpadLogger", "application log");
            App.Set("txtTraceLogger", "trace");
            App.Click("btnClearPanes");
            Assert.Equal("", App.Log + App.Trace);
        }

        [Fact]
        public void CopyButtonsPutTheWindowsOnTheClipboard()
        {
            // Unique text proves the clipboard content came from this click and not from an
            // earlier copy.
            App.Set("txtpinpadLogger", "application log " + Guid.NewGuid());
            App.Set("txtTraceLogger", "trace " + Guid.NewGuid());
            App.Click("btnCopyApplicationTraceWindow");
            Assert.Equal(App.Log, App.Ui(() => Clipboard.GetText()));
            App.Click("btnCopyLogWindow");
            Assert.Equal(App.Trace, App.Ui(() => Clipboard.GetText()));
        }
    }
}

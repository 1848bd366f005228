/*
 * Drives the program's connect and disconnect controls for each link type and checks the result in
 * three ways: log lines, which controls are enabled, and the terminal object's own view of the
 * link. Most tests pick a link with App.Choose, start a terminal for it with App.StartTerminal,
 * then call ConnectAndAsk. ConnectAndAsk proves the link carries traffic by sending 01. and
 * waiting for its success line. Server-mode tests get a port from FreePort and have the terminal
 * dial into it. Tests that switch away from Ethernet end by choosing Ethernet again.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Terminal;
using Xunit;

namespace RBASDKSampleApp.Tests
{
    /// <summary>
    /// Issue 3: the program connects to the terminal over Ethernet (plain, server mode, SSL), serial and USB, and disconnects.
    /// </summary>
    public class ConnectionTests
    {
        /// <summary>
        /// Binds a loopback listener to port 0 so the OS picks an unused port, reads that port,
        /// then stops the listener so the program or the terminal can bind it.
        /// </summary>
        static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Clicks Connect and checks the link carries a message (Online, 01.).</summary>
        static void ConnectAndAsk(bool later = false)
        {
            // The log is cleared first, so the waits below can only match lines from this attempt.
            App.Clear();
            if (later) App.ClickLater("btnConnect"); else App.Click("btnConnect");
            App.WaitLog("Connect call successful");
            // Online lives on the standard-flow panel, which is brought up before btnOnline is
            // clicked.
            App.Panel("RBA standard-flow messages");
            App.Click("btnOnline");
            App.WaitLog("ProcessMessage 01. SUCCESS");
        }

        static bool Enabled(string name)
        {
            return App.Ui(() => App.Get<Control>(name).Enabled);
        }

        [Fact]
        public void EthernetConnectAndDisconnect()
        {
            App.Disconnect();
            App.Clear();
            TerminalStandIn terminal = App.Connect();
            App.WaitLog("Connect call successful");
            // While connected, the Connect button and both settings group boxes must all be
            // disabled; any one of them enabled fails the assertion.
            Assert.False(Enabled("btnConnect") || Enabled("gbEthernet") || Enabled("gbCommType"));
            App.Click("btnDisconnect");
            App.WaitLog("Disconnected");
            // The program logs Disconnected first; the terminal side is then polled until it also
            // sees the link closed.
            Assert.True(App.Until(() => !terminal.Connected), "the terminal still has the link");
            Assert.True(Enabled("btnConnect") && Enabled("gbEthernet") && !Enabled("btnDisconnect"));

            App.Connect();
            App.Clear();
            // The terminal drops the link from its side here. The program must show its reconnect
            // dialog, log both lines and give Connect back.
            App.Terminal.Execute("disconnect");
            Assert.Contains("Device disconnected. Please reconnect", App.CloseDialogs());
            App.WaitLog("Device disconnected!", "Disconnected");
            Assert.True(Enabled("btnConnect") && !Enabled("btnDisconnect"));
            App.Disconnect();
        }

        [Fact]
        public void EthernetServerModeAcceptsTheTerminal()
        {
            App.Choose("Ethernet", server: true);
            // Takes the first IPv4 address of this machine; First throws if there is none.
            // Choosing server mode is expected to put that address in txtIPAddress.
            IPAddress machine = Dns.GetHostEntry(Dns.GetHostName()).AddressList.First(a => a.AddressFamily == AddressFamily.InterNetwork);
            Assert.Equal(machine.ToString(), App.Ui(() => App.Get<TextBox>("txtIPAddress").Text));
            int port = FreePort();
            App.Address("127.0.0.1", port);
            App.StartTerminal(new TerminalOptions { ConnectHost = "127.0.0.1", ConnectPort = port });
            ConnectAndAsk(true);
            // ConnectAndAsk cleared the log before clicking, so this line comes from the listen
            // just started.
            App.WaitLog("WAITING FOR CONNECTION TO 127.0.0.1:" + port);

            // the terminal goes away: Connect listens on the same port again
            App.Terminal.Execute("disconnect");
            Assert.Contains("Device disconnected. Please reconnect", App.CloseDialogs());
            App.Choose("Ethernet", server: true);
            App.Address("127.0.0.1", port);
            App.StartTerminal(new TerminalOptions { ConnectHost = "127.0.0.1", ConnectPort = port });
            ConnectAndAsk(true);
            App.Choose("Ethernet");
        }

        [Fact]
        public void SslAsClientAndInServerMode()
        {
            string dir = Path.Combine(Path.GetTempPath(), "rba_ssl_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string cert = Path.Combine(dir, "c.pem"), key = Path.Combine(dir, "k.pem");
            // openssl makes a self-signed RSA certificate with CN localhost and a key without a
            // passphrase (-nodes). The same pair serves the terminal's TLS and the program's
            // certificate fields.
            using (Process openssl = Process.Start(new ProcessStartInfo("openssl",
                "req -x509 -newkey rsa:2048 -nodes -keyout " + key + " -out " + cert + " -days 2 -subj /CN=localhost") { UseShellExecute = false, RedirectStandardError = true }))
            {
                // Stderr is read to the end before WaitForExit, so a full pipe cannot stall
                // openssl.
                openssl.StandardError.ReadToEnd();
                openssl.WaitForExit();
                Assert.Equal(0, openssl.ExitCode);
            }
            try
            {
                App.Choose("Ethernet", ssl: true);
                App.Set("txtSSLLocalCertificateFile", cert);
                App.Set("txtSSLPrivateKeyFile", key);
                // Port = 0 lets the terminal pick its listening port, and the Port of
                // StartTerminal's result hands that port to the program's address fields.
                App.Address("127.0.0.1", App.StartTerminal(new TerminalOptions { Port = 0, TlsCert = cert, TlsKey = key }).Port);
                ConnectAndAsk();

                App.Choose("Ethernet", ssl: true, server: true);
                // TLS in server mode: the terminal dials the program's free port using the same
                // certificate and key.
                int port = FreePort();
                App.Address("127.0.0.1", port);
                App.StartTerminal(new TerminalOptions { ConnectHost = "127.0.0.1", ConnectPort = port, TlsCert = cert, TlsKey = key });
                ConnectAndAsk(true);
            }
            finally
            {
                App.Choose("Ethernet");
                // Runs in finally, so the certificate and key are removed even when a step above
                // fails.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SerialOverAPtyPair()
        {
            string dir = Path.Combine(Path.GetTempPath(), "rba_tty_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string a = Path.Combine(dir, "ttyA"), b = Path.Combine(dir, "ttyB");
            // socat links two pseudo-terminals at ttyA and ttyB. The raw and echo=0 options pass
            // bytes unchanged, so the terminal on A and the program on B talk as if over a cable.
            using (Process socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + a + " pty,raw,echo=0,link=" + b) { UseShellExecute = false }))
            {
                try
                {
                    // The links appear only after socat has started, so the test polls for both
                    // paths.
                    Assert.True(App.Until(() => File.Exists(a) && File.Exists(b)), "socat made no pty pair");
                    App.Choose("Serial");
                    App.StartTerminal(new TerminalOptions { Serial = a });
                    App.Set("cmbCommPort", b);
                    ConnectAndAsk();
                }
                finally
                {
                    // The program lets go of its port before socat is killed and the pty ends
                    // vanish.
                    App.Click("btnDisconnect");
                    socat.Kill();
                    socat.WaitForExit();
                    App.Choose("Ethernet");
                    Directory.Delete(dir, true);
                }
            }
        }

        [Fact]
        public void UsbByDeviceTypeAndByAutoDetect()
        {
            // The same USB terminal is used both times; only the program's device type changes.
            // Both the named type and auto-detect must find it.
            foreach (string type in new[] { "iSC350", "auto-detect" })
            {
                App.Choose("USB");
                App.StartTerminal(new TerminalOptions { Usb = "0B00:0073" });
                App.Set("cmbUSBDeviceType", type);
                ConnectAndAsk();
            }
            App.Choose("Ethernet");
        }

        [Fact]
        public void ConnectWithNothingListeningSaysItFailed()
        {
            App.Choose("Ethernet");
            // A fresh free port has no listener, so an Ethernet connect there has to fail and
            // trace the error.
            App.Address("127.0.0.1", FreePort());
            App.Clear();
            App.Click("btnConnect");
            Assert.Contains("[ERROR] Connect failed (interface 0)", App.Trace);

            // A USB device type that no running terminal matches gives the second error. No
            // success line may be logged, and the controls must stay ready for another try.
            App.Choose("USB");
            App.Set("cmbUSBDeviceType", "iSC250");
            App.Click("btnConnect");
            Assert.Contains("[ERROR] Connect failed (interface 2): no USB terminal 0B00_0062", App.Trace);
            Assert.DoesNotContain("Connect call successful", App.Log);
            Assert.True(Enabled("btnConnect") && !Enabled("btnDisconnect"));
            App.Choose("Ethernet");
        }
    }
}

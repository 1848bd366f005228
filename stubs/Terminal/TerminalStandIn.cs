// Stand-in for an RBA payment terminal (a device): the plain stand-in the sample program talks to through the RBA SDK stand-in.
// It listens, connects out, or talks over TLS, a serial line or a USB rendezvous file; frames are STX body ETX LRC, answered ACK/NAK.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace Terminal
{
    /// <summary>
    /// Options of the terminal stand-in, as given on its command line.
    /// </summary>
    public class TerminalOptions
    {
        /// <summary>Port to listen on (0 = a free one).</summary>
        public int Port = 12000;
        /// <summary>Host to connect out to (a program in server mode), or null to listen.</summary>
        public string ConnectHost;
        /// <summary>Port to connect out to.</summary>
        public int ConnectPort;
        /// <summary>PEM certificate file for TLS, or null.</summary>
        public string TlsCert;
        /// <summary>PEM private key file for TLS, or null.</summary>
        public string TlsKey;
        /// <summary>Serial device (one end of a socat pty pair), or null.</summary>
        public string Serial;
        /// <summary>USB vendor:product in hex (e.g. 0B00:0073), or null.</summary>
        public string Usb;

        /// <summary>
        /// Reads the options from the command line; throws ArgumentException on a bad one.
        /// </summary>
        public static TerminalOptions Parse(string[] args)
        {
            TerminalOptions o = new TerminalOptions();
            for (int i = 0; i < args.Length; i++)
            {
                Func<string> next = () => ++i < args.Length ? args[i] : throw new ArgumentException(args[i - 1] + " needs a value");
                switch (args[i])
                {
                    case "--port": o.Port = int.Parse(next()); break;
                    case "--connect":
                        string hp = next();
                        int colon = hp.LastIndexOf(':');
                        if (colon < 1) throw new ArgumentException("--connect HOST:PORT");
                        o.ConnectHost = hp.Substring(0, colon);
                        o.ConnectPort = int.Parse(hp.Substring(colon + 1));
                        break;
                    case "--tls": o.TlsCert = next(); o.TlsKey = next(); break;
                    case "--serial": o.Serial = next(); break;
                    case "--usb": o.Usb = next(); break;
                    default: throw new ArgumentException("unknown option " + args[i]);
                }
            }
            return o;
        }
    }

    /// <summary>
    /// A file the program stored with message 62.
    /// </summary>
    public class StoredFile
    {
        /// <summary>Name it is stored under.</summary>
        public string Name;
        /// <summary>Its bytes.</summary>
        public byte[] Data;
        /// <summary>True for a package (62 application-file flag 0), false for a plain file.</summary>
        public bool IsPackage;
    }

    /// <summary>
    /// The terminal stand-in: one link at a time, its state in memory, answers from that state, cardholder actions from Execute.
    /// </summary>
    public partial class TerminalStandIn
    {
        private const byte STX = 0x02, ETX = 0x03, ACK = 0x06, NAK = 0x15;
        private const char FS = (char)0x1C, GS = (char)0x1D;
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        private readonly TerminalOptions options;
        private readonly object stateLock = new object();
        private readonly object writeLock = new object();
        private readonly BlockingCollection<string> outbox = new BlockingCollection<string>();
        private readonly BlockingCollection<byte> acks = new BlockingCollection<byte>();
        private readonly List<string> frames = new List<string>();
        private TcpListener listener;
        private X509Certificate2 certificate;
        private volatile bool stopping;
        private volatile Link current;
        private Thread linkThread, sendThread;
        private string usbFile;

        /// <summary>Where it prints frames, screens and results (the console by default).</summary>
        public TextWriter Out = Console.Out;

        /// <summary>
        /// Makes a terminal stand-in with the given options; Start opens it.
        /// </summary>
        public TerminalStandIn(TerminalOptions options)
        {
            this.options = options;
        }

        /// <summary>The port it listens on (the actual one when started with port 0); 0 when it connects out or uses a serial line.</summary>
        public int Port { get; private set; }

        /// <summary>True while a link is up.</summary>
        public bool Connected => current != null;

        /// <summary>Every frame body it got and handled, FS shown as [FS], oldest first.</summary>
        public IList<string> ReceivedFrames { get { lock (frames) return frames.ToList(); } }

        /// <summary>
        /// Opens it: loads the TLS certificate, starts listening (or connecting, or the serial line) and the sender.
        /// </summary>
        public void Start()
        {
            if (options.TlsCert != null)
                certificate = RBA_SDK.Link.LoadCertificate(options.TlsCert, options.TlsKey);
            if (options.Serial == null && options.ConnectHost == null)
            {
                // This listens on loopback only, where a real device takes connections on its
                // network address. With --usb the port is a free one, and it is announced through
                // the rendezvous file.
                listener = new TcpListener(IPAddress.Loopback, options.Usb != null ? 0 : options.Port);
                listener.Start();
                Port = ((IPEndPoint)listener.LocalEndpoint).Port;
                Print("Listening on 127.0.0.1:" + Port + (certificate != null ? " (TLS)" : ""));
                if (options.Usb != null)
                {
                    string[] ids = options.Usb.Split(':');
                    string dir = Path.Combine(Path.GetTempPath(), "rba_sdk_usb");
                    Directory.CreateDirectory(dir);
                    usbFile = Path.Combine(dir, Convert.ToUInt16(ids[0], 16).ToString("X4") + "_" + Convert.ToUInt16(ids[1], 16).ToString("X4"));
                    File.WriteAllText(usbFile, Port.ToString());
                    Print("USB device " + Path.GetFileName(usbFile) + " presented");
                }
            }
            sendThread = new Thread(SendLoop) { IsBackground = true, Name = "terminal sender" };
            sendThread.Start();
            linkThread = new Thread(LinkLoop) { IsBackground = true, Name = "terminal link" };
            linkThread.Start();
        }

        /// <summary>
        /// Closes it: stops listening, ends the link, removes the USB rendezvous file.
        /// </summary>
        public void Stop()
        {
            if (stopping)
                return;
            stopping = true;
            if (listener != null)
            {
                using (TcpClient wake = new TcpClient())
                    wake.Connect(IPAddress.Loopback, Port); // wakes the accepting thread
                listener.Stop();
            }
            current?.Close();
            outbox.CompleteAdding();
            if (usbFile != null && File.Exists(usbFile))
                File.Delete(usbFile);
            linkThread?.Join(2000);
            sendThread?.Join(2000);
        }

        /// <summary>
        /// Waits until a frame with the given message code (e.g. "24" or "33.04") has arrived, counting from frame number from.
        /// </summary>
        public bool WaitForFrame(string code, int timeoutMs, int from = 0)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            do
            {
                if (ReceivedFrames.Skip(from).Any(f => f.StartsWith(code + ".")))
                    return true;
                Thread.Sleep(20);
            }
            while (DateTime.Now < end);
            return false;
        }

        /// <summary>
        /// One open link: its input and output streams and what to close with it.
        /// </summary>
        private sealed class Link
        {
            public Stream In, Out;
            public string Address = "127.0.0.1";
            public List<IDisposable> Owned = new List<IDisposable>();

            public void Close()
            {
                foreach (IDisposable d in Owned)
                {
                    try { d.Dispose(); } catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// Opens one link after another until stopped, serving each until it ends.
        /// </summary>
        private void LinkLoop()
        {
            while (!stopping)
            {
                Link link = null;
                try
                {
                    link = Open();
                    if (link != null && !stopping)
                    {
                        current = link;
                        Print("Link up");
                        Serve(link);
                        Print("Link down");
                    }
                }
                catch (Exception ex)
                {
                    if (!stopping) // Stop's wake-up connection fails the TLS handshake: not a link going down
                        Print("Link down: " + ex.Message);
                }
                finally
                {
                    current = null;
                    link?.Close();
                }
                if (!stopping && (link == null || options.Serial != null))
                    Thread.Sleep(250);
            }
        }

        /// <summary>
        /// Opens the next link the options ask for: accepted, connected out (retrying), or the serial device.
        /// </summary>
        private Link Open()
        {
            Link link = new Link();
            if (options.Serial != null)
            {
                link.In = new FileStream(options.Serial, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
                link.Out = new FileStream(options.Serial, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
                link.Owned.AddRange(new IDisposable[] { link.In, link.Out });
                Print("Serial line " + options.Serial + " open");
                return link;
            }
            TcpClient client;
            if (options.ConnectHost != null)
            {
                IPAddress address = options.ConnectHost == "localhost" ? IPAddress.Loopback : IPAddress.Parse(options.ConnectHost);
                if (!IPAddress.IsLoopback(address))
                    throw new InvalidOperationException("only loopback addresses are allowed");
                client = new TcpClient();
                try
                {
                    client.Connect(address, options.ConnectPort);
                }
                catch (SocketException)
                {
                    client.Close();
                    return null;
                }
                Print("Connected to " + address + ":" + options.ConnectPort);
            }
            else
            {
                client = listener.AcceptTcpClient();
                Print("Accepted " + client.Client.RemoteEndPoint);
            }
            link.Owned.Add(client);
            link.Address = ((IPEndPoint)client.Client.LocalEndPoint).Address.ToString();
            Stream stream = client.GetStream();
            if (certificate != null)
            {
                SslStream ssl = new SslStream(stream, false, (s, c, ch, e) => true);
                if (options.ConnectHost != null)
                {
                    ssl.AuthenticateAsClient("localhost", new X509CertificateCollection { certificate }, SslProtocols.Tls12, false);
                }
                else
                {
                    ssl.AuthenticateAsServer(certificate, false, SslProtocols.Tls12, false);
                }
                link.Owned.Insert(0, ssl);
                stream = ssl;
                Print("TLS up");
            }
            link.In = stream;
            link.Out = stream;
            return link;
        }

        /// <summary>
        /// Reads frames from the link until it ends: ACK (or NAK on a bad LRC) each, then handles it; passes ACK/NAK bytes to the sender.
        /// </summary>
        private void Serve(Link link)
        {
            List<byte> body = new List<byte>();
            bool inFrame = false, wantLrc = false;
            byte[] buffer = new byte[4096];
            int n;
            while (!stopping && (n = link.In.Read(buffer, 0, buffer.Length)) > 0)
            {
                for (int i = 0; i < n; i++)
                {
                    byte b = buffer[i];
                    if (wantLrc)
                    {
                        wantLrc = inFrame = false;
                        WriteBytes(link, new[] { Lrc(body) == b ? ACK : NAK });
                        if (Lrc(body) != b)
                        {
                            Print("Bad LRC, NAK sent");
                            continue;
                        }
                        string text = Latin1.GetString(body.ToArray());
                        Print("<< " + Visible(text));
                        try
                        {
                            lock (stateLock)
                            {
                                Handle(Parse(text));
                            }
                        }
                        catch (Exception ex)
                        {
                            Print("Could not handle it: " + ex.Message);
                        }
                        lock (frames)
                        {
                            frames.Add(Visible(text)); // after handling, so a test that saw it can act on it
                        }
                    }
                    else if (inFrame)
                    {
                        wantLrc = b == ETX;
                        if (!wantLrc)
                            body.Add(b);
                    }
                    else if (b == ACK || b == NAK)
                        acks.Add(b);
                    else if (b == STX)
                    {
                        inFrame = true;
                        body.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Writes bytes to the link, one writer at a time.
        /// </summary>
        private void WriteBytes(Link link, byte[] bytes)
        {
            lock (writeLock)
            {
                link.Out.Write(bytes, 0, bytes.Length);
                link.Out.Flush();
            }
        }

        /// <summary>
        /// Queues a frame body for the sender.
        /// </summary>
        private void Send(string body)
        {
            try
            {
                outbox.Add(body);
            }
            catch (InvalidOperationException)
            {
                Print("Not sent (stopped): " + Visible(body));
            }
        }

        /// <summary>
        /// Sends queued frames in order; waits for the ACK of each and sends again on NAK (up to 3 times).
        /// </summary>
        private void SendLoop()
        {
            foreach (string body in outbox.GetConsumingEnumerable())
            {
                Link link = current;
                if (link == null)
                {
                    Print("Not sent (no link): " + Visible(body));
                    continue;
                }
                byte[] data = Latin1.GetBytes(body);
                byte[] frame = new[] { STX }.Concat(data).Concat(new[] { ETX, Lrc(data) }).ToArray();
                Print(">> " + Visible(body));
                for (int attempt = 0; attempt <= 3; attempt++)
                {
                    while (acks.TryTake(out _))
                    {
                    }
                    try
                    {
                        WriteBytes(link, frame);
                    }
                    catch (Exception ex)
                    {
                        Print("Send failed: " + ex.Message);
                        break;
                    }
                    if (!acks.TryTake(out byte answer, 3000))
                    {
                        Print("No ACK");
                        break;
                    }
                    if (answer == ACK)
                        break;
                    Print("NAK, sending again");
                }
            }
        }

        /// <summary>
        /// The LRC of a frame body: XOR of its bytes and ETX.
        /// </summary>
        private static byte Lrc(IEnumerable<byte> body)
        {
            return body.Aggregate(ETX, (lrc, x) => (byte)(lrc ^ x));
        }

        /// <summary>
        /// Shows control characters of a frame body as [FS] and [GS].
        /// </summary>
        private static string Visible(string text)
        {
            return text.Replace(FS.ToString(), "[FS]").Replace(GS.ToString(), "[GS]");
        }

        /// <summary>
        /// Prints one line.
        /// </summary>
        private void Print(string line)
        {
            TextWriter w = Out;
            if (w == null)
                return;
            lock (w)
            {
                w.WriteLine(line);
                w.Flush();
            }
        }
    }
}

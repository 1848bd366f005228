// Stand-in for Ingenico's RBA SDK (assembly RBA_SDK_CS), written from the sample program's calls.
// The link to the terminal: TCP/IP (own connection or a socket the program accepted), TLS over either, a serial line,
// or the USB rendezvous file; frames are STX body ETX LRC, each answered ACK (or NAK on a bad LRC).

using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;

namespace RBA_SDK
{
    /// <summary>
    /// One open link to the terminal, with the thread that reads its frames.
    /// </summary>
    internal sealed class Link
    {
        private const byte STX = 0x02, ETX = 0x03, ACK = 0x06, NAK = 0x15;

        /// <summary>Maps bytes to chars one to one.</summary>
        internal static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        private readonly Stream stream;
        private readonly IDisposable owner;
        private readonly object writeLock = new object();
        private readonly object sendLock = new object();
        private readonly AutoResetEvent answered = new AutoResetEvent(false);
        private volatile int answer;
        private volatile bool closed;

        /// <summary>What the link is, for the trace.</summary>
        internal readonly string Name;

        private Link(Stream stream, IDisposable owner, string name)
        {
            this.stream = stream;
            this.owner = owner;
            Name = name;
        }

        #region opening

        /// <summary>
        /// Opens the link the settings describe; throws when it cannot.
        /// </summary>
        internal static Link Open(SETTINGS_COMMUNICATION settings, string certFile, string keyFile, bool serverMode, int connectTimeout, int sendTimeout)
        {
            switch (settings.interface_id)
            {
                case 0:
                case 5:
                    {
                        bool adopted = settings.ip_config.SocketDescriptor > 0;
                        Socket socket = adopted ? Adopt(settings.ip_config.SocketDescriptor)
                            : Dial(settings.ip_config.IP, int.Parse(settings.ip_config.Port), connectTimeout);
                        string name = adopted ? "accepted socket " + settings.ip_config.SocketDescriptor
                            : settings.ip_config.IP + ":" + settings.ip_config.Port;
                        NetworkStream network = new NetworkStream(socket, !adopted);
                        IDisposable release = adopted ? new Adopted(socket) : null;
                        if (settings.interface_id == 0)
                        {
                            return new Link(network, release, "TCP/IP " + name);
                        }
                        bool server = adopted && serverMode;
                        try
                        {
                            return new Link(Secure(network, server, settings.ip_config.IP, certFile, keyFile, connectTimeout), release,
                                "TLS " + (server ? "server" : "client") + " " + name);
                        }
                        catch (Exception)
                        {
                            network.Dispose();
                            if (release != null)
                            {
                                release.Dispose();
                            }
                            throw;
                        }
                    }
                case 1:
                    {
                        RS232_CONFIG rs = settings.rs232_config;
                        SerialPort port = new SerialPort(rs.ComPort, (int)rs.BaudRate, (Parity)rs.Parity, (int)rs.DataBits, rs.StopBits == 2 ? StopBits.Two : StopBits.One);
                        port.Handshake = (Handshake)rs.FlowControl;
                        port.ReadTimeout = 200;
                        port.WriteTimeout = sendTimeout;
                        try
                        {
                            port.Open();
                        }
                        catch (IOException)
                        {
                            // Mono's SerialPort sets the DTR line, which a pseudo-terminal (a socat pair) refuses after the
                            // line settings are made: use the device as it is.
                            return new Link(new DeviceStream(rs.ComPort), null, "serial device " + rs.ComPort);
                        }
                        return new Link(port.BaseStream, port, "serial " + rs.ComPort + " " + rs.BaudRate);
                    }
                case 2:
                    {
                        // The USB HID settings reach no USB device here. Without autoDetect, the
                        // file name is the vendor and product ids in four hex digits each (vendor
                        // 1, product 2 gives "0001_0002"); with autoDetect, it is the first file
                        // by ordinal name. The file's text is a TCP port, and the link dials it on
                        // loopback. The real SDK opens the USB HID terminal itself.
                        string folder = Path.Combine(Path.GetTempPath(), "rba_sdk_usb");
                        string file = settings.usbhid_config.autoDetect != 0
                            ? (Directory.Exists(folder) ? Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault() : null)
                            : Path.Combine(folder, settings.usbhid_config.vendor_id.ToString("X4") + "_" + settings.usbhid_config.product_id.ToString("X4"));
                        if (file == null || !File.Exists(file))
                        {
                            throw new IOException("no USB terminal " + (settings.usbhid_config.autoDetect != 0 ? "found" : Path.GetFileName(file)));
                        }
                        int usbPort = int.Parse(File.ReadAllText(file).Trim());
                        Socket socket = Dial(IPAddress.Loopback.ToString(), usbPort, connectTimeout);
                        return new Link(new NetworkStream(socket, true), null, "USB " + Path.GetFileName(file).Replace('_', ':'));
                    }
                default:
                    throw new ArgumentException("unknown interface_id " + settings.interface_id);
            }
        }

        /// <summary>
        /// Connects a TCP socket within the time-out.
        /// </summary>
        private static Socket Dial(string host, int port, int timeout)
        {
            IPAddress address;
            if (!IPAddress.TryParse(host, out address))
            {
                address = Dns.GetHostAddresses(host).First();
            }
            Socket socket = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            IAsyncResult pending = socket.BeginConnect(new IPEndPoint(address, port), null, null);
            if (!pending.AsyncWaitHandle.WaitOne(timeout))
            {
                socket.Close();
                throw new TimeoutException("no connection to " + host + ":" + port + " within " + timeout + " ms");
            }
            socket.EndConnect(pending);
            socket.NoDelay = true;
            return socket;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int getsockopt(int fd, int level, int name, ref int value, ref int length);

        /// <summary>
        /// Makes a Socket over the descriptor of a socket the program accepted (under Mono, Socket.Handle is the file
        /// descriptor, and only descriptors of sockets Mono made are usable, so it is not duplicated).
        /// </summary>
        private static Socket Adopt(int descriptor)
        {
            int domain = 0, length = sizeof(int);
            if (getsockopt(descriptor, 1, 39, ref domain, ref length) != 0) // SOL_SOCKET, SO_DOMAIN
            {
                throw new IOException("descriptor " + descriptor + " is not a socket (errno " + Marshal.GetLastWin32Error() + ")");
            }
            byte[] information = new byte[24]; // Mono's layout: family, type, protocol, isBound (int32 each), handle (int64)
            BitConverter.GetBytes((int)(domain == 10 ? AddressFamily.InterNetworkV6 : AddressFamily.InterNetwork)).CopyTo(information, 0);
            BitConverter.GetBytes((int)SocketType.Stream).CopyTo(information, 4);
            BitConverter.GetBytes((int)ProtocolType.Tcp).CopyTo(information, 8);
            BitConverter.GetBytes(1).CopyTo(information, 12);
            BitConverter.GetBytes((long)descriptor).CopyTo(information, 16);
            return new Socket(new SocketInformation { Options = SocketInformationOptions.Connected, ProtocolInformation = information });
        }

        /// <summary>
        /// Ends our use of the program's socket without closing it: the program owns and closes it.
        /// </summary>
        private sealed class Adopted : IDisposable
        {
            private readonly Socket socket;

            public Adopted(Socket socket)
            {
                this.socket = socket;
            }

            public void Dispose()
            {
                try
                {
                    socket.Shutdown(SocketShutdown.Both);
                }
                catch (SocketException)
                {
                    // the peer is gone already
                }
                SafeHandle handle = typeof(Socket).GetField("m_Handle", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(socket) as SafeHandle; // Mono's
                if (handle != null)
                {
                    handle.SetHandleAsInvalid();
                }
            }
        }

        /// <summary>
        /// Wraps the stream in TLS: as server with our certificate, or as client accepting the terminal's certificate.
        /// </summary>
        private static Stream Secure(NetworkStream network, bool server, string host, string certFile, string keyFile, int timeout)
        {
            X509Certificate2 certificate = string.IsNullOrEmpty(certFile) || string.IsNullOrEmpty(keyFile) ? null : LoadCertificate(certFile, keyFile);
            SslStream ssl = new SslStream(network, false, (sender, cert, chain, errors) => true);
            network.ReadTimeout = timeout;
            network.WriteTimeout = timeout;
            if (server)
            {
                if (certificate == null)
                {
                    throw new ArgumentException("TLS server mode needs ATTR_ID_DEVICE_SSL_CERT and ATTR_ID_DEVICE_SSL_KEY");
                }
                ssl.AuthenticateAsServer(certificate, false, SslProtocols.Tls12, false);
            }
            else
            {
                X509CertificateCollection mine = new X509CertificateCollection();
                if (certificate != null)
                {
                    mine.Add(certificate);
                }
                ssl.AuthenticateAsClient(string.IsNullOrEmpty(host) ? "terminal" : host, mine, SslProtocols.Tls12, false);
            }
            network.ReadTimeout = Timeout.Infinite;
            return ssl;
        }

        /// <summary>
        /// Reads a PEM certificate (chain) and PEM private key and makes the certificate with its key the framework can use.
        /// </summary>
        internal static X509Certificate2 LoadCertificate(string certFile, string keyFile)
        {
            X509CertificateEntry[] chain = ReadPem(certFile).OfType<Org.BouncyCastle.X509.X509Certificate>().Select(c => new X509CertificateEntry(c)).ToArray();
            AsymmetricKeyParameter key = ReadPem(keyFile).Concat(ReadPem(certFile))
                .Select(o => o is AsymmetricCipherKeyPair ? ((AsymmetricCipherKeyPair)o).Private : o as AsymmetricKeyParameter)
                .FirstOrDefault(k => k != null && k.IsPrivate);
            if (chain.Length == 0 || key == null)
            {
                throw new ArgumentException("no certificate in " + certFile + " or no private key in " + keyFile);
            }
            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry("rba", new AsymmetricKeyEntry(key), chain);
            using (MemoryStream pfx = new MemoryStream())
            {
                const string password = "rba";
                store.Save(pfx, password.ToCharArray(), new SecureRandom());
                return new X509Certificate2(pfx.ToArray(), password, X509KeyStorageFlags.Exportable);
            }
        }

        /// <summary>
        /// The objects of a PEM file.
        /// </summary>
        private static object[] ReadPem(string file)
        {
            using (StreamReader text = new StreamReader(file))
            {
                PemReader pem = new PemReader(text);
                return Enumerable.Range(0, int.MaxValue).Select(i => pem.ReadObject()).TakeWhile(o => o != null).ToArray();
            }
        }

        /// <summary>
        /// A character device (the pseudo-terminal of a socat pair) read and written through libc; reads wait at most
        /// 200 ms so that Close is noticed.
        /// </summary>
        private sealed class DeviceStream : Stream
        {
            [StructLayout(LayoutKind.Sequential)]
            private struct PollFd
            {
                public int fd;
                public short events;
                public short revents;
            }

            [DllImport("libc", SetLastError = true)]
            private static extern int open(string path, int flags);

            [DllImport("libc", SetLastError = true)]
            private static extern int close(int fd);

            [DllImport("libc", SetLastError = true)]
            private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);

            [DllImport("libc", SetLastError = true)]
            private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

            [DllImport("libc", SetLastError = true)]
            private static extern int poll(PollFd[] fds, uint count, int timeout);

            private readonly object readLock = new object();
            private readonly object writeLock = new object();
            private int fd;

            public DeviceStream(string path)
            {
                fd = open(path, 2 | 0x100); // O_RDWR | O_NOCTTY
                if (fd < 0)
                {
                    throw new IOException("cannot open " + path + " (errno " + Marshal.GetLastWin32Error() + ")");
                }
            }

            public override int Read(byte[] buffer, int offset, int count)
            {
                lock (readLock)
                {
                    if (fd < 0)
                    {
                        return 0;
                    }
                    PollFd[] wait = { new PollFd { fd = fd, events = 1 } }; // POLLIN
                    if (poll(wait, 1, 200) <= 0)
                    {
                        throw new TimeoutException();
                    }
                    byte[] chunk = new byte[count];
                    long got = read(fd, chunk, (IntPtr)count).ToInt64();
                    if (got <= 0)
                    {
                        throw new IOException("device closed (errno " + Marshal.GetLastWin32Error() + ")");
                    }
                    Array.Copy(chunk, 0, buffer, offset, (int)got);
                    return (int)got;
                }
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                byte[] rest = buffer.Skip(offset).Take(count).ToArray();
                lock (writeLock)
                {
                    while (rest.Length > 0)
                    {
                        long done = fd < 0 ? -1 : write(fd, rest, (IntPtr)rest.Length).ToInt64();
                        if (done <= 0)
                        {
                            throw new IOException("write failed (errno " + Marshal.GetLastWin32Error() + ")");
                        }
                        rest = rest.Skip((int)done).ToArray();
                    }
                }
            }

            protected override void Dispose(bool disposing)
            {
                lock (readLock)
                {
                    lock (writeLock)
                    {
                        if (fd >= 0)
                        {
                            close(fd);
                            fd = -1;
                        }
                    }
                }
                base.Dispose(disposing);
            }

            public override bool CanRead => true;
            public override bool CanWrite => true;
            public override bool CanSeek => false;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();
        }

        #endregion

        #region frames

        /// <summary>
        /// Starts the thread that reads frames: each good frame goes to onFrame (on that thread), the end of the
        /// link that we did not close goes to onLost.
        /// </summary>
        internal void Start(Action<string> onFrame, Action<Link, string> onLost, Action<string> trace)
        {
            Thread reader = new Thread(() => ReadLoop(onFrame, onLost, trace)) { IsBackground = true, Name = "RBA_SDK reader" };
            reader.Start();
        }

        private void ReadLoop(Action<string> onFrame, Action<Link, string> onLost, Action<string> trace)
        {
            byte[] buffer = new byte[4096];
            MemoryStream body = new MemoryStream();
            int state = 0; // 0 between frames, 1 in the body, 2 LRC next
            byte lrc = 0;
            string reason = "closed by the terminal";
            try
            {
                while (!closed)
                {
                    int count;
                    try
                    {
                        count = stream.Read(buffer, 0, buffer.Length);
                    }
                    catch (TimeoutException)
                    {
                        continue; // serial line: read again, to notice Close
                    }
                    if (count <= 0)
                    {
                        break;
                    }
                    for (int i = 0; i < count; i++)
                    {
                        byte b = buffer[i];
                        if (state == 0)
                        {
                            if (b == STX)
                            {
                                body.SetLength(0);
                                lrc = 0;
                                state = 1;
                            }
                            else if (b == ACK || b == NAK)
                            {
                                trace(b == ACK ? "ACK received" : "NAK received");
                                answer = b;
                                answered.Set();
                            }
                        }
                        else if (state == 1)
                        {
                            lrc ^= b;
                            if (b == ETX)
                            {
                                state = 2;
                            }
                            else
                            {
                                body.WriteByte(b);
                            }
                        }
                        else
                        {
                            state = 0;
                            string text = Latin1.GetString(body.ToArray());
                            bool good = b == lrc;
                            Write(new[] { good ? ACK : NAK });
                            int code = Frame.ParseCode(text).Key;
                            trace((good ? "ACK sent for " : "NAK sent (bad LRC) for ") + (code < 0 ? "a frame" : Frame.CodeText(code) + "."));
                            if (good)
                            {
                                onFrame(text);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                reason = e.Message;
            }
            if (!closed)
            {
                onLost(this, reason);
            }
        }

        /// <summary>
        /// Sends one frame and waits for its ACK; sends again on NAK or silence, 3 times at most.
        /// </summary>
        internal bool Send(string text, int ackTimeout, Action<string> trace)
        {
            byte[] body = Latin1.GetBytes(text);
            byte[] frame = new byte[body.Length + 3];
            frame[0] = STX;
            body.CopyTo(frame, 1);
            frame[body.Length + 1] = ETX;
            byte lrc = ETX;
            foreach (byte b in body)
            {
                lrc ^= b;
            }
            frame[body.Length + 2] = lrc;
            lock (sendLock)
            {
                for (int attempt = 1; attempt <= 3 && !closed; attempt++)
                {
                    answered.Reset();
                    answer = 0;
                    if (!Write(frame))
                    {
                        return false;
                    }
                    if (answered.WaitOne(ackTimeout) && answer == ACK)
                    {
                        return true;
                    }
                    trace((answer == NAK ? "NAK" : "no ACK") + ", attempt " + attempt + " of 3");
                }
            }
            return false;
        }

        private bool Write(byte[] bytes)
        {
            try
            {
                lock (writeLock)
                {
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Flush();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Closes the link; the reader thread ends without reporting it.
        /// </summary>
        internal void Close()
        {
            closed = true;
            answered.Set();
            foreach (IDisposable part in new IDisposable[] { stream, owner })
            {
                try
                {
                    if (part != null)
                    {
                        part.Dispose();
                    }
                }
                catch (Exception)
                {
                    // already gone
                }
            }
        }

        #endregion
    }
}

// Stand-in for Ingenico's RBA SDK (assembly RBA_SDK_CS), written from the sample program's calls.
// The static API: request and response parameters, tag parameters, messages, connection, trace and callbacks.

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace RBA_SDK
{
    /// <summary>
    /// Talks RBA with a payment terminal.
    /// </summary>
    public static class RBA_API
    {
        /// <summary>Receives the messages the terminal sends on its own, on an SDK thread.</summary>
        public static PinpadHandler pinpadHandler;

        /// <summary>Receives the SDK's trace.</summary>
        public static LogHandler logHandler;

        /// <summary>Receives battery reports below the threshold.</summary>
        public static BatteryLevelHandler batterylevelHandler;

        private const char FS = '\x1C';

        /// <summary>The 62 field that carries the file's content, in Base64 (the P62_ request fields are 6201 to 6207).</summary>
        internal const int FileContentField = 6208;

        /// <summary>Messages the terminal answers at once: ProcessMessage waits for the answer.</summary>
        private static readonly HashSet<int> answeredAtOnce = new HashSet<int> { 0, 1, 4, 7, 8, 10, 15, 28, 29, 34, 60, 61, 62, 65, 90, 3301, 3310 };

        private static readonly object sync = new object();
        private static readonly List<KeyValuePair<int, string>> requestParams = new List<KeyValuePair<int, string>>();
        private static readonly List<KeyValuePair<int, string>> responseParams = new List<KeyValuePair<int, string>>();
        private static readonly Dictionary<int, List<KeyValuePair<int, byte[]>>> requestTags = new Dictionary<int, List<KeyValuePair<int, byte[]>>>();
        private static readonly Dictionary<int, List<KeyValuePair<int, byte[]>>> responseTags = new Dictionary<int, List<KeyValuePair<int, byte[]>>>();
        private static readonly Dictionary<ATTRIBUTE_ID, string> attributes = new Dictionary<ATTRIBUTE_ID, string>();

        private static readonly object linkLock = new object();
        private static volatile Link link;
        private static readonly List<Waiter> waiters = new List<Waiter>();
        private static readonly BlockingCollection<Frame> unsolicited = new BlockingCollection<Frame>();
        private static Thread dispatcher;

        private static SETTINGS_COMM_TIMEOUTS timeouts = new SETTINGS_COMM_TIMEOUTS { ConnectTimeout = 5000, ReceiveTimeout = 5000, SendTimeout = 5000 };
        private static LOG_LEVEL logLevel = LOG_LEVEL.LOG_LEVEL_DEFAULT;
        private static int batteryThreshold;
        private static RbaDisconnectedHandler disconnected;
        private static bool initialized;

        #region set up

        /// <summary>
        /// Readies the SDK and starts the thread that hands unsolicited messages to pinpadHandler.
        /// </summary>
        public static ERROR_ID Initialize()
        {
            lock (linkLock)
            {
                if (dispatcher == null)
                {
                    dispatcher = new Thread(Dispatch) { IsBackground = true, Name = "RBA_SDK dispatcher" };
                    dispatcher.Start();
                }
                initialized = true;
            }
            Log(LOG_LEVEL.LOG_LEVEL_INFO, "Initialized, version " + GetVersion());
            return ERROR_ID.SUCCESS;
        }

        /// <summary>
        /// Closes the link, if any; Initialize must be called again before Connect.
        /// </summary>
        public static ERROR_ID Shutdown()
        {
            if (link != null)
            {
                Disconnect();
            }
            initialized = false;
            Log(LOG_LEVEL.LOG_LEVEL_INFO, "Shutdown");
            return ERROR_ID.SUCCESS;
        }

        /// <summary>
        /// The SDK's version.
        /// </summary>
        public static string GetVersion()
        {
            return typeof(RBA_API).Assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// How much trace goes to logHandler: ERROR only errors, DEFAULT/INFO also connects and frames, DEBUG also
        /// message handling, TRACE everything (ACK/NAK too).
        /// </summary>
        public static void SetDefaultLogLevel(LOG_LEVEL level)
        {
            logLevel = level;
        }

        /// <summary>
        /// Time-outs (ms) for connecting, waiting for an ACK and waiting for an answer.
        /// </summary>
        public static ERROR_ID SetCommTimeouts(SETTINGS_COMM_TIMEOUTS commTimeouts)
        {
            timeouts = commTimeouts;
            return ERROR_ID.SUCCESS;
        }

        /// <summary>
        /// Keeps an attribute (TLS certificate and key files, TLS server mode, ...).
        /// </summary>
        public static ERROR_ID SetAttribute(ATTRIBUTE_ID attribute, string value)
        {
            lock (sync)
            {
                attributes[attribute] = value ?? "";
            }
            return ERROR_ID.SUCCESS;
        }

        /// <summary>
        /// Battery reports with a level below this percentage go to batterylevelHandler.
        /// </summary>
        public static ERROR_ID SetBatteryNotifyThreshold(int level)
        {
            batteryThreshold = level;
            return ERROR_ID.SUCCESS;
        }

        /// <summary>
        /// The callback run (on an SDK thread) when the terminal closes the link.
        /// </summary>
        public static ERROR_ID SetNotifyRbaDisconnected(RbaDisconnectedHandler callback)
        {
            disconnected = callback;
            return ERROR_ID.SUCCESS;
        }

        #endregion

        #region connection

        /// <summary>
        /// Opens the link: interface 0 TCP/IP (to IP:Port, or the accepted socket ip_config.SocketDescriptor),
        /// 1 serial line, 2 USB, 5 TLS over TCP/IP.
        /// </summary>
        public static ERROR_ID Connect(SETTINGS_COMMUNICATION settings)
        {
            if (!initialized)
            {
                Log(LOG_LEVEL.LOG_LEVEL_ERROR, "Connect: not initialized");
                return ERROR_ID.ERR_NOT_INITIALIZED;
            }
            if (link != null)
            {
                Log(LOG_LEVEL.LOG_LEVEL_ERROR, "Connect: already connected");
                return ERROR_ID.ERR_USER_ALREADY_CONNECTED;
            }
            string cert, key, server;
            lock (sync)
            {
                attributes.TryGetValue(ATTRIBUTE_ID.ATTR_ID_DEVICE_SSL_CERT, out cert);
                attributes.TryGetValue(ATTRIBUTE_ID.ATTR_ID_DEVICE_SSL_KEY, out key);
                attributes.TryGetValue(ATTRIBUTE_ID.ATTR_ID_DEVICE_SSL_SERVER_MODE, out server);
            }
            Link opened;
            try
            {
                opened = Link.Open(settings, cert, key, server == "Y", Milliseconds(timeouts.ConnectTimeout), Milliseconds(timeouts.SendTimeout));
            }
            catch (Exception e)
            {
                Log(LOG_LEVEL.LOG_LEVEL_ERROR, "Connect failed (interface " + settings.interface_id + "): " + e.Message);
                return ERROR_ID.ERR_CONNECT_FAILED;
            }
            lock (linkLock)
            {
                if (link != null)
                {
                    opened.Close();
                    return ERROR_ID.ERR_USER_ALREADY_CONNECTED;
                }
                link = opened;
            }
            opened.Start(Received, Lost, text => Log(LOG_LEVEL.LOG_LEVEL_TRACE, text));
            Log(LOG_LEVEL.LOG_LEVEL_INFO, "Connected: " + opened.Name);
            return ERROR_ID.SUCCESS;
        }

        /// <summary>
        /// Closes the link (the disconnect callback is not run).
        /// </summary>
        public static ERROR_ID Disconnect()
        {
            Link closing;
            lock (linkLock)
            {
                closing = link;
                link = null;
            }
            if (closing == null)
            {
                Log(LOG_LEVEL.LOG_LEVEL_ERROR, "Disconnect: not connected");
                return ERROR_ID.ERR_NOT_CONNECTED;
            }
            closing.Close();
            ReleaseWaiters();
            Log(LOG_LEVEL.LOG_LEVEL_INFO, "Disconnected: " + closing.Name);
            return ERROR_ID.SUCCESS;
        }

        /// <summary>
        /// Whether a link is open.
        /// </summary>
        public static CONNECTION_STATUS GetConnectionStatus()
        {
            return link != null ? CONNECTION_STATUS.eCS_CONNECTED : CONNECTION_STATUS.eCS_DISCONNECTED;
        }

        /// <summary>
        /// The reader found the link closed by the terminal (or broken).
        /// </summary>
        private static void Lost(Link lost, string reason)
        {
            lock (linkLock)
            {
                if (link != lost)
                {
                    return;
                }
                link = null;
            }
            lost.Close();
            ReleaseWaiters();
            Log(LOG_LEVEL.LOG_LEVEL_ERROR, "Link lost: " + lost.Name + ": " + reason);
            RbaDisconnectedHandler callback = disconnected;
            if (callback != null)
            {
                ThreadPool.QueueUserWorkItem(state => Run("disconnect callback", () => callback()));
            }
        }

        private static int Milliseconds(uint value)
        {
            return value == 0 ? 5000 : (int)Math.Min(value, int.MaxValue);
        }

        #endregion

        #region parameters

        /// <summary>
        /// Sets a request parameter (replaces its values).
        /// </summary>
        public static ERROR_ID SetParam(PARAMETER_ID parameter, string value)
        {
            if (parameter == PARAMETER_ID.P_ALL_PARAMS)
            {
                return ERROR_ID.ERR_INVALID_PARAMETER;
            }
            lock (sync)
            {
                requestParams.RemoveAll(p => p.Key == (int)parameter);
                requestParams.Add(new KeyValuePair<int, string>((int)parameter, value ?? ""));
            }
            return ERROR_ID.SUCCESS;
        }

        /// <summary>
        /// Adds one more value of a repeated request parameter.
        /// </summary>
        public static ERROR_ID AddParam(PARAMETER_ID parameter, string value)
        {
            if (parameter == PARAMETER_ID.P_ALL_PARAMS)
            {
                return ERROR_ID.ERR_INVALID_PARAMETER;
            }
            lock (sync)
            {
                requestParams.Add(new KeyValuePair<int, string>((int)parameter, value ?? ""));
            }
            return ERROR_ID.SUCCESS;
        }

        /// <summary>
        /// Returns and takes the next value of a parameter of the last frame received ("" when there is none).
        /// </summary>
        public static string GetParam(PARAMETER_ID parameter)
        {
            lock (sync)
            {
                int index = responseParams.FindIndex(p => p.Key == (int)parameter);
                if (index < 0)
                {
                    return "";
                }
                string value = responseParams[index].Value;
                responseParams.RemoveAt(index);
                return value;
            }
        }

        /// <summary>
        /// The length of the next value of a received parameter (0 when there is none).
        /// </summary>
        public static int GetParamLen(PARAMETER_ID parameter)
        {
            lock (sync)
            {
                int index = responseParams.FindIndex(p => p.Key == (int)parameter);
                return index < 0 ? 0 : responseParams[index].Value.Length;
            }
        }

        /// <summary>
        /// Clears one parameter, or with P_ALL_PARAMS every parameter and tag parameter.
        /// </summary>
        public static ERROR_ID ResetParam(PARAMETER_ID parameter)
        {
            lock (sync)
            {
                if (parameter == PARAMETER_ID.P_ALL_PARAMS)
                {
                    requestParams.Clear();
                    responseParams.Clear();
                    requestTags.Clear();
                    responseTags.Clear();
                }
                else
                {
                    requestParams.RemoveAll(p => p.Key == (int)parameter);
                    responseParams.RemoveAll(p => p.Key == (int)parameter);
                }
            }
            return ERROR_ID.SUCCESS;
        }

        /// <summary>
        /// Adds a tag to the next sending of a message.
        /// </summary>
        public static ERROR_ID AddTagParam(MESSAGE_ID message, int tag, byte[] data)
        {
            lock (sync)
            {
                List<KeyValuePair<int, byte[]>> tags;
                if (!requestTags.TryGetValue((int)message, out tags))
                {
                    requestTags[(int)message] = tags = new List<KeyValuePair<int, byte[]>>();
                }
                tags.Add(new KeyValuePair<int, byte[]>(tag, data ?? new byte[0]));
            }
            return ERROR_ID.SUCCESS;
        }

        /// <summary>
        /// Adds a tag whose data is the ASCII bytes of the text.
        /// </summary>
        public static ERROR_ID AddTagParam(MESSAGE_ID message, int tag, string data)
        {
            return AddTagParam(message, tag, Encoding.ASCII.GetBytes(data ?? ""));
        }

        /// <summary>
        /// The data length of the next tag received with the message (0 when there is none).
        /// </summary>
        public static int GetTagParamLen(MESSAGE_ID message)
        {
            lock (sync)
            {
                List<KeyValuePair<int, byte[]>> tags;
                return responseTags.TryGetValue((int)message, out tags) && tags.Count > 0 ? tags[0].Value.Length : 0;
            }
        }

        /// <summary>
        /// Takes the next tag received with the message: returns its id and gives its data (0 and no data when none is left).
        /// </summary>
        public static int GetTagParam(MESSAGE_ID message, out byte[] data)
        {
            lock (sync)
            {
                List<KeyValuePair<int, byte[]>> tags;
                if (!responseTags.TryGetValue((int)message, out tags) || tags.Count == 0)
                {
                    data = new byte[0];
                    return 0;
                }
                KeyValuePair<int, byte[]> tag = tags[0];
                tags.RemoveAt(0);
                data = tag.Value;
                return tag.Key;
            }
        }

        /// <summary>
        /// Makes a frame's fields the response parameters and its tags the received tags of its message.
        /// </summary>
        private static void TakeResponse(Frame frame)
        {
            lock (sync)
            {
                // a message's fields replace that message's earlier fields only (a field's message is its value / 100)
                responseParams.RemoveAll(p => p.Key / 100 == frame.Code || frame.Params.Any(f => f.Key / 100 == p.Key / 100));
                responseParams.AddRange(frame.Params);
                responseTags[frame.Code] = new List<KeyValuePair<int, byte[]>>(frame.Tags);
            }
        }

        #endregion

        #region messages

        /// <summary>
        /// Sends the message with the request parameters and tags set for it (then clears them); for a message the
        /// terminal answers at once, waits for the answer and makes its fields the response parameters.
        /// </summary>
        public static ERROR_ID ProcessMessage(MESSAGE_ID message)
        {
            int code = (int)message;
            if (message == MESSAGE_ID.M62_REQ)
            {
                AddFileContent();
            }
            StringBuilder body = new StringBuilder(Frame.CodeText(code)).Append('.');
            lock (sync)
            {
                List<KeyValuePair<int, byte[]>> tags;
                requestTags.TryGetValue(code, out tags);
                IEnumerable<string> fields = requestParams.Select(p => p.Key + "=" + p.Value)
                    .Concat((tags ?? new List<KeyValuePair<int, byte[]>>()).Select(t => "T" + t.Key.ToString("X") + "=" + Frame.Hex(t.Value)));
                body.Append(string.Join(FS.ToString(), fields));
                requestParams.Clear();
                requestTags.Remove(code);
            }
            return Exchange(code, body.ToString(), answeredAtOnce.Contains(code), "ProcessMessage " + Frame.CodeText(code) + ".");
        }

        /// <summary>
        /// 62: the content of the file that P62_NAME names goes with the message (a file that cannot be read goes without it).
        /// </summary>
        private static void AddFileContent()
        {
            string path;
            lock (sync)
            {
                path = requestParams.Where(p => p.Key == (int)PARAMETER_ID.P62_NAME).Select(p => p.Value).LastOrDefault();
            }
            try
            {
                string content = Convert.ToBase64String(File.ReadAllBytes(path));
                lock (sync)
                {
                    requestParams.Add(new KeyValuePair<int, string>(FileContentField, content));
                }
            }
            catch (Exception e)
            {
                Log(LOG_LEVEL.LOG_LEVEL_ERROR, "ProcessMessage 62.: cannot read \"" + path + "\": " + e.Message);
            }
        }

        /// <summary>
        /// Sends a message typed as text, [FS] and [GS] standing for 0x1C and 0x1D; with waitForResponse waits for
        /// the frame with the same code and makes its fields the response parameters.
        /// </summary>
        public static ERROR_ID SendCustomMessage(string message, bool waitForResponse)
        {
            string body = (message ?? "").Replace("[FS]", "\x1C").Replace("[GS]", "\x1D");
            int code = Frame.ParseCode(body).Key;
            if (code < 0)
            {
                Log(LOG_LEVEL.LOG_LEVEL_ERROR, "SendCustomMessage: no message code in \"" + message + "\"");
                return ERROR_ID.ERR_INVALID_PARAMETER;
            }
            return Exchange(code, body, waitForResponse, "SendCustomMessage " + Frame.CodeText(code) + ".");
        }

        /// <summary>
        /// Sends a frame and, when asked, waits for the frame with the same code.
        /// </summary>
        private static ERROR_ID Exchange(int code, string body, bool wait, string what)
        {
            Link current = link;
            if (current == null)
            {
                Log(LOG_LEVEL.LOG_LEVEL_ERROR, what + ": not connected");
                return ERROR_ID.ERR_NOT_CONNECTED;
            }
            Waiter waiter = null;
            if (wait)
            {
                waiter = new Waiter { Code = code };
                lock (waiters)
                {
                    waiters.Add(waiter);
                }
            }
            try
            {
                Log(LOG_LEVEL.LOG_LEVEL_INFO, "Sent: " + Frame.Printable(body));
                if (!current.Send(body, Milliseconds(timeouts.SendTimeout), text => Log(LOG_LEVEL.LOG_LEVEL_TRACE, text)))
                {
                    Log(LOG_LEVEL.LOG_LEVEL_ERROR, what + ": not acknowledged by the terminal");
                    return link == current ? ERROR_ID.ERR_SEND_FAILED : ERROR_ID.ERR_NOT_CONNECTED;
                }
                if (!wait)
                {
                    return ERROR_ID.SUCCESS;
                }
                int receiveTimeout = Milliseconds(timeouts.ReceiveTimeout);
                if (!waiter.Done.Wait(receiveTimeout))
                {
                    lock (sync)
                    {
                        responseParams.Clear();
                    }
                    Log(LOG_LEVEL.LOG_LEVEL_ERROR, what + ": no answer within " + receiveTimeout + " ms");
                    return ERROR_ID.ERR_RESPONSE_TIMEOUT;
                }
                if (waiter.Frame == null)
                {
                    Log(LOG_LEVEL.LOG_LEVEL_ERROR, what + ": link closed before the answer");
                    return ERROR_ID.ERR_NOT_CONNECTED;
                }
                TakeResponse(waiter.Frame);
                Log(LOG_LEVEL.LOG_LEVEL_DEBUG, what + ": answered");
                return ERROR_ID.SUCCESS;
            }
            finally
            {
                if (waiter != null)
                {
                    lock (waiters)
                    {
                        waiters.Remove(waiter);
                    }
                }
            }
        }

        /// <summary>
        /// A frame from the terminal (on the reader thread): the answer a ProcessMessage waits for, or an unsolicited one.
        /// </summary>
        private static void Received(string body)
        {
            Log(LOG_LEVEL.LOG_LEVEL_INFO, "Received: " + Frame.Printable(body));
            Frame frame = Frame.Parse(body);
            if (frame.Code < 0)
            {
                Log(LOG_LEVEL.LOG_LEVEL_ERROR, "Received a frame without a message code");
                return;
            }
            Waiter waiter;
            lock (waiters)
            {
                waiter = waiters.FirstOrDefault(w => w.Code == frame.Code && w.Frame == null);
                if (waiter != null)
                {
                    waiter.Frame = frame;
                }
            }
            if (waiter != null)
            {
                waiter.Done.Set();
            }
            else
            {
                unsolicited.Add(frame);
            }
        }

        /// <summary>
        /// The dispatcher thread: hands each unsolicited frame to pinpadHandler (and battery reports to batterylevelHandler).
        /// </summary>
        private static void Dispatch()
        {
            foreach (Frame frame in unsolicited.GetConsumingEnumerable())
            {
                TakeResponse(frame);
                if (frame.Code == (int)MESSAGE_ID.eM07_UNIT_DATA)
                {
                    ReportBattery(frame);
                }
                PinpadHandler handler = pinpadHandler;
                Log(LOG_LEVEL.LOG_LEVEL_DEBUG, "Unsolicited " + Frame.CodeText(frame.Code) + "." + (handler == null ? " (no pinpadHandler)" : " to pinpadHandler"));
                if (handler != null)
                {
                    Run("pinpadHandler", () => handler((MESSAGE_ID)frame.Code));
                }
            }
        }

        /// <summary>
        /// Calls batterylevelHandler when a battery report is below the threshold.
        /// </summary>
        private static void ReportBattery(Frame frame)
        {
            int level;
            string levelText = frame.Params.Where(p => p.Key == (int)PARAMETER_ID.ePA_RES_MOB_DEV_BATTERY_LEVEL).Select(p => p.Value).FirstOrDefault();
            BatteryLevelHandler handler = batterylevelHandler;
            if (handler == null || !int.TryParse(levelText, out level) || level >= batteryThreshold)
            {
                return;
            }
            string charging = frame.Params.Where(p => p.Key == (int)PARAMETER_ID.ePA_RES_MOB_DEV_BATTERY_CHRG_STAT).Select(p => p.Value).FirstOrDefault();
            BATTERY_STATE state = charging == "0" ? BATTERY_STATE.BATTERY_STATE_DISCHARGING : charging == "1" ? BATTERY_STATE.BATTERY_STATE_CHARGING
                : charging == "2" ? BATTERY_STATE.BATTERY_STATE_FULLY_CHARGED : BATTERY_STATE.BATTERY_STATE_UNKNOWN;
            Log(LOG_LEVEL.LOG_LEVEL_INFO, "Battery level " + level + "% below " + batteryThreshold + "%");
            Run("batterylevelHandler", () => handler(level, state, level < 10 ? BATTERY_LEVEL_STATE.BATTERY_LEVEL_CRITICAL : BATTERY_LEVEL_STATE.BATTERY_LEVEL_LOW));
        }

        /// <summary>
        /// Wakes every ProcessMessage still waiting (the link is gone).
        /// </summary>
        private static void ReleaseWaiters()
        {
            lock (waiters)
            {
                foreach (Waiter waiter in waiters)
                {
                    waiter.Done.Set();
                }
            }
        }

        /// <summary>
        /// Runs a program callback, tracing what it throws.
        /// </summary>
        private static void Run(string what, Action callback)
        {
            try
            {
                callback();
            }
            catch (Exception e)
            {
                Log(LOG_LEVEL.LOG_LEVEL_ERROR, what + " threw " + e.GetType().Name + ": " + e.Message);
            }
        }

        /// <summary>
        /// Gives a trace line to logHandler when the level allows it.
        /// </summary>
        private static void Log(LOG_LEVEL level, string text)
        {
            LOG_LEVEL allowed = logLevel == LOG_LEVEL.LOG_LEVEL_DEFAULT ? LOG_LEVEL.LOG_LEVEL_INFO : logLevel;
            LogHandler handler = logHandler;
            if (handler != null && level <= allowed)
            {
                string name = level.ToString().Substring("LOG_LEVEL_".Length);
                try
                {
                    handler(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + name + "] " + text);
                }
                catch (Exception)
                {
                    // the program's logger must not stop the SDK
                }
            }
        }

        /// <summary>
        /// A ProcessMessage waiting for the frame with its code.
        /// </summary>
        private sealed class Waiter
        {
            public int Code;
            public Frame Frame;
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim(false);
        }

        #endregion
    }

    /// <summary>
    /// A frame body split into its message code, parameter fields (id=text) and tag fields (T tag=hex).
    /// </summary>
    internal sealed class Frame
    {
        public int Code;
        public readonly List<KeyValuePair<int, string>> Params = new List<KeyValuePair<int, string>>();
        public readonly List<KeyValuePair<int, byte[]>> Tags = new List<KeyValuePair<int, byte[]>>();

        private static readonly Regex CodePattern = new Regex(@"^(\d{1,2})\.(?:(\d\d)\.)?");
        private static readonly Regex ParamPattern = new Regex(@"^(\d{1,9})=(.*)$", RegexOptions.Singleline);
        private static readonly Regex TagPattern = new Regex(@"^T([0-9A-Fa-f]{1,8})=((?:[0-9A-Fa-f]{2})*)$");

        /// <summary>
        /// The message code of a body (3304 for "33.04.") and the length of its prefix; -1 when there is none.
        /// </summary>
        public static KeyValuePair<int, int> ParseCode(string body)
        {
            Match m = CodePattern.Match(body);
            if (!m.Success)
            {
                return new KeyValuePair<int, int>(-1, 0);
            }
            int code = int.Parse(m.Groups[1].Value);
            if (code == 33 && m.Groups[2].Success)
            {
                return new KeyValuePair<int, int>(3300 + int.Parse(m.Groups[2].Value), m.Length);
            }
            return new KeyValuePair<int, int>(code, m.Groups[1].Length + 1);
        }

        public static Frame Parse(string body)
        {
            KeyValuePair<int, int> code = ParseCode(body);
            Frame frame = new Frame { Code = code.Key };
            foreach (string field in body.Substring(code.Value).Split('\x1C'))
            {
                Match m = ParamPattern.Match(field);
                if (m.Success)
                {
                    frame.Params.Add(new KeyValuePair<int, string>(int.Parse(m.Groups[1].Value), m.Groups[2].Value));
                    continue;
                }
                m = TagPattern.Match(field);
                if (m.Success)
                {
                    string hex = m.Groups[2].Value;
                    byte[] data = new byte[hex.Length / 2];
                    for (int i = 0; i < data.Length; i++)
                    {
                        data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
                    }
                    frame.Tags.Add(new KeyValuePair<int, byte[]>(Convert.ToInt32(m.Groups[1].Value, 16), data));
                }
                else if (frame.Params.Count > 0)
                {
                    // an FS inside a value (87 card data, On-Guard track data): the piece belongs to the field before it
                    KeyValuePair<int, string> last = frame.Params[frame.Params.Count - 1];
                    frame.Params[frame.Params.Count - 1] = new KeyValuePair<int, string>(last.Key, last.Value + "\x1C" + field);
                }
            }
            return frame;
        }

        /// <summary>
        /// The code as it stands in a body: "13", "33.04".
        /// </summary>
        public static string CodeText(int code)
        {
            return code >= 3300 && code < 3400 ? "33." + (code - 3300).ToString("D2") : code.ToString("D2");
        }

        public static string Hex(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", "");
        }

        /// <summary>
        /// The body with FS and GS shown as [FS] and [GS] (and a 62 file's content by its length).
        /// </summary>
        public static string Printable(string body)
        {
            body = Regex.Replace(body, "(?<=\x1C" + RBA_API.FileContentField + "=)[^\x1C]*", m => "[" + m.Length + " Base64 characters]");
            return body.Replace("\x1C", "[FS]").Replace("\x1D", "[GS]");
        }
    }
}

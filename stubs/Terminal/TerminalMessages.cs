// Stand-in for an RBA payment terminal (a device): its state in memory and its answers to the messages the program sends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using RBA_SDK;

namespace Terminal
{
    public partial class TerminalStandIn
    {
        // What the device says about itself.
        private const string Manufacturer = "INGENICO", Device = "iMP350", SerialNumber = "80012345", MfgSerial = "1234567890123";
        /// <summary>
        /// Identity strings are constants here, so every unit-data and health reply names the same
        /// device, whereas a real terminal reports its own serial numbers, software versions and
        /// MAC address.
        /// </summary>
        private const string OsVersion = "AXIS 10.2", AppVersion = "RBA 23.0.12 (stand-in)", MacAddress = "00:0B:00:80:01:23";

        // Its fixed test key (3DES, double length) for PIN blocks, On-Guard data and the encrypted track.
        private static readonly byte[] TestKey = FromHex("0123456789ABCDEFFEDCBA9876543210");

        private readonly Dictionary<int, string> variables = new Dictionary<int, string> { { 810, "1,1,0,0" }, { 600, "EMVCONTACT.XML" }, { 601, "EMVCLESS.XML" } };
        private readonly Dictionary<(int Group, int Index), string> configuration = new Dictionary<(int, int), string> { { (9, 2), "1" }, { (91, 1), "0" } };
        private readonly Dictionary<string, StoredFile> files = new Dictionary<string, StoredFile>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, int> fileBlocks = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<int, byte[]> tags = new Dictionary<int, byte[]> { { 0x9F1A, FromHex("0840") }, { 0x5F2A, FromHex("0840") }, { 0x9F33, FromHex("E0F8C8") } };
        private readonly Dictionary<string, string> screenVariables = new Dictionary<string, string>();
        private readonly List<string> rawMessages = new List<string>();
        private readonly List<(string Id, string Text)> buttons = new List<(string, string)>();
        private readonly string[] emvFlags = Enumerable.Repeat("-", 33).ToArray();
        private List<string> screen = new List<string> { "Welcome" }, savedScreen, menuItems = new List<string>();
        private Frame pending;
        private Card card;
        private string amount = "", otherAmount = "", transactionType = "", paymentType = "", emvParameters = "";
        private string pinBlock = "", batteryLevel = "100", batteryCharging = "0";
        private int pinLength, swipes, signatures, reboots, binCounter, posCounter, ksnCounter;

        /// <summary>Its variables (28/29), by 6-digit id.</summary>
        public IDictionary<string, string> Variables { get { lock (stateLock) return variables.ToDictionary(v => v.Key.ToString("D6"), v => v.Value); } }

        /// <summary>Its configuration (60/61), by "group,index" (numbers without leading zeros).</summary>
        public IDictionary<string, string> Configuration { get { lock (stateLock) return configuration.ToDictionary(c => c.Key.Group + "," + c.Key.Index, c => c.Value); } }

        /// <summary>The files stored with 62, by name.</summary>
        public IDictionary<string, StoredFile> Files { get { lock (stateLock) return new Dictionary<string, StoredFile>(files, StringComparer.OrdinalIgnoreCase); } }

        /// <summary>What its screen shows, one line each.</summary>
        public IList<string> Screen { get { lock (stateLock) return screen.ToList(); } }

        /// <summary>The EMV tags it holds, tag in hex to data in hex.</summary>
        public IDictionary<string, string> Tags { get { lock (stateLock) return tags.ToDictionary(t => t.Key.ToString("X"), t => ToHex(t.Value)); } }

        /// <summary>The messages it kept without acting on them (raw messages and unknown codes), FS shown as [FS].</summary>
        public IList<string> RawMessages { get { lock (stateLock) return rawMessages.ToList(); } }

        /// <summary>The code of the request waiting for a cardholder action (e.g. "23", "31"), or null.</summary>
        public string Pending { get { lock (stateLock) return pending == null ? null : Code(pending.Code).TrimEnd('.'); } }

        /// <summary>
        /// One frame: its message code (the MESSAGE_ID value, 3304 for 33.04) and its fields.
        /// </summary>
        private sealed class Frame
        {
            public int Code = -1;
            public string Text;
            public List<(int Id, string Value)> Params = new List<(int, string)>();
            public List<(int Tag, byte[] Data)> TagList = new List<(int, byte[])>();
            public List<string> Raw = new List<string>();

            /// <summary>The first value of a parameter, or "".</summary>
            public string this[PARAMETER_ID id] => Params.Where(p => p.Id == (int)id).Select(p => p.Value).FirstOrDefault() ?? "";

            /// <summary>Every value of a repeated parameter, in order.</summary>
            public List<string> All(PARAMETER_ID id) => Params.Where(p => p.Id == (int)id).Select(p => p.Value).ToList();
        }

        /// <summary>
        /// Splits a frame body into its code, parameter fields, tag fields and other (raw) fields.
        /// </summary>
        private static Frame Parse(string text)
        {
            Frame f = new Frame { Text = text };
            string rest = text;
            Match m = Regex.Match(text, @"^33\.(\d\d)\.|^(\d{1,2})\.");
            if (m.Success)
            {
                f.Code = m.Groups[1].Success ? 3300 + int.Parse(m.Groups[1].Value) : int.Parse(m.Groups[2].Value);
                rest = text.Substring(m.Length);
            }
            foreach (string field in rest.Split(FS))
            {
                Match p = Regex.Match(field, @"^(\d{1,9})=(.*)$", RegexOptions.Singleline);
                Match t = Regex.Match(field, @"^T([0-9A-Fa-f]{1,8})=((?:[0-9A-Fa-f]{2})*)$");
                if (p.Success)
                {
                    f.Params.Add((int.Parse(p.Groups[1].Value), p.Groups[2].Value));
                }
                else if (t.Success)
                {
                    f.TagList.Add((Convert.ToInt32(t.Groups[1].Value, 16), FromHex(t.Groups[2].Value)));
                }
                else if (field.Length > 0)
                {
                    f.Raw.Add(field);
                }
            }
            return f;
        }

        /// <summary>
        /// The wire code of a message: "29." for 29, "33.04." for 3304.
        /// </summary>
        private static string Code(int id)
        {
            return id >= 100 ? (id / 100) + "." + (id % 100).ToString("D2") + "." : id.ToString("D2") + ".";
        }

        /// <summary>
        /// Sends a message with parameter fields (null values left out) and tag fields.
        /// </summary>
        private void Reply(MESSAGE_ID id, IEnumerable<(PARAMETER_ID Id, string Value)> fields, IEnumerable<KeyValuePair<int, byte[]>> tagFields = null)
        {
            List<string> parts = fields.Where(p => p.Value != null).Select(p => (int)p.Id + "=" + p.Value).ToList();
            if (tagFields != null)
                parts.AddRange(tagFields.Select(t => "T" + t.Key.ToString("X") + "=" + ToHex(t.Value)));
            Send(Code((int)id) + string.Join(FS.ToString(), parts));
        }

        /// <summary>
        /// Sends a message with parameter fields only.
        /// </summary>
        private void Reply(MESSAGE_ID id, params (PARAMETER_ID Id, string Value)[] fields)
        {
            Reply(id, fields, null);
        }

        /// <summary>
        /// Shows lines on the screen and prints them.
        /// </summary>
        private void Show(params string[] lines)
        {
            screen = lines.Where(l => !string.IsNullOrEmpty(l)).ToList();
            Print("SCREEN: " + string.Join(" | ", screen));
        }

        /// <summary>
        /// Acts on one frame from the program: answers at once from its state, or shows the request and keeps it for a cardholder action.
        /// </summary>
        private void Handle(Frame f)
        {
            switch ((MESSAGE_ID)f.Code)
            {
                case MESSAGE_ID.M00_OFFLINE:
                    pending = null;
                    Show("Lane closed");
                    Reply(MESSAGE_ID.M00_OFFLINE, (PARAMETER_ID.P00_RES_REASON_CODE, "0000"));
                    break;
                case MESSAGE_ID.eM01_DEVICE_STATUS:
                    Show("Welcome");
                    Reply(MESSAGE_ID.eM01_DEVICE_STATUS, (PARAMETER_ID.ePA_RES_APP_ID, Or(f[PARAMETER_ID.ePA_HOST_APP_ID], "0000")),
                        (PARAMETER_ID.ePA_RES_PARAM_ID, Or(f[PARAMETER_ID.ePA_PARAM_DOWNLOAD_ID], "0000")), (PARAMETER_ID.ePA_RES_APPLICATION_VERSION, AppVersion));
                    break;
                case MESSAGE_ID.eM04_SET_PAYMENT_TYPE:
                    paymentType = f[PARAMETER_ID.ePA_POINTER_PAYMENT_TYPE];
                    amount = Or(f[PARAMETER_ID.ePA_POINTER_AMOUNT], amount);
                    Show("Payment type: " + paymentType, "Amount: " + Money(amount));
                    Reply(MESSAGE_ID.eM04_SET_PAYMENT_TYPE, (PARAMETER_ID.ePA_RES_FORCE_PAYMENT_TYPE, f[PARAMETER_ID.ePA_POINTER_FORCE_PAYMENT_TYPE]),
                        (PARAMETER_ID.ePA_RES_PAYMENT_TYPE, paymentType), (PARAMETER_ID.ePA_RES_AMOUNT, amount));
                    break;
                case MESSAGE_ID.eM07_UNIT_DATA:
                    // RAM and flash sizes, digitizer and security-module versions and the kernel
                    // entries are fixed strings in this stub, where a real terminal reports the
                    // hardware and kernels it actually has.
                    Reply(MESSAGE_ID.eM07_UNIT_DATA, (PARAMETER_ID.ePA_RES_MANUFACTURE, Manufacturer), (PARAMETER_ID.ePA_RES_DEVICE, Device),
                        (PARAMETER_ID.ePA_RES_UNIT_SERIAL_NUMBER, SerialNumber), (PARAMETER_ID.ePA_RES_RAM_SIZE, "64MB"), (PARAMETER_ID.ePA_RES_FLASH_SIZE, "512MB"),
                        (PARAMETER_ID.ePA_RES_DIGITIZER_VERSION, "1.00"), (PARAMETER_ID.ePA_RES_SECURITY_MODULE_VERSION, "1.00"), (PARAMETER_ID.ePA_RES_OS_VERSION, OsVersion),
                        (PARAMETER_ID.ePA_RES_APPLICATION_VERSION, AppVersion), (PARAMETER_ID.ePA_RES_EFTL_VERSION, "1.0"), (PARAMETER_ID.ePA_RES_EFTP_VERSION, "1.0"),
                        (PARAMETER_ID.ePA_RES_MFG_SERIAL_NUMBER, MfgSerial), (PARAMETER_ID.ePA_RES_EMV_DC_KERNEL_TYPE, "1"), (PARAMETER_ID.ePA_RES_EMV_ENGINE_KERNEL_TYPE, "1"),
                        (PARAMETER_ID.ePA_RES_CLESS_DISCOVER_KERNEL_TYPE, "1"), (PARAMETER_ID.ePA_RES_CLESS_EXPRESSPAY_V3_KERNEL_TYPE, "1"),
                        (PARAMETER_ID.ePA_RES_CLESS_EXPRESSPAY_V2_KERNEL_TYPE, "1"), (PARAMETER_ID.ePA_RES_CLESS_PAYPASS_V3_KERNEL_TYPE, "1"),
                        (PARAMETER_ID.ePA_RES_CLESS_PAYPASS_V3_APP_TYPE, "0"), (PARAMETER_ID.ePA_RES_CLESS_VISA_PAYWAVE_KERNEL_TYPE, "1"),
                        (PARAMETER_ID.ePA_RES_CLESS_INTERAC_KERNEL_TYPE, "1"),
                        (PARAMETER_ID.ePA_RES_MOB_DEV_BATTERY_LEVEL, batteryLevel), (PARAMETER_ID.ePA_RES_MOB_DEV_BATTERY_CHRG_STAT, batteryCharging));
                    break;
                case MESSAGE_ID.P08_HEALTH_STAT:
                    // The three bad-track counters always answer 0, unlike a real terminal, which
                    // counts its failed reads; swipes, signatures and reboots hold only what this
                    // stub itself counted.
                    Reply(MESSAGE_ID.P08_HEALTH_STAT, (PARAMETER_ID.P08_RES_COUNT_MSR_SWIPES, swipes.ToString()), (PARAMETER_ID.P08_RES_COUNT_BAD_TRACK1_READS, "0"),
                        (PARAMETER_ID.P08_RES_COUNT_BAD_TRACK2_READS, "0"), (PARAMETER_ID.P08_RES_COUNT_BAD_TRACK3_READS, "0"),
                        (PARAMETER_ID.P08_RES_COUNT_SIGNATURES, signatures.ToString()), (PARAMETER_ID.P08_RES_COUNT_REBOOT, reboots.ToString()),
                        (PARAMETER_ID.P08_RES_DEVICE_NAME, Device), (PARAMETER_ID.P08_RES_SERIAL_NUMBER, SerialNumber), (PARAMETER_ID.P08_RES_OS_VERSION, OsVersion),
                        (PARAMETER_ID.P08_RES_APP_VERSION, AppVersion), (PARAMETER_ID.P08_RES_SECURITY_LIB_VERSION, "1.00"), (PARAMETER_ID.P08_RES_EFTL_VERSION, "1.0"),
                        (PARAMETER_ID.P08_RES_EFTP_VERSION, "1.0"), (PARAMETER_ID.P08_RES_RAM_SIZE, "64MB"), (PARAMETER_ID.P08_RES_FLASH_SIZE, "512MB"),
                        (PARAMETER_ID.P08_RES_MANUFACTURE_DATE, "2020-01-15"), (PARAMETER_ID.P08_RES_CPEM_TYPE, "1"), (PARAMETER_ID.P08_RES_PEN_STATUS, "1"),
                        (PARAMETER_ID.P08_RES_APP_NAME, "RBA"), (PARAMETER_ID.P08_RES_MANUFACTURE_ID, Manufacturer), (PARAMETER_ID.P08_RES_DIGITIZER_VERSION, "1.00"),
                        (PARAMETER_ID.P08_RES_MANUFACTURING_SERIAL_NUMBER, MfgSerial));
                    break;
                case MESSAGE_ID.P10_RESET_GUI:
                    pending = null;
                    Show("Welcome");
                    Reply(MESSAGE_ID.P10_RESET_GUI);
                    break;
                case MESSAGE_ID.P13_TRANSACTION_AMOUNT:
                    amount = f[PARAMETER_ID.P86_TENDER_AMOUNT];
                    otherAmount = f[PARAMETER_ID.P87_OTHER_AMOUNT];
                    Show("Amount: " + Money(amount), otherAmount == "" ? null : "Other amount: " + Money(otherAmount));
                    break;
                case MESSAGE_ID.P14_TRANSACTION_TYPE:
                    string type = f[PARAMETER_ID.P88_TRANSACTION_TYPE];
                    string[] names = { "", "Sale", "Void", "Return", "Void Return", "Account Verify" };
                    transactionType = type;
                    Show("Transaction: " + (int.TryParse(type, out int t) && t > 0 && t < names.Length ? names[t] : type));
                    break;
                case MESSAGE_ID.P15_SOFT_RESET:
                case (MESSAGE_ID)97:
                    reboots++;
                    pending = null;
                    Show("Welcome");
                    if (f.Code == 15)
                        Reply(MESSAGE_ID.P15_SOFT_RESET);
                    break;
                case MESSAGE_ID.P19_EMV_CARD_DATA:
                    if (pending?.Code == 19)
                        pending = null;
                    if (f.Params.Count == 0)
                        rawMessages.Add(Visible(f.Text));
                    Show("BIN lookup answered", f.Params.Count > 0 ? "Card type: " + f[PARAMETER_ID.P115_CARD_TYPE] : Visible(f.Text));
                    break;
                case MESSAGE_ID.P20_DISPLAY_SIGNATURE:
                    pending = f;
                    Show(Or(f[PARAMETER_ID.P129_SIGNATURE_PROMPT], "Please sign"), "Form: " + Or(f[PARAMETER_ID.P130_SIGNATURE_FORM], "SIGN.K3Z"), "[sign here]");
                    break;
                case MESSAGE_ID.P21_INPUT_REQUEST:
                    pending = f;
                    Show("Prompt " + f[PARAMETER_ID.P135_INPUT_PROMPT_ID] + ": enter " + f[PARAMETER_ID.P137_INPUT_MIN_SIZE] + "-" + f[PARAMETER_ID.P136_INPUT_MAX_SIZE] + " digits",
                        "Form: " + Or(f[PARAMETER_ID.P139_INPUT_FORM_NAME], "INPUT.K3Z"));
                    break;
                case MESSAGE_ID.P23_CARD_READ_REQUEST:
                case MESSAGE_ID.M87_REQ:
                case MESSAGE_ID.M41_REQ:
                    pending = f;
                    string prompt = f.Code == 23 ? f[PARAMETER_ID.P144_CARDREAD_PROMPT] : f.Code == 87 ? f[PARAMETER_ID.P87_PROMPT] : "";
                    Show(amount == "" ? null : "Amount: " + Money(amount), Or(prompt, "Swipe, insert or tap card"), "Readers: " + Or(Readers(f), "MCS"));
                    break;
                case MESSAGE_ID.P24_DISPLAY_SCREEN_REQUEST:
                    pending = f;
                    List<string> kinds = f.All(PARAMETER_ID.P156_ELEMENT_TYPE), ids = f.All(PARAMETER_ID.P157_PROMPT_ID), texts = f.All(PARAMETER_ID.P158_PROMPT);
                    List<string> lines = new List<string> { "Form: " + f[PARAMETER_ID.P155_FORM_NAME] };
                    buttons.Clear();
                    for (int i = 0; i < kinds.Count; i++)
                    {
                        string id = i < ids.Count ? ids[i] : "", text = i < texts.Count ? texts[i] : "";
                        if (kinds[i] == "B")
                        {
                            buttons.Add((id, text));
                            lines.Add("[" + id + "] " + text);
                        }
                        else
                        {
                            lines.Add(id + ": " + text);
                        }
                    }
                    Show(lines.ToArray());
                    break;
                case MESSAGE_ID.P25_TANDC_REQUEST:
                    pending = f;
                    Show("Terms and conditions, text " + f[PARAMETER_ID.P166_TANDC_TEXT_NUMBER], "Form: " + f[PARAMETER_ID.P168_TANDC_FORM],
                        f[PARAMETER_ID.P165_TANDC_INCLUDE_SIG_BLOCK] == "1" ? "[sign here]" : null, "[Accept] [Decline]");
                    break;
                case MESSAGE_ID.P27_INPUT_AIM_EQUIV_REQ:
                    pending = f;
                    Show("Prompt " + f[PARAMETER_ID.P177_INPUT_PROMPT_ID] + ": enter " + f[PARAMETER_ID.P175_INPUT_MIN_SIZE] + "-" + f[PARAMETER_ID.P176_INPUT_MAX_SIZE] + " characters",
                        "Form: " + Or(f[PARAMETER_ID.P179_INPUT_FORM_NAME], "ALPHA.K3Z"));
                    break;
                case MESSAGE_ID.M28_SET_VARIABLE:
                    SetVariable(f);
                    break;
                case MESSAGE_ID.M29_GET_VARIABLE:
                    string asked = Or(f[PARAMETER_ID.P29_REQ_VARIABLE_ID], f.Raw.FirstOrDefault() ?? "");
                    bool known = int.TryParse(asked, out int number) && variables.ContainsKey(number);
                    Reply(MESSAGE_ID.M29_GET_VARIABLE, (PARAMETER_ID.P29_RES_STATUS, known ? "2" : "4"),
                        (PARAMETER_ID.P29_RES_VARIABLE_ID, known ? number.ToString("D6") : asked), (PARAMETER_ID.P29_RES_VARIABLE_DATA, known ? variables[number] : ""));
                    break;
                case MESSAGE_ID.M31_PIN_ENTRY:
                    pending = f;
                    Show(amount == "" ? null : "Amount: " + Money(amount), "Enter PIN", "Form: " + Or(f[PARAMETER_ID.P31_REQ_DISPLAY_FORM_NAME], "PIN.K3Z"));
                    break;
                case MESSAGE_ID.M34_REQ:
                    string flag = f[PARAMETER_ID.P34_SAVE_RESTORE_FLAG];
                    if (flag.StartsWith("1") || flag.IndexOf("restore", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        Show((savedScreen ?? screen).ToArray());
                    }
                    else
                    {
                        savedScreen = screen.ToList();
                    }
                    Reply(MESSAGE_ID.M34_REQ, (PARAMETER_ID.P34_SAVE_RESTORE_FLAG, flag));
                    break;
                case MESSAGE_ID.M35_REQ:
                    pending = f;
                    menuItems = f.All(PARAMETER_ID.P35_MENU_ITEM);
                    Show(new[] { f[PARAMETER_ID.P35_MENU_PROMPT] }.Concat(menuItems.Select((item, i) => (i + 1) + ". " + item)).ToArray());
                    break;
                case MESSAGE_ID.MSG_50_AUTH_DATA_RESPONSE:
                    Show(f[PARAMETER_ID.P50_RES_RESPONSE_TEXT] + " (" + f[PARAMETER_ID.P50_RES_TRANSACTION_STATUS] + ")", "Auth code: " + f[PARAMETER_ID.P50_RES_AUTHORIZATION_CODE]);
                    break;
                case MESSAGE_ID.M58_REQ:
                    Reply(MESSAGE_ID.M58_REQ, (PARAMETER_ID.P58_RES_SERIAL_NUMBER, SerialNumber), (PARAMETER_ID.P58_RES_MAC_ADDRESS, MacAddress),
                        (PARAMETER_ID.P58_RES_IP_ADDRESS, current?.Address ?? "127.0.0.1"));
                    break;
                case MESSAGE_ID.M60_REQ:
                    List<string> groups = f.All(PARAMETER_ID.P60_GROUP_NUMBER), indexes = f.All(PARAMETER_ID.P60_INDEX_NUMBER), data = f.All(PARAMETER_ID.P60_DATA);
                    bool written = groups.Count > 0 && groups.Count == indexes.Count && indexes.Count == data.Count;
                    for (int i = 0; written && i < groups.Count; i++)
                    {
                        written = int.TryParse(groups[i], out int g) & int.TryParse(indexes[i], out int x);
                        if (written)
                            configuration[(g, x)] = data[i];
                    }
                    Reply(MESSAGE_ID.M60_REQ, (PARAMETER_ID.P60_STATUS, written ? "2" : "3"));
                    break;
                case MESSAGE_ID.M61_REQ:
                    string group = f[PARAMETER_ID.P61_GROUP_NUMBER], index = f[PARAMETER_ID.P61_INDEX_NUMBER];
                    string value = int.TryParse(group, out int gr) && int.TryParse(index, out int ix) && configuration.TryGetValue((gr, ix), out string v) ? v : null;
                    Reply(MESSAGE_ID.M61_REQ, (PARAMETER_ID.P61_STATUS, value != null ? "2" : "3"), (PARAMETER_ID.P61_RES_GROUP_NUMBER, group),
                        (PARAMETER_ID.P61_RES_INDEX_NUMBER, index), (PARAMETER_ID.P61_RES_DATA, value ?? ""));
                    break;
                case MESSAGE_ID.M62_REQ:
                    WriteFile(f);
                    break;
                case MESSAGE_ID.M65_REQ:
                    ReadFile(f);
                    break;
                case MESSAGE_ID.M70_REQ:
                    List<string> names70 = f.All(PARAMETER_ID.P70_VARIABLE), values70 = f.All(PARAMETER_ID.P70_VALUE);
                    for (int i = 0; i < names70.Count; i++)
                    {
                        screenVariables[names70[i]] = i < values70.Count ? values70[i] : "";
                    }
                    Show(screen.Where(l => !l.Contains(" = ")).Concat(screenVariables.Select(s => s.Key + " = " + s.Value)).ToArray());
                    break;
                case MESSAGE_ID.MSG_90_GET_ENCRYPTED_TRACK:
                    Reply(MESSAGE_ID.MSG_90_GET_ENCRYPTED_TRACK, (PARAMETER_ID.P90_RES_STATUS, card == null ? "1" : "0"),
                        (PARAMETER_ID.P90_RES_ENCRYPTED_TRACK, card == null ? "" : ToHex(Encrypt(Latin1.GetBytes(card.Track2Text)))));
                    break;
                case MESSAGE_ID.M33_00_EMV_TRANSACTION_INITIATION:
                    Show("EMV transaction started", "Insert, swipe or tap card");
                    break;
                case MESSAGE_ID.M33_01_EMV_STATUS:
                    Reply(MESSAGE_ID.M33_01_EMV_STATUS, new[] { (PARAMETER_ID.P33_01_RES_TRANSACTION_CODE, "00") }
                        .Concat(emvFlags.Select((v, i) => (Param("P33_01_RES_STATUS_EXT_FLAGS_" + (i + 1)), v))));
                    break;
                case MESSAGE_ID.GMSG_PPAD_MCT:
                case MESSAGE_ID.GMSG_PPAD_VER:
                case MESSAGE_ID.GMSG_EMV_ROUTING:
                case MESSAGE_ID.M33_12_REQ:
                    foreach ((int Tag, byte[] Data) tag in f.TagList)
                    {
                        tags[tag.Tag] = tag.Data;
                    }
                    string what = f.Code == 3304 ? "Authorization response" : f.Code == 3307 ? "Terminal capabilities" : f.Code == 3309 ? "EMV data set" : "Application selected";
                    Show(new[] { what }.Concat(f.TagList.Select(x => x.Tag.ToString("X") + " = " + ToHex(x.Data))).ToArray());
                    break;
                case MESSAGE_ID.GMSG_PPAD_EMV_PARAM:
                    emvParameters = f[PARAMETER_ID.PARAM_PPAD_EMV_PARAM_TYPE_AND_DATA];
                    Show("EMV parameters: " + emvParameters);
                    break;
                case MESSAGE_ID.M33_10_REQ:
                    List<int> wanted = Regex.Matches(f[PARAMETER_ID.P33_10_EMV_LIST_TAG_NAME], "[0-9A-Fa-f]+").Cast<Match>().Select(x => Convert.ToInt32(x.Value, 16)).ToList();
                    Reply(MESSAGE_ID.M33_10_REQ, new (PARAMETER_ID, string)[0], tags.Where(x => wanted.Count == 0 || wanted.Contains(x.Key)).ToList());
                    break;
                default:
                    rawMessages.Add(Visible(f.Text));
                    Show("Message: " + Visible(f.Text));
                    break;
            }
        }

        /// <summary>
        /// 28: sets a variable (not over an existing one when the overwrite flag is 0).
        /// </summary>
        private void SetVariable(Frame f)
        {
            string id = f[PARAMETER_ID.P28_REQ_VARIABLE_ID];
            string status = "4";
            if (int.TryParse(id, out int number))
            {
                status = "2";
                if (f[PARAMETER_ID.P28_REQ_OVERWRITE] != "0" || !variables.ContainsKey(number))
                    variables[number] = f[PARAMETER_ID.P28_REQ_VARIABLE_DATA];
                id = number.ToString("D6");
            }
            Reply(MESSAGE_ID.M28_SET_VARIABLE, (PARAMETER_ID.P28_RES_STATUS, status), (PARAMETER_ID.P28_RES_VARIABLE_ID, id));
        }

        /// <summary>
        /// 62: stores the content that came with the message (Base64) under its download name, as file or package.
        /// </summary>
        private void WriteFile(Frame f)
        {
            string name = Or(f[PARAMETER_ID.P62_DOWNLOAD_NAME], Path.GetFileName(f[PARAMETER_ID.P62_NAME]));
            string content = f.Params.Where(p => p.Id == RBA_API.FileContentField).Select(p => p.Value).FirstOrDefault();
            byte[] data = content != null ? Convert.FromBase64String(content) : null;
            if (data != null)
            {
                files[name] = new StoredFile { Name = name, Data = data, IsPackage = f[PARAMETER_ID.P62_APP_FILE] == "0" };
                Show((files[name].IsPackage ? "Package " : "File ") + name + " stored", data.Length + " bytes");
            }
            Reply(MESSAGE_ID.M62_REQ, (PARAMETER_ID.P62_RES_STATUS, data != null ? "0" : "1"), (PARAMETER_ID.P62_RES_FILE_LENGTH, (data?.Length ?? 0).ToString()));
        }

        /// <summary>
        /// 65: returns a stored file block by block (1000 bytes a block), base64 when the format flag is 1; in plain format a file
        /// that holds STX, ETX, FS or GS (which no frame may carry) gets result 3, a format change error.
        /// </summary>
        private void ReadFile(Frame f)
        {
            const int BlockSize = 1000;
            string name = Path.GetFileName(f[PARAMETER_ID.P65_FILE_NAME]);
            if (!files.TryGetValue(name, out StoredFile file))
            {
                Reply(MESSAGE_ID.M65_REQ, (PARAMETER_ID.P65_RESULT, "1"));
                return;
            }
            bool base64 = f[PARAMETER_ID.P65_RETREIVAL_FORMAT] == "1";
            if (!base64 && file.Data.Any(b => b == STX || b == ETX || b == FS || b == GS))
            {
                Reply(MESSAGE_ID.M65_REQ, (PARAMETER_ID.P65_RESULT, "3"));
                return;
            }
            int total = Math.Max(1, (file.Data.Length + BlockSize - 1) / BlockSize);
            int block = f[PARAMETER_ID.P65_FIRST_BLOCK] == "1" || !fileBlocks.ContainsKey(name) ? 1 : Math.Min(total, fileBlocks[name] + 1);
            fileBlocks[name] = block;
            byte[] part = file.Data.Skip((block - 1) * BlockSize).Take(BlockSize).ToArray();
            Reply(MESSAGE_ID.M65_REQ, (PARAMETER_ID.P65_RESULT, "0"), (PARAMETER_ID.P65_RES_TOTAL_BLOCKS, total.ToString()),
                (PARAMETER_ID.P65_RES_CRC, Crc16(file.Data).ToString("X4")), (PARAMETER_ID.P65_RES_DATA_TYPE, base64 ? "1" : "0"),
                (PARAMETER_ID.P65_RES_CURRENT_BLOCKS, block.ToString()), (PARAMETER_ID.P65_RES_DATA, base64 ? Convert.ToBase64String(part) : Latin1.GetString(part)));
        }

        /// <summary>
        /// The readers a card read request enables (23, 87) or "M"/"C"/"S" from 41's flags.
        /// </summary>
        private static string Readers(Frame f)
        {
            if (f.Code == 23)
                return f[PARAMETER_ID.P147_OPT_READER_ENABLE];
            if (f.Code == 87)
                return f[PARAMETER_ID.P87_PAYMENT_READERS];
            return (f[PARAMETER_ID.P41_MSR_TRACKS_FLAG] != "0" ? "MH" : "") + (f[PARAMETER_ID.P41_CLESS_FLAG] != "0" ? "C" : "") + (f[PARAMETER_ID.P41_SMC_FLAG] != "0" ? "S" : "");
        }

        /// <summary>
        /// A PARAMETER_ID by its name.
        /// </summary>
        private static PARAMETER_ID Param(string name)
        {
            return (PARAMETER_ID)Enum.Parse(typeof(PARAMETER_ID), name);
        }

        /// <summary>
        /// The first text unless it is empty, else the second.
        /// </summary>
        private static string Or(string text, string otherwise)
        {
            return string.IsNullOrEmpty(text) ? otherwise : text;
        }

        /// <summary>
        /// An amount in cents shown with its decimal point ("1000" as "10.00").
        /// </summary>
        private static string Money(string cents)
        {
            return long.TryParse(cents, out long c) ? (c / 100m).ToString("0.00", CultureInfo.InvariantCulture) : cents;
        }

        /// <summary>
        /// Encrypts with the test key: 3DES CBC, zero IV, zero padding.
        /// </summary>
        private static byte[] Encrypt(byte[] data, CipherMode mode = CipherMode.CBC)
        {
            byte[] padded = new byte[(data.Length + 7) / 8 * 8];
            data.CopyTo(padded, 0);
            using (TripleDES des = TripleDES.Create())
            {
                // The key is always this one constant and the IV is all zeros, so the same input
                // always gives the same output, whereas a real terminal encrypts with keys loaded
                // into its secure hardware.
                des.Key = TestKey;
                des.IV = new byte[8];
                des.Mode = mode;
                des.Padding = PaddingMode.None;
                return des.CreateEncryptor().TransformFinalBlock(padded, 0, padded.Length);
            }
        }

        /// <summary>
        /// CRC-16/CCITT (polynomial 0x1021, start 0xFFFF) of some bytes.
        /// </summary>
        private static int Crc16(byte[] data)
        {
            int crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= b << 8;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 0x8000) != 0 ? ((crc << 1) ^ 0x1021) & 0xFFFF : (crc << 1) & 0xFFFF;
                }
            }
            return crc;
        }

        /// <summary>
        /// Bytes as upper-case hex.
        /// </summary>
        private static string ToHex(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", "");
        }

        /// <summary>
        /// Hex text as bytes.
        /// </summary>
        private static byte[] FromHex(string hex)
        {
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }
    }
}

// Stand-in for an RBA payment terminal (a device): the cardholder actions typed on its standard input, each sent as the message the program handles.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using RBA_SDK;

namespace Terminal
{
    public partial class TerminalStandIn
    {
        /// <summary>
        /// The key serial number prefix is a fixed constant here. On a DUKPT device, the KSN comes
        /// from the key injected into that terminal. OnGuard appends a counter written as five hex
        /// digits, and the dukpt action appends 00000.
        /// </summary>
        private const string KsnBase = "FFFF9876543210E";

        /// <summary>The actions, as help lists them.</summary>
        private const string Help =
            "swipe TRACK2 [NAME]        swipe a card, e.g. swipe 4111111111111111=25121010000000000000 DOE/JOHN\n" +
            "insert [TRACK2 [NAME]]     insert a chip card (09., then the pending card read)\n" +
            "remove | misinsert         remove the chip card | a card insertion problem\n" +
            "tap [TRACK2 [NAME]]        tap a card (with track data: contactless MSD, without: contactless EMV)\n" +
            "key PAN YYMM [NAME]        key a card in by hand\n" +
            "sign X,Y X,Y|X,Y X,Y       sign (strokes separated by |)   | sigcancel\n" +
            "digits N | text TEXT | pin N | button ID | menu N | accept [SIGNATURE] | decline\n" +
            "cancel [REASON]            cancel the pending prompt, or 00. with the reason code\n" +
            "auth                       50. authorization request for the last card\n" +
            "bin [ORIGIN [CVV]]         19. BIN lookup for the last card\n" +
            "dukpt                      65. DUKPT certificate\n" +
            "barcode DATA [LABEL] | ebarcode DATA [LABEL]   95. barcode (plain | encrypted)\n" +
            "emvstatus FLAG... | N=FLAG 33.01 status event: flags 1..33 in order, or flag N set ('-' = nothing to report)\n" +
            "tags 33.02|33.03|33.05|33.07 [FLAG] T9F02=000000001000 ...   EMV tag message\n" +
            "candidates AID|T50=HEX...  33.11 candidate list (AIDs as tag 4F; T<tag>=<hex> for another tag, e.g. a label)\n" +
            "battery N [charging]       07. battery report\n" +
            "disconnect | quit";

        /// <summary>
        /// The card last read.
        /// </summary>
        private sealed class Card
        {
            public string Source = "M", Pan = "", Expiry = "", ServiceCode = "", Discretionary = "", Name = "", Track1 = "", Track2 = "";

            /// <summary>Track 2 with its sentinels.</summary>
            public string Track2Text => ";" + Track2 + "?";
        }

        /// <summary>
        /// Runs one cardholder action line (see help) and returns what it did.
        /// </summary>
        public string Execute(string line)
        {
            string[] words = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return "";
            string result;
            if (words[0] == "disconnect")
            {
                Link link = current;
                link?.Close();
                result = link == null ? "no link" : "link closed";
            }
            else
            {
                lock (stateLock)
                {
                    try
                    {
                        result = Act(words[0].ToLowerInvariant(), words.Skip(1).ToArray(), line.Trim().Substring(words[0].Length).Trim());
                    }
                    catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is OverflowException)
                    {
                        result = "bad input: " + ex.Message;
                    }
                }
            }
            Print(result);
            return result;
        }

        /// <summary>
        /// Does one action with its words (args) and the rest of its line.
        /// </summary>
        private string Act(string action, string[] args, string rest)
        {
            Frame f;
            switch (action)
            {
                case "help":
                    return Help;
                case "swipe":
                    return args.Length == 0 ? "swipe TRACK2 [NAME]" : ReadCard("M", MakeCard("M", args[0], args.Skip(1)));
                case "tap":
                    return ReadCard(args.Length == 0 ? "E" : "C", args.Length == 0 ? null : MakeCard("C", args[0], args.Skip(1)));
                case "key":
                    return args.Length < 2 ? "key PAN YYMM [NAME]" : ReadCard("H", MakeCard("H", args[0] + "=" + args[1], args.Skip(2)));
                case "insert":
                case "remove":
                case "misinsert":
                    emvFlags[0] = action == "insert" ? "I" : action == "remove" ? "R" : emvFlags[0];
                    Reply(MESSAGE_ID.UM_ASYNC_P09_SMARTCARD_INSERT_REMOVE, (PARAMETER_ID.P09_RES_CONTACT_SMARTCARD, action == "misinsert" ? "03" : "02"),
                        (PARAMETER_ID.P09_RES_CASS_SMARTCARD_ACTIVITY, action == "insert" ? "I" : action == "remove" ? "R" : "P"));
                    return action != "insert" ? "card " + action : ReadCard("S", args.Length == 0 ? null : MakeCard("S", args[0], args.Skip(1)));
                case "sign":
                case "accept":
                    if (pending?.Code != (action == "sign" ? 20 : 25))
                        return "no " + (action == "sign" ? "signature" : "terms and conditions") + " request pending";
                    bool signed = rest != "";
                    if ((signed || action == "sign") && !StoreSignature(rest))
                        return "a signature is points x,y, a space between points, | between strokes";
                    pending = null;
                    if (action == "sign")
                    {
                        Reply(MESSAGE_ID.P20_DISPLAY_SIGNATURE, (PARAMETER_ID.P131_SIGNATURE_STATUS, signed ? "0" : "1"));
                    }
                    else
                    {
                        Reply(MESSAGE_ID.P25_TANDC_REQUEST, (PARAMETER_ID.P25_RES_SIGNATURE_ON_ACCEPT, signed ? "1" : "0"), (PARAMETER_ID.P25_RES_KEY_PRESSED, "A"));
                    }
                    Show("Thank you");
                    return signed ? "signed, " + variables[712] + " block(s)" : "accepted";
                case "sigcancel":
                    return Take(20) == null ? "no signature request pending" : Cancelled(MESSAGE_ID.P20_DISPLAY_SIGNATURE, PARAMETER_ID.P131_SIGNATURE_STATUS);
                case "decline":
                    if (Take(25) == null)
                        return "no terms and conditions request pending";
                    Reply(MESSAGE_ID.P25_TANDC_REQUEST, (PARAMETER_ID.P25_RES_SIGNATURE_ON_ACCEPT, "0"), (PARAMETER_ID.P25_RES_KEY_PRESSED, "D"));
                    Show("Declined");
                    return "declined";
                case "digits":
                case "text":
                    bool digits = action == "digits";
                    f = pending?.Code == (digits ? 21 : 27) ? pending : null;
                    if (f == null)
                        return "no " + (digits ? "numeric" : "alpha") + " input request pending";
                    string min = f[digits ? PARAMETER_ID.P137_INPUT_MIN_SIZE : PARAMETER_ID.P175_INPUT_MIN_SIZE];
                    string max = f[digits ? PARAMETER_ID.P136_INPUT_MAX_SIZE : PARAMETER_ID.P176_INPUT_MAX_SIZE];
                    if ((digits && !Regex.IsMatch(rest, @"^\d+$")) || (int.TryParse(min, out int lo) && rest.Length < lo) || (int.TryParse(max, out int hi) && hi > 0 && rest.Length > hi))
                        return "not accepted: " + min + " to " + max + (digits ? " digits" : " characters");
                    pending = null;
                    Reply(digits ? MESSAGE_ID.P21_INPUT_REQUEST : MESSAGE_ID.P27_INPUT_AIM_EQUIV_REQ, (digits ? PARAMETER_ID.P21_RES_EXIT_TYPE : PARAMETER_ID.P27_RES_EXIT_TYPE, "0"),
                        (digits ? PARAMETER_ID.P21_RES_INPUT_DATA : PARAMETER_ID.P27_RES_DATA_INPUT, rest));
                    Show("Thank you");
                    return "entered " + rest;
                case "pin":
                    return Pin(rest);
                case "button":
                    return Button(rest);
                case "menu":
                    if (pending?.Code != 35)
                        return "no menu pending";
                    if (!int.TryParse(rest, out int item) || item < 1 || item > Math.Max(1, menuItems.Count))
                        return "menu 1.." + menuItems.Count;
                    pending = null;
                    Reply(MESSAGE_ID.M35_REQ, (PARAMETER_ID.P35_RES_STATUS, "0"), (PARAMETER_ID.P35_RES_CARD_STATUS, item.ToString()));
                    Show(menuItems.Count >= item ? menuItems[item - 1] : "Item " + item);
                    return "chose item " + item;
                case "cancel":
                    return Cancel(rest);
                case "auth":
                    return Authorize();
                case "bin":
                    return BinLookup(args);
                case "dukpt":
                    // The KSN and check value sent here come from the fixed prefix and from
                    // Encrypt. Encrypt's key is not derived from an injected DUKPT key, as it
                    // would be on a real terminal. The check value is the first six hex digits of
                    // eight zero bytes encrypted in ECB mode. The answer always goes out as one
                    // block, numbered 1 of 1.
                    string certificate = "DUKPT KSN " + KsnBase + "00000 KCV " + ToHex(Encrypt(new byte[8], CipherMode.ECB)).Substring(0, 6);
                    Reply(MESSAGE_ID.UM_ASYNC_P65_GET_DUKPT_CERTIFICATE, (PARAMETER_ID.P65_RES_RESULT, "0"), (PARAMETER_ID.P65_RES_TOTAL_NUMBER_OF_BLOCKS, "1"),
                        (PARAMETER_ID.P65_RES_BLOCK_NUMBER, "1"), (PARAMETER_ID.P65_RES_CRC, Crc16(Latin1.GetBytes(certificate)).ToString("X4")),
                        (PARAMETER_ID.P65_RES_DATA, certificate), (PARAMETER_ID.P65_RES_DATA_TYPE, "0"));
                    return "certificate sent";
                case "barcode":
                case "ebarcode":
                    if (args.Length == 0)
                        return action + " DATA [LABEL]";
                    bool plain = action == "barcode";
                    Reply(MESSAGE_ID.UM_ASYNC_95_BARCODE_READER, (PARAMETER_ID.P95_RES_BARCODE_READER_LABEL_TYPE, plain ? "9" : "1"),
                        (PARAMETER_ID.P95_RES_BARCODE_READER_DATA, plain ? args[0] : ToHex(Encrypt(Latin1.GetBytes(args[0])))),
                        (PARAMETER_ID.P95_RES_BARCODE_READER_LABEL, args.Length > 1 ? args[1] : "1"));
                    return "barcode sent";
                case "emvstatus":
                    int next = 0;
                    foreach (string a in args)
                    {
                        string[] kv = a.Split('=');
                        next = kv.Length == 2 ? int.Parse(kv[0]) - 1 : next;
                        if (next < 0 || next >= emvFlags.Length)
                            return "flags are 1..33";
                        emvFlags[next++] = kv[kv.Length - 1];
                    }
                    // All 33 status flags are sent every time, not just the ones this action
                    // changed. Flag 1 is also set by insert and remove. Each field name is built
                    // from its position, so flag 5 goes to P101_RES_STATUSEVENT_FLAG_5.
                    Reply(MESSAGE_ID.UM_ASYNC_P101_PINPAD_STATUS, new[] { (PARAMETER_ID.P101_RES_RESERVED, "00") }
                        .Concat(emvFlags.Select((v, i) => (Param("P101_RES_STATUSEVENT_FLAG_" + (i + 1)), v))));
                    return "status " + string.Join(" ", emvFlags);
                case "tags":
                    return SendTags(args);
                case "candidates":
                    if (args.Length == 0)
                        return "candidates AID|T<tag>=<hex>...";
                    string[] aids = args.Where(a => TagField(a) == null).ToArray();
                    Reply(MESSAGE_ID.UM_ASYNC_P111_EMV_CANDIDATELIST_REQ_FROMPP, new[] { (PARAMETER_ID.P111_RES_TAGERROR_FLAG, "0") },
                        args.Select(a => TagField(a) ?? new KeyValuePair<int, byte[]>(0x4F, FromHex(a))).ToList());
                    Show(new[] { "Select application" }.Concat(aids).ToArray());
                    return aids.Length + " candidate(s) sent";
                case "battery":
                    if (args.Length == 0 || !int.TryParse(args[0], out int level) || level < 0 || level > 100)
                        return "battery 0..100 [charging]";
                    batteryLevel = level.ToString();
                    batteryCharging = args.Length > 1 && args[1] == "charging" ? "1" : "0";
                    Reply(MESSAGE_ID.eM07_UNIT_DATA, (PARAMETER_ID.ePA_RES_MOB_DEV_BATTERY_LEVEL, batteryLevel), (PARAMETER_ID.ePA_RES_MOB_DEV_BATTERY_CHRG_STAT, batteryCharging));
                    return "battery " + batteryLevel + "%";
                default:
                    return "unknown action (help lists them)";
            }
        }

        /// <summary>
        /// Takes the pending request if it has one of the given codes.
        /// </summary>
        private Frame Take(params int[] codes)
        {
            Frame f = pending != null && codes.Contains(pending.Code) ? pending : null;
            if (f != null)
                pending = null;
            return f;
        }

        /// <summary>
        /// Makes a card from its track 2 (PAN=YYMM, service code, discretionary data) and the cardholder name.
        /// </summary>
        private static Card MakeCard(string source, string track2, IEnumerable<string> name)
        {
            Match m = Regex.Match(track2.Trim(';', '?'), @"^(\d{12,19})=(\d{4})(\d{3})?(.*)$");
            if (!m.Success)
                throw new FormatException("track 2 is PAN=YYMM[service code][data]");
            Card c = new Card { Source = source, Pan = m.Groups[1].Value, Expiry = m.Groups[2].Value, ServiceCode = m.Groups[3].Value, Discretionary = m.Groups[4].Value };
            c.Track2 = m.Value;
            c.Name = string.Join(" ", name);
            if (c.Name != "")
                c.Track1 = "B" + c.Pan + "^" + c.Name + "^" + c.Expiry + c.ServiceCode + c.Discretionary;
            return c;
        }

        /// <summary>
        /// A card was swiped (M), inserted (S), tapped (C, or E for contactless EMV) or keyed in (H): keeps it and answers the pending 23, 87 or 41.
        /// </summary>
        private string ReadCard(string source, Card c)
        {
            if (c != null)
            {
                card = c;
                variables[398] = c.Pan;
                variables[413] = c.ServiceCode;
                swipes += source == "M" ? 1 : 0;
            }
            Frame f = pending;
            if (f == null || (f.Code != 23 && f.Code != 87 && f.Code != 41))
                return "card read, no card read pending";
            string readers = Readers(f);
            if (readers != "" && readers.IndexOf(source == "E" ? 'C' : source[0]) < 0)
                return "reader " + source + " not enabled (" + readers + ")";
            pending = null;
            bool tracks = c != null;
            if (f.Code == 23)
            {
                Reply(MESSAGE_ID.P23_CARD_READ_REQUEST, (PARAMETER_ID.P23_RES_EXIT_TYPE, "0"), (PARAMETER_ID.P23_RES_TRACK1, tracks ? c.Track1 : ""),
                    (PARAMETER_ID.P23_RES_TRACK2, tracks ? c.Track2 : ""), (PARAMETER_ID.P23_RES_TRACK3, ""), (PARAMETER_ID.P23_RES_CARD_SOURCE, source));
            }
            else if (f.Code == 87)
            {
                Reply(MESSAGE_ID.M87_REQ, (PARAMETER_ID.P87_RES_EXIT_TYPE, "0"), (PARAMETER_ID.P87_RES_CARD_SOURCE, source), (PARAMETER_ID.P87_RES_CARD_DATA, tracks ? OnGuard(c) : ""));
            }
            else
            {
                bool parsed = tracks && f[PARAMETER_ID.P41_PARSE_DATA_FLAG] != "0";
                Reply(MESSAGE_ID.M41_REQ, (PARAMETER_ID.P41_RES_SOURCE, source), (PARAMETER_ID.P41_RES_ENCRYPTION, "0"),
                    (PARAMETER_ID.P41_RES_TRACK_1_STATUS, tracks && c.Track1 != "" ? "0" : "1"), (PARAMETER_ID.P41_RES_TRACK_2_STATUS, tracks ? "0" : "1"),
                    (PARAMETER_ID.P41_RES_TRACK_3_STATUS, "1"), (PARAMETER_ID.P41_RES_TRACK_1, tracks ? c.Track1 : ""), (PARAMETER_ID.P41_RES_TRACK_2, tracks ? c.Track2 : ""),
                    (PARAMETER_ID.P41_RES_TRACK_3, ""), (PARAMETER_ID.P41_RES_PAN, parsed ? c.Pan : null), (PARAMETER_ID.P41_RES_MASKED_PAN, parsed ? Mask(c.Pan) : null),
                    (PARAMETER_ID.P41_RES_EXPIRATION_DATE, parsed ? c.Expiry : null), (PARAMETER_ID.P41_RES_ACCOUNT_NAME, parsed ? c.Name : null));
            }
            Show("Card read", "Please wait");
            return "card read sent (" + Code(f.Code).TrimEnd('.') + ", source " + source + ")";
        }

        /// <summary>
        /// The PAN with all but its first 6 and last 4 digits replaced by '*'.
        /// </summary>
        private static string Mask(string pan)
        {
            return pan.Length <= 10 ? pan : pan.Substring(0, 6) + new string('*', pan.Length - 10) + pan.Substring(pan.Length - 4);
        }

        /// <summary>
        /// On-Guard card data: masked track 2, FS, KSN (20 hex digits), FS, the track encrypted under the test key (hex).
        /// </summary>
        private string OnGuard(Card c)
        {
            // The masked track keeps the first 6 and last 4 PAN digits, the expiry and the service
            // code. It stars each discretionary character. The encrypted part is the whole track 2
            // text with its sentinels, encrypted by Encrypt. A DUKPT device would encrypt this
            // under a data key derived for the current KSN. Here, only the KSN in the text changes
            // from read to read.
            string masked = ";" + Mask(c.Pan) + "=" + c.Expiry + c.ServiceCode + new string('*', c.Discretionary.Length) + "?";
            string ksn = KsnBase + (++ksnCounter).ToString("X5");
            return masked + FS + ksn + FS + ToHex(Encrypt(Latin1.GetBytes(c.Track2Text)));
        }

        /// <summary>
        /// Keeps a signature (x,y points, strokes split by |) as variables 000712 (block count) and 000700.. (blocks of 200 characters).
        /// </summary>
        private bool StoreSignature(string points)
        {
            string text = Regex.Replace(points.Trim(), @"\s*\|\s*", "|");
            if (!Regex.IsMatch(text, @"^\d+,\d+( \d+,\d+)*(\|\d+,\d+( \d+,\d+)*)*$") || text.Length > 2000)
                return false;
            for (int i = 0; i < 10; i++)
            {
                variables.Remove(700 + i);
            }
            int blocks = (text.Length + 199) / 200;
            for (int i = 0; i < blocks; i++)
            {
                variables[700 + i] = text.Substring(i * 200, Math.Min(200, text.Length - i * 200));
            }
            variables[712] = blocks.ToString();
            signatures++;
            return true;
        }

        /// <summary>
        /// PIN entered: an ISO 9564 format 0 PIN block from the PIN and the PAN, encrypted under the test key, as 31.
        /// </summary>
        private string Pin(string pin)
        {
            if (pending?.Code != 31)
                return "no PIN entry pending";
            if (!Regex.IsMatch(pin, @"^\d{4,12}$"))
                return "PIN is 4 to 12 digits";
            string pan = Or(pending[PARAMETER_ID.P31_REQ_ACCOUNT_NUMBER], card?.Pan ?? "");
            if (pan.Length < 13)
                return "no account number for the PIN block";
            pending = null;
            // ISO 9564 format 0 example: PIN 1234 gives 041234FFFFFFFFFF. PAN 4111111111111111
            // gives 0000111111111111, from the 12 digits before the check digit. The two are XORed
            // byte by byte.
            byte[] block = FromHex(("0" + pin.Length.ToString("X") + pin).PadRight(16, 'F'));
            byte[] panBlock = FromHex("0000" + pan.Substring(pan.Length - 13, 12));
            for (int i = 0; i < 8; i++)
            {
                block[i] ^= panBlock[i];
            }
            // The PIN block is encrypted by Encrypt in ECB mode. A DUKPT device would use a fresh
            // key derived from its key serial number for each PIN. Here the same PIN and PAN
            // always give the same block. The block stays in pinBlock for every later auth until
            // another PIN is entered.
            pinBlock = ToHex(Encrypt(block, CipherMode.ECB));
            pinLength = pin.Length;
            Reply(MESSAGE_ID.M31_PIN_ENTRY, (PARAMETER_ID.P31_RES_STATUS, "0"), (PARAMETER_ID.P31_RES_PIN_DATA, pinBlock));
            Show("Please wait");
            return "PIN block " + pinBlock;
        }

        /// <summary>
        /// A button of the form pressed (by its id, or by its number when no id matches): 24 with every button's state.
        /// </summary>
        private string Button(string id)
        {
            if (pending?.Code != 24)
                return "no form pending";
            if (buttons.Count > 0 && !buttons.Any(b => b.Id == id))
            {
                if (!int.TryParse(id, out int n) || n < 1 || n > buttons.Count)
                    return "buttons: " + string.Join(", ", buttons.Select(b => b.Id));
                id = buttons[n - 1].Id;
            }
            pending = null;
            List<(PARAMETER_ID, string)> fields = new List<(PARAMETER_ID, string)> { (PARAMETER_ID.P24_RES_EXIT_TYPE, "0"), (PARAMETER_ID.P24_RES_BUTTONID, id) };
            foreach ((string Id, string Text) b in buttons)
            {
                fields.Add((PARAMETER_ID.P24_REQ_BUTTONID, b.Id));
                fields.Add((PARAMETER_ID.P24_REQ_BUTTON_STATE, b.Id == id ? "1" : "0"));
            }
            Reply(MESSAGE_ID.P24_DISPLAY_SCREEN_REQUEST, fields);
            return "pressed " + id;
        }

        /// <summary>
        /// Cancel key: answers the pending prompt as cancelled, or sends 00. with the reason code.
        /// </summary>
        private string Cancel(string reason)
        {
            Frame f = pending;
            pending = null;
            switch (f?.Code)
            {
                case 20: return Cancelled(MESSAGE_ID.P20_DISPLAY_SIGNATURE, PARAMETER_ID.P131_SIGNATURE_STATUS);
                case 21: return Cancelled(MESSAGE_ID.P21_INPUT_REQUEST, PARAMETER_ID.P21_RES_EXIT_TYPE);
                case 23: return Cancelled(MESSAGE_ID.P23_CARD_READ_REQUEST, PARAMETER_ID.P23_RES_EXIT_TYPE);
                case 24: return Cancelled(MESSAGE_ID.P24_DISPLAY_SCREEN_REQUEST, PARAMETER_ID.P24_RES_EXIT_TYPE);
                case 25: return Cancelled(MESSAGE_ID.P25_TANDC_REQUEST, PARAMETER_ID.P25_RES_KEY_PRESSED);
                case 27: return Cancelled(MESSAGE_ID.P27_INPUT_AIM_EQUIV_REQ, PARAMETER_ID.P27_RES_EXIT_TYPE);
                case 31: return Cancelled(MESSAGE_ID.M31_PIN_ENTRY, PARAMETER_ID.P31_RES_STATUS);
                case 35: return Cancelled(MESSAGE_ID.M35_REQ, PARAMETER_ID.P35_RES_STATUS);
                case 87: return Cancelled(MESSAGE_ID.M87_REQ, PARAMETER_ID.P87_RES_EXIT_TYPE);
            }
            Reply(MESSAGE_ID.UM_ASYNC_P00_CANCEL_REQUEST_QUEUED, (PARAMETER_ID.P00_RES_REASON_CODE, Or(reason, "0001")));
            Show("Cancelled");
            return "00. sent, reason " + Or(reason, "0001");
        }

        /// <summary>
        /// Sends a prompt's answer with its exit type or status field set to 1 (cancelled).
        /// </summary>
        private string Cancelled(MESSAGE_ID id, PARAMETER_ID field)
        {
            Reply(id, (field, "1"));
            Show("Cancelled");
            return "cancelled " + Code((int)id).TrimEnd('.');
        }

        /// <summary>
        /// 50. authorization request with the last card, PIN block, amount and transaction type.
        /// </summary>
        private string Authorize()
        {
            // The acquiring bank, merchant number, store, lane, industry code, currency, ZIP code
            // and time zone are fixed values here. A real terminal takes these from its own
            // settings. The key set identifier and encryption counter are fixed at 0 and 1, while
            // a DUKPT device's counter moves on with each PIN. Those PIN fields are empty when no
            // PIN has been entered.
            Reply(MESSAGE_ID.UM_ASYNC_P50_AUTH_DATA_REQUEST, (PARAMETER_ID.P50_REQ_ACCQUIRING_BANK, "01"), (PARAMETER_ID.P50_REQ_MERCHANT_NUMBER, "000000123456"),
                (PARAMETER_ID.P50_REQ_STORE, "0001"), (PARAMETER_ID.P50_REQ_PIN_PAD, "001"), (PARAMETER_ID.P50_REQ_STANDARD_INDUSTRY_CLASSIFICAION, "5999"),
                (PARAMETER_ID.P50_REQ_CURRENCY_TYPE, "840"), (PARAMETER_ID.P50_REQ_ZIP_CODE, "10001"), (PARAMETER_ID.P50_REQ_TIME_ZONE_DIFF_FROM_GMT, "-05"),
                (PARAMETER_ID.P50_REQ_TRANSACTION_CODE, Or(transactionType, "01")), (PARAMETER_ID.P50_REQ_PIN_PAD_SERIAL_NUM, SerialNumber),
                (PARAMETER_ID.P50_REQ_POS_TRANSACTION_NUM, (++posCounter).ToString("D4")), (PARAMETER_ID.P50_REQ_ACC_DATA_SOURCE, card?.Source ?? ""),
                (PARAMETER_ID.P50_REQ_MAG_SWIPE_INFO, card?.Track2 ?? ""), (PARAMETER_ID.P50_REQ_PIN_LENGTH, pinBlock == "" ? "" : pinLength.ToString("D2")),
                (PARAMETER_ID.P50_REQ_PIN_BLOCK, pinBlock), (PARAMETER_ID.P50_REQ_PIN_KEY_SET_IDENTIFIER, pinBlock == "" ? "" : "0"),
                (PARAMETER_ID.P50_REQ_PIN_DEVICE_ID, pinBlock == "" ? "" : SerialNumber), (PARAMETER_ID.P50_REQ_PIN_ENCRYPTION_COUNTER, pinBlock == "" ? "" : "1"),
                (PARAMETER_ID.P50_REQ_TRANSACTION_AMOUNT, amount));
            Show("Amount: " + Money(amount), "Authorizing...");
            return "authorization request " + posCounter.ToString("D4") + " sent";
        }

        /// <summary>
        /// 19. BIN lookup of the last card (track 2 as On-Guard data when configuration 91/1 is on); waits for the program's 19.
        /// </summary>
        private string BinLookup(string[] args)
        {
            if (card == null)
                return "no card read yet";
            string origin = args.Length > 0 ? args[0] : card.Source;
            configuration.TryGetValue((91, 1), out string onGuard);
            List<(PARAMETER_ID, string)> fields = new List<(PARAMETER_ID, string)>
            {
                (PARAMETER_ID.P19_REQ_ACCOUNT_DATA_ORIGIN, origin), (PARAMETER_ID.P19_REQ_TRACK1_DATA_STATUS, card.Track1 != "" ? "0" : "1"),
                (PARAMETER_ID.P19_REQ_TRACK2_DATA_STATUS, "0"), (PARAMETER_ID.P19_REQ_COUNTER, (++binCounter).ToString("D4")),
                (PARAMETER_ID.P19_REQ_ACCOUNT_NUMBER, card.Pan), (PARAMETER_ID.P19_REQ_TRACK1_DATA, card.Track1),
                (PARAMETER_ID.P19_REQ_TRACK2_DATA, onGuard != null && onGuard != "0" ? OnGuard(card) : card.Track2)
            };
            if (origin == "T")
            {
                fields.Add((PARAMETER_ID.P126_MULTITRACK_TRACK1, card.Pan));
                fields.Add((PARAMETER_ID.P127_MULTITRACK_EXPIRATION, card.Expiry));
                fields.Add((PARAMETER_ID.P128_MULTITRACK_CVV, args.Length > 1 ? args[1] : ""));
            }
            // Setting pending to a bare 19 frame means no cardholder prompt can be answered until
            // the program's 19. reply clears it. Cancel also clears it, but sends 00. because code
            // 19 has no case there.
            pending = new Frame { Code = 19 };
            Reply(MESSAGE_ID.UM_ASYNC_P19_GET_SMARTCARD_VCC, fields);
            Show("Please wait");
            return "BIN lookup " + binCounter.ToString("D4") + " sent";
        }

        /// <summary>
        /// Sends one of the EMV tag messages 33.02, 33.03, 33.05, 33.07 (an optional flag, then T&lt;tag&gt;=&lt;hex&gt; fields) and keeps its tags.
        /// </summary>
        private string SendTags(string[] args)
        {
            Dictionary<string, (MESSAGE_ID, PARAMETER_ID)> kinds = new Dictionary<string, (MESSAGE_ID, PARAMETER_ID)>
            {
                { "33.02", (MESSAGE_ID.UM_ASYNC_P102_ENHANCED_TAG, PARAMETER_ID.P102_RES_TAGERROR_FLAG) },
                { "33.03", (MESSAGE_ID.UM_ASYNC_P103_TAG_REQUEST_RESPONSE, PARAMETER_ID.P103_RES_TAGERROR_FLAG) },
                { "33.05", (MESSAGE_ID.UM_ASYNC_P105_CLEAR_COMPLETION_DATA, PARAMETER_ID.P105_RES_EMVCLEARCOMM_COMPEVENTFLAG) },
                { "33.07", (MESSAGE_ID.UM_ASYNC_P107_ADVANCED_NOTIFICATIONS_MESSAGE, PARAMETER_ID.P107_RES_TAGERROR_FLAG) },
            };
            if (args.Length == 0 || !kinds.ContainsKey(args[0]))
                return "tags 33.02|33.03|33.05|33.07 [FLAG] T9F02=000000001000 ...";
            string flag = "0";
            List<KeyValuePair<int, byte[]>> fields = new List<KeyValuePair<int, byte[]>>();
            foreach (string a in args.Skip(1))
            {
                KeyValuePair<int, byte[]>? field = TagField(a);
                if (field == null && a.Contains("="))
                    return "tag fields are T<tag>=<hex data>: " + a;
                if (field == null)
                {
                    flag = a;
                    continue;
                }
                fields.Add(field.Value);
                tags[field.Value.Key] = field.Value.Value;
            }
            (MESSAGE_ID id, PARAMETER_ID flagField) = kinds[args[0]];
            Reply(id, new[] { (flagField, flag) }, fields);
            return args[0] + " sent with " + fields.Count + " tag(s)";
        }

        /// <summary>
        /// A tag field typed as T&lt;tag&gt;=&lt;hex data&gt;, or null when the text is not one.
        /// </summary>
        private static KeyValuePair<int, byte[]>? TagField(string text)
        {
            Match m = Regex.Match(text, @"^T?([0-9A-Fa-f]{1,8})=((?:[0-9A-Fa-f]{2})*)$");
            return m.Success ? new KeyValuePair<int, byte[]>(Convert.ToInt32(m.Groups[1].Value, 16), FromHex(m.Groups[2].Value)) : null;
        }
    }
}

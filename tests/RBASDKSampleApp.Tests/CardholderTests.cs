using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace RBASDKSampleApp.Tests
{
    /// <summary>
    /// Issue 4: every case of pinpadHandler, started by a cardholder or terminal action on the terminal stand-in.
    /// </summary>
    public class CardholderTests
    {
        /// <summary>
        /// PAN 4012888888881881, '=', then 2512 and 101, which the tests expect to be logged as the
        /// expiration date and service code. Tests derive variants from it: replacing "=2512101"
        /// with "=2512201" gives service code 201, the chip case.
        /// </summary>
        const string Track2 = "4012888888881881=25121010000000000000";

        /// <summary>Connects, cancels what the terminal still waits for, lets the program handle it and empties the logs.</summary>
        static void Start()
        {
            // Connect keeps an existing live connection, so a request left pending by an earlier
            // test may still be on the terminal.
            App.Connect();
            // Pending holds the code of the request the terminal is still waiting on; cancelling
            // it lets the next request start from an idle terminal.
            if (App.Terminal.Pending != null)
            {
                Act("cancel");
            }
            // Settling before Clear makes the cancel's log lines arrive before the logs are
            // emptied, so they cannot leak into the next test's assertions.
            Settle();
            App.Clear();
        }

        /// <summary>Starts, chooses a panel, clicks its request button and waits until the terminal holds the request.</summary>
        static void Request(string panel, string button, string code)
        {
            Start();
            App.Panel(panel);
            App.Click(button);
            Assert.True(App.Until(() => App.Terminal.Pending == code), "no " + code + ". pending: " + App.Log);
        }

        /// <summary>Runs a cardholder action on the terminal.</summary>
        static string Act(string line)
        {
            return App.Terminal.Execute(line);
        }

        /// <summary>Waits until the program has handled every message the terminal sent before (they are handled in order).</summary>
        static void Settle()
        {
            // Ticks makes each mark unique, so a barcode line left by an earlier Settle cannot
            // satisfy this wait.
            string mark = DateTime.Now.Ticks.ToString();
            Act("barcode " + mark);
            // Messages are handled in order, so once this line shows, every message sent before
            // the barcode has been logged.
            App.WaitLog("Barcode data: " + mark);
        }

        /// <summary>Writes configuration group 91 index 1 (On-Guard / contactless status) with the Write configuration panel.</summary>
        static void WriteOnGuard(string data)
        {
            // Unlike Start, this only connects; it neither cancels a pending request nor clears
            // the logs.
            App.Connect();
            App.Panel("Write / Read Configuration [60. / 61.]");
            App.Set("cmbWriteOrRead", "Write Configuration [60.]");
            App.Check("chkConfigFile_60", false);
            App.Set("txtConfGroupNumber", "0091");
            App.Set("txtConfIndexNumber", "0001");
            App.Set("txtConfData", data);
            App.Click("btnWriteConfiguration");
            Assert.Equal(data, App.Terminal.Configuration["91,1"]);
        }

        /// <summary>
        /// Read on the UI thread through App.Ui, because the window runs on its own STA thread.
        /// </summary>
        static string PinAccountNumber
        {
            get { return App.Ui(() => App.Get<TextBox>("txtPinAccountNumber").Text); }
        }

        [Fact]
        public void ChipCardInsertRemoveAndProblemAreLogged()
        {
            Start();
            Act("insert");
            // Each action is checked separately, so every one of the three card events must
            // produce its own log line.
            App.WaitLog("Unsolicited message: ", "**Card inserted");
            Act("remove");
            App.WaitLog("**Card Removed");
            Act("misinsert");
            App.WaitLog("**Unknown problem with Card Insertion / Removal");
        }

        [Fact]
        public void CardRead23ReadsThePanAndTheEncryptedTrackWhereTheTerminalSaysSo()
        {
            try
            {
                // With "0", no ETB block is expected, which the check below confirms.
                WriteOnGuard("0");
                App.Set("cmbReadersCardReadRequest", "H");
                Request("Card Read Request [23. / 87. / 41.]", "btnCardReadReq", "23");
                // Emptying the PAN box first proves that this read is what fills it.
                App.Set("txtPinAccountNumber", "");
                // Only frames sent after this count are searched below, so earlier configuration
                // reads cannot match.
                int from = App.Terminal.ReceivedFrames.Count;
                // Keyed entry of PAN and expiry 2612 yields the track 2 "5413330089010434=2612"
                // checked in the log.
                Act("key 5413330089010434 2612");
                App.WaitLog("P23_RES_EXIT_TYPE: 0", "P23_RES_TRACK2: 5413330089010434=2612", "P23_RES_CARD_SOURCE: H");
                Assert.True(App.Until(() => PinAccountNumber == "5413330089010434"), "PAN not shown");
                Settle();
                // After the read, the program asks the terminal for configuration group 91 index 1
                // with a 61. request.
                Assert.Contains(App.Terminal.ReceivedFrames.Skip(from), f => f.StartsWith("61.6101=91[FS]6102=1"));
                Assert.DoesNotContain("ETB", App.Log);

                // With "4" and the MCS readers, the response carries an ETB that must be 80 hex
                // digits long.
                WriteOnGuard("4");
                App.Set("cmbReadersCardReadRequest", "MCS");
                Request("Card Read Request [23. / 87. / 41.]", "btnCardReadReq", "23");
                Act("swipe " + Track2 + " DOE/JOHN");
                string log = App.WaitLog("P23_RES_TRACK1: B4012888888881881^DOE/JOHN^2512101", "P23_RES_CARD_SOURCE: M", "Status: 0", "ETB: ");
                Assert.Matches("ETB Length: 80\\s+ETB: [0-9A-F]{80}", log);
                Assert.True(App.Until(() => PinAccountNumber == "4012888888881881"), "PAN not shown");
            }
            finally
            {
                // Restored so that later tests see the configuration value "0".
                WriteOnGuard("0");
            }
        }

        [Fact]
        public void CardRead23FromChipOrContactlessEmvSetsTheEmvTransactionType()
        {
            // Reset to Unknown so that each assertion below proves this test's read set the type.
            App.Form.EMVTransactionType = enumEMVTransactionType.Unknown;
            App.Set("cmbReadersCardReadRequest", "MCS");
            Request("Card Read Request [23. / 87. / 41.]", "btnCardReadReq", "23");
            Act("insert " + Track2.Replace("=2512101", "=2512201"));
            App.WaitLog("**Card inserted", "P23_RES_CARD_SOURCE: S");
            Assert.True(App.Until(() => App.Form.EMVTransactionType == enumEMVTransactionType.contact), "not contact");

            Request("Card Read Request [23. / 87. / 41.]", "btnCardReadReq", "23");
            // A new request comes first, because the first read has already been answered; the tap
            // is expected to report card source E.
            Act("tap");
            App.WaitLog("P23_RES_CARD_SOURCE: E");
            Assert.True(App.Until(() => App.Form.EMVTransactionType == enumEMVTransactionType.contactless), "not contactless");
        }

        [Fact]
        public void E2eeCardRead87ParsesTheOnGuardDataAndReadsThePan()
        {
            App.Set("cmbReadersCardReadRequest", "MCS");
            Request("Card Read Request [23. / 87. / 41.]", "btnE2EECardReadRequest", "87");
            // Emptied so that the later check proves this 87 response filled the PAN box.
            App.Set("txtPinAccountNumber", "");
            Act("swipe " + Track2);
            string log = App.WaitLog("P87_RES_EXIT_TYPE: 0", "P87_RES_CARD_SOURCE: M", "P87_RES_CARD_DATA: ;401288******1881=2512101*************?FFFF9876543210E",
                "Masked PAN: 401288******1881", "Expiration date (YYMM): 2512", "Service code: 101");
            // The KSN is 20 hex digits: the 15-character prefix plus 5 more. It is followed by 80
            // hex digits of encrypted data.
            Assert.Matches("KSN: FFFF9876543210E[0-9A-F]{5}\\s+Encrypted data \\(length 80\\): [0-9A-F]{80}", log);
            // \x1C is the ASCII field separator; the parsed log must not show it raw.
            Assert.DoesNotContain("\x1C", log);
            Assert.True(App.Until(() => PinAccountNumber == "4012888888881881"), "PAN not shown");
        }

        [Fact]
        public void CardRead41LogsTracksAndTheParsedFieldsWherePresent()
        {
            try
            {
                // With parse flag 1, the PAN, masked PAN, expiry and account name are logged
                // besides the raw tracks.
                App.Set("cmbParseFlag41", "1");
                Request("Card Read Request [23. / 87. / 41.]", "btnCardRead41", "41");
                Act("swipe " + Track2 + " DOE/JOHN");
                App.WaitLog("P41_RES_SOURCE: M", "P41_RES_ENCRYPTION: 0", "P41_RES_TRACK_1_STATUS: 0", "P41_RES_TRACK_2_STATUS: 0", "P41_RES_TRACK_3_STATUS: 1",
                    "P41_RES_TRACK_1: B4012888888881881^DOE/JOHN^", "P41_RES_TRACK_2: " + Track2, "P41_RES_PAN: 4012888888881881",
                    "P41_RES_MASKED_PAN: 401288******1881", "P41_RES_EXPIRATION_DATE: 2512", "P41_RES_ACCOUNT_NAME: DOE/JOHN");

                // With flag 0, only the statuses and raw tracks are logged; after Settle, the
                // parsed fields must be absent.
                App.Set("cmbParseFlag41", "0");
                Request("Card Read Request [23. / 87. / 41.]", "btnCardRead41", "41");
                Act("swipe " + Track2);
                // The swipe without a name gives track 1 status 1, where the swipe with a name
                // above gave 0.
                App.WaitLog("P41_RES_TRACK_1_STATUS: 1", "P41_RES_TRACK_2: " + Track2);
                Settle();
                Assert.DoesNotContain("P41_RES_PAN", App.Log);
                Assert.DoesNotContain("P41_RES_MASKED_PAN", App.Log);
                Assert.DoesNotContain("P41_RES_EXPIRATION_DATE", App.Log);
                Assert.DoesNotContain("P41_RES_ACCOUNT_NAME", App.Log);
            }
            finally
            {
                App.Set("cmbParseFlag41", "1");
            }
        }

        [Fact]
        public void BinLookup19AnswersAnEmvCardOrTheChosenCardType()
        {
            try
            {
                Start();
                // Service code 201 makes the program treat the card as EMV and answer the 19. with
                // card type "-".
                Act("swipe 4012888888881881=25122010000000000000");
                Act("bin");
                App.WaitLog("P19_REQ_ACCOUNT_DATA_ORIGIN: M", "P19_REQ_ACCOUNT_NUMBER: ************1881", "Service Code: 201",
                    "EMV Card detected, 19.- response sent to RBA");
                Assert.True(App.Until(() => App.Terminal.Screen.Contains("Card type: -")), "no 19. answer");
                // Origin h is answered with card type 9, the combo's value restored in the finally
                // block.
                Act("bin h");
                App.WaitLog("P19_REQ_ACCOUNT_DATA_ORIGIN: h", "19.9 response sent to RBA");

                // Card type 3 is chosen for the next swipe, which has service code 101 and so is
                // not EMV.
                App.Set("cmbCardType_19", "3");
                Act("swipe " + Track2);
                Act("bin");
                App.WaitLog("Service Code: 101", "19.3 response sent to RBA");
                Assert.True(App.Until(() => App.Terminal.Screen.Contains("Card type: 3")), "no 19. answer");
                Settle();
                // The full PAN is never logged, and there is no On-Guard parsing while the
                // configuration is "0".
                Assert.DoesNotContain("4012888888881881", App.Log);
                Assert.DoesNotContain("On-Guard", App.Log);
            }
            finally
            {
                App.Set("cmbCardType_19", "9");
            }
        }

        [Fact]
        public void BinLookup19SendsManualEntryAsRaw19()
        {
            try
            {
                Start();
                App.Set("cmbDynamicManualEntry", "1 - Debit");
                Act("swipe " + Track2);
                // Origin T means manual entry; the reply's third word is the counter that the raw
                // 19. must echo.
                string counter = Act("bin T 123").Split(' ')[2];
                App.WaitLog("P19_REQ_ACCOUNT_DATA_ORIGIN: T", "SendCustomMessage 19. SUCCESS", "19. response sent with: 1");
                // Built as "19." + "1" (the chosen debit choice) + counter + PAN [FS] expiry [FS]
                // the 123 entered with "bin T".
                Assert.True(App.Until(() => App.Terminal.RawMessages.Contains("19.1" + counter + "4012888888881881[FS]2512[FS]123")), "no raw 19.");
                Settle();
            }
            finally
            {
                App.Set("cmbDynamicManualEntry", "2 - Credit");
            }
        }

        [Fact]
        public void BinLookup19ParsesTheOnGuardTrackWhenOnGuardIsOn()
        {
            try
            {
                // Written before Start, because Start clears the logs the WriteOnGuard panel
                // writes to.
                WriteOnGuard("2");
                Start();
                Act("swipe " + Track2);
                Act("bin");
                App.WaitLog("19.9 response sent to RBA", "On-Guard data (source M):", "Masked PAN: 401288******1881", "KSN: FFFF9876543210E",
                    "Encrypted data (length 80)");
            }
            finally
            {
                WriteOnGuard("0");
            }
        }

        [Fact]
        public void SignatureIsFetchedAndShownOrCancelled()
        {
            Request("Signature Request [20.]", "btnSigRequest", "20");
            // 40 points with x from 10 to 205 in steps of 5 and y cycling 20..26. For example, i=0
            // gives "10,20" and i=39 gives "205,24". A second stroke, 20,50 to 60,50, follows the
            // '|'.
            string stroke = string.Join(" ", Enumerable.Range(0, 40).Select(i => (10 + i * 5) + "," + (20 + i % 7)));
            // With two blocks, the program reads the block count 000712, then fetches 000700 and
            // 000701 with 29. requests.
            Assert.Equal("signed, 2 block(s)", Act("sign " + stroke + "|20,50 60,50"));
            App.WaitLog("P20_RES_STATUS: 0", "Value of 000712(Total Signature Blocks): 2", "P29_RES_VARIABLE_DATA for 000701:");
            Assert.Contains("29.2901=000700", App.Terminal.ReceivedFrames);
            Assert.Contains("29.2901=000701", App.Terminal.ReceivedFrames);
            // The picture is set after the blocks arrive, so the test polls for it.
            Assert.True(App.Until(() => App.Ui(() => App.Get<PictureBox>("picture").Image != null)), "no picture");
            App.Ui(() =>
            {
                var image = (System.Drawing.Bitmap)App.Get<PictureBox>("picture").Image;
                Assert.Equal(new System.Drawing.Size(215, 60), image.Size);
                // (40,50) lies on the second stroke, so it must be dark. (100,55) is away from
                // both strokes, so it must be white.
                Assert.True(image.GetPixel(40, 50).GetBrightness() < 0.5f, "stroke not drawn");
                Assert.True(image.GetPixel(100, 55).GetBrightness() > 0.5f, "background not white");
            });

            Request("Signature Request [20.]", "btnSigRequest", "20");
            // The second request is cancelled, which is logged as status 1.
            Act("sigcancel");
            App.WaitLog("P20_RES_STATUS: 1", "Signature Cancelled by user");
        }

        [Fact]
        public void DigitsOfAnInputRequestAreLogged()
        {
            Request("Input Request [21.]", "btnInputRequest", "21");
            Act("digits 4321");
            App.WaitLog("Unsolicited message: ", "P21_RES_EXIT_TYPE: 0", "P21_RES_INPUT_DATA: 4321");
        }

        [Fact]
        public void TextOfAnAlphaInputRequestIsLogged()
        {
            Request("Alpha Input Request [27.]", "btnAlphaInputRequest", "27");
            Act("text HELLO WORLD");
            App.WaitLog("Unsolicited message: ", "P27_RES_EXIT_TYPE: 0", "P27_RES_DATA_INPUT: HELLO WORLD");
        }

        [Fact]
        public void PinEntryLogsStatusAndPinBlock()
        {
            App.Set("txtPinAccountNumber", "4012888888881881");
            Request("Pin Entry Request [31.]", "btnPinEntryRequest", "31");
            // The reply is "PIN block <data>"; stripping the prefix leaves the block the log must
            // show.
            string block = Act("pin 1234").Substring("PIN block ".Length);
            App.WaitLog("Unsolicited message: ", "P31_RES_STATUS: 0", "P31_RES_PIN_DATA: " + block);
        }

        [Fact]
        public void ButtonOfAFormIsLoggedWithTheStatesOfAllButtons()
        {
            App.Panel("Display Form [24.]");
            App.Click("btnClearAllDynamicFields_24");
            // Three dynamic fields are added after clearing. With rbB2 and rbB3 checked, the log
            // lists states only for VARIABLE2 and VARIABLE3; the pressed VARIABLE3 is 1.
            for (int i = 0; i < 3; i++)
            {
                App.Click("btnAddDynamicText_24");
            }
            App.Check("rbB2", true);
            App.Check("rbB3", true);
            try
            {
                Request("Display Form [24.]", "btnFormReq", "24");
                Act("button VARIABLE3");
                string nl = Environment.NewLine;
                App.WaitLog("P24_RES_EXIT_TYPE: 0", "P24_RES_KEYID: VARIABLE3", "P24_REQ_BUTTONID: : VARIABLE2" + nl + "P24_REQ_BUTTON_STATE : 0",
                    "P24_REQ_BUTTONID: : VARIABLE3" + nl + "P24_REQ_BUTTON_STATE : 1");
                Assert.DoesNotContain("VARIABLE1", App.Log);
            }
            finally
            {
                // Cleared again so that later form tests start without these fields.
                App.Click("btnClearAllDynamicFields_24");
            }
        }

        [Fact]
        public void TermsAreDeclinedOrAccepted()
        {
            Request("Terms and Conditions [25.]", "btnTandCRequest", "25");
            Act("decline");
            App.WaitLog("P25_RES_SIGNATURE_ON_ACCEPT: 0", "P25_RES_KEY_PRESSED: D");
            Request("Terms and Conditions [25.]", "btnTandCRequest", "25");
            // Accepting with points is logged as signature-on-accept 1 and key A; the decline
            // above gave 0 and D.
            Act("accept 10,10 30,20");
            App.WaitLog("P25_RES_SIGNATURE_ON_ACCEPT: 1", "P25_RES_KEY_PRESSED: A");
        }

        [Fact]
        public void MenuItemPickedIsLogged()
        {
            App.Panel("Menu Message [35.]");
            // Three menu items are built so that "menu 2" picks an existing one; the pick is
            // logged as a second status line, "P35_RES_STATUS: 2".
            App.Click("btnClearAllMenuItem");
            for (int i = 0; i < 3; i++)
            {
                App.Click("btnAddMenuItem");
            }
            try
            {
                Request("Menu Message [35.]", "btnMenuMessage_35", "35");
                Act("menu 2");
                App.WaitLog("Unsolicited message: ", "P35_RES_STATUS: 0", "P35_RES_STATUS: 2");
            }
            finally
            {
                App.Click("btnClearAllMenuItem");
            }
        }

        [Fact]
        public void CancelLogsItsReasonCode()
        {
            Start();
            Assert.StartsWith("00. sent", Act("cancel 0005"));
            App.WaitLog("Unsolicited message: ", "Async-P00_RES_REASON_CODE: 0005");
        }

        [Fact]
        public void AuthorizationRequestIsAnsweredAsChosen()
        {
            try
            {
                Start();
                App.Check("rbAuthApprove", true);
                // The third word of the reply is the POS transaction number, which the log and the
                // answer frame must both carry.
                string ptn = Act("auth").Split(' ')[2];
                App.WaitLog("Unsolicited message: ", "P50_REQ_MERCHANT_NUMBER: 000000123456", "P50_REQ_PIN_PAD_SERIAL_NUM: 80012345",
                    "P50_REQ_POS_TRANSACTION_NUM: " + ptn, "ProcessMessage 50. SUCCESS");
                Assert.True(App.Until(() => App.Terminal.Screen.Contains("Approved (AA)")), "not approved");
                // The last 50. frame the program sent must hold the RES_PTN parameter id "=" that
                // transaction number.
                Assert.Contains((int)RBA_SDK.PARAMETER_ID.RES_PTN + "=" + ptn, App.Terminal.ReceivedFrames.Last(f => f.StartsWith("50.")));

                App.Check("rbAuthDecline", true);
                // Cleared so that the wait below can only match the declined answer.
                App.Clear();
                Act("auth");
                App.WaitLog("ProcessMessage 50. SUCCESS");
                Assert.True(App.Until(() => App.Terminal.Screen.Contains("Declined (EE)")), "not declined");
            }
            finally
            {
                // Restored to approve, the state the other tests expect.
                App.Check("rbAuthApprove", true);
            }
        }

        [Fact]
        public void DukptCertificateIsLogged()
        {
            Start();
            Act("dukpt");
            App.WaitLog("Unsolicited message: ", "P65_RES_RESULT: 0", "P65_RES_TOTAL_NUMBER_OF_BLOCKS: 1", "P65_RES_RESULT: 1",
                "P65_RES_DATA: DUKPT KSN FFFF9876543210E00000 KCV ", "P65_RES_DATA_TYPE: 0");
        }

        [Fact]
        public void BarcodeIsLoggedWithItsSymbologyUnlessEncrypted()
        {
            Start();
            // Symbology 1 is logged as "1 - UPC-A".
            Act("barcode 012345678905 1");
            App.WaitLog("Barcode Data is Not Encrypted", "Barcode data: 012345678905", "Barcode symbology: 1 - UPC-A");
            Act("ebarcode 4006381333931 4");
            // Settle, not WaitLog, is used because the encrypted barcode data must never appear in
            // the log.
            Settle();
            Assert.Contains("Barcode Data is Encrypted...", App.Log);
            Assert.DoesNotContain("4006381333931", App.Log);
        }

        [Fact]
        public void EmvStatusEventsOfATransactionAreParsed()
        {
            Start();
            App.Panel("EMV [33.XX]");
            App.Click("btnEMVTransInitiation");
            // The program's 33.00 must reach the terminal before the status events are sent.
            Assert.True(App.Terminal.WaitForFrame("33.00", 5000), "no 33.00");
            try
            {
                Act("emvstatus 1=I S A 28=H 33=C");
                string log = App.WaitLog("Unsolicited message: ", "P33_01_RES_TRANSACTION_CODE: 00", "Flag 1 - I Chip Card inserted", "Flag 2 - S EMV Process started",
                    "Flag 3 - A EMV process completed with approval", "Flag 28 - Current Step: H - PAN available", "Flag 33 - C Collision detected");
                // Flags that the command leaves out are not logged.
                Assert.DoesNotContain("Flag 4 ", log);
            }
            finally
            {
                // Resets the flags to "-" so that later tests do not see this transaction's
                // status.
                Act("emvstatus 1=- - - 28=- 33=-");
                Settle();
            }
        }

        [Fact]
        public void EmvTagMessagesAreLoggedTagByTagOrParsed()
        {
            // Each code is sent once per pass, so every tag line is expected exactly 3 times.
            string[] codes = { "33.02", "33.03", "33.05" };
            try
            {
                App.Check("chkParseEMVTags", false);
                Start();
                foreach (string code in codes)
                {
                    Act("tags " + code + " T9F02=000000001000 T9A=251210");
                }
                Act("tags 33.07 T84=A0000000031010");
                Settle();
                string log = App.Log;
                // Unparsed, a 33.07 tag is logged as "TAG ID = …" with lowercase hex, unlike the
                // "Tag …" lines of the other codes.
                Assert.Contains("TAG ID = 84 Tag Param Length = 7 TagData = a0000000031010", log);
                Assert.Equal(3, Regex.Matches(log, "Tag 9F02 Length = 6 TagData = 000000001000").Count);
                Assert.Equal(3, Regex.Matches(log, "Tag 9A Length = 3 TagData = 251210").Count);

                App.Check("chkParseEMVTags", true);
                App.Clear();
                foreach (string code in codes)
                {
                    // With "E" and parsing on, each message logs " ERROR RECEIVED" once, and tags
                    // appear in the parsed T<tag>:<len>:h<data> form.
                    Act("tags " + code + " E T9F02=000000001000 T9A=251210");
                }
                Settle();
                log = App.Log;
                Assert.Equal(3, Regex.Matches(log, "Tag 9A\\(Transaction Date\\): T9A:03:h251210").Count);
                Assert.Equal(3, Regex.Matches(log, "Tag 9F02\\(Amount, Authorized\\): T9F02:06:h000000001000").Count);
                Assert.Equal(3, Regex.Matches(log, " ERROR RECEIVED").Count);
                Assert.DoesNotContain("Length = ", log);
            }
            finally
            {
                App.Check("chkParseEMVTags", false);
            }
        }

        [Fact]
        public void CandidateListFillsTheListForTheApplicationSelection()
        {
            // The list is fetched once on the UI thread; its items are read later through App.Ui.
            ListBox list = App.Ui(() => App.Get<ListBox>("lstboxCandidateList"));
            try
            {
                App.Check("chkParseEMVTags", false);
                Start();
                // the second list's first tag is an application label, not an AID
                foreach (string candidates in new[] { "A0000000031010 A0000000041010", "T50=56495341 A0000000041010" })
                {
                    Act("candidates " + candidates);
                    Settle();
                    // The list must hold only the AIDs, in order; entries containing "=" are tags
                    // and are skipped.
                    Assert.Equal(candidates.Split(' ').Where(c => !c.Contains("=")),
                        App.Ui(() => list.Items.Cast<object>().Select(o => o.ToString()).ToArray()));
                    Assert.Equal(0, App.Ui(() => list.SelectedIndex));
                }
            }
            finally
            {
                // Emptied so that later tests do not see these candidates.
                App.Ui(() => list.Items.Clear());
            }
        }

        [Fact]
        public void BatteryBelowTheThresholdIsReportedOnceAfterAReconnect()
        {
            App.Connect();
            // Disconnecting here forces Start to make a fresh connection, the reconnect the
            // battery report must survive.
            App.Disconnect();
            Start();
            Act("battery 50");
            Act("battery 20");
            Settle();
            string log = App.WaitLog("Batter level Handler Callback received!", "Battery state: BATTERY_STATE_DISCHARGING", "Battery level State: BATTERY_LEVEL_LOW");
            // Level 50 is not reported and level 20 is reported exactly once.
            Assert.Single(Regex.Matches(log, "Batter level: 20").Cast<Match>());
            Assert.DoesNotContain("Batter level: 50", log);
        }

        [Fact]
        public void TerminalGoingAwayEnablesTheConnectionControlsAgain()
        {
            Start();
            App.Panel("RBA standard-flow messages");
            Act("disconnect");
            App.WaitLog("Device disconnected!", "Disconnected");
            // The program shows a message box; CloseDialogs closes it and returns its text.
            Assert.Contains("Device disconnected. Please reconnect", App.CloseDialogs());
            App.Ui(() =>
            {
                Assert.True(App.Get<Button>("btnConnect").Enabled && App.Get<GroupBox>("gbEthernet").Enabled && App.Get<GroupBox>("gbCommType").Enabled);
                Assert.False(App.Get<Button>("btnDisconnect").Enabled);
                // After the loss, the window returns to the first tab, the Connection page.
                Assert.Equal(0, App.Get<TabControl>("tabControl").SelectedIndex);
            });
            // Reconnects so that the next test finds a connected window.
            App.Connect();
        }
    }
}

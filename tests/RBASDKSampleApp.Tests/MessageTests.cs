/*
 * Checks each message panel end to end. A test sets controls with App.Set or App.Check, clicks a
 * button, and then compares one or more of these: the frame the terminal received, the terminal's
 * screen, its stored state, or the program's log. Send is the central helper. It notes how many
 * frames the terminal holds, clicks, waits for a new frame with the given code, and returns the
 * newest one. Screen and Logged read results back, with Logged taking the last value after a label
 * in the log. Many tests set controls back at the end, so later tests send the values their
 * expected frames assume.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace RBASDKSampleApp.Tests
{
    /// <summary>
    /// Issue 3: each message panel sends its message from its controls, and the answer shows (terminal stand-in over Ethernet).
    /// </summary>
    public class MessageTests
    {
        /// <summary>Clicks a button and returns the frame with the code that the terminal got for it (FS shown as [FS]).</summary>
        internal static string Send(string button, string code)
        {
            // Frames before this index are ignored, so a frame left by an earlier click cannot
            // satisfy the wait.
            int from = App.Terminal.ReceivedFrames.Count;
            App.Click(button);
            Assert.True(App.Terminal.WaitForFrame(code, 5000, from), "the terminal got no " + code + ". after " + button);
            // Takes the newest matching frame after the mark. Matching on the code plus its dot
            // keeps a longer code with the same start from being taken.
            return App.Terminal.ReceivedFrames.Skip(from).Last(f => f.StartsWith(code + "."));
        }

        /// <summary>The terminal's screen, lines joined by " | ".</summary>
        internal static string Screen => string.Join(" | ", App.Terminal.Screen);

        /// <summary>What the log shows last after a label.</summary>
        static string Logged(string label)
        {
            // The dot in the regex stops at a line break, so the group holds the rest of the line,
            // and TrimEnd drops the \r of a CRLF. Last picks the newest line and throws if the
            // label was never logged.
            return Regex.Matches(App.Log, Regex.Escape(label) + "(.*)").Cast<Match>().Last().Groups[1].Value.TrimEnd('\r');
        }

        /// <summary>
        /// Read on the UI thread through App.Ui, like the other control reads here.
        /// </summary>
        static string StartupPath => App.Ui(() => Application.StartupPath);

        static string Text(string name) => App.Ui(() => App.Get<Control>(name).Text);

        [Fact]
        public void OfflineResetAndOnlineChangeTheLane()
        {
            App.Connect();
            App.Clear();
            App.Panel("RBA standard-flow messages");
            // 00. takes the lane offline, showing Lane closed, and 10. resets the screen to
            // Welcome.
            App.Click("btnOffline");
            App.WaitLog("ProcessMessage 00. SUCCESS");
            Assert.Equal("Lane closed", Screen);
            App.Click("btnReset");
            App.WaitLog("ProcessMessage 10. SUCCESS");
            Assert.Equal("Welcome", Screen);
            // The lane goes offline again, so the 01. sent next has to bring the screen back to
            // Welcome itself.
            App.Click("btnOffline");
            Assert.Equal("01.101=0000[FS]102=0000", Send("btnOnline", "01"));
            App.WaitLog("ProcessMessage 01. SUCCESS", "P01_RES_APPID: 0000", "P01_RES_PARAMID: 0000", "P07_RES_APPLICATION_VERSION: RBA 23.0.12 (stand-in)");
            Assert.Equal("Welcome", Screen);
        }

        [Fact]
        public void PaymentTypeFromBothPanels()
        {
            App.Connect();
            App.Clear();
            App.Panel("RBA standard-flow messages");
            App.Set("cmbPaymentType", "A");
            App.Set("txtAmount", "1234");
            // The amount goes as typed in minor units; the terminal shows 1234 as 12.34.
            Assert.Equal("04.401=0[FS]402=A[FS]403=1234", Send("btnPaymentType", "04"));
            App.WaitLog("ProcessMessage 04. SUCCESS", "P04_RES_FORCE_PAYMENT_TYPE: 0", "P04_RES_PAYMENT_TYPE: A", "P04_RES_AMOUNT: 1234");
            Assert.Equal("Payment type: A | Amount: 12.34", Screen);
            App.Panel("EMV [33.XX]");
            // The EMV panel has its own copies of these controls with _emv names. Its frame uses
            // the same field numbers.
            App.Set("cmbPaymentType_emv", "D");
            App.Set("txtAmount_emv", "500");
            Assert.Equal("04.401=0[FS]402=D[FS]403=500", Send("btnPaymentType_emv", "04"));
            App.WaitLog("P04_RES_PAYMENT_TYPE: D", "P04_RES_AMOUNT: 500");
            Assert.Equal("Payment type: D | Amount: 5.00", Screen);
        }

        [Fact]
        public void UnitDataShowsTheDeviceAndItsBattery()
        {
            App.Connect();
            App.Clear();
            App.Panel("Unit Data / Health Stat Request [07. / 08.]");
            App.Click("btnUnitDataReq");
            App.WaitLog("ProcessMessage 07. SUCCESS", "P07_RES_MANUFACTURE: INGENICO", "P07_RES_DEVICE: iMP350", "P07_RES_UNIT_SERIAL_NUMBER: 80012345",
                "P07_RES_OS_VERSION: AXIS 10.2", "P07_RES_MANUFACTURING_SERIAL_NUMBER: 1234567890123",
                "P07_RES_CLESS_PAYPASS_V3_APP_TYPE: 0", "P07_RES_CLESS_INTERAC_KERNEL_TYPE: 1", "P07_RES_MOB_DEV_BATTERY_CHRG_STAT: ");
            // The battery level varies, so only its shape is checked: one or more digits.
            Assert.Matches(@"^\d+$", Logged("P07_RES_MOB_DEV_BATTERY_LEVEL: "));
        }

        [Fact]
        public void HealthStatCountsSwipesAndSoftResets()
        {
            App.Connect();
            App.Clear();
            App.Panel("Unit Data / Health Stat Request [07. / 08.]");
            App.Click("btnHealthStat");
            App.WaitLog("ProcessMessage 08. SUCCESS", "P08_RES_DEVICE_NAME: iMP350", "P08_RES_SERIAL_NUMBER: 80012345");
            // The counters are read before and compared after, so the test does not depend on the
            // values the terminal started with.
            int swipes = int.Parse(Logged("P08_RES_COUNT_MSR_SWIPES: ")), reboots = int.Parse(Logged("P08_RES_COUNT_REBOOT: "));
            App.Panel("System Reset [97.]");
            // This reset must add one to the reboot count, and the swipe below must add one to the
            // swipe count.
            Assert.Equal("15.1501=9", Send("btnReset_15_9", "15"));
            App.WaitLog("ProcessMessage 15. SUCCESS");
            App.Terminal.Execute("swipe 4111111111111111=2512101");
            App.Panel("Unit Data / Health Stat Request [07. / 08.]");
            App.Click("btnHealthStat");
            Assert.Equal(swipes + 1, int.Parse(Logged("P08_RES_COUNT_MSR_SWIPES: ")));
            Assert.Equal(reboots + 1, int.Parse(Logged("P08_RES_COUNT_REBOOT: ")));
        }

        [Fact]
        public void AmountFromBothPanelsWithAndWithoutOtherAmount()
        {
            App.Connect();
            App.Clear();
            App.Panel("RBA standard-flow messages");
            App.Set("txtAmount", "1500");
            App.Set("txtOtherAmount", "200");
            // 1302 goes only when other amount has text; the EMV send below, with that box empty,
            // carries 1301 alone.
            Assert.Equal("13.1301=1500[FS]1302=200", Send("btnAmountMsg", "13"));
            Assert.Equal("Amount: 15.00 | Other amount: 2.00", Screen);
            App.WaitLog("ProcessMessage 13. SUCCESS");
            App.Panel("EMV [33.XX]");
            App.Set("txtAmount_emv", "700");
            App.Set("txtOtherAmount_emv", "");
            Assert.Equal("13.1301=700", Send("btnAmountMsg_emv", "13"));
            Assert.Equal("Amount: 7.00", Screen);
            // Clears the standard panel's other amount, which this test filled, so later amount
            // sends have no 1302.
            App.Set("txtOtherAmount", "");
        }

        [Fact]
        public void TransactionTypeFromBothPanels()
        {
            App.Connect();
            App.Clear();
            App.Panel("RBA standard-flow messages");
            App.Set("cmbTransactionType", "Return");
            // The combo text maps to a two-digit code: Return → 03, and below Account Verify → 05.
            Assert.Equal("14.1401=03", Send("btnTransactionType", "14"));
            Assert.Equal("Transaction: Return", Screen);
            App.WaitLog("ProcessMessage 14. SUCCESS");
            App.Panel("EMV [33.XX]");
            App.Set("cmbTransactionType_emv", "Account Verify");
            Assert.Equal("14.1401=05", Send("btnTransactionType_emv", "14"));
            Assert.Equal("Transaction: Account Verify", Screen);
        }

        [Fact]
        public void SetAndGetVariableAndAnUnknownOne()
        {
            App.Connect();
            App.Clear();
            App.Panel("Set / Get Variable Request [28. / 29.]");
            // The program pads the ID to six digits, 104 → 000104, the key the terminal stores the
            // value under.
            App.Set("txtVarID", "104");
            App.Set("txtVarData", "HELLO");
            App.Click("btnSetVariable");
            App.WaitLog("ProcessMessage 28. SUCCESS", "P28_RES_STATUS: 2", "P28_RES_VARIABLE_ID: 000104");
            Assert.Equal("HELLO", App.Terminal.Variables["000104"]);
            App.Set("txtVarID", "000104");
            App.Click("btnGetVariable");
            App.WaitLog("ProcessMessage 29. SUCCESS", "P29_RES_STATUS: 2", "Variable 000104 = HELLO");
            App.Set("txtVarID", "000999");
            App.Click("btnGetVariable");
            // An unknown variable answers with status 4 and leaves the value after the label
            // empty.
            App.WaitLog("P29_RES_STATUS: 4");
            Assert.Equal("", Logged("Variable 000999 = "));
        }

        [Fact]
        public void CheckKeysFromBothPanels()
        {
            App.Connect();
            // The terminal's keys variable is read first, so the expected log line matches
            // whatever it holds. The buttons on both panels must log it.
            string keys = App.Terminal.Variables["000810"];
            App.Clear();
            App.Panel("Remote Key Injection");
            App.Click("btnCheckKeys");
            App.WaitLog("ProcessMessage 29. SUCCESS", "Current Keys:" + keys);
            App.Clear();
            App.Panel("Pin Entry Request [31.]");
            App.Click("btnCheckKeysPin");
            App.WaitLog("Current Keys:" + keys);
        }

        /// <summary>Chooses the configuration panel and its write or read mode.</summary>
        static void Configuration(string mode)
        {
            App.Panel("Write / Read Configuration [60. / 61.]");
            App.Set("cmbWriteOrRead", mode);
        }

        [Fact]
        public void WriteConfigurationFromTheFieldsThenReadIt()
        {
            App.Connect();
            App.Clear();
            Configuration("Write Configuration [60.]");
            App.Check("chkConfigFile_60", false);
            // Group 0013, index 0002: the terminal keys its table as 13,2, without the leading
            // zeros.
            App.Set("txtConfGroupNumber", "0013");
            App.Set("txtConfIndexNumber", "0002");
            App.Set("txtConfData", "7");
            App.Click("btnWriteConfiguration");
            App.WaitLog("ProcessMessage 60. SUCCESS", "P60_RES_STATUS: 2");
            Assert.Equal("7", App.Terminal.Configuration["13,2"]);
            // Writing configuration also leaves the lane closed on the terminal.
            Assert.Equal("Lane closed", Screen);
            Configuration("Read Configuration [61.]");
            App.Click("btnReadConfiguration");
            App.WaitLog("ProcessMessage 61. SUCCESS", "Status: 2", "Group#: 0013, Index#: 0002, Data: 7");
            // Index 0099 has no entry, so the read answers with status 3 and empty data.
            App.Set("txtConfIndexNumber", "0099");
            App.Click("btnReadConfiguration");
            App.WaitLog("Status: 3", "Group#: 0013, Index#: 0099, Data: ");
            Configuration("Write Configuration [60.]");
        }

        [Fact]
        public void WriteConfigurationFromConfigTxtAndItsMissingOrMalformedFile()
        {
            App.Connect();
            string file = Path.Combine(StartupPath, "config.txt");
            Configuration("Write Configuration [60.]");
            App.Check("chkConfigFile_60", true);
            try
            {
                // One entry per line, as group, index and data separated by spaces; the three
                // lines land under 14,1, 14,2 and 15,3.
                File.WriteAllText(file, "0014 0001 A\n0014 0002 B\n0015 0003 C\n");
                App.Clear();
                App.Click("btnWriteConfiguration");
                App.WaitLog("ProcessMessage 60. SUCCESS", "P60_RES_STATUS: 2");
                IDictionary<string, string> configuration = App.Terminal.Configuration;
                Assert.Equal(new[] { "A", "B", "C" }, new[] { configuration["14,1"], configuration["14,2"], configuration["15,3"] });
                File.Delete(file);
                App.Clear();
                // ClickLater lets the test close the error dialog that the click opens; status 3
                // is still logged afterwards.
                App.ClickLater("btnWriteConfiguration");
                Assert.Contains("File(config.txt) not found", App.CloseDialogs());
                App.WaitLog("P60_RES_STATUS: 3");
                // A line with only two fields counts as malformed and gets the format dialog.
                File.WriteAllText(file, "0014 0001\n");
                App.Clear();
                App.ClickLater("btnWriteConfiguration");
                Assert.Contains("Check the format of the file", App.CloseDialogs());
                App.WaitLog("P60_RES_STATUS: 3");
            }
            finally
            {
                App.Check("chkConfigFile_60", false);
                File.Delete(file);
            }
        }

        [Fact]
        public void SetSignatureConfigurationGoesOfflineThenWritesAndReadsTheDigitizerSetting()
        {
            App.Connect();
            App.Clear();
            App.Panel("Signature Request [20.]");
            int from = App.Terminal.ReceivedFrames.Count;
            App.Click("btnSetSigConfig");
            App.WaitLog("ProcessMessage 60. SUCCESS", "P60_RES_STATUS: 2", "ProcessMessage 61. SUCCESS", "P61_RES_STATUS: 2");
            // The exact sequence after the mark is offline 00., write 60., then read 61.; any
            // extra or reordered frame fails.
            Assert.Equal(new[] { "00.", "60.6001=9[FS]6002=2[FS]6003=1", "61.6101=9[FS]6102=2" }, App.Terminal.ReceivedFrames.Skip(from));
        }

        /// <summary>Chooses a file with btnBrowseFile's dialog, as a user does.</summary>
        static void Browse(string file)
        {
            // ClickLater is used because the file dialog is modal. The test then looks for an open
            // form titled Open and polls until it shows.
            App.ClickLater("btnBrowseFile");
            Func<Form> dialog = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Open");
            Assert.True(App.Until(() => App.Ui(() => dialog() != null)), "no file dialog");
            App.Ui(() =>
            {
                // The file name box is taken to be the one plain ComboBox with DropDown style;
                // Single throws if the dialog has none or several.
                dialog().Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                dialog().Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
            });
            // Typing the path and pressing Open must copy it into txtFileName.
            Assert.True(App.Until(() => Text("txtFileName") == file), "the dialog did not fill txtFileName");
        }

        [Fact]
        public void FileWriteOfAFileAndOfAPackageChosenWithBrowse()
        {
            App.Connect();
            string dir = Path.Combine(Path.GetTempPath(), "rba62"), file = Path.Combine(dir, "LOGO62.PNG"), package = Path.Combine(dir, "APP62.OGZ");
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            File.WriteAllBytes(package, Encoding.ASCII.GetBytes("package"));
            App.Clear();
            App.Panel("File Write Request [62.]");
            Browse(package);
            // Choosing an .OGZ file selects package download without the radio button being
            // clicked.
            Assert.True(App.Ui(() => App.Get<RadioButton>("rdbDownloadPackage").Checked));
            App.Click("btnFileWriteRequest");
            // A length of 7 is the byte count of the text package.
            App.WaitLog("ProcessMessage 62. SUCCESS", "P62_RES_STATUS 0", "P62_RES_FILE_LENGTH 7");
            Assert.True(App.Terminal.Files["APP62.OGZ"].IsPackage);
            Browse(file);
            Assert.True(App.Ui(() => App.Get<RadioButton>("rdbDownloadFile").Checked));
            App.Clear();
            // The file's bytes 1, 2, 3 go in the frame Base64-encoded as AQID.
            Assert.Contains("=AQID", Send("btnFileWriteRequest", "62"));
            App.WaitLog("P62_RES_STATUS 0", "P62_RES_FILE_LENGTH 3");
            Assert.False(App.Terminal.Files["LOGO62.PNG"].IsPackage);
            Assert.Equal(new byte[] { 1, 2, 3 }, App.Terminal.Files["LOGO62.PNG"].Data);
            // A path that does not exist gives status 1 and length 0.
            App.Set("txtFileName", Path.Combine(dir, "NONE62.K3Z"));
            App.Clear();
            App.Click("btnFileWriteRequest");
            App.WaitLog("P62_RES_STATUS 1", "P62_RES_FILE_LENGTH 0");
            Directory.Delete(dir, true);
        }

        [Fact]
        public void RetrieveFileContentsInBothDataFormatsAMissingFileAndABinaryFileInPlainFormat()
        {
            App.Connect();
            // 1500 letters repeating a to z, long enough to come back in two blocks.
            string data = new string(Enumerable.Range(0, 1500).Select(i => (char)('a' + i % 26)).ToArray());
            string source = Path.Combine(Path.GetTempPath(), "NOTES65.TXT"), target = Path.Combine(StartupPath, "NOTES65.TXT");
            string binary = Path.Combine(Path.GetTempPath(), "BIN65.OGZ");
            File.WriteAllText(source, data);
            File.WriteAllBytes(binary, new byte[] { 0x02, 0x41, 0x03, 0x1C, 0x1D });
            try
            {
                App.Panel("File Write Request [62.]");
                App.Set("txtFileName", source);
                App.Check("rdbDownloadFile", true);
                App.Click("btnFileWriteRequest");
                App.WaitLog("P62_RES_STATUS 0");
                // The local copy is removed, so the file read back below can only come from the
                // terminal.
                File.Delete(source);
                App.Set("txtFileName", binary);
                App.Check("rdbDownloadPackage", true);
                App.Click("btnFileWriteRequest");
                App.WaitLog("P62_RES_FILE_LENGTH 5");
                App.Clear();
                App.Panel("Retrieve File Contents [65.]");
                App.Set("txtFilename_65", "NOTES65.TXT");
                App.Check("rbDataFormat0", true);
                App.Click("btnRetrieveFileContents_65");
                // Plain format (0) rebuilds the file in the startup directory from two blocks.
                App.WaitLog("ProcessMessage 65. SUCCESS", "P65_RES_RESULT: 0", "Total number of blocks: 2", "File successfully created: " + target);
                Assert.Equal(data, File.ReadAllText(target));
                App.Check("rbDataFormat1", true);
                App.Click("btnRetrieveFileContents_65");
                // Format 1 writes each block's Base64 one after the other, not the Base64 of the
                // whole file. The blocks of 1000 and 500 characters give two strings, and the
                // first ends in == because 1000 is not a multiple of 3.
                Assert.Equal(Convert.ToBase64String(Encoding.ASCII.GetBytes(data.Substring(0, 1000))) + Convert.ToBase64String(Encoding.ASCII.GetBytes(data.Substring(1000))),
                    File.ReadAllText(target));
                App.Set("txtFilename_65", "NOSUCH65.TXT");
                App.Click("btnRetrieveFileContents_65");
                App.WaitLog("P65_RES_RESULT: 1", "File not found: NOSUCH65.TXT");
                App.Set("txtFilename_65", "BIN65.OGZ");
                App.Check("rbDataFormat0", true);
                App.Clear();
                App.Click("btnRetrieveFileContents_65");
                // Binary content asked for in plain format is refused with result 3.
                App.WaitLog("ProcessMessage 65. SUCCESS", "P65_RES_RESULT: 3", "Format change error");
                App.Check("rbDataFormat1", true);
                App.Click("btnRetrieveFileContents_65");
                App.WaitLog("File successfully created: " + Path.Combine(StartupPath, "BIN65.OGZ"));
                // Base64 format handles the binary file: the five bytes written above come back as
                // AkEDHB0=.
                Assert.Equal("AkEDHB0=", File.ReadAllText(Path.Combine(StartupPath, "BIN65.OGZ")));
            }
            finally
            {
                // Resets the format choice to 0 and removes every file this test created, here and
                // in the startup directory.
                App.Check("rbDataFormat0", true);
                File.Delete(binary);
                File.Delete(Path.Combine(StartupPath, "BIN65.OGZ"));
                File.Delete(target);
            }
        }

        [Fact]
        public void SaveThenRestoreTheTerminalScreen()
        {
            App.Connect();
            App.Panel("RBA standard-flow messages");
            // Offline puts Lane closed on screen. Save (0) stores it, reset changes it to Welcome,
            // and restore (1) must bring it back.
            App.Click("btnOffline");
            App.Panel("Save / Restore state [34.]");
            App.Set("cmbSaveRestoreState", "0");
            Assert.Equal("34.3401=0", Send("btnSaveRestoreState", "34"));
            App.Panel("RBA standard-flow messages");
            App.Click("btnReset");
            Assert.Equal("Welcome", Screen);
            App.Panel("Save / Restore state [34.]");
            App.Set("cmbSaveRestoreState", "1");
            Assert.Equal("34.3401=1", Send("btnSaveRestoreState", "34"));
            Assert.Equal("Lane closed", Screen);
        }

        [Fact]
        public void FormWithTwoDynamicFieldsAndTheWarningForAnEmptyName()
        {
            App.Connect();
            App.Clear();
            App.Panel("Display Form [24.]");
            App.Click("btnClearAllDynamicFields_24");
            App.Click("btnAddDynamicText_24");
            App.Click("btnAddDynamicText_24");
            // Checks the last radio button of the last field row, which makes the second field
            // type B while the first stays T.
            App.Ui(() => App.Get<Panel>("panelFormRequest").Controls.OfType<Panel>().Last().Controls.OfType<RadioButton>().Last().Checked = true);
            App.Set("txtFormReq", "CUSTOM.K3Z");
            Assert.Equal("24.2401=CUSTOM.K3Z[FS]2402=T[FS]2403=VARIABLE1[FS]2404=VALUE1[FS]2402=B[FS]2403=VARIABLE2[FS]2404=VALUE2", Send("btnFormReq", "24"));
            Assert.Equal("Form: CUSTOM.K3Z | VARIABLE1: VALUE1 | [VARIABLE2] VALUE2", Screen);
            // Pending is expected to hold the form's code once the terminal has the request.
            Assert.Equal("24", App.Terminal.Pending);
            App.WaitLog("ProcessMessage 24. SUCCESS");
            App.Set("txtFormReq", "");
            App.Clear();
            App.Click("btnFormReq");
            // With an empty name, the warning shows and no 24. is traced as sent.
            Assert.Equal("*Form name can't be empty!", Text("lblFormReqWarning"));
            Assert.DoesNotContain("Sent: 24.", App.Trace);
            App.Set("txtFormReq", "MSG.K3Z");
            // Restores the default form name and removes the added fields for later tests.
            App.Click("btnClearAllDynamicFields_24");
        }

        [Fact]
        public void SplashScreenShowsTheBootForm()
        {
            App.Connect();
            App.Panel("Display Form [24.]");
            Assert.Equal("24.2401=BOOT.HTM", Send("btnSplashScreen", "24"));
            Assert.Equal("Form: BOOT.HTM", Screen);
        }

        [Fact]
        public void UpdateScreenSetsTheDynamicVariables()
        {
            App.Connect();
            App.Clear();
            App.Panel("Update Screen [70.]");
            Func<Panel> panel = () => App.Get<GroupBox>("gbUpdateScreen").Controls.OfType<Panel>().Single();
            App.Click("btnClearAll_70");
            // With no fields, Update Screen must send nothing.
            App.Click("btnUpdateScreen");
            Assert.DoesNotContain("Sent: 70.", App.Trace);
            App.Click("btnAddDynamicText_70");
            App.Click("btnAddDynamicText_70");
            // Sets the value box of the second field, which is the last TextBox of the last row,
            // to 42.
            App.Ui(() => panel().Controls.OfType<Panel>().Last().Controls.OfType<TextBox>().Last().Text = "42");
            Assert.Equal("70.7001=T[FS]7002=VARIABLE1[FS]7003=VALUE1[FS]7001=T[FS]7002=VARIABLE2[FS]7003=42", Send("btnUpdateScreen", "70"));
            Assert.Contains("VARIABLE1 = VALUE1 | VARIABLE2 = 42", Screen);
            App.WaitLog("ProcessMessage 70. SUCCESS");
            App.Click("btnClearAll_70");
        }

        [Fact]
        public void MenuWithItems()
        {
            App.Connect();
            App.Clear();
            App.Panel("Menu Message [35.]");
            App.Click("btnClearAllMenuItem");
            for (int i = 0; i < 3; i++)
            {
                App.Click("btnAddMenuItem");
            }
            // Sets the second TextBox in the menu panel; the expected frame shows it as the second
            // item.
            App.Ui(() => App.Get<Panel>("panelMenuMessage").Controls.OfType<TextBox>().ElementAt(1).Text = "Coffee");
            App.Set("txtMenuPrompt_35", "Pick one");
            // Each item goes as its own 3504 field, in panel order.
            Assert.Equal("35.3501=MENU.K3Z[FS]3502=Pick one[FS]3503=1[FS]3504=Item 1[FS]3504=Coffee[FS]3504=Item 3", Send("btnMenuMessage_35", "35"));
            Assert.Equal("Pick one | 1. Item 1 | 2. Coffee | 3. Item 3", Screen);
            Assert.Equal("35", App.Terminal.Pending);
            App.WaitLog("ProcessMessage 35. SUCCESS");
            App.Click("btnClearAllMenuItem");
        }

        [Fact]
        public void InputRequestWithAndWithoutFormName()
        {
            App.Connect();
            App.Clear();
            App.Panel("Input Request [21.]");
            App.Set("txtFormatID", "2");
            App.Set("txtPromptID", "5");
            App.Set("txtMaxInput", "6");
            App.Set("txtMinInput", "4");
            App.Set("txtInputForm", "ZIP.K3Z");
            // The form name goes in 2106 only when set; the second send omits it.
            Assert.Equal("21.2105=2[FS]2102=5[FS]2103=6[FS]2104=4[FS]2101=0[FS]2106=ZIP.K3Z", Send("btnInputRequest", "21"));
            Assert.Equal("Prompt 5: enter 4-6 digits | Form: ZIP.K3Z", Screen);
            Assert.Equal("21", App.Terminal.Pending);
            App.WaitLog("ProcessMessage 21. SUCCESS");
            App.Set("txtInputForm", "");
            Assert.Equal("21.2105=2[FS]2102=5[FS]2103=6[FS]2104=4[FS]2101=0", Send("btnInputRequest", "21"));
        }

        [Fact]
        public void AlphaInputRequestWithAndWithoutFormatAndFormName()
        {
            App.Connect();
            App.Clear();
            App.Panel("Alpha Input Request [27.]");
            App.Set("txtAlphaPromptID", "3");
            App.Set("txtAlphaMaxLength", "12");
            App.Set("txtAlphaMinLength", "2");
            App.Set("txtAlphaFormatID", "1");
            App.Set("txtAlphaFormName", "NAME.K3Z");
            // Format ID (2705) and form name (2706) are optional; once cleared, both drop out of
            // the frame.
            Assert.Equal("27.2701=0[FS]2704=3[FS]2703=12[FS]2702=2[FS]2705=1[FS]2706=NAME.K3Z", Send("btnAlphaInputRequest", "27"));
            Assert.Equal("Prompt 3: enter 2-12 characters | Form: NAME.K3Z", Screen);
            Assert.Equal("27", App.Terminal.Pending);
            App.WaitLog("ProcessMessage 27. SUCCESS");
            App.Set("txtAlphaFormatID", "");
            App.Set("txtAlphaFormName", "");
            Assert.Equal("27.2701=0[FS]2704=3[FS]2703=12[FS]2702=2", Send("btnAlphaInputRequest", "27"));
        }

        [Fact]
        public void CardReadFromBothPanelsWithThePromptOfEachReaderChoice()
        {
            App.Connect();
            App.Clear();
            App.Panel("Card Read Request [23. / 87. / 41.]");
            var prompts = new Dictionary<string, string>
            {
                { "MC", "Please slide or Tap Card" }, { "MS", "Please slide or insert Card" }, { "CS", "Please tap or insert Card" }, { "M", "Please slide Card" },
                { "S", "Please insert Card" }, { "C", "Please tap Card" }, { "H", " " }, { "MCS", "Insert, Swipe or Tap Card" },
            };
            // Each reader choice must fill the prompt box with its own text; H gives a single
            // space.
            foreach (KeyValuePair<string, string> prompt in prompts)
            {
                App.Set("cmbReadersCardReadRequest", prompt.Key);
                Assert.Equal(prompt.Value, Text("txtPromptCardReadReq"));
            }
            App.Set("cmbReadersCardReadRequest", "MS");
            App.Set("txtFormCardReadReq", "CARD.K3Z");
            Assert.Equal("23.2302=CARD.K3Z[FS]2301=Please slide or insert Card[FS]2303=MS", Send("btnCardReadReq", "23"));
            Assert.EndsWith("Please slide or insert Card | Readers: MS", Screen);
            Assert.Equal("23", App.Terminal.Pending);
            App.WaitLog("ProcessMessage 23. SUCCESS");
            App.Panel("EMV [33.XX]");
            App.Set("cmbReadersCardReadRequest_emv", "C");
            Assert.Equal("Please tap Card", Text("txtPromptCardReadReq_emv"));
            App.Set("txtFormCardReadReq_emv", "");
            // With an empty form on the EMV panel, the frame has no 2302 field.
            Assert.Equal("23.2301=Please tap Card[FS]2303=C", Send("btnCardReadReq_emv", "23"));
            Assert.EndsWith("Please tap Card | Readers: C", Screen);
            App.Set("txtFormCardReadReq", "");
        }

        [Fact]
        public void E2eeCardRead87()
        {
            App.Connect();
            App.Clear();
            App.Panel("Card Read Request [23. / 87. / 41.]");
            App.Set("cmbReadersCardReadRequest", "MCS");
            App.Set("txtFormCardReadReq", "");
            // A typed prompt replaces the one the reader choice filled in. With no form, the frame
            // carries only the prompt and the readers.
            App.Set("txtPromptCardReadReq", "Tap here");
            Assert.Equal("87.8702=Tap here[FS]8703=MCS", Send("btnE2EECardReadRequest", "87"));
            Assert.EndsWith("Tap here | Readers: MCS", Screen);
            Assert.Equal("87", App.Terminal.Pending);
            App.WaitLog("ProcessMessage 87. SUCCESS");
        }

        [Fact]
        public void CardRead41WithItsReaderFlags()
        {
            App.Connect();
            App.Clear();
            App.Panel("Card Read Request [23. / 87. / 41.]");
            App.Set("cmbParseFlag41", "0");
            App.Set("cmbMSRFlag41", "1");
            App.Set("cmbClessFlag41", "0");
            App.Set("cmbSMCFlag41", "1");
            // The four flags go as 4101 to 4104 in that order.
            Assert.Equal("41.4101=0[FS]4102=1[FS]4103=0[FS]4104=1", Send("btnCardRead41", "41"));
            Assert.EndsWith("Readers: MHS", Screen);
            Assert.Equal("41", App.Terminal.Pending);
            App.WaitLog("ProcessMessage 41. SUCCESS");
            // Sets the parse and contactless flags back to 1 for later tests.
            App.Set("cmbParseFlag41", "1");
            App.Set("cmbClessFlag41", "1");
        }

        [Fact]
        public void TermsAndConditionsWithAndWithoutSignature()
        {
            App.Connect();
            App.Clear();
            App.Panel("Terms and Conditions [25.]");
            App.Check("rdbWithSignature", true);
            App.Set("txtTandCTextNumber", "3");
            App.Set("txtFormTandC", "TC.K3Z");
            Assert.Equal("25.2501=1[FS]2502=3[FS]2504=TC.K3Z[FS]2503=165", Send("btnTandCRequest", "25"));
            Assert.Equal("Terms and conditions, text 3 | Form: TC.K3Z | [sign here] | [Accept] [Decline]", Screen);
            Assert.Equal("25", App.Terminal.Pending);
            App.WaitLog("ProcessMessage 25. SUCCESS");
            App.Check("rdbWithoutSignature", true);
            // Without signature, 2501 becomes 0 and the screen loses its sign area.
            Assert.StartsWith("25.2501=0[FS]", Send("btnTandCRequest", "25"));
            Assert.Equal("Terms and conditions, text 3 | Form: TC.K3Z | [Accept] [Decline]", Screen);
        }

        [Fact]
        public void SignatureRequest()
        {
            App.Connect();
            App.Clear();
            App.Panel("Signature Request [20.]");
            App.Set("txtPromptSigRequest", "Sign below");
            App.Set("txtFormSignature", "SIG.K3Z");
            Assert.Equal("20.2001=Sign below[FS]2002=SIG.K3Z", Send("btnSigRequest", "20"));
            Assert.Equal("Sign below | Form: SIG.K3Z | [sign here]", Screen);
            Assert.Equal("20", App.Terminal.Pending);
            App.WaitLog("ProcessMessage 20. SUCCESS");
            App.Set("txtPromptSigRequest", "Please sign");
            App.Set("txtFormSignature", "");
        }

        [Fact]
        public void PinEntryRequest()
        {
            App.Connect();
            App.Clear();
            App.Panel("Pin Entry Request [31.]");
            App.Set("cmbPinEncryptionMethod", "Master / Session");
            App.Set("cmbPinEncryptionIndex", "3");
            App.Set("txtPinPromptID", "2");
            App.Set("txtPinAccountNumber", "4111111111111111");
            App.Set("txtPINFormName", "PIN2.K3Z");
            // The method Master / Session goes as M in 3103, and the index goes in 3102.
            Assert.Equal("31.3101=PIN2.K3Z[FS]3102=3[FS]3103=M[FS]3104=2[FS]3105=4111111111111111", Send("btnPinEntryRequest", "31"));
            Assert.EndsWith("Enter PIN | Form: PIN2.K3Z", Screen);
            Assert.Equal("31", App.Terminal.Pending);
            App.WaitLog("ProcessMessage 31. SUCCESS");
            // Sets method, index and form back, so later PIN sends start from DUKPT and no form.
            App.Set("cmbPinEncryptionMethod", "DUKPT");
            App.Set("cmbPinEncryptionIndex", "0");
            App.Set("txtPINFormName", "");
        }

        [Fact]
        public void TerminalDiscoveryFillsTheIpAddress()
        {
            App.Connect();
            App.Clear();
            // The IP box is blanked first, so a filled value can only come from the 58. answer.
            App.Set("txtIPAddress", "");
            App.Panel("Terminal Discovery Message [58.]");
            Assert.Equal("58.5801=0", Send("btnTerminalDiscoveryMsg", "58"));
            App.WaitLog("Unsolicited message: 58.", "Serial Number: 80012345", "MAC ADDRESS: 00:0B:00:80:01:23", "IP ADDRESS: 127.0.0.1");
            Assert.Equal("127.0.0.1", Text("txtIPAddress"));
        }

        [Fact]
        public void RawMessageGoesAsTypedWithItsSeparators()
        {
            App.Connect();
            App.Clear();
            App.Panel("Raw Message");
            // [FS] typed in the box goes as the separator, so the terminal parses the 28. and
            // stores RAW under 000777.
            App.Set("txtEnterYourOwnMsg", "28.2801=1[FS]2802=000777[FS]2803=RAW");
            Send("btnEnterYourOwnMsg", "28");
            Assert.Equal("RAW", App.Terminal.Variables["000777"]);
            App.WaitLog("SendCustomMessage 28. SUCCESS");
            App.Set("txtEnterYourOwnMsg", "99.ABC[FS]DEF");
            // A code the terminal does not handle still goes out as typed and is kept in
            // RawMessages.
            Assert.Equal("99.ABC[FS]DEF", Send("btnEnterYourOwnMsg", "99"));
            Assert.Contains("99.ABC[FS]DEF", App.Terminal.RawMessages);
            // Leaves a plain 07. in the raw box for later use.
            App.Set("txtEnterYourOwnMsg", "07.");
        }
    }
}

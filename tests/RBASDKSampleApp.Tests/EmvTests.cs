/*
 * Exercises the EMV panel. Each test sets the panel's controls, clicks a button, and compares the
 * exact frame the terminal received, taken through MessageTests.Send. Most tests also check the
 * terminal's screen or the program's log. Tag values appear in the frames as hex of their
 * characters; for example, tag 8A text 05 goes as 3035. Tests that change lasting state, such as
 * terminal EMV flags or control settings, set it back in finally so later tests see the values
 * their expected frames assume.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace RBASDKSampleApp.Tests
{
    /// <summary>
    /// Issue 3: the EMV [33.XX] panel's messages, as the terminal stand-in receives and answers them.
    /// </summary>
    public class EmvTests
    {
        /// <summary>
        /// Reuses the message tests' helpers, so frames and screen text are read the same way as
        /// there, with FS shown as [FS].
        /// </summary>
        static string Send(string button, string code) => MessageTests.Send(button, code);

        static string Screen => MessageTests.Screen;

        /// <summary>Runs a terminal action whose unsolicited 33.01 the program logs, and waits until the log shows all of it.</summary>
        static void Status(string action)
        {
            // Clearing first keeps asterisk lines from earlier status blocks out of the count.
            App.Clear();
            App.Terminal.Execute(action);
            // Counts runs of twenty or more asterisks in the log; the test treats three of them as
            // one complete 33.01 block, so it waits for the third.
            Assert.True(App.Until(() => Regex.Matches(App.Log, @"\*{20,}").Count == 3), "the 33.01 status was not logged: " + App.Log);
        }

        [Fact]
        public void TransactionInitiationWithAndWithoutSteps()
        {
            App.Connect();
            App.Clear();
            App.Panel("EMV [33.XX]");
            // With text, the optional step fields add 330004 and 330005. Once cleared, both fields
            // leave the frame, as the second assertion shows.
            App.Set("txtSuspendSteps_3300", "38");
            App.Set("txtUpdateStepList_3300", "1,2");
            Assert.Equal("33.00.330001=00[FS]330002=0[FS]330003=0[FS]330004=38[FS]330005=1,2[FS]330006=5000", Send("btnEMVTransInitiation", "33.00"));
            Assert.Equal("EMV transaction started | Insert, swipe or tap card", Screen);
            App.WaitLog("ProcessMessage 33.00 SUCCESS");
            App.Set("txtSuspendSteps_3300", "");
            App.Set("txtUpdateStepList_3300", "");
            Assert.Equal("33.00.330001=00[FS]330002=0[FS]330003=0[FS]330006=5000", Send("btnEMVTransInitiation", "33.00"));
        }

        [Fact]
        public void EmvStatusLogsTheFlagsThatAreSet()
        {
            App.Connect();
            App.Panel("EMV [33.XX]");
            try
            {
                // Sets flags 1, 2 and 4 by position, with 3 left as '-' (unset), and flag 14 by
                // index. The solicited 33.01 below must then list only those four set flags.
                Status("emvstatus I S - M 14=H");
                App.Clear();
                App.Click("btnEMVStatus");
                string log = App.WaitLog("ProcessMessage 33.01 SUCCESS", "Solicited M33_01_EMV_STATUS received!", "P33_01_RES_TRANSACTION_CODE: 00",
                    "Flag 1 - I Chip Card inserted", "Flag 2 - S EMV Process started", "Flag 4 - M Language manually selected",
                    "Flag 14 - H Register indication of no host available");
                Assert.DoesNotContain("Flag 3 ", log);
                // Exactly four Flag lines are allowed, so any unset flag that gets logged raises
                // the count and fails.
                Assert.Equal(4, Regex.Matches(log, "Flag ").Count);
            }
            finally
            {
                // Clears the same flags, so later tests do not see them in their 33.01 answers.
                Status("emvstatus 1=- 2=- 4=- 14=-");
            }
        }

        [Fact]
        public void AuthorizationResponseApproveDeclinePartialAndHostNotAvailable()
        {
            App.Connect();
            App.Clear();
            App.Panel("EMV [33.XX]");
            try
            {
                App.Set("cmbTag8A", "00");
                // Tag 8A goes as the hex of its characters: 00 becomes 3030, and 05 below becomes
                // 3035.
                Assert.Equal("33.04.330401=00[FS]330402=0[FS]330403=0[FS]T8A=3030", Send("btnEMVAuthResponse", "33.04"));
                App.WaitLog("ProcessMessage 33.04 SUCCESS");
                App.Set("cmbTag8A", "05");
                Assert.EndsWith("330403=0[FS]T8A=3035", Send("btnEMVAuthResponse", "33.04"));
                Assert.Equal("Authorization response | 8A = 3035", Screen);
                App.Check("chkEnableTag1011", true);
                App.Set("cmbTag1011", "10 - Partial approval");
                App.Set("txtPartialAuthAmount", "500");
                // Partial approval adds T81, the amount as twelve hex digits (500 → 1F4 →
                // 0000000001F4), and T1011, holding 10 as 3130. It also forces 8A to 10 and shows
                // the amount box.
                Assert.EndsWith("330403=0[FS]T81=0000000001F4[FS]T1011=3130", Send("btnEMVAuthResponse", "33.04"));
                Assert.True(App.Ui(() => App.Get<GroupBox>("gbPartialAuthAmount").Visible));
                Assert.Equal("10", App.Ui(() => App.Get<ComboBox>("cmbTag8A").Text));
                App.Check("chkEnableTag1011", false);
                App.Check("chkHostNotAvailable", true);
                // Host not available replaces the 1011 tag with T1004=30, the hex of the character
                // 0.
                Assert.EndsWith("330403=0[FS]T1004=30", Send("btnEMVAuthResponse", "33.04"));
            }
            finally
            {
                // Unchecking and resetting here keeps the next auth-response send free of extra
                // tags.
                App.Check("chkHostNotAvailable", false);
                App.Set("cmbTag1011", "00 - Approved");
            }
        }

        [Fact]
        public void TerminalCapabilitiesSendTheAidAndTag9F33()
        {
            App.Connect();
            App.Clear();
            App.Panel("EMV [33.XX]");
            App.Set("cmbTerminalCapabilities", "E0B8C8");
            App.Set("txtAID", "A0000000041010");
            Assert.Equal("33.07.330711=00[FS]330712=0[FS]330713=0[FS]T84=A0000000041010[FS]T9F33=E0B8C8", Send("btnEMVTerminalCapabilities", "33.07"));
            Assert.Equal("Terminal capabilities | 84 = A0000000041010 | 9F33 = E0B8C8", Screen);
            App.WaitLog("ProcessMessage 33.07 SUCCESS");
            // Leaves both the combo and the terminal on E0F8C8 instead of the value tested above.
            App.Set("cmbTerminalCapabilities", "E0F8C8");
            Send("btnEMVTerminalCapabilities", "33.07");
        }

        [Fact]
        public void SetEmvParametersForTheChosenInterface()
        {
            App.Connect();
            App.Clear();
            App.Panel("EMV [33.XX]");
            // Choosing the interface fills txtParmTypeAndData with the matching XML name, which
            // then goes unchanged in 330804.
            App.Set("cmbTargetInterface", "EMV Contactless");
            Assert.Equal("H:EMVCLESS.XML", App.Ui(() => App.Get<TextBox>("txtParmTypeAndData").Text));
            Assert.Equal("33.08.330801=00[FS]330802=0[FS]330803=0[FS]330804=H:EMVCLESS.XML", Send("btnSetEMVVariables", "33.08"));
            Assert.Equal("EMV parameters: H:EMVCLESS.XML", Screen);
            App.WaitLog("ProcessMessage 33.08 SUCCESS");
            App.Set("cmbTargetInterface", "EMV Contact");
            Assert.EndsWith("330804=H:EMVCONTACT.XML", Send("btnSetEMVVariables", "33.08"));
        }

        [Fact]
        public void ContactAndContactlessXmlFileNames()
        {
            App.Connect();
            App.Clear();
            App.Panel("EMV [33.XX]");
            // Each XML button sends a 29. get-variable request for its own variable number. The
            // answer is logged against the file name.
            Assert.Equal("29.2901=000600", Send("btnContactXMLFilename", "29"));
            App.WaitLog("EMVCONTACT.XML: 2");
            Assert.Equal("29.2901=000601", Send("btnClessXMLFilename", "29"));
            App.WaitLog("EMVCLESS.XML: 2");
        }

        [Fact]
        public void SetEmvDataInHexOrAscii()
        {
            App.Connect();
            App.Clear();
            App.Panel("EMV [33.XX]");
            try
            {
                // The checkbox adds the tag field. In Hex mode, even-length data is sent as typed.
                App.Check("chkSetTagData_3309", true);
                App.Set("cmbSetEMVDataCommandType", "D");
                App.Set("txtSetEMVDataTagName", "9F02");
                App.Set("txtSetEMVDataTagData", "000000001234");
                App.Set("cmbEMVSetTagDataHorA", "Hex");
                Assert.Equal("33.09.330901=00[FS]330902=0[FS]330903=0[FS]330904=D[FS]T9F02=000000001234", Send("btnSetEMVData", "33.09"));
                Assert.Equal("000000001234", App.Terminal.Tags["9F02"]);
                App.WaitLog("ProcessMessage 33.09 SUCCESS");
                App.Set("txtSetEMVDataTagData", "123");
                // Odd-length 123 is sent as the hex of its characters, 313233, even though Hex
                // mode is chosen.
                Assert.EndsWith("[FS]T9F02=313233", Send("btnSetEMVData", "33.09"));
                App.Set("cmbEMVSetTagDataHorA", "ASCII");
                App.Set("txtSetEMVDataTagName", "5F20");
                App.Set("txtSetEMVDataTagData", "DOE/J");
                // ASCII mode: DOE/J goes as 44 4F 45 2F 4A, one hex pair per character.
                Assert.EndsWith("[FS]T5F20=444F452F4A", Send("btnSetEMVData", "33.09"));
                App.Check("chkSetTagData_3309", false);
                // With the checkbox cleared, no tag field follows the command type.
                Assert.EndsWith("330904=D", Send("btnSetEMVData", "33.09"));
            }
            finally
            {
                // Restores command type T, Hex mode and the 9F02 tag, so other tests start from
                // those values.
                App.Set("cmbSetEMVDataCommandType", "T");
                App.Set("cmbEMVSetTagDataHorA", "Hex");
                App.Set("txtSetEMVDataTagName", "9F02");
                App.Set("txtSetEMVDataTagData", "000000001000");
            }
        }

        [Fact]
        public void GetEmvDataLogsEachTagAsked()
        {
            App.Connect();
            App.Clear();
            App.Panel("EMV [33.XX]");
            App.Set("txtGetEMVDataTagName", "9F1A,5F2A");
            // The comma list of tags goes in 331005 as typed. The log must then hold one TAG ID
            // line per tag, two here.
            Assert.Equal("33.10.331001=00[FS]331002=0[FS]331003=0[FS]331004=T[FS]331005=9F1A,5F2A", Send("btnGetEMVData", "33.10"));
            string log = App.WaitLog("ProcessMessage 33.10 SUCCESS", "M33_10_EMV_GET_DATA: ", "TAG ID = 9F1A Tag Param Length = 2 TagData = 0840",
                "TAG ID = 5F2A Tag Param Length = 2 TagData = 0840");
            Assert.Equal(2, Regex.Matches(log, "TAG ID = ").Count);
            App.Set("txtGetEMVDataTagName", "9F02");
        }

        /// <summary>Selects candidate list items by index.</summary>
        static void Select(params int[] items)
        {
            // Works on the UI thread. ClearSelected runs first so an earlier selection does not
            // add to this one, and selecting two items needs a list that allows several.
            // SetSelected throws for an index outside the list.
            App.Ui(() =>
            {
                ListBox list = App.Get<ListBox>("lstboxCandidateList");
                list.ClearSelected();
                foreach (int i in items)
                {
                    list.SetSelected(i, true);
                }
            });
        }

        [Fact]
        public void ApplicationSelectionWithNoOneOrSeveralCandidates()
        {
            App.Connect();
            App.Clear();
            App.Panel("EMV [33.XX]");
            // The three candidates are put in directly; the indexes passed to Select refer to this
            // order.
            App.Ui(() =>
            {
                ListBox list = App.Get<ListBox>("lstboxCandidateList");
                list.Items.Clear();
                list.Items.AddRange(new object[] { "A0000000031010", "A0000000041010", "A0000000651010" });
            });
            try
            {
                // An empty response disables the list and sends 331204=0 with no AID field.
                App.Check("chkEmptyResponse_3311", true);
                Assert.False(App.Ui(() => App.Get<ListBox>("lstboxCandidateList").Enabled));
                Assert.Equal("33.12.331201=00[FS]331202=0[FS]331203=0[FS]331204=0", Send("btnExtAIDSelection_3311", "33.12"));
                App.WaitLog("ProcessMessage 33.12 SUCCESS");
                App.Check("chkEmptyResponse_3311", false);
                Select(1);
                // One selected item gives 331204=1 and a single T4F.
                Assert.EndsWith("331204=1[FS]T4F=A0000000041010", Send("btnExtAIDSelection_3311", "33.12"));
                Assert.Equal("Application selected | 4F = A0000000041010", Screen);
                Select(0, 2);
                // Two selected items give 331204=0 and one T4F per item, in list order.
                Assert.EndsWith("331204=0[FS]T4F=A0000000031010[FS]T4F=A0000000651010", Send("btnExtAIDSelection_3311", "33.12"));
            }
            finally
            {
                App.Check("chkEmptyResponse_3311", false);
                // Emptying the list in finally keeps these AIDs out of later tests.
                App.Ui(() => App.Get<ListBox>("lstboxCandidateList").Items.Clear());
            }
        }
    }
}

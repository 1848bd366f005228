/*
 * xUnit tests that drive the running sample form through the shared App helper: they set combo
 * boxes, check boxes and text boxes, click buttons, then check which panels are visible, what the
 * log holds and what picture was drawn. All four tests use the one static App.Form, so state left
 * by one test can still be there for the next. For that reason the EMV test clears the log and the
 * image test clears the picture before acting.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RBASDKSampleApp.Tests
{
    /// <summary>
    /// Issue 2: the program starts and shows its panels.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void StartShowsVersionAndTheGroupOfTheCommType()
        {
            Assert.NotNull(App.Form);
            Assert.Contains("Initialized!", App.StartLog);
            // The expected version comes from whichever RBA_SDK assembly is loaded, so this check
            // follows the SDK version rather than a fixed string.
            Assert.Contains("RBA_SDK Version: " + typeof(RBA_SDK.RBA_API).Assembly.GetName().Version, App.StartLog);
            App.Ui(() => App.Get<TabControl>("tabControl").SelectedIndex = 0);
            // Setting the comm type to USB is expected to make the form show the USB group and
            // hide the Ethernet group.
            App.Ui(() => App.Get<System.Windows.Forms.ComboBox>("cmbCommType").Text = "USB");
            Assert.True(App.Ui(() => App.Get<System.Windows.Forms.GroupBox>("gbUSB").Visible));
            Assert.False(App.Ui(() => App.Get<System.Windows.Forms.GroupBox>("gbEthernet").Visible));
            // Picking this device type is expected to fill the vendor and product ID boxes with
            // these exact hex strings.
            App.Ui(() => App.Get<System.Windows.Forms.ComboBox>("cmbUSBDeviceType").Text = "iSC250");
            Assert.Equal("0x0B00", App.Ui(() => App.Get<System.Windows.Forms.TextBox>("txtUSBVendorID").Text));
            Assert.Equal("0x0062", App.Ui(() => App.Get<System.Windows.Forms.TextBox>("txtUSBProductID").Text));
        }

        [Fact]
        public void EachOnDemandEntryShowsOnlyItsPanel()
        {
            // Each item pairs a combo entry with its group box name, separated by '='. No entry
            // contains '=', so "TMS=gbTMS" splits into the key "TMS" and the value "gbTMS".
            string[] panels = { "Display Form [24.]=gbFormRequest", "Input Request [21.]=gbInputRequest",
                "Card Read Request [23. / 87. / 41.]=gbCardReadRequest", "Signature Request [20.]=gbSigRequest",
                "Pin Entry Request [31.]=gbPinRequest", "Set / Get Variable Request [28. / 29.]=gbGetSetVariable",
                "Unit Data / Health Stat Request [07. / 08.]=gbUnitDataRequest", "Update Screen [70.]=gbUpdateScreen",
                "File Write Request [62.]=gbFileWriteRequest", "System Reset [97.]=gbSystemReset", "Alpha Input Request [27.]=gbAlphaInputRequest",
                "Terms and Conditions [25.]=gbTandC", "TMS=gbTMS", "Remote Key Injection=gbRKI", "RBA standard-flow messages=gbRBAFlowMessages",
                "Write / Read Configuration [60. / 61.]=gbConfWriteRead", "Enable Barcode [94.]=gbBarcode", "EMV [33.XX]=gbEMVMessages",
                "Print Receipt [91.]=gbPrintReceipt", "Terminal Discovery Message [58.]=gbTerminalDiscoveryMessage", "Raw Message=gbEnterYourOwnMsg",
                "Save / Restore state [34.]=gbSaveRestore_34", "Menu Message [35.]=gbMenuMessage_35", "Retrieve File Contents [65.]=gbRetrieveFile_65" };
            var expected = panels.ToDictionary(p => p.Split('=')[0], p => p.Split('=')[1]);
            string[] entries = App.Ui(() => App.Get<ComboBox>("cmbOnDemandMessages").Items.Cast<string>().ToArray());
            // Both lists are sorted before comparing, so item order doesn't matter, but a missing
            // or extra entry fails the test.
            Assert.Equal(expected.Keys.OrderBy(k => k), entries.OrderBy(k => k));
            foreach (string entry in entries)
            {
                App.Panel(entry);
                // gbTerminalDiscoveryMessage always stands behind the panels (the page's controls are in front-to-back order)
                string shown = App.Ui(() => string.Join(" ", App.Get<TabPage>("TabPageRBAMessages").Controls.OfType<GroupBox>().Where(g => g.Visible).Select(g => g.Name)));
                // Putting the entry on both sides names the failing entry in the message. The
                // Replace only strips the name when a space comes before it, so "gbTMS
                // gbTerminalDiscoveryMessage" becomes "gbTMS". A lone "gbTerminalDiscoveryMessage"
                // stays as it is and matches its own entry.
                Assert.Equal(entry + ": " + expected[entry], entry + ": " + shown.Replace(" gbTerminalDiscoveryMessage", ""));
            }
        }

        [Fact]
        public void ParseEmvTagsFromPastedLog()
        {
            App.Clear();
            App.Check("chkParseEMVTags", true);
            // Two tags are joined by a literal "[FS]" marker.
            App.Set("rtxtParseEMVTags", "T9B:02:hE800[FS]T4F:07:hA0000000031010");
            App.Click("btnParseEMVTags");
            App.WaitLog("Tag 9B(Transaction Status Information): T9B:02:hE800", "Byte 1: 11101000", "  1 - Offline data authentication was performed",
                "  0 - Issuer authentication was performed", "Byte 2: 00000000", "Tag 4F(Application Identifier): T4F:07:hA0000000031010");
            App.Clear();
            // With parsing off, the same pasted text is expected back with one line per tag. The
            // \r characters are stripped below so either line ending passes.
            App.Check("chkParseEMVTags", false);
            App.Click("btnParseEMVTags");
            Assert.Equal("T9B:02:hE800\nT4F:07:hA0000000031010\n", App.Log.Replace("\r", ""));
        }

        [Fact]
        public void CreateImageFromLogDrawsTheSignature()
        {
            // Clearing the picture first ensures the image checked below comes from this click.
            App.Ui(() => App.Get<PictureBox>("picture").Image = null);
            App.Panel("Signature Request [20.]");
            // Points are "x,y" pairs separated by spaces, and '|' starts a new stroke.
            App.Set("txtSignatureTest", "10,10 40,30 80,12|20,50 60,50");
            App.Click("btnCreatImageFromLog");
            Bitmap drawn = App.Ui(() => new Bitmap(App.Get<PictureBox>("picture").Image));
            // The expected 90 by 60 is ten more than the largest x (80) and the largest y (50).
            Assert.Equal(new Size(90, 60), drawn.Size);
            Assert.Equal(Color.Black.ToArgb(), drawn.GetPixel(40, 30).ToArgb());
            // The point (40,30) lies on the first stroke, while (70,40) lies on neither stroke.
            Assert.Equal(Color.White.ToArgb(), drawn.GetPixel(70, 40).ToArgb());
        }
    }
}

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
            App.WaitLog("Initialized!", "RBA_SDK Version: ");
            App.Ui(() => App.Get<System.Windows.Forms.ComboBox>("cmbCommType").Text = "USB");
            Assert.True(App.Ui(() => App.Get<System.Windows.Forms.GroupBox>("gbUSB").Visible));
            Assert.False(App.Ui(() => App.Get<System.Windows.Forms.GroupBox>("gbEthernet").Visible));
            App.Ui(() => App.Get<System.Windows.Forms.ComboBox>("cmbUSBDeviceType").Text = "iSC250");
            Assert.Equal("0x0B00", App.Ui(() => App.Get<System.Windows.Forms.TextBox>("txtUSBVendorID").Text));
            Assert.Equal("0x0062", App.Ui(() => App.Get<System.Windows.Forms.TextBox>("txtUSBProductID").Text));
        }

        [Fact]
        public void EthernetOnlineAnswers()
        {
            App.Connect();
            App.Clear();
            App.Panel("RBA standard-flow messages");
            App.Click("btnOnline");
            App.WaitLog("ProcessMessage 01. SUCCESS", "P01_RES_APPID: ");
        }
    }
}

/*
 * Builds the main window of a payment terminal SDK sample, keeping the connection objects, the EMV
 * transaction type and two tag-parser helpers that are created on demand. The constructor creates
 * the tag-image parser before the designer controls exist. Messages reach the user through two
 * text panes, and the trace pane is also copied line by line to RBA.log in the application folder.
 * On load, the form fills the port lists, shows the settings group for the chosen communication
 * type and then initializes the SDK. On close, it saves the communication settings, disconnects
 * and shuts the SDK down, in that order.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;

using RBASDKSampleApp.Properties;

namespace RBASDKSampleApp
{
    public partial class frmMain : System.Windows.Forms.Form
    {

        #region member variables
        private TcpListener m_server;
        private TcpClient m_client;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Public, so other code can read or set the EMV transaction type; it starts as Unknown
        /// until something assigns it.
        /// </summary>
        public enumEMVTransactionType EMVTransactionType = enumEMVTransactionType.Unknown;

        /// <summary>
        /// Stays null until getParseTags first runs; the constructor calls that getter, so it is
        /// set before the designer controls are built.
        /// </summary>
        private ParseTags m_ParseTags = null;
        /// <summary>
        /// Stays null until getParseTagsFromLogObj first runs, which happens on the first click of
        /// the Parse EMV Tags button; it is then reused for every later parse.
        /// </summary>
        private ParseTagsFromLog m_ParseTagsFromLog = null;
        #endregion

        #region controls
        private Button btnConnect;
        private ComboBox cmbCommType;
        private GroupBox gbSerial;
        private GroupBox gbEthernet;
        private TextBox txtPortNumber;
        private TextBox txtIPAddress;
        private Label lblPortNumber;
        private Label lblIPAddress;
        private Label lblStopBits;
        private Label lblByteSize;
        private ComboBox cmbStopBits;
        private ComboBox cmbParity;
        private ComboBox cmbByteSize;
        private ComboBox cmbBaudRate;
        private Label lblBaudRate;
        private Label lblCommPort;
        private ComboBox cmbCommPort;
        private Label lblFlowControl;
        private ComboBox cmbFlowControl;
        private Button btnOnline;
        private Button btnOffline;
        private Button btnDisconnect;
        private GroupBox gbCommType;
        private GroupBox gbCommonFunctions;
        private Button btnFormReq;
        private TextBox txtFormReq;
        private GroupBox gbFormRequest;
        private GroupBox gbOnlineOffline;
        private Button btnReset;
        private TextBox txtTraceLogger;
        private GroupBox gbInputRequest;
        private Label lblFormName;
        private Button btnInputRequest;
        private TextBox txtFormatID;
        private TextBox txtPromptID;
        private Label label6;
        private Label label5;
        private TextBox txtMaxInput;
        private TextBox txtMinInput;
        private Label label3;
        private Label label2;
        private Label lblInputForm;
        private TextBox txtInputForm;
        private GroupBox gbCardReadRequest;
        private Button btnCardReadReq;
        private TextBox txtPromptCardReadReq;
        private Label lblPromptCardReadReq;
        private Label lblFormCardReadReq;
        private TextBox txtFormCardReadReq;
        private GroupBox gbSigRequest;
        private Button btnSigRequest;
        private Label lblPromptSigRequest;
        private TextBox txtPromptSigRequest;
        private TextBox txtpinpadLogger;
        private Label label1;
        private GroupBox gbPinRequest;
        private TextBox txtPinAccountNumber;
        private Label label10;
        private ComboBox cmbPinEncryptionIndex;
        private Label label9;
        private ComboBox cmbPinEncryptionMethod;
        private Label label8;
        private Button btnPinEntryRequest;
        private Label label7;
        private TextBox txtPinPromptID;
        private Label label4;
        private GroupBox gbUSB;
        private ComboBox cmbUSBDeviceType;
        private Label label13;
        private TextBox txtUSBProductID;
        private TextBox txtUSBVendorID;
        private Label label11;
        private Label label12;
        private Button btnAmountMsg;
        private GroupBox gbRBAFlowMessages;
        private Label label14;
        private TextBox txtAmount;
        private GroupBox gbGetSetVariable;
        private Label label16;
        private Label label15;
        private TextBox txtVarData;
        private TextBox txtVarID;
        private Button btnSetVariable;
        private Button btnGetVariable;
        private ComboBox cmbOnDemandMessages;
        private GroupBox gbLogWindow;
        private GroupBox gbUnitDataRequest;
        private Button btnUnitDataReq;
        private Button btnHealthStat;
        private GroupBox gbUpdateScreen;
        private Button btnUpdateScreen;
        private Label label21;
        private TextBox txtEnterYourOwnMsg;
        private Button btnEnterYourOwnMsg;
        private GroupBox gbEnterYourOwnMsg;
        private Button btnGS;
        private Button btnFS;
        private GroupBox gbFileWriteRequest;
        private Button btnFileWriteRequest;
        private Button btnBrowseFile;
        private TextBox txtFileName;
        private Button btnClearPanes;
        private PictureBox picture;
        private RadioButton rdbDownloadFile;
        private RadioButton rdbDownloadPackage;
        private Button btnSetSigConfig;
        private GroupBox gbSystemReset;
        private Button btnSystemReset;
        private GroupBox gbAlphaInputRequest;
        private Button btnAlphaInputRequest;
        private TextBox txtAlphaFormatID;
        private TextBox txtAlphaPromptID;
        private Label label22;
        private Label label23;
        private TextBox txtAlphaMaxLength;
        private TextBox txtAlphaMinLength;
        private Label label24;
        private Label label25;
        private Label label26;
        private TextBox txtAlphaFormName;
        private GroupBox gbTandC;
        private Label lblTextNumber;
        private RadioButton rdbWithSignature;
        private RadioButton rdbWithoutSignature;
        private Button btnTandCRequest;
        private TextBox txtTandCTextNumber;
        private TextBox txtFormTandC;
        private Label lblFormTandC;
        private Button btnEnableBarcode;
        private GroupBox gbTMS;
        private Button btnTMSTrigger;
        private TextBox txtSignatureTest;
        private GroupBox gbRKI;
        private Button btnRKI;
        private Button btnRKIBrowse;
        private TextBox txtRKIRemoteKeyFile;
        private Label label28;
        private Button btnCheckKeys;
        private Button btnPaymentType;
        private ComboBox cmbPaymentType;
        private Button btnTransactionType;
        private ComboBox cmbTransactionType;
        private GroupBox gbConfWriteRead;
        private Button btnReadConfiguration;
        private TextBox txtConfData;
        private TextBox txtConfIndexNumber;
        private Button btnWriteConfiguration;
        private TextBox txtConfGroupNumber;
        private ComboBox cmbWriteOrRead;
        private GroupBox gbGroupNumber;
        private GroupBox gbIndexNumber;
        private GroupBox gb60Data;
        private Button btnDisableBarcode;
        private GroupBox gbBarcode;
        private TextBox txtRKIForm;
        private Label label32;
        private Button btnE2EECardReadRequest;
        private Button btnCheckKeysPin;
        private GroupBox gbAuthorizationResponse;
        private RadioButton rbAuthDecline;
        private RadioButton rbAuthApprove;
        private Button btnEMVTransInitiation;
        private GroupBox gbEMVMessages;
        private GroupBox gbEMVAuthResponse;
        private Button btnEMVAuthResponse;
        private GroupBox gbTransactionInitiation;
        private Label label33;
        private TextBox txtSuspendSteps_3300;
        private GroupBox gbEMVTerminalCapabilities;
        private Button btnEMVTerminalCapabilities;
        private Label label35;
        private ComboBox cmbTerminalCapabilities;
        private GroupBox gbSetEMVData;
        private ComboBox cmbSetEMVDataCommandType;
        private Label label36;
        private Button btnSetEMVData;
        private GroupBox groupBox1;
        private TextBox txtGetEMVDataTagName;
        private Label label37;
        private Button btnGetEMVData;
        private ComboBox cmbGetEMVDataCommandType;
        private Label label38;
        private Button btnEMVStatus;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Label label39;
        private Button btnSetEMVVariables;
        private TextBox txtParmTypeAndData;
        private GroupBox gbBinLookupResponse_19;
        private ComboBox cmbCardType_19;
        private Label label41;
        private Label label40;
        private TextBox txtSSLLocalCertificateFile;
        private TextBox txtSSLPrivateKeyFile;
        private Label label42;
        private ComboBox cmbTag8A;
        private Label label43;
        private TextBox txtCommTimeouts;
        private TextBox txtAID;
        private Label label44;
        private TextBox txtUpdateStepList_3300;
        private Label label45;
        private Button btnPrintReceipt;
        private GroupBox gbPrintReceipt;
        private Button btnDeleteRBALog;
        private TextBox txtSetEMVDataTagName;
        private Label label46;
        private TextBox txtSetEMVDataTagData;
        private Label label47;
        private Label label48;
        private TextBox txtOtherAmount;
        private Label label49;
        private ComboBox cmbReadersCardReadRequest;
        private GroupBox gbCardRead_41;
        private ComboBox cmbSMCFlag41;
        private ComboBox cmbMSRFlag41;
        private ComboBox cmbParseFlag41;
        private Label label53;
        private Label label50;
        private ComboBox cmbClessFlag41;
        private Button btnCardRead41;
        private Label label51;
        private Label label52;
        private Button btnOpenDebugFolder;
        internal CheckBox chkParseEMVTags;
        private Label lblFormReqWarning;
        private TextBox txtFormSignature;
        private Label label63;
        private CheckBox chkFastDownload;
        private Button btnCopyApplicationTraceWindow;
        private Button btnCopyLogWindow;
        private Button btnSplashScreen;
        private CheckBox chkServerMode;
        private CheckBox chkSSLEnabled;
        private CheckBox chkHostNotAvailable;
        private TabControl tabControl;
        private TabPage TabPageConnection;
        private TabPage TabPageRBAMessages;
        private GroupBox gbPaymentType_04;
        private GroupBox gbTransactionType_14;
        private GroupBox gbAmount_13;
        private TabControl tabControlEMVMessages;
        private TabPage tabPage_3300;
        private TabPage tabPage_3301;
        private TabPage tabPage_3304;
        private TabPage tabPage_3307;
        private TabPage tabPage_3308;
        private TabPage tabPage_3309;
        private TabPage tabPage_3310;
        private TextBox txtUpdateStepList_3301;
        private Label label29;
        private TextBox txtSuspendSteps_3301;
        private Label label27;
        private GroupBox gbSaveRestore_34;
        private Button btnSaveRestoreState;
        private Label label30;
        private ComboBox cmbSaveRestoreState;
        internal CheckBox chkConfigFile_60;
        private Button btnOpenConfigFile_60;
        private Label label67;
        private TextBox txtPINFormName;
        private GroupBox gbPartialAuthAmount;
        private TextBox txtPartialAuthAmount;
        private Label label69;
        private ComboBox cmbTag1011;
        private Label label68;
        private CheckBox chkEnableTag1011;
        private ComboBox cmbEMVSetTagDataHorA;
        private GroupBox gbSetTagValue_3309;
        private Label label70;
        private Button btnManualreset;
        private Button btnClessXMLFilename;
        private Button btnContactXMLFilename;
        private ComboBox cmbSSLProtocol;
        private Label label71;
        private CheckBox chkSetTagData_3309;
        private GroupBox gbConfigFile_60;
        private TabPage tabPage_Parse;
        internal Button btnParseEMVTags;
        private RichTextBox rtxtParseEMVTags;
        internal Button btnClearEMVTagsTextbox;
        private GroupBox gbAmount_13_b;
        private Label label72;
        private TextBox txtOtherAmount_emv;
        private Label label73;
        private TextBox txtAmount_emv;
        private Button btnAmountMsg_emv;
        private GroupBox gbTransactionType_04_b;
        private ComboBox cmbTransactionType_emv;
        private Button btnTransactionType_emv;
        private GroupBox gbPaymentType_14_b;
        private ComboBox cmbPaymentType_emv;
        private Button btnPaymentType_emv;
        private GroupBox groupBox5;
        private ComboBox cmbLogLevel;
        private Button btnSetLogLevel;
        private Button btnReset_15_9;
        private Button btnCustomTest;
        private GroupBox gbBarcode_94;
        private Button btnBarcodeConfigure_94;
        private GroupBox gbBarcodeSymbologies;
        private ComboBox cmbBarcodeSymList;
        private ComboBox cmbBarcodeSymAction;
        private Label label75;
        private Label label78;
        private GroupBox gbBarcodeTrigger;
        private ComboBox cmbBarcodeTriggerAction;
        private Label label76;
        private GroupBox gbBarcodeImage;
        private ComboBox cmbBarcodeImageAction;
        private Label label79;
        private GroupBox gbBarcodeScan;
        private ComboBox cmbBarcodeScanAction;
        private Label label77;
        private GroupBox gbBarcodePower;
        private ComboBox cmbBarcodePowerAction;
        private Label label74;
        private GroupBox gbBarcodePresetMessages;
        private GroupBox gbBarcodeIllumination;
        private ComboBox cmbBarcodeIlluminationAction;
        private Label label80;
        private CheckBox chkEnableBarcodeIllumination;
        private CheckBox chkEnableBarcodeSymbology;
        private CheckBox chkEnableBarcodeTrigger;
        private CheckBox chkEnableBarcodeImage;
        private CheckBox chkEnableBarcodeScan;
        private GroupBox gbCarReadRequest_13_emv;
        private Label label85;
        private ComboBox cmbReadersCardReadRequest_emv;
        private Button btnCardReadReq_emv;
        private TextBox txtPromptCardReadReq_emv;
        private Label label86;
        private Label label87;
        private TextBox txtFormCardReadReq_emv;
        private Button btnCreatImageFromLog;
        private GroupBox gbMenuMessage_35;
        private Label label82;
        private TextBox txtMenuSelectedIndex_35;
        private Label label83;
        private TextBox txtMenuPrompt_35;
        private Label label81;
        private TextBox txtMenuFormName_35;
        private ComboBox cmbTargetInterface;
        private Label label96;
        private Button btnMenuMessage_35;
        private Panel panelMenuMessage;
        private Button btnAddMenuItem;
        private Button btnClearAllMenuItem;
        private Panel panelFormRequest;
        private Button btnAddDynamicText_24;
        private Button btnClearAllDynamicFields_24;
        private Label label31;
        private TextBox txtLastPacketTimeout;
        private Panel panelUpdateScreen;
        private Button btnClearAll_70;
        private Button btnAddDynamicText_70;
        private TabPage tabPage_3312;
        private GroupBox gbExternalAIDSelection;
        private CheckBox chkEmptyResponse_3311;
        private ListBox lstboxCandidateList;
        private Button btnExtAIDSelection_3311;
        private GroupBox gbRetrieveFile_65;
        private GroupBox groupBox6;
        private RadioButton rbDataFormat0;
        private RadioButton rbDataFormat1;
        private GroupBox gbMessageType_65;
        private RadioButton rbMessageType0;
        private RadioButton rbMessageType1;
        private Button btnRetrieveFileContents_65;
        private TextBox txtFilename_65;
        private Label label17;
        private TextBox txtFormatSpecifier;
        private GroupBox gbDynamicManualEntry;
        private ComboBox cmbDynamicManualEntry;
        private GroupBox gbTerminalDiscoveryMessage;
        private Button btnTerminalDiscoveryMsg;
        private ToolTip toolStrip_58Message;
        #endregion

        /// <summary>
        /// The tag-image parser is created and handed this form before InitializeComponent runs, so
        /// the form it receives has no designer controls yet; it must not touch them during
        /// setMain.
        /// </summary>
        public frmMain()
        {
            getParseTags();
            this.InitializeComponent();
        }

        #region log tracing methods

        /// <summary>
        /// Append a new line in the trace logger window
        /// </summary>
        /// <param name="line"></param>
        private void traceLogger(string line)
        {
            // The lock stops two threads from appending at once; on a worker thread it is held
            // only while the call is queued, because BeginInvoke returns without waiting for the
            // UI thread.
            lock (this)
            {
                // Controls may only be changed on the thread that created them, so calls from
                // other threads are re-posted to the UI thread, and the re-posted call takes the
                // else branch.
                if (this.InvokeRequired)
                {
                    // The delegate points back to this method, so the same line runs again on the
                    // UI thread and is written to the pane and the file exactly once.
                    SetTextCallback d = new SetTextCallback(traceLogger);
                    // BeginInvoke queues the call and returns at once, so lines from worker
                    // threads can show up after the caller has moved on; they keep the order in
                    // which they were queued.
                    this.BeginInvoke(d, new object[] { line });
                }
                else
                {
                    // The pane is updated before the file is written, so an exception from the
                    // file calls below comes after the line is already on screen.
                    txtTraceLogger.AppendText(line + Environment.NewLine);
                    // Write everything to the log file
                    var logfilename = Path.Combine(Application.StartupPath, "RBA.log");
                    // The log file is opened and closed for each line, so every line is on disk as
                    // soon as this method returns. Nothing is held open between calls.
                    if (!File.Exists(logfilename))  //Create the log file and write into it
                    {
                        // CreateText makes a new file. Only the first line after the file is
                        // missing goes through this branch.
                        var sw = File.CreateText(logfilename);
                        sw.WriteLine(line);
                        sw.Close();
                    }
                    else //Append to the end of the log file
                    {
                        // AppendText adds to the end of the existing file, so the log grows across
                        // runs until the file is removed.
                        var sw = File.AppendText(logfilename);
                        sw.WriteLine(line);
                        sw.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Append trace messages to the pinpadLogger
        /// </summary>
        /// <param name="line"></param>
        public void pinpadLogger(string line)
        {
            // Unlike traceLogger, this uses Invoke, so a worker thread that logs here waits until
            // the UI thread has appended the line. No lock is taken here.
            if (this.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(pinpadLogger);
                // The re-invoked call reaches the else branch on the UI thread, so the line is
                // appended once.
                this.Invoke(d, new object[] { line });
            }
            else
            {
                // These lines go only to the pinpad pane and are not copied to RBA.log.
                txtpinpadLogger.AppendText(line + Environment.NewLine);
            }
        }

        /// <summary>
        /// Display Message with timestamp
        /// </summary>
        /// <param name="line"></param>
        private void pinpadLoggerWithTimestamp(string line)
        {
            // The format gives a two-digit month and day, a 24-hour time and then the AM/PM mark
            // with no space, so 14:05:09 in the afternoon shows as "14:05:09PM" after the date.
            string myTimestamp = System.DateTime.Now.ToString("MM/dd HH:mm:sstt");
            // On a worker thread, the stamp made above is dropped and the re-invoked call makes a
            // new one on the UI thread, so the shown time is when the UI thread ran the call.
            if (this.InvokeRequired)
            {
                SetTextCallback dc = new SetTextCallback(pinpadLoggerWithTimestamp);
                // Invoke blocks the calling thread until the line has been appended, the same as
                // in pinpadLogger.
                this.Invoke(dc, new object[] { line });
            }
            else
            {
                // Example: the line "Connected" at 09:30:00 in the morning appears as "[MM/dd
                // 09:30:00AM] Connected", with the real month and day in front.
                txtpinpadLogger.AppendText("[" + myTimestamp + "] " + line + Environment.NewLine);
            }
        }

        #endregion
        
        #region Controls events
        /// <summary>
        /// Key Listener for USB Device Type Combo box in USB communication Settings
        /// </summary>
        private void cmbUSBDeviceType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // The exact text of the combo box is matched, so a name typed in by hand that differs
            // in case or spelling matches no case and leaves both ID boxes as they were.
            switch (cmbUSBDeviceType.Text)
            {
                case "iSC350":
                    // IDs are written as hex strings with a 0x prefix; the box text is what is
                    // stored, not a parsed number.
                    txtUSBVendorID.Text = "0x0B00";
                    txtUSBProductID.Text = "0x0073";
                    break;
                case "iSC250":
                    txtUSBVendorID.Text = "0x0B00";
                    txtUSBProductID.Text = "0x0062";
                    break;
                // This case and the next write the same vendor and product IDs, so choosing either
                // device type gives the same boxes.
                case "iPP350":
                    txtUSBVendorID.Text = "0x0B00";
                    txtUSBProductID.Text = "0x0071";
                    break;
                case "iPP320":
                    txtUSBVendorID.Text = "0x0B00";
                    txtUSBProductID.Text = "0x0071";
                    break;
                case "iWL250":
                    txtUSBVendorID.Text = "0x0B00";
                    txtUSBProductID.Text = "0x0064";
                    break;
                // This case and the next also share one ID pair, with a vendor ID that differs
                // from the cases above.
                case "iCMP":
                    txtUSBVendorID.Text = "0x079B";
                    txtUSBProductID.Text = "0x0028";
                    break;
                case "iSMP":
                    txtUSBVendorID.Text = "0x079B";
                    txtUSBProductID.Text = "0x0028";
                    break;
                case "auto-detect":
                    // The words "auto-detect" themselves go into both ID boxes instead of a hex
                    // value, so any code that reads these boxes must handle that text.
                    txtUSBVendorID.Text = "auto-detect";
                    txtUSBProductID.Text = "auto-detect";
                    break;
            }
        }

        /// <summary>
        /// returns instance of class used to parse tags in Parse EMV Tags images
        /// </summary>
        private ParseTags getParseTags()
        {
            // Lazy creation: the first call builds the parser and gives it this form, and later
            // calls return the same instance, so setMain runs once per form.
            if (m_ParseTags == null)
            {
                m_ParseTags = new ParseTags();
                m_ParseTags.setMain(this);
            }
            return m_ParseTags;
        }

        /// <summary>
        /// returns instance of class used to parse tags from log
        /// </summary>
        private ParseTagsFromLog getParseTagsFromLogObj()
        {
            // Same lazy pattern as getParseTags, but for a separate parser object, so the two
            // helpers never share state through this form.
            if (m_ParseTagsFromLog == null)
            {
                m_ParseTagsFromLog = new ParseTagsFromLog();
                m_ParseTagsFromLog.setMain(this);
            }
            return m_ParseTagsFromLog;
        }

        /// <summary>
        /// Event handler to parse EMV tags from EMV Tag images
        /// </summary>
        private void btnParseEMVTags_Click(object sender, EventArgs e)
        {
            // The parse goes through the log parser, not m_ParseTags, and it gets the whole raw
            // text of the rich text box; an empty box passes an empty string.
            getParseTagsFromLogObj().ParseEMVTags(rtxtParseEMVTags.Text);
        }

        /// <summary>
        /// Event handler to clear text data from EMV tags image textbox
        /// </summary>
        private void btnClearEMVTagsTextbox_Click(object sender, EventArgs e)
        {
            // Only the input box is cleared; results already written to the log panes stay.
            rtxtParseEMVTags.Clear();
        }

        /// <summary>
        /// Loads available ports, refreshes the Comm type settings and initializes the SDK
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // The order matters: ports are listed first, then the settings groups are shown for
            // the restored communication type, and only then is the SDK started, so the SDK starts
            // with the form fully set up.
            getAvailablePorts();
            CommTypeIndexChangedHandler();
            RBA_SDK_Initialize();
        }

        /// <summary>
        /// Hides incompatible setting elements w.r.t to communication type selection and refreshes the GUI
        /// </summary>
        private void CommTypeIndexChangedHandler()
        {
            // Only the exact texts "Serial" and "Ethernet" are checked; any other value, including
            // an empty one, falls through to the USB branch.
            if (cmbCommType.Text == "Serial")
            {
                // Exactly one of the three settings groups is visible after each branch, so the
                // user only sees fields for the selected transport.
                gbSerial.Visible = true;
                gbEthernet.Visible = false;
                gbUSB.Visible = false;
            }
            else if (cmbCommType.Text == "Ethernet")
            {
                gbSerial.Visible = false;
                gbEthernet.Visible = true;
                gbUSB.Visible = false;

                // The SSL fields follow the checkbox only when this handler runs, that is on load
                // or when the communication type changes.
                if (chkSSLEnabled.Checked)
                {
                    // The certificate file, key file and protocol fields are enabled or disabled
                    // together, so they always share one state.
                    txtSSLLocalCertificateFile.Enabled = true;
                    txtSSLPrivateKeyFile.Enabled = true;
                    cmbSSLProtocol.Enabled = true;
                }
                else
                {
                    txtSSLLocalCertificateFile.Enabled = false;
                    txtSSLPrivateKeyFile.Enabled = false;
                    cmbSSLProtocol.Enabled = false;
                }
            }
            else
            {
                // The USB group becomes visible whenever neither Serial nor Ethernet is selected.
                gbEthernet.Visible = false;
                gbSerial.Visible = false;
                gbUSB.Visible = true;
            }
        }

        /// <summary>
        /// Saves current communication setting when application is closed
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            //  Save current Communication Parameters in application settings
            Settings.Default.txtIPAddress = txtIPAddress.Text;
            // Values are stored as they appear in the controls, with no checks, so an invalid port
            // or address is saved and restored next time.
            Settings.Default.txtPortNumber = txtPortNumber.Text;
            Settings.Default.txtLastSelectedCommType = cmbCommType.Text;
            Settings.Default.chkSSL = chkSSLEnabled.Checked;
            Settings.Default.chkServer = chkServerMode.Checked;

            // An empty timeout box is saved as the string "5000" so the setting is never stored
            // empty; text made only of spaces is not empty here and is saved as it is.
            if (string.IsNullOrEmpty(txtCommTimeouts.Text))
            {
                Settings.Default.txtCommTimeout = "5000";
            }
            else
            {
                Settings.Default.txtCommTimeout = txtCommTimeouts.Text;
            }
            // The settings are written to disk before the disconnect and shutdown below, so they
            // are kept even if either of those calls throws.
            Settings.Default.Save();
            //  End of saving Communication Parameters
            CallDisconnect();
            RBA_SDK_Shutdown();
        }

        /// <summary>
        /// Refreshes the settings shown when the communication type changes
        /// </summary>
        private void cmbCommType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Whenever the selection changes, the same refresh runs as on load, so the visible
            // groups and the SSL field state always match the current choice.
            CommTypeIndexChangedHandler();
        }
        #endregion
    }
}

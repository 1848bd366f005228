using System.Drawing;
using System.Windows.Forms;

namespace RBASDKSampleApp
{
    partial class frmMain
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new TabControl();
            this.label1 = new Label();
            this.txtpinpadLogger = new TextBox();
            this.btnCopyApplicationTraceWindow = new Button();
            this.gbLogWindow = new GroupBox();
            this.txtTraceLogger = new TextBox();
            this.btnCopyLogWindow = new Button();
            this.gbCommonFunctions = new GroupBox();
            this.btnClearPanes = new Button();
            this.btnDeleteRBALog = new Button();
            this.btnOpenDebugFolder = new Button();
            this.groupBox5 = new GroupBox();
            this.cmbLogLevel = new ComboBox();
            this.btnSetLogLevel = new Button();
            this.btnCustomTest = new Button();
            this.TabPageConnection = new TabPage();
            this.TabPageRBAMessages = new TabPage();
            this.tabPage_Parse = new TabPage();
            this.gbCommType = new GroupBox();
            this.cmbCommType = new ComboBox();
            this.gbSerial = new GroupBox();
            this.lblCommPort = new Label();
            this.cmbCommPort = new ComboBox();
            this.lblBaudRate = new Label();
            this.cmbBaudRate = new ComboBox();
            this.lblByteSize = new Label();
            this.cmbByteSize = new ComboBox();
            this.label4 = new Label();
            this.cmbParity = new ComboBox();
            this.lblStopBits = new Label();
            this.cmbStopBits = new ComboBox();
            this.lblFlowControl = new Label();
            this.cmbFlowControl = new ComboBox();
            this.gbEthernet = new GroupBox();
            this.lblIPAddress = new Label();
            this.txtIPAddress = new TextBox();
            this.lblPortNumber = new Label();
            this.txtPortNumber = new TextBox();
            this.label43 = new Label();
            this.txtCommTimeouts = new TextBox();
            this.chkServerMode = new CheckBox();
            this.chkSSLEnabled = new CheckBox();
            this.label40 = new Label();
            this.txtSSLLocalCertificateFile = new TextBox();
            this.label41 = new Label();
            this.txtSSLPrivateKeyFile = new TextBox();
            this.label71 = new Label();
            this.cmbSSLProtocol = new ComboBox();
            this.gbUSB = new GroupBox();
            this.label13 = new Label();
            this.cmbUSBDeviceType = new ComboBox();
            this.label11 = new Label();
            this.txtUSBVendorID = new TextBox();
            this.label12 = new Label();
            this.txtUSBProductID = new TextBox();
            this.btnConnect = new Button();
            this.btnDisconnect = new Button();
            this.cmbOnDemandMessages = new ComboBox();
            this.gbFormRequest = new GroupBox();
            this.gbInputRequest = new GroupBox();
            this.gbCardReadRequest = new GroupBox();
            this.gbSigRequest = new GroupBox();
            this.gbPinRequest = new GroupBox();
            this.gbGetSetVariable = new GroupBox();
            this.gbUnitDataRequest = new GroupBox();
            this.gbUpdateScreen = new GroupBox();
            this.gbFileWriteRequest = new GroupBox();
            this.gbSystemReset = new GroupBox();
            this.gbAlphaInputRequest = new GroupBox();
            this.gbTandC = new GroupBox();
            this.gbTMS = new GroupBox();
            this.gbRKI = new GroupBox();
            this.gbRBAFlowMessages = new GroupBox();
            this.gbConfWriteRead = new GroupBox();
            this.gbBarcode = new GroupBox();
            this.gbEMVMessages = new GroupBox();
            this.gbPrintReceipt = new GroupBox();
            this.gbEnterYourOwnMsg = new GroupBox();
            this.gbSaveRestore_34 = new GroupBox();
            this.gbMenuMessage_35 = new GroupBox();
            this.gbRetrieveFile_65 = new GroupBox();
            this.lblFormName = new Label();
            this.txtFormReq = new TextBox();
            this.lblFormReqWarning = new Label();
            this.btnFormReq = new Button();
            this.btnSplashScreen = new Button();
            this.btnAddDynamicText_24 = new Button();
            this.btnClearAllDynamicFields_24 = new Button();
            this.panelFormRequest = new Panel();
            this.label6 = new Label();
            this.txtFormatID = new TextBox();
            this.label5 = new Label();
            this.txtPromptID = new TextBox();
            this.label3 = new Label();
            this.txtMaxInput = new TextBox();
            this.label2 = new Label();
            this.txtMinInput = new TextBox();
            this.lblInputForm = new Label();
            this.txtInputForm = new TextBox();
            this.btnInputRequest = new Button();
            this.lblFormCardReadReq = new Label();
            this.txtFormCardReadReq = new TextBox();
            this.lblPromptCardReadReq = new Label();
            this.txtPromptCardReadReq = new TextBox();
            this.label49 = new Label();
            this.cmbReadersCardReadRequest = new ComboBox();
            this.btnCardReadReq = new Button();
            this.btnE2EECardReadRequest = new Button();
            this.gbCardRead_41 = new GroupBox();
            this.label50 = new Label();
            this.cmbParseFlag41 = new ComboBox();
            this.label51 = new Label();
            this.cmbMSRFlag41 = new ComboBox();
            this.label52 = new Label();
            this.cmbClessFlag41 = new ComboBox();
            this.label53 = new Label();
            this.cmbSMCFlag41 = new ComboBox();
            this.btnCardRead41 = new Button();
            this.lblPromptSigRequest = new Label();
            this.txtPromptSigRequest = new TextBox();
            this.label63 = new Label();
            this.txtFormSignature = new TextBox();
            this.btnSigRequest = new Button();
            this.btnSetSigConfig = new Button();
            this.picture = new PictureBox();
            this.txtSignatureTest = new TextBox();
            this.btnCreatImageFromLog = new Button();
            this.label7 = new Label();
            this.txtPinPromptID = new TextBox();
            this.label10 = new Label();
            this.txtPinAccountNumber = new TextBox();
            this.label8 = new Label();
            this.cmbPinEncryptionMethod = new ComboBox();
            this.label9 = new Label();
            this.cmbPinEncryptionIndex = new ComboBox();
            this.label67 = new Label();
            this.txtPINFormName = new TextBox();
            this.btnPinEntryRequest = new Button();
            this.btnCheckKeysPin = new Button();
            this.label16 = new Label();
            this.txtVarID = new TextBox();
            this.label15 = new Label();
            this.txtVarData = new TextBox();
            this.btnSetVariable = new Button();
            this.btnGetVariable = new Button();
            this.btnUnitDataReq = new Button();
            this.btnHealthStat = new Button();
            this.btnAddDynamicText_70 = new Button();
            this.btnClearAll_70 = new Button();
            this.btnUpdateScreen = new Button();
            this.panelUpdateScreen = new Panel();
            this.txtFileName = new TextBox();
            this.btnBrowseFile = new Button();
            this.rdbDownloadFile = new RadioButton();
            this.rdbDownloadPackage = new RadioButton();
            this.chkFastDownload = new CheckBox();
            this.label31 = new Label();
            this.txtLastPacketTimeout = new TextBox();
            this.btnFileWriteRequest = new Button();
            this.btnManualreset = new Button();
            this.btnSystemReset = new Button();
            this.btnReset_15_9 = new Button();
            this.label22 = new Label();
            this.txtAlphaPromptID = new TextBox();
            this.label23 = new Label();
            this.txtAlphaMaxLength = new TextBox();
            this.label24 = new Label();
            this.txtAlphaMinLength = new TextBox();
            this.label25 = new Label();
            this.txtAlphaFormatID = new TextBox();
            this.label26 = new Label();
            this.txtAlphaFormName = new TextBox();
            this.btnAlphaInputRequest = new Button();
            this.lblTextNumber = new Label();
            this.txtTandCTextNumber = new TextBox();
            this.lblFormTandC = new Label();
            this.txtFormTandC = new TextBox();
            this.rdbWithSignature = new RadioButton();
            this.rdbWithoutSignature = new RadioButton();
            this.btnTandCRequest = new Button();
            this.btnTMSTrigger = new Button();
            this.label28 = new Label();
            this.txtRKIRemoteKeyFile = new TextBox();
            this.btnRKIBrowse = new Button();
            this.label32 = new Label();
            this.txtRKIForm = new TextBox();
            this.btnRKI = new Button();
            this.btnCheckKeys = new Button();
            this.gbOnlineOffline = new GroupBox();
            this.btnOnline = new Button();
            this.btnOffline = new Button();
            this.btnReset = new Button();
            this.gbAmount_13 = new GroupBox();
            this.label14 = new Label();
            this.txtAmount = new TextBox();
            this.label48 = new Label();
            this.txtOtherAmount = new TextBox();
            this.btnAmountMsg = new Button();
            this.gbPaymentType_04 = new GroupBox();
            this.cmbPaymentType = new ComboBox();
            this.btnPaymentType = new Button();
            this.gbTransactionType_14 = new GroupBox();
            this.cmbTransactionType = new ComboBox();
            this.btnTransactionType = new Button();
            this.gbAuthorizationResponse = new GroupBox();
            this.rbAuthApprove = new RadioButton();
            this.rbAuthDecline = new RadioButton();
            this.gbBinLookupResponse_19 = new GroupBox();
            this.cmbCardType_19 = new ComboBox();
            this.gbDynamicManualEntry = new GroupBox();
            this.cmbDynamicManualEntry = new ComboBox();
            this.cmbWriteOrRead = new ComboBox();
            this.gbGroupNumber = new GroupBox();
            this.txtConfGroupNumber = new TextBox();
            this.gbIndexNumber = new GroupBox();
            this.txtConfIndexNumber = new TextBox();
            this.gb60Data = new GroupBox();
            this.txtConfData = new TextBox();
            this.gbConfigFile_60 = new GroupBox();
            this.chkConfigFile_60 = new CheckBox();
            this.btnOpenConfigFile_60 = new Button();
            this.btnWriteConfiguration = new Button();
            this.btnReadConfiguration = new Button();
            this.gbBarcode_94 = new GroupBox();
            this.gbBarcodeSymbologies = new GroupBox();
            this.chkEnableBarcodeSymbology = new CheckBox();
            this.label75 = new Label();
            this.cmbBarcodeSymList = new ComboBox();
            this.label78 = new Label();
            this.cmbBarcodeSymAction = new ComboBox();
            this.gbBarcodeTrigger = new GroupBox();
            this.chkEnableBarcodeTrigger = new CheckBox();
            this.label76 = new Label();
            this.cmbBarcodeTriggerAction = new ComboBox();
            this.gbBarcodeImage = new GroupBox();
            this.chkEnableBarcodeImage = new CheckBox();
            this.label79 = new Label();
            this.cmbBarcodeImageAction = new ComboBox();
            this.gbBarcodeScan = new GroupBox();
            this.chkEnableBarcodeScan = new CheckBox();
            this.label77 = new Label();
            this.cmbBarcodeScanAction = new ComboBox();
            this.gbBarcodePower = new GroupBox();
            this.label74 = new Label();
            this.cmbBarcodePowerAction = new ComboBox();
            this.gbBarcodeIllumination = new GroupBox();
            this.chkEnableBarcodeIllumination = new CheckBox();
            this.label80 = new Label();
            this.cmbBarcodeIlluminationAction = new ComboBox();
            this.btnBarcodeConfigure_94 = new Button();
            this.gbBarcodePresetMessages = new GroupBox();
            this.btnEnableBarcode = new Button();
            this.btnDisableBarcode = new Button();
            this.tabControlEMVMessages = new TabControl();
            this.chkParseEMVTags = new CheckBox();
            this.tabPage_3300 = new TabPage();
            this.tabPage_3301 = new TabPage();
            this.tabPage_3304 = new TabPage();
            this.tabPage_3307 = new TabPage();
            this.tabPage_3308 = new TabPage();
            this.tabPage_3309 = new TabPage();
            this.tabPage_3310 = new TabPage();
            this.tabPage_3312 = new TabPage();
            this.gbTransactionInitiation = new GroupBox();
            this.label33 = new Label();
            this.txtSuspendSteps_3300 = new TextBox();
            this.label45 = new Label();
            this.txtUpdateStepList_3300 = new TextBox();
            this.btnEMVTransInitiation = new Button();
            this.gbAmount_13_b = new GroupBox();
            this.label73 = new Label();
            this.txtAmount_emv = new TextBox();
            this.label72 = new Label();
            this.txtOtherAmount_emv = new TextBox();
            this.btnAmountMsg_emv = new Button();
            this.gbPaymentType_14_b = new GroupBox();
            this.cmbPaymentType_emv = new ComboBox();
            this.btnPaymentType_emv = new Button();
            this.gbTransactionType_04_b = new GroupBox();
            this.cmbTransactionType_emv = new ComboBox();
            this.btnTransactionType_emv = new Button();
            this.gbCarReadRequest_13_emv = new GroupBox();
            this.label85 = new Label();
            this.cmbReadersCardReadRequest_emv = new ComboBox();
            this.label86 = new Label();
            this.txtPromptCardReadReq_emv = new TextBox();
            this.label87 = new Label();
            this.txtFormCardReadReq_emv = new TextBox();
            this.btnCardReadReq_emv = new Button();
            this.groupBox2 = new GroupBox();
            this.label27 = new Label();
            this.txtSuspendSteps_3301 = new TextBox();
            this.label29 = new Label();
            this.txtUpdateStepList_3301 = new TextBox();
            this.btnEMVStatus = new Button();
            this.gbEMVAuthResponse = new GroupBox();
            this.label42 = new Label();
            this.cmbTag8A = new ComboBox();
            this.chkHostNotAvailable = new CheckBox();
            this.chkEnableTag1011 = new CheckBox();
            this.label68 = new Label();
            this.cmbTag1011 = new ComboBox();
            this.gbPartialAuthAmount = new GroupBox();
            this.label69 = new Label();
            this.txtPartialAuthAmount = new TextBox();
            this.btnEMVAuthResponse = new Button();
            this.gbEMVTerminalCapabilities = new GroupBox();
            this.label35 = new Label();
            this.cmbTerminalCapabilities = new ComboBox();
            this.label44 = new Label();
            this.txtAID = new TextBox();
            this.btnEMVTerminalCapabilities = new Button();
            this.groupBox3 = new GroupBox();
            this.label96 = new Label();
            this.cmbTargetInterface = new ComboBox();
            this.label39 = new Label();
            this.txtParmTypeAndData = new TextBox();
            this.btnSetEMVVariables = new Button();
            this.btnContactXMLFilename = new Button();
            this.btnClessXMLFilename = new Button();
            this.gbSetEMVData = new GroupBox();
            this.label36 = new Label();
            this.cmbSetEMVDataCommandType = new ComboBox();
            this.chkSetTagData_3309 = new CheckBox();
            this.gbSetTagValue_3309 = new GroupBox();
            this.label46 = new Label();
            this.txtSetEMVDataTagName = new TextBox();
            this.label47 = new Label();
            this.txtSetEMVDataTagData = new TextBox();
            this.label70 = new Label();
            this.cmbEMVSetTagDataHorA = new ComboBox();
            this.btnSetEMVData = new Button();
            this.groupBox1 = new GroupBox();
            this.label38 = new Label();
            this.cmbGetEMVDataCommandType = new ComboBox();
            this.label37 = new Label();
            this.txtGetEMVDataTagName = new TextBox();
            this.btnGetEMVData = new Button();
            this.gbExternalAIDSelection = new GroupBox();
            this.lstboxCandidateList = new ListBox();
            this.chkEmptyResponse_3311 = new CheckBox();
            this.btnExtAIDSelection_3311 = new Button();
            this.btnPrintReceipt = new Button();
            this.label21 = new Label();
            this.txtEnterYourOwnMsg = new TextBox();
            this.btnFS = new Button();
            this.btnGS = new Button();
            this.txtFormatSpecifier = new TextBox();
            this.btnEnterYourOwnMsg = new Button();
            this.label30 = new Label();
            this.cmbSaveRestoreState = new ComboBox();
            this.btnSaveRestoreState = new Button();
            this.label81 = new Label();
            this.txtMenuFormName_35 = new TextBox();
            this.label83 = new Label();
            this.txtMenuPrompt_35 = new TextBox();
            this.label82 = new Label();
            this.txtMenuSelectedIndex_35 = new TextBox();
            this.btnAddMenuItem = new Button();
            this.btnClearAllMenuItem = new Button();
            this.btnMenuMessage_35 = new Button();
            this.panelMenuMessage = new Panel();
            this.label17 = new Label();
            this.txtFilename_65 = new TextBox();
            this.gbMessageType_65 = new GroupBox();
            this.rbMessageType0 = new RadioButton();
            this.rbMessageType1 = new RadioButton();
            this.groupBox6 = new GroupBox();
            this.rbDataFormat0 = new RadioButton();
            this.rbDataFormat1 = new RadioButton();
            this.btnRetrieveFileContents_65 = new Button();
            this.gbTerminalDiscoveryMessage = new GroupBox();
            this.btnTerminalDiscoveryMsg = new Button();
            this.rtxtParseEMVTags = new RichTextBox();
            this.btnParseEMVTags = new Button();
            this.btnClearEMVTagsTextbox = new Button();
            this.toolStrip_58Message = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.TabPageConnection);
            this.tabControl.Controls.Add(this.TabPageRBAMessages);
            this.tabControl.Controls.Add(this.tabPage_Parse);
            this.tabControl.Location = new Point(6, 6);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new Size(760, 750);
            // 
            // TabPageConnection
            // 
            this.TabPageConnection.Controls.Add(this.gbCommType);
            this.TabPageConnection.Controls.Add(this.gbSerial);
            this.TabPageConnection.Controls.Add(this.gbEthernet);
            this.TabPageConnection.Controls.Add(this.gbUSB);
            this.TabPageConnection.Controls.Add(this.btnConnect);
            this.TabPageConnection.Controls.Add(this.btnDisconnect);
            this.TabPageConnection.Name = "TabPageConnection";
            this.TabPageConnection.Text = "Connection";
            // 
            // gbCommType
            // 
            this.gbCommType.Controls.Add(this.cmbCommType);
            this.gbCommType.Location = new Point(10, 10);
            this.gbCommType.Name = "gbCommType";
            this.gbCommType.Size = new Size(250, 55);
            this.gbCommType.Text = "Communication type";
            // 
            // cmbCommType
            // 
            this.cmbCommType.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::RBASDKSampleApp.Properties.Settings.Default, "txtLastSelectedCommType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cmbCommType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCommType.Items.AddRange(new object[] {
                        "Serial",
                        "Ethernet",
                        "USB"});
            this.cmbCommType.Location = new Point(10, 22);
            this.cmbCommType.Name = "cmbCommType";
            this.cmbCommType.Size = new Size(220, 21);
            this.cmbCommType.Text = global::RBASDKSampleApp.Properties.Settings.Default.txtLastSelectedCommType;
            this.cmbCommType.SelectedIndexChanged += new System.EventHandler(this.cmbCommType_SelectedIndexChanged);
            // 
            // gbSerial
            // 
            this.gbSerial.Controls.Add(this.lblCommPort);
            this.gbSerial.Controls.Add(this.cmbCommPort);
            this.gbSerial.Controls.Add(this.lblBaudRate);
            this.gbSerial.Controls.Add(this.cmbBaudRate);
            this.gbSerial.Controls.Add(this.lblByteSize);
            this.gbSerial.Controls.Add(this.cmbByteSize);
            this.gbSerial.Controls.Add(this.label4);
            this.gbSerial.Controls.Add(this.cmbParity);
            this.gbSerial.Controls.Add(this.lblStopBits);
            this.gbSerial.Controls.Add(this.cmbStopBits);
            this.gbSerial.Controls.Add(this.lblFlowControl);
            this.gbSerial.Controls.Add(this.cmbFlowControl);
            this.gbSerial.Location = new Point(10, 75);
            this.gbSerial.Name = "gbSerial";
            this.gbSerial.Size = new Size(560, 250);
            this.gbSerial.Text = "Serial settings";
            // 
            // lblCommPort
            // 
            this.lblCommPort.AutoSize = true;
            this.lblCommPort.Location = new Point(15, 28);
            this.lblCommPort.Name = "lblCommPort";
            this.lblCommPort.Text = "COM port:";
            // 
            // cmbCommPort
            // 
            this.cmbCommPort.Location = new Point(170, 25);
            this.cmbCommPort.Name = "cmbCommPort";
            this.cmbCommPort.Size = new Size(300, 21);
            this.cmbCommPort.Click += new System.EventHandler(this.cmbCommPort_Click);
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.AutoSize = true;
            this.lblBaudRate.Location = new Point(15, 56);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Text = "Baud rate:";
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBaudRate.Items.AddRange(new object[] {
                        "9600",
                        "19200",
                        "38400",
                        "57600",
                        "115200"});
            this.cmbBaudRate.Location = new Point(170, 53);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new Size(150, 21);
            this.cmbBaudRate.Text = "115200";
            // 
            // lblByteSize
            // 
            this.lblByteSize.AutoSize = true;
            this.lblByteSize.Location = new Point(15, 84);
            this.lblByteSize.Name = "lblByteSize";
            this.lblByteSize.Text = "Data bits:";
            // 
            // cmbByteSize
            // 
            this.cmbByteSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbByteSize.Items.AddRange(new object[] {
                        "7",
                        "8"});
            this.cmbByteSize.Location = new Point(170, 81);
            this.cmbByteSize.Name = "cmbByteSize";
            this.cmbByteSize.Size = new Size(150, 21);
            this.cmbByteSize.Text = "8";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(15, 112);
            this.label4.Name = "label4";
            this.label4.Text = "Parity:";
            // 
            // cmbParity
            // 
            this.cmbParity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbParity.Items.AddRange(new object[] {
                        "None",
                        "Odd",
                        "Even",
                        "Mark",
                        "Space"});
            this.cmbParity.Location = new Point(170, 109);
            this.cmbParity.Name = "cmbParity";
            this.cmbParity.Size = new Size(150, 21);
            this.cmbParity.Text = "None";
            // 
            // lblStopBits
            // 
            this.lblStopBits.AutoSize = true;
            this.lblStopBits.Location = new Point(15, 140);
            this.lblStopBits.Name = "lblStopBits";
            this.lblStopBits.Text = "Stop bits:";
            // 
            // cmbStopBits
            // 
            this.cmbStopBits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbStopBits.Items.AddRange(new object[] {
                        "1",
                        "2"});
            this.cmbStopBits.Location = new Point(170, 137);
            this.cmbStopBits.Name = "cmbStopBits";
            this.cmbStopBits.Size = new Size(150, 21);
            this.cmbStopBits.Text = "1";
            // 
            // lblFlowControl
            // 
            this.lblFlowControl.AutoSize = true;
            this.lblFlowControl.Location = new Point(15, 168);
            this.lblFlowControl.Name = "lblFlowControl";
            this.lblFlowControl.Text = "Flow control:";
            // 
            // cmbFlowControl
            // 
            this.cmbFlowControl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFlowControl.Items.AddRange(new object[] {
                        "None",
                        "Hardware",
                        "Software"});
            this.cmbFlowControl.Location = new Point(170, 165);
            this.cmbFlowControl.Name = "cmbFlowControl";
            this.cmbFlowControl.Size = new Size(150, 21);
            this.cmbFlowControl.Text = "None";
            // 
            // gbEthernet
            // 
            this.gbEthernet.Controls.Add(this.lblIPAddress);
            this.gbEthernet.Controls.Add(this.txtIPAddress);
            this.gbEthernet.Controls.Add(this.lblPortNumber);
            this.gbEthernet.Controls.Add(this.txtPortNumber);
            this.gbEthernet.Controls.Add(this.label43);
            this.gbEthernet.Controls.Add(this.txtCommTimeouts);
            this.gbEthernet.Controls.Add(this.chkServerMode);
            this.gbEthernet.Controls.Add(this.chkSSLEnabled);
            this.gbEthernet.Controls.Add(this.label40);
            this.gbEthernet.Controls.Add(this.txtSSLLocalCertificateFile);
            this.gbEthernet.Controls.Add(this.label41);
            this.gbEthernet.Controls.Add(this.txtSSLPrivateKeyFile);
            this.gbEthernet.Controls.Add(this.label71);
            this.gbEthernet.Controls.Add(this.cmbSSLProtocol);
            this.gbEthernet.Location = new Point(10, 75);
            this.gbEthernet.Name = "gbEthernet";
            this.gbEthernet.Size = new Size(560, 250);
            this.gbEthernet.Text = "Ethernet settings";
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Location = new Point(15, 28);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Text = "IP address:";
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::RBASDKSampleApp.Properties.Settings.Default, "txtIPAddress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtIPAddress.Location = new Point(170, 25);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new Size(200, 20);
            this.txtIPAddress.Text = global::RBASDKSampleApp.Properties.Settings.Default.txtIPAddress;
            // 
            // lblPortNumber
            // 
            this.lblPortNumber.AutoSize = true;
            this.lblPortNumber.Location = new Point(15, 56);
            this.lblPortNumber.Name = "lblPortNumber";
            this.lblPortNumber.Text = "Port number:";
            // 
            // txtPortNumber
            // 
            this.txtPortNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::RBASDKSampleApp.Properties.Settings.Default, "txtPortNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtPortNumber.Location = new Point(170, 53);
            this.txtPortNumber.Name = "txtPortNumber";
            this.txtPortNumber.Size = new Size(100, 20);
            this.txtPortNumber.Text = global::RBASDKSampleApp.Properties.Settings.Default.txtPortNumber;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new Point(15, 84);
            this.label43.Name = "label43";
            this.label43.Text = "Timeout (ms):";
            // 
            // txtCommTimeouts
            // 
            this.txtCommTimeouts.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::RBASDKSampleApp.Properties.Settings.Default, "txtCommTimeout", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCommTimeouts.Location = new Point(170, 81);
            this.txtCommTimeouts.Name = "txtCommTimeouts";
            this.txtCommTimeouts.Size = new Size(100, 20);
            this.txtCommTimeouts.Text = global::RBASDKSampleApp.Properties.Settings.Default.txtCommTimeout;
            // 
            // chkServerMode
            // 
            this.chkServerMode.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::RBASDKSampleApp.Properties.Settings.Default, "chkServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkServerMode.AutoSize = true;
            this.chkServerMode.Checked = global::RBASDKSampleApp.Properties.Settings.Default.chkServer;
            this.chkServerMode.Location = new Point(15, 112);
            this.chkServerMode.Name = "chkServerMode";
            this.chkServerMode.Size = new Size(234, 17);
            this.chkServerMode.Text = "Server mode (wait for the terminal)";
            this.chkServerMode.CheckedChanged += new System.EventHandler(this.chkServerMode_CheckedChanged);
            // 
            // chkSSLEnabled
            // 
            this.chkSSLEnabled.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::RBASDKSampleApp.Properties.Settings.Default, "chkSSL", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkSSLEnabled.AutoSize = true;
            this.chkSSLEnabled.Checked = global::RBASDKSampleApp.Properties.Settings.Default.chkSSL;
            this.chkSSLEnabled.Location = new Point(15, 137);
            this.chkSSLEnabled.Name = "chkSSLEnabled";
            this.chkSSLEnabled.Size = new Size(78, 17);
            this.chkSSLEnabled.Text = "SSL / TLS";
            this.chkSSLEnabled.CheckedChanged += new System.EventHandler(this.chkSSLEnabled_CheckedChanged);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new Point(15, 165);
            this.label40.Name = "label40";
            this.label40.Text = "Local certificate file:";
            // 
            // txtSSLLocalCertificateFile
            // 
            this.txtSSLLocalCertificateFile.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", global::RBASDKSampleApp.Properties.Settings.Default, "txtSSLLocalCertEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtSSLLocalCertificateFile.Enabled = global::RBASDKSampleApp.Properties.Settings.Default.txtSSLLocalCertEnabled;
            this.txtSSLLocalCertificateFile.Location = new Point(170, 162);
            this.txtSSLLocalCertificateFile.Name = "txtSSLLocalCertificateFile";
            this.txtSSLLocalCertificateFile.Size = new Size(370, 20);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new Point(15, 193);
            this.label41.Name = "label41";
            this.label41.Text = "Private key file:";
            // 
            // txtSSLPrivateKeyFile
            // 
            this.txtSSLPrivateKeyFile.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", global::RBASDKSampleApp.Properties.Settings.Default, "txtSSLPrivateKeyEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtSSLPrivateKeyFile.Enabled = global::RBASDKSampleApp.Properties.Settings.Default.txtSSLPrivateKeyEnabled;
            this.txtSSLPrivateKeyFile.Location = new Point(170, 190);
            this.txtSSLPrivateKeyFile.Name = "txtSSLPrivateKeyFile";
            this.txtSSLPrivateKeyFile.Size = new Size(370, 20);
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new Point(15, 221);
            this.label71.Name = "label71";
            this.label71.Text = "SSL protocol:";
            // 
            // cmbSSLProtocol
            // 
            this.cmbSSLProtocol.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSSLProtocol.Enabled = false;
            this.cmbSSLProtocol.Items.AddRange(new object[] {
                        "TLS 1.2",
                        "TLS 1.1",
                        "TLS 1.0"});
            this.cmbSSLProtocol.Location = new Point(170, 218);
            this.cmbSSLProtocol.Name = "cmbSSLProtocol";
            this.cmbSSLProtocol.Size = new Size(150, 21);
            this.cmbSSLProtocol.Text = "TLS 1.2";
            // 
            // gbUSB
            // 
            this.gbUSB.Controls.Add(this.label13);
            this.gbUSB.Controls.Add(this.cmbUSBDeviceType);
            this.gbUSB.Controls.Add(this.label11);
            this.gbUSB.Controls.Add(this.txtUSBVendorID);
            this.gbUSB.Controls.Add(this.label12);
            this.gbUSB.Controls.Add(this.txtUSBProductID);
            this.gbUSB.Location = new Point(10, 75);
            this.gbUSB.Name = "gbUSB";
            this.gbUSB.Size = new Size(560, 250);
            this.gbUSB.Text = "USB settings";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(15, 28);
            this.label13.Name = "label13";
            this.label13.Text = "Device type:";
            // 
            // cmbUSBDeviceType
            // 
            this.cmbUSBDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbUSBDeviceType.Items.AddRange(new object[] {
                        "iSC350",
                        "iSC250",
                        "iPP350",
                        "iPP320",
                        "iWL250",
                        "iCMP",
                        "iSMP",
                        "auto-detect"});
            this.cmbUSBDeviceType.Location = new Point(170, 25);
            this.cmbUSBDeviceType.Name = "cmbUSBDeviceType";
            this.cmbUSBDeviceType.Size = new Size(150, 21);
            this.cmbUSBDeviceType.Text = "iSC350";
            this.cmbUSBDeviceType.SelectedIndexChanged += new System.EventHandler(this.cmbUSBDeviceType_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(15, 56);
            this.label11.Name = "label11";
            this.label11.Text = "Vendor ID:";
            // 
            // txtUSBVendorID
            // 
            this.txtUSBVendorID.Location = new Point(170, 53);
            this.txtUSBVendorID.Name = "txtUSBVendorID";
            this.txtUSBVendorID.Size = new Size(150, 20);
            this.txtUSBVendorID.Text = "0x0B00";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(15, 84);
            this.label12.Name = "label12";
            this.label12.Text = "Product ID:";
            // 
            // txtUSBProductID
            // 
            this.txtUSBProductID.Location = new Point(170, 81);
            this.txtUSBProductID.Name = "txtUSBProductID";
            this.txtUSBProductID.Size = new Size(150, 20);
            this.txtUSBProductID.Text = "0x0073";
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new Point(10, 340);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new Size(150, 30);
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Enabled = false;
            this.btnDisconnect.Location = new Point(170, 340);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new Size(150, 30);
            this.btnDisconnect.Text = "Disconnect";
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // TabPageRBAMessages
            // 
            this.TabPageRBAMessages.Controls.Add(this.cmbOnDemandMessages);
            this.TabPageRBAMessages.Controls.Add(this.gbFormRequest);
            this.TabPageRBAMessages.Controls.Add(this.gbInputRequest);
            this.TabPageRBAMessages.Controls.Add(this.gbCardReadRequest);
            this.TabPageRBAMessages.Controls.Add(this.gbSigRequest);
            this.TabPageRBAMessages.Controls.Add(this.gbPinRequest);
            this.TabPageRBAMessages.Controls.Add(this.gbGetSetVariable);
            this.TabPageRBAMessages.Controls.Add(this.gbUnitDataRequest);
            this.TabPageRBAMessages.Controls.Add(this.gbUpdateScreen);
            this.TabPageRBAMessages.Controls.Add(this.gbFileWriteRequest);
            this.TabPageRBAMessages.Controls.Add(this.gbSystemReset);
            this.TabPageRBAMessages.Controls.Add(this.gbAlphaInputRequest);
            this.TabPageRBAMessages.Controls.Add(this.gbTandC);
            this.TabPageRBAMessages.Controls.Add(this.gbTMS);
            this.TabPageRBAMessages.Controls.Add(this.gbRKI);
            this.TabPageRBAMessages.Controls.Add(this.gbRBAFlowMessages);
            this.TabPageRBAMessages.Controls.Add(this.gbConfWriteRead);
            this.TabPageRBAMessages.Controls.Add(this.gbBarcode);
            this.TabPageRBAMessages.Controls.Add(this.gbEMVMessages);
            this.TabPageRBAMessages.Controls.Add(this.gbPrintReceipt);
            this.TabPageRBAMessages.Controls.Add(this.gbEnterYourOwnMsg);
            this.TabPageRBAMessages.Controls.Add(this.gbSaveRestore_34);
            this.TabPageRBAMessages.Controls.Add(this.gbMenuMessage_35);
            this.TabPageRBAMessages.Controls.Add(this.gbRetrieveFile_65);
            this.TabPageRBAMessages.Controls.Add(this.gbTerminalDiscoveryMessage);
            this.TabPageRBAMessages.Name = "TabPageRBAMessages";
            this.TabPageRBAMessages.Text = "RBA Messages";
            // 
            // cmbOnDemandMessages
            // 
            this.cmbOnDemandMessages.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOnDemandMessages.Items.AddRange(new object[] {
                        "Display Form [24.]",
                        "Input Request [21.]",
                        "Card Read Request [23. / 87. / 41.]",
                        "Signature Request [20.]",
                        "Pin Entry Request [31.]",
                        "Set / Get Variable Request [28. / 29.]",
                        "Unit Data / Health Stat Request [07. / 08.]",
                        "Update Screen [70.]",
                        "File Write Request [62.]",
                        "System Reset [97.]",
                        "Alpha Input Request [27.]",
                        "Terms and Conditions [25.]",
                        "TMS",
                        "Remote Key Injection",
                        "RBA standard-flow messages",
                        "Write / Read Configuration [60. / 61.]",
                        "Enable Barcode [94.]",
                        "EMV [33.XX]",
                        "Print Receipt [91.]",
                        "Terminal Discovery Message [58.]",
                        "Raw Message",
                        "Save / Restore state [34.]",
                        "Menu Message [35.]",
                        "Retrieve File Contents [65.]"});
            this.cmbOnDemandMessages.Location = new Point(8, 10);
            this.cmbOnDemandMessages.MaxDropDownItems = 24;
            this.cmbOnDemandMessages.Name = "cmbOnDemandMessages";
            this.cmbOnDemandMessages.Size = new Size(400, 21);
            this.cmbOnDemandMessages.SelectedIndexChanged += new System.EventHandler(this.cmbOnDemandMessages_SelectedIndexChanged);
            // 
            // gbFormRequest
            // 
            this.gbFormRequest.Controls.Add(this.lblFormName);
            this.gbFormRequest.Controls.Add(this.txtFormReq);
            this.gbFormRequest.Controls.Add(this.lblFormReqWarning);
            this.gbFormRequest.Controls.Add(this.btnFormReq);
            this.gbFormRequest.Controls.Add(this.btnSplashScreen);
            this.gbFormRequest.Controls.Add(this.btnAddDynamicText_24);
            this.gbFormRequest.Controls.Add(this.btnClearAllDynamicFields_24);
            this.gbFormRequest.Controls.Add(this.panelFormRequest);
            this.gbFormRequest.Location = new Point(6, 40);
            this.gbFormRequest.Name = "gbFormRequest";
            this.gbFormRequest.Size = new Size(740, 676);
            this.gbFormRequest.Text = "Display Form [24.]";
            this.gbFormRequest.Visible = false;
            // 
            // lblFormName
            // 
            this.lblFormName.AutoSize = true;
            this.lblFormName.Location = new Point(15, 28);
            this.lblFormName.Name = "lblFormName";
            this.lblFormName.Text = "Form name:";
            // 
            // txtFormReq
            // 
            this.txtFormReq.Location = new Point(170, 25);
            this.txtFormReq.Name = "txtFormReq";
            this.txtFormReq.Size = new Size(200, 20);
            this.txtFormReq.Text = "MSG.K3Z";
            // 
            // lblFormReqWarning
            // 
            this.lblFormReqWarning.AutoSize = true;
            this.lblFormReqWarning.Location = new Point(380, 28);
            this.lblFormReqWarning.Name = "lblFormReqWarning";
            this.lblFormReqWarning.Text = "     ";
            // 
            // btnFormReq
            // 
            this.btnFormReq.Location = new Point(15, 60);
            this.btnFormReq.Name = "btnFormReq";
            this.btnFormReq.Size = new Size(200, 25);
            this.btnFormReq.Text = "Display Form [24.]";
            this.btnFormReq.Click += new System.EventHandler(this.btnFormReq_Click);
            // 
            // btnSplashScreen
            // 
            this.btnSplashScreen.Location = new Point(225, 60);
            this.btnSplashScreen.Name = "btnSplashScreen";
            this.btnSplashScreen.Size = new Size(200, 25);
            this.btnSplashScreen.Text = "Show splash screen";
            this.btnSplashScreen.Click += new System.EventHandler(this.btnSplashScreen_Click);
            // 
            // btnAddDynamicText_24
            // 
            this.btnAddDynamicText_24.Location = new Point(15, 95);
            this.btnAddDynamicText_24.Name = "btnAddDynamicText_24";
            this.btnAddDynamicText_24.Size = new Size(200, 25);
            this.btnAddDynamicText_24.Text = "Add dynamic text";
            this.btnAddDynamicText_24.Click += new System.EventHandler(this.btnAddDynamicText_24_Click);
            // 
            // btnClearAllDynamicFields_24
            // 
            this.btnClearAllDynamicFields_24.Location = new Point(225, 95);
            this.btnClearAllDynamicFields_24.Name = "btnClearAllDynamicFields_24";
            this.btnClearAllDynamicFields_24.Size = new Size(200, 25);
            this.btnClearAllDynamicFields_24.Text = "Clear all dynamic text";
            this.btnClearAllDynamicFields_24.Click += new System.EventHandler(this.btnClearAllDynamicFields_24_Click);
            // 
            // panelFormRequest
            // 
            this.panelFormRequest.Location = new Point(15, 130);
            this.panelFormRequest.Name = "panelFormRequest";
            this.panelFormRequest.Size = new Size(520, 210);
            // 
            // gbInputRequest
            // 
            this.gbInputRequest.Controls.Add(this.label6);
            this.gbInputRequest.Controls.Add(this.txtFormatID);
            this.gbInputRequest.Controls.Add(this.label5);
            this.gbInputRequest.Controls.Add(this.txtPromptID);
            this.gbInputRequest.Controls.Add(this.label3);
            this.gbInputRequest.Controls.Add(this.txtMaxInput);
            this.gbInputRequest.Controls.Add(this.label2);
            this.gbInputRequest.Controls.Add(this.txtMinInput);
            this.gbInputRequest.Controls.Add(this.lblInputForm);
            this.gbInputRequest.Controls.Add(this.txtInputForm);
            this.gbInputRequest.Controls.Add(this.btnInputRequest);
            this.gbInputRequest.Location = new Point(6, 40);
            this.gbInputRequest.Name = "gbInputRequest";
            this.gbInputRequest.Size = new Size(740, 676);
            this.gbInputRequest.Text = "Input Request [21.]";
            this.gbInputRequest.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(15, 28);
            this.label6.Name = "label6";
            this.label6.Text = "Format ID:";
            // 
            // txtFormatID
            // 
            this.txtFormatID.Location = new Point(170, 25);
            this.txtFormatID.Name = "txtFormatID";
            this.txtFormatID.Size = new Size(100, 20);
            this.txtFormatID.Text = "1";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(15, 56);
            this.label5.Name = "label5";
            this.label5.Text = "Prompt ID:";
            // 
            // txtPromptID
            // 
            this.txtPromptID.Location = new Point(170, 53);
            this.txtPromptID.Name = "txtPromptID";
            this.txtPromptID.Size = new Size(100, 20);
            this.txtPromptID.Text = "1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(15, 84);
            this.label3.Name = "label3";
            this.label3.Text = "Max length:";
            // 
            // txtMaxInput
            // 
            this.txtMaxInput.Location = new Point(170, 81);
            this.txtMaxInput.Name = "txtMaxInput";
            this.txtMaxInput.Size = new Size(100, 20);
            this.txtMaxInput.Text = "10";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(15, 112);
            this.label2.Name = "label2";
            this.label2.Text = "Min length:";
            // 
            // txtMinInput
            // 
            this.txtMinInput.Location = new Point(170, 109);
            this.txtMinInput.Name = "txtMinInput";
            this.txtMinInput.Size = new Size(100, 20);
            this.txtMinInput.Text = "1";
            // 
            // lblInputForm
            // 
            this.lblInputForm.AutoSize = true;
            this.lblInputForm.Location = new Point(15, 140);
            this.lblInputForm.Name = "lblInputForm";
            this.lblInputForm.Text = "Form name (optional):";
            // 
            // txtInputForm
            // 
            this.txtInputForm.Location = new Point(170, 137);
            this.txtInputForm.Name = "txtInputForm";
            this.txtInputForm.Size = new Size(200, 20);
            // 
            // btnInputRequest
            // 
            this.btnInputRequest.Location = new Point(15, 172);
            this.btnInputRequest.Name = "btnInputRequest";
            this.btnInputRequest.Size = new Size(200, 25);
            this.btnInputRequest.Text = "Input Request [21.]";
            this.btnInputRequest.Click += new System.EventHandler(this.btnInputRequest_Click);
            // 
            // gbCardReadRequest
            // 
            this.gbCardReadRequest.Controls.Add(this.lblFormCardReadReq);
            this.gbCardReadRequest.Controls.Add(this.txtFormCardReadReq);
            this.gbCardReadRequest.Controls.Add(this.lblPromptCardReadReq);
            this.gbCardReadRequest.Controls.Add(this.txtPromptCardReadReq);
            this.gbCardReadRequest.Controls.Add(this.label49);
            this.gbCardReadRequest.Controls.Add(this.cmbReadersCardReadRequest);
            this.gbCardReadRequest.Controls.Add(this.btnCardReadReq);
            this.gbCardReadRequest.Controls.Add(this.btnE2EECardReadRequest);
            this.gbCardReadRequest.Controls.Add(this.gbCardRead_41);
            this.gbCardReadRequest.Location = new Point(6, 40);
            this.gbCardReadRequest.Name = "gbCardReadRequest";
            this.gbCardReadRequest.Size = new Size(740, 676);
            this.gbCardReadRequest.Text = "Card Read Request [23. / 87. / 41.]";
            this.gbCardReadRequest.Visible = false;
            // 
            // lblFormCardReadReq
            // 
            this.lblFormCardReadReq.AutoSize = true;
            this.lblFormCardReadReq.Location = new Point(15, 28);
            this.lblFormCardReadReq.Name = "lblFormCardReadReq";
            this.lblFormCardReadReq.Text = "Form name (optional):";
            // 
            // txtFormCardReadReq
            // 
            this.txtFormCardReadReq.Location = new Point(170, 25);
            this.txtFormCardReadReq.Name = "txtFormCardReadReq";
            this.txtFormCardReadReq.Size = new Size(200, 20);
            // 
            // lblPromptCardReadReq
            // 
            this.lblPromptCardReadReq.AutoSize = true;
            this.lblPromptCardReadReq.Location = new Point(15, 56);
            this.lblPromptCardReadReq.Name = "lblPromptCardReadReq";
            this.lblPromptCardReadReq.Text = "Prompt:";
            // 
            // txtPromptCardReadReq
            // 
            this.txtPromptCardReadReq.Location = new Point(170, 53);
            this.txtPromptCardReadReq.Name = "txtPromptCardReadReq";
            this.txtPromptCardReadReq.Size = new Size(300, 20);
            this.txtPromptCardReadReq.Text = "Insert, Swipe or Tap Card";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new Point(15, 84);
            this.label49.Name = "label49";
            this.label49.Text = "Readers:";
            // 
            // cmbReadersCardReadRequest
            // 
            this.cmbReadersCardReadRequest.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbReadersCardReadRequest.Items.AddRange(new object[] {
                        "MCS",
                        "MC",
                        "MS",
                        "CS",
                        "M",
                        "S",
                        "C",
                        "H"});
            this.cmbReadersCardReadRequest.Location = new Point(170, 81);
            this.cmbReadersCardReadRequest.Name = "cmbReadersCardReadRequest";
            this.cmbReadersCardReadRequest.Size = new Size(100, 21);
            this.cmbReadersCardReadRequest.Text = "MCS";
            this.cmbReadersCardReadRequest.SelectedIndexChanged += new System.EventHandler(this.cmbReadersCardReadRequest_SelectedIndexChanged);
            // 
            // btnCardReadReq
            // 
            this.btnCardReadReq.Location = new Point(15, 115);
            this.btnCardReadReq.Name = "btnCardReadReq";
            this.btnCardReadReq.Size = new Size(200, 25);
            this.btnCardReadReq.Text = "Card Read Request [23.]";
            this.btnCardReadReq.Click += new System.EventHandler(this.btnCardReadReq_Click);
            // 
            // btnE2EECardReadRequest
            // 
            this.btnE2EECardReadRequest.Location = new Point(225, 115);
            this.btnE2EECardReadRequest.Name = "btnE2EECardReadRequest";
            this.btnE2EECardReadRequest.Size = new Size(220, 25);
            this.btnE2EECardReadRequest.Text = "E2EE Card Read Request [87.]";
            this.btnE2EECardReadRequest.Click += new System.EventHandler(this.btnE2EECardReadRequest_Click);
            // 
            // gbCardRead_41
            // 
            this.gbCardRead_41.Controls.Add(this.label50);
            this.gbCardRead_41.Controls.Add(this.cmbParseFlag41);
            this.gbCardRead_41.Controls.Add(this.label51);
            this.gbCardRead_41.Controls.Add(this.cmbMSRFlag41);
            this.gbCardRead_41.Controls.Add(this.label52);
            this.gbCardRead_41.Controls.Add(this.cmbClessFlag41);
            this.gbCardRead_41.Controls.Add(this.label53);
            this.gbCardRead_41.Controls.Add(this.cmbSMCFlag41);
            this.gbCardRead_41.Controls.Add(this.btnCardRead41);
            this.gbCardRead_41.Location = new Point(15, 155);
            this.gbCardRead_41.Name = "gbCardRead_41";
            this.gbCardRead_41.Size = new Size(430, 175);
            this.gbCardRead_41.Text = "Card Read [41.]";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new Point(15, 25);
            this.label50.Name = "label50";
            this.label50.Text = "Parse data flag:";
            // 
            // cmbParseFlag41
            // 
            this.cmbParseFlag41.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbParseFlag41.Items.AddRange(new object[] {
                        "0",
                        "1"});
            this.cmbParseFlag41.Location = new Point(150, 22);
            this.cmbParseFlag41.Name = "cmbParseFlag41";
            this.cmbParseFlag41.Size = new Size(60, 21);
            this.cmbParseFlag41.Text = "1";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new Point(15, 53);
            this.label51.Name = "label51";
            this.label51.Text = "MSR tracks flag:";
            // 
            // cmbMSRFlag41
            // 
            this.cmbMSRFlag41.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMSRFlag41.Items.AddRange(new object[] {
                        "0",
                        "1"});
            this.cmbMSRFlag41.Location = new Point(150, 50);
            this.cmbMSRFlag41.Name = "cmbMSRFlag41";
            this.cmbMSRFlag41.Size = new Size(60, 21);
            this.cmbMSRFlag41.Text = "1";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new Point(15, 81);
            this.label52.Name = "label52";
            this.label52.Text = "Contactless flag:";
            // 
            // cmbClessFlag41
            // 
            this.cmbClessFlag41.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbClessFlag41.Items.AddRange(new object[] {
                        "0",
                        "1"});
            this.cmbClessFlag41.Location = new Point(150, 78);
            this.cmbClessFlag41.Name = "cmbClessFlag41";
            this.cmbClessFlag41.Size = new Size(60, 21);
            this.cmbClessFlag41.Text = "1";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new Point(15, 109);
            this.label53.Name = "label53";
            this.label53.Text = "Smart card flag:";
            // 
            // cmbSMCFlag41
            // 
            this.cmbSMCFlag41.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSMCFlag41.Items.AddRange(new object[] {
                        "0",
                        "1"});
            this.cmbSMCFlag41.Location = new Point(150, 106);
            this.cmbSMCFlag41.Name = "cmbSMCFlag41";
            this.cmbSMCFlag41.Size = new Size(60, 21);
            this.cmbSMCFlag41.Text = "1";
            // 
            // btnCardRead41
            // 
            this.btnCardRead41.Location = new Point(15, 138);
            this.btnCardRead41.Name = "btnCardRead41";
            this.btnCardRead41.Size = new Size(200, 25);
            this.btnCardRead41.Text = "Card Read [41.]";
            this.btnCardRead41.Click += new System.EventHandler(this.btnCardRead41_Click);
            // 
            // gbSigRequest
            // 
            this.gbSigRequest.Controls.Add(this.lblPromptSigRequest);
            this.gbSigRequest.Controls.Add(this.txtPromptSigRequest);
            this.gbSigRequest.Controls.Add(this.label63);
            this.gbSigRequest.Controls.Add(this.txtFormSignature);
            this.gbSigRequest.Controls.Add(this.btnSigRequest);
            this.gbSigRequest.Controls.Add(this.btnSetSigConfig);
            this.gbSigRequest.Controls.Add(this.picture);
            this.gbSigRequest.Controls.Add(this.txtSignatureTest);
            this.gbSigRequest.Controls.Add(this.btnCreatImageFromLog);
            this.gbSigRequest.Location = new Point(6, 40);
            this.gbSigRequest.Name = "gbSigRequest";
            this.gbSigRequest.Size = new Size(740, 676);
            this.gbSigRequest.Text = "Signature Request [20.]";
            this.gbSigRequest.Visible = false;
            // 
            // lblPromptSigRequest
            // 
            this.lblPromptSigRequest.AutoSize = true;
            this.lblPromptSigRequest.Location = new Point(15, 28);
            this.lblPromptSigRequest.Name = "lblPromptSigRequest";
            this.lblPromptSigRequest.Text = "Prompt:";
            // 
            // txtPromptSigRequest
            // 
            this.txtPromptSigRequest.Location = new Point(170, 25);
            this.txtPromptSigRequest.Name = "txtPromptSigRequest";
            this.txtPromptSigRequest.Size = new Size(200, 20);
            this.txtPromptSigRequest.Text = "Please sign";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new Point(15, 56);
            this.label63.Name = "label63";
            this.label63.Text = "Form name (optional):";
            // 
            // txtFormSignature
            // 
            this.txtFormSignature.Location = new Point(170, 53);
            this.txtFormSignature.Name = "txtFormSignature";
            this.txtFormSignature.Size = new Size(200, 20);
            // 
            // btnSigRequest
            // 
            this.btnSigRequest.Location = new Point(15, 88);
            this.btnSigRequest.Name = "btnSigRequest";
            this.btnSigRequest.Size = new Size(200, 25);
            this.btnSigRequest.Text = "Signature Request [20.]";
            this.btnSigRequest.Click += new System.EventHandler(this.btnSigRequest_Click);
            // 
            // btnSetSigConfig
            // 
            this.btnSetSigConfig.Location = new Point(225, 88);
            this.btnSetSigConfig.Name = "btnSetSigConfig";
            this.btnSetSigConfig.Size = new Size(200, 25);
            this.btnSetSigConfig.Text = "Set signature configuration";
            this.btnSetSigConfig.Click += new System.EventHandler(this.btnSetSigConfig_Click);
            // 
            // picture
            // 
            this.picture.BorderStyle = BorderStyle.FixedSingle;
            this.picture.Location = new Point(15, 125);
            this.picture.Name = "picture";
            this.picture.Size = new Size(500, 220);
            this.picture.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // txtSignatureTest
            // 
            this.txtSignatureTest.Location = new Point(15, 355);
            this.txtSignatureTest.Multiline = true;
            this.txtSignatureTest.Name = "txtSignatureTest";
            this.txtSignatureTest.ScrollBars = ScrollBars.Vertical;
            this.txtSignatureTest.Size = new Size(500, 60);
            // 
            // btnCreatImageFromLog
            // 
            this.btnCreatImageFromLog.Location = new Point(525, 355);
            this.btnCreatImageFromLog.Name = "btnCreatImageFromLog";
            this.btnCreatImageFromLog.Size = new Size(200, 25);
            this.btnCreatImageFromLog.Text = "Draw signature from data";
            this.btnCreatImageFromLog.Click += new System.EventHandler(this.btnCreatImageFromLog_Click);
            // 
            // gbPinRequest
            // 
            this.gbPinRequest.Controls.Add(this.label7);
            this.gbPinRequest.Controls.Add(this.txtPinPromptID);
            this.gbPinRequest.Controls.Add(this.label10);
            this.gbPinRequest.Controls.Add(this.txtPinAccountNumber);
            this.gbPinRequest.Controls.Add(this.label8);
            this.gbPinRequest.Controls.Add(this.cmbPinEncryptionMethod);
            this.gbPinRequest.Controls.Add(this.label9);
            this.gbPinRequest.Controls.Add(this.cmbPinEncryptionIndex);
            this.gbPinRequest.Controls.Add(this.label67);
            this.gbPinRequest.Controls.Add(this.txtPINFormName);
            this.gbPinRequest.Controls.Add(this.btnPinEntryRequest);
            this.gbPinRequest.Controls.Add(this.btnCheckKeysPin);
            this.gbPinRequest.Location = new Point(6, 40);
            this.gbPinRequest.Name = "gbPinRequest";
            this.gbPinRequest.Size = new Size(740, 676);
            this.gbPinRequest.Text = "Pin Entry Request [31.]";
            this.gbPinRequest.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(15, 28);
            this.label7.Name = "label7";
            this.label7.Text = "Prompt ID:";
            // 
            // txtPinPromptID
            // 
            this.txtPinPromptID.Location = new Point(170, 25);
            this.txtPinPromptID.Name = "txtPinPromptID";
            this.txtPinPromptID.Size = new Size(100, 20);
            this.txtPinPromptID.Text = "1";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(15, 56);
            this.label10.Name = "label10";
            this.label10.Text = "Account number:";
            // 
            // txtPinAccountNumber
            // 
            this.txtPinAccountNumber.Location = new Point(170, 53);
            this.txtPinAccountNumber.Name = "txtPinAccountNumber";
            this.txtPinAccountNumber.Size = new Size(200, 20);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(15, 84);
            this.label8.Name = "label8";
            this.label8.Text = "Encryption method:";
            // 
            // cmbPinEncryptionMethod
            // 
            this.cmbPinEncryptionMethod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPinEncryptionMethod.Items.AddRange(new object[] {
                        "DUKPT",
                        "Master / Session",
                        "PayPal"});
            this.cmbPinEncryptionMethod.Location = new Point(170, 81);
            this.cmbPinEncryptionMethod.Name = "cmbPinEncryptionMethod";
            this.cmbPinEncryptionMethod.Size = new Size(150, 21);
            this.cmbPinEncryptionMethod.Text = "DUKPT";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(15, 112);
            this.label9.Name = "label9";
            this.label9.Text = "Key set index:";
            // 
            // cmbPinEncryptionIndex
            // 
            this.cmbPinEncryptionIndex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPinEncryptionIndex.Items.AddRange(new object[] {
                        "0",
                        "1",
                        "2",
                        "3",
                        "4",
                        "5",
                        "6",
                        "7",
                        "8",
                        "9"});
            this.cmbPinEncryptionIndex.Location = new Point(170, 109);
            this.cmbPinEncryptionIndex.Name = "cmbPinEncryptionIndex";
            this.cmbPinEncryptionIndex.Size = new Size(60, 21);
            this.cmbPinEncryptionIndex.Text = "0";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new Point(15, 140);
            this.label67.Name = "label67";
            this.label67.Text = "PIN form name (optional):";
            // 
            // txtPINFormName
            // 
            this.txtPINFormName.Location = new Point(170, 137);
            this.txtPINFormName.Name = "txtPINFormName";
            this.txtPINFormName.Size = new Size(200, 20);
            // 
            // btnPinEntryRequest
            // 
            this.btnPinEntryRequest.Location = new Point(15, 172);
            this.btnPinEntryRequest.Name = "btnPinEntryRequest";
            this.btnPinEntryRequest.Size = new Size(200, 25);
            this.btnPinEntryRequest.Text = "PIN Entry Request [31.]";
            this.btnPinEntryRequest.Click += new System.EventHandler(this.btnPinEntryRequest_Click);
            // 
            // btnCheckKeysPin
            // 
            this.btnCheckKeysPin.Location = new Point(225, 172);
            this.btnCheckKeysPin.Name = "btnCheckKeysPin";
            this.btnCheckKeysPin.Size = new Size(200, 25);
            this.btnCheckKeysPin.Text = "Check keys";
            this.btnCheckKeysPin.Click += new System.EventHandler(this.btnCheckKeysPin_Click);
            // 
            // gbGetSetVariable
            // 
            this.gbGetSetVariable.Controls.Add(this.label16);
            this.gbGetSetVariable.Controls.Add(this.txtVarID);
            this.gbGetSetVariable.Controls.Add(this.label15);
            this.gbGetSetVariable.Controls.Add(this.txtVarData);
            this.gbGetSetVariable.Controls.Add(this.btnSetVariable);
            this.gbGetSetVariable.Controls.Add(this.btnGetVariable);
            this.gbGetSetVariable.Location = new Point(6, 40);
            this.gbGetSetVariable.Name = "gbGetSetVariable";
            this.gbGetSetVariable.Size = new Size(740, 676);
            this.gbGetSetVariable.Text = "Set / Get Variable Request [28. / 29.]";
            this.gbGetSetVariable.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(15, 28);
            this.label16.Name = "label16";
            this.label16.Text = "Variable ID:";
            // 
            // txtVarID
            // 
            this.txtVarID.Location = new Point(170, 25);
            this.txtVarID.Name = "txtVarID";
            this.txtVarID.Size = new Size(100, 20);
            this.txtVarID.Text = "000101";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(15, 56);
            this.label15.Name = "label15";
            this.label15.Text = "Variable data:";
            // 
            // txtVarData
            // 
            this.txtVarData.Location = new Point(170, 53);
            this.txtVarData.Name = "txtVarData";
            this.txtVarData.Size = new Size(300, 20);
            this.txtVarData.Text = "TEST";
            // 
            // btnSetVariable
            // 
            this.btnSetVariable.Location = new Point(15, 88);
            this.btnSetVariable.Name = "btnSetVariable";
            this.btnSetVariable.Size = new Size(200, 25);
            this.btnSetVariable.Text = "Set Variable [28.]";
            this.btnSetVariable.Click += new System.EventHandler(this.btnSetVariable_Click);
            // 
            // btnGetVariable
            // 
            this.btnGetVariable.Location = new Point(225, 88);
            this.btnGetVariable.Name = "btnGetVariable";
            this.btnGetVariable.Size = new Size(200, 25);
            this.btnGetVariable.Text = "Get Variable [29.]";
            this.btnGetVariable.Click += new System.EventHandler(this.btnGetVariable_Click);
            // 
            // gbUnitDataRequest
            // 
            this.gbUnitDataRequest.Controls.Add(this.btnUnitDataReq);
            this.gbUnitDataRequest.Controls.Add(this.btnHealthStat);
            this.gbUnitDataRequest.Location = new Point(6, 40);
            this.gbUnitDataRequest.Name = "gbUnitDataRequest";
            this.gbUnitDataRequest.Size = new Size(740, 676);
            this.gbUnitDataRequest.Text = "Unit Data / Health Stat Request [07. / 08.]";
            this.gbUnitDataRequest.Visible = false;
            // 
            // btnUnitDataReq
            // 
            this.btnUnitDataReq.Location = new Point(15, 25);
            this.btnUnitDataReq.Name = "btnUnitDataReq";
            this.btnUnitDataReq.Size = new Size(200, 25);
            this.btnUnitDataReq.Text = "Unit Data Request [07.]";
            this.btnUnitDataReq.Click += new System.EventHandler(this.btnUnitDataReq_Click);
            // 
            // btnHealthStat
            // 
            this.btnHealthStat.Location = new Point(225, 25);
            this.btnHealthStat.Name = "btnHealthStat";
            this.btnHealthStat.Size = new Size(200, 25);
            this.btnHealthStat.Text = "Health Stat Request [08.]";
            this.btnHealthStat.Click += new System.EventHandler(this.btnHealthStat_Click);
            // 
            // gbUpdateScreen
            // 
            this.gbUpdateScreen.Controls.Add(this.btnAddDynamicText_70);
            this.gbUpdateScreen.Controls.Add(this.btnClearAll_70);
            this.gbUpdateScreen.Controls.Add(this.btnUpdateScreen);
            this.gbUpdateScreen.Controls.Add(this.panelUpdateScreen);
            this.gbUpdateScreen.Location = new Point(6, 40);
            this.gbUpdateScreen.Name = "gbUpdateScreen";
            this.gbUpdateScreen.Size = new Size(740, 676);
            this.gbUpdateScreen.Text = "Update Screen [70.]";
            this.gbUpdateScreen.Visible = false;
            // 
            // btnAddDynamicText_70
            // 
            this.btnAddDynamicText_70.Location = new Point(15, 25);
            this.btnAddDynamicText_70.Name = "btnAddDynamicText_70";
            this.btnAddDynamicText_70.Size = new Size(200, 25);
            this.btnAddDynamicText_70.Text = "Add variable";
            this.btnAddDynamicText_70.Click += new System.EventHandler(this.btnAddDynamicText_70_Click);
            // 
            // btnClearAll_70
            // 
            this.btnClearAll_70.Location = new Point(225, 25);
            this.btnClearAll_70.Name = "btnClearAll_70";
            this.btnClearAll_70.Size = new Size(200, 25);
            this.btnClearAll_70.Text = "Clear all variables";
            this.btnClearAll_70.Click += new System.EventHandler(this.btnClearAll_70_Click);
            // 
            // btnUpdateScreen
            // 
            this.btnUpdateScreen.Location = new Point(15, 60);
            this.btnUpdateScreen.Name = "btnUpdateScreen";
            this.btnUpdateScreen.Size = new Size(200, 25);
            this.btnUpdateScreen.Text = "Update Screen [70.]";
            this.btnUpdateScreen.Click += new System.EventHandler(this.btnUpdateScreen_Click);
            // 
            // panelUpdateScreen
            // 
            this.panelUpdateScreen.Location = new Point(15, 95);
            this.panelUpdateScreen.Name = "panelUpdateScreen";
            this.panelUpdateScreen.Size = new Size(520, 210);
            // 
            // gbFileWriteRequest
            // 
            this.gbFileWriteRequest.Controls.Add(this.txtFileName);
            this.gbFileWriteRequest.Controls.Add(this.btnBrowseFile);
            this.gbFileWriteRequest.Controls.Add(this.rdbDownloadFile);
            this.gbFileWriteRequest.Controls.Add(this.rdbDownloadPackage);
            this.gbFileWriteRequest.Controls.Add(this.chkFastDownload);
            this.gbFileWriteRequest.Controls.Add(this.label31);
            this.gbFileWriteRequest.Controls.Add(this.txtLastPacketTimeout);
            this.gbFileWriteRequest.Controls.Add(this.btnFileWriteRequest);
            this.gbFileWriteRequest.Controls.Add(this.btnManualreset);
            this.gbFileWriteRequest.Location = new Point(6, 40);
            this.gbFileWriteRequest.Name = "gbFileWriteRequest";
            this.gbFileWriteRequest.Size = new Size(740, 676);
            this.gbFileWriteRequest.Text = "File Write Request [62.]";
            this.gbFileWriteRequest.Visible = false;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new Point(15, 27);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new Size(400, 20);
            // 
            // btnBrowseFile
            // 
            this.btnBrowseFile.Location = new Point(425, 25);
            this.btnBrowseFile.Name = "btnBrowseFile";
            this.btnBrowseFile.Size = new Size(100, 25);
            this.btnBrowseFile.Text = "Browse...";
            this.btnBrowseFile.Click += new System.EventHandler(this.btnBrowseFile_Click);
            // 
            // rdbDownloadFile
            // 
            this.rdbDownloadFile.AutoSize = true;
            this.rdbDownloadFile.Checked = true;
            this.rdbDownloadFile.Location = new Point(15, 60);
            this.rdbDownloadFile.Name = "rdbDownloadFile";
            this.rdbDownloadFile.Size = new Size(48, 17);
            this.rdbDownloadFile.Text = "File";
            // 
            // rdbDownloadPackage
            // 
            this.rdbDownloadPackage.AutoSize = true;
            this.rdbDownloadPackage.Location = new Point(100, 60);
            this.rdbDownloadPackage.Name = "rdbDownloadPackage";
            this.rdbDownloadPackage.Size = new Size(108, 17);
            this.rdbDownloadPackage.Text = "Package (.OGZ)";
            // 
            // chkFastDownload
            // 
            this.chkFastDownload.AutoSize = true;
            this.chkFastDownload.Location = new Point(250, 60);
            this.chkFastDownload.Name = "chkFastDownload";
            this.chkFastDownload.Size = new Size(102, 17);
            this.chkFastDownload.Text = "Fast download";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new Point(15, 91);
            this.label31.Name = "label31";
            this.label31.Text = "Last packet timeout:";
            // 
            // txtLastPacketTimeout
            // 
            this.txtLastPacketTimeout.Location = new Point(170, 88);
            this.txtLastPacketTimeout.Name = "txtLastPacketTimeout";
            this.txtLastPacketTimeout.Size = new Size(60, 20);
            this.txtLastPacketTimeout.Text = "30";
            // 
            // btnFileWriteRequest
            // 
            this.btnFileWriteRequest.Location = new Point(15, 122);
            this.btnFileWriteRequest.Name = "btnFileWriteRequest";
            this.btnFileWriteRequest.Size = new Size(200, 25);
            this.btnFileWriteRequest.Text = "File Write Request [62.]";
            this.btnFileWriteRequest.Click += new System.EventHandler(this.btnFileWriteRequest_Click);
            // 
            // btnManualreset
            // 
            this.btnManualreset.Location = new Point(225, 122);
            this.btnManualreset.Name = "btnManualreset";
            this.btnManualreset.Size = new Size(200, 25);
            this.btnManualreset.Text = "Manual reset";
            // 
            // gbSystemReset
            // 
            this.gbSystemReset.Controls.Add(this.btnSystemReset);
            this.gbSystemReset.Controls.Add(this.btnReset_15_9);
            this.gbSystemReset.Location = new Point(6, 40);
            this.gbSystemReset.Name = "gbSystemReset";
            this.gbSystemReset.Size = new Size(740, 676);
            this.gbSystemReset.Text = "System Reset [97.]";
            this.gbSystemReset.Visible = false;
            // 
            // btnSystemReset
            // 
            this.btnSystemReset.Location = new Point(15, 25);
            this.btnSystemReset.Name = "btnSystemReset";
            this.btnSystemReset.Size = new Size(200, 25);
            this.btnSystemReset.Text = "System Reset [97.]";
            // 
            // btnReset_15_9
            // 
            this.btnReset_15_9.Location = new Point(225, 25);
            this.btnReset_15_9.Name = "btnReset_15_9";
            this.btnReset_15_9.Size = new Size(200, 25);
            this.btnReset_15_9.Text = "Soft Reset [15.9]";
            this.btnReset_15_9.Click += new System.EventHandler(this.btnReset_15_9_Click);
            // 
            // gbAlphaInputRequest
            // 
            this.gbAlphaInputRequest.Controls.Add(this.label22);
            this.gbAlphaInputRequest.Controls.Add(this.txtAlphaPromptID);
            this.gbAlphaInputRequest.Controls.Add(this.label23);
            this.gbAlphaInputRequest.Controls.Add(this.txtAlphaMaxLength);
            this.gbAlphaInputRequest.Controls.Add(this.label24);
            this.gbAlphaInputRequest.Controls.Add(this.txtAlphaMinLength);
            this.gbAlphaInputRequest.Controls.Add(this.label25);
            this.gbAlphaInputRequest.Controls.Add(this.txtAlphaFormatID);
            this.gbAlphaInputRequest.Controls.Add(this.label26);
            this.gbAlphaInputRequest.Controls.Add(this.txtAlphaFormName);
            this.gbAlphaInputRequest.Controls.Add(this.btnAlphaInputRequest);
            this.gbAlphaInputRequest.Location = new Point(6, 40);
            this.gbAlphaInputRequest.Name = "gbAlphaInputRequest";
            this.gbAlphaInputRequest.Size = new Size(740, 676);
            this.gbAlphaInputRequest.Text = "Alpha Input Request [27.]";
            this.gbAlphaInputRequest.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point(15, 28);
            this.label22.Name = "label22";
            this.label22.Text = "Prompt ID:";
            // 
            // txtAlphaPromptID
            // 
            this.txtAlphaPromptID.Location = new Point(170, 25);
            this.txtAlphaPromptID.Name = "txtAlphaPromptID";
            this.txtAlphaPromptID.Size = new Size(100, 20);
            this.txtAlphaPromptID.Text = "1";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new Point(15, 56);
            this.label23.Name = "label23";
            this.label23.Text = "Max length:";
            // 
            // txtAlphaMaxLength
            // 
            this.txtAlphaMaxLength.Location = new Point(170, 53);
            this.txtAlphaMaxLength.Name = "txtAlphaMaxLength";
            this.txtAlphaMaxLength.Size = new Size(100, 20);
            this.txtAlphaMaxLength.Text = "20";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new Point(15, 84);
            this.label24.Name = "label24";
            this.label24.Text = "Min length:";
            // 
            // txtAlphaMinLength
            // 
            this.txtAlphaMinLength.Location = new Point(170, 81);
            this.txtAlphaMinLength.Name = "txtAlphaMinLength";
            this.txtAlphaMinLength.Size = new Size(100, 20);
            this.txtAlphaMinLength.Text = "1";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new Point(15, 112);
            this.label25.Name = "label25";
            this.label25.Text = "Format ID (optional):";
            // 
            // txtAlphaFormatID
            // 
            this.txtAlphaFormatID.Location = new Point(170, 109);
            this.txtAlphaFormatID.Name = "txtAlphaFormatID";
            this.txtAlphaFormatID.Size = new Size(100, 20);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new Point(15, 140);
            this.label26.Name = "label26";
            this.label26.Text = "Form name (optional):";
            // 
            // txtAlphaFormName
            // 
            this.txtAlphaFormName.Location = new Point(170, 137);
            this.txtAlphaFormName.Name = "txtAlphaFormName";
            this.txtAlphaFormName.Size = new Size(200, 20);
            // 
            // btnAlphaInputRequest
            // 
            this.btnAlphaInputRequest.Location = new Point(15, 172);
            this.btnAlphaInputRequest.Name = "btnAlphaInputRequest";
            this.btnAlphaInputRequest.Size = new Size(200, 25);
            this.btnAlphaInputRequest.Text = "Alpha Input Request [27.]";
            this.btnAlphaInputRequest.Click += new System.EventHandler(this.btnAlphaInputRequest_Click);
            // 
            // gbTandC
            // 
            this.gbTandC.Controls.Add(this.lblTextNumber);
            this.gbTandC.Controls.Add(this.txtTandCTextNumber);
            this.gbTandC.Controls.Add(this.lblFormTandC);
            this.gbTandC.Controls.Add(this.txtFormTandC);
            this.gbTandC.Controls.Add(this.rdbWithSignature);
            this.gbTandC.Controls.Add(this.rdbWithoutSignature);
            this.gbTandC.Controls.Add(this.btnTandCRequest);
            this.gbTandC.Location = new Point(6, 40);
            this.gbTandC.Name = "gbTandC";
            this.gbTandC.Size = new Size(740, 676);
            this.gbTandC.Text = "Terms and Conditions [25.]";
            this.gbTandC.Visible = false;
            // 
            // lblTextNumber
            // 
            this.lblTextNumber.AutoSize = true;
            this.lblTextNumber.Location = new Point(15, 28);
            this.lblTextNumber.Name = "lblTextNumber";
            this.lblTextNumber.Text = "Text number:";
            // 
            // txtTandCTextNumber
            // 
            this.txtTandCTextNumber.Location = new Point(170, 25);
            this.txtTandCTextNumber.Name = "txtTandCTextNumber";
            this.txtTandCTextNumber.Size = new Size(100, 20);
            this.txtTandCTextNumber.Text = "1";
            // 
            // lblFormTandC
            // 
            this.lblFormTandC.AutoSize = true;
            this.lblFormTandC.Location = new Point(15, 56);
            this.lblFormTandC.Name = "lblFormTandC";
            this.lblFormTandC.Text = "Form name:";
            // 
            // txtFormTandC
            // 
            this.txtFormTandC.Location = new Point(170, 53);
            this.txtFormTandC.Name = "txtFormTandC";
            this.txtFormTandC.Size = new Size(200, 20);
            this.txtFormTandC.Text = "TC.K3Z";
            // 
            // rdbWithSignature
            // 
            this.rdbWithSignature.AutoSize = true;
            this.rdbWithSignature.Checked = true;
            this.rdbWithSignature.Location = new Point(15, 85);
            this.rdbWithSignature.Name = "rdbWithSignature";
            this.rdbWithSignature.Size = new Size(108, 17);
            this.rdbWithSignature.Text = "With signature";
            // 
            // rdbWithoutSignature
            // 
            this.rdbWithoutSignature.AutoSize = true;
            this.rdbWithoutSignature.Location = new Point(170, 85);
            this.rdbWithoutSignature.Name = "rdbWithoutSignature";
            this.rdbWithoutSignature.Size = new Size(126, 17);
            this.rdbWithoutSignature.Text = "Without signature";
            // 
            // btnTandCRequest
            // 
            this.btnTandCRequest.Location = new Point(15, 115);
            this.btnTandCRequest.Name = "btnTandCRequest";
            this.btnTandCRequest.Size = new Size(200, 25);
            this.btnTandCRequest.Text = "Terms and Conditions [25.]";
            this.btnTandCRequest.Click += new System.EventHandler(this.btnTandCRequest_Click);
            // 
            // gbTMS
            // 
            this.gbTMS.Controls.Add(this.btnTMSTrigger);
            this.gbTMS.Location = new Point(6, 40);
            this.gbTMS.Name = "gbTMS";
            this.gbTMS.Size = new Size(740, 676);
            this.gbTMS.Text = "TMS";
            this.gbTMS.Visible = false;
            // 
            // btnTMSTrigger
            // 
            this.btnTMSTrigger.Location = new Point(15, 25);
            this.btnTMSTrigger.Name = "btnTMSTrigger";
            this.btnTMSTrigger.Size = new Size(200, 25);
            this.btnTMSTrigger.Text = "TMS trigger";
            // 
            // gbRKI
            // 
            this.gbRKI.Controls.Add(this.label28);
            this.gbRKI.Controls.Add(this.txtRKIRemoteKeyFile);
            this.gbRKI.Controls.Add(this.btnRKIBrowse);
            this.gbRKI.Controls.Add(this.label32);
            this.gbRKI.Controls.Add(this.txtRKIForm);
            this.gbRKI.Controls.Add(this.btnRKI);
            this.gbRKI.Controls.Add(this.btnCheckKeys);
            this.gbRKI.Location = new Point(6, 40);
            this.gbRKI.Name = "gbRKI";
            this.gbRKI.Size = new Size(740, 676);
            this.gbRKI.Text = "Remote Key Injection";
            this.gbRKI.Visible = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new Point(15, 28);
            this.label28.Name = "label28";
            this.label28.Text = "Remote key file:";
            // 
            // txtRKIRemoteKeyFile
            // 
            this.txtRKIRemoteKeyFile.Location = new Point(170, 25);
            this.txtRKIRemoteKeyFile.Name = "txtRKIRemoteKeyFile";
            this.txtRKIRemoteKeyFile.Size = new Size(350, 20);
            // 
            // btnRKIBrowse
            // 
            this.btnRKIBrowse.Location = new Point(530, 23);
            this.btnRKIBrowse.Name = "btnRKIBrowse";
            this.btnRKIBrowse.Size = new Size(100, 25);
            this.btnRKIBrowse.Text = "Browse...";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new Point(15, 56);
            this.label32.Name = "label32";
            this.label32.Text = "Form name:";
            // 
            // txtRKIForm
            // 
            this.txtRKIForm.Location = new Point(170, 53);
            this.txtRKIForm.Name = "txtRKIForm";
            this.txtRKIForm.Size = new Size(200, 20);
            // 
            // btnRKI
            // 
            this.btnRKI.Location = new Point(15, 88);
            this.btnRKI.Name = "btnRKI";
            this.btnRKI.Size = new Size(200, 25);
            this.btnRKI.Text = "Remote Key Injection";
            // 
            // btnCheckKeys
            // 
            this.btnCheckKeys.Location = new Point(225, 88);
            this.btnCheckKeys.Name = "btnCheckKeys";
            this.btnCheckKeys.Size = new Size(200, 25);
            this.btnCheckKeys.Text = "Check keys";
            this.btnCheckKeys.Click += new System.EventHandler(this.btnCheckKeysPin_Click);
            // 
            // gbRBAFlowMessages
            // 
            this.gbRBAFlowMessages.Controls.Add(this.gbOnlineOffline);
            this.gbRBAFlowMessages.Controls.Add(this.gbAmount_13);
            this.gbRBAFlowMessages.Controls.Add(this.gbPaymentType_04);
            this.gbRBAFlowMessages.Controls.Add(this.gbTransactionType_14);
            this.gbRBAFlowMessages.Controls.Add(this.gbAuthorizationResponse);
            this.gbRBAFlowMessages.Controls.Add(this.gbBinLookupResponse_19);
            this.gbRBAFlowMessages.Controls.Add(this.gbDynamicManualEntry);
            this.gbRBAFlowMessages.Location = new Point(6, 40);
            this.gbRBAFlowMessages.Name = "gbRBAFlowMessages";
            this.gbRBAFlowMessages.Size = new Size(740, 676);
            this.gbRBAFlowMessages.Text = "RBA standard-flow messages";
            this.gbRBAFlowMessages.Visible = false;
            // 
            // gbOnlineOffline
            // 
            this.gbOnlineOffline.Controls.Add(this.btnOnline);
            this.gbOnlineOffline.Controls.Add(this.btnOffline);
            this.gbOnlineOffline.Controls.Add(this.btnReset);
            this.gbOnlineOffline.Location = new Point(15, 20);
            this.gbOnlineOffline.Name = "gbOnlineOffline";
            this.gbOnlineOffline.Size = new Size(345, 60);
            this.gbOnlineOffline.Text = "Online / Offline / Reset";
            // 
            // btnOnline
            // 
            this.btnOnline.Location = new Point(10, 22);
            this.btnOnline.Name = "btnOnline";
            this.btnOnline.Size = new Size(105, 25);
            this.btnOnline.Text = "Online [01.]";
            this.btnOnline.Click += new System.EventHandler(this.btnOnline_Click);
            // 
            // btnOffline
            // 
            this.btnOffline.Location = new Point(120, 22);
            this.btnOffline.Name = "btnOffline";
            this.btnOffline.Size = new Size(105, 25);
            this.btnOffline.Text = "Offline [00.]";
            this.btnOffline.Click += new System.EventHandler(this.btnOffline_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new Point(230, 22);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(105, 25);
            this.btnReset.Text = "Reset [10.]";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // gbAmount_13
            // 
            this.gbAmount_13.Controls.Add(this.label14);
            this.gbAmount_13.Controls.Add(this.txtAmount);
            this.gbAmount_13.Controls.Add(this.label48);
            this.gbAmount_13.Controls.Add(this.txtOtherAmount);
            this.gbAmount_13.Controls.Add(this.btnAmountMsg);
            this.gbAmount_13.Location = new Point(370, 20);
            this.gbAmount_13.Name = "gbAmount_13";
            this.gbAmount_13.Size = new Size(355, 85);
            this.gbAmount_13.Text = "Amount [13.]";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(10, 25);
            this.label14.Name = "label14";
            this.label14.Text = "Amount:";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new Point(100, 22);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(100, 20);
            this.txtAmount.Text = "1000";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new Point(10, 53);
            this.label48.Name = "label48";
            this.label48.Text = "Other amount:";
            // 
            // txtOtherAmount
            // 
            this.txtOtherAmount.Location = new Point(100, 50);
            this.txtOtherAmount.Name = "txtOtherAmount";
            this.txtOtherAmount.Size = new Size(100, 20);
            // 
            // btnAmountMsg
            // 
            this.btnAmountMsg.Location = new Point(210, 20);
            this.btnAmountMsg.Name = "btnAmountMsg";
            this.btnAmountMsg.Size = new Size(135, 25);
            this.btnAmountMsg.Text = "Set Amount [13.]";
            this.btnAmountMsg.Click += new System.EventHandler(this.btnAmountMsg_Click);
            // 
            // gbPaymentType_04
            // 
            this.gbPaymentType_04.Controls.Add(this.cmbPaymentType);
            this.gbPaymentType_04.Controls.Add(this.btnPaymentType);
            this.gbPaymentType_04.Location = new Point(15, 90);
            this.gbPaymentType_04.Name = "gbPaymentType_04";
            this.gbPaymentType_04.Size = new Size(345, 60);
            this.gbPaymentType_04.Text = "Payment type [04.]";
            // 
            // cmbPaymentType
            // 
            this.cmbPaymentType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPaymentType.Items.AddRange(new object[] {
                        "A",
                        "B",
                        "C",
                        "D",
                        "E"});
            this.cmbPaymentType.Location = new Point(10, 24);
            this.cmbPaymentType.Name = "cmbPaymentType";
            this.cmbPaymentType.Size = new Size(120, 21);
            this.cmbPaymentType.Text = "B";
            // 
            // btnPaymentType
            // 
            this.btnPaymentType.Location = new Point(140, 22);
            this.btnPaymentType.Name = "btnPaymentType";
            this.btnPaymentType.Size = new Size(195, 25);
            this.btnPaymentType.Text = "Set Payment Type [04.]";
            this.btnPaymentType.Click += new System.EventHandler(this.btnPaymentType_Click);
            // 
            // gbTransactionType_14
            // 
            this.gbTransactionType_14.Controls.Add(this.cmbTransactionType);
            this.gbTransactionType_14.Controls.Add(this.btnTransactionType);
            this.gbTransactionType_14.Location = new Point(15, 160);
            this.gbTransactionType_14.Name = "gbTransactionType_14";
            this.gbTransactionType_14.Size = new Size(345, 60);
            this.gbTransactionType_14.Text = "Transaction type [14.]";
            // 
            // cmbTransactionType
            // 
            this.cmbTransactionType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTransactionType.Items.AddRange(new object[] {
                        "Sale",
                        "Void",
                        "Return",
                        "Void Return",
                        "Account Verify"});
            this.cmbTransactionType.Location = new Point(10, 24);
            this.cmbTransactionType.Name = "cmbTransactionType";
            this.cmbTransactionType.Size = new Size(120, 21);
            this.cmbTransactionType.Text = "Sale";
            // 
            // btnTransactionType
            // 
            this.btnTransactionType.Location = new Point(140, 22);
            this.btnTransactionType.Name = "btnTransactionType";
            this.btnTransactionType.Size = new Size(195, 25);
            this.btnTransactionType.Text = "Set Transaction Type [14.]";
            this.btnTransactionType.Click += new System.EventHandler(this.btnTransactionType_Click);
            // 
            // gbAuthorizationResponse
            // 
            this.gbAuthorizationResponse.Controls.Add(this.rbAuthApprove);
            this.gbAuthorizationResponse.Controls.Add(this.rbAuthDecline);
            this.gbAuthorizationResponse.Location = new Point(370, 115);
            this.gbAuthorizationResponse.Name = "gbAuthorizationResponse";
            this.gbAuthorizationResponse.Size = new Size(355, 60);
            this.gbAuthorizationResponse.Text = "Authorization response";
            // 
            // rbAuthApprove
            // 
            this.rbAuthApprove.AutoSize = true;
            this.rbAuthApprove.Checked = true;
            this.rbAuthApprove.Location = new Point(10, 26);
            this.rbAuthApprove.Name = "rbAuthApprove";
            this.rbAuthApprove.Size = new Size(66, 17);
            this.rbAuthApprove.Text = "Approve";
            // 
            // rbAuthDecline
            // 
            this.rbAuthDecline.AutoSize = true;
            this.rbAuthDecline.Location = new Point(120, 26);
            this.rbAuthDecline.Name = "rbAuthDecline";
            this.rbAuthDecline.Size = new Size(66, 17);
            this.rbAuthDecline.Text = "Decline";
            // 
            // gbBinLookupResponse_19
            // 
            this.gbBinLookupResponse_19.Controls.Add(this.cmbCardType_19);
            this.gbBinLookupResponse_19.Location = new Point(370, 185);
            this.gbBinLookupResponse_19.Name = "gbBinLookupResponse_19";
            this.gbBinLookupResponse_19.Size = new Size(355, 60);
            this.gbBinLookupResponse_19.Text = "BIN lookup response [19.] card type";
            // 
            // cmbCardType_19
            // 
            this.cmbCardType_19.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCardType_19.Items.AddRange(new object[] {
                        "1",
                        "2",
                        "3",
                        "4",
                        "5",
                        "6",
                        "7",
                        "8",
                        "9",
                        "-"});
            this.cmbCardType_19.Location = new Point(10, 24);
            this.cmbCardType_19.Name = "cmbCardType_19";
            this.cmbCardType_19.Size = new Size(100, 21);
            this.cmbCardType_19.Text = "9";
            // 
            // gbDynamicManualEntry
            // 
            this.gbDynamicManualEntry.Controls.Add(this.cmbDynamicManualEntry);
            this.gbDynamicManualEntry.Location = new Point(15, 230);
            this.gbDynamicManualEntry.Name = "gbDynamicManualEntry";
            this.gbDynamicManualEntry.Size = new Size(345, 60);
            this.gbDynamicManualEntry.Text = "Dynamic manual entry [19.]";
            // 
            // cmbDynamicManualEntry
            // 
            this.cmbDynamicManualEntry.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDynamicManualEntry.Items.AddRange(new object[] {
                        "1 - Debit",
                        "2 - Credit",
                        "3 - EBT Cash",
                        "4 - EBT Food Stamp",
                        "5 - Store Credit",
                        "9 - Other"});
            this.cmbDynamicManualEntry.Location = new Point(10, 24);
            this.cmbDynamicManualEntry.Name = "cmbDynamicManualEntry";
            this.cmbDynamicManualEntry.Size = new Size(250, 21);
            this.cmbDynamicManualEntry.Text = "2 - Credit";
            // 
            // gbConfWriteRead
            // 
            this.gbConfWriteRead.Controls.Add(this.cmbWriteOrRead);
            this.gbConfWriteRead.Controls.Add(this.gbGroupNumber);
            this.gbConfWriteRead.Controls.Add(this.gbIndexNumber);
            this.gbConfWriteRead.Controls.Add(this.gb60Data);
            this.gbConfWriteRead.Controls.Add(this.gbConfigFile_60);
            this.gbConfWriteRead.Controls.Add(this.btnWriteConfiguration);
            this.gbConfWriteRead.Controls.Add(this.btnReadConfiguration);
            this.gbConfWriteRead.Location = new Point(6, 40);
            this.gbConfWriteRead.Name = "gbConfWriteRead";
            this.gbConfWriteRead.Size = new Size(740, 676);
            this.gbConfWriteRead.Text = "Write / Read Configuration [60. / 61.]";
            this.gbConfWriteRead.Visible = false;
            // 
            // cmbWriteOrRead
            // 
            this.cmbWriteOrRead.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbWriteOrRead.Items.AddRange(new object[] {
                        "Write Configuration [60.]",
                        "Read Configuration [61.]"});
            this.cmbWriteOrRead.Location = new Point(15, 25);
            this.cmbWriteOrRead.Name = "cmbWriteOrRead";
            this.cmbWriteOrRead.Size = new Size(250, 21);
            this.cmbWriteOrRead.Text = "Write Configuration [60.]";
            this.cmbWriteOrRead.SelectedIndexChanged += new System.EventHandler(this.cmbWriteOrRead_SelectedIndexChanged);
            // 
            // gbGroupNumber
            // 
            this.gbGroupNumber.Controls.Add(this.txtConfGroupNumber);
            this.gbGroupNumber.Location = new Point(15, 60);
            this.gbGroupNumber.Name = "gbGroupNumber";
            this.gbGroupNumber.Size = new Size(120, 50);
            this.gbGroupNumber.Text = "Group number";
            // 
            // txtConfGroupNumber
            // 
            this.txtConfGroupNumber.Location = new Point(10, 20);
            this.txtConfGroupNumber.Name = "txtConfGroupNumber";
            this.txtConfGroupNumber.Size = new Size(100, 20);
            this.txtConfGroupNumber.Text = "0091";
            this.txtConfGroupNumber.Click += new System.EventHandler(this.txtConfGroupNumber_Click);
            // 
            // gbIndexNumber
            // 
            this.gbIndexNumber.Controls.Add(this.txtConfIndexNumber);
            this.gbIndexNumber.Location = new Point(145, 60);
            this.gbIndexNumber.Name = "gbIndexNumber";
            this.gbIndexNumber.Size = new Size(120, 50);
            this.gbIndexNumber.Text = "Index number";
            // 
            // txtConfIndexNumber
            // 
            this.txtConfIndexNumber.Location = new Point(10, 20);
            this.txtConfIndexNumber.Name = "txtConfIndexNumber";
            this.txtConfIndexNumber.Size = new Size(100, 20);
            this.txtConfIndexNumber.Text = "0001";
            this.txtConfIndexNumber.Click += new System.EventHandler(this.txtConfIndexNumber_Click);
            // 
            // gb60Data
            // 
            this.gb60Data.Controls.Add(this.txtConfData);
            this.gb60Data.Location = new Point(275, 60);
            this.gb60Data.Name = "gb60Data";
            this.gb60Data.Size = new Size(250, 50);
            this.gb60Data.Text = "Data";
            // 
            // txtConfData
            // 
            this.txtConfData.Location = new Point(10, 20);
            this.txtConfData.Name = "txtConfData";
            this.txtConfData.Size = new Size(230, 20);
            this.txtConfData.Text = "0";
            this.txtConfData.Click += new System.EventHandler(this.txtConfData_Click);
            // 
            // gbConfigFile_60
            // 
            this.gbConfigFile_60.Controls.Add(this.chkConfigFile_60);
            this.gbConfigFile_60.Controls.Add(this.btnOpenConfigFile_60);
            this.gbConfigFile_60.Location = new Point(15, 120);
            this.gbConfigFile_60.Name = "gbConfigFile_60";
            this.gbConfigFile_60.Size = new Size(510, 55);
            this.gbConfigFile_60.Text = "Configuration file";
            // 
            // chkConfigFile_60
            // 
            this.chkConfigFile_60.AutoSize = true;
            this.chkConfigFile_60.Location = new Point(10, 24);
            this.chkConfigFile_60.Name = "chkConfigFile_60";
            this.chkConfigFile_60.Size = new Size(204, 17);
            this.chkConfigFile_60.Text = "Write every line of config.txt";
            this.chkConfigFile_60.Click += new System.EventHandler(this.chkConfigFile_60_Click);
            // 
            // btnOpenConfigFile_60
            // 
            this.btnOpenConfigFile_60.Location = new Point(300, 20);
            this.btnOpenConfigFile_60.Name = "btnOpenConfigFile_60";
            this.btnOpenConfigFile_60.Size = new Size(200, 25);
            this.btnOpenConfigFile_60.Text = "Open config.txt";
            this.btnOpenConfigFile_60.Click += new System.EventHandler(this.btnOpenConfigFile_60_Click);
            // 
            // btnWriteConfiguration
            // 
            this.btnWriteConfiguration.Location = new Point(15, 185);
            this.btnWriteConfiguration.Name = "btnWriteConfiguration";
            this.btnWriteConfiguration.Size = new Size(200, 25);
            this.btnWriteConfiguration.Text = "Write Configuration [60.]";
            this.btnWriteConfiguration.Click += new System.EventHandler(this.btnWriteConfiguration_Click);
            // 
            // btnReadConfiguration
            // 
            this.btnReadConfiguration.Enabled = false;
            this.btnReadConfiguration.Location = new Point(225, 185);
            this.btnReadConfiguration.Name = "btnReadConfiguration";
            this.btnReadConfiguration.Size = new Size(200, 25);
            this.btnReadConfiguration.Text = "Read Configuration [61.]";
            this.btnReadConfiguration.Click += new System.EventHandler(this.btnReadConfiguration_Click);
            // 
            // gbBarcode
            // 
            this.gbBarcode.Controls.Add(this.gbBarcode_94);
            this.gbBarcode.Controls.Add(this.gbBarcodePresetMessages);
            this.gbBarcode.Location = new Point(6, 40);
            this.gbBarcode.Name = "gbBarcode";
            this.gbBarcode.Size = new Size(740, 676);
            this.gbBarcode.Text = "Enable Barcode [94.]";
            this.gbBarcode.Visible = false;
            // 
            // gbBarcode_94
            // 
            this.gbBarcode_94.Controls.Add(this.gbBarcodeSymbologies);
            this.gbBarcode_94.Controls.Add(this.gbBarcodeTrigger);
            this.gbBarcode_94.Controls.Add(this.gbBarcodeImage);
            this.gbBarcode_94.Controls.Add(this.gbBarcodeScan);
            this.gbBarcode_94.Controls.Add(this.gbBarcodePower);
            this.gbBarcode_94.Controls.Add(this.gbBarcodeIllumination);
            this.gbBarcode_94.Controls.Add(this.btnBarcodeConfigure_94);
            this.gbBarcode_94.Location = new Point(15, 20);
            this.gbBarcode_94.Name = "gbBarcode_94";
            this.gbBarcode_94.Size = new Size(710, 335);
            this.gbBarcode_94.Text = "Barcode configuration [94.]";
            // 
            // gbBarcodeSymbologies
            // 
            this.gbBarcodeSymbologies.Controls.Add(this.chkEnableBarcodeSymbology);
            this.gbBarcodeSymbologies.Controls.Add(this.label75);
            this.gbBarcodeSymbologies.Controls.Add(this.cmbBarcodeSymList);
            this.gbBarcodeSymbologies.Controls.Add(this.label78);
            this.gbBarcodeSymbologies.Controls.Add(this.cmbBarcodeSymAction);
            this.gbBarcodeSymbologies.Location = new Point(10, 20);
            this.gbBarcodeSymbologies.Name = "gbBarcodeSymbologies";
            this.gbBarcodeSymbologies.Size = new Size(340, 90);
            this.gbBarcodeSymbologies.Text = "Symbologies";
            // 
            // chkEnableBarcodeSymbology
            // 
            this.chkEnableBarcodeSymbology.AutoSize = true;
            this.chkEnableBarcodeSymbology.Location = new Point(10, 18);
            this.chkEnableBarcodeSymbology.Name = "chkEnableBarcodeSymbology";
            this.chkEnableBarcodeSymbology.Size = new Size(78, 17);
            this.chkEnableBarcodeSymbology.Text = "Configure";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new Point(10, 41);
            this.label75.Name = "label75";
            this.label75.Text = "Symbology:";
            // 
            // cmbBarcodeSymList
            // 
            this.cmbBarcodeSymList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBarcodeSymList.Items.AddRange(new object[] {
                        "All",
                        "UPC / EAN",
                        "Code 39",
                        "Code 128",
                        "QR Code",
                        "PDF417",
                        "Data Matrix"});
            this.cmbBarcodeSymList.Location = new Point(100, 38);
            this.cmbBarcodeSymList.Name = "cmbBarcodeSymList";
            this.cmbBarcodeSymList.Size = new Size(150, 21);
            this.cmbBarcodeSymList.Text = "All";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new Point(10, 66);
            this.label78.Name = "label78";
            this.label78.Text = "Action:";
            // 
            // cmbBarcodeSymAction
            // 
            this.cmbBarcodeSymAction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBarcodeSymAction.Items.AddRange(new object[] {
                        "Enable",
                        "Disable"});
            this.cmbBarcodeSymAction.Location = new Point(100, 63);
            this.cmbBarcodeSymAction.Name = "cmbBarcodeSymAction";
            this.cmbBarcodeSymAction.Size = new Size(150, 21);
            this.cmbBarcodeSymAction.Text = "Enable";
            // 
            // gbBarcodeTrigger
            // 
            this.gbBarcodeTrigger.Controls.Add(this.chkEnableBarcodeTrigger);
            this.gbBarcodeTrigger.Controls.Add(this.label76);
            this.gbBarcodeTrigger.Controls.Add(this.cmbBarcodeTriggerAction);
            this.gbBarcodeTrigger.Location = new Point(360, 20);
            this.gbBarcodeTrigger.Name = "gbBarcodeTrigger";
            this.gbBarcodeTrigger.Size = new Size(340, 90);
            this.gbBarcodeTrigger.Text = "Trigger";
            // 
            // chkEnableBarcodeTrigger
            // 
            this.chkEnableBarcodeTrigger.AutoSize = true;
            this.chkEnableBarcodeTrigger.Location = new Point(10, 18);
            this.chkEnableBarcodeTrigger.Name = "chkEnableBarcodeTrigger";
            this.chkEnableBarcodeTrigger.Size = new Size(78, 17);
            this.chkEnableBarcodeTrigger.Text = "Configure";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new Point(10, 48);
            this.label76.Name = "label76";
            this.label76.Text = "Trigger:";
            // 
            // cmbBarcodeTriggerAction
            // 
            this.cmbBarcodeTriggerAction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBarcodeTriggerAction.Items.AddRange(new object[] {
                        "Hardware",
                        "Software"});
            this.cmbBarcodeTriggerAction.Location = new Point(100, 45);
            this.cmbBarcodeTriggerAction.Name = "cmbBarcodeTriggerAction";
            this.cmbBarcodeTriggerAction.Size = new Size(150, 21);
            this.cmbBarcodeTriggerAction.Text = "Hardware";
            // 
            // gbBarcodeImage
            // 
            this.gbBarcodeImage.Controls.Add(this.chkEnableBarcodeImage);
            this.gbBarcodeImage.Controls.Add(this.label79);
            this.gbBarcodeImage.Controls.Add(this.cmbBarcodeImageAction);
            this.gbBarcodeImage.Location = new Point(10, 115);
            this.gbBarcodeImage.Name = "gbBarcodeImage";
            this.gbBarcodeImage.Size = new Size(340, 90);
            this.gbBarcodeImage.Text = "Image";
            // 
            // chkEnableBarcodeImage
            // 
            this.chkEnableBarcodeImage.AutoSize = true;
            this.chkEnableBarcodeImage.Location = new Point(10, 18);
            this.chkEnableBarcodeImage.Name = "chkEnableBarcodeImage";
            this.chkEnableBarcodeImage.Size = new Size(78, 17);
            this.chkEnableBarcodeImage.Text = "Configure";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new Point(10, 48);
            this.label79.Name = "label79";
            this.label79.Text = "Image:";
            // 
            // cmbBarcodeImageAction
            // 
            this.cmbBarcodeImageAction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBarcodeImageAction.Items.AddRange(new object[] {
                        "Capture",
                        "Cancel"});
            this.cmbBarcodeImageAction.Location = new Point(100, 45);
            this.cmbBarcodeImageAction.Name = "cmbBarcodeImageAction";
            this.cmbBarcodeImageAction.Size = new Size(150, 21);
            this.cmbBarcodeImageAction.Text = "Capture";
            // 
            // gbBarcodeScan
            // 
            this.gbBarcodeScan.Controls.Add(this.chkEnableBarcodeScan);
            this.gbBarcodeScan.Controls.Add(this.label77);
            this.gbBarcodeScan.Controls.Add(this.cmbBarcodeScanAction);
            this.gbBarcodeScan.Location = new Point(360, 115);
            this.gbBarcodeScan.Name = "gbBarcodeScan";
            this.gbBarcodeScan.Size = new Size(340, 90);
            this.gbBarcodeScan.Text = "Scan";
            // 
            // chkEnableBarcodeScan
            // 
            this.chkEnableBarcodeScan.AutoSize = true;
            this.chkEnableBarcodeScan.Location = new Point(10, 18);
            this.chkEnableBarcodeScan.Name = "chkEnableBarcodeScan";
            this.chkEnableBarcodeScan.Size = new Size(78, 17);
            this.chkEnableBarcodeScan.Text = "Configure";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new Point(10, 48);
            this.label77.Name = "label77";
            this.label77.Text = "Scan:";
            // 
            // cmbBarcodeScanAction
            // 
            this.cmbBarcodeScanAction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBarcodeScanAction.Items.AddRange(new object[] {
                        "Start",
                        "Stop"});
            this.cmbBarcodeScanAction.Location = new Point(100, 45);
            this.cmbBarcodeScanAction.Name = "cmbBarcodeScanAction";
            this.cmbBarcodeScanAction.Size = new Size(150, 21);
            this.cmbBarcodeScanAction.Text = "Start";
            // 
            // gbBarcodePower
            // 
            this.gbBarcodePower.Controls.Add(this.label74);
            this.gbBarcodePower.Controls.Add(this.cmbBarcodePowerAction);
            this.gbBarcodePower.Location = new Point(10, 210);
            this.gbBarcodePower.Name = "gbBarcodePower";
            this.gbBarcodePower.Size = new Size(340, 90);
            this.gbBarcodePower.Text = "Power";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new Point(10, 48);
            this.label74.Name = "label74";
            this.label74.Text = "Power:";
            // 
            // cmbBarcodePowerAction
            // 
            this.cmbBarcodePowerAction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBarcodePowerAction.Items.AddRange(new object[] {
                        "On",
                        "Off"});
            this.cmbBarcodePowerAction.Location = new Point(100, 45);
            this.cmbBarcodePowerAction.Name = "cmbBarcodePowerAction";
            this.cmbBarcodePowerAction.Size = new Size(150, 21);
            this.cmbBarcodePowerAction.Text = "On";
            // 
            // gbBarcodeIllumination
            // 
            this.gbBarcodeIllumination.Controls.Add(this.chkEnableBarcodeIllumination);
            this.gbBarcodeIllumination.Controls.Add(this.label80);
            this.gbBarcodeIllumination.Controls.Add(this.cmbBarcodeIlluminationAction);
            this.gbBarcodeIllumination.Location = new Point(360, 210);
            this.gbBarcodeIllumination.Name = "gbBarcodeIllumination";
            this.gbBarcodeIllumination.Size = new Size(340, 90);
            this.gbBarcodeIllumination.Text = "Illumination";
            // 
            // chkEnableBarcodeIllumination
            // 
            this.chkEnableBarcodeIllumination.AutoSize = true;
            this.chkEnableBarcodeIllumination.Location = new Point(10, 18);
            this.chkEnableBarcodeIllumination.Name = "chkEnableBarcodeIllumination";
            this.chkEnableBarcodeIllumination.Size = new Size(78, 17);
            this.chkEnableBarcodeIllumination.Text = "Configure";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new Point(10, 48);
            this.label80.Name = "label80";
            this.label80.Text = "Illumination:";
            // 
            // cmbBarcodeIlluminationAction
            // 
            this.cmbBarcodeIlluminationAction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBarcodeIlluminationAction.Items.AddRange(new object[] {
                        "On",
                        "Off"});
            this.cmbBarcodeIlluminationAction.Location = new Point(100, 45);
            this.cmbBarcodeIlluminationAction.Name = "cmbBarcodeIlluminationAction";
            this.cmbBarcodeIlluminationAction.Size = new Size(150, 21);
            this.cmbBarcodeIlluminationAction.Text = "On";
            // 
            // btnBarcodeConfigure_94
            // 
            this.btnBarcodeConfigure_94.Location = new Point(10, 300);
            this.btnBarcodeConfigure_94.Name = "btnBarcodeConfigure_94";
            this.btnBarcodeConfigure_94.Size = new Size(200, 25);
            this.btnBarcodeConfigure_94.Text = "Configure barcode [94.]";
            // 
            // gbBarcodePresetMessages
            // 
            this.gbBarcodePresetMessages.Controls.Add(this.btnEnableBarcode);
            this.gbBarcodePresetMessages.Controls.Add(this.btnDisableBarcode);
            this.gbBarcodePresetMessages.Location = new Point(15, 360);
            this.gbBarcodePresetMessages.Name = "gbBarcodePresetMessages";
            this.gbBarcodePresetMessages.Size = new Size(710, 60);
            this.gbBarcodePresetMessages.Text = "Preset messages";
            // 
            // btnEnableBarcode
            // 
            this.btnEnableBarcode.Location = new Point(10, 22);
            this.btnEnableBarcode.Name = "btnEnableBarcode";
            this.btnEnableBarcode.Size = new Size(200, 25);
            this.btnEnableBarcode.Text = "Enable barcode";
            // 
            // btnDisableBarcode
            // 
            this.btnDisableBarcode.Location = new Point(220, 22);
            this.btnDisableBarcode.Name = "btnDisableBarcode";
            this.btnDisableBarcode.Size = new Size(200, 25);
            this.btnDisableBarcode.Text = "Disable barcode";
            // 
            // gbEMVMessages
            // 
            this.gbEMVMessages.Controls.Add(this.tabControlEMVMessages);
            this.gbEMVMessages.Controls.Add(this.chkParseEMVTags);
            this.gbEMVMessages.Location = new Point(6, 40);
            this.gbEMVMessages.Name = "gbEMVMessages";
            this.gbEMVMessages.Size = new Size(740, 676);
            this.gbEMVMessages.Text = "EMV [33.XX]";
            this.gbEMVMessages.Visible = false;
            // 
            // tabControlEMVMessages
            // 
            this.tabControlEMVMessages.Controls.Add(this.tabPage_3300);
            this.tabControlEMVMessages.Controls.Add(this.tabPage_3301);
            this.tabControlEMVMessages.Controls.Add(this.tabPage_3304);
            this.tabControlEMVMessages.Controls.Add(this.tabPage_3307);
            this.tabControlEMVMessages.Controls.Add(this.tabPage_3308);
            this.tabControlEMVMessages.Controls.Add(this.tabPage_3309);
            this.tabControlEMVMessages.Controls.Add(this.tabPage_3310);
            this.tabControlEMVMessages.Controls.Add(this.tabPage_3312);
            this.tabControlEMVMessages.Location = new Point(10, 20);
            this.tabControlEMVMessages.Name = "tabControlEMVMessages";
            this.tabControlEMVMessages.Size = new Size(720, 610);
            // 
            // tabPage_3300
            // 
            this.tabPage_3300.Controls.Add(this.gbTransactionInitiation);
            this.tabPage_3300.Controls.Add(this.gbAmount_13_b);
            this.tabPage_3300.Controls.Add(this.gbPaymentType_14_b);
            this.tabPage_3300.Controls.Add(this.gbTransactionType_04_b);
            this.tabPage_3300.Controls.Add(this.gbCarReadRequest_13_emv);
            this.tabPage_3300.Name = "tabPage_3300";
            this.tabPage_3300.Text = "33.00 Start";
            // 
            // gbTransactionInitiation
            // 
            this.gbTransactionInitiation.Controls.Add(this.label33);
            this.gbTransactionInitiation.Controls.Add(this.txtSuspendSteps_3300);
            this.gbTransactionInitiation.Controls.Add(this.label45);
            this.gbTransactionInitiation.Controls.Add(this.txtUpdateStepList_3300);
            this.gbTransactionInitiation.Controls.Add(this.btnEMVTransInitiation);
            this.gbTransactionInitiation.Location = new Point(10, 10);
            this.gbTransactionInitiation.Name = "gbTransactionInitiation";
            this.gbTransactionInitiation.Size = new Size(340, 125);
            this.gbTransactionInitiation.Text = "Transaction initiation [33.00]";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new Point(10, 25);
            this.label33.Name = "label33";
            this.label33.Text = "Suspend steps:";
            // 
            // txtSuspendSteps_3300
            // 
            this.txtSuspendSteps_3300.Location = new Point(130, 22);
            this.txtSuspendSteps_3300.Name = "txtSuspendSteps_3300";
            this.txtSuspendSteps_3300.Size = new Size(150, 20);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new Point(10, 53);
            this.label45.Name = "label45";
            this.label45.Text = "Update step list:";
            // 
            // txtUpdateStepList_3300
            // 
            this.txtUpdateStepList_3300.Location = new Point(130, 50);
            this.txtUpdateStepList_3300.Name = "txtUpdateStepList_3300";
            this.txtUpdateStepList_3300.Size = new Size(150, 20);
            // 
            // btnEMVTransInitiation
            // 
            this.btnEMVTransInitiation.Location = new Point(10, 85);
            this.btnEMVTransInitiation.Name = "btnEMVTransInitiation";
            this.btnEMVTransInitiation.Size = new Size(250, 25);
            this.btnEMVTransInitiation.Text = "EMV Transaction Initiation [33.00]";
            this.btnEMVTransInitiation.Click += new System.EventHandler(this.btnEMVTransInitiation_Click);
            // 
            // gbAmount_13_b
            // 
            this.gbAmount_13_b.Controls.Add(this.label73);
            this.gbAmount_13_b.Controls.Add(this.txtAmount_emv);
            this.gbAmount_13_b.Controls.Add(this.label72);
            this.gbAmount_13_b.Controls.Add(this.txtOtherAmount_emv);
            this.gbAmount_13_b.Controls.Add(this.btnAmountMsg_emv);
            this.gbAmount_13_b.Location = new Point(360, 10);
            this.gbAmount_13_b.Name = "gbAmount_13_b";
            this.gbAmount_13_b.Size = new Size(340, 85);
            this.gbAmount_13_b.Text = "Amount [13.]";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new Point(10, 25);
            this.label73.Name = "label73";
            this.label73.Text = "Amount:";
            // 
            // txtAmount_emv
            // 
            this.txtAmount_emv.Location = new Point(100, 22);
            this.txtAmount_emv.Name = "txtAmount_emv";
            this.txtAmount_emv.Size = new Size(100, 20);
            this.txtAmount_emv.Text = "1000";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new Point(10, 53);
            this.label72.Name = "label72";
            this.label72.Text = "Other amount:";
            // 
            // txtOtherAmount_emv
            // 
            this.txtOtherAmount_emv.Location = new Point(100, 50);
            this.txtOtherAmount_emv.Name = "txtOtherAmount_emv";
            this.txtOtherAmount_emv.Size = new Size(100, 20);
            // 
            // btnAmountMsg_emv
            // 
            this.btnAmountMsg_emv.Location = new Point(210, 20);
            this.btnAmountMsg_emv.Name = "btnAmountMsg_emv";
            this.btnAmountMsg_emv.Size = new Size(120, 25);
            this.btnAmountMsg_emv.Text = "Set Amount [13.]";
            this.btnAmountMsg_emv.Click += new System.EventHandler(this.btnAmountMsg_b_Click);
            // 
            // gbPaymentType_14_b
            // 
            this.gbPaymentType_14_b.Controls.Add(this.cmbPaymentType_emv);
            this.gbPaymentType_14_b.Controls.Add(this.btnPaymentType_emv);
            this.gbPaymentType_14_b.Location = new Point(360, 105);
            this.gbPaymentType_14_b.Name = "gbPaymentType_14_b";
            this.gbPaymentType_14_b.Size = new Size(340, 60);
            this.gbPaymentType_14_b.Text = "Payment type [04.]";
            // 
            // cmbPaymentType_emv
            // 
            this.cmbPaymentType_emv.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPaymentType_emv.Items.AddRange(new object[] {
                        "A",
                        "B",
                        "C",
                        "D",
                        "E"});
            this.cmbPaymentType_emv.Location = new Point(10, 24);
            this.cmbPaymentType_emv.Name = "cmbPaymentType_emv";
            this.cmbPaymentType_emv.Size = new Size(110, 21);
            this.cmbPaymentType_emv.Text = "B";
            // 
            // btnPaymentType_emv
            // 
            this.btnPaymentType_emv.Location = new Point(130, 22);
            this.btnPaymentType_emv.Name = "btnPaymentType_emv";
            this.btnPaymentType_emv.Size = new Size(200, 25);
            this.btnPaymentType_emv.Text = "Set Payment Type [04.]";
            this.btnPaymentType_emv.Click += new System.EventHandler(this.btnPaymentType_b_Click);
            // 
            // gbTransactionType_04_b
            // 
            this.gbTransactionType_04_b.Controls.Add(this.cmbTransactionType_emv);
            this.gbTransactionType_04_b.Controls.Add(this.btnTransactionType_emv);
            this.gbTransactionType_04_b.Location = new Point(10, 145);
            this.gbTransactionType_04_b.Name = "gbTransactionType_04_b";
            this.gbTransactionType_04_b.Size = new Size(340, 60);
            this.gbTransactionType_04_b.Text = "Transaction type [14.]";
            // 
            // cmbTransactionType_emv
            // 
            this.cmbTransactionType_emv.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTransactionType_emv.Items.AddRange(new object[] {
                        "Sale",
                        "Void",
                        "Return",
                        "Void Return",
                        "Account Verify"});
            this.cmbTransactionType_emv.Location = new Point(10, 24);
            this.cmbTransactionType_emv.Name = "cmbTransactionType_emv";
            this.cmbTransactionType_emv.Size = new Size(110, 21);
            this.cmbTransactionType_emv.Text = "Sale";
            // 
            // btnTransactionType_emv
            // 
            this.btnTransactionType_emv.Location = new Point(130, 22);
            this.btnTransactionType_emv.Name = "btnTransactionType_emv";
            this.btnTransactionType_emv.Size = new Size(200, 25);
            this.btnTransactionType_emv.Text = "Set Transaction Type [14.]";
            this.btnTransactionType_emv.Click += new System.EventHandler(this.btnTransactionType_b_Click);
            // 
            // gbCarReadRequest_13_emv
            // 
            this.gbCarReadRequest_13_emv.Controls.Add(this.label85);
            this.gbCarReadRequest_13_emv.Controls.Add(this.cmbReadersCardReadRequest_emv);
            this.gbCarReadRequest_13_emv.Controls.Add(this.label86);
            this.gbCarReadRequest_13_emv.Controls.Add(this.txtPromptCardReadReq_emv);
            this.gbCarReadRequest_13_emv.Controls.Add(this.label87);
            this.gbCarReadRequest_13_emv.Controls.Add(this.txtFormCardReadReq_emv);
            this.gbCarReadRequest_13_emv.Controls.Add(this.btnCardReadReq_emv);
            this.gbCarReadRequest_13_emv.Location = new Point(10, 215);
            this.gbCarReadRequest_13_emv.Name = "gbCarReadRequest_13_emv";
            this.gbCarReadRequest_13_emv.Size = new Size(690, 115);
            this.gbCarReadRequest_13_emv.Text = "Card Read Request [23.]";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new Point(10, 25);
            this.label85.Name = "label85";
            this.label85.Text = "Readers:";
            // 
            // cmbReadersCardReadRequest_emv
            // 
            this.cmbReadersCardReadRequest_emv.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbReadersCardReadRequest_emv.Items.AddRange(new object[] {
                        "MCS",
                        "MC",
                        "MS",
                        "CS",
                        "M",
                        "S",
                        "C",
                        "H"});
            this.cmbReadersCardReadRequest_emv.Location = new Point(150, 22);
            this.cmbReadersCardReadRequest_emv.Name = "cmbReadersCardReadRequest_emv";
            this.cmbReadersCardReadRequest_emv.Size = new Size(100, 21);
            this.cmbReadersCardReadRequest_emv.Text = "MCS";
            this.cmbReadersCardReadRequest_emv.SelectedIndexChanged += new System.EventHandler(this.cmbReadersCardReadRequest_emv_SelectedIndexChanged);
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new Point(10, 53);
            this.label86.Name = "label86";
            this.label86.Text = "Prompt:";
            // 
            // txtPromptCardReadReq_emv
            // 
            this.txtPromptCardReadReq_emv.Location = new Point(150, 50);
            this.txtPromptCardReadReq_emv.Name = "txtPromptCardReadReq_emv";
            this.txtPromptCardReadReq_emv.Size = new Size(300, 20);
            this.txtPromptCardReadReq_emv.Text = "Insert, Swipe or Tap Card";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new Point(10, 81);
            this.label87.Name = "label87";
            this.label87.Text = "Form name (optional):";
            // 
            // txtFormCardReadReq_emv
            // 
            this.txtFormCardReadReq_emv.Location = new Point(150, 78);
            this.txtFormCardReadReq_emv.Name = "txtFormCardReadReq_emv";
            this.txtFormCardReadReq_emv.Size = new Size(200, 20);
            // 
            // btnCardReadReq_emv
            // 
            this.btnCardReadReq_emv.Location = new Point(470, 20);
            this.btnCardReadReq_emv.Name = "btnCardReadReq_emv";
            this.btnCardReadReq_emv.Size = new Size(200, 25);
            this.btnCardReadReq_emv.Text = "Card Read Request [23.]";
            this.btnCardReadReq_emv.Click += new System.EventHandler(this.btnCardReadReq_emv_Click);
            // 
            // tabPage_3301
            // 
            this.tabPage_3301.Controls.Add(this.groupBox2);
            this.tabPage_3301.Name = "tabPage_3301";
            this.tabPage_3301.Text = "33.01 Status";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.txtSuspendSteps_3301);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.txtUpdateStepList_3301);
            this.groupBox2.Controls.Add(this.btnEMVStatus);
            this.groupBox2.Location = new Point(10, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(400, 125);
            this.groupBox2.Text = "EMV status [33.01]";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new Point(10, 25);
            this.label27.Name = "label27";
            this.label27.Text = "Suspend steps:";
            // 
            // txtSuspendSteps_3301
            // 
            this.txtSuspendSteps_3301.Location = new Point(130, 22);
            this.txtSuspendSteps_3301.Name = "txtSuspendSteps_3301";
            this.txtSuspendSteps_3301.Size = new Size(150, 20);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new Point(10, 53);
            this.label29.Name = "label29";
            this.label29.Text = "Update step list:";
            // 
            // txtUpdateStepList_3301
            // 
            this.txtUpdateStepList_3301.Location = new Point(130, 50);
            this.txtUpdateStepList_3301.Name = "txtUpdateStepList_3301";
            this.txtUpdateStepList_3301.Size = new Size(150, 20);
            // 
            // btnEMVStatus
            // 
            this.btnEMVStatus.Location = new Point(10, 85);
            this.btnEMVStatus.Name = "btnEMVStatus";
            this.btnEMVStatus.Size = new Size(250, 25);
            this.btnEMVStatus.Text = "EMV Status [33.01]";
            this.btnEMVStatus.Click += new System.EventHandler(this.btnEMVStatus_Click);
            // 
            // tabPage_3304
            // 
            this.tabPage_3304.Controls.Add(this.gbEMVAuthResponse);
            this.tabPage_3304.Name = "tabPage_3304";
            this.tabPage_3304.Text = "33.04 Auth";
            // 
            // gbEMVAuthResponse
            // 
            this.gbEMVAuthResponse.Controls.Add(this.label42);
            this.gbEMVAuthResponse.Controls.Add(this.cmbTag8A);
            this.gbEMVAuthResponse.Controls.Add(this.chkHostNotAvailable);
            this.gbEMVAuthResponse.Controls.Add(this.chkEnableTag1011);
            this.gbEMVAuthResponse.Controls.Add(this.label68);
            this.gbEMVAuthResponse.Controls.Add(this.cmbTag1011);
            this.gbEMVAuthResponse.Controls.Add(this.gbPartialAuthAmount);
            this.gbEMVAuthResponse.Controls.Add(this.btnEMVAuthResponse);
            this.gbEMVAuthResponse.Location = new Point(10, 10);
            this.gbEMVAuthResponse.Name = "gbEMVAuthResponse";
            this.gbEMVAuthResponse.Size = new Size(520, 225);
            this.gbEMVAuthResponse.Text = "Authorization response [33.04]";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new Point(10, 25);
            this.label42.Name = "label42";
            this.label42.Text = "Tag 8A:";
            // 
            // cmbTag8A
            // 
            this.cmbTag8A.Items.AddRange(new object[] {
                        "00",
                        "10",
                        "05",
                        "51",
                        "91"});
            this.cmbTag8A.Location = new Point(130, 22);
            this.cmbTag8A.Name = "cmbTag8A";
            this.cmbTag8A.Size = new Size(80, 21);
            this.cmbTag8A.Text = "00";
            // 
            // chkHostNotAvailable
            // 
            this.chkHostNotAvailable.AutoSize = true;
            this.chkHostNotAvailable.Location = new Point(230, 24);
            this.chkHostNotAvailable.Name = "chkHostNotAvailable";
            this.chkHostNotAvailable.Size = new Size(198, 17);
            this.chkHostNotAvailable.Text = "Host not available (tag 1004)";
            this.chkHostNotAvailable.CheckedChanged += new System.EventHandler(this.chkHostNotAvailable_CheckedChanged);
            // 
            // chkEnableTag1011
            // 
            this.chkEnableTag1011.AutoSize = true;
            this.chkEnableTag1011.Location = new Point(10, 55);
            this.chkEnableTag1011.Name = "chkEnableTag1011";
            this.chkEnableTag1011.Size = new Size(186, 17);
            this.chkEnableTag1011.Text = "Send tag 1011 instead of 8A";
            this.chkEnableTag1011.Click += new System.EventHandler(this.chkEnableTag1011_Click);
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new Point(10, 83);
            this.label68.Name = "label68";
            this.label68.Text = "Tag 1011:";
            // 
            // cmbTag1011
            // 
            this.cmbTag1011.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTag1011.Enabled = false;
            this.cmbTag1011.Items.AddRange(new object[] {
                        "10 - Partial approval",
                        "00 - Approved",
                        "05 - Declined",
                        "51 - Insufficient funds",
                        "91 - Issuer unavailable"});
            this.cmbTag1011.Location = new Point(130, 80);
            this.cmbTag1011.Name = "cmbTag1011";
            this.cmbTag1011.Size = new Size(250, 21);
            this.cmbTag1011.Text = "00 - Approved";
            this.cmbTag1011.SelectedIndexChanged += new System.EventHandler(this.cmbTag1011_SelectedIndexChanged);
            // 
            // gbPartialAuthAmount
            // 
            this.gbPartialAuthAmount.Controls.Add(this.label69);
            this.gbPartialAuthAmount.Controls.Add(this.txtPartialAuthAmount);
            this.gbPartialAuthAmount.Location = new Point(10, 110);
            this.gbPartialAuthAmount.Name = "gbPartialAuthAmount";
            this.gbPartialAuthAmount.Size = new Size(370, 55);
            this.gbPartialAuthAmount.Text = "Partial authorization amount (tag 81)";
            this.gbPartialAuthAmount.Visible = false;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new Point(10, 25);
            this.label69.Name = "label69";
            this.label69.Text = "Amount:";
            // 
            // txtPartialAuthAmount
            // 
            this.txtPartialAuthAmount.Location = new Point(120, 22);
            this.txtPartialAuthAmount.Name = "txtPartialAuthAmount";
            this.txtPartialAuthAmount.Size = new Size(100, 20);
            this.txtPartialAuthAmount.Text = "500";
            // 
            // btnEMVAuthResponse
            // 
            this.btnEMVAuthResponse.Location = new Point(10, 180);
            this.btnEMVAuthResponse.Name = "btnEMVAuthResponse";
            this.btnEMVAuthResponse.Size = new Size(250, 25);
            this.btnEMVAuthResponse.Text = "Authorization Response [33.04]";
            this.btnEMVAuthResponse.Click += new System.EventHandler(this.btnEMVAuthResponse_Click);
            // 
            // tabPage_3307
            // 
            this.tabPage_3307.Controls.Add(this.gbEMVTerminalCapabilities);
            this.tabPage_3307.Name = "tabPage_3307";
            this.tabPage_3307.Text = "33.07 Capab.";
            // 
            // gbEMVTerminalCapabilities
            // 
            this.gbEMVTerminalCapabilities.Controls.Add(this.label35);
            this.gbEMVTerminalCapabilities.Controls.Add(this.cmbTerminalCapabilities);
            this.gbEMVTerminalCapabilities.Controls.Add(this.label44);
            this.gbEMVTerminalCapabilities.Controls.Add(this.txtAID);
            this.gbEMVTerminalCapabilities.Controls.Add(this.btnEMVTerminalCapabilities);
            this.gbEMVTerminalCapabilities.Location = new Point(10, 10);
            this.gbEMVTerminalCapabilities.Name = "gbEMVTerminalCapabilities";
            this.gbEMVTerminalCapabilities.Size = new Size(450, 125);
            this.gbEMVTerminalCapabilities.Text = "Terminal capabilities [33.07]";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new Point(10, 25);
            this.label35.Name = "label35";
            this.label35.Text = "Tag 9F33:";
            // 
            // cmbTerminalCapabilities
            // 
            this.cmbTerminalCapabilities.Items.AddRange(new object[] {
                        "E0F8C8",
                        "E0B8C8",
                        "E0F0C8",
                        "E0D8C8",
                        "E068C8"});
            this.cmbTerminalCapabilities.Location = new Point(130, 22);
            this.cmbTerminalCapabilities.Name = "cmbTerminalCapabilities";
            this.cmbTerminalCapabilities.Size = new Size(100, 21);
            this.cmbTerminalCapabilities.Text = "E0F8C8";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new Point(10, 53);
            this.label44.Name = "label44";
            this.label44.Text = "AID (tag 84):";
            // 
            // txtAID
            // 
            this.txtAID.Location = new Point(130, 50);
            this.txtAID.Name = "txtAID";
            this.txtAID.Size = new Size(200, 20);
            this.txtAID.Text = "A0000000031010";
            // 
            // btnEMVTerminalCapabilities
            // 
            this.btnEMVTerminalCapabilities.Location = new Point(10, 85);
            this.btnEMVTerminalCapabilities.Name = "btnEMVTerminalCapabilities";
            this.btnEMVTerminalCapabilities.Size = new Size(250, 25);
            this.btnEMVTerminalCapabilities.Text = "Set Terminal Capabilities [33.07]";
            this.btnEMVTerminalCapabilities.Click += new System.EventHandler(this.btnEMVTerminalCapabilities_Click);
            // 
            // tabPage_3308
            // 
            this.tabPage_3308.Controls.Add(this.groupBox3);
            this.tabPage_3308.Name = "tabPage_3308";
            this.tabPage_3308.Text = "33.08 Param.";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label96);
            this.groupBox3.Controls.Add(this.cmbTargetInterface);
            this.groupBox3.Controls.Add(this.label39);
            this.groupBox3.Controls.Add(this.txtParmTypeAndData);
            this.groupBox3.Controls.Add(this.btnSetEMVVariables);
            this.groupBox3.Controls.Add(this.btnContactXMLFilename);
            this.groupBox3.Controls.Add(this.btnClessXMLFilename);
            this.groupBox3.Location = new Point(10, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(520, 160);
            this.groupBox3.Text = "EMV parameters [33.08]";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new Point(10, 25);
            this.label96.Name = "label96";
            this.label96.Text = "Target interface:";
            // 
            // cmbTargetInterface
            // 
            this.cmbTargetInterface.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTargetInterface.Items.AddRange(new object[] {
                        "EMV Contact",
                        "EMV Contactless"});
            this.cmbTargetInterface.Location = new Point(160, 22);
            this.cmbTargetInterface.Name = "cmbTargetInterface";
            this.cmbTargetInterface.Size = new Size(200, 21);
            this.cmbTargetInterface.Text = "EMV Contact";
            this.cmbTargetInterface.SelectedIndexChanged += new System.EventHandler(this.cmbTargetInterface_3308_SelectedIndexChanged);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new Point(10, 53);
            this.label39.Name = "label39";
            this.label39.Text = "Parameter type and data:";
            // 
            // txtParmTypeAndData
            // 
            this.txtParmTypeAndData.Location = new Point(160, 50);
            this.txtParmTypeAndData.Name = "txtParmTypeAndData";
            this.txtParmTypeAndData.Size = new Size(250, 20);
            this.txtParmTypeAndData.Text = "H:EMVCONTACT.XML";
            // 
            // btnSetEMVVariables
            // 
            this.btnSetEMVVariables.Location = new Point(10, 85);
            this.btnSetEMVVariables.Name = "btnSetEMVVariables";
            this.btnSetEMVVariables.Size = new Size(250, 25);
            this.btnSetEMVVariables.Text = "Set EMV Parameters [33.08]";
            this.btnSetEMVVariables.Click += new System.EventHandler(this.btnSetEMVVariables_Click);
            // 
            // btnContactXMLFilename
            // 
            this.btnContactXMLFilename.Location = new Point(10, 120);
            this.btnContactXMLFilename.Name = "btnContactXMLFilename";
            this.btnContactXMLFilename.Size = new Size(245, 25);
            this.btnContactXMLFilename.Text = "Contact XML file name";
            this.btnContactXMLFilename.Click += new System.EventHandler(this.btnContactXMLFilename_Click);
            // 
            // btnClessXMLFilename
            // 
            this.btnClessXMLFilename.Location = new Point(265, 120);
            this.btnClessXMLFilename.Name = "btnClessXMLFilename";
            this.btnClessXMLFilename.Size = new Size(245, 25);
            this.btnClessXMLFilename.Text = "Contactless XML file name";
            this.btnClessXMLFilename.Click += new System.EventHandler(this.btnClessXMLFilename_Click);
            // 
            // tabPage_3309
            // 
            this.tabPage_3309.Controls.Add(this.gbSetEMVData);
            this.tabPage_3309.Name = "tabPage_3309";
            this.tabPage_3309.Text = "33.09 Set";
            // 
            // gbSetEMVData
            // 
            this.gbSetEMVData.Controls.Add(this.label36);
            this.gbSetEMVData.Controls.Add(this.cmbSetEMVDataCommandType);
            this.gbSetEMVData.Controls.Add(this.chkSetTagData_3309);
            this.gbSetEMVData.Controls.Add(this.gbSetTagValue_3309);
            this.gbSetEMVData.Controls.Add(this.btnSetEMVData);
            this.gbSetEMVData.Location = new Point(10, 10);
            this.gbSetEMVData.Name = "gbSetEMVData";
            this.gbSetEMVData.Size = new Size(520, 225);
            this.gbSetEMVData.Text = "Set EMV data [33.09]";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new Point(10, 25);
            this.label36.Name = "label36";
            this.label36.Text = "Command type:";
            // 
            // cmbSetEMVDataCommandType
            // 
            this.cmbSetEMVDataCommandType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSetEMVDataCommandType.Items.AddRange(new object[] {
                        "T",
                        "D"});
            this.cmbSetEMVDataCommandType.Location = new Point(130, 22);
            this.cmbSetEMVDataCommandType.Name = "cmbSetEMVDataCommandType";
            this.cmbSetEMVDataCommandType.Size = new Size(80, 21);
            this.cmbSetEMVDataCommandType.Text = "T";
            // 
            // chkSetTagData_3309
            // 
            this.chkSetTagData_3309.AutoSize = true;
            this.chkSetTagData_3309.Location = new Point(10, 52);
            this.chkSetTagData_3309.Name = "chkSetTagData_3309";
            this.chkSetTagData_3309.Size = new Size(96, 17);
            this.chkSetTagData_3309.Text = "Add tag data";
            this.chkSetTagData_3309.Click += new System.EventHandler(this.chkSetTagData_3309_Click);
            // 
            // gbSetTagValue_3309
            // 
            this.gbSetTagValue_3309.Controls.Add(this.label46);
            this.gbSetTagValue_3309.Controls.Add(this.txtSetEMVDataTagName);
            this.gbSetTagValue_3309.Controls.Add(this.label47);
            this.gbSetTagValue_3309.Controls.Add(this.txtSetEMVDataTagData);
            this.gbSetTagValue_3309.Controls.Add(this.label70);
            this.gbSetTagValue_3309.Controls.Add(this.cmbEMVSetTagDataHorA);
            this.gbSetTagValue_3309.Location = new Point(10, 75);
            this.gbSetTagValue_3309.Name = "gbSetTagValue_3309";
            this.gbSetTagValue_3309.Size = new Size(500, 105);
            this.gbSetTagValue_3309.Text = "Tag";
            this.gbSetTagValue_3309.Visible = false;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new Point(10, 23);
            this.label46.Name = "label46";
            this.label46.Text = "Tag name (hex):";
            // 
            // txtSetEMVDataTagName
            // 
            this.txtSetEMVDataTagName.Location = new Point(120, 20);
            this.txtSetEMVDataTagName.Name = "txtSetEMVDataTagName";
            this.txtSetEMVDataTagName.Size = new Size(100, 20);
            this.txtSetEMVDataTagName.Text = "9F02";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new Point(10, 51);
            this.label47.Name = "label47";
            this.label47.Text = "Tag data:";
            // 
            // txtSetEMVDataTagData
            // 
            this.txtSetEMVDataTagData.Location = new Point(120, 48);
            this.txtSetEMVDataTagData.Name = "txtSetEMVDataTagData";
            this.txtSetEMVDataTagData.Size = new Size(250, 20);
            this.txtSetEMVDataTagData.Text = "000000001000";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new Point(10, 79);
            this.label70.Name = "label70";
            this.label70.Text = "Data format:";
            // 
            // cmbEMVSetTagDataHorA
            // 
            this.cmbEMVSetTagDataHorA.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEMVSetTagDataHorA.Items.AddRange(new object[] {
                        "Hex",
                        "ASCII"});
            this.cmbEMVSetTagDataHorA.Location = new Point(120, 76);
            this.cmbEMVSetTagDataHorA.Name = "cmbEMVSetTagDataHorA";
            this.cmbEMVSetTagDataHorA.Size = new Size(100, 21);
            this.cmbEMVSetTagDataHorA.Text = "Hex";
            // 
            // btnSetEMVData
            // 
            this.btnSetEMVData.Location = new Point(10, 188);
            this.btnSetEMVData.Name = "btnSetEMVData";
            this.btnSetEMVData.Size = new Size(250, 25);
            this.btnSetEMVData.Text = "Set EMV Data [33.09]";
            this.btnSetEMVData.Click += new System.EventHandler(this.btnSetEMVData_Click);
            // 
            // tabPage_3310
            // 
            this.tabPage_3310.Controls.Add(this.groupBox1);
            this.tabPage_3310.Name = "tabPage_3310";
            this.tabPage_3310.Text = "33.10 Get";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label38);
            this.groupBox1.Controls.Add(this.cmbGetEMVDataCommandType);
            this.groupBox1.Controls.Add(this.label37);
            this.groupBox1.Controls.Add(this.txtGetEMVDataTagName);
            this.groupBox1.Controls.Add(this.btnGetEMVData);
            this.groupBox1.Location = new Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(520, 125);
            this.groupBox1.Text = "Get EMV data [33.10]";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new Point(10, 25);
            this.label38.Name = "label38";
            this.label38.Text = "Command type:";
            // 
            // cmbGetEMVDataCommandType
            // 
            this.cmbGetEMVDataCommandType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGetEMVDataCommandType.Items.AddRange(new object[] {
                        "T",
                        "D"});
            this.cmbGetEMVDataCommandType.Location = new Point(130, 22);
            this.cmbGetEMVDataCommandType.Name = "cmbGetEMVDataCommandType";
            this.cmbGetEMVDataCommandType.Size = new Size(80, 21);
            this.cmbGetEMVDataCommandType.Text = "T";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new Point(10, 53);
            this.label37.Name = "label37";
            this.label37.Text = "Tag names:";
            // 
            // txtGetEMVDataTagName
            // 
            this.txtGetEMVDataTagName.Location = new Point(130, 50);
            this.txtGetEMVDataTagName.Name = "txtGetEMVDataTagName";
            this.txtGetEMVDataTagName.Size = new Size(250, 20);
            this.txtGetEMVDataTagName.Text = "9F02";
            // 
            // btnGetEMVData
            // 
            this.btnGetEMVData.Location = new Point(10, 85);
            this.btnGetEMVData.Name = "btnGetEMVData";
            this.btnGetEMVData.Size = new Size(250, 25);
            this.btnGetEMVData.Text = "Get EMV Data [33.10]";
            this.btnGetEMVData.Click += new System.EventHandler(this.btnGetEMVData_Click);
            // 
            // tabPage_3312
            // 
            this.tabPage_3312.Controls.Add(this.gbExternalAIDSelection);
            this.tabPage_3312.Name = "tabPage_3312";
            this.tabPage_3312.Text = "33.12 AID";
            // 
            // gbExternalAIDSelection
            // 
            this.gbExternalAIDSelection.Controls.Add(this.lstboxCandidateList);
            this.gbExternalAIDSelection.Controls.Add(this.chkEmptyResponse_3311);
            this.gbExternalAIDSelection.Controls.Add(this.btnExtAIDSelection_3311);
            this.gbExternalAIDSelection.Location = new Point(10, 10);
            this.gbExternalAIDSelection.Name = "gbExternalAIDSelection";
            this.gbExternalAIDSelection.Size = new Size(520, 230);
            this.gbExternalAIDSelection.Text = "External AID selection [33.12]";
            // 
            // lstboxCandidateList
            // 
            this.lstboxCandidateList.Location = new Point(10, 22);
            this.lstboxCandidateList.Name = "lstboxCandidateList";
            this.lstboxCandidateList.SelectionMode = SelectionMode.MultiExtended;
            this.lstboxCandidateList.Size = new Size(320, 160);
            // 
            // chkEmptyResponse_3311
            // 
            this.chkEmptyResponse_3311.AutoSize = true;
            this.chkEmptyResponse_3311.Location = new Point(340, 22);
            this.chkEmptyResponse_3311.Name = "chkEmptyResponse_3311";
            this.chkEmptyResponse_3311.Size = new Size(108, 17);
            this.chkEmptyResponse_3311.Text = "Empty response";
            this.chkEmptyResponse_3311.CheckedChanged += new System.EventHandler(this.chkEmptyResponse_3311_CheckedChanged);
            // 
            // btnExtAIDSelection_3311
            // 
            this.btnExtAIDSelection_3311.Location = new Point(10, 192);
            this.btnExtAIDSelection_3311.Name = "btnExtAIDSelection_3311";
            this.btnExtAIDSelection_3311.Size = new Size(250, 25);
            this.btnExtAIDSelection_3311.Text = "Select AID [33.12]";
            this.btnExtAIDSelection_3311.Click += new System.EventHandler(this.btnExtAIDSelection_3311_Click);
            // 
            // chkParseEMVTags
            // 
            this.chkParseEMVTags.AutoSize = true;
            this.chkParseEMVTags.Location = new Point(12, 640);
            this.chkParseEMVTags.Name = "chkParseEMVTags";
            this.chkParseEMVTags.Size = new Size(252, 17);
            this.chkParseEMVTags.Text = "Parse EMV tags of unsolicited messages";
            // 
            // gbPrintReceipt
            // 
            this.gbPrintReceipt.Controls.Add(this.btnPrintReceipt);
            this.gbPrintReceipt.Location = new Point(6, 40);
            this.gbPrintReceipt.Name = "gbPrintReceipt";
            this.gbPrintReceipt.Size = new Size(740, 676);
            this.gbPrintReceipt.Text = "Print Receipt [91.]";
            this.gbPrintReceipt.Visible = false;
            // 
            // btnPrintReceipt
            // 
            this.btnPrintReceipt.Location = new Point(15, 25);
            this.btnPrintReceipt.Name = "btnPrintReceipt";
            this.btnPrintReceipt.Size = new Size(200, 25);
            this.btnPrintReceipt.Text = "Print Receipt [91.]";
            // 
            // gbEnterYourOwnMsg
            // 
            this.gbEnterYourOwnMsg.Controls.Add(this.label21);
            this.gbEnterYourOwnMsg.Controls.Add(this.txtEnterYourOwnMsg);
            this.gbEnterYourOwnMsg.Controls.Add(this.btnFS);
            this.gbEnterYourOwnMsg.Controls.Add(this.btnGS);
            this.gbEnterYourOwnMsg.Controls.Add(this.txtFormatSpecifier);
            this.gbEnterYourOwnMsg.Controls.Add(this.btnEnterYourOwnMsg);
            this.gbEnterYourOwnMsg.Location = new Point(6, 40);
            this.gbEnterYourOwnMsg.Name = "gbEnterYourOwnMsg";
            this.gbEnterYourOwnMsg.Size = new Size(740, 676);
            this.gbEnterYourOwnMsg.Text = "Raw Message";
            this.gbEnterYourOwnMsg.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(15, 28);
            this.label21.Name = "label21";
            this.label21.Text = "Message:";
            // 
            // txtEnterYourOwnMsg
            // 
            this.txtEnterYourOwnMsg.Location = new Point(100, 25);
            this.txtEnterYourOwnMsg.Name = "txtEnterYourOwnMsg";
            this.txtEnterYourOwnMsg.Size = new Size(500, 20);
            this.txtEnterYourOwnMsg.Text = "07.";
            // 
            // btnFS
            // 
            this.btnFS.Location = new Point(610, 23);
            this.btnFS.Name = "btnFS";
            this.btnFS.Size = new Size(50, 25);
            this.btnFS.Text = "[FS]";
            // 
            // btnGS
            // 
            this.btnGS.Location = new Point(665, 23);
            this.btnGS.Name = "btnGS";
            this.btnGS.Size = new Size(50, 25);
            this.btnGS.Text = "[GS]";
            // 
            // txtFormatSpecifier
            // 
            this.txtFormatSpecifier.Location = new Point(100, 53);
            this.txtFormatSpecifier.Name = "txtFormatSpecifier";
            this.txtFormatSpecifier.ReadOnly = true;
            this.txtFormatSpecifier.Size = new Size(500, 20);
            this.txtFormatSpecifier.Text = "[FS] = field separator (0x1C), [GS] = group separator (0x1D)";
            // 
            // btnEnterYourOwnMsg
            // 
            this.btnEnterYourOwnMsg.Location = new Point(15, 88);
            this.btnEnterYourOwnMsg.Name = "btnEnterYourOwnMsg";
            this.btnEnterYourOwnMsg.Size = new Size(200, 25);
            this.btnEnterYourOwnMsg.Text = "Send Raw Message";
            this.btnEnterYourOwnMsg.Click += new System.EventHandler(this.btnEnterYourOwnMsg_Click);
            // 
            // gbSaveRestore_34
            // 
            this.gbSaveRestore_34.Controls.Add(this.label30);
            this.gbSaveRestore_34.Controls.Add(this.cmbSaveRestoreState);
            this.gbSaveRestore_34.Controls.Add(this.btnSaveRestoreState);
            this.gbSaveRestore_34.Location = new Point(6, 40);
            this.gbSaveRestore_34.Name = "gbSaveRestore_34";
            this.gbSaveRestore_34.Size = new Size(740, 676);
            this.gbSaveRestore_34.Text = "Save / Restore state [34.]";
            this.gbSaveRestore_34.Visible = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new Point(15, 28);
            this.label30.Name = "label30";
            this.label30.Text = "Save / restore flag:";
            // 
            // cmbSaveRestoreState
            // 
            this.cmbSaveRestoreState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSaveRestoreState.Items.AddRange(new object[] {
                        "0",
                        "1"});
            this.cmbSaveRestoreState.Location = new Point(170, 25);
            this.cmbSaveRestoreState.Name = "cmbSaveRestoreState";
            this.cmbSaveRestoreState.Size = new Size(60, 21);
            this.cmbSaveRestoreState.Text = "0";
            // 
            // btnSaveRestoreState
            // 
            this.btnSaveRestoreState.Location = new Point(15, 60);
            this.btnSaveRestoreState.Name = "btnSaveRestoreState";
            this.btnSaveRestoreState.Size = new Size(200, 25);
            this.btnSaveRestoreState.Text = "Save / Restore State [34.]";
            this.btnSaveRestoreState.Click += new System.EventHandler(this.btnSaveRestoreState_Click);
            // 
            // gbMenuMessage_35
            // 
            this.gbMenuMessage_35.Controls.Add(this.label81);
            this.gbMenuMessage_35.Controls.Add(this.txtMenuFormName_35);
            this.gbMenuMessage_35.Controls.Add(this.label83);
            this.gbMenuMessage_35.Controls.Add(this.txtMenuPrompt_35);
            this.gbMenuMessage_35.Controls.Add(this.label82);
            this.gbMenuMessage_35.Controls.Add(this.txtMenuSelectedIndex_35);
            this.gbMenuMessage_35.Controls.Add(this.btnAddMenuItem);
            this.gbMenuMessage_35.Controls.Add(this.btnClearAllMenuItem);
            this.gbMenuMessage_35.Controls.Add(this.btnMenuMessage_35);
            this.gbMenuMessage_35.Controls.Add(this.panelMenuMessage);
            this.gbMenuMessage_35.Location = new Point(6, 40);
            this.gbMenuMessage_35.Name = "gbMenuMessage_35";
            this.gbMenuMessage_35.Size = new Size(740, 676);
            this.gbMenuMessage_35.Text = "Menu Message [35.]";
            this.gbMenuMessage_35.Visible = false;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new Point(15, 28);
            this.label81.Name = "label81";
            this.label81.Text = "Form name:";
            // 
            // txtMenuFormName_35
            // 
            this.txtMenuFormName_35.Location = new Point(170, 25);
            this.txtMenuFormName_35.Name = "txtMenuFormName_35";
            this.txtMenuFormName_35.Size = new Size(200, 20);
            this.txtMenuFormName_35.Text = "MENU.K3Z";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new Point(15, 56);
            this.label83.Name = "label83";
            this.label83.Text = "Prompt:";
            // 
            // txtMenuPrompt_35
            // 
            this.txtMenuPrompt_35.Location = new Point(170, 53);
            this.txtMenuPrompt_35.Name = "txtMenuPrompt_35";
            this.txtMenuPrompt_35.Size = new Size(300, 20);
            this.txtMenuPrompt_35.Text = "Select an item";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new Point(15, 84);
            this.label82.Name = "label82";
            this.label82.Text = "Selected item index:";
            // 
            // txtMenuSelectedIndex_35
            // 
            this.txtMenuSelectedIndex_35.Location = new Point(170, 81);
            this.txtMenuSelectedIndex_35.Name = "txtMenuSelectedIndex_35";
            this.txtMenuSelectedIndex_35.Size = new Size(60, 20);
            this.txtMenuSelectedIndex_35.Text = "1";
            // 
            // btnAddMenuItem
            // 
            this.btnAddMenuItem.Location = new Point(15, 115);
            this.btnAddMenuItem.Name = "btnAddMenuItem";
            this.btnAddMenuItem.Size = new Size(200, 25);
            this.btnAddMenuItem.Text = "Add menu item";
            this.btnAddMenuItem.Click += new System.EventHandler(this.btnAddMenuItem_Click);
            // 
            // btnClearAllMenuItem
            // 
            this.btnClearAllMenuItem.Location = new Point(225, 115);
            this.btnClearAllMenuItem.Name = "btnClearAllMenuItem";
            this.btnClearAllMenuItem.Size = new Size(200, 25);
            this.btnClearAllMenuItem.Text = "Clear all menu items";
            this.btnClearAllMenuItem.Click += new System.EventHandler(this.btnClearAllMenuItem_Click);
            // 
            // btnMenuMessage_35
            // 
            this.btnMenuMessage_35.Location = new Point(15, 150);
            this.btnMenuMessage_35.Name = "btnMenuMessage_35";
            this.btnMenuMessage_35.Size = new Size(200, 25);
            this.btnMenuMessage_35.Text = "Menu Message [35.]";
            this.btnMenuMessage_35.Click += new System.EventHandler(this.btnMenuMessage_35_Click);
            // 
            // panelMenuMessage
            // 
            this.panelMenuMessage.Location = new Point(15, 185);
            this.panelMenuMessage.Name = "panelMenuMessage";
            this.panelMenuMessage.Size = new Size(500, 180);
            // 
            // gbRetrieveFile_65
            // 
            this.gbRetrieveFile_65.Controls.Add(this.label17);
            this.gbRetrieveFile_65.Controls.Add(this.txtFilename_65);
            this.gbRetrieveFile_65.Controls.Add(this.gbMessageType_65);
            this.gbRetrieveFile_65.Controls.Add(this.groupBox6);
            this.gbRetrieveFile_65.Controls.Add(this.btnRetrieveFileContents_65);
            this.gbRetrieveFile_65.Location = new Point(6, 40);
            this.gbRetrieveFile_65.Name = "gbRetrieveFile_65";
            this.gbRetrieveFile_65.Size = new Size(740, 676);
            this.gbRetrieveFile_65.Text = "Retrieve File Contents [65.]";
            this.gbRetrieveFile_65.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(15, 28);
            this.label17.Name = "label17";
            this.label17.Text = "File name:";
            // 
            // txtFilename_65
            // 
            this.txtFilename_65.Location = new Point(170, 25);
            this.txtFilename_65.Name = "txtFilename_65";
            this.txtFilename_65.Size = new Size(300, 20);
            this.txtFilename_65.Text = "EMVCONTACT.XML";
            // 
            // gbMessageType_65
            // 
            this.gbMessageType_65.Controls.Add(this.rbMessageType0);
            this.gbMessageType_65.Controls.Add(this.rbMessageType1);
            this.gbMessageType_65.Location = new Point(15, 60);
            this.gbMessageType_65.Name = "gbMessageType_65";
            this.gbMessageType_65.Size = new Size(300, 55);
            this.gbMessageType_65.Text = "Message type";
            // 
            // rbMessageType0
            // 
            this.rbMessageType0.AutoSize = true;
            this.rbMessageType0.Checked = true;
            this.rbMessageType0.Location = new Point(10, 24);
            this.rbMessageType0.Name = "rbMessageType0";
            this.rbMessageType0.Size = new Size(30, 17);
            this.rbMessageType0.Text = "0";
            // 
            // rbMessageType1
            // 
            this.rbMessageType1.AutoSize = true;
            this.rbMessageType1.Location = new Point(120, 24);
            this.rbMessageType1.Name = "rbMessageType1";
            this.rbMessageType1.Size = new Size(30, 17);
            this.rbMessageType1.Text = "1";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.rbDataFormat0);
            this.groupBox6.Controls.Add(this.rbDataFormat1);
            this.groupBox6.Location = new Point(325, 60);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(300, 55);
            this.groupBox6.Text = "Data format";
            // 
            // rbDataFormat0
            // 
            this.rbDataFormat0.AutoSize = true;
            this.rbDataFormat0.Checked = true;
            this.rbDataFormat0.Location = new Point(10, 24);
            this.rbDataFormat0.Name = "rbDataFormat0";
            this.rbDataFormat0.Size = new Size(30, 17);
            this.rbDataFormat0.Text = "0";
            // 
            // rbDataFormat1
            // 
            this.rbDataFormat1.AutoSize = true;
            this.rbDataFormat1.Location = new Point(120, 24);
            this.rbDataFormat1.Name = "rbDataFormat1";
            this.rbDataFormat1.Size = new Size(84, 17);
            this.rbDataFormat1.Text = "1 (Base64)";
            // 
            // btnRetrieveFileContents_65
            // 
            this.btnRetrieveFileContents_65.Location = new Point(15, 125);
            this.btnRetrieveFileContents_65.Name = "btnRetrieveFileContents_65";
            this.btnRetrieveFileContents_65.Size = new Size(250, 25);
            this.btnRetrieveFileContents_65.Text = "Retrieve File Contents [65.]";
            this.btnRetrieveFileContents_65.Click += new System.EventHandler(this.btnRetrieveFileContents_65_Click);
            // 
            // gbTerminalDiscoveryMessage
            // 
            this.gbTerminalDiscoveryMessage.Controls.Add(this.btnTerminalDiscoveryMsg);
            this.gbTerminalDiscoveryMessage.Location = new Point(6, 40);
            this.gbTerminalDiscoveryMessage.Name = "gbTerminalDiscoveryMessage";
            this.gbTerminalDiscoveryMessage.Size = new Size(740, 80);
            this.gbTerminalDiscoveryMessage.Text = "Terminal Discovery Message [58.]";
            // 
            // btnTerminalDiscoveryMsg
            // 
            this.btnTerminalDiscoveryMsg.Location = new Point(15, 30);
            this.btnTerminalDiscoveryMsg.Name = "btnTerminalDiscoveryMsg";
            this.btnTerminalDiscoveryMsg.Size = new Size(250, 25);
            this.btnTerminalDiscoveryMsg.Text = "Terminal Discovery [58.]";
            this.toolStrip_58Message.SetToolTip(this.btnTerminalDiscoveryMsg, "Sends 58.; the answer fills the IP address.");
            this.btnTerminalDiscoveryMsg.Click += new System.EventHandler(this.btnTerminalDiscoveryMsg_Click);
            // 
            // tabPage_Parse
            // 
            this.tabPage_Parse.Controls.Add(this.rtxtParseEMVTags);
            this.tabPage_Parse.Controls.Add(this.btnParseEMVTags);
            this.tabPage_Parse.Controls.Add(this.btnClearEMVTagsTextbox);
            this.tabPage_Parse.Name = "tabPage_Parse";
            this.tabPage_Parse.Text = "Parse EMV Tags";
            // 
            // rtxtParseEMVTags
            // 
            this.rtxtParseEMVTags.Location = new Point(10, 10);
            this.rtxtParseEMVTags.Name = "rtxtParseEMVTags";
            this.rtxtParseEMVTags.Size = new Size(730, 640);
            // 
            // btnParseEMVTags
            // 
            this.btnParseEMVTags.Location = new Point(10, 660);
            this.btnParseEMVTags.Name = "btnParseEMVTags";
            this.btnParseEMVTags.Size = new Size(200, 25);
            this.btnParseEMVTags.Text = "Parse EMV tags";
            this.btnParseEMVTags.Click += new System.EventHandler(this.btnParseEMVTags_Click);
            // 
            // btnClearEMVTagsTextbox
            // 
            this.btnClearEMVTagsTextbox.Location = new Point(220, 660);
            this.btnClearEMVTagsTextbox.Name = "btnClearEMVTagsTextbox";
            this.btnClearEMVTagsTextbox.Size = new Size(200, 25);
            this.btnClearEMVTagsTextbox.Text = "Clear";
            this.btnClearEMVTagsTextbox.Click += new System.EventHandler(this.btnClearEMVTagsTextbox_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(772, 8);
            this.label1.Name = "label1";
            this.label1.Text = "Application log:";
            // 
            // txtpinpadLogger
            // 
            this.txtpinpadLogger.Location = new Point(772, 26);
            this.txtpinpadLogger.Multiline = true;
            this.txtpinpadLogger.Name = "txtpinpadLogger";
            this.txtpinpadLogger.ScrollBars = ScrollBars.Vertical;
            this.txtpinpadLogger.Size = new Size(486, 300);
            // 
            // btnCopyApplicationTraceWindow
            // 
            this.btnCopyApplicationTraceWindow.Location = new Point(772, 330);
            this.btnCopyApplicationTraceWindow.Name = "btnCopyApplicationTraceWindow";
            this.btnCopyApplicationTraceWindow.Size = new Size(200, 25);
            this.btnCopyApplicationTraceWindow.Text = "Copy application log";
            this.btnCopyApplicationTraceWindow.Click += new System.EventHandler(this.btnCopyApplicationTraceWindow_Click);
            // 
            // gbLogWindow
            // 
            this.gbLogWindow.Controls.Add(this.txtTraceLogger);
            this.gbLogWindow.Controls.Add(this.btnCopyLogWindow);
            this.gbLogWindow.Location = new Point(772, 360);
            this.gbLogWindow.Name = "gbLogWindow";
            this.gbLogWindow.Size = new Size(486, 262);
            this.gbLogWindow.Text = "SDK trace";
            // 
            // txtTraceLogger
            // 
            this.txtTraceLogger.Location = new Point(6, 19);
            this.txtTraceLogger.Multiline = true;
            this.txtTraceLogger.Name = "txtTraceLogger";
            this.txtTraceLogger.ScrollBars = ScrollBars.Vertical;
            this.txtTraceLogger.Size = new Size(474, 206);
            // 
            // btnCopyLogWindow
            // 
            this.btnCopyLogWindow.Location = new Point(6, 230);
            this.btnCopyLogWindow.Name = "btnCopyLogWindow";
            this.btnCopyLogWindow.Size = new Size(200, 25);
            this.btnCopyLogWindow.Text = "Copy SDK trace";
            this.btnCopyLogWindow.Click += new System.EventHandler(this.btnCopyLogWindow_Click);
            // 
            // gbCommonFunctions
            // 
            this.gbCommonFunctions.Controls.Add(this.btnClearPanes);
            this.gbCommonFunctions.Controls.Add(this.btnDeleteRBALog);
            this.gbCommonFunctions.Controls.Add(this.btnOpenDebugFolder);
            this.gbCommonFunctions.Controls.Add(this.groupBox5);
            this.gbCommonFunctions.Controls.Add(this.btnCustomTest);
            this.gbCommonFunctions.Location = new Point(772, 626);
            this.gbCommonFunctions.Name = "gbCommonFunctions";
            this.gbCommonFunctions.Size = new Size(486, 130);
            this.gbCommonFunctions.Text = "Common functions";
            // 
            // btnClearPanes
            // 
            this.btnClearPanes.Location = new Point(8, 20);
            this.btnClearPanes.Name = "btnClearPanes";
            this.btnClearPanes.Size = new Size(150, 25);
            this.btnClearPanes.Text = "Clear logs";
            this.btnClearPanes.Click += new System.EventHandler(this.btnClearPanes_Click);
            // 
            // btnDeleteRBALog
            // 
            this.btnDeleteRBALog.Location = new Point(166, 20);
            this.btnDeleteRBALog.Name = "btnDeleteRBALog";
            this.btnDeleteRBALog.Size = new Size(150, 25);
            this.btnDeleteRBALog.Text = "Delete RBA.log";
            this.btnDeleteRBALog.Click += new System.EventHandler(this.btnDeleteRBALog_Click);
            // 
            // btnOpenDebugFolder
            // 
            this.btnOpenDebugFolder.Location = new Point(324, 20);
            this.btnOpenDebugFolder.Name = "btnOpenDebugFolder";
            this.btnOpenDebugFolder.Size = new Size(150, 25);
            this.btnOpenDebugFolder.Text = "Open log folder";
            this.btnOpenDebugFolder.Click += new System.EventHandler(this.btnOpenDebugFolder_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cmbLogLevel);
            this.groupBox5.Controls.Add(this.btnSetLogLevel);
            this.groupBox5.Location = new Point(8, 52);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(308, 58);
            this.groupBox5.Text = "SDK log level";
            // 
            // cmbLogLevel
            // 
            this.cmbLogLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLogLevel.Items.AddRange(new object[] {
                        "TRACE",
                        "DEBUG",
                        "ERROR",
                        "INFO",
                        "DEFAULT"});
            this.cmbLogLevel.Location = new Point(8, 23);
            this.cmbLogLevel.Name = "cmbLogLevel";
            this.cmbLogLevel.Size = new Size(150, 21);
            this.cmbLogLevel.Text = "TRACE";
            // 
            // btnSetLogLevel
            // 
            this.btnSetLogLevel.Location = new Point(166, 21);
            this.btnSetLogLevel.Name = "btnSetLogLevel";
            this.btnSetLogLevel.Size = new Size(134, 25);
            this.btnSetLogLevel.Text = "Set log level";
            this.btnSetLogLevel.Click += new System.EventHandler(this.btnSetLogLevel_Click);
            // 
            // btnCustomTest
            // 
            this.btnCustomTest.Location = new Point(324, 73);
            this.btnCustomTest.Name = "btnCustomTest";
            this.btnCustomTest.Size = new Size(150, 25);
            this.btnCustomTest.Text = "Custom test";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(1264, 761);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtpinpadLogger);
            this.Controls.Add(this.btnCopyApplicationTraceWindow);
            this.Controls.Add(this.gbLogWindow);
            this.Controls.Add(this.gbCommonFunctions);
            this.Name = "frmMain";
            this.Text = "RBA SDK Sample Application";
            this.FormClosing += new FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

/*
 * Drives a device through the static RBA_API from a WinForms form: it sets up the SDK, opens and
 * closes the link, and sends numbered messages. RBA_SDK_Initialize must run before any connect,
 * because it sets the trace log handler, the unsolicited-message handler and the disconnect
 * callback. btnConnect_Click reads the Serial, Ethernet or USB controls into a
 * SETTINGS_COMMUNICATION and calls RBA_API.Connect. On success it locks the connection controls.
 * CallDisconnect and CallbackForDisconnection unlock them again, and CallDisconnect also releases
 * the m_client and m_server sockets that the Ethernet server modes share. Each message button
 * follows the same order: SetParam for the request fields, ProcessMessage, then GetParam to read
 * the response fields into the log.
 */
using System;
using System.Windows.Forms;
using RBA_SDK;
using System.Net.Sockets;
using System.Net;

namespace RBASDKSampleApp
{
    public partial class frmMain : Form
    {
        private void btnCopyLogWindow_Click(object sender, EventArgs e)
        {
            // Copies the whole trace log window as plain text, so it can be pasted outside the
            // app.
            Clipboard.SetText(txtTraceLogger.Text);
        }

        private void cmbReadersCardReadRequest_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the reader-letter code to a prompt. M gives slide, C gives tap and S gives
            // insert, and a code with several letters lists several methods; for example, "MC"
            // gives "Please slide or Tap Card". The match is exact and case-sensitive, "H" blanks
            // the prompt to one space, and any other text leaves the prompt unchanged.
            if (cmbReadersCardReadRequest.Text == "MCS")
                txtPromptCardReadReq.Text = "Insert, Swipe or Tap Card";
            else if (cmbReadersCardReadRequest.Text == "MC")
                txtPromptCardReadReq.Text = "Please slide or Tap Card";
            else if (cmbReadersCardReadRequest.Text == "MS")
                txtPromptCardReadReq.Text = "Please slide or insert Card";
            else if (cmbReadersCardReadRequest.Text == "CS")
                txtPromptCardReadReq.Text = "Please tap or insert Card";
            else if (cmbReadersCardReadRequest.Text == "M")
                txtPromptCardReadReq.Text = "Please slide Card";
            else if (cmbReadersCardReadRequest.Text == "S")
                txtPromptCardReadReq.Text = "Please insert Card";
            else if (cmbReadersCardReadRequest.Text == "C")
                txtPromptCardReadReq.Text = "Please tap Card";
            else if (cmbReadersCardReadRequest.Text == "H")
                txtPromptCardReadReq.Text = " ";
        }

        private void cmbReadersCardReadRequest_emv_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same mapping as the card-read handler above, but for the EMV tab's combo and prompt
            // box, so a change to one mapping must be copied to the other.
            if (cmbReadersCardReadRequest_emv.Text == "MCS")
                txtPromptCardReadReq_emv.Text = "Insert, Swipe or Tap Card";
            else if (cmbReadersCardReadRequest_emv.Text == "MC")
                txtPromptCardReadReq_emv.Text = "Please slide or Tap Card";
            else if (cmbReadersCardReadRequest_emv.Text == "MS")
                txtPromptCardReadReq_emv.Text = "Please slide or insert Card";
            else if (cmbReadersCardReadRequest_emv.Text == "CS")
                txtPromptCardReadReq_emv.Text = "Please tap or insert Card";
            else if (cmbReadersCardReadRequest_emv.Text == "M")
                txtPromptCardReadReq_emv.Text = "Please slide Card";
            else if (cmbReadersCardReadRequest_emv.Text == "S")
                txtPromptCardReadReq_emv.Text = "Please insert Card";
            else if (cmbReadersCardReadRequest_emv.Text == "C")
                txtPromptCardReadReq_emv.Text = "Please tap Card";
            else if (cmbReadersCardReadRequest_emv.Text == "H")
                txtPromptCardReadReq_emv.Text = " ";
        }

        private void cmbTag1011_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first two characters decide the branch, so every item in cmbTag1011 is
            // expected to start with a two-character code; text shorter than two characters makes
            // Substring throw.
            if(cmbTag1011.Text.Substring(0,2) == "10")
            {
                // Code "10" shows the partial-amount group and forces cmbTag8A to "10"; any other
                // code hides the group and resets cmbTag8A to "00". The two combos therefore
                // always move together. Invoke runs on the UI thread and waits for the change, so
                // it takes effect before the handler returns.
                this.Invoke(new MethodInvoker(() => gbPartialAuthAmount.Visible = true));
                this.Invoke(new MethodInvoker(() => cmbTag8A.Text = "10"));
            }
            else
            {
                this.Invoke(new MethodInvoker(() => gbPartialAuthAmount.Visible = false));
                this.Invoke(new MethodInvoker(() => cmbTag8A.Text = "00"));
            }
        }

        private void chkEnableTag1011_Click(object sender, EventArgs e)
        {
            // Keeps exactly one of the two combos editable. When cmbTag1011 is enabled, cmbTag8A
            // is filled from its selection, so cmbTag8A is locked to stop the two values from
            // being edited apart.
            if (chkEnableTag1011.Checked)
            {
                cmbTag1011.Enabled = true;
                cmbTag8A.Enabled = false;
            }
            else
            {
                cmbTag1011.Enabled = false;
                cmbTag8A.Enabled = true;
            }
        }

        private void cmbTargetInterface_3308_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fills the parameter text with the XML file that matches the chosen interface. Any
            // other interface text leaves the current parameter text unchanged.
            if (cmbTargetInterface.Text == "EMV Contact")
                txtParmTypeAndData.Text = "H:EMVCONTACT.XML";
            else if (cmbTargetInterface.Text == "EMV Contactless")
                txtParmTypeAndData.Text = "H:EMVCLESS.XML";
        }

        private void batterylevelHandler(Int32 level, BATTERY_STATE BS, BATTERY_LEVEL_STATE BLS)
        {
            // SDK callback, registered in btnConnect_Click, that logs the numeric level and both
            // state enums as they arrive, using each enum's ToString name.
            pinpadLogger("Batter level Handler Callback received!");
            pinpadLogger("Batter level: " + level);
            pinpadLogger("Battery state: " + BS);
            pinpadLogger("Battery level State: " + BLS);

        }

        private void CallbackForDisconnection()
        {
            // Registered through SetNotifyRbaDisconnected in RBA_SDK_Initialize. It always logs
            // the notice, but it restores the controls only after checking the status again. If
            // the status is anything other than eCS_DISCONNECTED, nothing past the first log line
            // runs.
            pinpadLoggerWithTimestamp("Device disconnected!");

            if (RBA_API.GetConnectionStatus().Equals(CONNECTION_STATUS.eCS_DISCONNECTED))
            {
                pinpadLoggerWithTimestamp("Disconnected");

                // Each UI change goes through Invoke so it runs on the UI thread whichever thread
                // the SDK calls back on. Together these lines undo the lock that btnConnect_Click
                // applies after a successful Connect.
                this.Invoke(new MethodInvoker(() => btnConnect.Enabled = true));
                this.Invoke(new MethodInvoker(() => gbSerial.Enabled = true));
                this.Invoke(new MethodInvoker(() => gbEthernet.Enabled = true));
                this.Invoke(new MethodInvoker(() => gbUSB.Enabled = true));
                this.Invoke(new MethodInvoker(() => gbCommType.Enabled = true));
                this.Invoke(new MethodInvoker(() => btnDisconnect.Enabled = false));

                // Returns the view to the first tab unless it is already showing, so the user
                // lands back where the connection controls are reachable.
                this.Invoke(new MethodInvoker(() =>
                {
                    if (tabControl.SelectedIndex != 0)
                    {
                        tabControl.SelectedIndex = 0;
                    }
                }));
                // Invoke is synchronous, so the callback does not return until the user closes
                // this modal box.
                this.Invoke(new MethodInvoker(() => MessageBox.Show("Device disconnected. Please reconnect")));
            }
        }

        /*
        *  RBA Functions
        */
        private void RBA_SDK_Initialize()
        {
            try
            {
                // The log handler and the TRACE level are set ahead of Initialize, so both are
                // already in place when it runs.
                RBA_API.logHandler = traceLogger;
                RBA_API.SetDefaultLogLevel(LOG_LEVEL.LOG_LEVEL_TRACE);

                // On any result other than SUCCESS, only the error code is logged. The version
                // query, the pinpadHandler registration and the disconnect callback are all
                // skipped, so no unsolicited data or disconnect notice reaches the form.
                ERROR_ID rc = RBA_API.Initialize();
                if (rc == ERROR_ID.SUCCESS)
                {
                    string verStr = RBA_API.GetVersion();

                    // Register for buffer data for unsolicited messages
                    RBA_API.pinpadHandler = pinpadHandler;
                    pinpadLoggerWithTimestamp("Initialized!");
                    pinpadLogger("RBA_SDK Version: " + verStr);
                    RBA_API.SetNotifyRbaDisconnected(CallbackForDisconnection);
                }
                else
                {
                    pinpadLoggerWithTimestamp(rc.ToString());
                }
            }
            catch (Exception ex)
            {
                // Only exceptions whose Source is the SDK's own assembly produce the message box
                // with the DLL-path advice. Any other exception is caught here with no output.
                if (ex.Source == "RBA_SDK_CS")
                {
                    MessageBox.Show("Exception Occured during Initialize:" + Environment.NewLine + ex.ToString() + Environment.NewLine
                                    + Environment.NewLine + "Suggested Resolution:" + Environment.NewLine
                                    + "For 32-bit machine: Add directory path for the dll to environment variable PATH" + Environment.NewLine
                                    + "For 64-bit machine: Copy the dll to C:\\Windows\\SysWOW64");
                }
            }
        }

        

        private void btnSetLogLevel_Click(object sender, EventArgs e)
        {
            // Exact, case-sensitive match on the combo text; any text not listed, including an
            // empty box, falls back to LOG_LEVEL_DEFAULT.
            if (cmbLogLevel.Text == "TRACE")
                RBA_API.SetDefaultLogLevel(LOG_LEVEL.LOG_LEVEL_TRACE);
            else if (cmbLogLevel.Text == "DEBUG")
                RBA_API.SetDefaultLogLevel(LOG_LEVEL.LOG_LEVEL_DEBUG);
            else if (cmbLogLevel.Text == "ERROR")
                RBA_API.SetDefaultLogLevel(LOG_LEVEL.LOG_LEVEL_ERROR);
            else if (cmbLogLevel.Text == "INFO")
                RBA_API.SetDefaultLogLevel(LOG_LEVEL.LOG_LEVEL_INFO);
            else
                RBA_API.SetDefaultLogLevel(LOG_LEVEL.LOG_LEVEL_DEFAULT);
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            SETTINGS_COMMUNICATION settCommunication = new SETTINGS_COMMUNICATION();

            // Removing the delegate before adding it means repeated Connect clicks leave exactly
            // one registration. Removing a delegate that is not registered does nothing, so the
            // first click is unaffected.
            RBA_API.batterylevelHandler -= new BatteryLevelHandler(batterylevelHandler);
            RBA_API.batterylevelHandler += new BatteryLevelHandler(batterylevelHandler);
            // The battery threshold and the amount-timeout attribute are both set on every connect
            // attempt, before Connect is called, whatever the interface.
            RBA_API.SetBatteryNotifyThreshold(30);
            RBA_API.SetAttribute(ATTRIBUTE_ID.ATTR_ID_AMOUNT_TIMEOUT, "15");

            //Set Communication Timeouts
            string strCommTimeouts = txtCommTimeouts.Text;  //Retrieve the timeout values from the text box

            //Check if the timeout values are valid integers
            foreach (char ch in strCommTimeouts)
            {
                // A single non-digit anywhere replaces the whole value and the text box with
                // "5000"; for example, "3a00" becomes 5000. The loop keeps enumerating the
                // original string after the reassignment, because foreach took that string when
                // the loop began.
                if (!Char.IsDigit(ch))
                {
                    //Default to 5 secs
                    this.Invoke(new MethodInvoker(() => txtCommTimeouts.Text = "5000"));
                    strCommTimeouts = "5000";
                }
            }

            uint commTimeouts;
            // An empty box never enters the digit loop, so it reaches this check unchanged and
            // also falls back to 5000. For example, "" gives 5000 and "2500" gives 2500.
            if (!string.IsNullOrEmpty(strCommTimeouts))
                commTimeouts = Convert.ToUInt32(strCommTimeouts);
            else
                commTimeouts = 5000;

            SETTINGS_COMM_TIMEOUTS timeouts;
            // One value, in milliseconds as the 5000 default shows, is used for the connect,
            // receive and send timeouts alike.
            timeouts.ConnectTimeout = commTimeouts;
            timeouts.ReceiveTimeout = commTimeouts;
            timeouts.SendTimeout = commTimeouts;

            // Timeouts are applied before any Connect call below, so they cover the connection
            // attempt itself.
            RBA_API.SetCommTimeouts(timeouts);      //Function with which communication timeouts are set



            //Check for Communication Type
            if (cmbCommType.Text == "Serial")
            {
                // The interface_id codes used in this method are 1 for serial, 0 for Ethernet, 2
                // for USB HID and 5 for Ethernet SSL.
                settCommunication.interface_id = 1;     //Set to Serial(RS232)

                // Fill in RS232 interface data
                settCommunication.rs232_config.ComPort = cmbCommPort.Text;
                // Baud rate, data bits and stop bits are parsed from the combo text, while parity
                // and flow control pass the combo's SelectedIndex. The item order in those two
                // combos must therefore match the numbering the SDK expects.
                settCommunication.rs232_config.BaudRate = Convert.ToUInt32(cmbBaudRate.Text);
                settCommunication.rs232_config.DataBits = Convert.ToUInt32(cmbByteSize.Text);
                settCommunication.rs232_config.Parity = (uint)cmbParity.SelectedIndex;
                settCommunication.rs232_config.StopBits = Convert.ToUInt32(cmbStopBits.Text);
                settCommunication.rs232_config.FlowControl = (uint)cmbFlowControl.SelectedIndex;

                // Open RBA Connection
                if (RBA_API.Connect(settCommunication) == ERROR_ID.SUCCESS)
                {
                    pinpadLoggerWithTimestamp("Connect call successful");

                    // This lock is applied only on SUCCESS; a failed Connect changes no control
                    // and writes no log line in this branch.
                    this.Invoke(new MethodInvoker(() => gbSerial.Enabled = false));
                    this.Invoke(new MethodInvoker(() => gbEthernet.Enabled = false));
                    this.Invoke(new MethodInvoker(() => gbUSB.Enabled = false));
                    this.Invoke(new MethodInvoker(() => gbCommType.Enabled = false));
                    this.Invoke(new MethodInvoker(() => btnConnect.Enabled = false));
                    this.Invoke(new MethodInvoker(() => btnDisconnect.Enabled = true));
                }
            }
            else if (cmbCommType.Text == "Ethernet")
            {
                // The two check boxes select one of four paths. Neither checked gives a plain
                // client to IP and port. Server mode alone gives a listener whose accepted socket
                // is handed to the SDK. Server mode with SSL does the same and adds the SSL
                // attributes. SSL alone gives an SSL client to IP and port.
                if (!chkSSLEnabled.Checked && !chkServerMode.Checked)
                {
                    // Plain client path: the SDK opens the connection itself from the IP and port
                    // text.
                    settCommunication.interface_id = 0; // Ethernet

                    // Fill in Ethernet interface data
                    settCommunication.ip_config.IP = txtIPAddress.Text;
                    settCommunication.ip_config.Port = txtPortNumber.Text;

                    // Open RBA Connection
                    if (RBA_API.Connect(settCommunication) == ERROR_ID.SUCCESS)
                    {
                        pinpadLoggerWithTimestamp("Connect call successful");

                        this.Invoke(new MethodInvoker(() => gbEthernet.Enabled = false));
                        this.Invoke(new MethodInvoker(() => gbSerial.Enabled = false));
                        this.Invoke(new MethodInvoker(() => gbUSB.Enabled = false));
                        this.Invoke(new MethodInvoker(() => gbCommType.Enabled = false));
                        this.Invoke(new MethodInvoker(() => btnConnect.Enabled = false));
                        this.Invoke(new MethodInvoker(() => btnDisconnect.Enabled = true));
                    }
                }
                else
                {
                    // In server mode the form opens the TCP connection itself and then gives the
                    // SDK the socket to use, instead of letting the SDK dial out.
                    if (chkServerMode.Checked && !chkSSLEnabled.Checked)
                    {
                        // Cleanup any allocated memory
                        if (m_client != null)
                        {
                            // A client and listener left from an earlier server-mode connect are
                            // released first, so a new listener can be started on the address and
                            // port below.
                            m_client.Close();
                            m_client = null;
                        }
                        if (m_server != null)
                        {
                            m_server.Stop();
                            m_server = null;
                        }

                        string listenAddress = txtIPAddress.Text;
                        // The IP text here is the local address to listen on, not the device's
                        // address.
                        int listenPort = Convert.ToInt32(txtPortNumber.Text);
                        try
                        {
                            IPAddress localAddr = IPAddress.Parse(listenAddress);
                            m_server = new TcpListener(localAddr, listenPort);
                            m_server.Start();

                            // AcceptTcpClient on the next line blocks this click handler until a
                            // peer connects, so nothing after it runs until then. Only one
                            // connection is accepted.
                            pinpadLoggerWithTimestamp("WAITING FOR CONNECTION TO " + listenAddress + ":" + listenPort + "\n");

                            // listen for incoming connection and accept request when received
                            m_client = m_server.AcceptTcpClient();

                        }
                        catch (SocketException ex)
                        {
                            // A socket error ends the attempt before Connect is called, so the
                            // connection controls stay enabled.
                            pinpadLoggerWithTimestamp("SocketException: " + ex);
                            return;
                        }

                        // A fresh settings object is used here, so only interface_id and
                        // SocketDescriptor are set when Connect runs.
                        settCommunication = new SETTINGS_COMMUNICATION();
                        settCommunication.interface_id = 0; // Ethernet
                        // The accepted socket's OS handle, cast to int, is what the SDK attaches
                        // to instead of opening its own connection.
                        settCommunication.ip_config.SocketDescriptor = (int)m_client.Client.Handle;     //Set the client's descriptor

                        //Call Connect() to associate the client's descriptor with the rba instance
                        ERROR_ID error = RBA_API.Connect(settCommunication);
                        // The already-connected result is reported apart from other failures. In
                        // both cases the method returns with the controls unlocked.
                        if (error == ERROR_ID.ERR_USER_ALREADY_CONNECTED)
                        {
                            pinpadLoggerWithTimestamp("ALREADY CONNECTED\n");
                            return;
                        }
                        else if (error != ERROR_ID.SUCCESS)
                        {
                            pinpadLoggerWithTimestamp("CONNECT FAILED\n");
                            return;
                        }
                        else
                        {
                            pinpadLoggerWithTimestamp("Connect call successful");

                            this.Invoke(new MethodInvoker(() => gbEthernet.Enabled = false));
                            this.Invoke(new MethodInvoker(() => gbSerial.Enabled = false));
                            this.Invoke(new MethodInvoker(() => gbUSB.Enabled = false));
                            this.Invoke(new MethodInvoker(() => gbCommType.Enabled = false));
                            this.Invoke(new MethodInvoker(() => btnConnect.Enabled = false));
                            this.Invoke(new MethodInvoker(() => btnDisconnect.Enabled = true));
                        }
                    }
                    else if (chkServerMode.Checked && chkSSLEnabled.Checked)
                    {
                        // Cleanup any allocated memory
                        if (m_client != null)
                        {
                            m_client.Close();
                            m_client = null;
                        }
                        // Same release of the earlier client and listener as in the plain server
                        // path, done before listening again.
                        if (m_server != null)
                        {
                            m_server.Stop();
                            m_server = null;
                        }

                        string listenAddress = txtIPAddress.Text;
                        int listenPort = Convert.ToInt32(txtPortNumber.Text);
                        try
                        {
                            IPAddress localAddr = IPAddress.Parse(listenAddress);
                            m_server = new TcpListener(localAddr, listenPort);
                            m_server.Start();

                            // As in the plain server path, this handler blocks on the next accept
                            // until a peer connects.
                            pinpadLoggerWithTimestamp("WAITING FOR CONNECTION TO " + listenAddress + ":" + listenPort + "\n");

                            // listen for incoming connection and accept request when received
                            m_client = m_server.AcceptTcpClient();

                        }
                        catch (SocketException ex)
                        {
                            pinpadLoggerWithTimestamp("SocketException: " + ex);
                            return;
                        }

                        settCommunication = new SETTINGS_COMMUNICATION();
                        // Same hand-over of the accepted socket as the plain server path, but with
                        // interface 5, so the SDK runs SSL over that socket.
                        settCommunication.interface_id = 5; // Ethernet SSL
                        if (m_client != null)
                        {
                            settCommunication.ip_config.SocketDescriptor = (int)m_client.Client.Handle;
                        }

                        // These attributes must be set before Connect, because Connect uses them.
                        // Server mode is switched on and the key and certificate file paths are
                        // taken from the text boxes as typed.
                        RBA_API.SetAttribute(ATTRIBUTE_ID.ATTR_ID_DEVICE_SSL_SERVER_MODE, "Y");
                        RBA_API.SetAttribute(ATTRIBUTE_ID.ATTR_ID_DEVICE_SSL_KEY, txtSSLPrivateKeyFile.Text);
                        RBA_API.SetAttribute(ATTRIBUTE_ID.ATTR_ID_DEVICE_SSL_CERT, txtSSLLocalCertificateFile.Text);
                        // Open RBA Connection
                        ERROR_ID error = RBA_API.Connect(settCommunication);
                        // Result handling matches the plain server path: already connected and
                        // other failures each log and return without locking the controls.
                        if (error == ERROR_ID.ERR_USER_ALREADY_CONNECTED)
                        {
                            pinpadLoggerWithTimestamp("ALREADY CONNECTED\n");
                            return;
                        }
                        else if (error != ERROR_ID.SUCCESS)
                        {
                            pinpadLoggerWithTimestamp("CONNECT FAILED\n");
                            return;
                        }
                        else
                        {
                            this.Invoke(new MethodInvoker(() => pinpadLoggerWithTimestamp("Connect call successful")));

                            this.Invoke(new MethodInvoker(() => gbEthernet.Enabled = false));
                            this.Invoke(new MethodInvoker(() => gbSerial.Enabled = false));
                            this.Invoke(new MethodInvoker(() => gbUSB.Enabled = false));
                            this.Invoke(new MethodInvoker(() => gbCommType.Enabled = false));
                            this.Invoke(new MethodInvoker(() => btnConnect.Enabled = false));
                            this.Invoke(new MethodInvoker(() => btnDisconnect.Enabled = true));
                        }
                    }
                    else
                    {
                        // SSL client path: the SDK connects out to IP and port itself, using the
                        // key and certificate files given in the text boxes.
                        settCommunication.interface_id = 5; // Ethernet SSL
                        settCommunication.ip_config.IP = txtIPAddress.Text;
                        settCommunication.ip_config.Port = txtPortNumber.Text;

                        RBA_API.SetAttribute(ATTRIBUTE_ID.ATTR_ID_DEVICE_SSL_KEY, txtSSLPrivateKeyFile.Text);
                        RBA_API.SetAttribute(ATTRIBUTE_ID.ATTR_ID_DEVICE_SSL_CERT, txtSSLLocalCertificateFile.Text);

                        // Open RBA Connection
                        if (RBA_API.Connect(settCommunication) == ERROR_ID.SUCCESS)
                        {
                            pinpadLoggerWithTimestamp("Connect call successful");

                            this.Invoke(new MethodInvoker(() => gbEthernet.Enabled = false));
                            this.Invoke(new MethodInvoker(() => gbSerial.Enabled = false));
                            this.Invoke(new MethodInvoker(() => gbUSB.Enabled = false));
                            this.Invoke(new MethodInvoker(() => gbCommType.Enabled = false));
                            this.Invoke(new MethodInvoker(() => btnConnect.Enabled = false));
                            this.Invoke(new MethodInvoker(() => btnDisconnect.Enabled = true));
                        }
                    }
                }
            }
            else if (cmbCommType.Text == "USB")
            {
                settCommunication.interface_id = 2;     //Set to USB HID

                // "auto-detect" lets the SDK find the device, and no IDs are set. Any other choice
                // passes explicit product and vendor IDs.
                if (cmbUSBDeviceType.Text == "auto-detect")
                {
                    settCommunication.usbhid_config.autoDetect = 1;
                }
                else
                {
                    // Remove(0, 2) drops a two-character prefix and the rest is parsed as
                    // hexadecimal; for example, "0x1A2B" becomes "1A2B", which is 6699. Each box
                    // must therefore hold at least two characters followed by a hex value that
                    // fits in 16 bits.
                    string usb_pid = txtUSBProductID.Text.Remove(0, 2);
                    string usb_vid = txtUSBVendorID.Text.Remove(0, 2);

                    settCommunication.usbhid_config.product_id = Convert.ToUInt16(usb_pid, 16);
                    settCommunication.usbhid_config.vendor_id = Convert.ToUInt16(usb_vid, 16);
                }

                // Open RBA Connection
                if (RBA_API.Connect(settCommunication) == ERROR_ID.SUCCESS)
                {
                    pinpadLoggerWithTimestamp("Connect call successful");

                    this.Invoke(new MethodInvoker(() => gbEthernet.Enabled = false));
                    this.Invoke(new MethodInvoker(() => gbSerial.Enabled = false));
                    this.Invoke(new MethodInvoker(() => gbUSB.Enabled = false));
                    this.Invoke(new MethodInvoker(() => gbCommType.Enabled = false));
                    this.Invoke(new MethodInvoker(() => btnConnect.Enabled = false));
                    this.Invoke(new MethodInvoker(() => btnDisconnect.Enabled = true));
                }
            }
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            // Delegates to CallDisconnect so the button and any other caller share one disconnect
            // path.
            CallDisconnect();
            
        }

        private void CallDisconnect()
        {
            try
            {
                // Disconnect is attempted only while the status is eCS_CONNECTED; in any other
                // state the method does nothing.
                if (RBA_API.GetConnectionStatus().Equals(CONNECTION_STATUS.eCS_CONNECTED))
                {
                    if (RBA_API.Disconnect() == ERROR_ID.SUCCESS)
                    {
                        pinpadLoggerWithTimestamp("Disconnected");

                        // The controls are unlocked only when Disconnect returns SUCCESS. The
                        // socket cleanup below runs either way.
                        this.Invoke(new MethodInvoker(() => btnConnect.Enabled = true));
                        this.Invoke(new MethodInvoker(() => gbSerial.Enabled = true));
                        this.Invoke(new MethodInvoker(() => gbEthernet.Enabled = true));
                        this.Invoke(new MethodInvoker(() => gbUSB.Enabled = true));
                        this.Invoke(new MethodInvoker(() => gbCommType.Enabled = true));
                        this.Invoke(new MethodInvoker(() => btnDisconnect.Enabled = false));
                    }

                    // Cleanup any allocated memory
                    if (m_client != null)
                    {
                        // In the code shown, m_client is set only from m_server.AcceptTcpClient,
                        // so a non-null client implies a listener that can be stopped. Both are
                        // cleared so the next server-mode connect starts from null.
                        m_client.Close();
                        m_client = null;

                        m_server.Stop();
                        m_server = null;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Source == "RBA_SDK_CS")
                {
                    MessageBox.Show("Exception Occured during Disconnect:" + Environment.NewLine + ex.ToString() + Environment.NewLine
                                    + Environment.NewLine + "Suggested Resolution:" + Environment.NewLine
                                    + "For 32-bit machine: Add directory path for the dll to Environment variable PATH" + Environment.NewLine
                                    + "For 64-bit machine: Copy the dll to C:\\Windows\\SysWOW64");
                }
            }
        }

        private void RBA_SDK_Shutdown()
        {
            try
            {
                // Only a SUCCESS result is logged. As in RBA_SDK_Initialize, only exceptions from
                // the SDK's assembly produce a message box.
                if (RBA_API.Shutdown() == ERROR_ID.SUCCESS)
                {
                    pinpadLoggerWithTimestamp("Shutdown");
                }
            }
            catch (Exception ex)
            {
                if (ex.Source == "RBA_SDK_CS")
                {
                    MessageBox.Show("Exception Occured during Shutdown:" + Environment.NewLine + ex.ToString() + Environment.NewLine
                                    + Environment.NewLine + "Suggested Resolution:" + Environment.NewLine
                                    + "For 32-bit machine: Add directory path for the dll to Environment variable PATH" + Environment.NewLine
                                    + "For 64-bit machine: Copy the dll to C:\\Windows\\SysWOW64");
                }
            }
        }

        private void btnOffline_Click(object sender, EventArgs e)
        {
            MessageOffline();
        }

        private void MessageOffline()
        {
            // Set the message id for ProcessMessage() for P00
            ERROR_ID rc = RBA_API.ProcessMessage(MESSAGE_ID.eM00_VERSION);
            pinpadLoggerWithTimestamp("ProcessMessage 00. " + rc);

        }

        private void btnOnline_Click(object sender, EventArgs e)
        {
            MessageOnline();
        }

        private void MessageOnline()
        {
            // Optional (pass back Host App ID and ParamDownload ID) -
            // Note: Default values (if this step below is skipped) -
            // HostAppID = 0x0000, ParamDownloadsID = 0x0000
            ERROR_ID rc = RBA_API.SetParam(PARAMETER_ID.ePA_HOST_APP_ID, "0000");
            rc = RBA_API.SetParam(PARAMETER_ID.ePA_PARAM_DOWNLOAD_ID, "0000");
            rc = RBA_API.ProcessMessage(MESSAGE_ID.eM01_DEVICE_STATUS);
            pinpadLoggerWithTimestamp("ProcessMessage 01. " + rc);
            pinpadLogger("P01_RES_APPID: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_APP_ID));
            pinpadLogger("P01_RES_PARAMID: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_PARAM_ID));
            string appVersion = RBA_API.GetParam(PARAMETER_ID.ePA_RES_APPLICATION_VERSION);
            // The application version is logged only when the SDK returns a non-empty string for
            // it.
            if(appVersion != "")
            pinpadLogger("P07_RES_APPLICATION_VERSION: " + appVersion);
        }

        private void btnPaymentType_Click(object sender, EventArgs e)
        {
            string paymentType = "";
            string amount = "";
            // The combo and amount text are read through Invoke into locals, so SetPaymentType_04
            // receives plain strings and never touches the controls itself.
            this.Invoke(new MethodInvoker(() => paymentType = cmbPaymentType.Text));
            this.Invoke(new MethodInvoker(() => amount = txtAmount.Text));
            SetPaymentType_04(paymentType,amount);
        }

        private void btnPaymentType_b_Click(object sender, EventArgs e)
        {
            string paymentType = "";
            string amount = "";
            // Same as btnPaymentType_Click, but reads the EMV tab's controls and sends through the
            // same SetPaymentType_04.
            this.Invoke(new MethodInvoker(() => paymentType = cmbPaymentType_emv.Text));
            this.Invoke(new MethodInvoker(() => amount = txtAmount_emv.Text));
            SetPaymentType_04(paymentType, amount);
        }

        private void SetPaymentType_04(string paymentType, string amount)
        {
            // The request fields are set in order (force flag "0", payment type, amount) before
            // message 04 is processed. Their return codes are overwritten, so only the
            // ProcessMessage result is logged.
            ERROR_ID rc = RBA_API.SetParam(PARAMETER_ID.ePA_POINTER_FORCE_PAYMENT_TYPE, "0");
            rc = RBA_API.SetParam(PARAMETER_ID.ePA_POINTER_PAYMENT_TYPE, paymentType);
            rc = RBA_API.SetParam(PARAMETER_ID.ePA_POINTER_AMOUNT, amount);
            rc = RBA_API.ProcessMessage(MESSAGE_ID.eM04_SET_PAYMENT_TYPE);
            pinpadLoggerWithTimestamp("ProcessMessage 04. " + rc);
            // The three response fields are read back after processing, so the log shows what the
            // device reports next to what was sent.
            pinpadLogger("P04_RES_FORCE_PAYMENT_TYPE: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_FORCE_PAYMENT_TYPE));
            pinpadLogger("P04_RES_PAYMENT_TYPE: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_PAYMENT_TYPE));
            pinpadLogger("P04_RES_AMOUNT: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_AMOUNT));
        }

        private void btnUnitDataReq_Click(object sender, EventArgs e)
        {
            // Message 07 needs no request fields. Every line after it reads one response field
            // that ProcessMessage has filled, whether or not rc was SUCCESS.
            ERROR_ID rc = RBA_API.ProcessMessage(MESSAGE_ID.eM07_UNIT_DATA);
            pinpadLoggerWithTimestamp("ProcessMessage 07. " + rc);
            pinpadLogger("P07_RES_MANUFACTURE: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_MANUFACTURE));
            // The device string is kept in a local because it also decides, below, whether the
            // battery fields are read.
            string device_model = RBA_API.GetParam(PARAMETER_ID.ePA_RES_DEVICE);
            pinpadLogger("P07_RES_DEVICE: " + device_model);
            pinpadLogger("P07_RES_UNIT_SERIAL_NUMBER: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_UNIT_SERIAL_NUMBER));
            pinpadLogger("P07_RES_RAM_SIZE: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_RAM_SIZE));
            pinpadLogger("P07_RES_FLASH_SIZE: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_FLASH_SIZE));
            pinpadLogger("P07_RES_DIGITIZER_VERSION: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_DIGITIZER_VERSION));
            pinpadLogger("P07_RES_SECURITY_MODULE_VERSION: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_SECURITY_MODULE_VERSION));
            pinpadLogger("P07_RES_OS_VERSION: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_OS_VERSION));
            pinpadLogger("P07_RES_APPLICATION_VERSION: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_APPLICATION_VERSION));
            pinpadLogger("P07_RES_EFTL_VERSION: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_EFTL_VERSION));
            pinpadLogger("P07_RES_EFTP_VERSION: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_EFTP_VERSION));
            pinpadLogger("P07_RES_MANUFACTURING_SERIAL_NUMBER: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_MFG_SERIAL_NUMBER));
            pinpadLogger("P07_RES_EMV_DC_KERNEL_TYPE: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_EMV_DC_KERNEL_TYPE));
            pinpadLogger("P07_RES_EMV_ENGINE_KERNEL_TYPE: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_EMV_ENGINE_KERNEL_TYPE));
            pinpadLogger("P07_RES_CLESS_DISCOVER_KERNEL_TYPE: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_CLESS_DISCOVER_KERNEL_TYPE));
            pinpadLogger("P07_RES_CLESS_EXPRESSPAY_V3_KERNEL_TYPE: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_CLESS_EXPRESSPAY_V3_KERNEL_TYPE));
            pinpadLogger("P07_RES_CLESS_EXPRESSPAY_V2_KERNEL_TYPE: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_CLESS_EXPRESSPAY_V2_KERNEL_TYPE));
            pinpadLogger("P07_RES_CLESS_PAYPASS_V3_KERNEL_TYPE: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_CLESS_PAYPASS_V3_KERNEL_TYPE));
            pinpadLogger("P07_RES_CLESS_PAYPASS_V3_APP_TYPE: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_CLESS_PAYPASS_V3_APP_TYPE));
            pinpadLogger("P07_RES_CLESS_VISA_PAYWAVE_KERNEL_TYPE: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_CLESS_VISA_PAYWAVE_KERNEL_TYPE));
            pinpadLogger("P07_RES_CLESS_INTERAC_KERNEL_TYPE: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_CLESS_INTERAC_KERNEL_TYPE));
            // The battery level and charge-status fields are read only when the device string
            // exactly matches this one model name.
            if (device_model == "iMP350")
            {
                pinpadLogger("P07_RES_MOB_DEV_BATTERY_LEVEL: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_MOB_DEV_BATTERY_LEVEL));
				pinpadLogger("P07_RES_MOB_DEV_BATTERY_CHRG_STAT: " + RBA_API.GetParam(PARAMETER_ID.ePA_RES_MOB_DEV_BATTERY_CHRG_STAT));
            }
        }
    }
}

/*
 * Builds pinpad requests from the form's controls and sends them through RBA_API, grouped by
 * message number from 33 to 87. Most handlers follow one sequence: set or add the request
 * parameters, call ProcessMessage for the message ID, log the returned ERROR_ID, then read reply
 * fields with GetParam. The menu (35) and screen-variable (70) features create controls at run
 * time inside panels, and their send handlers read those controls back by type and by the order
 * they were added. Configuration writes first process M00_OFFLINE. Multi-part replies are read in
 * loops: EMV tags until none are left, and file blocks until the reported total is reached.
 */
using System;
using System.Windows.Forms;
using System.IO;
using RBA_SDK;
using System.Text;
using System.Linq;

namespace RBASDKSampleApp
{
    public partial class frmMain : Form
    {
        #region GetEMVTagData M33_10
        /// <summary>
        /// Sends a 33.10 request for the command type and tag name typed on the form, then logs
        /// every tag returned. The fixed required values are set first so they are in place before
        /// ProcessMessage runs.
        /// </summary>
        private void GetEMVTagData()
        {
            //Required Parameters
            ERROR_ID eRetVal = RBA_API.SetParam(PARAMETER_ID.P33_10_EMV_REQUEST_TYPE, "00");
            eRetVal = RBA_API.SetParam(PARAMETER_ID.P33_10_EMV_APPLICATION, "0");
            eRetVal = RBA_API.SetParam(PARAMETER_ID.P33_10_EMV_CHIP_VERIFY, "0");

            //Requested Parameters
            eRetVal = RBA_API.SetParam(PARAMETER_ID.P33_10_EMV_COMMAND_TYPE, cmbGetEMVDataCommandType.Text);
            eRetVal = RBA_API.SetParam(PARAMETER_ID.P33_10_EMV_LIST_TAG_NAME, txtGetEMVDataTagName.Text);
            // The reply tags are read from the M33_10_REQ ID, the same ID used to send, not from a
            // separate response ID.
            eRetVal = RBA_API.ProcessMessage(MESSAGE_ID.M33_10_REQ);
            pinpadLoggerWithTimestamp("ProcessMessage 33.10 " + eRetVal);

            // Tags are only read when the send reports SUCCESS; any other result is logged above
            // and the method returns with nothing else done.
            if (eRetVal == ERROR_ID.SUCCESS)
            {
                pinpadLogger("M33_10_EMV_GET_DATA: ");
                // This single-byte array is only a starting value, because GetTagParam always
                // replaces it through its out parameter before it is logged.
                byte[] TagData = { 0 };
                // Reads one tag per pass. The loop ends only when GetTagParamLen returns zero or a
                // negative value, so the read sequence itself has to run out of tags for the
                // method to return.
                while (true)
                {
                    int getTagParamLen = RBA_API.GetTagParamLen(MESSAGE_ID.M33_10_REQ);

                    if (getTagParamLen > 0)
                    {
                        // The returned int is the tag ID and is logged in uppercase hex. The bytes
                        // go through ByteArrayToString, which gives lowercase hex, so one log line
                        // can show both cases.
                        int TagID = RBA_API.GetTagParam(MESSAGE_ID.M33_10_REQ, out TagData);
                        pinpadLogger("TAG ID = " + TagID.ToString("X") + " Tag Param Length = " + getTagParamLen + " TagData = " + ByteArrayToString(TagData));
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Turns bytes into lowercase hex with two characters per byte and no separators. For
        /// example, { 0x9F, 0x02 } gives "9f02", and an empty array gives "".
        /// </summary>
        private string ByteArrayToString(byte[] data)
        {
            // The capacity is set to two characters per byte, which is exactly the length of the
            // output, so the builder never has to grow.
            StringBuilder sb = new StringBuilder(data.Length * 2);

            foreach (byte b in data)
            {
                sb.AppendFormat("{0:x2}", b);
            }

            return (sb.ToString());
        }
        #endregion


        #region SelectAppEmpty
        /// <summary>
        /// Displayed only when AID is zero candidate
        /// Resolves selecting 'Empty' and 'multiple items in candidate list'
        /// </summary>
        private void chkEmptyResponse_3311_CheckedChanged(object sender, EventArgs e)
        {
            // The candidate list is disabled while the empty response is checked, because
            // btnExtAIDSelection_3311_Click ignores the list selection in that case.
            if (chkEmptyResponse_3311.Checked == true)
            {
                lstboxCandidateList.Enabled = false;
            }
            else
            {
                lstboxCandidateList.Enabled = true;
            }
        }

        /// <summary>
        /// M33_12_EXT_APP_SEL_REQ - Request to Select AID
        /// </summary>
        private void btnExtAIDSelection_3311_Click(object sender, EventArgs e)
        {
            //Required Parameters
            ERROR_ID eRetVal = RBA_API.SetParam(PARAMETER_ID.P33_12_EXT_APP_TRN_TYPE, "00");
            // These required fields are set before any AID tags are added, and the selection-type
            // field is set after the tags are counted.
            eRetVal = RBA_API.SetParam(PARAMETER_ID.P33_12_EXT_APP_SEL_REQ_STATE, "0");
            eRetVal = RBA_API.SetParam(PARAMETER_ID.P33_12_EXT_APP_ITEM_SEL_SUPPRTED, "0");

            // AIDs are only added when an empty response is not requested. Otherwise the 33.12
            // request goes out with no application identifier tags.
            if (chkEmptyResponse_3311.Checked == false)
            {
                // Counts the AID tags added so the selection type can be chosen from that count.
                int i = 0;
                foreach (Object obj in lstboxCandidateList.SelectedItems)     //Multiple items can be selected in list box
                {
                    // Each selected list entry is turned from its display text into bytes and
                    // added as its own identifier tag. Selecting two entries adds two tags and
                    // leaves i at 2.
                    byte[] AID = StringToByteArray(obj.ToString());
                    eRetVal = RBA_API.AddTagParam(MESSAGE_ID.M33_12_REQ, (int)TagParam_ID.P33_12_APP_IDENTIFIER, AID);
                    i++;
                }

                // Only a count above one selects "0". With exactly one entry selected, or with
                // none selected while the checkbox is clear, i is 1 or 0 and "1" is sent.
                if (i > 1)
                {
                    eRetVal = RBA_API.SetParam(PARAMETER_ID.P33_12_EXT_APP_MULTIPLE_APP_SEL_TYPE, "0");  //cardholder selected because more than 1 TLV present
                }
                else
                {
                    eRetVal = RBA_API.SetParam(PARAMETER_ID.P33_12_EXT_APP_MULTIPLE_APP_SEL_TYPE, "1");  //selected by system
                }
            }
            else
            {
                eRetVal = RBA_API.SetParam(PARAMETER_ID.P33_12_EXT_APP_MULTIPLE_APP_SEL_TYPE, "0");  //cardholder selected because no TLVs present
            }

            //Send Message 33.12 to PinPad
            eRetVal = RBA_API.ProcessMessage(MESSAGE_ID.M33_12_REQ);
            pinpadLoggerWithTimestamp("ProcessMessage 33.12 " + eRetVal);
        }

        #endregion

        #region Message_34

        /// <summary>
        /// Passes the combo box text straight through as the 34 flag, so whatever text is in the
        /// box is what gets sent.
        /// </summary>
        private void btnSaveRestoreState_Click(object sender, EventArgs e)
        {
            SaveRestore_34(cmbSaveRestoreState.Text);
        }

        /// <summary>
        /// Sends a 34 request with the single save/restore flag. It neither logs nor checks the
        /// result, unlike most other senders in this class.
        /// </summary>
        private void SaveRestore_34(string param)
        {
            RBA_API.SetParam(PARAMETER_ID.P34_SAVE_RESTORE_FLAG, param);
            RBA_API.ProcessMessage(MESSAGE_ID.M34_REQ);
        }

        #endregion

        #region Message_35
        /// <summary>
        /// Sends a 35 menu request: form name, prompt and selected index from fixed text boxes,
        /// then one menu item for each text box created by btnAddMenuItem_Click.
        /// </summary>
        private void btnMenuMessage_35_Click(object sender, EventArgs e)
        {
            ERROR_ID Result = RBA_API.SetParam(PARAMETER_ID.P35_MENU_FORM_NAME, txtMenuFormName_35.Text);
            Result = RBA_API.SetParam(PARAMETER_ID.P35_MENU_PROMPT, txtMenuPrompt_35.Text);
            Result = RBA_API.SetParam(PARAMETER_ID.P35_MENU_SELECTED_ITEM_INDEX, txtMenuSelectedIndex_35.Text);

            if (panelMenuMessage.Controls.Count > 0)
            {
                // Only the TextBoxes in the panel become items, so the "Item n" labels are
                // skipped. They are taken in the order they were added, so item order on the
                // device follows the order they were created. An empty panel adds no items.
                for (int i = 0; i < panelMenuMessage.Controls.OfType<TextBox>().ToList().Count; i++)
                {
                    // AddParam is used so that each text box appends another P35_MENU_ITEM value
                    // and does not replace the one before it.
                    Result = RBA_API.AddParam(PARAMETER_ID.P35_MENU_ITEM, panelMenuMessage.Controls.OfType<TextBox>().ToList()[i].Text);
                }
            }
            Result = RBA_API.ProcessMessage(MESSAGE_ID.M35_REQ);
            pinpadLoggerWithTimestamp("ProcessMessage 35. " + Result);
        }

        /// <summary>
        /// Adds one label and text box pair to the menu panel. Pairs are limited to 28, laid out as
        /// four columns of seven rows.
        /// </summary>
        private void btnAddMenuItem_Click(object sender, EventArgs e)
        {
            if (panelMenuMessage.Controls.OfType<Label>().ToList().Count < 28)
            {
                Label label = new Label();
                // The current label count is the zero-based slot of the new pair. The column comes
                // from the slot range (0–6, 7–13, 14–20, 21–27), and the row is slot % 7. For
                // example, slot 9 puts the label at x 120 and y 25*2+2 = 52.
                int position = panelMenuMessage.Controls.OfType<Label>().ToList().Count;
                if (position > 6 && position < 14)
                {
                    label.Location = new System.Drawing.Point(120, 25 * (position % 7) + 2);
                }
                else if (position > 13 && position < 21)
                {
                    label.Location = new System.Drawing.Point(245, 25 * (position % 7) + 2);
                }
                else if (position > 20)
                {
                    label.Location = new System.Drawing.Point(370, 25 * (position % 7) + 2);
                }
                else
                {
                    label.Location = new System.Drawing.Point(0, 25 * (position % 7) + 2);
                }
                label.Size = new System.Drawing.Size(42, 20);
                // Names and captions are one-based, so slot 9 becomes lblMenuMessage10 with the
                // text "Item 10".
                label.Name = "lblMenuMessage" + (position + 1);
                label.Text = "Item " + (position + 1);

                panelMenuMessage.Controls.Add(label);

                TextBox textBox = new TextBox();
                // Text boxes are counted on their own, so this gives the same slot as the label
                // even though the label was just added. Slot 9 puts the box at x 165 and y 50,
                // beside its label.
                position = panelMenuMessage.Controls.OfType<TextBox>().ToList().Count;
                if (position > 6 && position < 14)
                {
                    textBox.Location = new System.Drawing.Point(165, 25 * (position % 7));
                }
                else if (position > 13 && position < 21)
                {
                    textBox.Location = new System.Drawing.Point(290, 25 * (position % 7));
                }
                else if (position > 20)
                {
                    textBox.Location = new System.Drawing.Point(415, 25 * (position % 7));
                }
                else
                {
                    textBox.Location = new System.Drawing.Point(40, 25 * (position % 7));
                }
                textBox.Size = new System.Drawing.Size(80, 20);
                textBox.Name = "txtMenuItem" + (position + 1);
                // The default text is "Item n", the same as the label, and it is sent as the menu
                // item if the user leaves it unchanged.
                textBox.Text = "Item " + (position + 1);

                panelMenuMessage.Controls.Add(textBox);
            }
        }

        private void btnClearAllMenuItem_Click(object sender, EventArgs e)
        {
            // Removes every label and text box, so both counts go back to zero and the next added
            // item starts again at slot 0 in the first column.
            panelMenuMessage.Controls.Clear();
        }
        #endregion

        #region Card Read Request M41

        /// <summary>
        /// Sends a 41 card read request with the parse flag and the MSR, contactless and smart card
        /// flags exactly as the combo boxes show them.
        /// </summary>
        private void btnCardRead41_Click(object sender, EventArgs e)
        {
            ERROR_ID Result = RBA_API.SetParam(PARAMETER_ID.P41_PARSE_DATA_FLAG, cmbParseFlag41.Text);
            Result = RBA_API.SetParam(PARAMETER_ID.P41_MSR_TRACKS_FLAG, cmbMSRFlag41.Text);
            Result = RBA_API.SetParam(PARAMETER_ID.P41_CLESS_FLAG, cmbClessFlag41.Text);
            Result = RBA_API.SetParam(PARAMETER_ID.P41_SMC_FLAG, cmbSMCFlag41.Text);
            Result = RBA_API.ProcessMessage(MESSAGE_ID.M41_REQ);
            pinpadLoggerWithTimestamp("ProcessMessage 41. " + Result);
        }
        #endregion

        #region TerminalDiscoveryMessage M58

        private void btnTerminalDiscoveryMsg_Click(object sender, EventArgs e)
        {
            // The interface selection is always "0" here. This handler reads no reply fields; the
            // P58_RES_ values are read in get58ResponseData.
            RBA_API.SetParam(PARAMETER_ID.P58_INTERFACE_SELECT, "0");
            RBA_API.ProcessMessage(MESSAGE_ID.M58_REQ);
        }

        private void get58ResponseData()
        {
            // When called from a thread other than the UI thread, the method runs itself again on
            // the UI thread through Invoke, which waits for that run to finish. Only that run logs
            // and updates the form.
            if (InvokeRequired)
            {
                TerminalDiscoveryCallback d = new TerminalDiscoveryCallback(get58ResponseData);
                Invoke(d);
            }
            else
            {
                pinpadLoggerWithTimestamp("Unsolicited message: 58.");
                pinpadLogger("Serial Number: " + RBA_API.GetParam(PARAMETER_ID.P58_RES_SERIAL_NUMBER));
                pinpadLogger("MAC ADDRESS: " + RBA_API.GetParam(PARAMETER_ID.P58_RES_MAC_ADDRESS));

                // The IP address is kept in a local so the same value is logged and copied into
                // txtIPAddress.
                string ipAddress = RBA_API.GetParam(PARAMETER_ID.P58_RES_IP_ADDRESS);
                pinpadLogger("IP ADDRESS: " + ipAddress);
                // This runs on the UI thread already, so Invoke runs the delegate right away. The
                // IP text box is updated with the value just read.
                this.Invoke(new MethodInvoker(delegate()
                {
                    txtIPAddress.Text = ipAddress;
                }));
            }
        }
        #endregion

        #region Message_60
        /// <summary>
        /// Writes configuration with a 60 request, either a single group/index/data entry from the
        /// text boxes or many entries read from config.txt. The device is put offline first, and
        /// the status is read after sending.
        /// </summary>
        private void btnWriteConfiguration_Click(object sender, EventArgs e)
        {
            ERROR_ID Result = RBA_API.ProcessMessage(MESSAGE_ID.M00_OFFLINE);
            // Single-entry mode uses SetParam, which sets one value per field. File mode uses
            // AddParam so that each line adds another group, index and data set.
            if (!chkConfigFile_60.Checked)
            {
                Result = RBA_API.SetParam(PARAMETER_ID.P60_GROUP_NUMBER, txtConfGroupNumber.Text);
                Result = RBA_API.SetParam(PARAMETER_ID.P60_INDEX_NUMBER, txtConfIndexNumber.Text);
                Result = RBA_API.SetParam(PARAMETER_ID.P60_DATA, txtConfData.Text);
            }
            else
            {
                try
                {
                    //File should be present in bin folder
                    string line;
                    string[] words = new string[3];
                    // The file is looked up in the application's startup folder, the same path
                    // that btnOpenConfigFile_60_Click opens.
                    string filename = Path.Combine(Application.StartupPath, "config.txt");
                    using (StreamReader sr = new StreamReader(filename))
                    {
                        while ((line = sr.ReadLine()) != null)
                        {
                            //First three words in each line are Group,Index and Data
                            words = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            Result = RBA_API.AddParam(PARAMETER_ID.P60_GROUP_NUMBER, words[0]);
                            Result = RBA_API.AddParam(PARAMETER_ID.P60_INDEX_NUMBER, words[1]);
                            Result = RBA_API.AddParam(PARAMETER_ID.P60_DATA, words[2]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A missing file is told apart from other errors by looking for the exception
                    // type name in the exception text.
                    if (ex.ToString().Contains("FileNotFoundException"))
                    {
                        MessageBox.Show("File(config.txt) not found");
                    }
                    else
                    {
                        MessageBox.Show("Check the format of the file " + Environment.NewLine
                            + "The format should be: " + Environment.NewLine
                            + "groupNumber<space>IndexNumber<space>Data<line feed> " + Environment.NewLine
                            + "with no extra empty lines" + Environment.NewLine
                            + Environment.NewLine
                            + "Exception: " + ex.ToString());
                    }
                }
            }
            // This runs after the try block whether or not reading the file worked. Any parameters
            // added before a failure are still sent.
            Result = RBA_API.ProcessMessage(MESSAGE_ID.M60_REQ);
            pinpadLoggerWithTimestamp("ProcessMessage 60. " + Result);
            string resultStatus = RBA_API.GetParam(PARAMETER_ID.P60_STATUS);
            pinpadLogger("P60_RES_STATUS: " + resultStatus);
        }

        /// <summary>
        /// Sends a fixed 60 write using the same offline-then-write order as
        /// btnWriteConfiguration_Click. It uses SetParam, so it sends one setting.
        /// </summary>
        private void EnableEMV()
        {
            ERROR_ID eRetVal = RBA_API.ProcessMessage(MESSAGE_ID.M00_OFFLINE);
            eRetVal = RBA_API.SetParam(PARAMETER_ID.P60_GROUP_NUMBER, "0019");      //EMV Functions
            eRetVal = RBA_API.SetParam(PARAMETER_ID.P60_INDEX_NUMBER, "0001");      //Disable/enable EMV Functions
            eRetVal = RBA_API.SetParam(PARAMETER_ID.P60_DATA, "1");                 //Enables the EMV Functions

            eRetVal = RBA_API.ProcessMessage(MESSAGE_ID.M60_REQ);
            pinpadLoggerWithTimestamp("ProcessMessage 60. " + eRetVal);
            string resultStatus = RBA_API.GetParam(PARAMETER_ID.P60_STATUS);
            pinpadLogger("P60_RES_STATUS: " + resultStatus);
        }

        private void btnOpenConfigFile_60_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens config.txt with whatever program the system has set for that file type.
                // Any failure, not only a missing file, shows the not-found message together with
                // the exception.
                System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, "config.txt"));
            }
            catch (Exception ex)
            {
                MessageBox.Show("File(config.txt) not found. Exception: " + ex);
            }
        }

        #endregion

        #region Message_61

        private void btnReadConfiguration_Click(object sender, EventArgs e)
        {
            string groupNumber = txtConfGroupNumber.Text;
            string indexNumber = txtConfIndexNumber.Text;
            // The data returned by readConfiguration is not used here; the value is only logged.
            readConfiguration(groupNumber, indexNumber);
        }

        //Read Message 61
        private string readConfiguration(string Group, string Index)
        {
            // Sends a 61 read for one group and index, logs the status and reply fields, and
            // returns the data field. The Group and Index arguments are overwritten with the group
            // and index read back from the reply before they are logged.
            ERROR_ID Result = RBA_API.SetParam(PARAMETER_ID.P61_GROUP_NUMBER, Group);
            Result = RBA_API.SetParam(PARAMETER_ID.P61_INDEX_NUMBER, Index);
            Result = RBA_API.ProcessMessage(MESSAGE_ID.M61_REQ);
            pinpadLoggerWithTimestamp("ProcessMessage 61. " + Result);
            pinpadLogger("Status: " + RBA_API.GetParam(PARAMETER_ID.P61_STATUS));

            Group = RBA_API.GetParam(PARAMETER_ID.P61_RES_GROUP_NUMBER);
            Index = RBA_API.GetParam(PARAMETER_ID.P61_RES_INDEX_NUMBER);
            string data = RBA_API.GetParam(PARAMETER_ID.P61_RES_DATA);
            pinpadLogger("Group#: " + Group + ", Index#: " + Index + ", Data: " + data);
            return data;
        }
        #endregion


        #region Message_62
        private void btnFileWriteRequest_Click(object sender, EventArgs e)
        {
            // Only the file name part of the chosen path is sent as the download name. For
            // example, "C:\files\form.K3Z" gives "form.K3Z", while P62_NAME below gets the full
            // path.
            string download_name = Path.GetFileName(txtFileName.Text);
            ERROR_ID Result = RBA_API.SetParam(PARAMETER_ID.P62_TIMEOUT, "0");
            Result = RBA_API.SetParam(PARAMETER_ID.P62_RETRY_COUNT, "8");

            // If neither download radio button is checked, this call does not set P62_APP_FILE.
            if (rdbDownloadFile.Checked)
            {
                Result = RBA_API.SetParam(PARAMETER_ID.P62_APP_FILE, "1");
            }
            else if (rdbDownloadPackage.Checked)
            {
                Result = RBA_API.SetParam(PARAMETER_ID.P62_APP_FILE, "0");
            }

            if (chkFastDownload.Checked)
            {
                Result = RBA_API.SetParam(PARAMETER_ID.P62_SEGMENTS_PER_PACKET, "1");
            }
            else
            {
                Result = RBA_API.SetParam(PARAMETER_ID.P62_SEGMENTS_PER_PACKET, "0");
            }
            //Message 62
            Result = RBA_API.SetParam(PARAMETER_ID.P62_NAME, txtFileName.Text);
            Result = RBA_API.SetParam(PARAMETER_ID.P62_DOWNLOAD_NAME, download_name);
            Result = RBA_API.SetParam(PARAMETER_ID.P62_LAST_PACKET_TIMEOUT, txtLastPacketTimeout.Text);
            // ProcessMessage runs on the UI thread, so the wait cursor stays on for the whole
            // transfer and the form does not respond until it returns.
            this.Cursor = Cursors.WaitCursor;
            Result = RBA_API.ProcessMessage(MESSAGE_ID.M62_REQ);
            this.Cursor = Cursors.Default;
            pinpadLoggerWithTimestamp("ProcessMessage 62. " + Result);

            // The status and file length are read after sending and only logged, with no check on
            // the ERROR_ID or the status.
            string resultStatus = RBA_API.GetParam(PARAMETER_ID.P62_RES_STATUS);
            string fileSize = RBA_API.GetParam(PARAMETER_ID.P62_RES_FILE_LENGTH);
            pinpadLogger("P62_RES_STATUS " + resultStatus);
            pinpadLogger("P62_RES_FILE_LENGTH " + fileSize);
        }

        private void btnBrowseFile_Click(object sender, EventArgs e)
        {
            // The first filter entry has an empty description and lists the supported file
            // extensions; the second entry shows all files.
            OpenFileDialog fdl = new OpenFileDialog();
            fdl.Filter = "|*.K3Z;*.TGZ;*.PGZ;*.OGZ;*.PNG;*.JPG;*.BMP;*.GIF;*.MP4;*.XML|All files(*.*)|*.*";
            // The dialog result is not checked. On cancel the FileName is empty, GetExtension
            // returns "", and the else branch chooses single-file download.
            fdl.ShowDialog();
            txtFileName.Text = fdl.FileName;

            // Only a .ogz extension, in any case, selects package download and hides the manual
            // reset button. Every other extension selects single-file download and shows it.
            if (Path.GetExtension(fdl.FileName).ToLower() == ".ogz")
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    rdbDownloadPackage.Checked = true;
                    btnManualreset.Visible = false;
                });
            }
            else
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    rdbDownloadFile.Checked = true;
                    btnManualreset.Visible = true;
                });
            }
        }

        #endregion

        #region Message_65

        private void btnRetrieveFileContents_65_Click(object sender, EventArgs e)
        {
            string messageType;
            string dataFormat;
            string filename = txtFilename_65.Text;

            // Both radio pairs map to "0" or "1". Note that messageType is passed to RetrieveFile,
            // but RetrieveFile never sets it as a parameter.
            if (rbMessageType0.Checked)
            {
                messageType = "0";
            }
            else
            {
                messageType = "1";
            }


            if (rbDataFormat0.Checked)
            {
                dataFormat = "0";
            }
            else
            {
                dataFormat = "1";
            }

            RetrieveFile(messageType, dataFormat, filename);
        }

        /// <summary>
        /// Reads a file from the device with 65 requests, joins the text of every block in order,
        /// and writes it to the startup folder. The first request marks the first block, and each
        /// later request asks for the next one.
        /// </summary>
        private void RetrieveFile(string messageType, string dataFormat, string filename)
        {
            int totalblocks;
            string fileContent = "";
            ERROR_ID eRetVal = RBA_API.SetParam(PARAMETER_ID.P65_FIRST_BLOCK, "1");
            eRetVal = RBA_API.SetParam(PARAMETER_ID.P65_RETREIVAL_FORMAT, dataFormat);
            eRetVal = RBA_API.SetParam(PARAMETER_ID.P65_FILE_NAME, filename);
            eRetVal = RBA_API.ProcessMessage(MESSAGE_ID.M65_REQ);
            pinpadLoggerWithTimestamp("ProcessMessage 65. " + eRetVal);
            string result = RBA_API.GetParam(PARAMETER_ID.P65_RESULT);
            pinpadLogger("P65_RES_RESULT: " + result);
            // Only result "0" goes on to read blocks. "1" and "2" log their own messages, and any
            // other value logs the format change error.
            if (result == "0")
            {
                // The total block count comes from the first reply and is parsed as an int. It
                // sets how many more requests follow.
                totalblocks = Convert.ToInt32(RBA_API.GetParam(PARAMETER_ID.P65_RES_TOTAL_BLOCKS));
                pinpadLogger("Total number of blocks: " + totalblocks);
                pinpadLogger("CRC: " + RBA_API.GetParam(PARAMETER_ID.P65_RES_CRC));
                pinpadLogger("Data type: " + RBA_API.GetParam(PARAMETER_ID.P65_RES_DATA_TYPE));
                pinpadLogger("# of blocks downloaded: " + RBA_API.GetParam(PARAMETER_ID.P65_RES_CURRENT_BLOCKS));
                string ResData = RBA_API.GetParam(PARAMETER_ID.P65_RES_DATA);
                fileContent = fileContent + ResData;
                // For a total of 3, the loop sends two more requests with P65_FIRST_BLOCK "0", for
                // i equal to 1 and 2. A total of 0 or 1 sends none.
                if (totalblocks > 1)
                {
                    for (int i = 1; i < totalblocks; i++)
                    {
                        // The format and file name are set again before each follow-up request,
                        // together with the first-block flag.
                        eRetVal = RBA_API.SetParam(PARAMETER_ID.P65_FIRST_BLOCK, "0");
                        eRetVal = RBA_API.SetParam(PARAMETER_ID.P65_RETREIVAL_FORMAT, dataFormat);
                        eRetVal = RBA_API.SetParam(PARAMETER_ID.P65_FILE_NAME, filename);
                        eRetVal = RBA_API.ProcessMessage(MESSAGE_ID.M65_REQ);
                        result = RBA_API.GetParam(PARAMETER_ID.P65_RESULT);
                        // A block is appended only when its reply result is "0". A failed block is
                        // skipped and the loop still runs for its full count.
                        if (result == "0")
                        {
                            pinpadLogger("# of blocks downloaded: " + RBA_API.GetParam(PARAMETER_ID.P65_RES_CURRENT_BLOCKS));
                            ResData = RBA_API.GetParam(PARAMETER_ID.P65_RES_DATA);
                            fileContent = fileContent + ResData;
                        }
                    }
                }

                try
                {
                    // The local file uses only the file name part of the device path.
                    // File.CreateText replaces any existing file with that name.
                    using (StreamWriter sw = File.CreateText(Path.Combine(Application.StartupPath, Path.GetFileName(filename))))
                    {
                        sw.Write(fileContent);
                        sw.Close();
                        pinpadLogger("File successfully created: " + Path.Combine(Application.StartupPath, Path.GetFileName(filename)));
                    }
                }
                catch (Exception ex)
                {
                    pinpadLogger("Exception:" + ex);
                }

            }
            else if (result == "1")
            {
                pinpadLogger("File not found: " + filename);
            }
            else if (result == "2")
            {
                pinpadLogger("Error while converting original data to Base64 format");
            }
            else
            {
                pinpadLogger("Format change error");
            }
        }
        #endregion


        #region Message_70
        private void btnUpdateScreen_Click(object sender, EventArgs e)
        {
            if (panelUpdateScreen.Controls.Count > 0)
            {
                // Each child Panel is one variable set created by btnAddDynamicText_70_Click. Its
                // controls are read by position in the order they were added.
                for (int i = 0; i < panelUpdateScreen.Controls.OfType<Panel>().ToList().Count; i++)
                {
                    Panel panel = panelUpdateScreen.Controls.OfType<Panel>().ToList()[i];
                    ERROR_ID Result;
                    // The first RadioButton in the panel is the "T" button, because it was added
                    // before "B". When "T" is checked the operation is "T"; otherwise it is "B".
                    if (panel.Controls.OfType<RadioButton>().ToList()[0].Checked)
                    {
                        Result = RBA_API.AddParam(PARAMETER_ID.P70_VAR_ASSIGNMENT_OPERATION, "T");
                        // Text box 0 is the variable name and text box 1 is the value, following
                        // the order textboxVariable and textboxValue were added to the panel.
                        Result = RBA_API.AddParam(PARAMETER_ID.P70_VARIABLE, panel.Controls.OfType<TextBox>().ToList()[0].Text);
                        Result = RBA_API.AddParam(PARAMETER_ID.P70_VALUE, panel.Controls.OfType<TextBox>().ToList()[1].Text);

                    }
                    else
                    {
                        Result = RBA_API.AddParam(PARAMETER_ID.P70_VAR_ASSIGNMENT_OPERATION, "B");
                        Result = RBA_API.AddParam(PARAMETER_ID.P70_VARIABLE, panel.Controls.OfType<TextBox>().ToList()[0].Text);
                        Result = RBA_API.AddParam(PARAMETER_ID.P70_VALUE, panel.Controls.OfType<TextBox>().ToList()[1].Text);
                    }
                }
                // The request is only sent when the outer panel has child controls. With all sets
                // cleared, nothing is sent.
                ERROR_ID result = RBA_API.ProcessMessage(MESSAGE_ID.M70_REQ);
                pinpadLoggerWithTimestamp("ProcessMessage 70. " + result);
            }
        }

        private void btnAddDynamicText_70_Click(object sender, EventArgs e)
        {
            // Up to nine variable panels are allowed, in three columns of three. The column comes
            // from position ranges 0–2, 3–5 and 6–8, and the row is position % 3. For example,
            // position 4 goes to x 172, y 66*1+6 = 72.
            int position = panelUpdateScreen.Controls.OfType<Panel>().ToList().Count;
            if (position < 9)
            {
                Panel panel = new Panel();
                panel.BorderStyle = BorderStyle.FixedSingle;
                if (position > 2 && position < 6)
                {
                    panel.Location = new System.Drawing.Point(172, 66 * (position % 3) + 6);
                }
                else if (position > 5 && position < 9)
                {
                    panel.Location = new System.Drawing.Point(344, 66 * (position % 3) + 6);
                }
                else
                {
                    panel.Location = new System.Drawing.Point(0, 66 * (position % 3) + 6);
                }
                panel.Size = new System.Drawing.Size(170, 65);

                Label labelVariable = new Label();
                labelVariable.Location = new System.Drawing.Point(0, 4);
                labelVariable.Size = new System.Drawing.Size(58, 13);
                labelVariable.Name = "lblVariable" + (position + 1);
                labelVariable.Text = "Variable " + (position + 1) + ":";

                TextBox textboxVariable = new TextBox();
                textboxVariable.Location = new System.Drawing.Point(55, 2);
                textboxVariable.Size = new System.Drawing.Size(110, 13);
                textboxVariable.Name = "txtVariable" + (position + 1);
                textboxVariable.Text = "VARIABLE" + (position + 1);

                Label labelValue = new Label();
                labelValue.Location = new System.Drawing.Point(0, 24);
                labelValue.Size = new System.Drawing.Size(58, 13);
                labelValue.Name = "lblValue" + (position + 1);
                labelValue.Text = "Value " + (position + 1) + ":";

                TextBox textboxValue = new TextBox();
                textboxValue.Location = new System.Drawing.Point(55, 22);
                textboxValue.Size = new System.Drawing.Size(110, 13);
                textboxValue.Name = "txtValue" + (position + 1);
                textboxValue.Text = "VALUE" + (position + 1);

                // "T" starts checked, so a new set uses the "T" operation until "B" is chosen.
                RadioButton radioButtonT = new RadioButton();
                radioButtonT.Location = new System.Drawing.Point(5, 42);
                radioButtonT.Size = new System.Drawing.Size(30, 15);
                radioButtonT.Name = "rbT" + (position + 1);
                radioButtonT.Text = "T";
                radioButtonT.Checked = true;

                RadioButton radioButtonB = new RadioButton();
                radioButtonB.Location = new System.Drawing.Point(40, 42);
                radioButtonB.Size = new System.Drawing.Size(30, 15);
                radioButtonB.Name = "rbB" + (position + 1);
                radioButtonB.Text = "B";
                radioButtonB.Checked = false;

                panelUpdateScreen.Name = "panelUpdateScreen" + (position + 1);
                panel.Controls.Add(labelVariable);
                panel.Controls.Add(labelValue);
                panel.Controls.Add(textboxVariable);
                // btnUpdateScreen_Click depends on this add order: the "T" radio before "B", and
                // the variable text box before the value text box.
                panel.Controls.Add(radioButtonT);
                panel.Controls.Add(radioButtonB);
                panel.Controls.Add(textboxValue);
                panelUpdateScreen.Controls.Add(panel);
            }
        }

        /// <summary>
        /// Removes all variable panels, so the next one added returns to position 0 and
        /// btnUpdateScreen_Click sends nothing until a panel is added.
        /// </summary>
        private void btnClearAll_70_Click(object sender, EventArgs e)
        {
            panelUpdateScreen.Controls.Clear();
        }

        /// <summary>
        /// Updated Screen
        /// </summary>
        private void updateScreen_70(string firstVariable, string firstValue, string secondVariable, string secondValue)
        {
            // Sets one variable and value pair, and appends a second pair with AddParam only when
            // secondVariable is not "". No assignment operation is set here, unlike
            // btnUpdateScreen_Click.
            ERROR_ID eRetVal = RBA_API.SetParam(PARAMETER_ID.P70_VARIABLE, firstVariable);
            eRetVal = RBA_API.SetParam(PARAMETER_ID.P70_VALUE, firstValue);
            if (secondVariable != "")
            {
                eRetVal = RBA_API.AddParam(PARAMETER_ID.P70_VARIABLE, secondVariable);
                eRetVal = RBA_API.AddParam(PARAMETER_ID.P70_VALUE, secondValue);
            }
            ERROR_ID Result = RBA_API.ProcessMessage(MESSAGE_ID.M70_REQ);
            pinpadLoggerWithTimestamp("ProcessMessage 70. " + Result);
        }
        #endregion

        #region Message_87

        /// <summary>
        /// Gathers the form name, prompt and reader selection from the form and passes them to
        /// CardReadRequest_87.
        /// </summary>
        private void btnE2EECardReadRequest_Click(object sender, EventArgs e)
        {
            //Message 87 PARAMETERS 
            string formName = txtFormCardReadReq.Text;
            string prompt = txtPromptCardReadReq.Text;
            string readers = cmbReadersCardReadRequest.Text;

            CardReadRequest_87(formName, prompt, readers);
        }

        private void CardReadRequest_87(string formName, string prompt, string readers)
        {
            ERROR_ID eRetVal;

            // Empty or null fields are skipped and not set, so only the fields that have text are
            // set before the 87 request is sent.
            if (!string.IsNullOrEmpty(formName))
                eRetVal = RBA_API.SetParam(PARAMETER_ID.P87_FORM_NAME, formName);
            if (!string.IsNullOrEmpty(prompt))
                eRetVal = RBA_API.SetParam(PARAMETER_ID.P87_PROMPT, prompt);
            if (!string.IsNullOrEmpty(readers))
                eRetVal = RBA_API.SetParam(PARAMETER_ID.P87_PAYMENT_READERS, readers);

            eRetVal = RBA_API.ProcessMessage(MESSAGE_ID.M87_REQ);
            pinpadLoggerWithTimestamp("ProcessMessage 87. " + eRetVal);
        }

        #endregion
    }
}

/*
 * Drives a card terminal through the RBA_SDK from a Windows Forms sample, with one group of
 * handlers per terminal message number. Nearly every path follows the same order: read text from
 * controls, store request fields with RBA_API.SetParam (or AddParam), call RBA_API.ProcessMessage,
 * log the returned ERROR_ID, then read response fields with RBA_API.GetParam. The SDK's parameter
 * store is the state shared between these steps, so a parameter must be set before the
 * ProcessMessage call that uses it. Several paths read terminal variables through message 29: they
 * set P187 to a variable name, process message 29, and read the value from P190. The signature
 * feature runs in stages: btnSigRequest_Click sends message 20, getSignatureData gathers the
 * returned blocks through message 29, and displaySignature renders them to a bitmap in the picture
 * control.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using RBA_SDK;
using System.Drawing;

namespace RBASDKSampleApp
{
    public partial class frmMain : Form
    {
        #region health_stat

        /// <summary>
        /// This function will send message 08.- and handle the response.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHealthStat_Click(object sender, EventArgs e)
        {
            // The result code is only logged. The response fields below are read and logged even
            // when the call fails, so on failure they show whatever the SDK returns for unset
            // fields.
            ERROR_ID returnValue = RBA_API.ProcessMessage(MESSAGE_ID.P08_HEALTH_STAT);
            pinpadLoggerWithTimestamp("ProcessMessage 08. " + returnValue);
            pinpadLogger("P08_RES_COUNT_MSR_SWIPES: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_COUNT_MSR_SWIPES));
            pinpadLogger("P08_RES_COUNT_BAD_TRACK1_READS: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_COUNT_BAD_TRACK1_READS));
            pinpadLogger("P08_RES_COUNT_BAD_TRACK2_READS: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_COUNT_BAD_TRACK2_READS));
            pinpadLogger("P08_RES_COUNT_BAD_TRACK3_READS: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_COUNT_BAD_TRACK3_READS));
            pinpadLogger("P08_RES_COUNT_SIGNATURES: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_COUNT_SIGNATURES));
            pinpadLogger("P08_RES_COUNT_REBOOT: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_COUNT_REBOOT));
            pinpadLogger("P08_RES_DEVICE_NAME: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_DEVICE_NAME));
            pinpadLogger("P08_RES_SERIAL_NUMBER: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_SERIAL_NUMBER));
            pinpadLogger("P08_RES_OS_VERSION: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_OS_VERSION));
            pinpadLogger("P08_RES_APP_VERSION: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_APP_VERSION));
            pinpadLogger("P08_RES_SECURITY_LIB_VERSION: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_SECURITY_LIB_VERSION));
            pinpadLogger("P08_RES_EFTL_VERSION: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_EFTL_VERSION));
            pinpadLogger("P08_RES_EFTP_VERSION: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_EFTP_VERSION));
            pinpadLogger("P08_RES_RAM_SIZE: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_RAM_SIZE));
            pinpadLogger("P08_RES_FLASH_SIZE: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_FLASH_SIZE));
            pinpadLogger("P08_RES_MANUFACTURE_DATE: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_MANUFACTURE_DATE));
            pinpadLogger("P08_RES_CPEM_TYPE: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_CPEM_TYPE));
            pinpadLogger("P08_RES_PEN_STATUS: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_PEN_STATUS));
            pinpadLogger("P08_RES_APP_NAME: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_APP_NAME));
            pinpadLogger("P08_RES_MANUFACTURE_ID: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_MANUFACTURE_ID));
            pinpadLogger("P08_RES_DIGITIZER_VERSION: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_DIGITIZER_VERSION));
            pinpadLogger("P08_RES_MANUFACTURING_SERIAL_NUMBER: " + RBA_API.GetParam(PARAMETER_ID.P08_RES_MANUFACTURING_SERIAL_NUMBER));
        }

        #endregion

        #region soft_reset_gui_10_6_17

        /// <summary>
        /// This function will send RBA's GUI message 10.- and handle the response. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // The button handler only delegates, so other code paths can trigger the same reset by
            // calling ResetPinpad directly.
            ResetPinpad();
        }

        /// <summary>
        /// This function will send RBA's GUI message 10.- and handle the response. 
        /// </summary>
        private void ResetPinpad()
        {
            // Sends message 10 with no request parameters and logs the SDK result code. No
            // response fields are read.
            ERROR_ID returnValue = RBA_API.ProcessMessage(MESSAGE_ID.P10_RESET_GUI);
            pinpadLoggerWithTimestamp("ProcessMessage 10. " + returnValue);
        }

        #endregion

        #region set_amount_13_16

        /// <summary>
        /// This function will send RBA's GUI message 13.- and handle the response. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAmountMsg_Click(object sender, EventArgs e)
        {
            // These locals start empty so that SetAmount always receives a non-null string, even
            // if the invoked delegate never assigns them.
            string amount = "";
            string otherAmount = "";
            // Invoke runs the delegate on the control's UI thread and blocks until it finishes, so
            // both locals hold the text box values before SetAmount runs.
            this.Invoke(new MethodInvoker(() =>
            {
                amount = txtAmount.Text;
                otherAmount = txtOtherAmount.Text;
            }));
            SetAmount(amount, otherAmount);
        }

        /// <summary>
        /// This function will send RBA's GUI message 13.- and handle the response. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAmountMsg_b_Click(object sender, EventArgs e)
        {
            // Same flow as btnAmountMsg_Click, but it reads the EMV tab's amount boxes, so both
            // tabs share one SetAmount implementation.
            string amount = "";
            string otherAmount = "";
            this.Invoke(new MethodInvoker(() =>
            {
                amount = txtAmount_emv.Text;
                otherAmount = txtOtherAmount_emv.Text;
            }));
            SetAmount(amount, otherAmount);
        }


        /// <summary>
        /// Sets the tender amount unconditionally and the other amount only when it is non-empty,
        /// then sends message 13. Each SetParam result is overwritten by the next call, so only the
        /// ProcessMessage result is logged.
        /// </summary>
        private void SetAmount(string amount, string otherAmount)
        {
            ERROR_ID returnValue = RBA_API.SetParam(PARAMETER_ID.P86_TENDER_AMOUNT, amount);

            // With an empty other amount, P87 is not touched by this call.
            if (!string.IsNullOrEmpty(otherAmount))
            {
                returnValue = RBA_API.SetParam(PARAMETER_ID.P87_OTHER_AMOUNT, otherAmount);
            }
   
            returnValue = RBA_API.ProcessMessage(MESSAGE_ID.P13_TRANSACTION_AMOUNT);
            pinpadLoggerWithTimestamp("ProcessMessage 13. " + returnValue);
        }

        #endregion

        #region set_transaction_type_14_20

        /// <summary>
        /// This function will send RBA's GUI message 14.- and handle the response. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTransactionType_Click(object sender, EventArgs e)
        {
            string transactionType = "";
            // The combo text is read on the UI thread through Invoke, which blocks until the
            // delegate returns, so transactionType is set before the switch runs.
            this.Invoke(new MethodInvoker(() =>
            {
                transactionType = cmbTransactionType.Text;
            }));
            SetTransactionType(transactionType);
        }

        /// <summary>
        /// This function will send RBA's GUI message 14.- and handle the response. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTransactionType_b_Click(object sender, EventArgs e)
        {
            string transactionType = "";
            this.Invoke(new MethodInvoker(() =>
            {
                transactionType = cmbTransactionType_emv.Text;
            }));
            SetTransactionType(transactionType);
        }

        /// <summary>
        /// This function will send RBA's GUI message 14.- and handle the response. 
        /// </summary>
        /// <param name="TransactionType"></param>
        private void SetTransactionType(string TransactionType)
        {
            // The switch maps the exact combo text to a two-digit code, for example "Void Return"
            // to "04". The match is case-sensitive, and any text not listed skips SetParam
            // entirely, so message 14 is still sent without this call setting P88.
            ERROR_ID returnValue;

            switch (TransactionType)
            {
                case "Sale":
                    returnValue = RBA_API.SetParam(PARAMETER_ID.P88_TRANSACTION_TYPE, "01");
                    break;
                case "Void":
                    returnValue = RBA_API.SetParam(PARAMETER_ID.P88_TRANSACTION_TYPE, "02");
                    break;
                case "Return":
                    returnValue = RBA_API.SetParam(PARAMETER_ID.P88_TRANSACTION_TYPE, "03");
                    break;
                case "Void Return":
                    returnValue = RBA_API.SetParam(PARAMETER_ID.P88_TRANSACTION_TYPE, "04");
                    break;
                case "Account Verify":
                    returnValue = RBA_API.SetParam(PARAMETER_ID.P88_TRANSACTION_TYPE, "05");
                    break;
            }

            // ProcessMessage runs on every path, including when no case matched, and its result
            // replaces any SetParam result.
            returnValue = RBA_API.ProcessMessage(MESSAGE_ID.P14_TRANSACTION_TYPE);
            pinpadLoggerWithTimestamp("ProcessMessage 14. " + returnValue);
        }

        #endregion

        #region software_reset_15_9_17

        /// <summary>
        /// This function will send RBA's GUI message 15.- with option 9.- and handle the response.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_15_9_Click(object sender, EventArgs e)
        {
            // Shares Soft_Reset_15_9 with other callers, so the button and programmatic resets
            // send identical requests.
            Soft_Reset_15_9();
        }

        /// <summary>
        /// This function will send RBA's GUI message 15.- (Soft reset) with option 9.-
        /// </summary>
        private void Soft_Reset_15_9()
        {
            // The command parameter must be stored before message 15 is processed. The SetParam
            // result is discarded when ProcessMessage overwrites returnValue.
            ERROR_ID returnValue = RBA_API.SetParam(PARAMETER_ID.P89_SOFT_RESET_CMD, "9");
            returnValue = RBA_API.ProcessMessage(MESSAGE_ID.P15_SOFT_RESET);
            pinpadLoggerWithTimestamp("ProcessMessage 15. " + returnValue);
        }

        #endregion

        #region ga_data_non_dukpt_19_133

        /// <summary>
        /// This function will send RBA's GUI message 19.- and handle the response 
        /// </summary>
        private void Send19Response()
        {
            // Handles the terminal's account-data request. It logs the incoming fields with
            // masking, queries variable 000413 through message 29, and then replies with message
            // 19 along one of three branches. A final BIN lookup may hand track 2 to
            // ParseOnGuardData.
            ERROR_ID returnValue;
            // accountDataOrigin, counter and accountNumber are kept in locals because the reply
            // branches below echo them back.
            string accountDataOrigin = RBA_API.GetParam(PARAMETER_ID.P19_REQ_ACCOUNT_DATA_ORIGIN);
            pinpadLogger("P19_REQ_ACCOUNT_DATA_ORIGIN: " + accountDataOrigin);
            pinpadLogger("P19_REQ_TRACK1_DATA_STATUS: " + RBA_API.GetParam(PARAMETER_ID.P19_REQ_TRACK1_DATA_STATUS));
            pinpadLogger("P19_REQ_TRACK2_DATA_STATUS: " + RBA_API.GetParam(PARAMETER_ID.P19_REQ_TRACK2_DATA_STATUS));
            string counter = RBA_API.GetParam(PARAMETER_ID.P19_REQ_COUNTER);
            pinpadLogger("P19_REQ_COUNTER: " + counter);
            string accountNumber = RBA_API.GetParam(PARAMETER_ID.P19_REQ_ACCOUNT_NUMBER);
            // Only the last four characters of the account number are logged. For "123456789" the
            // log shows "*****6789".
            pinpadLogger("P19_REQ_ACCOUNT_NUMBER: " + MaskCardData(accountNumber, 4));
            string track1Data = RBA_API.GetParam(PARAMETER_ID.P19_REQ_TRACK1_DATA);
            string track2Data = RBA_API.GetParam(PARAMETER_ID.P19_REQ_TRACK2_DATA);
            // With visible set to 0, the track data is logged entirely as asterisks, so only its
            // length is visible.
            pinpadLogger("P19_REQ_TRACK1_DATA: " + MaskCardData(track1Data, 0));
            pinpadLogger("P19_REQ_TRACK2_DATA: " + MaskCardData(track2Data, 0));


            //Get service code from TLV 0413 and verify if card is EMV
            string serviceCode = "";
            // The variable name has to be stored in P187 before message 29 is processed, because
            // that call reads P187 to decide which variable to return.
            returnValue = RBA_API.SetParam(PARAMETER_ID.P187_OPT_VARIABLE_NAME, "000413");

            returnValue = RBA_API.ProcessMessage(MESSAGE_ID.P29_GET_TRANSACTION_ACCOUNT_DATA);
            pinpadLoggerWithTimestamp("ProcessMessage 29. " + returnValue);

            // serviceCode is filled only when the tag field reads "2". Otherwise it stays empty,
            // and the EMV branch below cannot be taken.
            if (RBA_API.GetParam(PARAMETER_ID.P188_OPT_VARIABLE_TAG) == "2")
            {
                serviceCode = RBA_API.GetParam(PARAMETER_ID.P190_OPT_VARIABLE_VAL);
            }

            pinpadLogger("Service Code: " + serviceCode);

            //Verify if card is EMV
            if (!string.IsNullOrEmpty(serviceCode) && (serviceCode[0] == '2' || serviceCode[0] == '6') && (!string.IsNullOrEmpty(accountDataOrigin)) && (accountDataOrigin != "h" && accountDataOrigin != "d" && accountDataOrigin != "b"))
            {
                // In the EMV reply, the card type is the literal "-". The counter and account
                // number are echoed back from the request.
                returnValue = RBA_API.SetParam(PARAMETER_ID.P115_CARD_TYPE, "-");
                returnValue = RBA_API.SetParam(PARAMETER_ID.P116_EMV_COUNTER, counter);
                returnValue = RBA_API.SetParam(PARAMETER_ID.P117_EMV_ACCT_NUM, accountNumber);
                returnValue = RBA_API.ProcessMessage(MESSAGE_ID.P19_EMV_CARD_DATA);
                pinpadLoggerWithTimestamp("ProcessMessage 19. " + returnValue);
                pinpadLogger("EMV Card detected, 19.- response sent to RBA");
            }
            else
            {
                // The origin "T" builds the reply by hand instead of through SetParam. The
                // multitrack fields are read from the request before the raw text is assembled.
                if (accountDataOrigin == "T")
                {
                    string trackData = RBA_API.GetParam(PARAMETER_ID.P126_MULTITRACK_TRACK1);
                    string dateOfExpire = RBA_API.GetParam(PARAMETER_ID.P127_MULTITRACK_EXPIRATION);
                    string cvvCode = RBA_API.GetParam(PARAMETER_ID.P128_MULTITRACK_CVV);
                    string dynamicManualEntryType = "";
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // Substring(0, 1) takes the first character of the selected combo text, so
                        // the combo must not be empty when this runs. Invoke makes sure the read
                        // happens on the UI thread.
                        dynamicManualEntryType = cmbDynamicManualEntry.Text.Substring(0, 1);
                    }));


                    // The raw message is "19." followed by the one-character entry type, the
                    // counter and the track text, then the expiry date and the CVV, each placed
                    // after a literal "[FS]" marker. With entry type "X", counter "05" and track
                    // "ABC", it begins "19.X05ABC[FS]".
                    EnterYourOwnMessage("19." + dynamicManualEntryType + counter + trackData + "[FS]" + dateOfExpire + "[FS]" + cvvCode);
                    pinpadLogger("19. response sent with: " + dynamicManualEntryType);
                }
                else
                {
                    // The default "9" applies only if the Invoke delegate does not assign
                    // cardType. In practice the combo text replaces it, even when that text is
                    // empty.
                    string cardType = "9";
                    this.Invoke(new MethodInvoker(() =>
                    {
                        cardType = cmbCardType_19.Text;
                    }));

                    returnValue = RBA_API.SetParam(PARAMETER_ID.P115_CARD_TYPE, cardType);
                    returnValue = RBA_API.SetParam(PARAMETER_ID.P116_EMV_COUNTER, counter);
                    returnValue = RBA_API.SetParam(PARAMETER_ID.P117_EMV_ACCT_NUM, accountNumber);
                    returnValue = RBA_API.ProcessMessage(MESSAGE_ID.P19_EMV_CARD_DATA);
                    pinpadLoggerWithTimestamp("ProcessMessage 19. " + returnValue);
                    pinpadLogger("19." + cardType + " response sent to RBA");


                }
            }

            // This runs after any of the three reply branches. It depends on track2Data being
            // non-empty, not on which branch ran.
            if (track2Data.Length > 0)
            {
                // The reader and script values are stored before message 61 is processed.
                // ParseOnGuardData runs only when the lookup status reads "2". The result of
                // message 61 is not logged.
                returnValue = RBA_API.SetParam(PARAMETER_ID.P280_OPT_READER, "91");
                returnValue = RBA_API.SetParam(PARAMETER_ID.P281_OPT_CURRENT_SCRIPT, "1");
                returnValue = RBA_API.ProcessMessage(MESSAGE_ID.P61_MEMCARD_BIN_LOOKUP);

                if (RBA_API.GetParam(PARAMETER_ID.P285_OPT_SCRIPT_LOOKUP_STATUS) == "2")
                {
                    ParseOnGuardData(track2Data, accountDataOrigin);
                }
                
            }
            
        }

        /// <summary>
        /// Replaces all but the last characters of card data with '*' for display in the log
        /// </summary>
        /// <param name="value"></param>
        /// <param name="visible"></param>
        private static string MaskCardData(string value, int visible)
        {
            // Null or empty input is returned unchanged, so callers can pass SDK values straight
            // through.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            // Math.Min stops the visible count from exceeding the length. For "12" with visible 4,
            // keep is 2, no asterisks are added, and "12" is returned.
            int keep = Math.Min(visible, value.Length);
            return new string('*', value.Length - keep) + value.Substring(value.Length - keep);
        }

        #endregion

        #region signature_20_11

        /// <summary>
        /// This function will send RBA's GUI message 20.- and handle the response
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSigRequest_Click(object sender, EventArgs e)
        {
            // The previous signature image is cleared before the new request is sent, so a stale
            // image is never shown next to a new request.
            picture.Image = null;
            ERROR_ID returnValue = RBA_API.SetParam(PARAMETER_ID.P129_SIGNATURE_PROMPT, txtPromptSigRequest.Text);

            // A form name is sent only when the text box has text. Otherwise this call leaves P130
            // untouched.
            if (!string.IsNullOrEmpty(txtFormSignature.Text))
            {
                returnValue = RBA_API.SetParam(PARAMETER_ID.P130_SIGNATURE_FORM, txtFormSignature.Text);
            }

            returnValue = RBA_API.ProcessMessage(MESSAGE_ID.P20_DISPLAY_SIGNATURE);
            pinpadLoggerWithTimestamp("ProcessMessage 20. " + returnValue);

        }

        /// <summary>
        /// This function will handle the response from 20.- message, printing out the signature data on screen
        /// </summary>
        private void getSignatureData()
        {
            // Reads the signature status set by the terminal's message 20 response. Only the
            // status "0" gathers data: it reads the block count from variable 000712, then each
            // block through message 29, then concatenates the blocks in index order and renders
            // them. "1" and any other status are only logged.
            picture.Image = null;
            string letters = "";
            string totalData = "";
            string rtnValue = RBA_API.GetParam(PARAMETER_ID.P131_SIGNATURE_STATUS);
            pinpadLogger("P20_RES_STATUS: " + rtnValue);

            // A status of "2" logs the key field. It then matches neither "0" nor "1", so it also
            // reaches the final "No signature data available" line.
            if (rtnValue == "2")
            {
                pinpadLogger("P20_RES_KEY: " + RBA_API.GetParam(PARAMETER_ID.P132_SIGNATURE_KEY));
            }


            if (rtnValue == "0")
            {
                RBA_API.SetParam(PARAMETER_ID.P187_OPT_VARIABLE_NAME, "000712");
                RBA_API.ProcessMessage(MESSAGE_ID.P29_GET_TRANSACTION_ACCOUNT_DATA);
                // The block count must be numeric text for Convert.ToInt32. A count of 0 skips the
                // loop and leads to the "No signature data received" log.
                int iTotal = Convert.ToInt32(RBA_API.GetParam(PARAMETER_ID.P190_OPT_VARIABLE_VAL));
                pinpadLogger("Value of " + RBA_API.GetParam(PARAMETER_ID.P189_OPT_VARIABLE_TYPE) + "(Total Signature Blocks): " + iTotal);
                for (int i = 0; i < iTotal; i++)
                {
                    // The variable name is "00070" followed by the block index, so block 0 is
                    // "000700" and block 3 is "000703". Each name must be set before its own
                    // message 29 call.
                    RBA_API.SetParam(PARAMETER_ID.P187_OPT_VARIABLE_NAME, "00070" + Convert.ToString(i));

                    RBA_API.ProcessMessage(MESSAGE_ID.P29_GET_TRANSACTION_ACCOUNT_DATA);
                    letters = RBA_API.GetParam(PARAMETER_ID.P190_OPT_VARIABLE_VAL);
                    // Blocks are appended in index order, so the order of the loop decides the
                    // byte order passed to displaySignature.
                    totalData += letters;
                    pinpadLogger("P29_RES_VARIABLE_DATA for 00070" + Convert.ToString(i) + ":" + Environment.NewLine + letters);
                }

                if (totalData == string.Empty)
                {
                    pinpadLogger("No signature data received");
                }
                else
                {
                    displaySignature(totalData);

                }
            }
            else if (rtnValue == "1")
                pinpadLogger("Signature Cancelled by user");

            else
                pinpadLogger("No signature data available");
        }

        /// <summary>
        /// This function will create a bitmap from the signature data received from P20 response and display it in the screen
        /// </summary>
        /// <param name="SigData"></param>
        private void displaySignature(string SigData)
        {
            //This code is to create an image from the signature bitmap data
            IngenicoSignature.Load(Encoding.ASCII.GetBytes(SigData), SigData.Length);

            // Here we draw the signature data into the file, you can specify the type of image you want (GIF, BMP, JPEG, TIFF, etc.).
            IngenicoSignature.Draw(Path.Combine(Application.StartupPath, "sig.bmp"), System.Drawing.Imaging.ImageFormat.Bmp);

            // Once we have the image file, we just open it into the pictureContainer
            using (Bitmap bmpTemp = new Bitmap(Path.Combine(Application.StartupPath, "sig.bmp")))
            {
                // Copying into a new Bitmap inside the using block lets the file-backed bitmap be
                // disposed. That releases the lock GDI+ holds on sig.bmp, so the next Draw can
                // overwrite it.
                picture.Image = new Bitmap(bmpTemp);
            }

        }

        #endregion

        #region digitizer_config_60_61

        /// <summary>
        /// This function will send RBA's GUI messages 00.-, 60.- and 61.- and handle the response.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetSigConfig_Click(object sender, EventArgs e)
        {
            // The calls run in a fixed order: message 00 first, then the three pen options that
            // must be stored before message 60, then the reader and script values that must be
            // stored before message 61. The result of message 00 is not logged.
            ERROR_ID returnValue = RBA_API.ProcessMessage(MESSAGE_ID.P00_PIN_PAD_CONFIGURATION);
            returnValue = RBA_API.SetParam(PARAMETER_ID.P276_OPT_PEN_ENABLE, "9");
            returnValue = RBA_API.SetParam(PARAMETER_ID.P277_OPT_DISP_MODE, "2");
            returnValue = RBA_API.SetParam(PARAMETER_ID.P278_OPT_DISP_MODE_USER, "1");
            returnValue = RBA_API.ProcessMessage(MESSAGE_ID.P60_PEN_INITIALIZATION);
            pinpadLoggerWithTimestamp("ProcessMessage 60. " + returnValue);
            var status60 = RBA_API.GetParam(PARAMETER_ID.P279_OPT_INIT_STATUS);
            pinpadLogger("P60_RES_STATUS: " + status60);

            // This step reuses the parameters and message of the BIN lookup in Send19Response, but
            // with reader "9" and script "2". Its status comes from P282 instead of P285.
            returnValue = RBA_API.SetParam(PARAMETER_ID.P280_OPT_READER, "9");
            returnValue = RBA_API.SetParam(PARAMETER_ID.P281_OPT_CURRENT_SCRIPT, "2");
            returnValue = RBA_API.ProcessMessage(MESSAGE_ID.P61_MEMCARD_BIN_LOOKUP);
            pinpadLoggerWithTimestamp("ProcessMessage 61. " + returnValue);
            var status61 = RBA_API.GetParam(PARAMETER_ID.P282_OPT_WRITE_PEN_INIT_STATUS);
            pinpadLogger("P61_RES_STATUS: " + status61);

            
        }

        #endregion

        #region 24 Generate pictures from log

        private void btnCreatImageFromLog_Click(object sender, EventArgs e)
        {
            // Renders whatever text is in the test box through the same path as live signature
            // data. That lets a concatenation of block values copied from the log be turned back
            // into an image.
            displaySignature(txtSignatureTest.Text);
        }
        #endregion

        #region input_request_21

        private void btnInputRequest_Click(object sender, EventArgs e)
        {

            // The text box values go through unchanged, with no numeric check on the size fields.
            inputRequest(txtFormatID.Text, txtPromptID.Text, txtMaxInput.Text, txtMinInput.Text, txtInputForm.Text);

        }


        /// <summary>
        /// The four input fields and a fixed input type of "0" are always set. The form name is set
        /// only when it is non-empty, and then message 21 is sent.
        /// </summary>
        private void inputRequest(string formatID, string promptID, string maxInput, string minInput, string formName)
        {
            RBA_API.SetParam(PARAMETER_ID.P138_INPUT_FORMAT, formatID);
            RBA_API.SetParam(PARAMETER_ID.P135_INPUT_PROMPT_ID, promptID);
            RBA_API.SetParam(PARAMETER_ID.P136_INPUT_MAX_SIZE, maxInput);
            RBA_API.SetParam(PARAMETER_ID.P137_INPUT_MIN_SIZE, minInput);
            RBA_API.SetParam(PARAMETER_ID.P134_INPUT_TYPE, "0");
             

            if (formName != "")
            {
                RBA_API.SetParam(PARAMETER_ID.P139_INPUT_FORM_NAME, formName);
                
            }

            ERROR_ID returnValue = RBA_API.ProcessMessage(MESSAGE_ID.P21_INPUT_REQUEST);
            pinpadLoggerWithTimestamp("ProcessMessage 21. " + returnValue);
        }


        #endregion

        #region card_read_request_23

        private void btnCardReadReq_Click(object sender, EventArgs e)
        {
            // Unlike the amount and transaction-type handlers, these values are read directly from
            // the controls rather than through Invoke.
            string formName = txtFormCardReadReq.Text;
            string prompt = txtPromptCardReadReq.Text;
            string readers = cmbReadersCardReadRequest.Text;

            CardReadRequest(formName, prompt, readers);
        }

        private void btnCardReadReq_emv_Click(object sender, EventArgs e)
        {
            string formName = txtFormCardReadReq_emv.Text;
            string prompt = txtPromptCardReadReq_emv.Text;
            string readers = cmbReadersCardReadRequest_emv.Text;

            CardReadRequest(formName, prompt, readers);
        }

        /// <summary>
        /// Each of the three fields is stored only when non-empty, so a blank text box leaves that
        /// parameter untouched by this call. Message 23 is sent either way.
        /// </summary>
        private void CardReadRequest(string formName, string prompt, string readers)
        {
            ERROR_ID returnValue;
            if (!string.IsNullOrEmpty(formName))
            {
                returnValue = RBA_API.SetParam(PARAMETER_ID.P145_CARDREAD_FORM, formName);
            }

            if (!string.IsNullOrEmpty(prompt))
            {
                returnValue = RBA_API.SetParam(PARAMETER_ID.P144_CARDREAD_PROMPT, prompt);
            }

            if (!string.IsNullOrEmpty(readers))
            {
                returnValue = RBA_API.SetParam(PARAMETER_ID.P147_OPT_READER_ENABLE, readers);
            }

            returnValue = RBA_API.ProcessMessage(MESSAGE_ID.P23_CARD_READ_REQUEST);
            pinpadLoggerWithTimestamp("ProcessMessage 23. " + returnValue);
        }

        #endregion

        #region Form_24_46

        private void btnFormReq_Click(object sender, EventArgs e)
        {

            // An empty form name sends nothing. It only highlights the box and shows a warning,
            // and a later valid request resets both.
            if (!string.IsNullOrEmpty(txtFormReq.Text))
            {
                txtFormReq.BackColor = SystemColors.Window;
                lblFormReqWarning.Text = "     ";

                ERROR_ID returnValue = RBA_API.SetParam(PARAMETER_ID.P155_FORM_NAME, txtFormReq.Text);

                // Each dynamic panel adds an element type, a prompt ID and a prompt through
                // AddParam, in the order the panels appear in the collection.
                if (panelFormRequest.Controls.Count > 0)
                {
                    // OfType<Panel>().ToList() is rebuilt on every iteration and on every access.
                    // This only works because the panel collection does not change during the
                    // loop.
                    for (int i = 0; i < panelFormRequest.Controls.OfType<Panel>().ToList().Count; i++)
                    {
                        Panel item = panelFormRequest.Controls.OfType<Panel>().ToList()[i];


                        // These index lookups depend on the order in which
                        // btnAddDynamicText_24_Click adds controls. The first RadioButton is "T",
                        // the first TextBox is the variable box and the second is the value box.
                        // Changing that add order would change which text is sent as prompt ID and
                        // prompt.
                        if (item.Controls.OfType<RadioButton>().ToList()[0].Checked)
                        {
                            returnValue = RBA_API.AddParam(PARAMETER_ID.P156_ELEMENT_TYPE, "T");
                            returnValue = RBA_API.AddParam(PARAMETER_ID.P157_PROMPT_ID, item.Controls.OfType<TextBox>().ToList()[0].Text);
                            returnValue = RBA_API.AddParam(PARAMETER_ID.P158_PROMPT, item.Controls.OfType<TextBox>().ToList()[1].Text);
                        }
                        else
                        {
                            returnValue = RBA_API.AddParam(PARAMETER_ID.P156_ELEMENT_TYPE, "B");
                            returnValue = RBA_API.AddParam(PARAMETER_ID.P157_PROMPT_ID, item.Controls.OfType<TextBox>().ToList()[0].Text);
                            returnValue = RBA_API.AddParam(PARAMETER_ID.P158_PROMPT, item.Controls.OfType<TextBox>().ToList()[1].Text);
                        }
                    }

                }

                returnValue = RBA_API.ProcessMessage(MESSAGE_ID.P24_DISPLAY_SCREEN_REQUEST);
                pinpadLoggerWithTimestamp("ProcessMessage 24. " + returnValue);
            }
            else
            {

                txtFormReq.BackColor = SystemColors.Info;
                lblFormReqWarning.Text = "*Form name can't be empty!";

            }
        }

        private void btnAddDynamicText_24_Click(object sender, EventArgs e)
        {

            // The existing panel count sets the new panel's index, and at most 9 panels are
            // allowed. Panels fill three columns of three: counts 0–2 go at x 0, 3–5 at x 172, and
            // 6–8 at x 344.
            int dynTextfieldsCount = panelFormRequest.Controls.OfType<Panel>().ToList().Count;
            if (dynTextfieldsCount < 9)
            {
                Panel pnlPanel = new Panel();
                pnlPanel.BorderStyle = BorderStyle.FixedSingle;

                if (dynTextfieldsCount > 2 && dynTextfieldsCount<6)
	            {
                    // The row comes from count % 3. For count 4, the panel lands at (172, 66 * 1 +
                    // 6) = (172, 72), and 66 pixels per row fits the 65-pixel panel height.
                    pnlPanel.Location = new Point(172, 66 * (dynTextfieldsCount % 3) + 6);
	            }
                else if (dynTextfieldsCount > 5 && dynTextfieldsCount < 9)
	            {
                    pnlPanel.Location = new Point(344, 66 * (dynTextfieldsCount % 3) + 6);
	            }
                else
                {
                    pnlPanel.Location = new Point(0, 66 * (dynTextfieldsCount % 3) + 6);
                }

                pnlPanel.Size = new System.Drawing.Size(170, 65);

                Label lblVariable = new Label();
                lblVariable.Location = new Point(0, 4);
                lblVariable.Size = new System.Drawing.Size(58, 13);
                // Names and captions use count + 1, so the fifth panel (count 4) gets
                // "lblVariable5" and shows "Variable 5:".
                lblVariable.Name = "lblVariable" + (dynTextfieldsCount + 1);
                lblVariable.Text = "Variable " + (dynTextfieldsCount + 1) + ":";


                TextBox txtVariable = new TextBox();
                txtVariable.Location = new Point(55, 2);
                txtVariable.Size = new System.Drawing.Size(110, 13);
                txtVariable.Name = "txtVariable" + (dynTextfieldsCount + 1);
                txtVariable.Text = "VARIABLE" + (dynTextfieldsCount + 1);



                Label lblValue = new Label();
                lblValue.Location = new Point(0, 24);
                lblValue.Size = new System.Drawing.Size(58, 13);
                lblValue.Name = "lblValue" + (dynTextfieldsCount + 1);
                lblValue.Text = "Value " + (dynTextfieldsCount + 1) + ":";


                TextBox txtValue = new TextBox();
                txtValue.Location = new Point(55, 22);
                txtValue.Size = new System.Drawing.Size(110, 13);
                txtValue.Name = "txtValue" + (dynTextfieldsCount + 1);
                txtValue.Text = "VALUE" + (dynTextfieldsCount + 1);



                RadioButton rbTranslationsPromptT = new RadioButton();
                rbTranslationsPromptT.Location = new Point(5, 42);
                rbTranslationsPromptT.Size = new System.Drawing.Size(30, 15);
                rbTranslationsPromptT.Name = "rbT" + (dynTextfieldsCount + 1);
                rbTranslationsPromptT.Text = "T";
                // "T" starts checked, so a new panel is sent as element type "T" unless "B" is
                // chosen. Both buttons share the panel as container, which makes them mutually
                // exclusive.
                rbTranslationsPromptT.Checked = true;

                RadioButton rbTranslationsPromptB = new RadioButton();
                rbTranslationsPromptB.Location = new Point(40, 42);
                rbTranslationsPromptB.Size = new System.Drawing.Size(30, 15);
                rbTranslationsPromptB.Name = "rbB" + (dynTextfieldsCount + 1);
                rbTranslationsPromptB.Text = "B";
                rbTranslationsPromptB.Checked = false;

                pnlPanel.Name = "panelDynamicText" + (dynTextfieldsCount + 1);
                // The add order sets the collection order that btnFormReq_Click indexes into:
                // txtVariable is the first TextBox, rbTranslationsPromptT the first RadioButton,
                // and txtValue the second TextBox.
                pnlPanel.Controls.Add(lblVariable);
                pnlPanel.Controls.Add(lblValue);
                pnlPanel.Controls.Add(txtVariable);
                pnlPanel.Controls.Add(rbTranslationsPromptT);
                pnlPanel.Controls.Add(rbTranslationsPromptB);
                pnlPanel.Controls.Add(txtValue);


                this.panelFormRequest.Controls.Add(pnlPanel);
            }

        }

        private void btnClearAllDynamicFields_24_Click(object sender, EventArgs e)
        {
            // Clearing the panel removes every dynamic field, so the next add starts again at
            // count 0, in the top-left slot with index 1.
            this.panelFormRequest.Controls.Clear();
        }


        /// <summary>
        /// A single-element version of message 24. It uses SetParam instead of AddParam and does
        /// nothing at all, including logging, when formName is null or empty.
        /// </summary>
        private void FormRequest_24(string formName, string elementType, string promptID, string prompt)
        {
            if (!string.IsNullOrEmpty(formName))
            {
                ERROR_ID returnValue = RBA_API.SetParam(PARAMETER_ID.P155_FORM_NAME, formName);
                returnValue = RBA_API.SetParam(PARAMETER_ID.P156_ELEMENT_TYPE, elementType);
                returnValue = RBA_API.SetParam(PARAMETER_ID.P157_PROMPT_ID, promptID);
                returnValue = RBA_API.SetParam(PARAMETER_ID.P158_PROMPT, prompt);
                returnValue = RBA_API.ProcessMessage(MESSAGE_ID.P24_DISPLAY_SCREEN_REQUEST);
                pinpadLoggerWithTimestamp("ProcessMessage 24. " + returnValue);
            }
        }

        /// <summary>
        /// This function will set the splash screen as the main page displayed in the screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSplashScreen_Click(object sender, EventArgs e)
        {
            // Sends message 24 with only the form name set, and its result is not logged.
            ERROR_ID returnValue = RBA_API.SetParam(PARAMETER_ID.P155_FORM_NAME, "BOOT.HTM");
            returnValue = RBA_API.ProcessMessage(MESSAGE_ID.P24_DISPLAY_SCREEN_REQUEST);
        }


        #endregion

        #region tandc_request_25

        private void btnTandCRequest_Click(object sender, EventArgs e)
        {
            ERROR_ID returnValue;
            // The signature-block flag is "0" only when the without-signature option is checked.
            // Any other state sends "1".
            if (rdbWithoutSignature.Checked)
            {
                returnValue = RBA_API.SetParam(PARAMETER_ID.P165_TANDC_INCLUDE_SIG_BLOCK, "0");
            }
            else
            {
                returnValue = RBA_API.SetParam(PARAMETER_ID.P165_TANDC_INCLUDE_SIG_BLOCK, "1");
            }


            returnValue = RBA_API.SetParam(PARAMETER_ID.P166_TANDC_TEXT_NUMBER, txtTandCTextNumber.Text);
            returnValue = RBA_API.SetParam(PARAMETER_ID.P168_TANDC_FORM, txtFormTandC.Text);
            // Every request sends the same fixed timeout text, whatever is in the form.
            returnValue = RBA_API.SetParam(PARAMETER_ID.P167_TANDC_TIMEOUT, "165");
            returnValue = RBA_API.ProcessMessage(MESSAGE_ID.P25_TANDC_REQUEST);
            pinpadLoggerWithTimestamp("ProcessMessage 25. " + returnValue);
            

        }

        #endregion
        #region alpha_input_request_27

        private void btnAlphaInputRequest_Click(object sender, EventArgs e)
        {
            // Alignment is always "0", and the prompt ID and sizes are always set from the text
            // boxes.
            ERROR_ID returnValue = RBA_API.SetParam(PARAMETER_ID.P174_INPUT_ALIGNMENT, "0");

            returnValue = RBA_API.SetParam(PARAMETER_ID.P177_INPUT_PROMPT_ID, txtAlphaPromptID.Text);
            returnValue = RBA_API.SetParam(PARAMETER_ID.P176_INPUT_MAX_SIZE, txtAlphaMaxLength.Text);
            returnValue = RBA_API.SetParam(PARAMETER_ID.P175_INPUT_MIN_SIZE, txtAlphaMinLength.Text);

            // The format ID and form name are set only when their boxes have text, so a blank box
            // leaves that parameter untouched by this call.
            if(txtAlphaFormatID.Text!="")
            returnValue = RBA_API.SetParam(PARAMETER_ID.P178_INPUT_FORMAT, txtAlphaFormatID.Text);

            if(txtAlphaFormName.Text!="")
            returnValue = RBA_API.SetParam(PARAMETER_ID.P179_INPUT_FORM_NAME, txtAlphaFormName.Text);
            
            returnValue = RBA_API.ProcessMessage(MESSAGE_ID.P27_INPUT_AIM_EQUIV_REQ);
            pinpadLoggerWithTimestamp("ProcessMessage 27. " + returnValue);
            
        }

        #endregion

        #region set_variable

        private void btnSetVariable_Click(object sender, EventArgs e)
        {
            string varID = txtVarID.Text;
            string varData = txtVarData.Text;

            // The ID and data text are passed unchanged to SetVariable_28.
            SetVariable_28(varID, varData);


        }

        #endregion
    }
}

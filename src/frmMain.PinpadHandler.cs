/*
 * Handles unsolicited messages from the pinpad SDK on the main form by switching on the message id
 * passed in. Most cases log the arrival with a timestamp, pull the message's fields from the SDK
 * parameter store with GetParam, and log them. A few cases act on the data. P23 and P87 put an
 * account number into txtPinAccountNumber through Invoke. P23 then sends MSG 61 and MSG 90. P50
 * sends an authorization reply chosen by rbAuthApprove. P111 fills lstboxCandidateList. The tag
 * cases (P102, P103, P105, P107, P111) read tags in a loop with GetTagParamLen and GetTagParam,
 * then call ResetParam on all parameters. That means every tag must be read before the reset.
 */
using System;
using System.Windows.Forms;
using RBA_SDK;

namespace RBASDKSampleApp
{
    /// <summary>
    /// This is a sample windows application that ilustrates the use of P2PE SDK
    /// interface to interact with Pinpad device.
    /// </summary>
    public partial class frmMain : Form
    {
        #region private_declaraction

        /// <summary>
        /// Takes one message id per call and handles it inside a single switch. The data for each
        /// message is not passed in: it is pulled from the SDK with GetParam or GetTagParam. Ids
        /// with no case of their own reach the default branch and are dropped without any log line.
        /// </summary>
        private void pinpadHandler(RBA_SDK.MESSAGE_ID msgID)
        {
            switch (msgID)
            {
                case RBA_SDK.MESSAGE_ID.UM_ASYNC_P00_CANCEL_REQUEST_QUEUED:
                    {
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");

                        // For a queued cancel request only the P00 reason code is logged. Nothing
                        // is sent back and no form state changes.
                        pinpadLogger("Async-P00_RES_REASON_CODE: " + RBA_SDK.RBA_API.GetParam(PARAMETER_ID.P00_RES_REASON_CODE));
                        break;
                    }
                case RBA_SDK.MESSAGE_ID.UM_ASYNC_P09_SMARTCARD_INSERT_REMOVE:
                    {
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");
                        // Both P09 values are read once, before the branch, so each test below
                        // compares the same pair of strings.
                        string P09CardStatus = RBA_SDK.RBA_API.GetParam(PARAMETER_ID.P09_RES_CONTACT_SMARTCARD);
                        string P09CardActivity = RBA_SDK.RBA_API.GetParam(PARAMETER_ID.P09_RES_CASS_SMARTCARD_ACTIVITY);

                        if ((P09CardStatus == "02" || P09CardStatus == "99") &&
                           P09CardActivity == "I")///Card Inserted
                        {
                            pinpadLogger("**Card inserted");
                        }
                        else if ((P09CardStatus == "02" || P09CardStatus == "99") &&
                          P09CardActivity == "R")//Card Removed
                        {
                            pinpadLogger("**Card Removed");
                        }
                        else if (P09CardActivity == "P")//Card Insertion/Removal problem
                        {
                            pinpadLogger("**Unknown problem with Card Insertion / Removal");
                        }
                        else
                        {
                            pinpadLogger("**Unknown Card activity");
                        }
                        break;
                    }
                case RBA_SDK.MESSAGE_ID.UM_ASYNC_P19_GET_SMARTCARD_VCC:
                    {
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");
                        // Send19Response builds and sends the P19 reply. This case only logs the
                        // arrival before calling it.
                        Send19Response();

                        break;
                    }
                case RBA_SDK.MESSAGE_ID.UM_ASYNC_P20_CAPTURE_SIGNATURE:
                    {
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");
                        // Retrieving the signature is left to getSignatureData, called after the
                        // arrival is logged.
                        getSignatureData();

                        break;
                    }
                case RBA_SDK.MESSAGE_ID.UM_ASYNC_P21_GET_SECURE_ENTRY:
                    {
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");

                        // Exit type and input data are logged exactly as returned. No reply is
                        // sent for P21.
                        pinpadLogger("P21_RES_EXIT_TYPE: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P21_RES_EXIT_TYPE));
                        pinpadLogger("P21_RES_INPUT_DATA: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P21_RES_INPUT_DATA));
                        break;
                    }
                case RBA_SDK.MESSAGE_ID.UM_ASYNC_P23_GET_SWIPE:
                    {
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");

                        // The exit type is kept in a local because it gates all further work
                        // below. The three tracks are logged whatever its value.
                        string exitType = RBA_SDK.RBA_API.GetParam(PARAMETER_ID.P23_RES_EXIT_TYPE);
                        pinpadLogger("P23_RES_EXIT_TYPE: " + exitType);
                        pinpadLogger("P23_RES_TRACK1: " + RBA_SDK.RBA_API.GetParam(PARAMETER_ID.P23_RES_TRACK1));
                        pinpadLogger("P23_RES_TRACK2: " + RBA_SDK.RBA_API.GetParam(PARAMETER_ID.P23_RES_TRACK2));
                        pinpadLogger("P23_RES_TRACK3: " + RBA_SDK.RBA_API.GetParam(PARAMETER_ID.P23_RES_TRACK3));

                        // Card source picks which path runs once the exit type is 0. It is logged
                        // before that test.
                        string cardSource = RBA_SDK.RBA_API.GetParam(PARAMETER_ID.P23_RES_CARD_SOURCE);
                        pinpadLogger("P23_RES_CARD_SOURCE: " + cardSource);

                        // Any exit type other than 0 ends the case after logging, with no request
                        // sent and no form change.
                        if (exitType == "0")
                        {
                            if (cardSource == "M" || cardSource == "C" || cardSource == "H") //Card swiped or dipped or keyed entry
                            {
                                // GetVariable_29 is called with 000398, and its result is shown in
                                // txtPinAccountNumber. Invoke runs the assignment on the thread
                                // that owns the text box and waits for it to finish.
                                var PAN = GetVariable_29("000398");
                                Invoke((MethodInvoker)(() => txtPinAccountNumber.Text = PAN));

                                ERROR_ID returnCode = ERROR_ID.SUCCESS;
                                // Both P61 request fields are set before ProcessMessage, which
                                // sends MSG 61 using them. The P61 response type is read only
                                // after it returns. Each call overwrites returnCode and nothing
                                // branches on it, so the flow is steered by the response fields.
                                returnCode = RBA_API.SetParam(PARAMETER_ID.P61_REQ_GET_TYPE, "91");
                                returnCode = RBA_API.SetParam(PARAMETER_ID.P61_REQ_READ_CONTACTLESS, "1"); //inform to intiate the M.S.D.
                                returnCode = RBA_API.ProcessMessage(MESSAGE_ID.MSG_61_READ_CONTACTLESS_STATUS);

                                string sM61Response = RBA_API.GetParam(PARAMETER_ID.P61_RES_TYPE); //emv contact-4, EVM contactless-5, MSD-6
                                // Only response types 4, 5 or 6 lead on to the encrypted track
                                // request. Any other value ends this path with nothing further
                                // logged.
                                if (sM61Response == "4" || sM61Response == "5" || sM61Response == "6")
                                {
                                    // Follows the same pattern for MSG 90: set the encryption
                                    // type, process the message, then read the P90 status.
                                    returnCode = RBA_API.SetParam(PARAMETER_ID.P90_REQ_ENCRYPTION_TYPE, "1");
                                    returnCode = RBA_API.ProcessMessage(MESSAGE_ID.MSG_90_GET_ENCRYPTED_TRACK);

                                    string sETLstatus = RBA_API.GetParam(PARAMETER_ID.P90_RES_STATUS);
                                    pinpadLogger("Status: " + sETLstatus);
                                    if (sETLstatus == "0") //success
                                    {
                                        // The encrypted track is fetched only when the status is
                                        // 0. Its length is logged before the value itself.
                                        string sETLValue = "";
                                        sETLValue = RBA_API.GetParam(PARAMETER_ID.P90_RES_ENCRYPTED_TRACK);
                                        pinpadLogger("ETB Length: " + sETLValue.Length);
                                        pinpadLogger("ETB: " + sETLValue);
                                    }
                                }


                            }
                            else if (cardSource == "S") //contact emv
                            {
                                // Contact and contactless sources only record the transaction kind
                                // in the form's EMVTransactionType. Nothing is sent to the pinpad
                                // and the account number field is left unchanged.
                                EMVTransactionType = enumEMVTransactionType.contact;
                            }
                            else if (cardSource == "E") //Contactless EMV - DPAS
                            {
                                EMVTransactionType = enumEMVTransactionType.contactless;
                            }
                        }
                        break;
                    }
                case RBA_SDK.MESSAGE_ID.UM_ASYNC_P24_CONTROLLED_BUTTON:
                    {
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");

                        // Exit type and button id come from the P24 response fields and are logged
                        // in that order.
                        string lExitType = RBA_SDK.RBA_API.GetParam(PARAMETER_ID.P24_RES_EXIT_TYPE);
                        pinpadLogger("P24_RES_EXIT_TYPE: " + lExitType);
                        string P24ButtonID = RBA_SDK.RBA_API.GetParam(PARAMETER_ID.P24_RES_BUTTONID);
                        pinpadLogger("P24_RES_KEYID: " + P24ButtonID);

                        // Keeps reading request-side button id and state pairs for as long as
                        // GetParamLen reports a positive length for the button id. The loop ends
                        // only when that length is zero or less.
                        while (RBA_API.GetParamLen(PARAMETER_ID.P24_REQ_BUTTONID) > 0)
                        {
                            string buttonState = RBA_API.GetParam(PARAMETER_ID.P24_REQ_BUTTON_STATE);
                            string buttonID = RBA_API.GetParam(PARAMETER_ID.P24_REQ_BUTTONID);
                            pinpadLogger("P24_REQ_BUTTONID: : " + buttonID);
                            pinpadLogger("P24_REQ_BUTTON_STATE : " + buttonState);
                        }
                        break;
                    }
                case RBA_SDK.MESSAGE_ID.UM_ASYNC_P25_SIGNATURE_ON_ACCEPT:
                    {
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");
                        // The signature-on-accept flag and the key pressed are only logged. No
                        // reply follows.
                        string P25SignatureOnAccept = RBA_SDK.RBA_API.GetParam(PARAMETER_ID.P25_RES_SIGNATURE_ON_ACCEPT);
                        pinpadLogger("P25_RES_SIGNATURE_ON_ACCEPT: " + P25SignatureOnAccept);
                        string P25KeyPressed = RBA_SDK.RBA_API.GetParam(PARAMETER_ID.P25_RES_KEY_PRESSED);
                        pinpadLogger("P25_RES_KEY_PRESSED: " + P25KeyPressed);
                        break;
                    }
                case RBA_SDK.MESSAGE_ID.UM_ASYNC_P27_CAPTURE_TEXT:
                    {
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");

                        // The captured text response is logged as exit type, then input data. No
                        // reply is sent.
                        pinpadLogger("P27_RES_EXIT_TYPE: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P27_RES_EXIT_TYPE));
                        pinpadLogger("P27_RES_DATA_INPUT: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P27_RES_DATA_INPUT));
                        break;
                    }

                case RBA_SDK.MESSAGE_ID.UM_ASYNC_P31_GET_PIN: /* get pin response from MSG_31_GET_PIN request */
                    {
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");

                        // The status and PIN data returned for an MSG 31 request are logged.
                        // Nothing else happens for this message.
                        pinpadLogger("P31_RES_STATUS: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P31_RES_STATUS));
                        pinpadLogger("P31_RES_PIN_DATA: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P31_RES_PIN_DATA));
                        break;
                    }

                case RBA_SDK.MESSAGE_ID.UM_ASYNC_P35_SMARTCARD_POWERDOWN: /* Check status of power down response from MSG_35_SMARTCARD_POWERDOWN */
                    {
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");

                        // Two P35 fields are read and logged. The handler takes no further action
                        // on the power-down result.
                        pinpadLogger("P35_RES_STATUS: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P35_RES_STATUS));
                        pinpadLogger("P35_RES_STATUS: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P35_RES_CARD_STATUS));
                        break;
                    }

                case RBA_SDK.MESSAGE_ID.UM_ASYNC_P41_GET_SECURE_CARD_DATA: /* Get secure card data response from MSG_41_GET_SECURE_CARD_DATA */
                    {
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");

                        // Source, encryption and the three track status and track value pairs are
                        // logged unconditionally, even when empty. The fields further down are
                        // logged only when non-empty.
                        pinpadLogger("P41_RES_SOURCE: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P41_RES_SOURCE));
                        pinpadLogger("P41_RES_ENCRYPTION: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P41_RES_ENCRYPTION));
                        pinpadLogger("P41_RES_TRACK_1_STATUS: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P41_RES_TRACK_1_STATUS));
                        pinpadLogger("P41_RES_TRACK_2_STATUS: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P41_RES_TRACK_2_STATUS));
                        pinpadLogger("P41_RES_TRACK_3_STATUS: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P41_RES_TRACK_3_STATUS));
                        pinpadLogger("P41_RES_TRACK_1: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P41_RES_TRACK_1));
                        pinpadLogger("P41_RES_TRACK_2: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P41_RES_TRACK_2));
                        pinpadLogger("P41_RES_TRACK_3: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P41_RES_TRACK_3));

                        // PAN, masked PAN, expiration date and account name each pass through
                        // IsNullOrEmpty. A null or empty field therefore leaves no log line at
                        // all.
                        string pan = RBA_SDK.RBA_API.GetParam(PARAMETER_ID.P41_RES_PAN);
                        if (!string.IsNullOrEmpty(pan))
                        {
                            pinpadLogger("P41_RES_PAN: " + pan);
                        }

                        string maskedPAN = RBA_SDK.RBA_API.GetParam(PARAMETER_ID.P41_RES_MASKED_PAN);
                        if (!string.IsNullOrEmpty(maskedPAN))
                        {
                            pinpadLogger("P41_RES_MASKED_PAN: " + maskedPAN);
                        }
                        string expirationDate = RBA_SDK.RBA_API.GetParam(PARAMETER_ID.P41_RES_EXPIRATION_DATE);
                        if (!string.IsNullOrEmpty(expirationDate))
                        {
                            pinpadLogger("P41_RES_EXPIRATION_DATE: " + expirationDate);
                        }

                        string accName = RBA_SDK.RBA_API.GetParam(PARAMETER_ID.P41_RES_ACCOUNT_NAME);
                        if (!string.IsNullOrEmpty(accName))
                        {
                            pinpadLogger("P41_RES_ACCOUNT_NAME: " + accName);
                        }
                        break;
                    }

                case RBA_SDK.MESSAGE_ID.UM_ASYNC_P50_AUTH_DATA_REQUEST:
                    {
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");

                        // The request fields are logged first. Only the serial number and the POS
                        // transaction number are kept in locals, because the reply below sends
                        // them back.
                        pinpadLogger("P50_REQ_ACCQUIRING_BANK: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P50_REQ_ACCQUIRING_BANK));
                        pinpadLogger("P50_REQ_MERCHANT_NUMBER: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P50_REQ_MERCHANT_NUMBER));
                        pinpadLogger("P50_REQ_STORE: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P50_REQ_STORE));
                        pinpadLogger("P50_REQ_PIN_PAD: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P50_REQ_PIN_PAD));
                        pinpadLogger("P50_REQ_STANDARD_INDUSTRY_CLASSIFICAION: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P50_REQ_STANDARD_INDUSTRY_CLASSIFICAION));
                        pinpadLogger("P50_REQ_CURRENCY_TYPE: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P50_REQ_CURRENCY_TYPE));
                        pinpadLogger("P50_REQ_ZIP_CODE: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P50_REQ_ZIP_CODE));
                        pinpadLogger("P50_REQ_TIME_ZONE_DIFF_FROM_GMT: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P50_REQ_TIME_ZONE_DIFF_FROM_GMT));
                        pinpadLogger("P50_REQ_TRANSACTION_CODE: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P50_REQ_TRANSACTION_CODE));

                        string sRSN = RBA_SDK.RBA_API.GetParam(PARAMETER_ID.P50_REQ_PIN_PAD_SERIAL_NUM);
                        pinpadLogger("P50_REQ_PIN_PAD_SERIAL_NUM: " + sRSN);
                        string sPTN = RBA_SDK.RBA_API.GetParam(PARAMETER_ID.P50_REQ_POS_TRANSACTION_NUM);
                        pinpadLogger("P50_REQ_POS_TRANSACTION_NUM: " + sPTN);

                        pinpadLogger("P50_REQ_ACC_DATA_SOURCE: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P50_REQ_ACC_DATA_SOURCE));
                        pinpadLogger("P50_REQ_MAG_SWIPE_INFO: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P50_REQ_MAG_SWIPE_INFO));
                        pinpadLogger("P50_REQ_PIN_LENGTH: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P50_REQ_PIN_LENGTH));
                        pinpadLogger("P50_REQ_PIN_BLOCK: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P50_REQ_PIN_BLOCK));
                        pinpadLogger("P50_REQ_PIN_KEY_SET_IDENTIFIER: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P50_REQ_PIN_KEY_SET_IDENTIFIER));

                        pinpadLogger("P50_REQ_PIN_DEVICE_ID: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P50_REQ_PIN_DEVICE_ID));
                        pinpadLogger("P50_REQ_PIN_ENCRYPTION_COUNTER: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P50_REQ_PIN_ENCRYPTION_COUNTER));
                        pinpadLogger("P50_REQ_TRANSACTION_AMOUNT: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P50_REQ_TRANSACTION_AMOUNT));

                        ERROR_ID returnCode = ERROR_ID.SUCCESS;

                        // The reply carries the serial number and transaction number exactly as
                        // read from this P50 request.
                        returnCode = RBA_API.SetParam(PARAMETER_ID.RES_RSN, sRSN);
                        returnCode = RBA_API.SetParam(PARAMETER_ID.RES_PTN, sPTN);

                        // The rbAuthApprove radio button alone decides the outcome. When checked,
                        // the reply is status AA with text Approved. Otherwise it is EE with text
                        // Declined.
                        if (rbAuthApprove.Checked)
                        {
                            returnCode = RBA_API.SetParam(PARAMETER_ID.P50_RES_TRANSACTION_STATUS, "AA");
                            returnCode = RBA_API.SetParam(PARAMETER_ID.P50_RES_RESPONSE_TEXT, "Approved");
                        }
                        else
                        {
                            returnCode = RBA_API.SetParam(PARAMETER_ID.P50_RES_TRANSACTION_STATUS, "EE");
                            returnCode = RBA_API.SetParam(PARAMETER_ID.P50_RES_RESPONSE_TEXT, "Declined");
                        }

                        // The authorization code is the same fixed value for both outcomes.
                        returnCode = RBA_API.SetParam(PARAMETER_ID.P50_RES_AUTHORIZATION_CODE, "100001");
                        // yyMMdd formats the current local date as six digits: two-digit year,
                        // then month, then day, each zero-padded.
                        string sResDate = DateTime.Now.ToString("yyMMdd");

                        returnCode = RBA_API.SetParam(PARAMETER_ID.P50_RES_REFERENCE_DATE, sResDate); // always use YYMMDD (6 numeric) format

                        // ProcessMessage sends MSG 50 with every field set above, so all SetParam
                        // calls must come first. Because returnCode is overwritten by each call,
                        // the value logged next is the ProcessMessage result alone.
                        returnCode = RBA_API.ProcessMessage(MESSAGE_ID.MSG_50_AUTH_DATA_RESPONSE);
                        pinpadLoggerWithTimestamp("ProcessMessage 50. " + returnCode);
                        break;
                    }

                case RBA_SDK.MESSAGE_ID.UM_SYNC_58_REMOTE_KEY_INJECT_REQUEST:
                    {
                        // This is the only handled case that writes no arrival log line.
                        // get58ResponseData does all of the work for the key inject request.
                        get58ResponseData();
                        break;
                    }

                case RBA_SDK.MESSAGE_ID.UM_ASYNC_P65_GET_DUKPT_CERTIFICATE:
                    {
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");

                        // The certificate block fields are only logged. No request for a following
                        // block is made here.
                        pinpadLogger("P65_RES_RESULT: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P65_RES_RESULT));
                        pinpadLogger("P65_RES_TOTAL_NUMBER_OF_BLOCKS: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P65_RES_TOTAL_NUMBER_OF_BLOCKS));
                        pinpadLogger("P65_RES_RESULT: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P65_RES_BLOCK_NUMBER));
                        pinpadLogger("P65_RES_CRC: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P65_RES_CRC));
                        pinpadLogger("P65_RES_DATA: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P65_RES_DATA));
                        pinpadLogger("P65_RES_DATA_TYPE: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P65_RES_DATA_TYPE));

                        break;
                    }

                case RBA_SDK.MESSAGE_ID.UM_ASYNC_95_BARCODE_READER:
                    {
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");
                        // Label type 9 is the only value treated as unencrypted. For any other
                        // type the barcode data is not read at all.
                        string sEncrypLabelType = RBA_API.GetParam(PARAMETER_ID.P95_RES_BARCODE_READER_LABEL_TYPE);

                        if (sEncrypLabelType.Equals("9"))//9- barcode type
                        {
                            pinpadLogger("Barcode Data is Not Encrypted");
                            String sBuffer = RBA_API.GetParam(PARAMETER_ID.P95_RES_BARCODE_READER_DATA);
                            // The label is parsed as an int before barcodeScanned receives the raw
                            // buffer and the label. int.Parse throws on a non-numeric label, and
                            // this case has no catch around it.
                            int iLabel = (int.Parse(RBA_API.GetParam(PARAMETER_ID.P95_RES_BARCODE_READER_LABEL)));
                            barcodeScanned(sBuffer, iLabel);
                        }
                        else
                        {
                            pinpadLogger("Barcode Data is Encrypted...");
                        }
                        break;
                    }

                case RBA_SDK.MESSAGE_ID.UM_ASYNC_87_MESSAGE_READER:
                    {
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");

                        // Everything after the arrival log runs inside the try. Any exception
                        // thrown while reading or parsing ends in a message box instead of leaving
                        // the handler.
                        try
                        {
                            // Character 28 is the ASCII separator 0x1C, which the card data may
                            // contain between fields.
                            char FS = (char)28;

                            String P87ExitType = RBA_API.GetParam(PARAMETER_ID.P87_RES_EXIT_TYPE);// P87 FIELD 001
                            pinpadLogger("P87_RES_EXIT_TYPE: " + P87ExitType);

                            String P87CardSource = RBA_API.GetParam(PARAMETER_ID.P87_RES_CARD_SOURCE);// P87 FIELD 002
                            // Both branches log the source the same way; the empty case only adds
                            // a note. The later test compares against M, C and H only, so an empty
                            // source never reaches the card-data parsing.
                            if (!string.IsNullOrEmpty(P87CardSource))
                            {
                                pinpadLogger("P87_RES_CARD_SOURCE: " + P87CardSource);
                            }
                            else
                            {
                                pinpadLogger("P87_RES_CARD_SOURCE: " + P87CardSource);
                                pinpadLogger("Could not detect card source, assuming source as MSD");
                            }

                            // check for Exit Status and Entry Point -
                            if (P87ExitType == "0") //EXIT_TYPE Success
                            {
                                // The card data is read only on exit type 0. Every separator is
                                // then stripped from it. Example: A, 0x1C, B, 0x1C, C becomes ABC.
                                // The IndexOf test only skips Replace when no separator is
                                // present.
                                String CARDDATA = RBA_API.GetParam(PARAMETER_ID.P87_RES_CARD_DATA);//// P87 FIELD 003
                                // SubStringing the ASCII data as 1C in between the string
                                if (!string.IsNullOrEmpty(CARDDATA))
                                {
                                    if (CARDDATA.IndexOf(FS) != -1)
                                    {
                                        CARDDATA = CARDDATA.Replace(FS.ToString(), "");
                                    }
                                }

                                //If Card source is Swiped or Mannual of HHDK
                                if (P87CardSource == "M" || P87CardSource == "C" || P87CardSource == "H")
                                {
                                    pinpadLogger("P87_RES_CARD_DATA: " + CARDDATA);

                                    // Parsing and the account-number update happen only when the
                                    // cleaned data is non-empty. ParseOnGuardData receives the
                                    // cleaned string together with the source letter.
                                    if (CARDDATA.Length > 0)
                                    {
                                        ParseOnGuardData(CARDDATA, P87CardSource);
                                        // Uses the same GetVariable_29 lookup and Invoke update as
                                        // the P23 path, run only after ParseOnGuardData has
                                        // returned.
                                        var PAN = GetVariable_29("000398");
                                        Invoke((MethodInvoker)(() => txtPinAccountNumber.Text = PAN));
                                    }
                                    // SAMPLE APP ONLY SHOWS ACCOUNT NUMBER AFTER READING CARD
                                }


                            }
                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show("Exception occurred" + ex.ToString());
                        }
                        break;
                    }

                case RBA_SDK.MESSAGE_ID.UM_ASYNC_P101_PINPAD_STATUS:
                    {
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");

                        // P101 field 001 is logged. Fields 002 to 034 are read into the 33 flag
                        // strings below.
                        pinpadLogger("P33_01_RES_TRANSACTION_CODE: " + RBA_API.GetParam(PARAMETER_ID.P101_RES_RESERVED));//P101 FIELD 001
                        String P101StatusEventFlag_b1 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_1);//P101 FIELD 002
                        String P101StatusEventFlag_b2 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_2);//P101 FIELD 003
                        String P101StatusEventFlag_b3 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_3);//P101 FIELD 004
                        String P101StatusEventFlag_b4 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_4);//P101 FIELD 005
                        String P101StatusEventFlag_b5 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_5);//P101 FIELD 006
                        String P101StatusEventFlag_b6 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_6);//P101 FIELD 007
                        String P101StatusEventFlag_b7 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_7);//P101 FIELD 008
                        String P101StatusEventFlag_b8 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_8);//P101 FIELD 009
                        String P101StatusEventFlag_b9 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_9);//P101 FIELD 010
                        String P101StatusEventFlag_b10 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_10);//P101 FIELD 011
                        String P101StatusEventFlag_b11 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_11);//P101 FIELD 012
                        String P101StatusEventFlag_b12 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_12);//P101 FIELD 013
                        String P101StatusEventFlag_b13 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_13);//P101 FIELD 014
                        String P101StatusEventFlag_b14 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_14);//P101 FIELD 015
                        String P101StatusEventFlag_b15 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_15);//P101 FIELD 016
                        String P101StatusEventFlag_b16 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_16);//P101 FIELD 017
                        String P101StatusEventFlag_b17 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_17);//P101 FIELD 018
                        String P101StatusEventFlag_b18 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_18);//P101 FIELD 019
                        String P101StatusEventFlag_b19 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_19);//P101 FIELD 020
                        String P101StatusEventFlag_b20 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_20);//P101 FIELD 021
                        String P101StatusEventFlag_b21 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_21);//P101 FIELD 022
                        String P101StatusEventFlag_b22 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_22);//P101 FIELD 023
                        String P101StatusEventFlag_b23 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_23);//P101 FIELD 024
                        String P101StatusEventFlag_b24 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_24);//P101 FIELD 025
                        String P101StatusEventFlag_b25 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_25);//P101 FIELD 026
                        String P101StatusEventFlag_b26 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_26);//P101 FIELD 027
                        String P101StatusEventFlag_b27 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_27);//P101 FIELD 028
                        String P101StatusEventFlag_b28 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_28);//P101 FIELD 029
                        String P101StatusEventFlag_b29 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_29);//P101 FIELD 030
                        String P101StatusEventFlag_b30 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_30);//P101 FIELD 031
                        String P101StatusEventFlag_b31 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_31);//P101 FIELD 032
                        String P101StatusEventFlag_b32 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_32);//P101 FIELD 033
                        String P101StatusEventFlag_b33 = RBA_API.GetParam(PARAMETER_ID.P101_RES_STATUSEVENT_FLAG_33);//P101 FIELD 034


                        // The 33 flags are passed positionally, b1 through b33, in field order. A
                        // new flag therefore has to be inserted at its field position in both the
                        // reads and this call.
                        ParseStatusEventFlags(P101StatusEventFlag_b1, P101StatusEventFlag_b2, P101StatusEventFlag_b3, P101StatusEventFlag_b4,
                            P101StatusEventFlag_b5, P101StatusEventFlag_b6, P101StatusEventFlag_b7, P101StatusEventFlag_b8,
                            P101StatusEventFlag_b9, P101StatusEventFlag_b10, P101StatusEventFlag_b11, P101StatusEventFlag_b12,
                            P101StatusEventFlag_b13, P101StatusEventFlag_b14, P101StatusEventFlag_b15, P101StatusEventFlag_b16,
                            P101StatusEventFlag_b17, P101StatusEventFlag_b18, P101StatusEventFlag_b19, P101StatusEventFlag_b20
                            , P101StatusEventFlag_b21, P101StatusEventFlag_b22, P101StatusEventFlag_b23, P101StatusEventFlag_b24,
                            P101StatusEventFlag_b25, P101StatusEventFlag_b26, P101StatusEventFlag_b27, P101StatusEventFlag_b28,
                            P101StatusEventFlag_b29, P101StatusEventFlag_b30, P101StatusEventFlag_b31, P101StatusEventFlag_b32,
                            P101StatusEventFlag_b33);

                        break;
                    }

                case RBA_SDK.MESSAGE_ID.UM_ASYNC_P102_ENHANCED_TAG:
                    {
                        // A banner of asterisks surrounds the arrival log so each tag dump stands
                        // apart in the log.
                        pinpadLogger("");
                        pinpadLogger("****************************************************************");
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");
                        pinpadLogger("****************************************************************");

                        // An E in the error flag only adds a log line. The tags are still read
                        // afterwards.
                        String ERROR = RBA_API.GetParam(PARAMETER_ID.P102_RES_TAGERROR_FLAG);// P102 FIELD 001
                        // The one-byte array is just a starting value. GetTagParam replaces it
                        // through its out parameter on every pass.
                        byte[] byteTagData = new byte[1];
                        if (ERROR == "E")
                        {
                            pinpadLogger(" ERROR RECEIVED");
                        }

                        int iTagParamLen;
                        // Each pass reads the length first and then the tag. The loop stops when
                        // GetTagParamLen reports zero or less, so a message with no tags logs only
                        // the banners.
                        while ((iTagParamLen = RBA_API.GetTagParamLen(MESSAGE_ID.UM_ASYNC_P102_ENHANCED_TAG)) > 0)
                        {
                            int iTagID = RBA_API.GetTagParam(MESSAGE_ID.UM_ASYNC_P102_ENHANCED_TAG, out byteTagData);
                            string strTagData = ByteArrayToString(byteTagData);

                            // With chkParseEMVTags checked, each tag goes to ParseEMVTags;
                            // otherwise it is logged raw. ToString("X") renders the id in
                            // uppercase hex, so 132 becomes 84 and 79 becomes 4F.
                            if (chkParseEMVTags.Checked)
                            {
                                //Call the function to just parse the Chip specific embedded tags
                                getParseTags().ParseEMVTags(iTagID.ToString("X"), iTagParamLen, strTagData, byteTagData);
                            }
                            else
                            {
                                pinpadLogger("Tag " + iTagID.ToString("X") + " Length = " + iTagParamLen + " TagData = " + strTagData.ToUpper());
                            }

                        }

                        pinpadLogger("****************************************************************");
                        pinpadLogger("");
                        // All SDK parameters are reset only after the loop has read every tag of
                        // this message.
                        RBA_API.ResetParam(PARAMETER_ID.P_ALL_PARAMS);
                        break;
                    }
                case RBA_SDK.MESSAGE_ID.UM_ASYNC_P103_TAG_REQUEST_RESPONSE:
                    {
                        pinpadLogger("");
                        pinpadLogger("****************************************************************");
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");
                        pinpadLogger("****************************************************************");
                        // Follows the same read-log-reset flow as P102, with the P103 message id
                        // used for both the length and the tag reads. The error flag comes from
                        // P103 field 001.
                        String ERROR = RBA_API.GetParam(PARAMETER_ID.P103_RES_TAGERROR_FLAG);// P103 FIELD 001
                        byte[] byteTagData = new byte[1];
                        if (ERROR == "E")
                        {
                            pinpadLogger(" ERROR RECEIVED");
                        }

                        int iTagParamLen;
                        while ((iTagParamLen = RBA_API.GetTagParamLen(MESSAGE_ID.UM_ASYNC_P103_TAG_REQUEST_RESPONSE)) > 0)
                        {
                            int iTagID = RBA_API.GetTagParam(MESSAGE_ID.UM_ASYNC_P103_TAG_REQUEST_RESPONSE, out byteTagData);
                            String strTagData = ByteArrayToString(byteTagData);
                            if (chkParseEMVTags.Checked)
                            {
                                getParseTags().ParseEMVTags(iTagID.ToString("X"), iTagParamLen, strTagData, byteTagData);
                            }
                            else
                            {
                                pinpadLogger("Tag " + iTagID.ToString("X") + " Length = " + iTagParamLen + " TagData = " + strTagData.ToUpper());
                            }
                        }
                        pinpadLogger("****************************************************************");
                        pinpadLogger("");
                        RBA_API.ResetParam(PARAMETER_ID.P_ALL_PARAMS);
                        break;
                    }
                case RBA_SDK.MESSAGE_ID.UM_ASYNC_P105_CLEAR_COMPLETION_DATA:
                    {
                        pinpadLogger("");
                        pinpadLogger("****************************************************************");
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");
                        pinpadLogger("****************************************************************");
                        // Follows the same flow again with the P105 id. Here the field tested
                        // against E is the completion event flag.
                        String ERROR = RBA_API.GetParam(PARAMETER_ID.P105_RES_EMVCLEARCOMM_COMPEVENTFLAG); // P105 FIELD 001
                        byte[] byteTagData = new byte[1];
                        if (ERROR == "E")
                        {
                            pinpadLogger(" ERROR RECEIVED");
                        }

                        int iTagParamLen;
                        while ((iTagParamLen = RBA_API.GetTagParamLen(MESSAGE_ID.UM_ASYNC_P105_CLEAR_COMPLETION_DATA)) > 0)
                        {
                            int iTagID = RBA_API.GetTagParam(MESSAGE_ID.UM_ASYNC_P105_CLEAR_COMPLETION_DATA, out byteTagData);
                            String strTagData = ByteArrayToString(byteTagData);
                            if (chkParseEMVTags.Checked)
                            {
                                getParseTags().ParseEMVTags(iTagID.ToString("X"), iTagParamLen, strTagData, byteTagData);
                            }
                            else
                            {
                                pinpadLogger("Tag " + iTagID.ToString("X") + " Length = " + iTagParamLen + " TagData = " + strTagData.ToUpper());
                            }
                        }
                        pinpadLogger("****************************************************************");
                        pinpadLogger("");
                        RBA_API.ResetParam(PARAMETER_ID.P_ALL_PARAMS);
                        break;
                    }
                case RBA_SDK.MESSAGE_ID.UM_ASYNC_P107_ADVANCED_NOTIFICATIONS_MESSAGE:
                    {
                        pinpadLogger("");
                        pinpadLogger("****************************************************************");
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");
                        pinpadLogger("****************************************************************");
                        // The P107 error flag is checked the same way as in the other tag cases.
                        String ERROR = RBA_API.GetParam(PARAMETER_ID.P107_RES_TAGERROR_FLAG); // P107 FIELD 001
                        byte[] byteTagData = new byte[1];
                        if (ERROR == "E")
                        {
                            pinpadLogger(" ERROR RECEIVED");
                        }

                        int iTagParamLen;
                        while ((iTagParamLen = RBA_API.GetTagParamLen(MESSAGE_ID.UM_ASYNC_P107_ADVANCED_NOTIFICATIONS_MESSAGE)) > 0)
                        {
                            int iTagID = RBA_API.GetTagParam(MESSAGE_ID.UM_ASYNC_P107_ADVANCED_NOTIFICATIONS_MESSAGE, out byteTagData);

                            // Every P107 tag is logged unparsed, whatever chkParseEMVTags says,
                            // with its id in hex, its length and its data.
                            pinpadLogger("TAG ID = " + iTagID.ToString("X") + " Tag Param Length = " + iTagParamLen + " TagData = " + ByteArrayToString(byteTagData));

                            switch (iTagID)
                            {
                                case 0x84:
                                    {
                                        Invoke((MethodInvoker)(() =>
                                        {
                                            string strtagData = ByteArrayToString(byteTagData);
                                        }));
                                        break;
                                    }

                                default:
                                    break;
                            }
                        }

                        pinpadLogger("****************************************************************");
                        pinpadLogger("");
                        RBA_API.ResetParam(PARAMETER_ID.P_ALL_PARAMS);

                        break;
                    }
                case RBA_SDK.MESSAGE_ID.UM_ASYNC_P111_EMV_CANDIDATELIST_REQ_FROMPP:
                    {
                        pinpadLogger("");
                        pinpadLogger("****************************************************************");
                        pinpadLoggerWithTimestamp("Unsolicited message: " + msgID + "\n");
                        pinpadLogger("****************************************************************");

                        // The error flag is read before the list box is cleared, but it is only
                        // tested afterwards.
                        String ERROR = RBA_API.GetParam(PARAMETER_ID.P111_RES_TAGERROR_FLAG); // P111 FIELD 001

                        // The candidate list box is cleared before any tag is read, so it ends up
                        // holding only this message's candidates.
                        Invoke((MethodInvoker)(() => lstboxCandidateList.Items.Clear()));

                        byte[] byteTagData = new byte[1];
                        if (ERROR == "E")
                        {
                            pinpadLogger(" ERROR RECEIVED");
                        }

                        int iTagParamLen;
                        while ((iTagParamLen = RBA_API.GetTagParamLen(MESSAGE_ID.UM_ASYNC_P111_EMV_CANDIDATELIST_REQ_FROMPP)) > 0)
                        {
                            int iTagID = RBA_API.GetTagParam(MESSAGE_ID.UM_ASYNC_P111_EMV_CANDIDATELIST_REQ_FROMPP, out byteTagData); //Get Each Tag

                            String strTagData = ByteArrayToString(byteTagData); // contains tag data

                            // Unlike the other tag cases, parsing here does not replace the raw
                            // handling. The 4F check below runs whether or not parsing is on, and
                            // no raw tag line is logged.
                            if (chkParseEMVTags.Checked)
                            {
                                getParseTags().ParseEMVTags(iTagID.ToString("X"), iTagParamLen, strTagData, byteTagData);
                            }

                            // Only tag 0x4F adds a list entry, uppercased. Example: two 4F tags
                            // yield two items. After every tag, including non-4F ones, the first
                            // item is selected if the list is non-empty, so the default choice
                            // stays at index 0.
                            if (iTagID == 0x4F)
                            {
                                Invoke((MethodInvoker)(() => lstboxCandidateList.Items.Add(strTagData.ToUpper())));
                            }

                            //SELECTING DEFAULT OPTION
                            Invoke((MethodInvoker)(() => { if (lstboxCandidateList.Items.Count > 0) lstboxCandidateList.SelectedIndex = 0; }));
                        }
                        pinpadLogger("****************************************************************");
                        pinpadLogger("");
                        // Parameters are reset once the list is filled. A closing banner is
                        // written both before and after the reset.
                        RBA_API.ResetParam(PARAMETER_ID.P_ALL_PARAMS);
                        pinpadLogger("****************************************************************");
                        pinpadLogger("");
                        break;
                    }

                default:
                    // Any id without a case returns at once, with no logging and no parameter
                    // reset.
                    return;
            }
        }

        #endregion
    }
}

using System;
using System.Windows.Forms;
//Use of the SDK requires adding a reference to the SDK assembly and using the namespace RBA_SDK

namespace RBASDKSampleApp
{
    public partial class frmMain : Form
    {
        //member variable declarations

        //void SetVariable - simple method for setting a variable for M:3.28
        private void SetVariable_28(string varID, string varData)
        {
            // Each call reassigns status, so only the value from ProcessMessage reaches the log.
            RBA_SDK.ERROR_ID status;
            RBA_SDK.PARAMETER_ID paramID;
            
            //set req_overwrite
            paramID = RBA_SDK.PARAMETER_ID.P28_REQ_OVERWRITE;
            // Overwrite is sent as "1" on every call, so writing an ID that already exists
            // replaces its data instead of leaving it as it was.
            status = RBA_SDK.RBA_API.SetParam(paramID, "1"); //set Overwrite to 1 (Yes) for all

            //set variable ID
            paramID = RBA_SDK.PARAMETER_ID.P28_REQ_VARIABLE_ID;
            // The ID and data are only staged here. ProcessMessage below sends them, so every
            // SetParam must come before it.
            status = RBA_SDK.RBA_API.SetParam(paramID, varID);

            //set variable data
            paramID = RBA_SDK.PARAMETER_ID.P28_REQ_VARIABLE_DATA;
            status = RBA_SDK.RBA_API.SetParam(paramID, varData);

            //call process message for Message ID M:3.28
            status = RBA_SDK.RBA_API.ProcessMessage(RBA_SDK.MESSAGE_ID.M28_SET_VARIABLE);
            pinpadLoggerWithTimestamp("ProcessMessage 28. " + status.ToString());
            
            //reports status / VarID - only for testing
            pinpadLogger ( "P28_RES_STATUS: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P28_RES_STATUS) );
            pinpadLogger( "P28_RES_VARIABLE_ID: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P28_RES_VARIABLE_ID) );
        }

        //void btnGetVariable_Click - sample code demonstrating how to GET a variable on-demand using M:29 Get Variable
        private void btnGetVariable_Click(System.Object sender, System.EventArgs e)
        {
            RBA_SDK.ERROR_ID status;
            string varData;
            string varID = txtVarID.Text;
            
            //Set variables on REQ message
            status = RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P29_REQ_VARIABLE_ID, varID);

            //send the Get Variable request message:
            status = RBA_SDK.RBA_API.ProcessMessage(RBA_SDK.MESSAGE_ID.M29_GET_VARIABLE);
            pinpadLoggerWithTimestamp("ProcessMessage 29. " + status.ToString());

            //read results
            string reqStatus = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P29_RES_STATUS);
            pinpadLogger("P29_RES_STATUS: " + reqStatus);
            // The ID is taken from the response and not from varID, so the log shows the ID the
            // terminal reported.
            string resVarID = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P29_RES_VARIABLE_ID);
            varData = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P29_RES_VARIABLE_DATA);
            pinpadLogger("Variable " + resVarID + " = " + varData);
        }

        //varData returned is a string
        private string GetVariable_29(string varID)
        {            
            //Set variables on REQ message
            RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P29_REQ_VARIABLE_ID, varID);

            //send the Get Variable request message: Message ID 3:29:
            RBA_SDK.RBA_API.ProcessMessage(RBA_SDK.MESSAGE_ID.M29_GET_VARIABLE);

            //read results
            RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P29_RES_STATUS);
            RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P29_RES_VARIABLE_ID);
            // P29_RES_STATUS is not examined, so the caller gets whatever the response data field
            // holds and cannot tell a failed read from an empty value.
            return RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P29_RES_VARIABLE_DATA);
        }

        //void CheckKeys - before making pin entry request, check keys
        private void CheckKeys()
        {
            RBA_SDK.ERROR_ID status;
            string varData;

            //Write variables on REQ message
            status = RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P29_REQ_VARIABLE_ID, "000810");
            
            //send the Get Variable request message:
            status = RBA_SDK.RBA_API.ProcessMessage(RBA_SDK.MESSAGE_ID.M29_GET_VARIABLE);  
            pinpadLoggerWithTimestamp("ProcessMessage 29. " + status.ToString());
            
            //read res_status
            if (RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P29_RES_STATUS) == "2")
            {
                // Variable data is read and logged only when P29_RES_STATUS equals "2". Any other
                // status leaves just the ProcessMessage line in the log.
                varData = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P29_RES_VARIABLE_DATA);//returns X,X,X,X for keys 1-4 (1=ok,0=not available)
                pinpadLogger("Current Keys:" + varData);
            }
        }

        //btnPinEntryRequest_Click Submits a PIN entry request utilizing the selections made on the PIN Entry tab
        private void btnPinEntryRequest_Click(System.Object sender, System.EventArgs e)
        {
            RBA_SDK.ERROR_ID status;
            string pinEncryptionMethod = "";
            string pinFormName = txtPINFormName.Text;

            // A selection outside these three cases leaves pinEncryptionMethod as "", and that
            // string is still sent as the encrypt type. For example, "DUKPT" maps to "D".
            switch (cmbPinEncryptionMethod.Text)    //map our selection to needed value
            {
                case "DUKPT": pinEncryptionMethod = "D";
                    break;
                case "Master / Session": pinEncryptionMethod = "M";
                    break;
                case "PayPal": pinEncryptionMethod = "P";
                    break;
            }

            //Only set the PIN Form Name if it has been entered
            if( !string.IsNullOrEmpty(pinFormName) )
            {
                // When the form name box is empty, this parameter is not set. This method does not
                // reset it either.
                status = RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P31_REQ_DISPLAY_FORM_NAME, pinFormName);
            }
            
            // The keyset, prompt ID and account number go to the SDK exactly as typed in their
            // controls.
            status = RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P31_REQ_PIN_ENCRYPT_KEYSET, cmbPinEncryptionIndex.Text);
            status = RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P31_REQ_PIN_ENCRYPT_TYPE, pinEncryptionMethod);
            status = RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P31_REQ_PROMPT_ID, txtPinPromptID.Text);
            status = RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P31_REQ_ACCOUNT_NUMBER, txtPinAccountNumber.Text);

            //ProcessMessage with message ID 31 will start a Pin Entry Request
            status = RBA_SDK.RBA_API.ProcessMessage(RBA_SDK.MESSAGE_ID.M31_PIN_ENTRY);
            // This only starts PIN entry and logs the result of the call. No response field is
            // read here.
            pinpadLoggerWithTimestamp("ProcessMessage 31. " + status.ToString());
        }

        //Event handlers
        private void btnCheckKeysPin_Click(Object sender, System.EventArgs e)
        {
            // CheckKeys only logs the key state. It does not stop a later PIN entry request.
            CheckKeys();
        }

        private void btnEMVTransInitiation_Click(object sender, EventArgs e)
        {
            //This function will use a default value ("5000") for TransactionTimeout
            //Edit the function below to change to your user specified values
            EMVTransInitiation();
        }

        private void EMVTransInitiation()
        {
            // Unlike the M:33.01 methods, this method does not call ResetParam before setting its
            // fields.
            RBA_SDK.ERROR_ID status;
            status = RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P33_00_REQ_TERMINAL_TYPE, "00");        //0 – Semi-integrated (not spec compliant) / AX Inline, 1 – Integrated, 2 – PayPal M:100 / M:101, 0x02-0xFF Reserved , 0 
            status = RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P33_00_REQ_QUICK_CHIP_MODE, "0");      //0 – If card is inserted, keep reading card even if an active EMV session exists, 1 - If card is inserted, only begin transaction if there is no active EMV session, 0
            status = RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P33_00_REQ_AIRLINE_DATA, "0");        //0 – EMV Data Objects will be sent to Host on Authorization, 1 – Host will receive Airline Data on Response., 0
            // Suspend steps and the update step list are sent only when their boxes hold text.
            // These boxes are separate from the _3301 boxes, so the two messages can carry
            // different values.
            if (txtSuspendSteps_3300.Text!=string.Empty){status = RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P33_00_REQ_SUSPEND_STEPS, this.txtSuspendSteps_3300.Text);}                //38 – Suspend Step, 255 – No Suspend Step, default is 255
            if (txtUpdateStepList_3300.Text!=string.Empty){status = RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P33_00_REQ_UPDATE_STEP_LIST, this.txtUpdateStepList_3300.Text);}            //1,2 - Update Step List, 255 – No Update Steps, default is 255
            // The timeout is always "5000" here, whatever the form shows.
            status = RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P33_00_REQ_TRANSACTION_TIMEOUT, "5000"); 
            status = RBA_SDK.RBA_API.ProcessMessage(RBA_SDK.MESSAGE_ID.M33_00_EMV_TRANSACTION_INITIATION); 
            pinpadLoggerWithTimestamp("ProcessMessage 33.00 " + status.ToString()); 
        }

        private void btnEMVStatus_Click(object sender, EventArgs e) { EMV_Status_3301(); }

        //void EMV_Status_3301 - This can be used for sending a manual EMV_Status message
        //This message is NOT typically used since an unsolicited M:33.01 message will be returned regularly.
        //See the BRIC EMV Point of Service Reference Guide and Programming Manual for more information.
        private void EMV_Status_3301()
        {
            // The reset below matters because the suspend and update fields are set only when
            // their boxes hold text. The reset keeps an earlier value out of this request when a
            // box is empty.
            RBA_SDK.ERROR_ID status;
            
            //Reset all parameters since we're writing new params with the following cmds
            status = RBA_SDK.RBA_API.ResetParam(RBA_SDK.PARAMETER_ID.ALL);
            
            //0 = Non-Semi-integrated, 3 = Semi-integrated on all payment systems
            status = RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P33_01_REQ_TERMINAL_TYPE, "00");
            
            //0 – This message will be returned when Point of Service Status changes or a step is complete, 
            //1 – This message will be returned when the Point of Service Status changes but not when a step is complete
            status = RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P33_01_REQ_QUICK_CHIP_MODE, "0");
            
            //Unlike M:3300, airline data is not available within M:3301
            status = RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P33_01_REQ_AIRLINE_DATA, "0");

            if (this.txtSuspendSteps_3301.Text!=string.Empty){status = RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P33_01_REQ_SUSPEND_STEPS, this.txtSuspendSteps_3301.Text);}                
            if (this.txtUpdateStepList_3301.Text!=string.Empty){status = RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P33_01_REQ_UPDATE_STEP_LIST, this.txtUpdateStepList_3301.Text);}

            //This will cause the M:3073 Message to be returned in response to any status change related to an active card transaction; 
            //(typically insertion/removal, napping/powerdown); M:3073 has no affect on any active card transaction vs M:3300 which returns M:3074's;
            //Note that the M:3074 Request Status message can also be sent manually during card transaction to poll status.
            status = RBA_SDK.RBA_API.ProcessMessage(RBA_SDK.MESSAGE_ID.M33_01_EMV_STATUS);
            pinpadLoggerWithTimestamp("ProcessMessage 33.01 " + status.ToString() );

            // The solicited response is read straight after ProcessMessage returns, from the same
            // parameter set.
            pinpadLogger("Solicited M33_01_EMV_STATUS received!" + Environment.NewLine + 
                "P33_01_RES_TRANSACTION_CODE: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_TRANSACTION_CODE));
            string statusExtended1 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_1);
            string statusExtended2 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_2);
            string statusExtended3 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_3);
            string statusExtended4 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_4);
            string statusExtended5 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_5);
            string statusExtended6 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_6);
            string statusExtended7 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_7);
            string statusExtended8 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_8);
            string statusExtended9 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_9);
            string statusExtended10 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_10);
            string statusExtended11 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_11);
            string statusExtended12 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_12);
            string statusExtended13 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_13);
            string statusExtended14 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_14);
            string statusExtended15 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_15);
            string statusExtended16 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_16);
            string statusExtended17 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_17);
            string statusExtended18 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_18);
            string statusExtended19 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_19);
            string statusExtended20 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_20);
            string statusExtended21 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_21);
            string statusExtended22 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_22);
            string statusExtended23 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_23);
            string statusExtended24 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_24);
            string statusExtended25 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_25);
            string statusExtended26 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_26);
            string statusExtended27 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_27);
            string statusExtended28 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_28);
            string statusExtended29 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_29);
            string statusExtended30 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_30);
            string statusExtended31 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_31);
            string statusExtended32 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_32);
            string statusExtended33 = RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_33);

            // The 33 flag strings are passed by position, so they must stay in order 1 to 33 to
            // match the parameters of ParseStatusEventFlags.
            ParseStatusEventFlags(statusExtended1, statusExtended2, statusExtended3, statusExtended4, statusExtended5,
                statusExtended6, statusExtended7, statusExtended8, statusExtended9, statusExtended10,
                statusExtended11, statusExtended12, statusExtended13, statusExtended14, statusExtended15,
                statusExtended16, statusExtended17, statusExtended18, statusExtended19, statusExtended20,
                statusExtended21, statusExtended22, statusExtended23, statusExtended24, statusExtended25,
                statusExtended26, statusExtended27, statusExtended28, statusExtended29, statusExtended30,
                statusExtended31, statusExtended32, statusExtended33);
        }


        /// <summary>
        /// This method repeats the M:33.01 request from EMV_Status_3301 without the suspend and
        /// update fields, and it hands back only flag set 1 instead of parsing all of them.
        /// </summary>
        private string EMV_Status_3301_CheckCardCardRemoved()
        {
            RBA_SDK.ERROR_ID status;

            //reset all parameters since we're writing new params with the following cmds
            status = RBA_SDK.RBA_API.ResetParam(RBA_SDK.PARAMETER_ID.ALL);

            //0 = Non-Semi-integrated, 3 = Semi-integrated on all payment systems
            status = RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P33_01_REQ_TERMINAL_TYPE, "00");

            //0 – This message will be returned when Point of Service Status changes or a step is complete, 
            //1 – This message will be returned when the Point of Service Status changes but not when a step is complete
            status = RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P33_01_REQ_QUICK_CHIP_MODE, "0");

            //unlike M:3300, airline data is not available w/ M:3301
            status = RBA_SDK.RBA_API.SetParam(RBA_SDK.PARAMETER_ID.P33_01_REQ_AIRLINE_DATA, "0");

            //this will cause the M:3073 Message to be returned in response to any status change related to an active card transaction; 
            //(typically insertion/removal, napping/powerdown); M:3073 has no affect on any active card transaction vs M:3300 which returns M:3074's;
            //Note that the M:3074 Request Status message can also be sent manually during card transaction to poll status.
            status = RBA_SDK.RBA_API.ProcessMessage(RBA_SDK.MESSAGE_ID.M33_01_EMV_STATUS);

            //returns status only
            pinpadLoggerWithTimestamp("ProcessMessage 33.01 " + status.ToString() );

            //display results (presuming a 'VALUES' message is returned - not all M:3073 messages send values)
            pinpadLogger("Solicited M33_01_EMV_STATUS received!" + Environment.NewLine +
                "P33_01_RES_TRANSACTION_CODE: " + RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_TRANSACTION_CODE));  //last value returned to Host  

            // The caller receives the raw flag string, which is not parsed here.
            return RBA_SDK.RBA_API.GetParam(RBA_SDK.PARAMETER_ID.P33_01_RES_STATUS_EXT_FLAGS_1);	// Notice only Flags1 is returned

        }
    }
}

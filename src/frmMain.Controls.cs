/*
 * Drives the main form's controls in response to user input, with each handler running on the UI
 * thread and sharing no state except the form's own controls. Choosing an on-demand message in the
 * combo box shows at most one matching group box and hides all the others. For the configuration
 * message, the separate write/read combo also decides which of the read and write buttons can be
 * pressed. The SSL, server-mode and configuration checkboxes enable, disable or fill in related
 * inputs, and the comm port combo rebuilds its list of serial port names each time it is clicked.
 * The remaining buttons clear the two log panes, delete the RBA.log file beside the executable or
 * open its folder, and copy the text of txtpinpadLogger to the clipboard.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;

namespace RBASDKSampleApp
{
    /// <summary>
    /// RBA SDK Sample Application for C#.Net.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Event Handler for init message types in the combo box that drive the visibility of
        /// all the other menus.
        /// </summary>
        /// <param name="sender">The sending object.</param>
        /// <param name="e">The event arguments.</param>
        private void cmbOnDemandMessages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The switch compares the combo's displayed text, not its index, against literal
            // labels. The match is ordinal and case-sensitive, so each label here must equal the
            // combo item text character for character, including spaces, slashes and the bracketed
            // numbers. Any mismatch falls to the default branch, which hides every group box. Each
            // branch sets Visible on all the group boxes, not just the one that changes, so
            // whatever the previous selection showed is hidden again. A new group box therefore
            // needs its own line in every branch, default included.
            switch (cmbOnDemandMessages.Text)
            {
                // "Display Form [24.]" reveals gbFormRequest alone. The controls for this message
                // live in that box, so its Visible flag is the only thing that separates this
                // message's inputs from the rest.
                case "Display Form [24.]":
                    gbFormRequest.Visible = true;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // "Input Request [21.]" reveals gbInputRequest only. The true assignment sits at a
                // different position in each branch, so compare branches by control name rather
                // than by position.
                case "Input Request [21.]":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = true;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // The label lists three bracketed message numbers, yet this branch shows the
                // single gbCardReadRequest box, so all three are reached through that one box's
                // controls.
                case "Card Read Request [23. / 87. / 41.]":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = true;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // "Signature Request [20.]" reveals gbSigRequest only. Nothing here remembers the
                // previous choice; the box is hidden again by the false assignment in whichever
                // branch runs next.
                case "Signature Request [20.]":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = true;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // "Pin Entry Request [31.]" reveals gbPinRequest only. Like every branch, it
                // changes only visibility and sends nothing to the device.
                case "Pin Entry Request [31.]":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = true;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // Set and Get Variable share the one gbGetSetVariable box even though the label
                // names two message numbers.
                case "Set / Get Variable Request [28. / 29.]":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = true;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // Unit Data and Health Stat share gbUnitDataRequest. This branch assigns
                // gbUpdateScreen before gbUnitDataRequest, unlike the neighbouring branches, which
                // changes nothing because each property is still set exactly once.
                case "Unit Data / Health Stat Request [07. / 08.]":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbUnitDataRequest.Visible = true;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // "Update Screen [70.]" reveals gbUpdateScreen only.
                case "Update Screen [70.]":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = true;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // "File Write Request [62.]" reveals gbFileWriteRequest only.
                case "File Write Request [62.]":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = true;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // "System Reset [97.]" reveals gbSystemReset. Selecting it only makes the box
                // visible; nothing happens to the device until a control inside the box acts.
                case "System Reset [97.]":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = true;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // "Alpha Input Request [27.]" reveals gbAlphaInputRequest, a box separate from the
                // gbInputRequest box shown for "Input Request [21.]".
                case "Alpha Input Request [27.]":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = true;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // "Terms and Conditions [25.]" maps to gbTandC.
                case "Terms and Conditions [25.]":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = true;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // "TMS" carries no bracketed number, so the bare word is the whole match string.
                // It reveals gbTMS.
                case "TMS":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = true;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // "Remote Key Injection" also has no bracketed number and reveals gbRKI.
                case "Remote Key Injection":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = true;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // This label is lower case after its first word. Because the match is
                // case-sensitive, the combo item must use exactly this casing or the default
                // branch runs.
                case "RBA standard-flow messages":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = true;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // This is the only branch that sets more than visibility. The write and read
                // buttons inside gbConfWriteRead are set from the write/read combo here, so they
                // are correct as soon as the box appears, not only after that combo next changes.
                case "Write / Read Configuration [60. / 61.]":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = true;
                    // Index 0 enables only the write button. Every other index, including -1 when
                    // nothing is chosen, enables only the read button.
                    // cmbWriteOrRead_SelectedIndexChanged decides by the item text instead, so the
                    // two agree only while "Write Configuration [60.]" stays the first item;
                    // reordering the items would make them disagree.
                    if (cmbWriteOrRead.SelectedIndex == 0)
                    {
                        btnReadConfiguration.Enabled = false;
                        btnWriteConfiguration.Enabled = true;
                    }
                    else
                    {
                        btnReadConfiguration.Enabled = true;
                        btnWriteConfiguration.Enabled = false;
                    }
                    // The other group boxes are hidden after the button logic. Button enablement
                    // and group visibility are separate properties, so this order has no effect.
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // "Enable Barcode [94.]" reveals gbBarcode only.
                case "Enable Barcode [94.]":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = true;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // "EMV [33.XX]" is matched literally, XX included. This branch sets gbPrintReceipt
                // before gbEMVMessages, a reordering with no effect since each is set once.
                case "EMV [33.XX]":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEMVMessages.Visible = true;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // "Print Receipt [91.]" reveals gbPrintReceipt only.
                case "Print Receipt [91.]":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = true;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // This branch hides every group box, exactly as the default branch does, so
                // choosing this label leaves no group box showing.
                case "Terminal Discovery Message [58.]":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // "Raw Message" is the one label that reveals gbEnterYourOwnMsg.
                case "Raw Message":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = true;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // "Save / Restore state [34.]" reveals gbSaveRestore_34. The spaces around the
                // slash are part of the match string.
                case "Save / Restore state [34.]":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = true;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // "Menu Message [35.]" reveals gbMenuMessage_35 only.
                case "Menu Message [35.]":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = true;
                    gbRetrieveFile_65.Visible = false;
                    break;

                // "Retrieve File Contents [65.]" reveals gbRetrieveFile_65 only.
                case "Retrieve File Contents [65.]":
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = true;
                    break;

                // Runs for any text not listed above and leaves every group box hidden.
                default:    // Catch all
                    gbFormRequest.Visible = false;
                    gbCardReadRequest.Visible = false;
                    gbGetSetVariable.Visible = false;
                    gbInputRequest.Visible = false;
                    gbPinRequest.Visible = false;
                    gbSigRequest.Visible = false;
                    gbUnitDataRequest.Visible = false;
                    gbUpdateScreen.Visible = false;
                    gbFileWriteRequest.Visible = false;
                    gbSystemReset.Visible = false;
                    gbAlphaInputRequest.Visible = false;
                    gbTandC.Visible = false;
                    gbTMS.Visible = false;
                    gbRKI.Visible = false;
                    gbRBAFlowMessages.Visible = false;
                    gbConfWriteRead.Visible = false;
                    gbBarcode.Visible = false;
                    gbEMVMessages.Visible = false;
                    gbPrintReceipt.Visible = false;
                    gbEnterYourOwnMsg.Visible = false;
                    gbSaveRestore_34.Visible = false;
                    gbMenuMessage_35.Visible = false;
                    gbRetrieveFile_65.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Event Handler for chkBox that checks for SSL/TLS connection.
        /// </summary>
        /// <param name="sender">The sending object.</param>
        /// <param name="e">The event arguments.</param>
        private void chkSSLEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box enables the three SSL inputs and writes a longer timeout into
            // txtCommTimeouts. The timeout text is overwritten on every toggle, so a value the
            // user typed is replaced each time the box changes, and the new value applies only
            // where that text box is read later.
            if (chkSSLEnabled.Checked == true)
            {
                // The certificate file, private key file and protocol inputs are editable only
                // while SSL is checked.
                txtSSLLocalCertificateFile.Enabled = true;
                txtSSLPrivateKeyFile.Enabled = true;
                cmbSSLProtocol.Enabled = true;
                // ** SSL connections take longer though based on mux and hub delays... **
                //  Line below raises the socket comm timeout to 12 seconds...
                txtCommTimeouts.Text = "12000";
            }
            else if (chkSSLEnabled.Checked == false)
            {
                // Disabling keeps the text in these inputs, so the same values reappear if SSL is
                // checked again.
                txtSSLLocalCertificateFile.Enabled = false;
                txtSSLPrivateKeyFile.Enabled = false;
                cmbSSLProtocol.Enabled = false;
                //  Line below resets the socket comm timeout back to the default 5 seconds...
                txtCommTimeouts.Text = "5000";
            }
        }

        /// <summary>
        /// Event Handler for chkBox that checks for current IP address.
        /// </summary>
        /// <param name="sender">The sending object.</param>
        /// <param name="e">The event arguments.</param>
        private void chkServerMode_CheckedChanged(object sender, EventArgs e)
        {
            // Only the checked state fills in an address. Unchecking leaves the last value in
            // txtIPAddress rather than clearing it.
            if (chkServerMode.Checked == true)
            {
                // Any exception from GetLocalIPAddress, such as when the machine has no IPv4
                // address, propagates out of this handler uncaught.
                txtIPAddress.Text = GetLocalIPAddress(Dns.GetHostName());
            }
        }

        /// <summary>
        /// Method to get Local IP address.
        /// </summary>
        /// <param name="hostName">Host Name</param>
        /// <returns>ipAddress</returns>
        private static string GetLocalIPAddress(string hostName)
        {
            IPHostEntry host;
            // Resolves the name returned by Dns.GetHostName through DNS to get the list of
            // addresses bound to this machine.
            host = Dns.GetHostEntry(Dns.GetHostName());
            // Addresses are checked in the order DNS returns them, IPv6 entries are skipped, and
            // the first IPv4 entry wins. For example, a list holding one IPv6 link-local address
            // followed by two IPv4 addresses returns the first of the two IPv4 addresses as
            // dotted-decimal text.
            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            // Reached only when the list has no IPv4 entry, for example an IPv6-only or empty
            // list. The exception is a plain Exception, so a caller cannot catch it by a narrower
            // type.
            throw new Exception("Local IP Address Not Found!");
        }

        /// <summary>
        /// Event Handler for write / read config radio button that drives request flow
        /// </summary>
        /// <param name="sender">The sending object.</param>
        /// <param name="e">The event arguments.</param>
        private void cmbWriteOrRead_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The decision is made on the combo's displayed text with exact matches. Text that
            // matches neither branch leaves every control as it was.
            if (cmbWriteOrRead.Text == "Write Configuration [60.]")
            {
                // Write mode opens both ways of supplying data: the gb60Data group and the
                // config-file group. Only the write button is pressable.
                gb60Data.Enabled = true;
                btnWriteConfiguration.Enabled = true;
                btnReadConfiguration.Enabled = false;
                gbConfigFile_60.Enabled = true;
                // When a config file is checked, the group, index and data boxes are disabled so
                // only the file input stays editable. chkConfigFile_60_Click applies the same rule
                // when the checkbox itself is clicked, and the two places must stay consistent.
                if (chkConfigFile_60.Checked == true)
                {
                    txtConfGroupNumber.Enabled = false;
                    txtConfIndexNumber.Enabled = false;
                    txtConfData.Enabled = false;
                }
                else
                {
                    txtConfGroupNumber.Enabled = true;
                    txtConfIndexNumber.Enabled = true;
                    txtConfData.Enabled = true;
                }
            }            
            else if (cmbWriteOrRead.Text == "Read Configuration [61.]")
            {
                // Read mode disables the data group, the config-file group and the write button.
                // The group and index boxes are enabled even if the config-file checkbox had
                // disabled them, while txtConfData is not touched and keeps whatever enabled state
                // it had.
                gb60Data.Enabled = false;
                btnReadConfiguration.Enabled = true;
                btnWriteConfiguration.Enabled = false;
                gbConfigFile_60.Enabled = false;
                txtConfGroupNumber.Enabled = true;
                txtConfIndexNumber.Enabled = true;
            }
        }

        /// <summary>
        /// Event Handler for when user clicks on group number text box for toggling input data allowed
        /// </summary>
        /// <param name="sender">The sending object.</param>
        /// <param name="e">The event arguments.</param>
        private void txtConfGroupNumber_Click(object sender, EventArgs e)
        {
            // Selecting all on click lets a new value replace the old one as soon as typing
            // starts, instead of being appended to it.
            txtConfGroupNumber.SelectAll();
        }

        /// <summary>
        /// Event Handler for when user clicks on index number text box for toggling input data allowed
        /// </summary>
        /// <param name="sender">The sending object.</param>
        /// <param name="e">The event arguments.</param>
        private void txtConfIndexNumber_Click(object sender, EventArgs e)
        {
            // Same select-all behaviour as the group number box, applied to the index number box.
            txtConfIndexNumber.SelectAll();
        }

        /// <summary>
        /// Event Handler for when user clicks on configuration data text box for toggling input data allowed
        /// </summary>
        /// <param name="sender">The sending object.</param>
        /// <param name="e">The event arguments.</param>
        private void txtConfData_Click(object sender, EventArgs e)
        {
            // Same select-all behaviour, applied to the configuration data box.
            txtConfData.SelectAll();
        }

        /// <summary>
        /// Event Handler that checks for type of data input mechanism for write / read configuration
        /// based upon radio buttons selected.
        /// </summary>
        /// <param name="sender">The sending object.</param>
        /// <param name="e">The event arguments.</param>
        private void chkConfigFile_60_Click(object sender, EventArgs e)
        {
            // With the default AutoCheck behaviour, a CheckBox flips Checked before raising Click,
            // so this reads the new state. Checked disables the manual group, index and data
            // boxes; unchecked enables them again.
            if (chkConfigFile_60.Checked == true)
            {
                // Invoke runs the delegate on the UI thread and waits for it. Because this handler
                // is already on that thread, the delegate runs at once, before Invoke returns.
                this.Invoke((MethodInvoker)delegate
                {
                    txtConfGroupNumber.Enabled = false;
                    txtConfIndexNumber.Enabled = false;
                    txtConfData.Enabled = false;
                });
            }
            else
            {
                // The same synchronous Invoke, re-enabling the three boxes for manual entry.
                this.Invoke((MethodInvoker)delegate
                {
                    txtConfGroupNumber.Enabled = true;
                    txtConfIndexNumber.Enabled = true;
                    txtConfData.Enabled = true;
                });
            }
        }

        /// <summary>
        /// Event Handler for when user clicks on cmbCommPort combo for setting available ports
        /// </summary>
        /// <param name="sender">The sending object.</param>
        /// <param name="e">The event arguments.</param>
        private void cmbCommPort_Click(object sender, EventArgs e)
        {
            // The list is rebuilt on every click, so ports added or removed since the last click
            // show up before the drop-down opens.
            getAvailablePorts();
        }

        /// <summary>
        /// Method that Gets Available Ports
        /// </summary>
        private void getAvailablePorts()
        {
            // The index is captured before the items are cleared, because clearing the items
            // resets SelectedIndex to -1 and the old choice would otherwise be lost.
            int idx = cmbCommPort.SelectedIndex; // store index

            // -1 means nothing was selected. Promoting it to 0 makes the first port the default
            // once the list is refilled.
            if (idx < 0)            	        // For now, if idx hasn't been
                idx = 0;                        // set above 0 then set it to 0 as a default

            if (SerialPort.GetPortNames() != null)
            {
                //Clear the combobox
                cmbCommPort.Items.Clear();

                //Get the installed com ports
                string[] strPorts = SerialPort.GetPortNames();

                //Cycle through and add them to the combo
                foreach (string strPort in strPorts)
                {
                    // Names are added in the order GetPortNames returns them. The saved index
                    // restores a position, not a port name, so if that order changes the same
                    // index can select a different port.
                    cmbCommPort.Items.Add(strPort);
                }

                // With no ports, the combo stays empty with nothing selected, whatever was chosen
                // before.
                if (strPorts.Length > 0)
                {
                    //Set the index
                    if (cmbCommPort != null)
                    {
                        // Example: index 2 was selected and only two ports remain, so 2 is not
                        // below Count 2 and the first port is selected instead. With three or more
                        // ports, index 2 is restored.
                        if (idx < cmbCommPort.Items.Count) // then we had a selection so it's valid
                            cmbCommPort.SelectedIndex = idx;
                        else cmbCommPort.SelectedIndex = 0; // otherwise default to the first
                    }
                }
            }
        }

        /// <summary>
        /// Clear the debug textbox of any content. Event Handler allows
        /// user to clear down any content in the debug pane at any time.
        /// </summary>
        /// <param name="sender">The sending object.</param>
        /// <param name="e">The event arguments.</param>
        private void btnClearPanes_Click(object sender, EventArgs e)
        {
            // Clears both panes on screen only. RBA.log on disk is untouched; the separate delete
            // button handles that file.
            txtpinpadLogger.Clear();
            txtTraceLogger.Clear();
        }

        /// <summary>
        /// Event Handler that allows user to delete the RBA.Log debug file
        /// </summary>
        /// <param name="sender">The sending object.</param>
        /// <param name="e">The event arguments.</param>
        private void btnDeleteRBALog_Click(object sender, EventArgs e)
        {
            // See if a RBA.log file exists in the folder where the application is running 
            // and if so, delete it...
            if (File.Exists(Path.Combine(Application.StartupPath, "RBA.log")))
            {
                // Only the RBA.log beside the running executable is affected, not one in the
                // current working directory. When that file is absent, the handler does nothing.
                File.Delete(Path.Combine(Application.StartupPath, "RBA.log"));
            }
        }

        /// <summary>
        /// Event Handler that allows user to open folder where RBA.log debug file is located
        /// </summary>
        /// <param name="sender">The sending object.</param>
        /// <param name="e">The event arguments.</param>
        private void btnOpenDebugFolder_Click(object sender, EventArgs e)
        {
            // Open the folder of where the RBA.log debug file(if exists) resides in Windows Explorer...
            Process.Start(Application.StartupPath);
        }

        /// <summary>
        /// Event Handler that allows user to copy application trace contents to Windows clipboard
        /// </summary>
        /// <param name="sender">The sending object.</param>
        /// <param name="e">The event arguments.</param>
        private void btnCopyApplicationTraceWindow_Click(object sender, EventArgs e)
        {
            // Copy the application trace window contents to the Windows clipboard...
            if (!string.IsNullOrEmpty(txtpinpadLogger.Text))
                Clipboard.SetText(txtpinpadLogger.Text);
        }
     }
}

using System;
using System.Windows.Forms;
using RBA_SDK;

namespace RBASDKSampleApp
{
    /// <summary>
    /// Appends a line to a logger; used to call the loggers on the window's thread
    /// </summary>
    /// <param name="text"></param>
    public delegate void SetTextCallback(string text);

    /// <summary>
    /// Shows the answer of the terminal discovery message 58. on the window's thread
    /// </summary>
    public delegate void TerminalDiscoveryCallback();

    /// <summary>
    /// Kind of the EMV transaction in progress, from the card source of the 23. message
    /// </summary>
    public enum enumEMVTransactionType
    {
        /// <summary>
        /// Unknown comes first, so it is the default value of the enum.
        /// </summary>
        Unknown,
        contact,
        contactless
    };

    public partial class frmMain : Form
    {
        #region enter_your_own_message

        /// <summary>
        /// Sends the message typed in the "Enter your own message" box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEnterYourOwnMsg_Click(object sender, EventArgs e)
        {
            EnterYourOwnMessage(txtEnterYourOwnMsg.Text);
        }

        /// <summary>
        /// Sends a message as typed, e.g. "19.T0001...[FS]2512[FS]123" ([FS] and [GS] stand for 0x1C and 0x1D),
        /// without waiting for its answer (it goes to pinpadHandler). Only the message code is logged, the rest may be card data.
        /// </summary>
        /// <param name="text"></param>
        private void EnterYourOwnMessage(string text)
        {
            ERROR_ID returnValue = RBA_API.SendCustomMessage(text, false);
            // Split always returns at least one element, so [0] exists even when the text has no
            // '.'. In that case the whole text is logged.
            pinpadLoggerWithTimestamp("SendCustomMessage " + text.Split('.')[0] + ". " + returnValue);
        }

        #endregion

        #region on_guard_data

        /// <summary>
        /// Logs the parts of On-Guard (E2EE) card data, from the 19. BIN lookup or the 87. card read.
        /// Format: the masked track 2 (";" + PAN with all but the first 6 and last 4 digits replaced by '*' + "=" + expiry YYMM
        /// + service code (3 digits) + discretionary data masked with '*' + "?"), then the KSN (20 hex digits), then the
        /// encrypted track (hex). FS (0x1C) may stand between the parts.
        /// </summary>
        /// <param name="cardData"></param>
        /// <param name="source">card source / account data origin</param>
        private void ParseOnGuardData(string cardData, string source)
        {
            // The FS separators are removed first, so the '?' search and the fixed 20-digit KSN
            // are counted over the joined parts only.
            string data = cardData.Replace(((char)0x1C).ToString(), "");
            int end = data.IndexOf('?');
            // Without the '?' end sentinel there is no way to split the track from the KSN, so
            // nothing is parsed.
            if (end < 0)
            {
                pinpadLogger("Card data (source " + source + ") is not On-Guard data");
                return;
            }

            // TrimStart drops the ';' start sentinel. track[0] (the masked PAN) always exists
            // because Split returns at least one element.
            string[] track = data.Substring(0, end).TrimStart(';').Split('=');
            // Padding to 7 keeps Substring(0, 4) and Substring(4, 3) in range when the part after
            // '=' is short or missing. For example, "2512" becomes "2512   ", which logs expiry
            // 2512 and an empty service code. Characters past the seventh are never logged.
            string expiryAndServiceCode = (track.Length > 1 ? track[1] : "").PadRight(7);
            string rest = data.Substring(end + 1);
            // Math.Min stops a remainder shorter than 20 characters from throwing. The KSN is then
            // all that is left, and the encrypted data is empty.
            string ksn = rest.Substring(0, Math.Min(20, rest.Length));
            string encryptedData = rest.Substring(ksn.Length);

            pinpadLogger("On-Guard data (source " + source + "):");
            pinpadLogger("Masked PAN: " + track[0]);
            pinpadLogger("Expiration date (YYMM): " + expiryAndServiceCode.Substring(0, 4).Trim());
            pinpadLogger("Service code: " + expiryAndServiceCode.Substring(4, 3).Trim());
            pinpadLogger("KSN: " + ksn);
            pinpadLogger("Encrypted data (length " + encryptedData.Length + "): " + encryptedData);
        }

        #endregion

        #region barcode_95

        /// <summary>
        /// Symbology names by the label number of the 95. message
        /// </summary>
        private static readonly string[] BarcodeSymbologies = { "", "UPC-A", "UPC-E", "EAN-8", "EAN-13", "Code 39", "Code 93", "Code 128",
            "Interleaved 2 of 5", "Codabar", "GS1 DataBar", "PDF417", "QR Code", "Data Matrix", "Aztec" };

        /// <summary>
        /// Logs a bar code read by the pinpad's scanner and its symbology
        /// </summary>
        /// <param name="data"></param>
        /// <param name="label">symbology label number</param>
        private void barcodeScanned(string data, int label)
        {
            // Index 0 holds an empty name, so label 0 is reported as unknown, the same as negative
            // or too-large labels.
            string symbology = (label > 0 && label < BarcodeSymbologies.Length) ? BarcodeSymbologies[label] : "Unknown symbology";
            pinpadLogger("Barcode data: " + data);
            pinpadLogger("Barcode symbology: " + label + " - " + symbology);
        }

        #endregion
    }
}

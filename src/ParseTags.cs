using System;
using System.Text;

namespace RBASDKSampleApp
{
    /// <summary>
    /// Parses the EMV tags the pinpad sends (33.xx messages) with the tag table of ParseTagsFromLog:
    /// each tag is handed over as the RBA log segment T[tag]:[length in hex]:h[data in hex], e.g. T9B:02:hE800,
    /// or, for RBA's own tags (not EMV tags, e.g. 1003), D[tag]:[length]:a[data as text], e.g. D1003:01:aA
    /// </summary>
    class ParseTags : ParseTagsFromLog
    {
        /// <summary>
        /// Logs what the tag means
        /// </summary>
        /// <param name="tagIdHex">tag id in hex, e.g. 9F33</param>
        /// <param name="length">length of the tag data in bytes</param>
        /// <param name="dataHex">tag data in hex</param>
        /// <param name="data">tag data</param>
        public void ParseEMVTags(string tagIdHex, int length, string dataHex, byte[] data)
        {
            // A non-hex id throws FormatException here. For example, 9F33 stays T (0x9F & 0x1F =
            // 0x1F) and 1003 becomes D (0x10 & 0x1F = 0x10). One-byte ids and anything above FFFF
            // always take the T form.
            int tagId = Convert.ToInt32(tagIdHex, 16);

            // A two byte EMV tag has the bits 1F set in its first byte; other two byte tags are RBA's own
            if (tagId > 0xFF && tagId <= 0xFFFF && ((tagId >> 8) & 0x1F) != 0x1F)
            {
                // D2 writes the length in decimal, which the D1010 branch reads back with a
                // decimal parse. A length above 99 prints three digits and moves the text start
                // past index 10.
                ParseEMVTags("D" + tagIdHex + ":" + length.ToString("D2") + ":a" + Encoding.ASCII.GetString(data));
            }
            else
            {
                // Upper case matters because ParseTagsFromLog matches data with case-sensitive
                // Contains and string equality. X2 gives two digits only up to 255 bytes. A longer
                // length shifts every data offset the parser uses.
                ParseEMVTags("T" + tagIdHex + ":" + length.ToString("X2") + ":h" + dataHex.ToUpper());
            }
        }
    }
}

/*
 * Splits one pin pad log string into segments and writes a readable description of each recognised
 * EMV tag to the main form's logger. Segments are matched by tag text found anywhere in the
 * segment, tested in a fixed order, and only while the form's parse checkbox is ticked; any other
 * segment is logged as it stands. For the bitmap and rule tags, hex value bytes are read at fixed
 * character offsets, turned into padded binary strings, and each bit or field is logged with its
 * meaning. T4F and T84 set the CardBrand field, which persists between calls and picks the
 * brand-specific layout used to decode T9F10, so an AID segment must be handled before T9F10 for
 * that layout to apply. setMain has to be called before ParseEMVTags, because every tag test and
 * every log line goes through the stored form.
 */
using System;

namespace RBASDKSampleApp
{
    /// <summary>
    /// One instance carries CardBrand from one call to the next. Feeding consecutive log strings
    /// through the same instance therefore lets a T9F10 segment in a later string be decoded with a
    /// brand found in an earlier string. A new instance starts at Unknown, so it logs only the
    /// generic T9F10 message until a T4F or T84 segment sets a brand.
    /// </summary>
    class ParseTagsFromLog
    {
        /// <summary>
        /// Brands CardBrand can hold. ParseEMVTags assigns only VISA, Amex, Mastercard, Discover or
        /// Unknown, and its T9F10 decoder has a layout for each of those four named brands. Any
        /// other value, Unknown included, reaches the fallback message that asks for the AID tag.
        /// </summary>
        public enum enumCardBrand
        {
            VISA,
            Mastercard,
            Amex,
            Discover,
            DinersClub,
            ExpressPay,
            DPASCL,
            Unknown
        };
        /// <summary>
        /// Brand picked from the most recent T4F or T84 segment this instance has seen.
        /// ParseEMVTags writes it only in those two branches and reads it only in the T9F10 branch.
        /// It is public, so a caller can inspect it after a parse. Because it starts as Unknown, a
        /// T9F10 segment decoded before any AID tag gets the fallback text instead of a bit
        /// breakdown.
        /// </summary>
        public enumCardBrand CardBrand = enumCardBrand.Unknown;
        /// <summary>
        /// Form that gates parsing through its chkParseEMVTags checkbox and receives every output
        /// line through pinpadLogger. The field stays null until setMain runs. ParseEMVTags
        /// dereferences it for every non-empty segment, either to read the checkbox or to log, so
        /// calling ParseEMVTags first ends in a NullReferenceException at the first non-empty
        /// segment.
        /// </summary>
        private frmMain m_main;

        /// <summary>
        /// Returns the same reference that ParseEMVTags also uses directly as m_main. The tag tests
        /// read the checkbox through this accessor, while the log calls go through the field, so
        /// both always reach the same form.
        /// </summary>
        public frmMain getMain()
        {
            return m_main;
        }

        /// <summary>
        /// Stores the form with no null check. A null argument is accepted here and only fails
        /// later, at the first non-empty segment ParseEMVTags handles. Replacing the form between
        /// calls redirects all later output and checkbox reads to the new one.
        /// </summary>
        public void setMain(frmMain val)
        {
            m_main = val;
        }

        /// <summary>
        /// Decodes one log string for display and returns nothing. Its only results are the lines
        /// passed to m_main.pinpadLogger and any change to CardBrand. pString must not be null,
        /// because Contains is called on it first. None of the Substring or Convert calls below are
        /// guarded. A segment shorter than a decoder expects, or one holding non-hex text where hex
        /// is parsed, throws out of the method. Lines logged before the throw stay logged, and the
        /// remaining segments are not processed.
        /// </summary>
        public void ParseEMVTags(string pString)
        {
            // Control character 0x1C, the ASCII file separator, is the only delimiter the string
            // is split on.
            char sFS = (char)0x1C;
            // The input may carry the separator either as the raw character or as the
            // four-character text [FS]. Replacing the text first makes both spellings split the
            // same way. A[FS]B and A, 0x1C, B both yield the two segments A and B.
            if (pString.Contains("[FS]"))
                pString = pString.Replace("[FS]", sFS.ToString());

            // String.Split keeps empty entries. A leading, trailing or doubled separator produces
            // an empty segment, which the emptiness test below skips without logging anything. For
            // example, A, 0x1C, 0x1C, B splits into A, an empty string and B.
            String[] emvLogArr = pString.Split(sFS);

            // Segments are handled strictly in input order. A T4F or T84 segment updates CardBrand
            // before the next segment is examined, so within one string it affects only T9F10
            // segments that come after it. A T9F10 earlier in the same string uses whatever brand
            // was left by previous calls.
            foreach (String s in emvLogArr)
            {
                // Only truly empty segments are dropped here. A segment made only of spaces is not
                // empty, so it runs through every tag test and, if no tag text matches, is logged
                // by the final else.
                if (s != String.Empty)
                {
                    // Dispatch rule for the whole chain: each test looks for the tag text anywhere
                    // in the segment and, through short-circuit evaluation, reads the checkbox
                    // only when that text is present. The first test that passes wins. A new tag
                    // whose text contains an existing tag's text must therefore be tested before
                    // it. With the checkbox cleared, every test fails, each segment is logged
                    // unchanged by the final else, and T4F and T84 leave CardBrand alone.
                    if (s.Contains("T4F") && getMain().chkParseEMVTags.Checked)
                    {
                        // The whole segment is logged after the label, not just its value. Every
                        // label-only branch below does the same.
                        m_main.pinpadLogger("Tag 4F(Application Identifier): " + s);
                        // Brand mapping by substring, tried in order with the first hit winning:
                        // the two VISA patterns first, then A00000002 for Amex, A000000004 for
                        // Mastercard, and A0000001 or A0000003 for Discover. A segment matching
                        // none of them sets Unknown, which overwrites any brand an earlier tag
                        // found. For example, a segment holding A000000004 and none of the earlier
                        // patterns sets Mastercard, and a later T9F10 is then decoded with the
                        // Mastercard layout.
                        if (s.Contains("A000000003") || s.Contains("A00000009"))
                            CardBrand = enumCardBrand.VISA;
                        else if (s.Contains("A00000002"))
                            CardBrand = enumCardBrand.Amex;
                        else if (s.Contains("A000000004"))
                            CardBrand = enumCardBrand.Mastercard;
                        else if (s.Contains("A0000001") || s.Contains("A0000003"))
                            CardBrand = enumCardBrand.Discover;
                        else
                            CardBrand = enumCardBrand.Unknown;
                    }
                    else if (s.Contains("T42") && getMain().chkParseEMVTags.Checked)
                    {
                        // Label-only branch. No offsets are read, so a segment of any length is
                        // accepted and logged whole. Most tags below follow this form. Only the
                        // bitmap, verification-list, CVM result, response-code and issuer-data
                        // tags go further.
                        m_main.pinpadLogger("Tag 42(Issuer Identification Number): " + s);
                    }
                    else if (s.Contains("T50") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 50(Application Label): " + s);
                    }
                    else if (s.Contains("T57") && getMain().chkParseEMVTags.Checked)
                    {
                        // Logged whole like the other label-only tags, so the complete text of the
                        // segment appears in the log exactly as it arrived.
                        m_main.pinpadLogger("Tag 57(Track 2 Equivalent Data): " + s);
                    }
                    else if (s.Contains("T5A") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 5A(Primary Account Number): " + s);
                    }
                    else if (s.Contains("T84") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 84(Dedicated File (DF) Name): " + s);
                        // Same pattern table as the T4F branch. Because both branches write
                        // CardBrand, whichever of T4F and T84 comes later in the string decides
                        // the brand. A T84 segment that matches no pattern resets a brand set by
                        // an earlier T4F to Unknown.
                        if (s.Contains("A000000003") || s.Contains("A00000009"))
                            CardBrand = enumCardBrand.VISA;
                        else if (s.Contains("A00000002"))
                            CardBrand = enumCardBrand.Amex;
                        else if (s.Contains("A000000004"))
                            CardBrand = enumCardBrand.Mastercard;
                        else if (s.Contains("A0000001") || s.Contains("A0000003"))
                            CardBrand = enumCardBrand.Discover;
                        else
                            CardBrand = enumCardBrand.Unknown;
                    }
                    else if (s.Contains("T8A") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 8A(Authorization Response Code): " + s);
                    }
                    else if (s.Contains("T91") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 91(Issuer Authentication Data(ARPC)): " + s);
                    }
                    else if (s.Contains("T9A") && getMain().chkParseEMVTags.Checked)
                    {
                        // The date is logged as raw text. No date parsing happens, so a malformed
                        // value cannot throw here.
                        m_main.pinpadLogger("Tag 9A(Transaction Date): " + s);
                    }
                    else if (s.Contains("T9B") && getMain().chkParseEMVTags.Checked)
                    {
                        // T9B is one of the bitmap tags. After the raw line, each of its two value
                        // bytes is expanded into eight labelled bit lines, framed by header and
                        // closing rules.
                        m_main.pinpadLogger("Tag 9B(Transaction Status Information): " + s);

                        m_main.pinpadLogger("---------Transaction Status Information (T9B)---------");

                        // Value bytes are read by absolute offset from the start of the segment,
                        // so the tag text is expected to begin the segment. Throughout this
                        // method, the first value character sits at the tag text's length plus
                        // five: 8 for three-character tags such as T9B, and 10 for five-character
                        // tags such as T9F07. Each pair of hex characters is parsed in base 16,
                        // written in base 2 and left-padded to eight digits. For example, E8
                        // becomes 232 and then 11101000.
                        string binaryValue1 = Convert.ToString(Convert.ToInt32(s.Substring(8, 2), 16), 2).PadLeft(8, '0');
                        // The second byte comes from characters 10 and 11, so this branch needs a
                        // segment of at least 12 characters. A shorter one throws
                        // ArgumentOutOfRangeException.
                        string binaryValue2 = Convert.ToString(Convert.ToInt32(s.Substring(10, 2), 16), 2).PadLeft(8, '0');
                        m_main.pinpadLogger("Byte 1: " + binaryValue1);
                        // PadLeft matters for the indexing used here. Without it, 05 would become
                        // 101, index 0 would hold the highest set bit instead of bit 8, and
                        // indexes past the end would throw. With padding, index 0 is bit 8 and
                        // index 7 is bit 1. Each line prints that digit before the meaning of the
                        // bit.
                        m_main.pinpadLogger("  " + binaryValue1[0].ToString() + " - Offline data authentication was performed");
                        m_main.pinpadLogger("  " + binaryValue1[1].ToString() + " - Cardholder verification was performed");
                        m_main.pinpadLogger("  " + binaryValue1[2].ToString() + " - Card risk management was performed");
                        m_main.pinpadLogger("  " + binaryValue1[3].ToString() + " - Issuer authentication was performed");
                        m_main.pinpadLogger("  " + binaryValue1[4].ToString() + " - Terminal risk management was performed");
                        m_main.pinpadLogger("  " + binaryValue1[5].ToString() + " - Script processing was performed");
                        // Reserved bits are still printed, so each byte yields eight lines
                        // whatever its value.
                        m_main.pinpadLogger("  " + binaryValue1[6].ToString() + " - RFU");
                        m_main.pinpadLogger("  " + binaryValue1[7].ToString() + " - RFU");

                        // Every bit of the second byte is labelled RFU. It is expanded only so the
                        // whole value can be seen in binary.
                        m_main.pinpadLogger("Byte 2: " + binaryValue2);
                        m_main.pinpadLogger("  " + binaryValue2[0].ToString() + " - RFU");
                        m_main.pinpadLogger("  " + binaryValue2[1].ToString() + " - RFU");
                        m_main.pinpadLogger("  " + binaryValue2[2].ToString() + " - RFU");
                        m_main.pinpadLogger("  " + binaryValue2[3].ToString() + " - RFU");
                        m_main.pinpadLogger("  " + binaryValue2[4].ToString() + " - RFU");
                        m_main.pinpadLogger("  " + binaryValue2[5].ToString() + " - RFU");
                        m_main.pinpadLogger("  " + binaryValue2[6].ToString() + " - RFU");
                        m_main.pinpadLogger("  " + binaryValue2[7].ToString() + " - RFU");
                        // The closing rule ends this tag's block, so it can be told apart from the
                        // next segment's output in the log.
                        m_main.pinpadLogger("-------------------------------------------------------");

                    }
                    else if (s.Contains("T9C") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9C(Transaction Type): " + s);
                    }
                    else if (s.Contains("T5F20") && getMain().chkParseEMVTags.Checked)
                    {
                        // The name is logged as received. Hex-to-text conversion is not attempted
                        // in this branch.
                        m_main.pinpadLogger("Tag 5F20(Cardholder name): " + s);
                    }
                    else if (s.Contains("T5F24") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 5F24(Application Expiration Date.): " + s);
                    }
                    else if (s.Contains("T5F28") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 5F28(Issuer Country Code): " + s);
                    }
                    else if (s.Contains("T5F2A") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 5F2A(Transaction Currency Code): " + s);
                    }
                    else if (s.Contains("T5F2D") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 5F2D(Language Preference): " + s);
                    }
                    else if (s.Contains("T5F30") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 5F30(Service Code): " + s);
                    }
                    else if (s.Contains("T5F34") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 5F34(Application PAN Sequence Number): " + s);
                    }
                    else if (s.Contains("T5F54") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 5F54(Bank Identifier Code (BIC)): " + s);
                    }
                    else if (s.Contains("T9F02") && getMain().chkParseEMVTags.Checked)
                    {
                        // The amount is logged as raw text, with no numeric conversion, so its
                        // size and format are never checked here.
                        m_main.pinpadLogger("Tag 9F02(Amount, Authorized): " + s);
                    }
                    else if (s.Contains("T9F03") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F03(Amount, Other): " + s);
                    }
                    else if (s.Contains("T9F06") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F06(AID): " + s);
                    }
                    else if (s.Contains("T9F08") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F08(Application Version Number (ICC)): " + s);
                    }
                    else if (s.Contains("T9F09") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F09(Application Version Number (Terminal)): " + s);
                    }
                    else if (s.Contains("T9F0B") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F0B(Cardholder Name Extended): " + s);
                    }
                    else if (s.Contains("T9F10") && getMain().chkParseEMVTags.Checked)
                    {
                        // Issuer application data has no single layout here. The branch taken
                        // depends on CardBrand as left by earlier T4F or T84 segments, and the raw
                        // segment is logged first whatever the brand.
                        m_main.pinpadLogger("Tag 9F10(Issuer Application Data (IAD)): " + s);
                        // Amex layout: three header bytes, then a length byte, then that many CVR
                        // bytes. The VISA branch below walks the same positions.
                        if (CardBrand.Equals(enumCardBrand.Amex))
                        {
                            m_main.pinpadLogger("---------Issuer Application Data (T9F10) " + CardBrand.ToString() + " ---------");
                            // i tracks the character position and advances by two per byte. It
                            // starts at 10, the value offset for the five-character tag text
                            // T9F10, so byte1 is characters 10 and 11.
                            int i = 10;
                            string byte1 = s.Substring(i, 2); 
                            m_main.pinpadLogger("Byte 1 - Length Byte = " + byte1);
                            // byte2 comes from 12, byte3 from 14 and lenByte from 16. The three
                            // header bytes are logged as the hex text found, without conversion.
                            i += 2; string byte2 = s.Substring(i, 2);
                            m_main.pinpadLogger("Byte 2 - Derivation Key Index = " + byte2);
                            i += 2; string byte3 = s.Substring(i, 2);
                            m_main.pinpadLogger("Byte 3 - Cryptogram Version Number = " + byte3);
                            i += 2; string lenByte = s.Substring(i, 2);
                            // The CVR line shows characters 16 to 23, which is lenByte plus the
                            // next three bytes, by fixed offset. It does not follow the parsed
                            // length, so it always shows four bytes even when len is larger.
                            m_main.pinpadLogger("CVR: " + s.Substring(16, 8));
                            m_main.pinpadLogger("CVR Byte 1 - Length = " + lenByte);
                            // i is now 18, the first character after the length byte, where the
                            // CVR byte loop begins.
                            i += 2;

                            // The length byte is parsed as decimal, not hex: 03 gives 3, while any
                            // value holding A to F throws FormatException. The decoding below
                            // reads entries 0, 1 and 2, so len has to be at least 3. Bytes past
                            // the third are converted but never decoded.
                            int len = Convert.ToInt32(lenByte);
                            int j = 0;
                            // The three arrays are parallel, with one slot per CVR byte: its hex
                            // text, its integer value and its eight-digit binary form.
                            string[] bytes = new string[len];
                            int[] intBytes = new int[len];
                            string[] binaryValue = new string[len];

                            // Worked trace: with characters 16 to 23 equal to 03A0B800, len is 3,
                            // and the loop reads A0, B8 and 00 from 18, 20 and 22. These give
                            // 10100000, 10111000 and 00000000, and i ends at 24. The segment must
                            // reach character 18 plus twice len, or Substring throws.
                            while (j < len)
                            {
                                bytes[j] = s.Substring(i, 2);
                                // Parsing in base 16 accepts both upper and lower case hex digits,
                                // but any other character throws FormatException.
                                intBytes[j] = Convert.ToInt32(bytes[j], 16);
                                binaryValue[j] = Convert.ToString(intBytes[j], 2).PadLeft(8, '0');
                                j++;
                                i += 2;
                            }
                            m_main.pinpadLogger("-----");
                            // binaryValue[0] is printed as CVR byte 2 because this layout counts
                            // the length byte as CVR byte 1.
                            m_main.pinpadLogger("CVR Byte 2: " + binaryValue[0]);
                            // Bits 8 and 7 are taken together as two binary digits and mapped to
                            // one of four texts. The pair can only be 00, 01, 10 or 11, so exactly
                            // one line is logged. In the trace above, 10100000 gives 10 and the
                            // ARQC text.
                            string subStr = binaryValue[0].Substring(0, 2);
                            if (subStr == "00") { m_main.pinpadLogger("    bit 8-7 = " + subStr + " - AC returned in 2nd GENERATE AC: AAC"); }
                            else if (subStr == "01") { m_main.pinpadLogger("    bit 8-7 = " + subStr + " - AC returned in 2nd GENERATE AC: TC"); }
                            else if (subStr == "10") { m_main.pinpadLogger("    bit 8-7 = " + subStr + " - AC returned in 2nd GENERATE AC: ARQC"); }
                            else if (subStr == "11") { m_main.pinpadLogger("    bit 8-7 = " + subStr + " - AC returned in 2nd GENERATE AC: RFU"); }

                            // Bits 6 and 5 use four separate if statements rather than an else
                            // chain. The result is the same, because only one of them can equal a
                            // two-digit binary string. For 10100000 the pair is 10.
                            subStr = binaryValue[0].Substring(2, 2);
                            if (subStr == "00") { m_main.pinpadLogger("    bit 6-5 = " + subStr + " - AC returned in 1st GENERATE AC: AAC"); }
                            if (subStr == "01") { m_main.pinpadLogger("    bit 6-5 = " + subStr + " - AC returned in 1st GENERATE AC: TC"); }
                            if (subStr == "10") { m_main.pinpadLogger("    bit 6-5 = " + subStr + " - AC returned in 1st GENERATE AC: ARQC"); }
                            if (subStr == "11") { m_main.pinpadLogger("    bit 6-5 = " + subStr + " - AC returned in 1st GENERATE AC: RFU"); }

                            // Single-bit fields from here on compare with 0 and send any other
                            // digit to the else text, so each bit yields exactly one line.
                            subStr = binaryValue[0].Substring(4, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 4   = " + subStr + "  - Issuer Authentication did not fail"); }
                            else { m_main.pinpadLogger("    bit 4   = " + subStr + "  - Issuer Authentication failed"); }

                            subStr = binaryValue[0].Substring(5, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 3   = " + subStr + "  - Offline PIN verification not performed"); }
                            else { m_main.pinpadLogger("    bit 3   = " + subStr + "  - Offline PIN verification performed"); }

                            subStr = binaryValue[0].Substring(6, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 2   = " + subStr + "  - Offline PIN verification did not fail"); }
                            else { m_main.pinpadLogger("    bit 2   = " + subStr + "  - Offline PIN verification failed"); }

                            subStr = binaryValue[0].Substring(7, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 1   = " + subStr + "  - Able to go online or offline transaction"); }
                            else { m_main.pinpadLogger("    bit 1   = " + subStr + "  - Unable to go online"); }

                            m_main.pinpadLogger("-----");
                            // The second entry, binaryValue[1], is decoded bit by bit from bit 8
                            // down. In the trace value 10111000, bit 8 is 1, which reports the
                            // last online transaction as not completed.
                            m_main.pinpadLogger("CVR Byte 3: " + binaryValue[1]);
                            subStr = binaryValue[1].Substring(0, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 8   = " + subStr + " - Last online transaction completed"); }
                            else { m_main.pinpadLogger("    bit 8   = " + subStr + " - Last online transaction not completed"); }

                            subStr = binaryValue[1].Substring(1, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 7   = " + subStr + " - PIN try limit not exceeded"); }
                            else { m_main.pinpadLogger("    bit 7   = " + subStr + " - PIN try limit exceeded"); }

                            subStr = binaryValue[1].Substring(2, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 6   = " + subStr + " - Velocity checking counters not exceeded"); }
                            else { m_main.pinpadLogger("    bit 6   = " + subStr + " - Velocity checking counters exceeded"); }

                            subStr = binaryValue[1].Substring(3, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 5   = " + subStr + " - Not a new card"); }
                            else { m_main.pinpadLogger("    bit 5   = " + subStr + " - New card"); }

                            subStr = binaryValue[1].Substring(4, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 4   = " + subStr + " - Issuer Authentication did not fail on last online transaction"); }
                            else { m_main.pinpadLogger("    bit 4   = " + subStr + " - Issuer Authentication failed on last online transaction"); }

                            subStr = binaryValue[1].Substring(5, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 3   = " + subStr + " - Issuer Authentication performed after online authorization"); }
                            else { m_main.pinpadLogger("    bit 3   = " + subStr + " - Issuer Authentication not performed after online authorization"); }

                            subStr = binaryValue[1].Substring(6, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 2   = " + subStr + " - Application not blocked by card because PIN Try Limit exceeded"); }
                            else { m_main.pinpadLogger("    bit 2   = " + subStr + " - Application blocked by card because PIN Try Limit exceeded"); }

                            subStr = binaryValue[1].Substring(7, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 1   = " + subStr + " - Offline static data authentication did not fail on last transaction or transaction not declined offline"); }
                            else { m_main.pinpadLogger("    bit 1   = " + subStr + " - Offline static data authentication failed on last transaction or transaction declined offline"); }

                            m_main.pinpadLogger("-----");
                            // Bits 8 to 5 of the third entry form a count that is printed as four
                            // binary digits, not converted to decimal, so 0010 means two. The
                            // remaining bits are single flags.
                            m_main.pinpadLogger("CVR Byte 4: " + binaryValue[2]);
                            subStr = binaryValue[2].Substring(0, 4);
                            m_main.pinpadLogger("    bit 8-5 = " + subStr + " - Number of Issuer Script Commands received after the second GENERATE AC command");

                            subStr = binaryValue[2].Substring(4, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 4   = " + subStr + "    - Issuer Script processing did not fail on last transaction"); }
                            else { m_main.pinpadLogger("    bit 4   = " + subStr + "    - Issuer Script processing failed on last transaction"); }

                            subStr = binaryValue[2].Substring(5, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 3   = " + subStr + "    - Offline dynamic data authentication did not fail on last transaction or transaction not declined offline"); }
                            else { m_main.pinpadLogger("    bit 3   = " + subStr + "    - Offline dynamic data authentication failed on last transaction or transaction declined offline"); }

                            subStr = binaryValue[2].Substring(6, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 2   = " + subStr + "    - Offline dynamic data authentication not performed"); }
                            else { m_main.pinpadLogger("    bit 2   = " + subStr + "    - Offline dynamic data authentication performed"); }

                            // Bit 1 of this entry is printed with no condition because it is
                            // labelled RFU for this brand.
                            subStr = binaryValue[2].Substring(7, 1);
                            m_main.pinpadLogger("    bit 1   = " + subStr + " -    RFU");
                            m_main.pinpadLogger("-----");
                            // Two closing rules: the short one ends the last CVR byte, and the
                            // long one ends the whole T9F10 block.
                            m_main.pinpadLogger("------------------------------------------------");
                        }
                        else if (CardBrand.Equals(enumCardBrand.VISA))
                        {
                            // VISA layout, with the same positions as the Amex branch: header
                            // bytes at 10, 12 and 14, a decimal length at 16, and CVR bytes from
                            // 18. The differences are VISA wording on several bits and a meaning
                            // for bit 1 of the last entry.
                            m_main.pinpadLogger("---------Issuer Application Data (T9F10) " + CardBrand.ToString() + " ---------");
                            int i = 10;
                            string byte1 = s.Substring(i, 2); 
                            m_main.pinpadLogger("Byte 1 - Length Byte = " + byte1);
                            i += 2; string byte2 = s.Substring(i, 2);
                            m_main.pinpadLogger("Byte 2 - Derivation Key Index = " + byte2);
                            i += 2; string byte3 = s.Substring(i, 2);
                            // Only this line upper-cases a header byte, and only for display.
                            // Every other header byte in this method is printed exactly as
                            // received, so lowercase input stays lowercase there.
                            m_main.pinpadLogger("Byte 3 - Cryptogram Version Number = " + byte3.ToUpper());
                            i += 2; string lenByte = s.Substring(i, 2);
                            // As in the Amex branch, this shows characters 16 to 23 by fixed
                            // offset, whatever len turns out to be.
                            m_main.pinpadLogger("CVR: " + s.Substring(16, 8));
                            m_main.pinpadLogger("CVR Byte 1 - Length = " + lenByte);
                            i += 2;

                            // Decimal parse of the length, with the same limits as the Amex
                            // branch. A letter throws, and a value under 3 leaves binaryValue too
                            // short for the three entries decoded below.
                            int len = Convert.ToInt32(lenByte);
                            int j = 0;
                            string[] bytes = new string[len];
                            int[] intBytes = new int[len];
                            string[] binaryValue = new string[len];

                            // Converts len bytes starting at character 18. For len 3, the bytes
                            // come from 18, 20 and 22, and i stops at 24.
                            while (j < len)
                            {
                                bytes[j] = s.Substring(i, 2);
                                intBytes[j] = Convert.ToInt32(bytes[j], 16);
                                binaryValue[j] = Convert.ToString(intBytes[j], 2).PadLeft(8, '0');
                                j++;
                                i += 2;
                            }
                            m_main.pinpadLogger("-----");
                            m_main.pinpadLogger("CVR Byte 2: " + binaryValue[0]);
                            string subStr = binaryValue[0].Substring(0, 2);
                            // Cryptogram pair decoding is identical to the Amex branch. The two
                            // brands differ only in the wording of some single-bit lines.
                            if (subStr == "00") { m_main.pinpadLogger("    bit 8-7 = " + subStr + " - AC returned in 2nd GENERATE AC: AAC"); }
                            else if (subStr == "01") { m_main.pinpadLogger("    bit 8-7 = " + subStr + " - AC returned in 2nd GENERATE AC: TC"); }
                            else if (subStr == "10") { m_main.pinpadLogger("    bit 8-7 = " + subStr + " - AC returned in 2nd GENERATE AC: ARQC"); }
                            else if (subStr == "11") { m_main.pinpadLogger("    bit 8-7 = " + subStr + " - AC returned in 2nd GENERATE AC: RFU"); }

                            subStr = binaryValue[0].Substring(2, 2);
                            if (subStr == "00") { m_main.pinpadLogger("    bit 6-5 = " + subStr + " - AC returned in 1st GENERATE AC: AAC"); }
                            if (subStr == "01") { m_main.pinpadLogger("    bit 6-5 = " + subStr + " - AC returned in 1st GENERATE AC: TC"); }
                            if (subStr == "10") { m_main.pinpadLogger("    bit 6-5 = " + subStr + " - AC returned in 1st GENERATE AC: ARQC"); }
                            if (subStr == "11") { m_main.pinpadLogger("    bit 6-5 = " + subStr + " - AC returned in 1st GENERATE AC: RFU"); }

                            subStr = binaryValue[0].Substring(4, 1);
                            // Here a 0 in bit 4 reads as successful or not performed, whereas the
                            // Amex branch says only that authentication did not fail.
                            if (subStr == "0") { m_main.pinpadLogger("    bit 4   = " + subStr + "  - Issuer Authentication seccessfull or not performed"); }
                            else { m_main.pinpadLogger("    bit 4   = " + subStr + "  - Issuer Authentication failed"); }

                            subStr = binaryValue[0].Substring(5, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 3   = " + subStr + "  - Offline PIN verification not performed"); }
                            else { m_main.pinpadLogger("    bit 3   = " + subStr + "  - Offline PIN verification performed"); }

                            subStr = binaryValue[0].Substring(6, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 2   = " + subStr + "  - Offline PIN verification passed or not performed"); }
                            else { m_main.pinpadLogger("    bit 2   = " + subStr + "  - Offline PIN verification failed"); }

                            subStr = binaryValue[0].Substring(7, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 1   = " + subStr + "  - Able to go online or offline transaction"); }
                            else { m_main.pinpadLogger("    bit 1   = " + subStr + "  - Unable to go online"); }

                            m_main.pinpadLogger("-----");
                            m_main.pinpadLogger("CVR Byte 3: " + binaryValue[1]);
                            subStr = binaryValue[1].Substring(0, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 8   = " + subStr + " - Last online transaction completed"); }
                            else { m_main.pinpadLogger("    bit 8   = " + subStr + " - Last online transaction not completed"); }

                            subStr = binaryValue[1].Substring(1, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 7   = " + subStr + " - PIN try limit not exceeded"); }
                            else { m_main.pinpadLogger("    bit 7   = " + subStr + " - PIN try limit exceeded"); }

                            subStr = binaryValue[1].Substring(2, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 6   = " + subStr + " - Velocity checking counters not exceeded"); }
                            else { m_main.pinpadLogger("    bit 6   = " + subStr + " - Velocity checking counters exceeded"); }

                            subStr = binaryValue[1].Substring(3, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 5   = " + subStr + " - Not a new card"); }
                            else { m_main.pinpadLogger("    bit 5   = " + subStr + " - New card"); }

                            subStr = binaryValue[1].Substring(4, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 4   = " + subStr + " - Issuer Authentication successful on last online transaction or not performed"); }
                            else { m_main.pinpadLogger("    bit 4   = " + subStr + " - Issuer Authentication failed on last online transaction"); }

                            subStr = binaryValue[1].Substring(5, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 3   = " + subStr + " - Issuer Authentication performed after online authorization or offline transaction"); }
                            else { m_main.pinpadLogger("    bit 3   = " + subStr + " - Issuer Authentication not performed after online authorization or offline transaction"); }

                            subStr = binaryValue[1].Substring(6, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 2   = " + subStr + " - Application not blocked by card"); }
                            else { m_main.pinpadLogger("    bit 2   = " + subStr + " - Application blocked by card"); }

                            subStr = binaryValue[1].Substring(7, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 1   = " + subStr + " - Offline static data authentication passed or was not performed on last transaction"); }
                            else { m_main.pinpadLogger("    bit 1   = " + subStr + " - Offline static data authentication failed on last transaction or transaction declined offline"); }

                            m_main.pinpadLogger("-----");
                            m_main.pinpadLogger("CVR Byte 4: " + binaryValue[2]);
                            subStr = binaryValue[2].Substring(0, 4);
                            // The script command count is printed as four binary digits, as in the
                            // Amex branch, with no conversion to decimal.
                            m_main.pinpadLogger("    bit 8-5 = " + subStr + " - Number of Issuer Script Commands");

                            subStr = binaryValue[2].Substring(4, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 4   = " + subStr + "    - Issuer Script processing passed"); }
                            else { m_main.pinpadLogger("    bit 4   = " + subStr + "    - Issuer Script processing failed"); }

                            subStr = binaryValue[2].Substring(5, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 3   = " + subStr + "    - Offline dynamic data authentication passed or was not performed on last transaction"); }
                            else { m_main.pinpadLogger("    bit 3   = " + subStr + "    - Offline dynamic data authentication failed on last transaction or transaction declined offline"); }

                            subStr = binaryValue[2].Substring(6, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 2   = " + subStr + "    - Offline dynamic data authentication not performed"); }
                            else { m_main.pinpadLogger("    bit 2   = " + subStr + "    - Offline dynamic data authentication performed"); }

                            subStr = binaryValue[2].Substring(7, 1);
                            // Index 7, the lowest bit of the third entry, chooses between the two
                            // PIN verification command texts.
                            if (subStr == "0") { m_main.pinpadLogger("    bit 2   = " + subStr + "    - PIN verification command received for a PIN-Expecting card or card does not expect PIN (i.e. Offline PIN verification not supported)"); }
                            else { m_main.pinpadLogger("    bit 2   = " + subStr + "    - PIN verification command NOT received for a PIN-Expecting card"); }
                            m_main.pinpadLogger("-----");
                            m_main.pinpadLogger("------------------------------------------------");

                        }
                        else if (CardBrand.Equals(enumCardBrand.Discover))
                        {
                            // Discover layout differs from Amex and VISA. There is no length byte:
                            // the two header bytes are followed directly by exactly six CVR bytes,
                            // and the CVR bytes are numbered from 1.
                            m_main.pinpadLogger("---------Issuer Application Data (T9F10) " + CardBrand.ToString() + " ---------");
                            // The derivation key index is at 10 and the cryptogram version at 12.
                            // Both are printed as the hex text received.
                            int i = 10; string derivationKeyIndex = s.Substring(i, 2);
                            m_main.pinpadLogger("Derivation Key Index = " + derivationKeyIndex);
                            i += 2; string cryptoVersion = s.Substring(i, 2);
                            m_main.pinpadLogger("Cryptogram Version Number = " + cryptoVersion);
                            // i is 14 here, so the six CVR bytes occupy characters 14 to 25, and
                            // the segment must be at least 26 characters long.
                            i += 2;
                            int j = 0;
                            string[] bytes = new string[6];
                            int[] intBytes = new int[6];
                            string[] binaryValue = new string[6];
                            // A fixed count of six replaces the parsed length used by Amex and
                            // VISA, so no byte in the segment can shrink or grow the loop.
                            while (j < 6)
                            {
                                bytes[j] = s.Substring(i, 2);
                                intBytes[j] = Convert.ToInt32(bytes[j], 16);
                                binaryValue[j] = Convert.ToString(intBytes[j], 2).PadLeft(8, '0');
                                j++;
                                i += 2;
                            }
                            // The CVR hex text is printed after the loop, from the same range the
                            // loop converted: twelve characters starting at 14.
                            m_main.pinpadLogger("CVR: " + s.Substring(14, 12));
                            m_main.pinpadLogger("CVR Byte 1: " + binaryValue[0]);
                            // Bits 8-7 and 6-5 of the first entry use the same four-way mapping as
                            // the other brands.
                            string subStr = binaryValue[0].Substring(0, 2);
                            if (subStr == "00") { m_main.pinpadLogger("    bit 8-7 = " + subStr + " - AC returned in 2nd GENERATE AC: AAC"); }
                            else if (subStr == "01") { m_main.pinpadLogger("    bit 8-7 = " + subStr + " - AC returned in 2nd GENERATE AC: TC"); }
                            else if (subStr == "10") { m_main.pinpadLogger("    bit 8-7 = " + subStr + " - AC returned in 2nd GENERATE AC: ARQC"); }
                            else if (subStr == "11") { m_main.pinpadLogger("    bit 8-7 = " + subStr + " - AC returned in 2nd GENERATE AC: RFU"); }

                            subStr = binaryValue[0].Substring(2, 2);
                            if (subStr == "00") { m_main.pinpadLogger("    bit 6-5 = " + subStr + " - AC returned in 1st GENERATE AC: AAC"); }
                            if (subStr == "01") { m_main.pinpadLogger("    bit 6-5 = " + subStr + " - AC returned in 1st GENERATE AC: TC"); }
                            if (subStr == "10") { m_main.pinpadLogger("    bit 6-5 = " + subStr + " - AC returned in 1st GENERATE AC: ARQC"); }
                            if (subStr == "11") { m_main.pinpadLogger("    bit 6-5 = " + subStr + " - AC returned in 1st GENERATE AC: RFU"); }

                            // Bits 4 to 1 of the first entry are printed together as a single
                            // four-digit RFU group, not bit by bit.
                            subStr = binaryValue[0].Substring(4, 4);
                            m_main.pinpadLogger("    bit 4-1 = " + subStr + " - RFU");
                            m_main.pinpadLogger("-----");

                            // Second entry: eight single-bit flags about data authentication and
                            // offline PIN. Each maps 0 to the NOT text and 1 to the positive text,
                            // except bit 1, which prints RFU either way.
                            m_main.pinpadLogger("CVR Byte 2: " + binaryValue[1]);
                            subStr = binaryValue[1].Substring(0, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 8   = " + subStr + "  - DDA NOT Returned"); }
                            else { m_main.pinpadLogger("    bit 8   = " + subStr + "  - DDA Returned"); }

                            subStr = binaryValue[1].Substring(1, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 7   = " + subStr + "  - CDA NOT returned in 1st GENERATE AC"); }
                            else { m_main.pinpadLogger("    bit 7   = " + subStr + "  - CDA returned in 1st GENERATE AC"); }

                            subStr = binaryValue[1].Substring(2, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 6   = " + subStr + "  - CDA NOT returned in 2nd GENERATE AC"); }
                            else { m_main.pinpadLogger("    bit 6   = " + subStr + "  - CDA returned in 2nd GENERATE AC"); }

                            subStr = binaryValue[1].Substring(3, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 5   = " + subStr + "  - Off-line PIN Verification NOT performed"); }
                            else { m_main.pinpadLogger("    bit 5   = " + subStr + "  - Off-line PIN Verification performed"); }

                            subStr = binaryValue[1].Substring(4, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 4   = " + subStr + "  - Off-line Enciphered PIN Verification NOT performed"); }
                            else { m_main.pinpadLogger("    bit 4   = " + subStr + "  - Off-line Enciphered PIN Verification performed"); }

                            subStr = binaryValue[1].Substring(5, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 3   = " + subStr + "  - Off-line PIN Verification NOT Successful"); }
                            else { m_main.pinpadLogger("    bit 3   = " + subStr + "  - Off-line PIN Verification Successful"); }

                            subStr = binaryValue[1].Substring(6, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 2   = " + subStr + "  - CAC-default NOT ignored with CAT3 terminal"); }
                            else { m_main.pinpadLogger("    bit 2   = " + subStr + "  - CAC-default ignored with CAT3 terminal"); }

                            subStr = binaryValue[1].Substring(7, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 1   = " + subStr + "  - RFU"); }
                            else { m_main.pinpadLogger("    bit 1   = " + subStr + "  - RFU"); }

                            m_main.pinpadLogger("-----");
                            m_main.pinpadLogger("CVR Byte 3: " + binaryValue[2]);
                            // The third entry splits into two nibbles printed in binary. For
                            // 00110010, bits 8-5 are 0011 and bits 4-1 are 0010. Neither nibble is
                            // converted to decimal.
                            subStr = binaryValue[2].Substring(0, 4);
                            m_main.pinpadLogger("    bit 8-5 = " + subStr + " - Right nibble of Script Counter");

                            subStr = binaryValue[2].Substring(4, 4);
                            m_main.pinpadLogger("    bit 4-1 = " + subStr + " - Right nibble of PIN try Counter");

                            m_main.pinpadLogger("-----");
                            // Fourth entry: results of the previous transaction and PDOL checks,
                            // one line per bit.
                            m_main.pinpadLogger("CVR Byte 4: " + binaryValue[3]);
                            subStr = binaryValue[3].Substring(0, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 8   = " + subStr + "  - Go on-line during previous transaction"); }
                            else { m_main.pinpadLogger("    bit 8   = " + subStr + "  - Go on-line during previous transaction"); }

                            subStr = binaryValue[3].Substring(1, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 7   = " + subStr + "  - Issuer Authentication performed during previous online transaction"); }
                            else { m_main.pinpadLogger("    bit 7   = " + subStr + "  - Issuer Authentication not performed during previous online transaction"); }

                            subStr = binaryValue[3].Substring(2, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 6   = " + subStr + "  - Issuer Authentication NOT failed during previous transaction"); }
                            else { m_main.pinpadLogger("    bit 6   = " + subStr + "  - Issuer Authentication failed during previous transaction"); }

                            subStr = binaryValue[3].Substring(3, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 5   = " + subStr + "  - Script NOT received on previous transaction"); }
                            else { m_main.pinpadLogger("    bit 5   = " + subStr + "  - Script received on previous transaction"); }

                            subStr = binaryValue[3].Substring(4, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 4   = " + subStr + "  - Script NOT failed on previous transaction"); }
                            else { m_main.pinpadLogger("    bit 4   = " + subStr + "  - Script failed on previous transaction"); }

                            subStr = binaryValue[3].Substring(5, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 3   = " + subStr + "  - PTH NOT forced on-line"); }
                            else { m_main.pinpadLogger("    bit 3   = " + subStr + "  - PTH forced on-line"); }

                            subStr = binaryValue[3].Substring(6, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 2   = " + subStr + "  - PDOL NOT forced on-line (during GPO)"); }
                            else { m_main.pinpadLogger("    bit 2   = " + subStr + "  - PDOL forced on-line (during GPO)"); }

                            subStr = binaryValue[3].Substring(7, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 1   = " + subStr + "  - PDOL NOT forced decline (during GPO)"); }
                            else { m_main.pinpadLogger("    bit 1   = " + subStr + "  - PDOL forced decline (during GPO)"); }

                            m_main.pinpadLogger("-----");
                            m_main.pinpadLogger("CVR Byte 5: " + binaryValue[4]);
                            // Fifth entry: PIN and offline limit flags. The texts note that
                            // several depend on the card profile.
                            subStr = binaryValue[4].Substring(0, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 8   = " + subStr + "  - Valid PDOL check"); }
                            else { m_main.pinpadLogger("    bit 8   = " + subStr + "  - invalid PDOL check"); }

                            subStr = binaryValue[4].Substring(1, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 7   = " + subStr + "  - Off-line PIN verification NOT failed"); }
                            else { m_main.pinpadLogger("    bit 7   = " + subStr + "  - Off-line PIN verification failed"); }

                            subStr = binaryValue[4].Substring(2, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 6   = " + subStr + "  - PIN Try Limit not exceeded"); }
                            else { m_main.pinpadLogger("    bit 6   = " + subStr + "  - PIN Try Limit exceeded"); }

                            subStr = binaryValue[4].Substring(3, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 5   = " + subStr + "  - Lower Consecutive Offline Transaction limit NOT exceeded (LCOL). Note: May be profile-specific"); }
                            else { m_main.pinpadLogger("    bit 5   = " + subStr + "  - Lower Consecutive Offline Transaction limit exceeded (LCOL). Note: May be profile-specific"); }

                            subStr = binaryValue[4].Substring(4, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 4   = " + subStr + "  - Upper Consecutive Offline Transaction limit NOT exceeded (UCOL). Note: May be profile-specific"); }
                            else { m_main.pinpadLogger("    bit 4   = " + subStr + "  - Upper Consecutive Offline Transaction limit exceeded (UCOL). Note: May be profile-specific"); }

                            subStr = binaryValue[4].Substring(5, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 3   = " + subStr + "  - Lower Cumulative Offline Transaction Amount limit NOT exceeded (LCOA).Note: May be profile-specific"); }
                            else { m_main.pinpadLogger("    bit 3   = " + subStr + "  - Lower Cumulative Offline Transaction Amount limit exceeded (LCOA).Note: May be profile-specific"); }

                            subStr = binaryValue[4].Substring(6, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 2   = " + subStr + "  - Upper Cumulative Offline Transaction Amount limit NOT exceeded (UCOA). Note: May be profile-specific"); }
                            else { m_main.pinpadLogger("    bit 2   = " + subStr + "  - Upper Cumulative Offline Transaction Amount limit exceeded (UCOA). Note: May be profile-specific"); }

                            subStr = binaryValue[4].Substring(7, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 1   = " + subStr + "  - Single Transaction Amount limit NOT exceeded (STA). Note: May be profile-specific"); }
                            else { m_main.pinpadLogger("    bit 1   = " + subStr + "  - Single Transaction Amount limit exceeded (STA). Note: May be profile-specific"); }

                            m_main.pinpadLogger("-----");
                            // The sixth entry splits into two nibbles. Bits 8-5 name the PDOL
                            // check that forced the outcome, which has meaning only when bit 2 or
                            // 1 of the fourth entry is set. Bits 4-1 give the profile identifier.
                            m_main.pinpadLogger("CVR Byte 6: " + binaryValue[5]);
                            subStr = binaryValue[5].Substring(0, 4);
                            m_main.pinpadLogger("    bit 8-5 = " + subStr + " - ID of PDOL-Decline or PDOL-Online check that forced the transaction to be declined or to go online (Only valid if byte 4, bit 2 or 1 of CVR is set)");

                            subStr = binaryValue[5].Substring(4, 4);
                            m_main.pinpadLogger("    bit 4-1 = " + subStr + " - Transaction profile Identifier (0000 by default)");

                            m_main.pinpadLogger("-----");
                            m_main.pinpadLogger("------------------------------------------------");
                        }
                        else if (CardBrand.Equals(enumCardBrand.Mastercard))
                        {
                            // Mastercard layout starts like Discover, with header bytes at 10 and
                            // 12 and six CVR bytes from 14. It then continues past the CVR with a
                            // DAC and a counters field, so the segment must reach character 46.
                            m_main.pinpadLogger("---------Issuer Application Data (T9F10) " + CardBrand.ToString() + " ---------");
                            int i = 10; string derivationKeyIndex = s.Substring(i, 2);
                            m_main.pinpadLogger("Derivation Key Index = " + derivationKeyIndex);
                            i += 2; string cryptoVersion = s.Substring(i, 2);
                            m_main.pinpadLogger("Cryptogram Version Number = " + cryptoVersion);
                            i += 2;
                            int j = 0;

                            // Same fixed six-byte conversion as the Discover branch. Afterwards i
                            // is 26, the start of the DAC.
                            string[] bytes = new string[6];
                            int[] intBytes = new int[6];
                            string[] binaryValue = new string[6];
                            while (j < 6)
                            {
                                bytes[j] = s.Substring(i, 2);
                                intBytes[j] = Convert.ToInt32(bytes[j], 16);
                                binaryValue[j] = Convert.ToString(intBytes[j], 2).PadLeft(8, '0');
                                j++;
                                i += 2;
                            }
                            // The CVR hex is shown from 14 for twelve characters, matching the
                            // bytes just converted.
                            m_main.pinpadLogger("CVR: " + s.Substring(14, 12));
                            m_main.pinpadLogger("CVR Byte 1: " + binaryValue[0]);
                            string subStr = binaryValue[0].Substring(0, 2);
                            if (subStr == "00") { m_main.pinpadLogger("    bit 8-7 = " + subStr + " - AC returned in 2nd GENERATE AC: AAC"); }
                            else if (subStr == "01") { m_main.pinpadLogger("    bit 8-7 = " + subStr + " - AC returned in 2nd GENERATE AC: TC"); }
                            else if (subStr == "10") { m_main.pinpadLogger("    bit 8-7 = " + subStr + " - AC returned in 2nd GENERATE AC: ARQC"); }
                            else if (subStr == "11") { m_main.pinpadLogger("    bit 8-7 = " + subStr + " - AC returned in 2nd GENERATE AC: RFU"); }

                            subStr = binaryValue[0].Substring(2, 2);
                            if (subStr == "00") { m_main.pinpadLogger("    bit 6-5 = " + subStr + " - AC returned in 1st GENERATE AC: AAC"); }
                            if (subStr == "01") { m_main.pinpadLogger("    bit 6-5 = " + subStr + " - AC returned in 1st GENERATE AC: TC"); }
                            if (subStr == "10") { m_main.pinpadLogger("    bit 6-5 = " + subStr + " - AC returned in 1st GENERATE AC: ARQC"); }
                            if (subStr == "11") { m_main.pinpadLogger("    bit 6-5 = " + subStr + " - AC returned in 1st GENERATE AC: RFU"); }

                            // Bit 4 of the first entry is RFU for this brand and is printed with
                            // no condition.
                            subStr = binaryValue[0].Substring(4, 1);
                            m_main.pinpadLogger("    bit 4   = " + subStr + " - RFU");

                            subStr = binaryValue[0].Substring(5, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 3   = " + subStr + " - Offline PIN Verification NOT Performed"); }
                            else { m_main.pinpadLogger("    bit 3   = " + subStr + " - Offline PIN Verification Performed"); }

                            subStr = binaryValue[0].Substring(6, 1);
                            // The 0 text of bit 2 states the meaning for two application variants
                            // in a single line, while the 1 text gives only one.
                            if (subStr == "0") { m_main.pinpadLogger("    bit 2   = " + subStr + " - M/Chip Select 4: Offline Encrypted PIN Verification not performed, M/Chip Lite 4: Value not allowed"); }
                            else { m_main.pinpadLogger("    bit 2   = " + subStr + " - M/Chip Select 4: Offline Encrypted PIN Verification performed"); }

                            subStr = binaryValue[0].Substring(7, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 1   = " + subStr + " - Offline PIN Verification failed"); }
                            else { m_main.pinpadLogger("    bit 1   = " + subStr + " - Offline PIN Verification Successful"); }

                            m_main.pinpadLogger("-----");
                            m_main.pinpadLogger("CVR Byte 2: " + binaryValue[1]);
                            subStr = binaryValue[1].Substring(0, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 8   = " + subStr + "  - DDA NOT Returned"); }
                            else { m_main.pinpadLogger("    bit 8   = " + subStr + "  - DDA Returned"); }

                            subStr = binaryValue[1].Substring(1, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 7   = " + subStr + "  - CDA NOT returned in 1st GENERATE AC"); }
                            else { m_main.pinpadLogger("    bit 7   = " + subStr + "  - CDA returned in 1st GENERATE AC"); }

                            subStr = binaryValue[1].Substring(2, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 6   = " + subStr + "  - CDA NOT returned in 2nd GENERATE AC"); }
                            else { m_main.pinpadLogger("    bit 6   = " + subStr + "  - CDA returned in 2nd GENERATE AC"); }

                            subStr = binaryValue[1].Substring(3, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 5   = " + subStr + "  - Issuer Authentication not performed"); }
                            else { m_main.pinpadLogger("    bit 5   = " + subStr + "  - Issuer Authentication performed"); }

                            subStr = binaryValue[1].Substring(4, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 4   = " + subStr + "  - CIAC-Default not skipped on CAT3 or not required"); }
                            else { m_main.pinpadLogger("    bit 4   = " + subStr + "  - CIAC-Default skipped on CAT3"); }

                            // Bits 3 to 1 of the second entry are RFU and are printed one per line
                            // without conditions.
                            subStr = binaryValue[1].Substring(5, 1);
                            m_main.pinpadLogger("    bit 3   = " + subStr + "  - RFU");

                            subStr = binaryValue[1].Substring(6, 1);
                            m_main.pinpadLogger("    bit 2   = " + subStr + "  - RFU");

                            subStr = binaryValue[1].Substring(7, 1);
                            m_main.pinpadLogger("    bit 1   = " + subStr + "  - RFU");

                            m_main.pinpadLogger("-----");
                            m_main.pinpadLogger("CVR Byte 3: " + binaryValue[2]);
                            // The third entry splits into a script-counter nibble and a
                            // PIN-try-counter nibble, printed in binary exactly as in the Discover
                            // branch.
                            subStr = binaryValue[2].Substring(0, 4);
                            m_main.pinpadLogger("    bit 8-5 = " + subStr + " - Right nibble of Script Counter");
                            subStr = binaryValue[2].Substring(4, 4);
                            m_main.pinpadLogger("    bit 4-1 = " + subStr + " - Right nibble of PIN try Counter");

                            m_main.pinpadLogger("-----");
                            m_main.pinpadLogger("CVR Byte 4: " + binaryValue[3]);
                            // Fourth entry: bit 8 is RFU and printed as is. Bits 7 to 1 each map 0
                            // and 1 to a pair of texts.
                            subStr = binaryValue[3].Substring(0, 1);
                            m_main.pinpadLogger("    bit 8   = " + subStr + "  - RFU");

                            subStr = binaryValue[3].Substring(1, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 7   = " + subStr + "  - Unable To Go Online Not Indicated"); }
                            else { m_main.pinpadLogger("    bit 7   = " + subStr + "  - Unable to go online indicated"); }

                            subStr = binaryValue[3].Substring(2, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 6   = " + subStr + "  - Offline PIN Verification Performed"); }
                            else { m_main.pinpadLogger("    bit 6   = " + subStr + "  - Offline PIN Verification not Performed"); }

                            subStr = binaryValue[3].Substring(3, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 5   = " + subStr + "  - No Failure OF Offline PIN Verification"); }
                            else { m_main.pinpadLogger("    bit 5   = " + subStr + "  - Offline PIN Verification failed"); }

                            subStr = binaryValue[3].Substring(4, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 4   = " + subStr + "  - PTL Not Exceeded"); }
                            else { m_main.pinpadLogger("    bit 4   = " + subStr + "  - PTL Exceeded"); }

                            subStr = binaryValue[3].Substring(5, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 3   = " + subStr + "  - Domestic Transaction"); }
                            else { m_main.pinpadLogger("    bit 3   = " + subStr + "  - International Transaction"); }

                            subStr = binaryValue[3].Substring(6, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 2   = " + subStr + "  - International Transaction"); }
                            else { m_main.pinpadLogger("    bit 2   = " + subStr + "  - Domestic Transaction"); }

                            subStr = binaryValue[3].Substring(7, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 1   = " + subStr + "  - Terminal Does Not Erroneously Consider Offline PIN OK"); }
                            else { m_main.pinpadLogger("    bit 1   = " + subStr + "  - Terminal Erroneously Consider Offline PIN OK"); }

                            m_main.pinpadLogger("-----");
                            // Fifth entry: offline limit, go-online, issuer authentication and
                            // script flags, one line per bit.
                            m_main.pinpadLogger("CVR Byte 5: " + binaryValue[4]);
                            subStr = binaryValue[4].Substring(0, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 8   = " + subStr + "  - Lower Consecutive Offline Limit Not Exceeded"); }
                            else { m_main.pinpadLogger("    bit 8   = " + subStr + "  - Lower Consecutive Offline Limit Exceeded"); }

                            subStr = binaryValue[4].Substring(1, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 7   = " + subStr + "  - Upper Consecutive Offline Limit Not Exceeded"); }
                            else { m_main.pinpadLogger("    bit 7   = " + subStr + "  - Upper Consecutive Offline Limit Exceeded"); }

                            subStr = binaryValue[4].Substring(2, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 6   = " + subStr + "  - Lower Cumulative Offline Limit Not Exceeded"); }
                            else { m_main.pinpadLogger("    bit 6   = " + subStr + "  - Lower Cumulative Offline Limit Exceeded"); }

                            subStr = binaryValue[4].Substring(3, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 5   = " + subStr + "  - Upper Cumulative Offline Limit Not Exceeded"); }
                            else { m_main.pinpadLogger("    bit 5   = " + subStr + "  - Upper Cumulative Offline Limit Exceeded"); }

                            subStr = binaryValue[4].Substring(4, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 4   = " + subStr + "  - Go Online On Next Transaction Was Not Set (in this transaction or in a previous one)"); }
                            else { m_main.pinpadLogger("    bit 4   = " + subStr + "  - Go Online On Next Transaction Was Set (in this transaction or in a previous one)"); }

                            subStr = binaryValue[4].Substring(5, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 3   = " + subStr + "  - No Issuer Authentication Failed (in this transaction or in a previous one)"); }
                            else { m_main.pinpadLogger("    bit 3   = " + subStr + "  - Issuer Authentication Failed (in this transaction or in a previous one)"); }

                            subStr = binaryValue[4].Substring(6, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 2   = " + subStr + "  - No Script Received (in a previous transaction)"); }
                            else { m_main.pinpadLogger("    bit 2   = " + subStr + "  - Script Received (in a previous transaction)"); }

                            subStr = binaryValue[4].Substring(7, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 1   = " + subStr + "  - No Script Failed (in a previous transaction)"); }
                            else { m_main.pinpadLogger("    bit 1   = " + subStr + "  - Script Failed (in a previous transaction)"); }

                            m_main.pinpadLogger("-----");
                            m_main.pinpadLogger("CVR Byte 6: " + binaryValue[5]);
                            // Sixth entry: bits 8 to 3 are RFU and printed without conditions.
                            // Only bits 2 and 1 are decoded.
                            subStr = binaryValue[5].Substring(0, 1);
                            m_main.pinpadLogger("    bit 8   = " + subStr + " - RFU");
                            subStr = binaryValue[5].Substring(1, 1);
                            m_main.pinpadLogger("    bit 7   = " + subStr + " - RFU");
                            subStr = binaryValue[5].Substring(2, 1);
                            m_main.pinpadLogger("    bit 6   = " + subStr + " - RFU");
                            subStr = binaryValue[5].Substring(3, 1);
                            m_main.pinpadLogger("    bit 5   = " + subStr + " - RFU");
                            subStr = binaryValue[5].Substring(4, 1);
                            m_main.pinpadLogger("    bit 4   = " + subStr + " - RFU");
                            subStr = binaryValue[5].Substring(5, 1);
                            m_main.pinpadLogger("    bit 3   = " + subStr + " - RFU");
                            subStr = binaryValue[5].Substring(6, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 2   = " + subStr + " - No Match found in Additional Check Table"); }
                            else { m_main.pinpadLogger("    bit 2   = " + subStr + " - Match found in Additional Check Table"); }

                            subStr = binaryValue[5].Substring(7, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 1   = " + subStr + " - Match found in Additional Check Table"); }
                            else { m_main.pinpadLogger("    bit 1   = " + subStr + " - No Match found in Additional Check Table"); }

                            m_main.pinpadLogger("-----");
                            // Past the six CVR bytes, i is 26. The DAC is the next four characters
                            // and is logged as raw hex.
                            string DACvalue = s.Substring(i, 4);
                            m_main.pinpadLogger("DAC = " + DACvalue);
                            i += 4;

                            // The counters are the sixteen characters from 30 and are also logged
                            // as raw hex. i is then moved past them to 46.
                            string Counters = s.Substring(i, 16);
                            m_main.pinpadLogger("Counters = " + Counters);
                            i += 16;

                            m_main.pinpadLogger("------------------------------------------------");

                        }
                        else
                        {
                            // Reached for Unknown and for any brand without a layout above. Only a
                            // header and a hint are logged. The issuer data itself is not decoded,
                            // and the raw segment was already logged at the top of the branch.
                            m_main.pinpadLogger("---------Issuer Application Data (T9F10) " + CardBrand.ToString() + " AID---------");
                            m_main.pinpadLogger("Unknown card brand, please include the tag for AID");
                            m_main.pinpadLogger("------------------------------------------------");
                        }
                    }
                    else if (s.Contains("T9F11") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F11(Issuer Code Table Index): " + s);
                    }
                    else if (s.Contains("T9F12") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F12(Application Preferred Name): " + s);
                    }
                    else if (s.Contains("T9F14") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F14(Lower Consecutive Offline Limit): " + s);
                    }
                    else if (s.Contains("T9F17") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F17(PIN Try Counter): " + s);
                    }
                    else if (s.Contains("T9F1A") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F1A(Terminal Country Code): " + s);
                    }
                    else if (s.Contains("T9F1B") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F1B(Terminal Floor Limit): " + s);
                    }
                    else if (s.Contains("T9F1E") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F1E(Interface Device (IFD) Serial Number): " + s);
                    }
                    else if (s.Contains("T9F21") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F21(Transaction Time): " + s);
                    }
                    else if (s.Contains("T9F26") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F26(Application Cryptogram (AC)): " + s);
                    }
                    else if (s.Contains("T9F35") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F35(Terminal Type): " + s);
                    }
                    else if (s.Contains("T9F36") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F36(Application Transaction Counter (ATC)): " + s);
                    }
                    else if (s.Contains("T9F37") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F37(Unpredictable Number): " + s);
                    }
                    else if (s.Contains("T9F39") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F39(POS Entry Mode): " + s);
                    }
                    else if (s.Contains("T9F40") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F40(Additional Terminal Capabilities): " + s);
                    }
                    else if (s.Contains("T9F41") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F41(Transaction Sequence Counter): " + s);
                    }
                    else if (s.Contains("T9F42") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F42(Application Currency Code): " + s);
                    }
                    else if (s.Contains("T9F51") && getMain().chkParseEMVTags.Checked)
                    {
                        // Label-only: the segment is logged whole, and no offsets are read.
                        m_main.pinpadLogger("Tag 9F51(Application Currency Code - VISA): " + s);
                    }
                    else if (s.Contains("T9F53") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F53(Transaction Category Code (VISA only)): " + s);
                    }
                    else if (s.Contains("T9F5B") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag 9F5B(Issuer Script 1 results): " + s);
                    }
                    else if (s.Contains("TDF03") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag DF03(Terminal Action Code (TAC) Default): " + s);
                    }
                    else if (s.Contains("TDF04") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag DF04(Terminal Action Code (TAC) Denial): " + s);
                    }
                    else if (s.Contains("TDF05") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag DF05(Terminal Action Code (TAC) Online): " + s);
                    }
                    else if (s.Contains("TFF1D") && getMain().chkParseEMVTags.Checked)
                    {
                        // Label-only, like the standard tags above. The segment text, including
                        // any value it carries, is logged unchanged.
                        m_main.pinpadLogger("Tag FF1D(Sybeno Proprietary Encrypted PAN): " + s);
                    }
                    else if (s.Contains("TFF1F") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag FF1F(Masked Track 2): " + s);
                    }
                    else if (s.Contains("TFF20") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag FF20(Sybeno Proprietary Encrypted Transfer Block (ETB)): " + s);
                    }
                    else if (s.Contains("TFF21") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag FF21(Encrypted Track 3 Data): " + s);
                    }
                    else if (s.Contains("D1001") && getMain().chkParseEMVTags.Checked)
                    {
                        // From here on, the tests look for text starting with D instead of T,
                        // still anywhere in the segment and still only while the checkbox is
                        // ticked. D1003 and D1010 are tested much later, after the T bitmap tags.
                        m_main.pinpadLogger("Tag D1001(PIN Entry Required Flag): " + s);
                    }
                    else if (s.Contains("D1002") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag D1002(Signature required Flag): " + s);
                    }
                    else if (s.Contains("D1005") && getMain().chkParseEMVTags.Checked)
                    {
                        // A separate test from T9C, even though the label wording is similar. Each
                        // tag text reaches only its own branch.
                        m_main.pinpadLogger("Tag D1005(Transaction Type): " + s);
                    }
                    else if (s.Contains("D100E") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag D100E(Selected Transaction Language): " + s);
                    }
                    else if (s.Contains("D100F") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag D100F(PIN Entry Success Flag): " + s);
                    }
                    else if (s.Contains("D1012") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag D1012(Contactless Transaction Outcome): " + s);
                    }
                    else if (s.Contains("D1013") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag D1013(Contactless Used Profile): " + s);
                    }
                    else if (s.Contains("D101A") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag D101A(Fallback to MSR Status): " + s);
                    }
                    else if (s.Contains("D9000") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag D9000(Card payment type): " + s);
                    }
                    else if (s.Contains("D9001") && getMain().chkParseEMVTags.Checked)
                    {
                        m_main.pinpadLogger("Tag D9001(Card entry mode): " + s);
                    }
                    else if (s.Contains("T82") && getMain().chkParseEMVTags.Checked)
                    {
                        // T82 has a three-character tag text, so its two value bytes are read at 8
                        // and 10, the same positions as T9B. The segment must be at least 12
                        // characters long.
                        m_main.pinpadLogger("Tag 82(Application interchange profile): " + s);
                        m_main.pinpadLogger("---------Application Interchange Profile (T82)---------");
                        // Each byte becomes an eight-digit binary string. For 1C, the value 28
                        // gives 00011100, which reports bits 5, 4 and 3 as set and the rest clear.
                        string binaryValue1 =
                            Convert.ToString(Convert.ToInt32(s.Substring(8, 2), 16), 2).PadLeft(8, '0');
                        string binaryValue2 =
                            Convert.ToString(Convert.ToInt32(s.Substring(10, 2), 16), 2).PadLeft(8, '0');
                        m_main.pinpadLogger("Byte 1: " + binaryValue1);
                        m_main.pinpadLogger("    bit 8 = " + binaryValue1[0].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 7 = " + binaryValue1[1].ToString() + " - SDA supported");
                        m_main.pinpadLogger("    bit 6 = " + binaryValue1[2].ToString() + " - DDA supported");
                        m_main.pinpadLogger("    bit 5 = " + binaryValue1[3].ToString() + " - Cardholder verification is supported");
                        m_main.pinpadLogger("    bit 4 = " + binaryValue1[4].ToString() + " - Terminal risk management is to be performed");
                        m_main.pinpadLogger("    bit 3 = " + binaryValue1[5].ToString() + " - Issuer authentication is supported");
                        m_main.pinpadLogger("    bit 2 = " + binaryValue1[6].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 1 = " + binaryValue1[7].ToString() + " - CDA supported");

                        m_main.pinpadLogger("Byte 2: " + binaryValue2);
                        m_main.pinpadLogger("    bit 8 = " + binaryValue2[0].ToString() + " - Reserved for EMV contactless spec");
                        m_main.pinpadLogger("    bit 7 = " + binaryValue2[1].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 6 = " + binaryValue2[2].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 5 = " + binaryValue2[3].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 4 = " + binaryValue2[4].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 3 = " + binaryValue2[5].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 2 = " + binaryValue2[6].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 1 = " + binaryValue2[7].ToString() + " - RFU");
                        m_main.pinpadLogger("-------------------------------------------------------");
                    }
                    else if (s.Contains("T8E") && getMain().chkParseEMVTags.Checked)
                    {
                        // Cardholder verification list: a length, two amounts, then a run of
                        // two-byte rules decoded one after another.
                        m_main.pinpadLogger("Tag 8E(Cardholder Verification ): " + s);
                        m_main.pinpadLogger("---------Cardholder Verification (T8E)---------");

                        // The length at characters 4 and 5 is parsed as hex and doubled to count
                        // hex characters. 0E gives 14 bytes, so length is 28.
                        int length = (Convert.ToInt32(s.Substring(4, 2), 16)) * 2;
                        // Amount X is characters 8 to 15 and amount Y is 16 to 23. Both are logged
                        // as hex text, and i ends at 24, the first rule.
                        int i = 8; string amountX = s.Substring(i, 8); i += 8; string amountY = s.Substring(i, 8); i += 8;
                        m_main.pinpadLogger("Amount X: " + amountX);
                        m_main.pinpadLogger("Amount Y: " + amountY);
                        // Each rule is four hex characters, and the two amounts use 16 of the
                        // counted characters, so for length 28 there are (28 - 16) / 4 = 3 rules.
                        // Integer division drops any leftover under four characters. A length byte
                        // of 06 or less gives a negative count, which makes the array creation
                        // below throw OverflowException.
                        int ruleCounter = (length - 16) / 4;
                        string[] verifyRules = new string[ruleCounter];
                        int[] intForConvert = new int[ruleCounter];
                        string[] binaryValue = new string[ruleCounter];

                        // Each pass reads the rule at i, logs both of its bytes, then moves i on
                        // by four.
                        for (int j = 0; j < ruleCounter; j++)
                        {
                            verifyRules[j] = s.Substring(i, 4);
                            intForConvert[j] = Convert.ToInt32(verifyRules[j], 16);
                            // The two bytes are parsed together and padded to sixteen binary
                            // digits, so digits 0 to 7 are the method byte and digits 8 to 15 the
                            // condition byte. For example, 1E03 becomes 0001111000000011.
                            binaryValue[j] = Convert.ToString(intForConvert[j], 2).PadLeft(16, '0');

                            m_main.pinpadLogger("---------- CVM" + (j + 1) + ": " + verifyRules[j]);
                            m_main.pinpadLogger("CV Rule " + (j + 1) + " Byte 1 - CVM: " + binaryValue[j].Substring(0, 8));
                            m_main.pinpadLogger("    bit 8   = " + binaryValue[j].Substring(0, 1) + "      - RFU");
                            // Bit 7 of the method byte decides what happens when the rule fails.
                            // For 1E03 it is 0, which gives the fail-verification text.
                            string subStr = binaryValue[j].Substring(1, 1);
                            if (subStr == "0") { m_main.pinpadLogger("    bit 7   = " + subStr + "      - Fail cardholder verification if this is unsuccessful"); }
                            else { m_main.pinpadLogger("    bit 7   = " + subStr + "      - Apply succeeding CV Rule if this is unsuccessful"); }

                            // Bits 6 to 1 form a six-digit method code, compared as binary text.
                            // For 1E03 the code is 011110, the signature text. Any code not listed
                            // is logged as Reserved.
                            subStr = binaryValue[j].Substring(2, 6);
                            if (subStr == "000000") { m_main.pinpadLogger("    bit 6-1 = " + binaryValue[j].Substring(2, 6) + " - Fail CVM Processing"); }
                            else if (subStr == "000001") { m_main.pinpadLogger("    bit 6-1 = " + binaryValue[j].Substring(2, 6) + " - Plaintext PIN verification performed by ICC"); }
                            else if (subStr == "000010") { m_main.pinpadLogger("    bit 6-1 = " + binaryValue[j].Substring(2, 6) + " - Enciphered PIN verified online"); }
                            else if (subStr == "000011") { m_main.pinpadLogger("    bit 6-1 = " + binaryValue[j].Substring(2, 6) + " - Plaintext PIN verification performed by ICC and signature"); }
                            else if (subStr == "000100") { m_main.pinpadLogger("    bit 6-1 = " + binaryValue[j].Substring(2, 6) + " - Enciphered PIN verification performed by ICC"); }
                            else if (subStr == "000101") { m_main.pinpadLogger("    bit 6-1 = " + binaryValue[j].Substring(2, 6) + " - Enciphered PIN verification performed by ICC and signature"); }
                            else if (subStr == "011110") { m_main.pinpadLogger("    bit 6-1 = " + binaryValue[j].Substring(2, 6) + " - Signature"); }
                            else if (subStr == "011111") { m_main.pinpadLogger("    bit 6-1 = " + binaryValue[j].Substring(2, 6) + " - No CVM"); }
                            else { m_main.pinpadLogger("    bit 6-1 = " + binaryValue[j].Substring(2, 6) + " - Reserved"); }

                            m_main.pinpadLogger("CV Rule " + (j + 1) + " Byte 2 - CVM Condition: " + binaryValue[j].Substring(8, 8));
                            // The condition byte is compared as an eight-digit binary string,
                            // while the printed labels show the same value in hex. For 1E03 it is
                            // 00000011, logged as 03. Anything above 00001001 falls to the RFU
                            // line, which prints the binary digits.
                            string condValue = binaryValue[j].Substring(8, 8);

                            if (condValue == "00000000") { m_main.pinpadLogger("   00     - Always"); }
                            else if (condValue == "00000001") { m_main.pinpadLogger("   01     - If unattended cash"); }
                            else if (condValue == "00000010") { m_main.pinpadLogger("   02     - If not unattended cash and not manual cash and not purchase with cashback"); }
                            else if (condValue == "00000011") { m_main.pinpadLogger("   03     - If terminal supports the CVM"); }
                            else if (condValue == "00000100") { m_main.pinpadLogger("   04     - If manual cash"); }
                            else if (condValue == "00000101") { m_main.pinpadLogger("   05     - If purchase with cashback"); }
                            else if (condValue == "00000110") { m_main.pinpadLogger("   06     - If transaction is in the application currency and is under X value"); }
                            else if (condValue == "00000111") { m_main.pinpadLogger("   07     - If transaction is in the application currency and is over X value"); }
                            else if (condValue == "00001000") { m_main.pinpadLogger("   08     - If transaction is in the application currency and is under Y value"); }
                            else if (condValue == "00001001") { m_main.pinpadLogger("   09     - If transaction is in the application currency and is over Y value"); }
                            else { m_main.pinpadLogger("   " + condValue + " - RFU"); }

                            // i advances only after both bytes are logged, so it points at the
                            // next rule. The segment must hold 24 characters plus four per rule.
                            i += 4;
                        }
                        // The closing rule is logged after the last rule. When the rule count is
                        // zero, it follows the two amounts directly.
                        m_main.pinpadLogger("-----------------------------------------------");

                    }
                    else if (s.Contains("T95") && getMain().chkParseEMVTags.Checked)
                    {
                        // Terminal verification results are five bytes read from 8, 10, 12, 14 and
                        // 16, the offsets for a three-character tag, so the segment needs at least
                        // 18 characters.
                        m_main.pinpadLogger("Tag 95(Terminal Verification Results ): " + s);
                        m_main.pinpadLogger("---------Terminal Verification Results (T95)---------");
                        string binaryValue1 = Convert.ToString(Convert.ToInt32(s.Substring(8, 2), 16), 2).PadLeft(8, '0');
                        string binaryValue2 = Convert.ToString(Convert.ToInt32(s.Substring(10, 2), 16), 2).PadLeft(8, '0');
                        string binaryValue3 = Convert.ToString(Convert.ToInt32(s.Substring(12, 2), 16), 2).PadLeft(8, '0');
                        string binaryValue4 = Convert.ToString(Convert.ToInt32(s.Substring(14, 2), 16), 2).PadLeft(8, '0');
                        string binaryValue5 = Convert.ToString(Convert.ToInt32(s.Substring(16, 2), 16), 2).PadLeft(8, '0');
                        // Each bit is printed as its digit next to the condition it flags. Unlike
                        // the action-code tags below, no text changes with the bit value.
                        m_main.pinpadLogger("Byte 1: " + binaryValue1);
                        m_main.pinpadLogger("    bit 8 = " + binaryValue1[0].ToString() + " - Offline data authentication was not performed");
                        m_main.pinpadLogger("    bit 7 = " + binaryValue1[1].ToString() + " - SDA failed");
                        m_main.pinpadLogger("    bit 6 = " + binaryValue1[2].ToString() + " - ICC data missing");
                        m_main.pinpadLogger("    bit 5 = " + binaryValue1[3].ToString() + " - Card appears on terminal exception file");
                        m_main.pinpadLogger("    bit 4 = " + binaryValue1[4].ToString() + " - DDA failed");
                        m_main.pinpadLogger("    bit 3 = " + binaryValue1[5].ToString() + " - CDA failed");
                        m_main.pinpadLogger("    bit 2 = " + binaryValue1[6].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 1 = " + binaryValue1[7].ToString() + " - RFU");

                        m_main.pinpadLogger("Byte 2: " + binaryValue2);
                        m_main.pinpadLogger("    bit 8 = " + binaryValue2[0].ToString() + " - ICC and terminal have different application versions");
                        m_main.pinpadLogger("    bit 7 = " + binaryValue2[1].ToString() + " - Expired application");
                        m_main.pinpadLogger("    bit 6 = " + binaryValue2[2].ToString() + " - Application not yet effective");
                        m_main.pinpadLogger("    bit 5 = " + binaryValue2[3].ToString() + " - Requested service not allowed for card product");
                        m_main.pinpadLogger("    bit 4 = " + binaryValue2[4].ToString() + " - New card");
                        m_main.pinpadLogger("    bit 3 = " + binaryValue2[5].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 2 = " + binaryValue2[6].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 1 = " + binaryValue2[7].ToString() + " - RFU");

                        m_main.pinpadLogger("Byte 3: " + binaryValue3);
                        m_main.pinpadLogger("    bit 8 = " + binaryValue3[0].ToString() + " - Cardholder verification was not successful");
                        m_main.pinpadLogger("    bit 7 = " + binaryValue3[1].ToString() + " - Unrecognised CVM");
                        m_main.pinpadLogger("    bit 6 = " + binaryValue3[2].ToString() + " - PIN Try Limit exceeded");
                        m_main.pinpadLogger("    bit 5 = " + binaryValue3[3].ToString() + " - PIN entry required and PIN pad not present or not working");
                        m_main.pinpadLogger("    bit 4 = " + binaryValue3[4].ToString() + " - PIN entry required, PIN pad present, but PIN was not entered");
                        m_main.pinpadLogger("    bit 3 = " + binaryValue3[5].ToString() + " - Online PIN entered");
                        m_main.pinpadLogger("    bit 2 = " + binaryValue3[6].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 1 = " + binaryValue3[7].ToString() + " - RFU");

                        m_main.pinpadLogger("Byte 4: " + binaryValue4);
                        m_main.pinpadLogger("    bit 8 = " + binaryValue4[0].ToString() + " - Transaction exceeds floor limit");
                        m_main.pinpadLogger("    bit 7 = " + binaryValue4[1].ToString() + " - Lower consecutive offline limit exceeded");
                        m_main.pinpadLogger("    bit 6 = " + binaryValue4[2].ToString() + " - Upper consecutive offline limit exceeded");
                        m_main.pinpadLogger("    bit 5 = " + binaryValue4[3].ToString() + " - Transaction selected randomly for online processing");
                        m_main.pinpadLogger("    bit 4 = " + binaryValue4[4].ToString() + " - Merchant forced transaction online");
                        m_main.pinpadLogger("    bit 3 = " + binaryValue4[5].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 2 = " + binaryValue4[6].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 1 = " + binaryValue4[7].ToString() + " - RFU");

                        // Byte 5 at 16 is the last one read. Its low four bits are RFU.
                        m_main.pinpadLogger("Byte 5: " + binaryValue5);
                        m_main.pinpadLogger("    bit 8 = " + binaryValue5[0].ToString() + " - Default TDOL used");
                        m_main.pinpadLogger("    bit 7 = " + binaryValue5[1].ToString() + " - Issuer authentication failed");
                        m_main.pinpadLogger("    bit 6 = " + binaryValue5[2].ToString() + " - Script processing failed before final GENERATE AC");
                        m_main.pinpadLogger("    bit 5 = " + binaryValue5[3].ToString() + " - Script processing failed after final GENERATE AC");
                        m_main.pinpadLogger("    bit 4 = " + binaryValue5[4].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 3 = " + binaryValue5[5].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 2 = " + binaryValue5[6].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 1 = " + binaryValue5[7].ToString() + " - RFU");
                        m_main.pinpadLogger("-----------------------------------------------------");
                    }
                    else if (s.Contains("T9F07") && getMain().chkParseEMVTags.Checked)
                    {
                        // Application usage control reads two bytes at 10 and 12, the offsets for
                        // a five-character tag.
                        m_main.pinpadLogger("Tag 9F07(Application Usage Control ): " + s);
                        m_main.pinpadLogger("---------Application Usage Control (T9F07)---------");

                        string byte1 = s.Substring(10, 2);
                        string byte2 = s.Substring(12, 2);

                        // Hex to integer to eight binary digits, as elsewhere. For FF00, every bit
                        // of byte 1 prints 1 and every bit of byte 2 prints 0.
                        int intByte1 = Convert.ToInt32(byte1, 16);
                        int intByte2 = Convert.ToInt32(byte2, 16);

                        string binaryValue1 = Convert.ToString(intByte1, 2).PadLeft(8, '0');
                        string binaryValue2 = Convert.ToString(intByte2, 2).PadLeft(8, '0');
                        m_main.pinpadLogger("Byte 1: " + binaryValue1);
                        m_main.pinpadLogger("    bit 8 = " + binaryValue1[0].ToString() + " - Valid for domestic cash transaction");
                        m_main.pinpadLogger("    bit 7 = " + binaryValue1[1].ToString() + " - Valid for international cash transaction");
                        m_main.pinpadLogger("    bit 6 = " + binaryValue1[2].ToString() + " - Valid for domestic goods");
                        m_main.pinpadLogger("    bit 5 = " + binaryValue1[3].ToString() + " - Valid for international goods");
                        m_main.pinpadLogger("    bit 4 = " + binaryValue1[4].ToString() + " - Valid for domestic services");
                        m_main.pinpadLogger("    bit 3 = " + binaryValue1[5].ToString() + " - Valid for international services");
                        m_main.pinpadLogger("    bit 2 = " + binaryValue1[6].ToString() + " - Valid at ATMs");
                        m_main.pinpadLogger("    bit 1 = " + binaryValue1[7].ToString() + " - Valid at terminals other than ATMs");

                        m_main.pinpadLogger("Byte 2: " + binaryValue2);
                        m_main.pinpadLogger("    bit 8 = " + binaryValue2[0].ToString() + " - Domestic cashback allowed");
                        m_main.pinpadLogger("    bit 7 = " + binaryValue2[1].ToString() + " - International cashback allowed");
                        m_main.pinpadLogger("    bit 6 = " + binaryValue2[2].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 5 = " + binaryValue2[3].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 4 = " + binaryValue2[4].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 3 = " + binaryValue2[5].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 2 = " + binaryValue2[6].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 1 = " + binaryValue2[7].ToString() + " - RFU");
                        m_main.pinpadLogger("---------------------------------------------------");
                    }
                    else if (s.Contains("T9F0D") && getMain().chkParseEMVTags.Checked)
                    {
                        // The default, denial and online issuer action codes share one layout:
                        // five bytes from 10 to 19. Their bits follow the same order and
                        // conditions as the verification results logged for T95.
                        m_main.pinpadLogger("Tag 9F0D(Issuer Action Code Default ): " + s);
                        m_main.pinpadLogger("---------Issuer Action Code Default (T9F0D)---------");
                        string binaryValue1 = Convert.ToString(Convert.ToInt32(s.Substring(10, 2), 16), 2).PadLeft(8, '0');
                        string binaryValue2 = Convert.ToString(Convert.ToInt32(s.Substring(12, 2), 16), 2).PadLeft(8, '0');
                        string binaryValue3 = Convert.ToString(Convert.ToInt32(s.Substring(14, 2), 16), 2).PadLeft(8, '0');
                        string binaryValue4 = Convert.ToString(Convert.ToInt32(s.Substring(16, 2), 16), 2).PadLeft(8, '0');
                        string binaryValue5 = Convert.ToString(Convert.ToInt32(s.Substring(18, 2), 16), 2).PadLeft(8, '0');
                        m_main.pinpadLogger("Byte 1: " + binaryValue1);
                        // Unlike T95, each defined bit here chooses between a negative and a
                        // positive sentence. A 0 gives the do-not text, and any other digit gives
                        // the reject text.
                        if (binaryValue1[0].ToString() == "0")
                            m_main.pinpadLogger("   bit 8 = " + binaryValue1[0].ToString() + " - Do not reject if unable to process online and if Offline data authentication was not performed");
                        else
                            m_main.pinpadLogger("   bit 8 = " + binaryValue1[0].ToString() + " - Reject if unable to process online and if Offline data authentication was not performed");

                        if (binaryValue1[1].ToString() == "0")
                            m_main.pinpadLogger("   bit 7 = " + binaryValue1[1].ToString() + " - Do not reject if unable to process online and if Offline static data authentication failed");
                        else
                            m_main.pinpadLogger("   bit 7 = " + binaryValue1[1].ToString() + " - Reject if unable to process online and if Offline static data authentication failed");

                        if (binaryValue1[2].ToString() == "0")
                            m_main.pinpadLogger("   bit 6 = " + binaryValue1[2].ToString() + " - Do not reject if unable to process online and if ICC data missing");
                        else
                            m_main.pinpadLogger("   bit 6 = " + binaryValue1[2].ToString() + " - Reject if unable to process online and if ICC data missing");

                        if (binaryValue1[3].ToString() == "0")
                            m_main.pinpadLogger("   bit 5 = " + binaryValue1[3].ToString() + " - Do not reject if unable to process online and if Card appears on terminal exception file");
                        else
                            m_main.pinpadLogger("   bit 5 = " + binaryValue1[3].ToString() + " - Reject if unable to process online and if Card appears on terminal exception file");

                        if (binaryValue1[4].ToString() == "0")
                            m_main.pinpadLogger("   bit 4 = " + binaryValue1[4].ToString() + " - Do not reject if unable to process online and if Offline dynamic data authentication failed");
                        else
                            m_main.pinpadLogger("   bit 4 = " + binaryValue1[4].ToString() + " - Reject if unable to process online and if Offline dynamic data authentication failed");

                        if (binaryValue1[5].ToString() == "0")
                            m_main.pinpadLogger("   bit 3 = " + binaryValue1[5].ToString() + " - Do not reject if unable to process online and if Combined DDA/AC Generation failed");
                        else
                            m_main.pinpadLogger("   bit 3 = " + binaryValue1[5].ToString() + " - Reject if unable to process online and if Combined DDA/AC Generation failed");

                        if (binaryValue1[6].ToString() == "0")
                            m_main.pinpadLogger("   bit 2 = " + binaryValue1[6].ToString() + " - Do not reject if unable to process online and if SDA selected");
                        else
                            m_main.pinpadLogger("   bit 2 = " + binaryValue1[6].ToString() + " - Reject if unable to process online and if SDA selected");

                        // Bit 1 is RFU and is printed without a choice of text. The same holds for
                        // the low bits of bytes 2 to 5.
                        m_main.pinpadLogger("   bit 1 = " + binaryValue1[7].ToString() + " - RFU");
                        m_main.pinpadLogger("-----");

                        m_main.pinpadLogger("Byte 2: " + binaryValue2);
                        if (binaryValue2[0].ToString() == "0")
                            m_main.pinpadLogger("   bit 8 = " + binaryValue2[0].ToString() + " - Do not reject if unable to process online and if ICC and terminal have different application versions");
                        else
                            m_main.pinpadLogger("   bit 8 = " + binaryValue2[0].ToString() + " - Reject if unable to process online and if ICC and terminal have different application versions");

                        if (binaryValue2[1].ToString() == "0")
                            m_main.pinpadLogger("   bit 7 = " + binaryValue2[1].ToString() + " - Do not reject if unable to process online and if Expired application");
                        else
                            m_main.pinpadLogger("   bit 7 = " + binaryValue2[1].ToString() + " - Reject if unable to process online and if Expired application");

                        if (binaryValue2[2].ToString() == "0")
                            m_main.pinpadLogger("   bit 6 = " + binaryValue2[2].ToString() + " - Do not reject if unable to process online and if Application not yet effective");
                        else
                            m_main.pinpadLogger("   bit 6 = " + binaryValue2[2].ToString() + " - Reject if unable to process online and if Application not yet effective");

                        if (binaryValue2[3].ToString() == "0")
                            m_main.pinpadLogger("   bit 5 = " + binaryValue2[3].ToString() + " - Do not reject if unable to process online and if Requested service not allowed for card product");
                        else
                            m_main.pinpadLogger("   bit 5 = " + binaryValue2[3].ToString() + " - Reject if unable to process online and if Requested service not allowed for card product");

                        if (binaryValue2[4].ToString() == "0")
                            m_main.pinpadLogger("   bit 4 = " + binaryValue2[4].ToString() + " - Do not reject if unable to process online and if New card");
                        else
                            m_main.pinpadLogger("   bit 4 = " + binaryValue2[4].ToString() + " - Reject if unable to process online and if New card");

                        m_main.pinpadLogger("   bit 3 = " + binaryValue2[5].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 2 = " + binaryValue2[6].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 1 = " + binaryValue2[7].ToString() + " - RFU");
                        m_main.pinpadLogger("-----");

                        m_main.pinpadLogger("Byte 3: " + binaryValue3);
                        if (binaryValue3[0].ToString() == "0")
                            m_main.pinpadLogger("   bit 8 = " + binaryValue3[0].ToString() + " - Do not reject if unable to process online and if Cardholder verification was not successful");
                        else
                            m_main.pinpadLogger("   bit 8 = " + binaryValue3[0].ToString() + " - Reject if unable to process online and if Cardholder verification was not successful");

                        if (binaryValue3[1].ToString() == "0")
                            m_main.pinpadLogger("   bit 7 = " + binaryValue3[1].ToString() + " - Do not reject if unable to process online and if Unrecognised CVM");
                        else
                            m_main.pinpadLogger("   bit 7 = " + binaryValue3[1].ToString() + " - Reject if unable to process online and if Unrecognised CVM");

                        if (binaryValue3[2].ToString() == "0")
                            m_main.pinpadLogger("   bit 6 = " + binaryValue3[2].ToString() + " - Do not reject if unable to process online and if PIN Try Limit exceeded");
                        else
                            m_main.pinpadLogger("   bit 6 = " + binaryValue3[2].ToString() + " - Reject if unable to process online and if PIN Try Limit exceeded");

                        if (binaryValue3[3].ToString() == "0")
                            m_main.pinpadLogger("   bit 5 = " + binaryValue3[3].ToString() + " - Do not reject if unable to process online and if PIN entry required and PIN pad not present or not working");
                        else
                            m_main.pinpadLogger("   bit 5 = " + binaryValue3[3].ToString() + " - Reject if unable to process online and if PIN entry required and PIN pad not present or not working");

                        if (binaryValue3[4].ToString() == "0")
                            m_main.pinpadLogger("   bit 4 = " + binaryValue3[4].ToString() + " - Do not reject if unable to process online and if PIN entry required, PIN pad present, but PIN was not entered");
                        else
                            m_main.pinpadLogger("   bit 4 = " + binaryValue3[4].ToString() + " - Reject if unable to process online and if PIN entry required, PIN pad present, but PIN was not entered");

                        if (binaryValue3[5].ToString() == "0")
                            m_main.pinpadLogger("   bit 3 = " + binaryValue3[5].ToString() + " - Do not reject if unable to process online and if Online PIN entered");
                        else
                            m_main.pinpadLogger("   bit 3 = " + binaryValue3[5].ToString() + " - Reject if unable to process online and if Online PIN entered");

                        m_main.pinpadLogger("   bit 2 = " + binaryValue3[6].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 1 = " + binaryValue3[7].ToString() + " - RFU");
                        m_main.pinpadLogger("-----");

                        m_main.pinpadLogger("Byte 4: " + binaryValue4);
                        if (binaryValue4[0].ToString() == "0")
                            m_main.pinpadLogger("   bit 8 = " + binaryValue4[0].ToString() + " - Do not reject if unable to process online and if Transaction exceeds floor limit");
                        else
                            m_main.pinpadLogger("   bit 8 = " + binaryValue4[0].ToString() + " - Reject if unable to process online and if Transaction exceeds floor limit");

                        if (binaryValue4[1].ToString() == "0")
                            m_main.pinpadLogger("   bit 7 = " + binaryValue4[1].ToString() + " - Do not reject if unable to process online and if Lower consecutive offline limit exceeded");
                        else
                            m_main.pinpadLogger("   bit 7 = " + binaryValue4[1].ToString() + " - Reject if unable to process online and if Lower consecutive offline limit exceeded");

                        if (binaryValue4[2].ToString() == "0")
                            m_main.pinpadLogger("   bit 6 = " + binaryValue4[2].ToString() + " - Do not reject if unable to process online and if Upper consecutive offline limit exceeded");
                        else
                            m_main.pinpadLogger("   bit 6 = " + binaryValue4[2].ToString() + " - Reject if unable to process online and if Upper consecutive offline limit exceeded");

                        if (binaryValue4[3].ToString() == "0")
                            m_main.pinpadLogger("   bit 5 = " + binaryValue4[3].ToString() + " - Do not reject if unable to process online and if Transaction selected randomly for online processing");
                        else
                            m_main.pinpadLogger("   bit 5 = " + binaryValue4[3].ToString() + " - Reject if unable to process online and if Transaction selected randomly for online processing");

                        if (binaryValue4[4].ToString() == "0")
                            m_main.pinpadLogger("   bit 4 = " + binaryValue4[4].ToString() + " - Do not reject if unable to process online and if Merchant forced transaction online");
                        else
                            m_main.pinpadLogger("   bit 4 = " + binaryValue4[4].ToString() + " - Reject if unable to process online and if Merchant forced transaction online");

                        m_main.pinpadLogger("   bit 3 = " + binaryValue4[5].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 2 = " + binaryValue4[6].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 1 = " + binaryValue4[7].ToString() + " - RFU");
                        m_main.pinpadLogger("-----");

                        m_main.pinpadLogger("Byte 5: " + binaryValue5);
                        if (binaryValue5[0].ToString() == "0")
                            m_main.pinpadLogger("   bit 8 = " + binaryValue5[0].ToString() + " - Do not reject if unable to process online and if Default TDOL used");
                        else
                            m_main.pinpadLogger("   bit 8 = " + binaryValue5[0].ToString() + " - Reject if unable to process online and if Default TDOL used");

                        if (binaryValue5[1].ToString() == "0")
                            m_main.pinpadLogger("   bit 7 = " + binaryValue5[1].ToString() + " - Do not reject if unable to process online and if Issuer authentication was unsuccessful");
                        else
                            m_main.pinpadLogger("   bit 7 = " + binaryValue5[1].ToString() + " - Reject if unable to process online and if Issuer authentication was unsuccessful");

                        if (binaryValue5[2].ToString() == "0")
                            m_main.pinpadLogger("   bit 6 = " + binaryValue5[2].ToString() + " - Do not reject if unable to process online and if Script processing failed before final GENERATE AC");
                        else
                            m_main.pinpadLogger("   bit 6 = " + binaryValue5[2].ToString() + " - Reject if unable to process online and if Script processing failed before final GENERATE AC");

                        if (binaryValue5[3].ToString() == "0")
                            m_main.pinpadLogger("   bit 5 = " + binaryValue5[3].ToString() + " - Do not reject if unable to process online and if Script processing failed after final GENERATE AC");
                        else
                            m_main.pinpadLogger("   bit 5 = " + binaryValue5[3].ToString() + " - Reject if unable to process online and if Script processing failed after final GENERATE AC");

                        m_main.pinpadLogger("   bit 4 = " + binaryValue5[4].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 3 = " + binaryValue5[5].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 2 = " + binaryValue5[6].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 1 = " + binaryValue5[7].ToString() + " - RFU");
                        m_main.pinpadLogger("-----------------------------------------------------");
                    }
                    else if (s.Contains("T9F0E") && getMain().chkParseEMVTags.Checked)
                    {
                        // Denial action code: same byte offsets and bit order as the default code
                        // above, with decline wording in place of the reject-if-offline wording.
                        m_main.pinpadLogger("Tag 9F0E(Issuer Action Code Denial ): " + s);
                        m_main.pinpadLogger("---------Issuer Action Code Denial (T9F0E)---------");
                        string binaryValue1 = Convert.ToString(Convert.ToInt32(s.Substring(10, 2), 16), 2).PadLeft(8, '0');
                        string binaryValue2 = Convert.ToString(Convert.ToInt32(s.Substring(12, 2), 16), 2).PadLeft(8, '0');
                        string binaryValue3 = Convert.ToString(Convert.ToInt32(s.Substring(14, 2), 16), 2).PadLeft(8, '0');
                        string binaryValue4 = Convert.ToString(Convert.ToInt32(s.Substring(16, 2), 16), 2).PadLeft(8, '0');
                        string binaryValue5 = Convert.ToString(Convert.ToInt32(s.Substring(18, 2), 16), 2).PadLeft(8, '0');
                        m_main.pinpadLogger("Byte 1: " + binaryValue1);
                        // Bit 8 of byte 1 is index 0 of the padded string. A byte 1 of 80 prints
                        // the Decline text here and the Do not texts for the other defined bits.
                        if (binaryValue1[0].ToString() == "0")
                            m_main.pinpadLogger("   bit 8 = " + binaryValue1[0].ToString() + " - Do not decline if Offline data authentication was not performed");
                        else
                            m_main.pinpadLogger("   bit 8 = " + binaryValue1[0].ToString() + " - Decline if Offline data authentication was not performed");

                        if (binaryValue1[1].ToString() == "0")
                            m_main.pinpadLogger("   bit 7 = " + binaryValue1[1].ToString() + " - Do not decline if Offline static data authentication failed");
                        else
                            m_main.pinpadLogger("   bit 7 = " + binaryValue1[1].ToString() + " - Decline if Offline static data authentication failed");

                        if (binaryValue1[2].ToString() == "0")
                            m_main.pinpadLogger("   bit 6 = " + binaryValue1[2].ToString() + " - Do not decline if ICC data missing");
                        else
                            m_main.pinpadLogger("   bit 6 = " + binaryValue1[2].ToString() + " - Decline if ICC data missing");

                        if (binaryValue1[3].ToString() == "0")
                            m_main.pinpadLogger("   bit 5 = " + binaryValue1[3].ToString() + " - Do not decline if Card appears on terminal exception file");
                        else
                            m_main.pinpadLogger("   bit 5 = " + binaryValue1[3].ToString() + " - Decline if Card appears on terminal exception file");

                        if (binaryValue1[4].ToString() == "0")
                            m_main.pinpadLogger("   bit 4 = " + binaryValue1[4].ToString() + " - Do not decline if Offline dynamic data authentication failed");
                        else
                            m_main.pinpadLogger("   bit 4 = " + binaryValue1[4].ToString() + " - Decline if Offline dynamic data authentication failed");

                        if (binaryValue1[5].ToString() == "0")
                            m_main.pinpadLogger("   bit 3 = " + binaryValue1[5].ToString() + " - Do not decline if Combined DDA/AC Generation failed");
                        else
                            m_main.pinpadLogger("   bit 3 = " + binaryValue1[5].ToString() + " - Decline if Combined DDA/AC Generation failed");

                        if (binaryValue1[6].ToString() == "0")
                            m_main.pinpadLogger("   bit 2 = " + binaryValue1[6].ToString() + " - Do not decline if SDA selected");
                        else
                            m_main.pinpadLogger("   bit 2 = " + binaryValue1[6].ToString() + " - Decline if SDA selected");

                        m_main.pinpadLogger("   bit 1 = " + binaryValue1[7].ToString() + " - RFU");
                        m_main.pinpadLogger("-----");

                        m_main.pinpadLogger("Byte 2: " + binaryValue2);
                        if (binaryValue2[0].ToString() == "0")
                            m_main.pinpadLogger("   bit 8 = " + binaryValue2[0].ToString() + " - Do not decline if ICC and terminal have different application versions");
                        else
                            m_main.pinpadLogger("   bit 8 = " + binaryValue2[0].ToString() + " - Decline if ICC and terminal have different application versions");

                        if (binaryValue2[1].ToString() == "0")
                            m_main.pinpadLogger("   bit 7 = " + binaryValue2[1].ToString() + " - Do not decline if Expired application");
                        else
                            m_main.pinpadLogger("   bit 7 = " + binaryValue2[1].ToString() + " - Decline if Expired application");

                        if (binaryValue2[2].ToString() == "0")
                            m_main.pinpadLogger("   bit 6 = " + binaryValue2[2].ToString() + " - Do not decline if Application not yet effective");
                        else
                            m_main.pinpadLogger("   bit 6 = " + binaryValue2[2].ToString() + " - Decline if Application not yet effective");

                        if (binaryValue2[3].ToString() == "0")
                            m_main.pinpadLogger("   bit 5 = " + binaryValue2[3].ToString() + " - Do not decline if Requested service not allowed for card product");
                        else
                            m_main.pinpadLogger("   bit 5 = " + binaryValue2[3].ToString() + " - Decline if Requested service not allowed for card product");

                        if (binaryValue2[4].ToString() == "0")
                            m_main.pinpadLogger("   bit 4 = " + binaryValue2[4].ToString() + " - Do not decline if New card");
                        else
                            m_main.pinpadLogger("   bit 4 = " + binaryValue2[4].ToString() + " - Decline if New card");

                        m_main.pinpadLogger("   bit 3 = " + binaryValue2[5].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 2 = " + binaryValue2[6].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 1 = " + binaryValue2[7].ToString() + " - RFU");
                        m_main.pinpadLogger("-----");

                        m_main.pinpadLogger("Byte 3: " + binaryValue3);
                        if (binaryValue3[0].ToString() == "0")
                            m_main.pinpadLogger("   bit 8 = " + binaryValue3[0].ToString() + " - Do not decline if Cardholder verification was not successful");
                        else
                            m_main.pinpadLogger("   bit 8 = " + binaryValue3[0].ToString() + " - Decline if Cardholder verification was not successful");

                        if (binaryValue3[1].ToString() == "0")
                            m_main.pinpadLogger("   bit 7 = " + binaryValue3[1].ToString() + " - Do not decline if Unrecognised CVM");
                        else
                            m_main.pinpadLogger("   bit 7 = " + binaryValue3[1].ToString() + " - Decline if Unrecognised CVM");

                        if (binaryValue3[2].ToString() == "0")
                            m_main.pinpadLogger("   bit 6 = " + binaryValue3[2].ToString() + " - Do not decline if PIN Try Limit exceeded");
                        else
                            m_main.pinpadLogger("   bit 6 = " + binaryValue3[2].ToString() + " - Decline if PIN Try Limit exceeded");

                        if (binaryValue3[3].ToString() == "0")
                            m_main.pinpadLogger("   bit 5 = " + binaryValue3[3].ToString() + " - Do not decline if PIN entry required and PIN pad not present or not working");
                        else
                            m_main.pinpadLogger("   bit 5 = " + binaryValue3[3].ToString() + " - Decline if PIN entry required and PIN pad not present or not working");

                        if (binaryValue3[4].ToString() == "0")
                            m_main.pinpadLogger("   bit 4 = " + binaryValue3[4].ToString() + " - Do not decline if PIN entry required, PIN pad present, but PIN was not entered");
                        else
                            m_main.pinpadLogger("   bit 4 = " + binaryValue3[4].ToString() + " - Decline if PIN entry required, PIN pad present, but PIN was not entered");

                        if (binaryValue3[5].ToString() == "0")
                            m_main.pinpadLogger("   bit 3 = " + binaryValue3[5].ToString() + " - Do not decline if Online PIN entered");
                        else
                            m_main.pinpadLogger("   bit 3 = " + binaryValue3[5].ToString() + " - Decline if Online PIN entered");
                        m_main.pinpadLogger("   bit 2 = " + binaryValue3[6].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 1 = " + binaryValue3[7].ToString() + " - RFU");
                        m_main.pinpadLogger("-----");

                        m_main.pinpadLogger("Byte 4: " + binaryValue4);
                        if (binaryValue4[0].ToString() == "0")
                            m_main.pinpadLogger("   bit 8 = " + binaryValue4[0].ToString() + " - Do not decline if Transaction exceeds floor limit");
                        else
                            m_main.pinpadLogger("   bit 8 = " + binaryValue4[0].ToString() + " - Decline if Transaction exceeds floor limit");

                        if (binaryValue4[1].ToString() == "0")
                            m_main.pinpadLogger("   bit 7 = " + binaryValue4[1].ToString() + " - Do not decline if Lower consecutive offline limit exceeded");
                        else
                            m_main.pinpadLogger("   bit 7 = " + binaryValue4[1].ToString() + " - Decline if Lower consecutive offline limit exceeded");

                        if (binaryValue4[2].ToString() == "0")
                            m_main.pinpadLogger("   bit 6 = " + binaryValue4[2].ToString() + " - Do not decline if Upper consecutive offline limit exceeded");
                        else
                            m_main.pinpadLogger("   bit 6 = " + binaryValue4[2].ToString() + " - Decline if Upper consecutive offline limit exceeded");

                        if (binaryValue4[3].ToString() == "0")
                            m_main.pinpadLogger("   bit 5 = " + binaryValue4[3].ToString() + " - Do not decline if Transaction selected randomly for online processing");
                        else
                            m_main.pinpadLogger("   bit 5 = " + binaryValue4[3].ToString() + " - Decline if Transaction selected randomly for online processing");

                        if (binaryValue4[4].ToString() == "0")
                            m_main.pinpadLogger("   bit 4 = " + binaryValue4[4].ToString() + " - Do not decline if Merchant forced transaction online");
                        else
                            m_main.pinpadLogger("   bit 4 = " + binaryValue4[4].ToString() + " - Decline if Merchant forced transaction online");

                        m_main.pinpadLogger("   bit 3 = " + binaryValue4[5].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 2 = " + binaryValue4[6].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 1 = " + binaryValue4[7].ToString() + " - RFU");
                        m_main.pinpadLogger("-----");

                        m_main.pinpadLogger("Byte 5: " + binaryValue5);
                        if (binaryValue5[0].ToString() == "0")
                            m_main.pinpadLogger("   bit 8 = " + binaryValue5[0].ToString() + " - Do not decline if Default TDOL used");
                        else
                            m_main.pinpadLogger("   bit 8 = " + binaryValue5[0].ToString() + " - Decline if Default TDOL used");

                        if (binaryValue5[1].ToString() == "0")
                            m_main.pinpadLogger("   bit 7 = " + binaryValue5[1].ToString() + " - Do not decline if Issuer authentication was unsuccessful");
                        else
                            m_main.pinpadLogger("   bit 7 = " + binaryValue5[1].ToString() + " - Decline if Issuer authentication was unsuccessful");

                        if (binaryValue5[2].ToString() == "0")
                            m_main.pinpadLogger("   bit 6 = " + binaryValue5[2].ToString() + " - Do not decline if Script processing failed before final GENERATE AC");
                        else
                            m_main.pinpadLogger("   bit 6 = " + binaryValue5[2].ToString() + " - Decline if Script processing failed before final GENERATE AC");

                        if (binaryValue5[3].ToString() == "0")
                            m_main.pinpadLogger("   bit 5 = " + binaryValue5[3].ToString() + " - Do not decline if Script processing failed after final GENERATE AC");
                        else
                            m_main.pinpadLogger("   bit 5 = " + binaryValue5[3].ToString() + " - Decline if Script processing failed after final GENERATE AC");

                        m_main.pinpadLogger("   bit 4 = " + binaryValue5[4].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 3 = " + binaryValue5[5].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 2 = " + binaryValue5[6].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 1 = " + binaryValue5[7].ToString() + " - RFU");
                        m_main.pinpadLogger("-----------------------------------------------------");
                    }
                    else if (s.Contains("T9F0F") && getMain().chkParseEMVTags.Checked)
                    {
                        // Online action code: same offsets and bit order again, with go-online
                        // wording.
                        m_main.pinpadLogger("Tag 9F0F(Issuer Action Code Online ): " + s);
                        m_main.pinpadLogger("---------Issuer Action Code Online (T9F0F)---------");
                        string binaryValue1 = Convert.ToString(Convert.ToInt32(s.Substring(10, 2), 16), 2).PadLeft(8, '0');
                        string binaryValue2 = Convert.ToString(Convert.ToInt32(s.Substring(12, 2), 16), 2).PadLeft(8, '0');
                        string binaryValue3 = Convert.ToString(Convert.ToInt32(s.Substring(14, 2), 16), 2).PadLeft(8, '0');
                        string binaryValue4 = Convert.ToString(Convert.ToInt32(s.Substring(16, 2), 16), 2).PadLeft(8, '0');
                        string binaryValue5 = Convert.ToString(Convert.ToInt32(s.Substring(18, 2), 16), 2).PadLeft(8, '0');
                        m_main.pinpadLogger("Byte 1: " + binaryValue1);
                        if (binaryValue1[0].ToString() == "0")
                            m_main.pinpadLogger("   bit 8 = " + binaryValue1[0].ToString() + " - Do not go online if Offline data authentication was not performed");
                        else
                            m_main.pinpadLogger("   bit 8 = " + binaryValue1[0].ToString() + " - Go online if Offline data authentication was not performed");

                        if (binaryValue1[1].ToString() == "0")
                            m_main.pinpadLogger("   bit 7 = " + binaryValue1[1].ToString() + " - Do not go online if Offline static data authentication failed");
                        else
                            m_main.pinpadLogger("   bit 7 = " + binaryValue1[1].ToString() + " - Go online if Offline static data authentication failed");

                        if (binaryValue1[2].ToString() == "0")
                            m_main.pinpadLogger("   bit 6 = " + binaryValue1[2].ToString() + " - Do not go online if ICC data missing");
                        else
                            m_main.pinpadLogger("   bit 6 = " + binaryValue1[2].ToString() + " - Go online if ICC data missing");

                        if (binaryValue1[3].ToString() == "0")
                            m_main.pinpadLogger("   bit 5 = " + binaryValue1[3].ToString() + " - Do not go online if Card appears on terminal exception file");
                        else
                            m_main.pinpadLogger("   bit 5 = " + binaryValue1[3].ToString() + " - Go online if Card appears on terminal exception file");

                        if (binaryValue1[4].ToString() == "0")
                            m_main.pinpadLogger("   bit 4 = " + binaryValue1[4].ToString() + " - Do not go online if Offline dynamic data authentication failed");
                        else
                            m_main.pinpadLogger("   bit 4 = " + binaryValue1[4].ToString() + " - Go online if Offline dynamic data authentication failed");

                        if (binaryValue1[5].ToString() == "0")
                            m_main.pinpadLogger("   bit 3 = " + binaryValue1[5].ToString() + " - Do not go online if Combined DDA/AC Generation failed");
                        else
                            m_main.pinpadLogger("   bit 3 = " + binaryValue1[5].ToString() + " - Go online if Combined DDA/AC Generation failed");

                        if (binaryValue1[6].ToString() == "0")
                            m_main.pinpadLogger("   bit 2 = " + binaryValue1[6].ToString() + " - Do not go online if SDA selected");
                        else
                            m_main.pinpadLogger("   bit 2 = " + binaryValue1[6].ToString() + " - Go online if SDA selected");

                        m_main.pinpadLogger("   bit 1 = " + binaryValue1[7].ToString() + " - RFU");
                        m_main.pinpadLogger("-----");

                        m_main.pinpadLogger("Byte 2: " + binaryValue2);
                        if (binaryValue2[0].ToString() == "0")
                            m_main.pinpadLogger("   bit 8 = " + binaryValue2[0].ToString() + " - Do not go online if ICC and terminal have different application versions");
                        else
                            m_main.pinpadLogger("   bit 8 = " + binaryValue2[0].ToString() + " - Go online if ICC and terminal have different application versions");

                        if (binaryValue2[1].ToString() == "0")
                            m_main.pinpadLogger("   bit 7 = " + binaryValue2[1].ToString() + " - Do not go online if Expired application");
                        else
                            m_main.pinpadLogger("   bit 7 = " + binaryValue2[1].ToString() + " - Go online if Expired application");

                        if (binaryValue2[2].ToString() == "0")
                            m_main.pinpadLogger("   bit 6 = " + binaryValue2[2].ToString() + " - Do not go online if Application not yet effective");
                        else
                            m_main.pinpadLogger("   bit 6 = " + binaryValue2[2].ToString() + " - Go online if Application not yet effective");

                        if (binaryValue2[3].ToString() == "0")
                            m_main.pinpadLogger("   bit 5 = " + binaryValue2[3].ToString() + " - Do not go online if Requested service not allowed for card product");
                        else
                            m_main.pinpadLogger("   bit 5 = " + binaryValue2[3].ToString() + " - Go online if Requested service not allowed for card product");

                        if (binaryValue2[4].ToString() == "0")
                            m_main.pinpadLogger("   bit 4 = " + binaryValue2[4].ToString() + " - Do not go online if New card");
                        else
                            m_main.pinpadLogger("   bit 4 = " + binaryValue2[4].ToString() + " - Go online if New card");

                        m_main.pinpadLogger("   bit 3 = " + binaryValue2[5].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 2 = " + binaryValue2[6].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 1 = " + binaryValue2[7].ToString() + " - RFU");
                        m_main.pinpadLogger("-----");

                        m_main.pinpadLogger("Byte 3: " + binaryValue3);
                        if (binaryValue3[0].ToString() == "0")
                            m_main.pinpadLogger("   bit 8 = " + binaryValue3[0].ToString() + " - Do not go online if Cardholder verification was not successful");
                        else
                            m_main.pinpadLogger("   bit 8 = " + binaryValue3[0].ToString() + " - Go online if Cardholder verification was not successful");

                        if (binaryValue3[1].ToString() == "0")
                            m_main.pinpadLogger("   bit 7 = " + binaryValue3[1].ToString() + " - Do not go online if Unrecognised CVM");
                        else
                            m_main.pinpadLogger("   bit 7 = " + binaryValue3[1].ToString() + " - Go online if Unrecognised CVM");

                        if (binaryValue3[2].ToString() == "0")
                            m_main.pinpadLogger("   bit 6 = " + binaryValue3[2].ToString() + " - Do not go online if PIN Try Limit exceeded");
                        else
                            m_main.pinpadLogger("   bit 6 = " + binaryValue3[2].ToString() + " - Go online if PIN Try Limit exceeded");

                        if (binaryValue3[3].ToString() == "0")
                            m_main.pinpadLogger("   bit 5 = " + binaryValue3[3].ToString() + " - Do not go online if PIN entry required and PIN pad not present or not working");
                        else
                            m_main.pinpadLogger("   bit 5 = " + binaryValue3[3].ToString() + " - Go online if PIN entry required and PIN pad not present or not working");

                        if (binaryValue3[4].ToString() == "0")
                            m_main.pinpadLogger("   bit 4 = " + binaryValue3[4].ToString() + " - Do not go online if PIN entry required, PIN pad present, but PIN was not entered");
                        else
                            m_main.pinpadLogger("   bit 4 = " + binaryValue3[4].ToString() + " - Go online if PIN entry required, PIN pad present, but PIN was not entered");

                        if (binaryValue3[5].ToString() == "0")
                            m_main.pinpadLogger("   bit 3 = " + binaryValue3[5].ToString() + " - Do not go online if Online PIN entered");
                        else
                            m_main.pinpadLogger("   bit 3 = " + binaryValue3[5].ToString() + " - Go online if Online PIN entered");
                        m_main.pinpadLogger("   bit 2 = " + binaryValue3[6].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 1 = " + binaryValue3[7].ToString() + " - RFU");
                        m_main.pinpadLogger("-----");

                        m_main.pinpadLogger("Byte 4: " + binaryValue4);
                        if (binaryValue4[0].ToString() == "0")
                            m_main.pinpadLogger("   bit 8 = " + binaryValue4[0].ToString() + " - Do not go online if Transaction exceeds floor limit");
                        else
                            m_main.pinpadLogger("   bit 8 = " + binaryValue4[0].ToString() + " - Go online if Transaction exceeds floor limit");

                        if (binaryValue4[1].ToString() == "0")
                            m_main.pinpadLogger("   bit 7 = " + binaryValue4[1].ToString() + " - Do not go online if Lower consecutive offline limit exceeded");
                        else
                            m_main.pinpadLogger("   bit 7 = " + binaryValue4[1].ToString() + " - Go online if Lower consecutive offline limit exceeded");

                        if (binaryValue4[2].ToString() == "0")
                            m_main.pinpadLogger("   bit 6 = " + binaryValue4[2].ToString() + " - Do not go online if Upper consecutive offline limit exceeded");
                        else
                            m_main.pinpadLogger("   bit 6 = " + binaryValue4[2].ToString() + " - Go online if Upper consecutive offline limit exceeded");

                        if (binaryValue4[3].ToString() == "0")
                            m_main.pinpadLogger("   bit 5 = " + binaryValue4[3].ToString() + " - Do not go online if Transaction selected randomly for online processing");
                        else
                            m_main.pinpadLogger("   bit 5 = " + binaryValue4[3].ToString() + " - Go online if Transaction selected randomly for online processing");

                        if (binaryValue4[4].ToString() == "0")
                            m_main.pinpadLogger("   bit 4 = " + binaryValue4[4].ToString() + " - Do not go online if Merchant forced transaction online");
                        else
                            m_main.pinpadLogger("   bit 4 = " + binaryValue4[4].ToString() + " - Go online if Merchant forced transaction online");

                        m_main.pinpadLogger("   bit 3 = " + binaryValue4[5].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 2 = " + binaryValue4[6].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 1 = " + binaryValue4[7].ToString() + " - RFU");
                        m_main.pinpadLogger("-----");
                        // Byte 5 is read at 18 and 19, so a segment shorter than 20 characters has
                        // already thrown before any of these lines is logged.
                        m_main.pinpadLogger("Byte 5: " + binaryValue5);
                        if (binaryValue5[0].ToString() == "0")
                            m_main.pinpadLogger("   bit 8 = " + binaryValue5[0].ToString() + " - Do not go online if Default TDOL used");
                        else
                            m_main.pinpadLogger("   bit 8 = " + binaryValue5[0].ToString() + " - Go online if Default TDOL used");

                        if (binaryValue5[1].ToString() == "0")
                            m_main.pinpadLogger("   bit 7 = " + binaryValue5[1].ToString() + " - Do not go online if Issuer authentication was unsuccessful");
                        else
                            m_main.pinpadLogger("   bit 7 = " + binaryValue5[1].ToString() + " - Go online if Issuer authentication was unsuccessful");

                        if (binaryValue5[2].ToString() == "0")
                            m_main.pinpadLogger("   bit 6 = " + binaryValue5[2].ToString() + " - Do not go online if Script processing failed before final GENERATE AC");
                        else
                            m_main.pinpadLogger("   bit 6 = " + binaryValue5[2].ToString() + " - Go online if Script processing failed before final GENERATE AC");

                        if (binaryValue5[3].ToString() == "0")
                            m_main.pinpadLogger("   bit 5 = " + binaryValue5[3].ToString() + " - Do not go online if Script processing failed after final GENERATE AC");
                        else
                            m_main.pinpadLogger("   bit 5 = " + binaryValue5[3].ToString() + " - Go online if Script processing failed after final GENERATE AC");

                        m_main.pinpadLogger("   bit 4 = " + binaryValue5[4].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 3 = " + binaryValue5[5].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 2 = " + binaryValue5[6].ToString() + " - RFU");
                        m_main.pinpadLogger("   bit 1 = " + binaryValue5[7].ToString() + " - RFU");
                        m_main.pinpadLogger("-----------------------------------------------------");
                    }
                    else if (s.Contains("T9F27") && getMain().chkParseEMVTags.Checked)
                    {
                        // Cryptogram information data is a single byte at 10, so the segment needs
                        // at least 12 characters.
                        m_main.pinpadLogger("Tag 9F27(Cryptogram information data ): " + s);
                        m_main.pinpadLogger("---------Cryptogram information data (T9F27)---------");
                        string binaryValue = Convert.ToString(Convert.ToInt32(s.Substring(10, 2), 16), 2).PadLeft(8, '0');
                        m_main.pinpadLogger("Binary data: " + binaryValue);
                        // Bits 8 and 7 select the cryptogram type through four independent tests,
                        // of which exactly one can match. For example, 80 gives 10000000, so the
                        // pair is 10 and the ARQC line is logged.
                        if (binaryValue.Substring(0, 2) == "00") m_main.pinpadLogger("    bit 8-7 = 00  - AAC");
                        if (binaryValue.Substring(0, 2) == "01") m_main.pinpadLogger("    bit 8-7 = 01  - TC");
                        if (binaryValue.Substring(0, 2) == "10") m_main.pinpadLogger("    bit 8-7 = 10  - ARQC");
                        if (binaryValue.Substring(0, 2) == "11") m_main.pinpadLogger("    bit 8-7 = 11  - RFU");
                        // Bits 6 and 5 are printed as their two digits with no interpretation.
                        m_main.pinpadLogger("    bit 6-5 = " + binaryValue.Substring(2, 2) + "  - Payment System-specific cryptogram");
                        string subStr = binaryValue.Substring(4, 1);
                        if (subStr == "0") { m_main.pinpadLogger("    bit 4   = " + subStr + "   - No advice required"); }
                        else { m_main.pinpadLogger("    bit 4   = " + subStr + "   - Advice required"); }

                        // Bits 3 to 1 are matched as a three-digit string. The values 000 to 011
                        // have named reasons, and any value starting with 1 is reported as RFU.
                        // For 80 the group is 000, which gives no information.
                        subStr = binaryValue.Substring(5, 3);
                        if (subStr == "000") { m_main.pinpadLogger("    bit 3-1 = " + subStr + " - No information given"); }
                        else if (subStr == "001") { m_main.pinpadLogger("    bit 3-1 = " + subStr + " - Service not allowed"); }
                        else if (subStr == "010") { m_main.pinpadLogger("    bit 3-1 = " + subStr + " - PIN try limit exceeded"); }
                        else if (subStr == "011") { m_main.pinpadLogger("    bit 3-1 = " + subStr + " - Issuer authetication failed"); }
                        else if (subStr.Substring(0, 1) == "1") { m_main.pinpadLogger("    bit 3-1 = " + subStr + " - Other values RFU"); }
                        else { m_main.pinpadLogger("    bit 3-1 = " + subStr + " - Reason / advice code"); }
                        m_main.pinpadLogger("-----------------------------------------------------");
                    }
                    else if (s.Contains("T9F33") && getMain().chkParseEMVTags.Checked)
                    {
                        // Terminal capabilities are three bytes at 10, 12 and 14, so the segment
                        // needs at least 16 characters.
                        m_main.pinpadLogger("Tag 9F33(Terminal Capabilities ): " + s);
                        m_main.pinpadLogger("---------Terminal Capabilities (T9F33)---------");

                        // For example, E0 gives 11100000, so the first three byte-1 lines print 1
                        // and the rest print 0.
                        string termCapvalue1 =
                            Convert.ToString(Convert.ToInt32(s.Substring(10, 2), 16), 2).PadLeft(8, '0');
                        string termCapvalue2 =
                            Convert.ToString(Convert.ToInt32(s.Substring(12, 2), 16), 2).PadLeft(8, '0');
                        string termCapvalue3 =
                            Convert.ToString(Convert.ToInt32(s.Substring(14, 2), 16), 2).PadLeft(8, '0');
                        m_main.pinpadLogger("Byte 1: " + termCapvalue1);
                        m_main.pinpadLogger("    bit 8 = " + termCapvalue1[0].ToString() + " - Manual key entry");
                        m_main.pinpadLogger("    bit 7 = " + termCapvalue1[1].ToString() + " - Magnetic stripe");
                        m_main.pinpadLogger("    bit 6 = " + termCapvalue1[2].ToString() + " - IC with contacts");
                        m_main.pinpadLogger("    bit 5 = " + termCapvalue1[3].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 4 = " + termCapvalue1[4].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 3 = " + termCapvalue1[5].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 2 = " + termCapvalue1[6].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 1 = " + termCapvalue1[7].ToString() + " - RFU");

                        m_main.pinpadLogger("Byte 2: " + termCapvalue2);
                        m_main.pinpadLogger("    bit 8 = " + termCapvalue2[0].ToString() + " - Plaintext PIN for ICC verification");
                        m_main.pinpadLogger("    bit 7 = " + termCapvalue2[1].ToString() + " - Enciphered PIN for online verification");
                        m_main.pinpadLogger("    bit 6 = " + termCapvalue2[2].ToString() + " - Signature (paper)");
                        m_main.pinpadLogger("    bit 5 = " + termCapvalue2[3].ToString() + " - Enciphered PIN for offline verification");
                        m_main.pinpadLogger("    bit 4 = " + termCapvalue2[4].ToString() + " - No CVM required");
                        m_main.pinpadLogger("    bit 3 = " + termCapvalue2[5].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 2 = " + termCapvalue2[6].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 1 = " + termCapvalue2[7].ToString() + " - RFU");

                        m_main.pinpadLogger("Byte 3: " + termCapvalue3);
                        m_main.pinpadLogger("    bit 8 = " + termCapvalue3[0].ToString() + " - SDA");
                        m_main.pinpadLogger("    bit 7 = " + termCapvalue3[1].ToString() + " - DDA");
                        m_main.pinpadLogger("    bit 6 = " + termCapvalue3[2].ToString() + " - Card capture");
                        m_main.pinpadLogger("    bit 5 = " + termCapvalue3[3].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 4 = " + termCapvalue3[4].ToString() + " - CDA");
                        m_main.pinpadLogger("    bit 3 = " + termCapvalue3[5].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 2 = " + termCapvalue3[6].ToString() + " - RFU");
                        m_main.pinpadLogger("    bit 1 = " + termCapvalue3[7].ToString() + " - RFU");
                        m_main.pinpadLogger("-----------------------------------------------");

                    }
                    else if (s.Contains("T9F34") && getMain().chkParseEMVTags.Checked)
                    {
                        // CVM results are three bytes from 10. Only the first is expanded to bits;
                        // the second and third are matched as raw hex text.
                        m_main.pinpadLogger("Tag 9F34(CVM Results ): " + s);
                        m_main.pinpadLogger("---------CVM Results (T9F34)---------");
                        string cvmValue1 = Convert.ToString(Convert.ToInt32(s.Substring(10, 2), 16), 2).PadLeft(8, '0');
                        m_main.pinpadLogger("Byte 1 - CVM Performed: " + cvmValue1);
                        m_main.pinpadLogger("    bit 8   = " + cvmValue1.Substring(0, 1) + "      - RFU");
                        // Bit 7 and bits 6 to 1 of the first byte follow the same method-byte
                        // scheme as each rule in the T8E branch. A first byte of 1E gives 00011110
                        // and the signature text.
                        string subStr = cvmValue1.Substring(1, 1);
                        if (subStr == "0") { m_main.pinpadLogger("    bit 7   = " + subStr + "      - Fail cardholder verification if this is unsuccessful"); }
                        else { m_main.pinpadLogger("    bit 7   = " + subStr + "      - Apple successding CV Rule if this is unsuccessful"); }

                        subStr = cvmValue1.Substring(2, 6);
                        if (subStr == "000000") { m_main.pinpadLogger("    bit 6-1 = " + cvmValue1.Substring(2, 6) + " - Fail CVM Processing"); }
                        else if (subStr == "000001") { m_main.pinpadLogger("    bit 6-1 = " + cvmValue1.Substring(2, 6) + " - Plaintext PIN verification performed by ICC"); }
                        else if (subStr == "000010") { m_main.pinpadLogger("    bit 6-1 = " + cvmValue1.Substring(2, 6) + " - Enciphered PIN verified online"); }
                        else if (subStr == "000011") { m_main.pinpadLogger("    bit 6-1 = " + cvmValue1.Substring(2, 6) + " - Plaintext PIN verification performed by ICC and signature"); }
                        else if (subStr == "000100") { m_main.pinpadLogger("    bit 6-1 = " + cvmValue1.Substring(2, 6) + " - Enciphered PIN verification performed by ICC"); }
                        else if (subStr == "000101") { m_main.pinpadLogger("    bit 6-1 = " + cvmValue1.Substring(2, 6) + " - Enciphered PIN verification performed by ICC and signature"); }
                        else if (subStr == "011110") { m_main.pinpadLogger("    bit 6-1 = " + cvmValue1.Substring(2, 6) + " - Signature"); }
                        else if (subStr == "011111") { m_main.pinpadLogger("    bit 6-1 = " + cvmValue1.Substring(2, 6) + " - No CVM"); }
                        else { m_main.pinpadLogger("    bit 6-1 = " + cvmValue1.Substring(2, 6) + " - Reserved"); }

                        // The condition byte is compared as two hex characters, whereas the T8E
                        // branch compares eight binary digits. So 03 here matches the same text as
                        // 00000011 there. Text outside 00 to 09 goes to the RFU line.
                        string cvmValue2 = s.Substring(12, 2);
                        m_main.pinpadLogger("Byte 2 - CVM Condition: " + cvmValue2);
                        if (cvmValue2 == "00") { m_main.pinpadLogger("    00     - Always"); }
                        else if (cvmValue2 == "01") { m_main.pinpadLogger("    01     - If unattended cash"); }
                        else if (cvmValue2 == "02") { m_main.pinpadLogger("    02     - If not unattended cash and not manual cash and not purchase with cashback"); }
                        else if (cvmValue2 == "03") { m_main.pinpadLogger("    03     - If terminal supports the CVM"); }
                        else if (cvmValue2 == "04") { m_main.pinpadLogger("    04     - If manual cash"); }
                        else if (cvmValue2 == "05") { m_main.pinpadLogger("    05     - If purchase with cashback"); }
                        else if (cvmValue2 == "06") { m_main.pinpadLogger("    06     - If transaction is in the application currency and is under X value"); }
                        else if (cvmValue2 == "07") { m_main.pinpadLogger("    07     - If transaction is in the application currency and is over X value"); }
                        else if (cvmValue2 == "08") { m_main.pinpadLogger("    08     - If transaction is in the application currency and is under Y value"); }
                        else if (cvmValue2 == "09") { m_main.pinpadLogger("    09     - If transaction is in the application currency and is over Y value"); }
                        else { m_main.pinpadLogger("   " + cvmValue2 + " - RFU"); }

                        // The result byte is also compared as hex text: 00 is unknown, 01 failed,
                        // 02 successful, and anything else undefined.
                        string cvmValue3 = s.Substring(14, 2);
                        m_main.pinpadLogger("Byte 3 - CVM Result: " + cvmValue3);
                        if (cvmValue3 == "00") { m_main.pinpadLogger("    00     - Unknown"); }
                        else if (cvmValue3 == "01") { m_main.pinpadLogger("    01     - Failed"); }
                        else if (cvmValue3 == "02") { m_main.pinpadLogger("    02     - Successful"); }
                        else { m_main.pinpadLogger("    " + cvmValue3 + "     - Undefined"); }
                        m_main.pinpadLogger("------------------------------------------------------");
                    }
                    else if (s.Contains("D1003") && getMain().chkParseEMVTags.Checked)
                    {
                        // The confirmation code is the single character at index 10. Only A, D, C
                        // and E produce a line, so any other character leaves the block with just
                        // its header and closing rule.
                        m_main.pinpadLogger("Tag D1003(Confirmation response code ): " + s);
                        m_main.pinpadLogger("---------Confirmation response code (1003)----------");
                        string resCode = s[10].ToString();
                        if (resCode == "A") { m_main.pinpadLogger("   " + resCode + " - Transaction Approved"); }
                        else if (resCode == "D") { m_main.pinpadLogger("   " + resCode + " - Transaction Declined"); }
                        else if (resCode == "C") { m_main.pinpadLogger("   " + resCode + " - Transaction Completed(refund)"); }
                        else if (resCode == "E") { m_main.pinpadLogger("   " + resCode + " - Transaction Error"); }
                        m_main.pinpadLogger("----------------------------------------------------");
                    }
                    else if (s.Contains("D1010") && getMain().chkParseEMVTags.Checked)
                    {
                        // The error code has variable length, taken from the segment rather than
                        // from a fixed offset.
                        m_main.pinpadLogger("Tag D1010(Error response code ): " + s);
                        m_main.pinpadLogger("---------Error response code (1010)----------");
                        // The length at characters 6 and 7 is parsed as decimal, unlike the hex
                        // length in the T8E branch. For example, 05 takes five characters from
                        // index 10, so the segment must reach 10 plus that length.
                        int len = System.Convert.ToInt32(s.Substring(6, 2));
                        string errCode = s.Substring(10, len);
                        m_main.pinpadLogger("Error response code = " + errCode);
                        m_main.pinpadLogger("----------------------------------------------------");
                    }
                    else
                    {
                        // Segments with no matching tag, and every segment while the checkbox is
                        // cleared, are logged exactly as split, without the separator.
                        m_main.pinpadLogger(s);
                    }
                }
            }
        }
    }
}

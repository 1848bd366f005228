/*
 * Drives the EMV side of a payment terminal through the RBA_API library and logs the results to
 * the form's pinpad log. ParseStatusEventFlags turns a set of 33 one-character status flags into
 * readable log lines. The other methods each build one outgoing message in the same order: set the
 * card type, position and loop parameters, add any tag values read from form controls, call
 * ProcessMessage, then log its result. UI values read inside Invoke lambdas come back before the
 * message is built. StringToByteArray turns hex text into the raw byte arrays used for binary tag
 * values.
 */
using System;
using System.Windows.Forms;
using RBA_SDK;

namespace RBASDKSampleApp
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Logs each status flag whose value is not "-"; a "-" is treated as "no change" and
        /// produces no line. Each parameter gets its own switch, and the flags are checked in order
        /// from 1 to 33, so the log lines keep that order. Every flag must be non-null, because
        /// ToString is called on it and a null reference throws NullReferenceException before
        /// anything after that flag is logged. The three banner lines are always written, even when
        /// all 33 flags are "-", so an update with no changes still shows up as an empty block.
        /// </summary>
        private void ParseStatusEventFlags(string Flag1, string Flag2, string Flag3,
           string Flag4, string Flag5, string Flag6, string Flag7,
           string Flag8, string Flag9, string Flag10, string Flag11,
           string Flag12, string Flag13, string Flag14, string Flag15,
           string Flag16, string Flag17, string Flag18, string Flag19,
           string Flag20, string Flag21, string Flag22, string Flag23,
           string Flag24, string Flag25, string Flag26, string Flag27,
           string Flag28, string Flag29, string Flag30, string Flag31,
           string Flag32, string Flag33)
        {
            // Marker for "no change" on a flag; a flag equal to it falls to the default branch and
            // its guard stops the log line.
            string defaultValue = "-";

            pinpadLogger("**********************************************");
            pinpadLogger("Updated flags");
            pinpadLogger("**********************************************");
            // Pattern used by every switch below: a known letter logs "Flag n - value" plus its
            // meaning, and any other value logs "Unknown" unless it is the "-" marker. For
            // example, Flag1 = "I" logs "Flag 1 - I Chip Card inserted", Flag1 = "Z" logs "Flag 1
            // - Z Unknown", and Flag1 = "-" logs nothing.
            switch (Flag1.ToString())
            {
                case "I":
                    if (Flag1.ToString() != defaultValue)
                        pinpadLogger("Flag 1 - " + Flag1.ToString() + " Chip Card inserted");
                    break;
                case "R":
                    if (Flag1.ToString() != defaultValue)
                        pinpadLogger("Flag 1 - " + Flag1.ToString() + " Chip Card removed");
                    break;
                default:
                    if (Flag1.ToString()!= defaultValue)
                    {
                         pinpadLogger("Flag 1 - " + Flag1.ToString() + " Unknown");
                    }
                    break;
            }

            // Flag 2 has one known value; anything other than "S" or "-" is logged as Unknown.
            switch (Flag2.ToString())
            {
                case "S":
                    if (Flag2.ToString() != defaultValue)
                        pinpadLogger("Flag 2 - " + Flag2.ToString() + " EMV Process started");
                    break;
                default:
                    if (Flag2.ToString() != defaultValue)
                    {
                         pinpadLogger("Flag 2 - " + Flag2.ToString() + " Unknown");
                    }
                    break;
            }

            // Flag 3 tells apart a plain completion from completions that carry an approval,
            // decline or error result. Each has its own letter, so the log shows exactly which
            // outcome arrived.
            switch (Flag3.ToString())
            {
                case "C":
                    if (Flag3.ToString() != defaultValue)
                        pinpadLogger("Flag 3 - " + Flag3.ToString() + " EMV process completed");
                    break;
                case "A":
                    if (Flag3.ToString() != defaultValue)
                        pinpadLogger("Flag 3 - " + Flag3.ToString() + " EMV process completed with approval");
                    break;
                case "D":
                    if (Flag3.ToString() != defaultValue)
                        pinpadLogger("Flag 3 - " + Flag3.ToString() + " EMV process completed with decline");
                    break;
                case "E":
                    if (Flag3.ToString() != defaultValue)
                        pinpadLogger("Flag 3 - " + Flag3.ToString() + " EMV process completed with error");
                    break;
                default:
                    if (Flag3.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 3 - " + Flag3.ToString() + " Unknown");
                    }
                    break;
            }

            // Flags 4 and 5 use the same pair of letters, M for manual and A for automatic, but
            // one applies to language and the other to application selection.
            switch (Flag4.ToString())
            {
                case "M":
                    if (Flag4.ToString() != defaultValue)
                        pinpadLogger("Flag 4 - " + Flag4.ToString() + " Language manually selected");
                    break;
                case "A":
                    if (Flag4.ToString() != defaultValue)
                        pinpadLogger("Flag 4 - " + Flag4.ToString() + " Language automatically selected");
                    break;
                default:
                    if (Flag4.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 4 - " + Flag4.ToString() + " Unknown");
                    }
                    break;
            }

            switch (Flag5.ToString())
            {
                case "M":
                    if (Flag5.ToString() != defaultValue)
                        pinpadLogger("Flag 5 - " + Flag5.ToString() + " Application manually selected");
                    break;
                case "A":
                    if (Flag5.ToString() != defaultValue)
                        pinpadLogger("Flag 5 - " + Flag5.ToString() + " Application automatically selected");
                    break;
                default:
                    if (Flag5.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 5 - " + Flag5.ToString() + " Unknown");
                    }
                    break;
            }

            // Flag 6 uses A and R for accepted and rejected. Flag 9 further down uses the same two
            // letters with the same meaning, but for amount confirmation.
            switch (Flag6.ToString())
            {
                case "A":
                    if (Flag6.ToString() != defaultValue)
                        pinpadLogger("Flag 6 - " + Flag6.ToString() + " Application confirmation accepted");
                    break;
                case "R":
                    if (Flag6.ToString() != defaultValue)
                        pinpadLogger("Flag 6 - " + Flag6.ToString() + " Application confirmation rejected");
                    break;
                default:
                    if (Flag6.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 6 - " + Flag6.ToString() + " Unknown");
                    }
                    break;
            }

            // Flags 7 and 8 both use R for a request received and S for a response sent. They
            // differ only in which exchange the line describes.
            switch (Flag7.ToString())
            {
                case "R":
                    if (Flag7.ToString() != defaultValue)
                        pinpadLogger("Flag 7 - " + Flag7.ToString() + " Rewards request is received");
                    break;
                case "S":
                    if (Flag7.ToString() != defaultValue)
                        pinpadLogger("Flag 7 - " + Flag7.ToString() + " Rewards response sent");
                    break;
                default:
                    if (Flag7.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 7 - " + Flag7.ToString() + " Unknown");
                    }
                    break;
            }

            switch (Flag8.ToString())
            {
                case "R":
                    if (Flag8.ToString() != defaultValue)
                        pinpadLogger("Flag 8 - " + Flag8.ToString() + " Payment type request is received");
                    break;
                case "S":
                    if (Flag8.ToString() != defaultValue)
                        pinpadLogger("Flag 8 - " + Flag8.ToString() + " Payment type response is sent");
                    break;
                default:
                    if (Flag8.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 8 - " + Flag8.ToString() + " Unknown");
                    }
                    break;
            }

            switch (Flag9.ToString())
            {
                case "A":
                    if (Flag9.ToString() != defaultValue)
                        pinpadLogger("Flag 9 - " + Flag9.ToString() + " Amount confirmation accepted");
                    break;
                case "R":
                    if (Flag9.ToString() != defaultValue)
                        pinpadLogger("Flag 9 - " + Flag9.ToString() + " Amount confirmation rejected");
                    break;
                default:
                    if (Flag9.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 9 - " + Flag9.ToString() + " Unknown");
                    }
                    break;
            }

            // Flag 10 has a single known letter, L. Its messages carry a double space before the
            // dash, unlike the other flags' lines.
            switch (Flag10.ToString())
            {
                case "L":
                    if (Flag10.ToString() != defaultValue)
                        pinpadLogger("Flag 10  - " + Flag10.ToString() + " This is the last PIN try");
                    break;
                default:
                    if (Flag10.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 10  - " + Flag10.ToString() + " Unknown");
                    }
                    break;
            }

            // Flag 11 tells apart a PIN that was entered (P) from one that was bypassed (B).
            // Online PIN events are reported separately under Flag 27.
            switch (Flag11.ToString())
            {
                case "P":
                    if (Flag11.ToString() != defaultValue)
                        pinpadLogger("Flag 11 - " + Flag11.ToString() + " PIN is entered");
                    break;
                case "B":
                    if (Flag11.ToString() != defaultValue)
                        pinpadLogger("Flag 11 - " + Flag11.ToString() + " PIN bypassed");
                    break;
                default:
                    if (Flag11.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 11 - " + Flag11.ToString() + " Unknown");
                    }
                    break;
            }

            switch (Flag12.ToString())
            {
                case "C":
                    if (Flag12.ToString() != defaultValue)
                        pinpadLogger("Flag 12 - " + Flag12.ToString() + " Checking account type is selected");
                    break;
                case "S":
                    if (Flag12.ToString() != defaultValue)
                        pinpadLogger("Flag 12 - " + Flag12.ToString() + " Savings account type is selected");
                    break;
                default:
                    if (Flag12.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 12 - " + Flag12.ToString() + " Unknown");
                    }
                    break;
            }

            // Flags 13, 15 and 25 follow the same S/F scheme: S means the message went out and F
            // means sending failed.
            switch (Flag13.ToString())
            {
                case "S":
                    if (Flag13.ToString() != defaultValue)
                        pinpadLogger("Flag 13 - " + Flag13.ToString() + " Authorization request is sent");
                    break;
                case "F":
                    if (Flag13.ToString() != defaultValue)
                        pinpadLogger("Flag 13 - " + Flag13.ToString() + " Authorization request failed to be sent");
                    break;
                default:
                    if (Flag13.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 13 - " + Flag13.ToString() + " Unknown");
                    }
                    break;
            }

            // Flag 14 has three outcomes for the authorization response: received, a timeout
            // inside the device, or the register reporting that no host is available.
            switch (Flag14.ToString())
            {
                case "R":
                    if (Flag14.ToString() != defaultValue)
                        pinpadLogger("Flag 14 - " + Flag14.ToString() + " Authorization response is received");
                    break;
                case "T":
                    if (Flag14.ToString() != defaultValue)
                        pinpadLogger("Flag 14 - " + Flag14.ToString() + " Internal device timeout on Auth Response");
                    break;
                case "H":
                    if (Flag14.ToString() != defaultValue)
                        pinpadLogger("Flag 14 - " + Flag14.ToString() + " Register indication of no host available");
                    break;
                default:
                    if (Flag14.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 14 - " + Flag14.ToString() + " Unknown");
                    }
                    break;
            }

            switch (Flag15.ToString())
            {
                case "S":
                    if (Flag15.ToString() != defaultValue)
                        pinpadLogger("Flag 15 - " + Flag15.ToString() + " Confirmation response is sent");
                    break;
                case "F":
                    if (Flag15.ToString() != defaultValue)
                        pinpadLogger("Flag 15 - " + Flag15.ToString() + " Confirmation response failed to be sent");
                    break;
                default:
                    if (Flag15.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 15 - " + Flag15.ToString() + " Unknown");
                    }
                    break;
            }

            switch (Flag16.ToString())
            {
                case "C":
                    if (Flag16.ToString() != defaultValue)
                        pinpadLogger("Flag 16 - " + Flag16.ToString() + " Transaction is cancelled");
                    break;
                default:
                    if (Flag16.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 16 - " + Flag16.ToString() + " Unknown");
                    }
                    break;
            }

            // Flag 17 tells apart invalid card data where fallback is allowed (I) from invalid
            // card data where it is not (N).
            switch (Flag17.ToString())
            {
                case "I":
                    if (Flag17.ToString() != defaultValue)
                        pinpadLogger("Flag 17 - " + Flag17.ToString() + " Card data invalid but fallback is allowed");
                    break;
                case "N":
                    if (Flag17.ToString() != defaultValue)
                        pinpadLogger("Flag 17 - " + Flag17.ToString() + " Card data invalid, fallback not allowed");
                    break;
                default:
                    if (Flag17.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 17 - " + Flag17.ToString() + " Unknown");
                    }
                    break;
            }

            switch (Flag18.ToString())
            {
                case "B":
                    if (Flag18.ToString() != defaultValue)
                        pinpadLogger("Flag 18 - " + Flag18.ToString() + " Card blocked");
                    break;
                case "A":
                    if (Flag18.ToString() != defaultValue)
                        pinpadLogger("Flag 18 - " + Flag18.ToString() + " Application blocked");
                    break;
                default:
                    if (Flag18.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 18 - " + Flag18.ToString() + " Unknown");
                    }
                    break;
            }

            // Flag 19 has the widest set of error letters of the single-meaning flags: fatal
            // error, a failed Track 2 consistency check, timeout, expired application, a cashback
            // error, and cashback requested before PIN while the PIN was bypassed.
            switch (Flag19.ToString())
            {
                case "F":
                    if (Flag19.ToString() != defaultValue)
                        pinpadLogger("Flag 19 - " + Flag19.ToString() + " Fatal error is detected");
                    break;
                case "K":
                    if (Flag19.ToString() != defaultValue)
                        pinpadLogger("Flag 19 - " + Flag19.ToString() + " Track 2 data consistency failed");
                    break;
                case "O":
                    if (Flag19.ToString() != defaultValue)
                        pinpadLogger("Flag 19 - " + Flag19.ToString() + " cardholder and/or transaction timeout");
                    break;
                case "X":
                    if (Flag19.ToString() != defaultValue)
                        pinpadLogger("Flag 19 - " + Flag19.ToString() + " Card's application is expired");
                    break;
                case "C":
                    if (Flag19.ToString() != defaultValue)
                        pinpadLogger("Flag 19 - " + Flag19.ToString() + " Cashback error");
                    break;
                case "B":
                    if (Flag19.ToString() != defaultValue)
                        pinpadLogger("Flag 19 - " + Flag19.ToString() + " pre-pin Cashback requested but pin bypassed");
                    break;
                default:
                    if (Flag19.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 19 - " + Flag19.ToString() + " Unknown");
                    }
                    break;
            }

            switch (Flag20.ToString())
            {
                case "R":
                    if (Flag20.ToString() != defaultValue)
                        pinpadLogger("Flag 20 - " + Flag20.ToString() + " Premature card removal detected");
                    break;
                default:
                    if (Flag20.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 20 - " + Flag20.ToString() + " Unknown");
                    }
                    break;
            }

            switch (Flag21.ToString())
            {
                case "N":
                    if (Flag21.ToString() != defaultValue)
                        pinpadLogger("Flag 21 - " + Flag21.ToString() + " Card and/or app is not supported");
                    break;
                default:
                    if (Flag21.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 21 - " + Flag21.ToString() + " Unknown");
                    }
                    break;
            }

            // Flag 22 reports whether MAC verification passed (P) or failed (F).
            switch (Flag22.ToString())
            {
                case "P":
                    if (Flag22.ToString() != defaultValue)
                        pinpadLogger("Flag 22 - " + Flag22.ToString() + " MAC verification passed");
                    break;
                case "F":
                    if (Flag22.ToString() != defaultValue)
                        pinpadLogger("Flag 22 - " + Flag22.ToString() + " MAC verification failed");
                    break;
                default:
                    if (Flag22.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 22 - " + Flag22.ToString() + " Unknown");
                    }
                    break;
            }

            switch (Flag23.ToString())
            {
                case "S":
                    if (Flag23.ToString() != defaultValue)
                        pinpadLogger("Flag 23 - " + Flag23.ToString() + " Post confirmation wait has started");
                    break;
                default:
                    if (Flag23.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 23 - " + Flag23.ToString() + " Unknown");
                    }
                    break;
            }

            // Flag 24 follows signature capture through three states: started (S), completed (E),
            // and a paper signature requested (R).
            switch (Flag24.ToString())
            {
                case "S":
                    if (Flag24.ToString() != defaultValue)
                        pinpadLogger("Flag 24 - " + Flag24.ToString() + " Signature started");
                    break;
                case "E":
                    if (Flag24.ToString() != defaultValue)
                        pinpadLogger("Flag 24 - " + Flag24.ToString() + " Signature completed");
                    break;
                case "R":
                    if (Flag24.ToString() != defaultValue)
                        pinpadLogger("Flag 24 - " + Flag24.ToString() + " Paper signature requested");
                    break;
                default:
                    if (Flag24.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 24 - " + Flag24.ToString() + " Unknown");
                    }
                    break;
            }

            switch (Flag25.ToString())
            {
                case "S":
                    if (Flag25.ToString() != defaultValue)
                        pinpadLogger("Flag 25 - " + Flag25.ToString() + " Transaction preparation response sent");
                    break;
                case "F":
                    if (Flag25.ToString() != defaultValue)
                        pinpadLogger("Flag 25 - " + Flag25.ToString() + " Transaction preparation response failed to be sent");
                    break;
                default:
                    if (Flag25.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 25 - " + Flag25.ToString() + " Unknown");
                    }
                    break;
            }

            // Flag 26 uses digits rather than letters: "1" means suspended and "0" means resumed.
            // The cases are strings, so a value such as "01" would fall to Unknown.
            switch (Flag26.ToString())
            {
                case "1":
                    if (Flag26.ToString() != defaultValue)
                        pinpadLogger("Flag 26 - " + Flag26.ToString() + " EMV flow is suspended");
                    break;
                case "0":
                    if (Flag26.ToString() != defaultValue)
                        pinpadLogger("Flag 26 - " + Flag26.ToString() + " EMV flow is resumed");
                    break;
                default:
                    if (Flag26.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 26 - " + Flag26.ToString() + " Unknown");
                    }
                    break;
            }

            // Flag 27 has seven known values for the online PIN, from requested and cancelled
            // through verified, bypassed, invalid, error and declined.
            switch (Flag27.ToString())
            {
                case "R":
                    if (Flag27.ToString() != defaultValue)
                        pinpadLogger("Flag 27 - " + Flag27.ToString() + " Online pin requested");
                    break;
                case "C":
                    if (Flag27.ToString() != defaultValue)
                        pinpadLogger("Flag 27 - " + Flag27.ToString() + " Online pin cancelled");
                    break;
                case "A":
                    if (Flag27.ToString() != defaultValue)
                        pinpadLogger("Flag 27 - " + Flag27.ToString() + " Online pin entered and verified");
                    break;
                case "B":
                    if (Flag27.ToString() != defaultValue)
                        pinpadLogger("Flag 27 - " + Flag27.ToString() + " Online pin bypassed");
                    break;
                case "I":
                    if (Flag27.ToString() != defaultValue)
                        pinpadLogger("Flag 27 - " + Flag27.ToString() + " Invalid PIN");
                    break;
                case "E":
                    if (Flag27.ToString() != defaultValue)
                        pinpadLogger("Flag 27 - " + Flag27.ToString() + " PIN Error");
                    break;
                case "D":
                    if (Flag27.ToString() != defaultValue)
                        pinpadLogger("Flag 27 - " + Flag27.ToString() + " PIN Declined");
                    break;
                default:
                    if (Flag27.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 27 - " + Flag27.ToString() + " Unknown");
                    }
                    break;
            }

            // Flag 28 reports the current EMV step with letters A to S, one case for each step.
            // Its default branch differs from the others: it logs any other value as "Current EMV
            // Step" instead of "Unknown". For example, a "T" logs "Flag 28 - T - Current EMV
            // Step".
            switch (Flag28.ToString())
            {
                case "A":
                    if (Flag28.ToString() != defaultValue)
                        pinpadLogger("Flag 28 - Current Step: " + Flag28.ToString() + " - EMV start");
                    break;
                case "B":
                    if (Flag28.ToString() != defaultValue)
                        pinpadLogger("Flag 28 - Current Step: " + Flag28.ToString() + " - Select language service");
                    break;
                case "C":
                    if (Flag28.ToString() != defaultValue)
                        pinpadLogger("Flag 28 - Current Step: " + Flag28.ToString() + " - Select AID service");
                    break;
                case "D":
                    if (Flag28.ToString() != defaultValue)
                        pinpadLogger("Flag 28 - Current Step: " + Flag28.ToString() + " - AID confirmation");
                    break;
                case "E":
                    if (Flag28.ToString() != defaultValue)
                        pinpadLogger("Flag 28 - Current Step: " + Flag28.ToString() + " - Application selected");
                    break;
                case "F":
                    if (Flag28.ToString() != defaultValue)
                        pinpadLogger("Flag 28 - Current Step: " + Flag28.ToString() + " - Get first purchase amount");
                    break;
                case "G":
                    if (Flag28.ToString() != defaultValue)
                        pinpadLogger("Flag 28 - Current Step: " + Flag28.ToString() + " - Set EMV tags");
                    break;
                case "H":
                    if (Flag28.ToString() != defaultValue)
                        pinpadLogger("Flag 28 - Current Step: " + Flag28.ToString() + " - PAN available");
                    break;
                case "I":
                    if (Flag28.ToString() != defaultValue)
                        pinpadLogger("Flag 28 - Current Step: " + Flag28.ToString() + " - Set payment type");
                    break;
                case "J":
                    if (Flag28.ToString() != defaultValue)
                        pinpadLogger("Flag 28 - Current Step: " + Flag28.ToString() + " - Get cashback");
                    break;
                case "K":
                    if (Flag28.ToString() != defaultValue)
                        pinpadLogger("Flag 28 - Current Step: " + Flag28.ToString() + " - Change purchase amount");
                    break;
                case "L":
                    if (Flag28.ToString() != defaultValue)
                        pinpadLogger("Flag 28 - Current Step: " + Flag28.ToString() + " - Confirm purchase/cashback amount");
                    break;
                case "M":
                    if (Flag28.ToString() != defaultValue)
                        pinpadLogger("Flag 28 - Current Step: " + Flag28.ToString() + " - Select account");
                    break;
                case "N":
                    if (Flag28.ToString() != defaultValue)
                        pinpadLogger("Flag 28 - Current Step: " + Flag28.ToString() + " - Offline PIN entry");
                    break;
                case "O":
                    if (Flag28.ToString() != defaultValue)
                        pinpadLogger("Flag 28 - Current Step: " + Flag28.ToString() + " - Online PIN entry");
                    break;
                case "P":
                    if (Flag28.ToString() != defaultValue)
                        pinpadLogger("Flag 28 - Current Step: " + Flag28.ToString() + " - Last transaction data processed");
                    break;
                case "Q":
                    if (Flag28.ToString() != defaultValue)
                        pinpadLogger("Flag 28 - Current Step: " + Flag28.ToString() + " - Terminal action analysis processed");
                    break;
                case "R":
                    if (Flag28.ToString() != defaultValue)
                        pinpadLogger("Flag 28 - Current Step: " + Flag28.ToString() + " - EMV transaction authorized online");
                    break;
                case "S":
                    if (Flag28.ToString() != defaultValue)
                        pinpadLogger("Flag 28 - Current Step: " + Flag28.ToString() + " - EMV transaction stopped");
                    break;
                default:
                    if (Flag28.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 28 - " + Flag28.ToString() + " - Current EMV Step");
                    }
                    break;
            }

            // Flags 29 and 30 each have two recognised values, and both of them log the word
            // "reserved". The value itself still appears in the line, so the two can be told
            // apart.
            switch (Flag29.ToString())
            {
                case "0":
                    if (Flag29.ToString() != defaultValue)
                        pinpadLogger("Flag 29 - " + Flag29.ToString() + " reserved");
                    break;
                case "1":
                    if (Flag29.ToString() != defaultValue)
                        pinpadLogger("Flag 29 - " + Flag29.ToString() + " reserved");
                    break;
                default:
                    if (Flag29.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 29 - " + Flag29.ToString() + " Unknown");
                    }
                    break;
            }

            switch (Flag30.ToString())
            {
                case "C":
                    if (Flag30.ToString() != defaultValue)
                        pinpadLogger("Flag 30 - " + Flag30.ToString() + " reserved");
                    break;
                case "R":
                    if (Flag30.ToString() != defaultValue)
                        pinpadLogger("Flag 30 - " + Flag30.ToString() + " reserved");
                    break;
                default:
                    if (Flag30.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 30 - " + Flag30.ToString() + " Unknown");
                    }
                    break;
            }

            // Flag 31 reports post-PIN-entry cashback as ready (R) or complete (C).
            switch (Flag31.ToString())
            {
                case "C":
                    if (Flag31.ToString() != defaultValue)
                        pinpadLogger("Flag 31 - " + Flag31.ToString() + " Post pin-entry cashback complete");
                    break;
                case "R":
                    if (Flag31.ToString() != defaultValue)
                        pinpadLogger("Flag 31 - " + Flag31.ToString() + " Post pin-entry cashback ready");
                    break;
                default:
                    if (Flag31.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 31 - " + Flag31.ToString() + " Unknown");
                    }
                    break;
            }

            // Flag 32 uses "1" and "0", as Flag 26 does, here for contactless transactions
            // starting and stopping.
            switch (Flag32.ToString())
            {
                case "1":
                    if (Flag32.ToString() != defaultValue)
                        pinpadLogger("Flag 32 - " + Flag32.ToString() + " Contactless transaction started");
                    break;
                case "0":
                    if (Flag32.ToString() != defaultValue)
                        pinpadLogger("Flag 32 - " + Flag32.ToString() + " Contactless transaction stopped");
                    break;
                default:
                    if (Flag32.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 32 - " + Flag32.ToString() + " Unknown");
                    }
                    break;
            }

            // Flag 33 reports contactless collision (C) or a required re-tap (R).
            switch (Flag33.ToString())
            {
                case "C":
                    if (Flag33.ToString() != defaultValue)
                        pinpadLogger("Flag 33 - " + Flag33.ToString() + " Collision detected");
                    break;
                case "R":
                    if (Flag33.ToString() != defaultValue)
                        pinpadLogger("Flag 33 - " + Flag33.ToString() + " Re-tap is required..");
                    break;
                default:
                    if (Flag33.ToString() != defaultValue)
                    {
                        pinpadLogger("Flag 33 - " + Flag33.ToString() + " Unknown");
                    }
                    break;
            }
            // Closing banner, so each update block in the log is framed on both sides.
            pinpadLogger("**********************************************");
        }

        /// <summary>
        /// Sends the authorization response message when the button is clicked; all the work is
        /// done in SendAuthorizationReponse.
        /// </summary>
        private void btnEMVAuthResponse_Click(object sender, EventArgs e)
        {
            SendAuthorizationReponse();
        }


        /// <summary>
        /// Builds and sends the message that ProcessMessage logs as 33.04. The card type, position
        /// and loop parameters are set first, then tags are added, because the tags and parameters
        /// must be in place before ProcessMessage sends the message. Which tags are added depends
        /// on the "10" prefix check, the host-not-available box and whether cmbTag1011 has text.
        /// </summary>
        private void SendAuthorizationReponse()
        {
            ERROR_ID nAPIError;
            nAPIError = RBA_API.SetParam(PARAMETER_ID.PARAM_PPAD_MCT_CARD_TYPE, "00");
            nAPIError = RBA_API.SetParam(PARAMETER_ID.PARAM_PPAD_MCT_CARD_POS, "0");
            nAPIError = RBA_API.SetParam(PARAMETER_ID.PARAM_PPAD_MCT_LOOP_IDENT, "0");
            // Starts as "00" and is replaced by whatever cmbTag8A shows. Invoke runs the lambda on
            // the UI thread and waits for it, so the value is set before it is used below.
            string Tag8AData = "00";
            this.Invoke((MethodInvoker)(() =>
            {
                Tag8AData = cmbTag8A.Text;
            }));
            // Stays empty unless the enable box is checked. An empty value later sends the code
            // path to tag 0x8A instead of tag 0x1011.
            string strTag1011Length = "";
            if(chkEnableTag1011.Checked == true)
            {
                strTag1011Length = cmbTag1011.Text;

                if (!string.IsNullOrEmpty(strTag1011Length))
                {
                    // Keeps only the first two characters of the combo text. A one-character entry
                    // makes Substring throw ArgumentOutOfRangeException, so the combo items must
                    // be at least two characters long.
                    strTag1011Length = strTag1011Length.Substring(0, 2);
                }
            }
            // A "10" prefix also adds tag 0x81 with the amount from txtPartialAuthAmount. This
            // happens whether or not the host-not-available box is checked.
            if (strTag1011Length == "10")
            {
                // Convert.ToInt32 throws FormatException if the box text is not a decimal integer,
                // and OverflowException if it does not fit in an Int32. In either case the
                // exception leaves this method and ProcessMessage is never called.
                int PartialAuth = Convert.ToInt32(txtPartialAuthAmount.Text);

                // Formats the amount as 12 upper-case hex digits padded with zeros, then packs it
                // into 6 bytes. For example, 1500 becomes "0000000005DC", which becomes 00 00 00
                // 00 05 DC.
                byte[] bPartialAuth = StringToByteArray(PartialAuth.ToString("X12"));

                nAPIError = RBA_API.AddTagParam(MESSAGE_ID.GMSG_PPAD_MCT, 0x81, bPartialAuth);
            }
            // With a host available, exactly one of tag 0x1011 (the two-character value) or tag
            // 0x8A (the combo value) is added. With the host-not-available box checked, only tag
            // 0x1004 with "0" is added here.
            if (chkHostNotAvailable.Checked == false)
            {
                if (!string.IsNullOrEmpty(strTag1011Length))
                {
                    nAPIError = RBA_API.AddTagParam(MESSAGE_ID.GMSG_PPAD_MCT, 0x1011, strTag1011Length);
                }
                else
                {
                    nAPIError = RBA_API.AddTagParam(MESSAGE_ID.GMSG_PPAD_MCT, 0x8A, Tag8AData);
                }
            }
            else
            {
                nAPIError = RBA_API.AddTagParam(MESSAGE_ID.GMSG_PPAD_MCT, 0x1004, "0");
            }
            // Sends everything set and added above. Only this final result is logged; the return
            // values of the earlier SetParam and AddTagParam calls are overwritten without being
            // checked.
            nAPIError = RBA_API.ProcessMessage(MESSAGE_ID.GMSG_PPAD_MCT);

            pinpadLoggerWithTimestamp("ProcessMessage 33.04 " + nAPIError);
        }

        /// <summary>
        /// Reads the string two hex characters at a time, and each pair becomes one byte. For
        /// example, "0A1B" gives {0x0A, 0x1B}. An odd length makes the final Substring throw
        /// ArgumentOutOfRangeException, a non-hex pair makes Convert.ToByte throw FormatException,
        /// and an empty string returns an empty array.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            int NumberChars = hex.Length;
            // Integer division sizes the array at half the character count.
            byte[] bytes = new byte[NumberChars / 2];
            for (int i = 0; i < NumberChars; i += 2)
            {
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            }
            return bytes;
        }

        /// <summary>
        /// Disables the 8A combo while the host-not-available box is checked, because in that case
        /// SendAuthorizationReponse sends tag 0x1004 and never reads cmbTag8A.
        /// </summary>
        private void chkHostNotAvailable_CheckedChanged(object sender, EventArgs e)
        {
            if (chkHostNotAvailable.Checked == true)
            {
                cmbTag8A.Enabled = false;
            }
            else
            {
                cmbTag8A.Enabled = true;
            }
        }

        /// <summary>
        /// Sends the terminal capabilities message when the button is clicked; the work is done in
        /// SetEMVTerminalCapabilities.
        /// </summary>
        private void btnEMVTerminalCapabilities_Click(object sender, EventArgs e)
        {
            SetEMVTerminalCapabilities();
        }

        /// <summary>
        /// Sends the message that is logged as 33.07. It carries tag 0x84, built from the hex text
        /// in txtAID, and tag 0x9F33, built from the first six hex characters of the capabilities
        /// combo. Both tags are added before ProcessMessage so that they travel in that message.
        /// </summary>
        private void SetEMVTerminalCapabilities()
        {
            string strTermCapabilities = "";
            // Invoke waits for the lambda to run on the UI thread, so strTermCapabilities holds
            // the combo text before it is parsed.
            this.Invoke((MethodInvoker)(() =>
            {
               strTermCapabilities = cmbTerminalCapabilities.Text;
            }));
            // Each pair of characters is read as one hex byte. For example, "E0F8C8" gives 0xE0,
            // 0xF8 and 0xC8. Text shorter than six characters makes Substring throw, and non-hex
            // characters make Convert throw FormatException.
            int nTag9F33_Byte1 = Convert.ToInt32(strTermCapabilities.Substring(0, 2), 16);
            int nTag9F33_Byte2 = Convert.ToInt32(strTermCapabilities.Substring(2, 2), 16);
            int nTag9F33_Byte3 = Convert.ToInt32(strTermCapabilities.Substring(4, 2), 16);


            ERROR_ID nAPIError;
            nAPIError = RBA_API.SetParam(PARAMETER_ID.PARAM_PPAD_VER_CARD_TYPE, "00");
            nAPIError = RBA_API.SetParam(PARAMETER_ID.PARAM_PPAD_VER_CARD_POS, "0");
            nAPIError = RBA_API.SetParam(PARAMETER_ID.PARAM_PPAD_VER_LOOP_IDENT, "0");

            // The initial values are all replaced by the three parsed bytes just below, so the
            // bytes sent always come from the combo.
            byte[] bTag9F33 = new byte[3] { 0xE0, 0x00, 0xC0 };

            bTag9F33[0] = (byte)nTag9F33_Byte1;
            bTag9F33[1] = (byte)nTag9F33_Byte2;
            bTag9F33[2] = (byte)nTag9F33_Byte3;

            // The AID text must have an even number of hex digits, or StringToByteArray throws
            // before any tag is added.
            byte[] bTag84 = StringToByteArray(txtAID.Text);

            nAPIError = RBA_API.AddTagParam(MESSAGE_ID.GMSG_PPAD_VER, 0x84, bTag84);
            nAPIError = RBA_API.AddTagParam(MESSAGE_ID.GMSG_PPAD_VER, 0x9F33, bTag9F33);
            nAPIError = RBA_API.ProcessMessage(MESSAGE_ID.GMSG_PPAD_VER);
            pinpadLoggerWithTimestamp("ProcessMessage 33.07 " + nAPIError);

        }

        /// <summary>
        /// Converts text to ASCII bytes. Characters outside ASCII are replaced by '?' in the
        /// result.
        /// </summary>
        private byte[] GetBytes(string str)
        {
            return System.Text.Encoding.ASCII.GetBytes(str);
            
        }

        /// <summary>
        /// Sends the EMV variables message when the button is clicked; the work is done in
        /// btnSetEMVVariables_33_08.
        /// </summary>
        private void btnSetEMVVariables_Click(object sender, EventArgs e)
        {
            btnSetEMVVariables_33_08();
        }

        /// <summary>
        /// Sends the message logged as 33.08. It carries the text of txtParmTypeAndData as a single
        /// parameter, passed through as typed with no parsing or checks. Its validity is therefore
        /// left to the receiving side, and only the result code comes back here.
        /// </summary>
        private void btnSetEMVVariables_33_08()
        {
            ERROR_ID nAPIError;
            nAPIError = RBA_API.SetParam(PARAMETER_ID.PARAM_PPAD_EMV_PARAM_CARD_TYPE, "00");
            nAPIError = RBA_API.SetParam(PARAMETER_ID.PARAM_PPAD_EMV_PARAM_CARD_POS, "0");
            nAPIError = RBA_API.SetParam(PARAMETER_ID.PARAM_PPAD_EMV_PARAM_LOOP_IDENT, "0");
            nAPIError = RBA_API.SetParam(PARAMETER_ID.PARAM_PPAD_EMV_PARAM_TYPE_AND_DATA, txtParmTypeAndData.Text);
            nAPIError = RBA_API.ProcessMessage(MESSAGE_ID.GMSG_PPAD_EMV_PARAM);
            pinpadLoggerWithTimestamp("ProcessMessage 33.08 " + nAPIError);
        }

        /// <summary>
        /// Asks for the contact XML template entry by the fixed name "000600". After ProcessMessage
        /// returns, it logs the file name and action parameters as "name: action".
        /// </summary>
        private void btnContactXMLFilename_Click(object sender, EventArgs e)
        {
            RBA_API.SetParam(PARAMETER_ID.PARAM_EMV_XML_TEMPLATE_NAME, "000600");
            RBA_API.ProcessMessage(MESSAGE_ID.GMSG_EMV_XML_TEMPLATE_NAME);

            pinpadLogger(RBA_API.GetParam(PARAMETER_ID.PARAM_EMV_XML_TEMPLATE_FILE_NAME) +": "+ RBA_API.GetParam(PARAMETER_ID.PARAM_EMV_XML_TEMPLATE_ACTION));
        }

        /// <summary>
        /// Works the same way as the contact button but uses the fixed name "000601". Both handlers
        /// share the same parameters, so each request overwrites the name set by the other.
        /// </summary>
        private void btnClessXMLFilename_Click(object sender, EventArgs e)
        {
            RBA_API.SetParam(PARAMETER_ID.PARAM_EMV_XML_TEMPLATE_NAME, "000601");
            RBA_API.ProcessMessage(MESSAGE_ID.GMSG_EMV_XML_TEMPLATE_NAME);

            pinpadLogger(RBA_API.GetParam(PARAMETER_ID.PARAM_EMV_XML_TEMPLATE_FILE_NAME) + ": " + RBA_API.GetParam(PARAMETER_ID.PARAM_EMV_XML_TEMPLATE_ACTION));
        }

        /// <summary>
        /// Sends the EMV data message when the button is clicked; the work is done in
        /// SetEMVData_33_09.
        /// </summary>
        private void btnSetEMVData_Click(object sender, EventArgs e)
        {
            SetEMVData_33_09();
        }

        /// <summary>
        /// Sends the message logged as 33.09. The command type comes from the combo. One tag is
        /// added only when the checkbox is checked and both the tag name and tag data boxes are
        /// non-empty; otherwise the message is sent with no added tag.
        /// </summary>
        private void SetEMVData_33_09()
        {
            ERROR_ID nAPIError;
            nAPIError = RBA_API.SetParam(PARAMETER_ID.PARAM_PPAD_EMV_ROUTING_CARD_TYPE, "00");
            nAPIError = RBA_API.SetParam(PARAMETER_ID.PARAM_PPAD_EMV_ROUTING_CARD_POS, "0");
            nAPIError = RBA_API.SetParam(PARAMETER_ID.PARAM_PPAD_EMV_ROUTING_LOOP_IDENT, "0");
            // The command type is passed as the combo's text, not its index, so the text must be
            // what the receiving side expects.
            nAPIError = RBA_API.SetParam(PARAMETER_ID.PARAM_PPAD_EMV_ROUTING_COMMAND, cmbSetEMVDataCommandType.Text);

            string strTagName = txtSetEMVDataTagName.Text;
            string strTagData = txtSetEMVDataTagData.Text;
            if (!string.IsNullOrEmpty(strTagName) && !string.IsNullOrEmpty(strTagData) && chkSetTagData_3309.Checked == true)
            {
                //Hex tag name converted to int
                int nTagName = Convert.ToInt32(strTagName, 16);
                // The character count decides the path below: hex bytes are built only for an even
                // length.
                int iLength = strTagData.Length;

                //if Hex, Convert string to ByteArray
                if (cmbEMVSetTagDataHorA.SelectedIndex == 0 && iLength % 2 == 0)
                {
                    byte[] bytes = new byte[iLength / 2];
                    for (int i = 0; i < iLength; i += 2)
                    {
                        bytes[i / 2] = Convert.ToByte(strTagData.Substring(i, 2), 16);
                    }
                    //add TLV parameters
                    nAPIError = RBA_API.AddTagParam(MESSAGE_ID.GMSG_EMV_ROUTING, nTagName, bytes);
                }
                else
                {
                    //add TLV parameters
                    nAPIError = RBA_API.AddTagParam(MESSAGE_ID.GMSG_EMV_ROUTING, nTagName, strTagData);
                }

            }
            // Called whether or not a tag was added, so the command is always sent once per click.
            nAPIError = RBA_API.ProcessMessage(MESSAGE_ID.GMSG_EMV_ROUTING);

            pinpadLoggerWithTimestamp("ProcessMessage 33.09 " + nAPIError);
        }

        /// <summary>
        /// Shows the tag name and data group only while the checkbox is checked. This matches
        /// SetEMVData_33_09, which adds the tag only in that state.
        /// </summary>
        private void chkSetTagData_3309_Click(object sender, EventArgs e)
        {
            if (chkSetTagData_3309.Checked == true)
            {
                gbSetTagValue_3309.Visible = true;
            }
            else
            {
                gbSetTagValue_3309.Visible = false;
            }
        }

        /// <summary>
        /// Passes the click straight to GetEMVTagData with no arguments.
        /// </summary>
        private void btnGetEMVData_Click(object sender, EventArgs e)
        {
            GetEMVTagData();
        }
    }
}

/*
 * Runs TOCR over one page of a TIFF file and turns the recognised characters into a positioned
 * Text.Block. The public PageText retries certain engine failures with growing pauses. The private
 * PageText initialises the engine, builds the job options from ExtractTextSettings and copies the
 * results into a pinned buffer. It then walks the characters left to right, grouping them into
 * words and lines, and flushes each group through the NewLine overloads, which apply font-size
 * filtering and the EditText space removal. SortedText converts the pixel boxes to points through
 * AddWord, lets Pdf.Block arrange them, and maps rectangles back for rotated pages. When an
 * OcrInformation is given, the lowest confidence and the character-size range are written onto it.
 */
namespace EvlaNia.OcrLib {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;

    using RaltaVik;
    using EvlaNia.PdfLib;
    using EvlaNia.Text;

    
    using System.Linq;

    public class Ocr : TocrDeclares {
        /// <summary>
        /// Passed as DisableLangs in place of the settings' AvoidLanguages whenever LexType is Off.
        /// </summary>
        static readonly byte[] NoLanguage = new byte[] {
            1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1
        };

        /// <summary>
        /// Retries the private overload with sleeps of 15, 30, 60 and 120 seconds, giving five
        /// attempts in all, and then throws the first exception it caught. An exception is rethrown
        /// at once only if it has an inner exception whose message names neither TOCRDoJob_EG nor
        /// TOCRWaitForJob. Errors with no inner exception are retried, such as the initialisation
        /// failure, which is thrown outside the wrapping try.
        /// </summary>
        public static OcrText PageText(string tifFileName, int pageIndex, int dpi, Size pageSizePx, ExtractTextSettings extractTextSettings, OcrInformation ocrInformation, bool rawExtract = false) {
            int sleepSeconds = 15;
            Exception firstException = null;
            int count = 0;
            while (true) {
                try {
                    return PageText(tifFileName, pageIndex, dpi, pageSizePx, extractTextSettings, ocrInformation, false, rawExtract);
                } catch (Exception ex) {
                    Exception innerEx = ex.InnerException;
                    if (innerEx != null && !innerEx.Message.Contains("TOCRDoJob_EG") && !innerEx.Message.Contains("TOCRWaitForJob"))
                        throw;
                    else if (count == 0)
                        firstException = ex;
                    else if (4 == count)
                        throw firstException;
                }
                // Reached only after a caught exception, since a successful call has already
                // returned.
                Thread.Sleep(sleepSeconds * 1000);
                sleepSeconds *= 2;
                count++;
            }
        }

        private static OcrText PageText(string tifFileName, int pageIndex, int dpi, Size pageSizePx, ExtractTextSettings extractTextSettings, OcrInformation ocrInformation, bool useDefault, bool rawExtract) {
            // Very important, It shouldn't be made multi threaded.
            TOCRSetConfig(-1, 0, 0);
            // Engine handle filled in by TOCRInitialise and used by every later TOCR call,
            // including TOCRShutdown in the finally block.
            int wordileHnd = 0;
            ulong passWd = 724173696460391435UL;
            int waitTimes = 200;
            // Three initialisation attempts are made. The first failure sleeps 200 ms, the second
            // sleeps 500 ms, and the third throws with the engine's error code.
            for (int count = 0; ; count++) {
                int ec = TOCRInitialise(ref wordileHnd, ref passWd);
                if (ec == 0) { break; }
                else if (2 <= count) { throw new Exception("Failed to initialize OCR engine: " + ec); }
                else { Thread.Sleep(waitTimes); }
                waitTimes = 500;
            }
            // Exceptions inside this try are wrapped with the file name. The job step name ends up
            // in the inner message, which the public retry loop inspects.
            try {
                string jobErr = string.Empty;
                int ec = 0;

                // Runs at most once. Each path returns, throws, or breaks to the error report
                // below with jobErr naming the TOCR call that failed.
                for (; ; ) {
                    TocrJobInfoEg jobInfo = new TocrJobInfoEg();
                    jobInfo.Initialize();
                    jobInfo.JobType = 0;
                    jobInfo.InputFile = tifFileName;
                    jobInfo.ProcessOptions.InvertWholePage = Convert.ToByte(extractTextSettings.ProcessingSettings.InvertPage);
                    jobInfo.ProcessOptions.DeskewOff = Convert.ToByte(!extractTextSettings.ProcessingSettings.Deskew);
                    // Looks up the engine orientation by the enum's integer value: 0 maps to 255,
                    // 1 maps to 0, and so on up to 4, which maps to 3. An enum value outside 0–4
                    // throws IndexOutOfRangeException.
                    jobInfo.ProcessOptions.Orientation = new byte[] { 255, 0, 1, 2, 3 }[(int)(extractTextSettings.ProcessingSettings.RotateType)];
                    jobInfo.ProcessOptions.NoiseRemoveOff = Convert.ToByte(!extractTextSettings.ProcessingSettings.RemoveNoise);
                    jobInfo.ProcessOptions.ReturnNoiseOn = Convert.ToByte(false);
                    jobInfo.ProcessOptions.LineRemoveOff = Convert.ToByte(!extractTextSettings.ProcessingSettings.RemoveLines);
                    jobInfo.ProcessOptions.DeshadeOff = Convert.ToByte(!extractTextSettings.ProcessingSettings.RemoveShading);
                    jobInfo.ProcessOptions.InvertOff = Convert.ToByte(!extractTextSettings.ProcessingSettings.InvertText);
                    jobInfo.ProcessOptions.SectioningOn = Convert.ToByte(extractTextSettings.ProcessingSettings.SectionPage);
                    jobInfo.ProcessOptions.MergeBreakOff = Convert.ToByte(!extractTextSettings.ProcessingSettings.MergeBreakChars);
                    jobInfo.ProcessOptions.LineRejectOff = Convert.ToByte(!extractTextSettings.ProcessingSettings.RejectRubbish);
                    jobInfo.ProcessOptions.CharacterRejectOff = Convert.ToByte(!extractTextSettings.ProcessingSettings.RejectPoor);
                    jobInfo.ProcessOptions.ResultsReference = 3; // centre on pitch
                    jobInfo.ProcessOptions.OCRBOnly = Convert.ToByte(extractTextSettings.ProcessingSettings.OcrB);
                    jobInfo.ProcessOptions.Speed = Convert.ToByte(extractTextSettings.ProcessingSettings.SpeedType);
                    jobInfo.ProcessOptions.FontStyleInfoOff = Convert.ToByte(true); // Note: True is specifically needed here.
                    jobInfo.ProcessOptions.CCAlgorithm = 0;
                    jobInfo.ProcessOptions.CCThreshold = 0.5f;
                    jobInfo.ProcessOptions.CGAlgorithm = 9;
                    jobInfo.ProcessOptions.DisableLangs = ExtractTextSettings.Lex.Off == extractTextSettings.LexType ? NoLanguage : extractTextSettings.AvoidLanguages;
                    jobInfo.ProcessOptions.DisableCharW = extractTextSettings.AvoidCharSet;
                    // Flags the first 32 code points, and then every index listed in InvalidChars,
                    // with 1 in DisableCharW before the job starts.
                    for (int i = 0; i < 256 / 8; i++) { jobInfo.ProcessOptions.DisableCharW[i] = 1; }
                    foreach (int ci in CharacterSetSetupDialog.InvalidChars) { jobInfo.ProcessOptions.DisableCharW[ci] = 1; }
                    ec = TOCRDoJob_EG(wordileHnd, ref jobInfo);
                    if (ec != 0) { jobErr = "TOCRDoJob_EG"; break; }

                    int status = 0;
                    ec = TOCRWaitForJob(wordileHnd, ref status);
                    if (ec != 0) { jobErr = "TOCRWaitForJob"; break; }
                    // A call that succeeds but ends with a job status other than 1 is reported as
                    // a separate error, not through jobErr.
                    if (status != 1) { throw new Exception("Job status error: " + status); }

                    ExtractTextSettings.Rotate rotation = extractTextSettings.ProcessingSettings.RotateType;
                    // For automatic rotation, the orientation the engine detected is turned into a
                    // Rotate value as 1 + orientation. That value drives the rectangle mapping in
                    // SortedText.
                    if (ExtractTextSettings.Rotate.Auto == rotation) {
                        float angle = 0;
                        int orientation = 0, result = 0;
                        ec = TOCRGetJobStatusEx2(wordileHnd, ref status, ref angle, ref orientation, ref result);
                        if (ec != 0) { jobErr = "TOCRGetJobStatusEx2"; break; }
                        rotation = (ExtractTextSettings.Rotate)(1 + orientation);
                    }

                    int rs = 0;
                    // The first call passes no buffer and only learns the byte size of the results
                    // in rs. The second call fills a buffer of that size.
                    ec = TOCRGetJobResultsEx_EG(wordileHnd, 2, ref rs, IntPtr.Zero);
                    if (ec != 0) { jobErr = "TOCRGetJobResultsEx_EG_1"; break; }
                    if (0 >= rs) { jobErr = "TOCRGetJobResultsEx_EG_NoResults"; break; }
                    byte[] dna = new byte[rs];
                    // The array is pinned so its address stays fixed while native code writes into
                    // it and while structures are read from it. The finally block below frees the
                    // pin on every path.
                    GCHandle dhr = GCHandle.Alloc(dna, GCHandleType.Pinned);
                    try {
                        ec = TOCRGetJobResultsEx_EG(wordileHnd, 2, ref rs, dhr.AddrOfPinnedObject());
                        if (ec != 0) { jobErr = "TOCRGetJobResultsEx_EG_2"; break; }

                        TocrResultsEg cia = new TocrResultsEg();
                        // The header sits at offset 0, followed by NumItems item structures back
                        // to back. cib starts at the header size and advances one item size per
                        // character.
                        cia.Hdr = (TocrResultsHeaderEg)Marshal.PtrToStructure(dhr.AddrOfPinnedObject(), typeof(TocrResultsHeaderEg));
                        if (0 < cia.Hdr.NumItems) {
                            cia.Item = new TocrResultsItemEg[cia.Hdr.NumItems];
                            int cib = Marshal.SizeOf(typeof(TocrResultsHeaderEg));
                            for (int i = 0; i <= cia.Hdr.NumItems - 1; i++) {
                                IntPtr cic = Marshal.UnsafeAddrOfPinnedArrayElement(dna, cib);
                                cia.Item[i] = (TocrResultsItemEg)Marshal.PtrToStructure(cic, typeof(TocrResultsItemEg));
                                cib += Marshal.SizeOf(typeof(TocrResultsItemEg));
                            }
                        }

                        if (cia.Hdr.StructId != 0) { throw new Exception("Wrong results header structure: " + cia.Hdr.StructId); }
                        if (0 < cia.Hdr.NumItems) { if (cia.Item[0].StructId != 0) { throw new Exception("Wrong results item structure Id: " + cia.Item[0].StructId); } }

                        string dominantLanguage = string.Empty;
                        if (ExtractTextSettings.Lex.Off != extractTextSettings.LexType) {
                            // A positive DominantLanguage from the engine indexes Languages
                            // directly. Otherwise, if exactly one AvoidLanguages entry is 0, that
                            // language is used. For example, entries {1,0,1} give Languages[1],
                            // but two or no zero entries give "Not detected". The loop stops once
                            // a second zero is seen.
                            if (0 < cia.Hdr.DominantLanguage) { dominantLanguage = Languages[cia.Hdr.DominantLanguage]; } else {
                                int avoidLanguageCount = 0;
                                for (int i = 0; i < extractTextSettings.AvoidLanguages.Length; i++) {
                                    if (0 == extractTextSettings.AvoidLanguages[i]) {
                                        dominantLanguage = Languages[i];
                                        if (1 < ++avoidLanguageCount) { break; }
                                    }
                                }
                                if (1 != avoidLanguageCount) { dominantLanguage = "Not detected"; }
                            }
                        }

                        List<OcrWordGroup> groups = new List<OcrWordGroup>();
                        Point locationPx = new Point(int.MinValue, int.MinValue); int rightPx = 0, heightPx = 0;
                        // The percentage setting becomes a 0–1 fraction to match item Confidence;
                        // for example, 80 becomes 0.8.
                        float minimumConfidence = extractTextSettings.ConfidenceLevel / 100f;
                        int textMinimumFontSize = 0, textMaximumFontSize = 0;
                        // Equals resolution / 100, so 300 dpi gives 3 pixels per point for the
                        // font-size conversions.
                        float uppercaseScale = UppercaseScale(dpi);
                        // With automatic spacing, OcrSpaceLength is turned into a pixel gap: 300
                        // dpi and 0.5 give (int)(300 × 0.5 / 2.54) = 59 px. Otherwise it is a
                        // factor: 0.15 for raw extraction, or OcrSpaceLength / 100, which the
                        // manual split test scales by character height.
                        float wordSpaceLength = extractTextSettings.OcrAutoSpaceLength ? (int)(dpi * (extractTextSettings.OcrSpaceLength / 2.54f)) : (rawExtract ? 0.15f : (extractTextSettings.OcrSpaceLength / 100f));
                        // 12345 and 65536 are "nothing seen yet" markers. The final write-back to
                        // ocrInformation checks for them, so pages with no accepted characters
                        // leave the zeros set below.
                        float textMinimumConfidence = 12345.0f; int textMiniCharacterSize = 1 + ushort.MaxValue, textMaxiCharacterSize = 0;
                        bool saveOcrInformation = ocrInformation != null;
                        if (saveOcrInformation) {
                            // Values Set and used in Schedule
                            ocrInformation.MinimumConfidence = 0;
                            ocrInformation.MinimumCharacterSize = 0;
                            ocrInformation.MaximumCharacterSize = 0;
                        }
                        if (saveOcrInformation || extractTextSettings.FontSize) {
                            if (extractTextSettings.FontSize) {
                                // Converts the point limits to pixels by rounding pt × scale. At
                                // 300 dpi, 8 pt gives 24 px and 10 pt gives 30 px.
                                textMinimumFontSize = PtToPx(uppercaseScale, extractTextSettings.FontSizeMinimum);
                                textMaximumFontSize = PtToPx(uppercaseScale, extractTextSettings.FontSizeMaximum);
                            } else {
                                textMinimumFontSize = PtToPx(uppercaseScale, 0);
                                textMaximumFontSize = PtToPx(uppercaseScale, 100);
                            }
                            // Because of rounding the midddle should be more thorough then the ends.
                            int len = PxToPt(uppercaseScale, textMinimumFontSize);
                            // Widens the pixel range to every size that still rounds to the same
                            // point value. With scale 3, the minimum moves from 24 to 23 (23/3
                            // rounds to 8, 22/3 rounds to 7) and the maximum moves from 30 to 31
                            // (31/3 rounds to 10, 32/3 rounds to 11). The upward search stops at
                            // 999.
                            for (int i = textMinimumFontSize; 0 < --i; ) { if (len != PxToPt(uppercaseScale, i)) { break; } textMinimumFontSize = i; }
                            len = PxToPt(uppercaseScale, textMaximumFontSize);
                            for (int i = textMaximumFontSize; ++i < 1000; ) { if (len != PxToPt(uppercaseScale, i)) { break; } textMaximumFontSize = i; }
                        }
                        if (0 < cia.Hdr.NumItems) {
                            StringBuilder line = new StringBuilder();
                            int lineMinimumFontSize = 1 + ushort.MaxValue, lineMaximumFontSize = 0;
                            float lineConfidence = -1f;

                            // i counts down, so characterIndex runs from 0 up to NumItems − 1 in
                            // result order.
                            for (int i = cia.Hdr.NumItems; 0 < i; --i) {
                                int characterIndex = cia.Hdr.NumItems - i;
                                // A carriage return flushes the current group and resets all
                                // per-line state, so the next accepted character starts a new
                                // group at its own position.
                                if (13 == cia.Item[characterIndex].OCRCharWUnicode) {
                                    // New Line (Carriage return)
                                    NewLine(extractTextSettings, locationPx, rightPx, heightPx, line.ToString(), FontSize(uppercaseScale, heightPx), lineConfidence, groups,
                                        textMinimumFontSize, textMaximumFontSize, lineMinimumFontSize, lineMaximumFontSize, saveOcrInformation, ref textMiniCharacterSize, ref textMaxiCharacterSize, useDefault);
                                    locationPx = new Point(int.MinValue, int.MinValue); rightPx = 0; heightPx = 0;
                                    line.Clear(); lineMinimumFontSize = 1 + ushort.MaxValue; lineMaximumFontSize = 0; lineConfidence = -1f;
                                    continue;
                                } else if (32 == cia.Item[characterIndex].OCRCharWUnicode) {
                                    // New Word (Space), this is hidden from the final result.
                                    if (extractTextSettings.OcrAutoSpaceLength) {
                                        // Blank Check
                                        if (0 < line.Length)
                                            // Word Split
                                            line.Append(" ");
                                        NewLine(extractTextSettings, locationPx, rightPx, heightPx, line.ToString(), FontSize(uppercaseScale, heightPx), lineConfidence, groups,
                                            textMinimumFontSize, textMaximumFontSize, lineMinimumFontSize, lineMaximumFontSize, saveOcrInformation, ref textMiniCharacterSize, ref textMaxiCharacterSize, useDefault);
                                        locationPx = new Point(int.MinValue, int.MinValue); rightPx = 0; heightPx = 0;
                                        line.Clear(); lineMinimumFontSize = 1 + ushort.MaxValue; lineMaximumFontSize = 0; lineConfidence = -1f;
                                    }
                                    continue;
                                } else if (cia.Item[characterIndex].Confidence >= minimumConfidence) {
                                    // get OCR one Character
                                    char OCRChar = (char)cia.Item[characterIndex].OCRCharWUnicode;
                                    // These values are saved before this character's height is
                                    // folded in. If the gap test splits, the flushed group is
                                    // judged only on its own characters.
                                    int prevLineMinimumFontSize = lineMinimumFontSize, prevLineMaximumFontSize = lineMaximumFontSize;
                                    if (saveOcrInformation || extractTextSettings.FontSize) {
                                        int oCRCharHeight = (int)cia.Item[characterIndex].YDim;
                                        if (lineMinimumFontSize > oCRCharHeight) lineMinimumFontSize = oCRCharHeight;
                                        if (lineMaximumFontSize < oCRCharHeight) lineMaximumFontSize = oCRCharHeight;
                                    }
                                    if (textMinimumConfidence > cia.Item[characterIndex].Confidence)
                                        textMinimumConfidence = cia.Item[characterIndex].Confidence;

                                    // New Position
                                    if (locationPx == new Point(int.MinValue, int.MinValue)) {
                                        locationPx = new Point((int)cia.Item[characterIndex].XPos, (int)cia.Item[characterIndex].YPos);
                                        rightPx = 0;
                                        heightPx = 0;
                                    }

                                    bool ok = true;
                                    // With per-character matching, a character whose height lies
                                    // outside the widened pixel range is not appended and does not
                                    // extend the box.
                                    if ((extractTextSettings.FontSize) && (extractTextSettings.FontMatching == ExtractTextSettings.Matching.Character)) {
                                        int currentFontSize = (int)cia.Item[characterIndex].YDim;
                                        ok = ValidFontSize(extractTextSettings.FontSize, textMinimumFontSize, textMaximumFontSize, currentFontSize, currentFontSize);
                                    }

                                    if (ok) {
                                        bool split = false;
                                        if (0 < rightPx) {
                                            if (extractTextSettings.OcrAutoSpaceLength) {
                                                // The automatic test splits when the horizontal gap
                                                // in pixels reaches the threshold; at 59 px, a 60 px
                                                // gap splits and a 58 px gap does not.
                                                split = wordSpaceLength <= cia.Item[characterIndex].XPos - rightPx;
                                            } else {
                                                // The manual test converts the gap to points and
                                                // compares it with the factor times a height-based
                                                // scale. Take 300 dpi, heightPx 30 and a factor of
                                                // 0.2: the scale is 30 / 2.54 ≈ 11.81, so the
                                                // threshold is about 2.36 pt. A 10 px gap is 2.4 pt,
                                                // so it splits.
                                                float scale = heightPx / 2.54f * 300f / dpi;
                                                double gap = (cia.Item[characterIndex].XPos - rightPx) * 72f / dpi;
                                                // Split if gap is bigger than entered value
                                                split = !(wordSpaceLength * scale > gap);
                                            }
                                        }
                                        if (split) {
                                            NewLine(extractTextSettings, locationPx, rightPx, heightPx, line.ToString(), FontSize(uppercaseScale, heightPx), lineConfidence, groups,
                                                textMinimumFontSize, textMaximumFontSize, prevLineMinimumFontSize, prevLineMaximumFontSize, saveOcrInformation, ref textMiniCharacterSize, ref textMaxiCharacterSize, useDefault);
                                            locationPx = new Point((int)cia.Item[characterIndex].XPos, (int)cia.Item[characterIndex].YPos);
                                            heightPx = 0;
                                            line.Clear(); lineMinimumFontSize = 1 + ushort.MaxValue; lineMaximumFontSize = 0; lineConfidence = -1f;
                                            // The new group's height range starts from this
                                            // character alone, because the reset above set it to
                                            // the markers.
                                            if (saveOcrInformation || extractTextSettings.FontSize) { lineMinimumFontSize = lineMaximumFontSize = (int)cia.Item[characterIndex].YDim; }
                                        }

                                        // Character in the line
                                        line.Append(OCRChar);

                                        // The group box grows as characters are appended: the
                                        // right edge follows the latest character, the top takes
                                        // the smallest YPos, and the height takes the tallest
                                        // YDim.
                                        rightPx = (int)cia.Item[characterIndex].XPos + (int)cia.Item[characterIndex].XDim;
                                        if (locationPx.Y > cia.Item[characterIndex].YPos)
                                            locationPx.Y = (int)cia.Item[characterIndex].YPos;
                                        if (heightPx < cia.Item[characterIndex].YDim)
                                            heightPx = (int)cia.Item[characterIndex].YDim;

                                        // The group keeps the confidence of its last accepted
                                        // character, not the lowest one.
                                        lineConfidence = cia.Item[characterIndex].Confidence;
                                        // End Character in the line
                                    }
                                }
                                // End get OCR one Character
                            }
                            // Flushes the last group, which has no trailing carriage return.
                            NewLine(extractTextSettings, locationPx, rightPx, heightPx, line.ToString(), FontSize(uppercaseScale, heightPx), lineConfidence, groups,
                                textMinimumFontSize, textMaximumFontSize, lineMinimumFontSize, lineMaximumFontSize, saveOcrInformation, ref textMiniCharacterSize, ref textMaxiCharacterSize, useDefault);
                        }

                        // Scales with the vertical resolution; 300 pixels per inch gives 2 + 3.6 =
                        // 5.6. It is passed on to SortedText.
                        float lineMargin = 2f + cia.Hdr.YPixelsPerInch / 100f * 1.2f;
                        if (saveOcrInformation) {
                            // Stored as a whole percentage; a lowest confidence of 0.734 is stored
                            // as 73.
                            if (textMinimumConfidence < 12345.0f) ocrInformation.MinimumConfidence = (int)(textMinimumConfidence * 100f);
                            // Sizes are set only if at least one group passed the font-size check.
                            // They are converted from pixels back to points with the same rounding
                            // used for the limits.
                            if (textMiniCharacterSize < 1 + ushort.MaxValue) {
                                ocrInformation.MinimumCharacterSize = PxToPt(uppercaseScale, textMiniCharacterSize);
                                ocrInformation.MaximumCharacterSize = PxToPt(uppercaseScale, textMaxiCharacterSize);
                            }
                        }
                        return new OcrText {
                            DominantLanguage = dominantLanguage, Text = SortedText(pageIndex, dpi, pageSizePx, rotation, groups.ToArray(), lineMargin, extractTextSettings, wordSpaceLength, rawExtract)
                        };
                    } finally {
                        dhr.Free();
                    }
                }
                // Blank Check
                int debugLevel = 0; TOCRGetConfig(wordileHnd, 0, ref debugLevel);
                if (0 == debugLevel) {
                    StringBuilder jstMsg = new StringBuilder(512);
                    TOCRGetJobStatusMsg(wordileHnd, jstMsg);
                    throw new Exception("TOCR error : " + ec + ", " + jstMsg + " (" + jobErr + ")");
                }
                throw new Exception("Status error: " + ec);
                //End Blank Check
            } catch (Exception ex) {
                // Every failure is wrapped here. The original exception becomes InnerException,
                // whose message the public overload searches for the job step names.
                throw new Exception("An error occurred when applying ocr on image " + tifFileName, ex);
            } finally {
                // Runs on every path once initialisation has succeeded; an initialisation failure
                // throws before this try is entered.
                TOCRShutdown(wordileHnd);
            }
        }

        /// <summary>
        /// Divides the height by ten times the scale and rounds. At 300 dpi, a 30 px character
        /// gives round(30 / 30) = 1.
        /// </summary>
        static int FontSize(float scale, int heightPx) {
            return PxToPt(scale * 10, heightPx);
        }

        /// <summary>
        /// Adding 0.5 and then truncating rounds half up for non-negative sizes: with scale 3, 23
        /// px gives 8 and 22 px gives 7.
        /// </summary>
        private static int PxToPt(float scale, int characterSize) {
            return (int)((characterSize / scale) + 0.5);
        }

        private static int PtToPx(float scale, int characterSize) {
            return (int)((characterSize * scale) + 0.5);
        }

        /// <summary>
        /// Simplifies to resolution / 100.
        /// </summary>
        static float UppercaseScale(int resolution) {
            return (resolution / 72f) * 0.72f;
        }

        /// <summary>
        /// Applies the line-level font-size test before the text is added. Only groups that pass
        /// also widen the page-wide minimum and maximum character sizes, and only when OCR
        /// information is being saved.
        /// </summary>
        static void NewLine(ExtractTextSettings extractTextSettings, Point locationPx, int rightPx, int heightPx, string line, float fontSize, float confidence, List<OcrWordGroup> groups,
            int minimumFontSize, int maximumFontSize, int lineMinimumFontSize, int lineMaximumFontSize, bool saveOcrInformation,
            ref int miniCharacterSize, ref int maxiCharacterSize, bool useDefault) {
            // When matching by line, we need to keep the line minimum and maximum character size that matches the requirement
            if (ValidFontSize(extractTextSettings.FontSize, minimumFontSize, maximumFontSize, lineMinimumFontSize, lineMaximumFontSize)) {
                // When matching by document, the whole document minimum and maximum character size should be captured
                if (saveOcrInformation) {
                    if (miniCharacterSize > lineMinimumFontSize) miniCharacterSize = lineMinimumFontSize;
                    if (maxiCharacterSize < lineMaximumFontSize) maxiCharacterSize = lineMaximumFontSize;
                }
                NewLine(extractTextSettings, locationPx, rightPx, heightPx, line, fontSize, confidence, groups, useDefault);
            }
        }

        /// <summary>
        /// When the check is off, every group passes. When it is on, a group still holding the
        /// markers (65536 &gt; 0) fails. Otherwise the group's height range must overlap the
        /// allowed range: with 23–31, a group of 20–25 passes and one of 32–40 fails.
        /// </summary>
        static bool ValidFontSize(bool checkFontSize, int minimumFontSize, int maximumFontSize, int lineMinimumFontSize, int lineMaximumFontSize) {
            if (checkFontSize) {
                if (lineMaximumFontSize < lineMinimumFontSize) return false;
                if (lineMinimumFontSize > maximumFontSize || lineMaximumFontSize < minimumFontSize) return false;
            }
            return true;
        }

        /// <summary>
        /// Applies the optional digit-space edits, trims the text, and adds a group only if text
        /// remains. RemoveSpacesBefore turns "A 5" into "A5", and RemoveSpacesAfter turns "5 kg"
        /// into "5kg".
        /// </summary>
        static void NewLine(ExtractTextSettings extractTextSettings, Point locationPx, int rightPx, int heightPx, string line, float fontSize, float confidence, List<OcrWordGroup> groups, bool useDefault) {
            if (0 < line.Length) {
                if (extractTextSettings.EditText) {
                    if (extractTextSettings.EditTextSettings.RemoveSpacesBefore) { line = Regex.Replace(line, @"\s(\d)", @"$1"); }
                    // The replacement runs twice because one pass cannot reuse a digit it has
                    // already consumed: "1 2 3" becomes "12 3" after the first pass and "123"
                    // after the second.
                    if (extractTextSettings.EditTextSettings.RemoveSpacesBetween) { line = Regex.Replace(line, @"(\d)\s(\d)", @"$1$2"); line = Regex.Replace(line, @"(\d)\s(\d)", @"$1$2"); }
                    if (extractTextSettings.EditTextSettings.RemoveSpacesAfter) { line = Regex.Replace(line, @"(\d)\s", @"$1"); }
                }
                line = line.Trim();
                if (0 < line.Length) {
                    if (0 < line.Length) {
                        groups.Add(
                            new OcrWordGroup(locationPx, rightPx, heightPx, line, fontSize, confidence)
                        );
                    }
                }
            }
        }

        /// <summary>
        /// Converts each pixel group to a point-based WordGroup, lets Pdf.Block arrange them into
        /// lines, and then rewrites each rectangle for the page rotation. pxToPt is dpi / 72; at
        /// 300 dpi it is about 4.167 pixels per point.
        /// </summary>
        static Text.Block SortedText(int pageIndex, int dpi, Size pageSizePx, ExtractTextSettings.Rotate pageRotation, OcrWordGroup[] groups, float lineMargin, ExtractTextSettings extractTextSettings, float spaceLength, bool rawExtract) {
            List<WordGroup> wordGroups = new List<WordGroup>();
            double pxToPt = dpi / 72f;
            foreach (OcrWordGroup group in groups) {
                int locationX = group.LocationPx.X;
                int locationY = group.LocationPx.Y;
                int right = group.RightPx;
                int height = group.HeightPx;
                // Passed to AddWord as firstCharSize, at 1.25 times the group height in pixels.
                float verticalAdjustment = group.HeightPx * 1.25f;
                int fontSize = (int)group.FontSize;
                int confidence = (int)(group.Confidence * 100);
                AddWord(wordGroups, new List<string> { group.Text }, pageIndex, locationX, locationY, right, height, pxToPt, verticalAdjustment, fontSize, confidence, rawExtract);
            }

            // Rectangles are remapped after Block has grouped them, so the grouping is done on the
            // unrotated layout.
            Text.Block ocrBlock = EvlaNia.PdfLib.Pdf.Block(wordGroups, false, new TextLayerExtractSettings(extractTextSettings), rawExtract);
            switch (pageRotation) {
                // Swaps the axes: the new left is the old top, the new vertical coordinate is the
                // page height minus the old right edge, and width and height trade places.
                case ExtractTextSettings.Rotate.Rotate90: {
                        float heightPt = (float)(pageSizePx.Height / pxToPt);
                        foreach (Line line in ocrBlock.Lines) {
                            foreach (WordGroup word in line.WordGroups) {
                                RectangleF rectangle = word.SourceInfo.RectanglePt;
                                float bottomPt = heightPt - rectangle.Right;
                                float leftPt = rectangle.Location.Y;
                                float widthPt = rectangle.Width;
                                float heightPt_2 = rectangle.Height;
                                word.SourceInfo.RectanglePt = new RectangleF(leftPt, bottomPt, heightPt_2, widthPt);
                                word.SourceInfo.Orientation = EvlaNia.Controls.Orientation.BottomToTop;
                            }
                        }
                        break;
                    }
                // Mirrors both axes against the page size in points and keeps the width and
                // height.
                case ExtractTextSettings.Rotate.Rotate180: {
                        float heightPt = (float)(pageSizePx.Height / pxToPt);
                        float widthPt = (float)(pageSizePx.Width / pxToPt);
                        foreach (Line line in ocrBlock.Lines) {
                            foreach (WordGroup word in line.WordGroups) {
                                RectangleF rectangle = word.SourceInfo.RectanglePt;
                                float bottomPt = heightPt - rectangle.Bottom;
                                float leftPt = widthPt - rectangle.Right;
                                word.SourceInfo.RectanglePt = new RectangleF(leftPt, bottomPt, rectangle.Width, rectangle.Height);
                                word.SourceInfo.Orientation = EvlaNia.Controls.Orientation.RightToLeft;
                            }
                        }
                        break;
                    }
                // Swaps the axes the other way: the new left is the page width minus the old
                // bottom, the new vertical coordinate is the old left edge, and width and height
                // trade places.
                case ExtractTextSettings.Rotate.Rotate270: {
                        float widthPt = (float)(pageSizePx.Width / pxToPt);
                        foreach (Line line in ocrBlock.Lines) {
                            foreach (WordGroup word in line.WordGroups) {
                                RectangleF rectangle = word.SourceInfo.RectanglePt;
                                float topPt = rectangle.Location.X;
                                float leftPt = widthPt - rectangle.Bottom;
                                float widthPt_2 = rectangle.Width;
                                float heightPt = rectangle.Height;
                                word.SourceInfo.RectanglePt = new RectangleF(leftPt, topPt, heightPt, widthPt_2);
                                word.SourceInfo.Orientation = EvlaNia.Controls.Orientation.TopToBottom;
                            }
                        }
                        break;
                    }
            }
            // Any other rotation value returns the rectangles exactly as Block produced them.
            return ocrBlock;
        }

        /// <summary>
        /// Pads the point rectangle by fractions of the text height in points. Raw extraction uses
        /// 10% on every side; otherwise the padding is 10% left, 30% top, 10% right and 25% bottom.
        /// A 30 px height at 300 dpi is 7.2 pt, giving 0.72, 2.16, 0.72 and 1.8 pt.
        /// </summary>
        static void AddWord(List<WordGroup> wordGroups, List<string> text, int pageIndex, int leftPx, int topPx, int rightPx, int heightPx, double pxToPt, float firstCharSize, int fontSize, int confidence, bool rawExtract) {
            if (0 < text.Count) {
                float correction17 = (float)(heightPx / pxToPt);
                float correction19 = (float)(heightPx / pxToPt);
                float correction22 = (float)(heightPx / pxToPt);
                float correction25 = (float)(heightPx / pxToPt);
                if (rawExtract) {
                    correction17 *= 0.10f;
                    correction19 *= 0.10f;
                    correction22 *= 0.10f;
                    correction25 *= 0.10f;
                } else {
                    correction17 *= 0.10f;
                    correction19 *= 0.30f;
                    correction22 *= 0.10f;
                    correction25 *= 0.25f;
                }
                wordGroups.Add(new WordGroup(string.Join(" ", text),
                    new TextSourceInfo {
                        PageIndex = pageIndex,
                        RectanglePt = new RectangleF(
                            (float)(leftPx / pxToPt) - correction17,
                            (float)(topPx / pxToPt) - correction19,
                            (float)((rightPx - leftPx) / pxToPt) + correction17 + correction22,
                            (float)(heightPx / pxToPt) + correction19 + correction25
                        ),
                        ReadTextType = TextSourceInfo.TextType.Printed,
                        Confidence = confidence
                    }, firstCharSize));
            }
        }
    }
}

/*
 * Holds the OCR text-extraction options and reads and writes them in a versioned text format. The
 * parameterless constructor seeds the language and character arrays from the current culture. It
 * picks one language index from two small lookup tables and clears that entry in AvoidLanguages.
 * It then fills AvoidCharSet with 1 and clears the codes for that language through the
 * per-language helpers, each of which builds on English. Deserialize reads a version number, then
 * that version's fields in order into a fresh instance, so fields an older stream lacks keep the
 * constructor's defaults; Serialize always writes version 10 in the order case 10 reads, and four
 * more constructors copy a subset of fields from Azure settings objects.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.AzureLib;

namespace EvlaNia.OcrLib
    {
    //=========================================================================================
    public class ExtractTextSettings : ISerializable
        {
        /// <summary>
        /// Builds a new Guid from the same fixed string on each call, so every instance reports an
        /// equal TypeId.
        /// </summary>
        public Guid TypeId { get { return new Guid("{10054D66-8554-4681-B23B-A5BF254543E8}"); } }

        /// <summary>
        /// Label and Category return constant strings on every call.
        /// </summary>
        public string Label { get { return "Extract Text"; } }

        public string Category { get { return "Settings"; } }

        /// <summary>
        /// The numeric value of each member is what gets stored: Serialize writes (int)DropOut and
        /// Deserialize casts the read integer back. Inserting or reordering members would therefore
        /// change the meaning of saved settings, and the cast accepts any integer without checking
        /// that it names a member.
        /// </summary>
        public enum ColorDropOut
            {
            None,
            Red,
            Green,
            Blue
            }

        public enum Rotate
            {
            Off,
            Auto,
            Rotate90,
            Rotate180,
            Rotate270
            }

        public enum Speed
            {
            Slow,
            Medium,
            Fast,
            Express
            }

        /// <summary>
        /// Stored as an integer like ColorDropOut, so member order is part of the saved format; the
        /// field default below is On, not the first member Auto.
        /// </summary>
        public enum Lex
            {
            Auto,
            On,
            Off
            }

        /// <summary>
        /// Also stored by integer cast; FontMatching stays at the first member, Line, unless a
        /// stream or an Azure settings object sets it.
        /// </summary>
        public enum Matching
            {
            Line,
            Word,
            Character
            }

        /// <summary>
        /// The initial value of 75 applies under every constructor, including the Azure ones,
        /// because field initializers run before any constructor body; streams of every version
        /// overwrite it.
        /// </summary>
        public int Brightness = 75;
        public bool ReadBarcodes;
        /// <summary>
        /// Private; it is read only from streams of version 8 and later and written back by
        /// Serialize, so its value survives a load and save, while older streams leave it false.
        /// </summary>
        private bool m_DeprecatedDeskew;
        public ColorDropOut DropOut;
        public int ThickeningHorizontal;
        public int ThickeningVertical;
        /// <summary>
        /// ReturnNoise, FontStyleInfo, the two colour algorithm fields, the threshold and
        /// ExtraInfFlags are stored only from version 6 on; older streams leave them at these
        /// initializers (false, false, 0, 0.5, 9, 0).
        /// </summary>
        public bool ReturnNoise;
        public bool FontStyleInfo;
        public int Color2BwAlgorithm;
        public float Color2BwThreshold = 0.5f;
        public int Color2GrayAlgorithm = 9;
        /// <summary>
        /// One byte per language index, 46 entries; the parameterless constructor sets every entry
        /// to 1 and then the entry at the culture's language index to 0. Streams before version 6
        /// do not store this array, so they keep that culture-based value.
        /// </summary>
        public byte[] AvoidLanguages = new byte[46];
        /// <summary>
        /// Indexed directly by character code, so every code passed to Select or listed in
        /// CharacterSetSetupDialog.InvalidChars must be below 608.
        /// </summary>
        public byte[] AvoidCharSet = new byte[608];
        public int ExtraInfFlags;
        /// <summary>
        /// Created here so it is not null after construction; every stream version replaces it with
        /// the instance returned by reader.Read&lt;ProcessingSettings&gt;().
        /// </summary>
        public ProcessingSettings ProcessingSettings = new ProcessingSettings();
        public Lex LexType = Lex.On;
        public int ConfidenceLevel;
        public bool FontSize;
        /// <summary>
        /// The defaults of 8 and 14 remain under the two form Azure constructors, which do not copy
        /// font sizes.
        /// </summary>
        public int FontSizeMinimum = 8;
        public int FontSizeMaximum = 14;
        public Matching FontMatching;
        public bool EditText;
        /// <summary>
        /// Streams of versions 0 to 2 rebuild this from loose fields, with versions 1 and 2 reading
        /// a leading Deprecated integer; from version 3 on it is read as one nested object.
        /// </summary>
        public EditTextSettings EditTextSettings = new EditTextSettings();

        /// <summary>
        /// TextSpaceLength and OcrSpaceLength both start at 15 and OcrAutoSpaceLength at true;
        /// versions 2 to 6 store a single length that BothSpaceLengths copies into both, and only
        /// version 7 onwards stores the three separately.
        /// </summary>
        public float TextSpaceLength = 15;
        public bool OcrAutoSpaceLength = true;
        public float OcrSpaceLength = 15;

        /// <summary>
        /// Write-only helper that lets an object initializer in Deserialize assign one read value
        /// to both length fields in a single member assignment.
        /// </summary>
        private float BothSpaceLengths
            {
            set { TextSpaceLength = OcrSpaceLength = value; }
            }

        public bool RemoveTabs;
        /// <summary>
        /// Versions 0 and 1 store no tab or line options, so streams of those versions leave
        /// TabLength at 60 and RemoveTabs and LineSeparateExact false.
        /// </summary>
        public float TabLength = 60;
        public bool LineSeparateExact;

        /// <summary>
        /// TextLayerOnly is stored only from version 9; OcrTextPdf and UseTextLayer are stored from
        /// version 2, but for versions 2 to 4 their read values are discarded.
        /// </summary>
        public bool TextLayerOnly;
        public bool OcrTextPdf;
        public bool UseTextLayer;

        //-------------------------------------------------------------------------------------
        public ExtractTextSettings()
            {
            // The culture is read at construction, so instances built under different current
            // cultures get different default arrays; Deserialize inherits these defaults too,
            // because each of its object initializers runs this constructor first.
            CultureInfo ci = CultureInfo.CurrentCulture;
            // 9 also serves as the not-found marker tested below, which works because no pair in
            // the first table maps to 9.
            int idx = 9; // English
            // Every language starts at 1; only the chosen index is cleared afterwards.
            for (int i = 0; i < AvoidLanguages.Length; i++)
                AvoidLanguages[i] = 1;
            string cmpCultureInfo = ci.TwoLetterISOLanguageName;
            // Pairs of two-letter ISO language code and language index, searched in order with the
            // first match winning; for example a de-AT culture yields TwoLetterISOLanguageName
            // "de" and index 7.
            object[][] da =
                {
                new object[] { "cs", 5 },
                new object[] { "da", 6 },
                new object[] { "de", 7 },
                new object[] { "es", 10 },
                new object[] { "fi", 13 },
                new object[] { "fr", 14 },
                new object[] { "it", 18 },
                new object[] { "nl", 22 },
                new object[] { "no", 23 },
                new object[] { "pt", 25 },
                new object[] { "sk", 29 },
                new object[] { "sv", 33 }
                };

            foreach (object[] ja in da)
                {
                // Exact, case-sensitive comparison; the (string) and (int) casts rely on each pair
                // holding a string followed by a boxed int.
                if (cmpCultureInfo == (string)ja[0])
                    {
                    idx = (int)ja[1];
                    break;
                    }
                }

            // The full culture name is consulted only when no two-letter code matched.
            if (9 == idx)
                {
                string cmpCulture = ci.Name;
                // Full culture names mapped to index 14, so a culture such as ar-MA, whose
                // two-letter code "ar" is absent from the first table, gets the same language
                // index and character set as French; any other unmatched culture, such as ja-JP,
                // stays at 9.
                object[][] hd =
                    {
                    new object[] { "ar-DZ", 14 },
                    new object[] { "ar-MA", 14 },
                    new object[] { "ar-TN", 14 }
                    };

                foreach (object[] ha in hd)
                    {
                    if (cmpCulture == (string)ha[0])
                        {
                        idx = (int)ha[1];
                        break;
                        }
                    }
                }

            // Exactly one language entry ends at 0; for an es-ES culture, AvoidLanguages[10]
            // becomes 0 and the other 45 entries stay 1.
            AvoidLanguages[idx] = 0;

            // Fill with 1 before the switch, because the language helpers only clear entries to 0
            // and never set any back; without this every entry would remain 0 from the array
            // initializer.
            for (int i = 0; i < AvoidCharSet.Length; i++)
                AvoidCharSet[i] = 1;
            // Maps the index to a character-set helper; Danish and Norwegian share one helper, as
            // do Swedish and Finnish, so indexes 6 and 23 produce the same AvoidCharSet, and so do
            // 13 and 33.
            switch (idx)
                {
                case 5: Czech(); break;
                case 6: DanishNorwegian(); break;
                case 7: German(); break;
                case 9: English(); break;
                case 10: Spanish(); break;
                case 13: SwedishFinnish(); break;
                case 14: French(); break;
                case 18: Italian(); break;
                case 22: Dutch(); break;
                case 23: DanishNorwegian(); break; // Norwegian
                case 25: Portuguese(); break;
                case 29: Slovakian(); break;
                case 33: SwedishFinnish(); break; // Swedish
                default: English(); break;
                }
            }

        //---------------------------------------------------------------------------------
        private void Select(IEnumerable<int> charCodes)
            {
            // Sets the entry for each code to 0; a repeated code is harmless, and a code of 608 or
            // more throws IndexOutOfRangeException. The callers' char literals convert to their
            // UTF-16 code value, e.g. 'A' becomes 65 and 'Č' becomes 268.
            foreach (int code in charCodes)
                AvoidCharSet[code] = 0;
            }

        //---------------------------------------------------------------------------------
        private void English()
            {
            // Base set that every other language helper clears first before adding its own codes;
            // it lists the printable ASCII characters from '!' to '~' except the backquote, plus a
            // few codes above 127 given as escapes and the plain integers at the end.
            Select(new int[]
                {
                '!', '"', '#', '$', '%', '&', '\'', '(', ')', '*', '+', ',', '-', '.', '/',
                '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', ':', ';', '<', '=', '>', '?', '@',
                'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z',
                '[', '\\', ']', '^', '_',
                'a', 'b', 'c', 'd', 'e', 'f', 'g', 'h', 'i', 'j', 'k', 'l', 'm', 'n', 'o', 'p', 'q', 'r', 's', 't', 'u', 'v', 'w', 'x', 'y', 'z',
                '{', '|', '}', '~',
                '\x80',
                '\xA3', '\xA5',
                '\xAB', '\xB0', '\xBB', '\xBC', '\xBD', '\xBE',
                558, 559, 560, 561, 579, 581, 582
                });
            }

        //---------------------------------------------------------------------------------
        private void French()
            {
            // The result is the English set plus these codes; the call order does not change the
            // outcome, since both steps only clear entries.
            English();
            // Mixes \x escapes with accented letters; each is used only as its numeric code, for
            // example 'É' as 201.
            Select(new int[]
                {
                '\x8C', '\x9F',
                'À', 'Â', 'Ä',
                'Ç',
                'È', 'É', 'Ê', 'Ë',
                'Î', 'Ï',
                'Ñ',
                'Ô',
                'Ù', 'Û', 'Ü',
                '\x9C', 'ÿ',
                'à', 'â', 'ä',
                'ç',
                'è', 'é', 'ê', 'ë',
                'î', 'ï',
                'ñ',
                'ô',
                'ù', 'û', 'ü'
                });
            }

        //---------------------------------------------------------------------------------
        private void German()
            {
            // Adds seven codes on top of English: ß and the umlaut vowels in both cases.
            English();
            Select(new int[]
                {
                'ß',
                'Ä', 'Ö', 'Ü',
                'ä', 'ö', 'ü'
                });
            }

        //---------------------------------------------------------------------------------
        private void Portuguese()
            {
            // Adds acute, circumflex, grave and tilde vowels, Ç and Ü in both cases to the English
            // set.
            English();
            Select(new int[]
                {
                'À', 'Á', 'Â', 'Ã',
                'Ç',
                'É', 'Ê',
                'Í',
                'Ó', 'Ô', 'Õ',
                'Ú', 'Ü',
                'à', 'á', 'â', 'ã',
                'ç',
                'é', 'ê',
                'í',
                'ó', 'ô', 'õ',
                'ú', 'ü'
                });
            }

        //---------------------------------------------------------------------------------
        private void Spanish()
            {
            // Besides the accented letters, clears the inverted marks '¡' (161) and '¿' (191).
            English();
            Select(new int[]
                {
                '¡', '¿',
                'Á',
                'Ç',
                'É',
                'Í',
                'Ñ',
                'Ó',
                'Ú', 'Ü',
                'á',
                'ç',
                'é',
                'í',
                'ñ',
                'ó',
                'ú', 'ü'
                });
            }

        //---------------------------------------------------------------------------------
        private void Czech()
            {
            // Some codes appear as plain integers (338, 342, 352, 362, and near the end the same
            // values plus one) next to char literals; Select treats both forms the same.
            English();
            Select(new int[]
                {
                '\x8A', '\x8E',
                'Á',
                'É',
                'Í',
                'Ó', 'Ô',
                'Ú',
                'Ý',
                'Č', 'Ď',
                'Ě',
                'Ĺ',
                'Ň',
                338, 342, 352, 362,
                '\x9A', '\x9E',
                'á',
                'é',
                'í',
                'ó', 'ô',
                'ú',
                'ý',
                'č', 'ď',
                'ě',
                'ň',
                339, 343, 353, 363
                });
            }

        //---------------------------------------------------------------------------------
        private void Slovakian()
            {
            // The same list as Czech plus Ä, Ľ, ä and ľ, written out in full rather than calling
            // Czech.
            English();
            Select(new int[]
                {
                '\x8A', '\x8E',
                'Á', 'Ä',
                'É',
                'Í',
                'Ó', 'Ô',
                'Ú',
                'Ý',
                'Č', 'Ď',
                'Ě',
                'Ĺ', 'Ľ',
                'Ň',
                338, 342, 352, 362,
                '\x9A', '\x9E',
                'á', 'ä',
                'é',
                'í',
                'ó', 'ô',
                'ú',
                'ý',
                'č', 'ď',
                'ě',
                'ľ',
                'ň',
                339, 343, 353, 363
                });
            }

        //---------------------------------------------------------------------------------
        private void DanishNorwegian()
            {
            // Shared by indexes 6 and 23; adds Å, Æ and Ø in both cases.
            English();
            Select(new int[]
                {
                'Å', 'Æ', 'Ø',
                'å', 'æ', 'ø'
                });
            }

        //---------------------------------------------------------------------------------
        private void Dutch()
            {
            // Clears every vowel with a grave, acute, circumflex or diaeresis in both cases, plus
            // Ý, ý, ÿ and one escape code.
            English();
            Select(new int[]
                {
                '\x9F',
                'À', 'Á', 'Â', 'Ä',
                'È', 'É', 'Ê', 'Ë',
                'Ì', 'Í', 'Î', 'Ï',
                'Ò', 'Ó', 'Ô', 'Ö',
                'Ù', 'Ú', 'Û', 'Ü',
                'Ý', 'ÿ',
                'à', 'á', 'â', 'ä',
                'è', 'é', 'ê', 'ë',
                'ì', 'í', 'î', 'ï',
                'ò', 'ó', 'ô', 'ö',
                'ù', 'ú', 'û', 'ü',
                'ý'
                });
            }

        //---------------------------------------------------------------------------------
        private void Italian()
            {
            // Adds only grave-accented vowels plus É, é, Ó and ó with acute accents.
            English();
            Select(new int[]
                {
                'À',
                'È', 'É',
                'Ì',
                'Ò', 'Ó',
                'Ù',
                'à',
                'è', 'é',
                'ì',
                'ò', 'ó',
                'ù'
                });
            }

        //---------------------------------------------------------------------------------
        private void SwedishFinnish()
            {
            // Shared by indexes 13 and 33; adds Ä, Å and Ö in both cases.
            English();
            Select(new int[]
                {
                'Ä', 'Å', 'Ö',
                'ä', 'å', 'ö'
                });
            }

        //-------------------------------------------------------------------------------------
        public ISerializable Deserialize(TextDeserializer reader)
            {
            // Returns a new instance rather than changing this one. The leading integer selects
            // the layout, and each case must read exactly the fields that version wrote, in the
            // same order; fields a version does not store keep the values set by the parameterless
            // constructor, including the culture-based arrays.
            int version = reader.ReadInt32();
            switch (version)
                {
                // Version 0 has no barcode flag and no space, tab or text-layer fields;
                // AvoidCharSet arrives as an Int16 array that AvoidCharSetBytes widens to 608
                // bytes, and AvoidLanguages is not stored.
                case 0:
                    // Object initializer members are assigned top to bottom, so the reader calls
                    // run in the order written here; moving a line would misread every later
                    // field.
                    return new ExtractTextSettings
                        {
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut)reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32(),
                        AvoidCharSet = AvoidCharSetBytes(reader.ReadArrayInt16s()),
                        ProcessingSettings = reader.Read<ProcessingSettings>(),
                        LexType = (Lex)reader.ReadInt32(),
                        ConfidenceLevel = reader.ReadInt32(),
                        FontSize = reader.ReadBoolean(),
                        FontSizeMinimum = reader.ReadInt32(),
                        FontSizeMaximum = reader.ReadInt32(),
                        FontMatching = (Matching)reader.ReadInt32(),
                        EditText = reader.ReadBoolean(),
                        EditTextSettings = new EditTextSettings
                            {
                            WholeWord = reader.ReadBoolean(),
                            CaseSensitive = reader.ReadBoolean(),
                            TextBy = reader.ReadArray<RaltaVik.TextBy>(),
                            FormatText = EditTextSettings.DeserializeFormatText(reader)
                            }
                        };

                // Version 1 is version 0 with one extra integer read into
                // EditTextSettings.Deprecated ahead of WholeWord.
                case 1:
                    return new ExtractTextSettings
                        {
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut)reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32(),
                        AvoidCharSet = AvoidCharSetBytes(reader.ReadArrayInt16s()),
                        ProcessingSettings = reader.Read<ProcessingSettings>(),
                        LexType = (Lex)reader.ReadInt32(),
                        ConfidenceLevel = reader.ReadInt32(),
                        FontSize = reader.ReadBoolean(),
                        FontSizeMinimum = reader.ReadInt32(),
                        FontSizeMaximum = reader.ReadInt32(),
                        FontMatching = (Matching)reader.ReadInt32(),
                        EditText = reader.ReadBoolean(),
                        EditTextSettings = new EditTextSettings
                            {
                            Deprecated = reader.ReadInt32(),
                            WholeWord = reader.ReadBoolean(),
                            CaseSensitive = reader.ReadBoolean(),
                            TextBy = reader.ReadArray<RaltaVik.TextBy>(),
                            FormatText = EditTextSettings.DeserializeFormatText(reader)
                            }
                        };

                // Version 2 appends one space length, which BothSpaceLengths copies to both length
                // fields, then the tab, line and text-layer flags. In the && false lines
                // ReadBoolean still runs, because the left operand is evaluated first, so the
                // value is consumed and the stream stays aligned while the field becomes false.
                case 2:
                    return new ExtractTextSettings
                        {
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut)reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32(),
                        AvoidCharSet = AvoidCharSetBytes(reader.ReadArrayInt16s()),
                        ProcessingSettings = reader.Read<ProcessingSettings>(),
                        LexType = (Lex)reader.ReadInt32(),
                        ConfidenceLevel = reader.ReadInt32(),
                        FontSize = reader.ReadBoolean(),
                        FontSizeMinimum = reader.ReadInt32(),
                        FontSizeMaximum = reader.ReadInt32(),
                        FontMatching = (Matching)reader.ReadInt32(),
                        EditText = reader.ReadBoolean(),
                        EditTextSettings = new EditTextSettings
                            {
                            Deprecated = reader.ReadInt32(),
                            WholeWord = reader.ReadBoolean(),
                            CaseSensitive = reader.ReadBoolean(),
                            TextBy = reader.ReadArray<RaltaVik.TextBy>(),
                            FormatText = EditTextSettings.DeserializeFormatText(reader)
                            },
                        BothSpaceLengths = reader.ReadSingle(),
                        OcrAutoSpaceLength = true,
                        RemoveTabs = reader.ReadBoolean(),
                        TabLength = reader.ReadSingle(),
                        LineSeparateExact = reader.ReadBoolean(),
                        OcrTextPdf = reader.ReadBoolean() && false, // stored value no longer used
                        UseTextLayer = reader.ReadBoolean() && false // stored value no longer used
                        };

                // Version 3 reads EditTextSettings as one nested object instead of loose fields;
                // the rest matches version 2.
                case 3:
                    return new ExtractTextSettings
                        {
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut)reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32(),
                        AvoidCharSet = AvoidCharSetBytes(reader.ReadArrayInt16s()),
                        ProcessingSettings = reader.Read<ProcessingSettings>(),
                        LexType = (Lex)reader.ReadInt32(),
                        ConfidenceLevel = reader.ReadInt32(),
                        FontSize = reader.ReadBoolean(),
                        FontSizeMinimum = reader.ReadInt32(),
                        FontSizeMaximum = reader.ReadInt32(),
                        FontMatching = (Matching)reader.ReadInt32(),
                        EditText = reader.ReadBoolean(),
                        EditTextSettings = reader.Read<EditTextSettings>(),
                        BothSpaceLengths = reader.ReadSingle(),
                        OcrAutoSpaceLength = true,
                        RemoveTabs = reader.ReadBoolean(),
                        TabLength = reader.ReadSingle(),
                        LineSeparateExact = reader.ReadBoolean(),
                        OcrTextPdf = reader.ReadBoolean() && false, // stored value no longer used
                        UseTextLayer = reader.ReadBoolean() && false // stored value no longer used
                        };

                // Version 4 adds ReadBarcodes as the first field.
                case 4:
                    return new ExtractTextSettings
                        {
                        ReadBarcodes = reader.ReadBoolean(),
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut)reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32(),
                        AvoidCharSet = AvoidCharSetBytes(reader.ReadArrayInt16s()),
                        ProcessingSettings = reader.Read<ProcessingSettings>(),
                        LexType = (Lex)reader.ReadInt32(),
                        ConfidenceLevel = reader.ReadInt32(),
                        FontSize = reader.ReadBoolean(),
                        FontSizeMinimum = reader.ReadInt32(),
                        FontSizeMaximum = reader.ReadInt32(),
                        FontMatching = (Matching)reader.ReadInt32(),
                        EditText = reader.ReadBoolean(),
                        EditTextSettings = reader.Read<EditTextSettings>(),
                        BothSpaceLengths = reader.ReadSingle(),
                        OcrAutoSpaceLength = true,
                        RemoveTabs = reader.ReadBoolean(),
                        TabLength = reader.ReadSingle(),
                        LineSeparateExact = reader.ReadBoolean(),
                        OcrTextPdf = reader.ReadBoolean() && false, // stored value no longer used
                        UseTextLayer = reader.ReadBoolean() && false // stored value no longer used
                        };

                // From version 5 the stored OcrTextPdf and UseTextLayer values are kept.
                case 5:
                    return new ExtractTextSettings
                        {
                        ReadBarcodes = reader.ReadBoolean(),
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut)reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32(),
                        AvoidCharSet = AvoidCharSetBytes(reader.ReadArrayInt16s()),
                        ProcessingSettings = reader.Read<ProcessingSettings>(),
                        LexType = (Lex)reader.ReadInt32(),
                        ConfidenceLevel = reader.ReadInt32(),
                        FontSize = reader.ReadBoolean(),
                        FontSizeMinimum = reader.ReadInt32(),
                        FontSizeMaximum = reader.ReadInt32(),
                        FontMatching = (Matching)reader.ReadInt32(),
                        EditText = reader.ReadBoolean(),
                        EditTextSettings = reader.Read<EditTextSettings>(),
                        BothSpaceLengths = reader.ReadSingle(),
                        OcrAutoSpaceLength = true,
                        RemoveTabs = reader.ReadBoolean(),
                        TabLength = reader.ReadSingle(),
                        LineSeparateExact = reader.ReadBoolean(),
                        OcrTextPdf = reader.ReadBoolean(),
                        UseTextLayer = reader.ReadBoolean(),
                        };

                // Version 6 adds the noise, font style, colour conversion and extra-flag fields,
                // and it stores both byte arrays directly, so AvoidLanguages no longer keeps the
                // culture default and both arrays take whatever length the stream holds.
                case 6:
                    return new ExtractTextSettings
                        {
                        ReadBarcodes = reader.ReadBoolean(),
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut)reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32(),
                        ReturnNoise = reader.ReadBoolean(),
                        FontStyleInfo = reader.ReadBoolean(),
                        Color2BwAlgorithm = reader.ReadInt32(),
                        Color2BwThreshold = reader.ReadSingle(),
                        Color2GrayAlgorithm = reader.ReadInt32(),
                        ExtraInfFlags = reader.ReadInt32(),
                        AvoidLanguages = reader.ReadArrayBytes(),
                        AvoidCharSet = reader.ReadArrayBytes(),
                        ProcessingSettings = reader.Read<ProcessingSettings>(),
                        LexType = (Lex)reader.ReadInt32(),
                        ConfidenceLevel = reader.ReadInt32(),
                        FontSize = reader.ReadBoolean(),
                        FontSizeMinimum = reader.ReadInt32(),
                        FontSizeMaximum = reader.ReadInt32(),
                        FontMatching = (Matching)reader.ReadInt32(),
                        EditText = reader.ReadBoolean(),
                        EditTextSettings = reader.Read<EditTextSettings>(),
                        BothSpaceLengths = reader.ReadSingle(),
                        OcrAutoSpaceLength = true,
                        RemoveTabs = reader.ReadBoolean(),
                        TabLength = reader.ReadSingle(),
                        LineSeparateExact = reader.ReadBoolean(),
                        OcrTextPdf = reader.ReadBoolean(),
                        UseTextLayer = reader.ReadBoolean(),
                        };

                // Version 7 stores TextSpaceLength, OcrAutoSpaceLength and OcrSpaceLength
                // separately, so OcrAutoSpaceLength is read instead of forced to true.
                case 7:
                    return new ExtractTextSettings
                        {
                        ReadBarcodes = reader.ReadBoolean(),
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut)reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32(),
                        ReturnNoise = reader.ReadBoolean(),
                        FontStyleInfo = reader.ReadBoolean(),
                        Color2BwAlgorithm = reader.ReadInt32(),
                        Color2BwThreshold = reader.ReadSingle(),
                        Color2GrayAlgorithm = reader.ReadInt32(),
                        ExtraInfFlags = reader.ReadInt32(),
                        AvoidLanguages = reader.ReadArrayBytes(),
                        AvoidCharSet = reader.ReadArrayBytes(),
                        ProcessingSettings = reader.Read<ProcessingSettings>(),
                        LexType = (Lex)reader.ReadInt32(),
                        ConfidenceLevel = reader.ReadInt32(),
                        FontSize = reader.ReadBoolean(),
                        FontSizeMinimum = reader.ReadInt32(),
                        FontSizeMaximum = reader.ReadInt32(),
                        FontMatching = (Matching)reader.ReadInt32(),
                        EditText = reader.ReadBoolean(),
                        EditTextSettings = reader.Read<EditTextSettings>(),
                        TextSpaceLength = reader.ReadSingle(),
                        OcrAutoSpaceLength = reader.ReadBoolean(),
                        OcrSpaceLength = reader.ReadSingle(),
                        RemoveTabs = reader.ReadBoolean(),
                        TabLength = reader.ReadSingle(),
                        LineSeparateExact = reader.ReadBoolean(),
                        OcrTextPdf = reader.ReadBoolean(),
                        UseTextLayer = reader.ReadBoolean()
                        };

                // Version 8 inserts m_DeprecatedDeskew right after ReadBarcodes.
                case 8:
                    return new ExtractTextSettings
                        {
                        ReadBarcodes = reader.ReadBoolean(),
                        m_DeprecatedDeskew = reader.ReadBoolean(),
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut)reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32(),
                        ReturnNoise = reader.ReadBoolean(),
                        FontStyleInfo = reader.ReadBoolean(),
                        Color2BwAlgorithm = reader.ReadInt32(),
                        Color2BwThreshold = reader.ReadSingle(),
                        Color2GrayAlgorithm = reader.ReadInt32(),
                        ExtraInfFlags = reader.ReadInt32(),
                        AvoidLanguages = reader.ReadArrayBytes(),
                        AvoidCharSet = reader.ReadArrayBytes(),
                        ProcessingSettings = reader.Read<ProcessingSettings>(),
                        LexType = (Lex)reader.ReadInt32(),
                        ConfidenceLevel = reader.ReadInt32(),
                        FontSize = reader.ReadBoolean(),
                        FontSizeMinimum = reader.ReadInt32(),
                        FontSizeMaximum = reader.ReadInt32(),
                        FontMatching = (Matching)reader.ReadInt32(),
                        EditText = reader.ReadBoolean(),
                        EditTextSettings = reader.Read<EditTextSettings>(),
                        TextSpaceLength = reader.ReadSingle(),
                        OcrAutoSpaceLength = reader.ReadBoolean(),
                        OcrSpaceLength = reader.ReadSingle(),
                        RemoveTabs = reader.ReadBoolean(),
                        TabLength = reader.ReadSingle(),
                        LineSeparateExact = reader.ReadBoolean(),
                        OcrTextPdf = reader.ReadBoolean(),
                        UseTextLayer = reader.ReadBoolean()
                        };

                // Version 9 adds TextLayerOnly just before OcrTextPdf.
                case 9:
                    return new ExtractTextSettings
                        {
                        ReadBarcodes = reader.ReadBoolean(),
                        m_DeprecatedDeskew = reader.ReadBoolean(),
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut)reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32(),
                        ReturnNoise = reader.ReadBoolean(),
                        FontStyleInfo = reader.ReadBoolean(),
                        Color2BwAlgorithm = reader.ReadInt32(),
                        Color2BwThreshold = reader.ReadSingle(),
                        Color2GrayAlgorithm = reader.ReadInt32(),
                        ExtraInfFlags = reader.ReadInt32(),
                        AvoidLanguages = reader.ReadArrayBytes(),
                        AvoidCharSet = reader.ReadArrayBytes(),
                        ProcessingSettings = reader.Read<ProcessingSettings>(),
                        LexType = (Lex)reader.ReadInt32(),
                        ConfidenceLevel = reader.ReadInt32(),
                        FontSize = reader.ReadBoolean(),
                        FontSizeMinimum = reader.ReadInt32(),
                        FontSizeMaximum = reader.ReadInt32(),
                        FontMatching = (Matching)reader.ReadInt32(),
                        EditText = reader.ReadBoolean(),
                        EditTextSettings = reader.Read<EditTextSettings>(),
                        TextSpaceLength = reader.ReadSingle(),
                        OcrAutoSpaceLength = reader.ReadBoolean(),
                        OcrSpaceLength = reader.ReadSingle(),
                        RemoveTabs = reader.ReadBoolean(),
                        TabLength = reader.ReadSingle(),
                        LineSeparateExact = reader.ReadBoolean(),
                        TextLayerOnly = reader.ReadBoolean(),
                        OcrTextPdf = reader.ReadBoolean(),
                        UseTextLayer = reader.ReadBoolean()
                        };

                // Version 10, the layout Serialize writes, stores both arrays as strings that
                // TextDeserializer.ByteArray turns back into bytes, pairing with
                // TextSerializer.BooleanString on the write side.
                case 10:
                    return new ExtractTextSettings
                        {
                        ReadBarcodes = reader.ReadBoolean(),
                        m_DeprecatedDeskew = reader.ReadBoolean(),
                        Brightness = reader.ReadInt32(),
                        DropOut = (ColorDropOut)reader.ReadInt32(),
                        ThickeningHorizontal = reader.ReadInt32(),
                        ThickeningVertical = reader.ReadInt32(),
                        ReturnNoise = reader.ReadBoolean(),
                        FontStyleInfo = reader.ReadBoolean(),
                        Color2BwAlgorithm = reader.ReadInt32(),
                        Color2BwThreshold = reader.ReadSingle(),
                        Color2GrayAlgorithm = reader.ReadInt32(),
                        ExtraInfFlags = reader.ReadInt32(),
                        AvoidLanguages = TextDeserializer.ByteArray(reader.ReadString()),
                        AvoidCharSet = TextDeserializer.ByteArray(reader.ReadString()),
                        ProcessingSettings = reader.Read<ProcessingSettings>(),
                        LexType = (Lex)reader.ReadInt32(),
                        ConfidenceLevel = reader.ReadInt32(),
                        FontSize = reader.ReadBoolean(),
                        FontSizeMinimum = reader.ReadInt32(),
                        FontSizeMaximum = reader.ReadInt32(),
                        FontMatching = (Matching)reader.ReadInt32(),
                        EditText = reader.ReadBoolean(),
                        EditTextSettings = reader.Read<EditTextSettings>(),
                        TextSpaceLength = reader.ReadSingle(),
                        OcrAutoSpaceLength = reader.ReadBoolean(),
                        OcrSpaceLength = reader.ReadSingle(),
                        RemoveTabs = reader.ReadBoolean(),
                        TabLength = reader.ReadSingle(),
                        LineSeparateExact = reader.ReadBoolean(),
                        TextLayerOnly = reader.ReadBoolean(),
                        OcrTextPdf = reader.ReadBoolean(),
                        UseTextLayer = reader.ReadBoolean()
                        };

                // Any other number, including negatives and versions above 10, throws
                // DeserializeException carrying this type and the version read.
                default:
                    throw new DeserializeException(GetType(), version);
                }
            }

        //-------------------------------------------------------------------------------------
        private byte[] AvoidCharSetBytes(short[] avoidCharSet)
            {
            // Transform cells array into bytes array
            byte[] convertedAvoidCharSet = new byte[608];
            // Copies each Int16 into the same position; Convert.ToByte throws OverflowException
            // for any value below 0 or above 255, and an input longer than 608 entries makes the
            // indexing throw.
            for (int position = 0; position < avoidCharSet.Length; position++)
                convertedAvoidCharSet[position] = Convert.ToByte(avoidCharSet[position]);
            // Positions past the input are padded with 1, the same fill the parameterless
            // constructor uses; for example a 500-entry input copies positions 0 to 499 and sets
            // 500 to 607 to 1.
            for (int position = avoidCharSet.Length; position < convertedAvoidCharSet.Length; position++)
                convertedAvoidCharSet[position] = 1;
            return convertedAvoidCharSet;
            }

        //-------------------------------------------------------------------------------------
        public ExtractTextSettings(ExtractAzureSettings azureSettings)
            {
            // This constructor does not chain to the parameterless one, so the culture lookup
            // never runs: AvoidLanguages and AvoidCharSet keep their new-array contents of all 0,
            // while the other field initializers (Brightness 75, LexType On, OcrSpaceLength 15 and
            // so on) still apply.
            ProcessingSettings = new ProcessingSettings();
            ConfidenceLevel = azureSettings.ConfidenceLevel;

            FontSize = azureSettings.FontSize;
            FontSizeMinimum = azureSettings.FontSizeMinimum;
            FontSizeMaximum = azureSettings.FontSizeMaximum;
            // The cast carries over the source value's underlying number, so it relies on that
            // value using the same numbering as Matching.
            FontMatching = (Matching)azureSettings.FontMatching;

            // Only TextSpaceLength is copied; OcrSpaceLength stays at 15 and OcrAutoSpaceLength at
            // true.
            TextSpaceLength = azureSettings.TextSpaceLength;
            RemoveTabs = azureSettings.RemoveTabs;
            TabLength = azureSettings.TabLength;
            LineSeparateExact = azureSettings.LineSeparateExact;
            OcrTextPdf = azureSettings.OcrTextPdf;
            UseTextLayer = azureSettings.UseTextLayer;
            }
        //-------------------------------------------------------------------------------------
        public ExtractTextSettings(ExtractAzureSetupSettings azureSettings)
            {
            // Copies the same fields as the ExtractAzureSettings constructor, and likewise leaves
            // both avoid arrays unfilled.
            ProcessingSettings = new ProcessingSettings();
            ConfidenceLevel = azureSettings.ConfidenceLevel;

            FontSize = azureSettings.FontSize;
            FontSizeMinimum = azureSettings.FontSizeMinimum;
            FontSizeMaximum = azureSettings.FontSizeMaximum;
            FontMatching = (Matching)azureSettings.FontMatching;

            TextSpaceLength = azureSettings.TextSpaceLength;
            RemoveTabs = azureSettings.RemoveTabs;
            TabLength = azureSettings.TabLength;
            LineSeparateExact = azureSettings.LineSeparateExact;
            OcrTextPdf = azureSettings.OcrTextPdf;
            UseTextLayer = azureSettings.UseTextLayer;
            }

        //-------------------------------------------------------------------------------------
        public ExtractTextSettings(ExtractAzureFormSettings azureSettings)
            {
            // The form variant copies only the confidence level and the tab-removal flag; all
            // font, space and tab-length fields keep their initializer values.
            ProcessingSettings = new ProcessingSettings();
            ConfidenceLevel = azureSettings.ConfidenceLevel;
            RemoveTabs = azureSettings.RemoveTabs;
            }

        //-------------------------------------------------------------------------------------
        public ExtractTextSettings(ExtractAzureFormSetupSettings azureSettings)
            {
            // Adds TextSpaceLength and TabLength to what the form constructor copies.
            ProcessingSettings = new ProcessingSettings();
            ConfidenceLevel = azureSettings.ConfidenceLevel;
            TextSpaceLength = azureSettings.TextSpaceLength;
            RemoveTabs = azureSettings.RemoveTabs;
            TabLength = azureSettings.TabLength;
            }

        //-------------------------------------------------------------------------------------
        public void Serialize(TextSerializer writer)
            {
            // Changes this instance before writing: the first 32 codes and every code in
            // CharacterSetSetupDialog.InvalidChars are set back to 1. Those entries are therefore
            // saved as 1 whatever they held, and the change remains in memory after the call.
            for (int i = 0; i < 32; i++)
                AvoidCharSet[i] = 1;
            foreach (int item in CharacterSetSetupDialog.InvalidChars)
                AvoidCharSet[item] = 1;
            // Always writes the newest layout; the field order below must match case 10 of
            // Deserialize exactly, and any change in order or content needs a new version number
            // and a matching case there.
            writer.Write(10);
            writer.Write(ReadBarcodes);
            // Written so that a value read from version 8 or later survives a load and save.
            writer.Write(m_DeprecatedDeskew);
            writer.Write(Brightness);
            writer.Write((int)DropOut);
            writer.Write(ThickeningHorizontal);
            writer.Write(ThickeningVertical);
            writer.Write(ReturnNoise);
            writer.Write(FontStyleInfo);
            writer.Write(Color2BwAlgorithm);
            writer.Write(Color2BwThreshold);
            writer.Write(Color2GrayAlgorithm);
            writer.Write(ExtraInfFlags);
            // Both arrays go out as strings from TextSerializer.BooleanString and are read back by
            // TextDeserializer.ByteArray in case 10.
            writer.Write(TextSerializer.BooleanString(AvoidLanguages));
            writer.Write(TextSerializer.BooleanString(AvoidCharSet));
            // Nested settings objects go through the writer so that Deserialize can read them back
            // with reader.Read<T>().
            writer.Write(ProcessingSettings);
            writer.Write((int)LexType);
            writer.Write(ConfidenceLevel);
            writer.Write(FontSize);
            writer.Write(FontSizeMinimum);
            writer.Write(FontSizeMaximum);
            writer.Write((int)FontMatching);
            writer.Write(EditText);
            writer.Write(EditTextSettings);
            writer.Write(TextSpaceLength);
            writer.Write(OcrAutoSpaceLength);
            writer.Write(OcrSpaceLength);
            writer.Write(RemoveTabs);
            writer.Write(TabLength);
            writer.Write(LineSeparateExact);
            // TextLayerOnly sits between LineSeparateExact and OcrTextPdf, which is where the
            // version 9 and 10 reads expect it.
            writer.Write(TextLayerOnly);
            writer.Write(OcrTextPdf);
            writer.Write(UseTextLayer);
            }
        }
    }

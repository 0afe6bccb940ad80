// Declarations of the outside OCR engine (Transym TOCR, native TOCRDll.dll) that Ocr calls, written
// from their callers. The engine itself can't be had: on this machine its DllImport fails at run
// time (DllNotFoundException), so Ocr.PageText throws.
namespace EvlaNia.OcrLib {
    using System;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;

    public class TocrDeclares {
        const string TocrDll = "TOCRDll.dll";

        /// <summary>
        /// Names of the engine's languages by index (the indexes ExtractTextSettings picks from the
        /// locale); the other indexes have no name in the code.
        /// </summary>
        public static readonly string[] Languages = Enumerable.Range(0, 46).Select(i =>
            i == 5 ? "Czech" : i == 6 ? "Danish" : i == 7 ? "German" : i == 9 ? "English" : i == 10 ? "Spanish" :
            i == 13 ? "Finnish" : i == 14 ? "French" : i == 18 ? "Italian" : i == 22 ? "Dutch" : i == 23 ? "Norwegian" :
            i == 25 ? "Portuguese" : i == 29 ? "Slovak" : i == 33 ? "Swedish" : "Language " + i).ToArray();

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TocrProcessOptionsEg {
            public int StructId;
            public byte InvertWholePage;
            public byte DeskewOff;
            public byte Orientation;
            public byte NoiseRemoveOff;
            public byte ReturnNoiseOn;
            public byte LineRemoveOff;
            public byte DeshadeOff;
            public byte InvertOff;
            public byte SectioningOn;
            public byte MergeBreakOff;
            public byte LineRejectOff;
            public byte CharacterRejectOff;
            public byte ResultsReference;
            public byte OCRBOnly;
            public byte Speed;
            public byte FontStyleInfoOff;
            public byte CCAlgorithm;
            public float CCThreshold;
            public byte CGAlgorithm;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 46)]
            public byte[] DisableLangs;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 608)]
            public byte[] DisableCharW;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct TocrJobInfoEg {
            public int StructId;
            public int JobType;
            public string InputFile;
            public int PageNo;
            public TocrProcessOptionsEg ProcessOptions;

            public void Initialize() {
                ProcessOptions.DisableLangs = new byte[46];
                ProcessOptions.DisableCharW = new byte[608];
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TocrResultsHeaderEg {
            public int StructId;
            public int XPixelsPerInch;
            public int YPixelsPerInch;
            public int NumItems;
            public float MeanConfidence;
            public int DominantLanguage;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TocrResultsItemEg {
            public ushort StructId;
            public ushort OCRCharWUnicode;
            public ushort XPos;
            public ushort YPos;
            public ushort XDim;
            public ushort YDim;
            public float Confidence;
        }

        public struct TocrResultsEg {
            public TocrResultsHeaderEg Hdr;
            public TocrResultsItemEg[] Item;
        }

        [DllImport(TocrDll)] public static extern int TOCRInitialise(ref int jobNo, ref ulong password);
        [DllImport(TocrDll)] public static extern int TOCRShutdown(int jobNo);
        [DllImport(TocrDll)] public static extern int TOCRSetConfig(int jobNo, int parameter, int value);
        [DllImport(TocrDll)] public static extern int TOCRGetConfig(int jobNo, int parameter, ref int value);
        [DllImport(TocrDll)] public static extern int TOCRDoJob_EG(int jobNo, ref TocrJobInfoEg jobInfo);
        [DllImport(TocrDll)] public static extern int TOCRWaitForJob(int jobNo, ref int jobStatus);
        [DllImport(TocrDll)] public static extern int TOCRGetJobStatusEx2(int jobNo, ref int jobStatus, ref float progress, ref int autoOrientation, ref int extraInfo);
        [DllImport(TocrDll)] public static extern int TOCRGetJobResultsEx_EG(int jobNo, int mode, ref int resultsSize, IntPtr results);
        [DllImport(TocrDll, CharSet = CharSet.Ansi)] public static extern int TOCRGetJobStatusMsg(int jobNo, StringBuilder message);
    }
}

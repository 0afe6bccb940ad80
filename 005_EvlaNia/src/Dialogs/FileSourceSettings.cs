using System;

namespace EvlaNia.Dialogs
{
    /// <summary>
    /// The files an export takes from a document: FileSource settings hold an OR of these bits
    /// (the values DocumentSelection tests).
    /// </summary>
    public class FileSourceSettings
    {
        [Flags]
        public enum Enum
        {
            EmailAttachmentPdf = 16,
            EmailMessageBodyPdf = 32,
            EmailActualMessagePdf = 64,
            EmailEmlFile = 128,
            EmailMsgFile = 256,
            EmailAttachmentTif = 512,
            EmailAttachmentJpg = 1024,
            EmailAttachmentPng = 2048,
            ImportedTif = 4096,
            ProcessedPdf = 8192,
            ImportedJpg = 16384,
            ImportedPng = 32768,
            ImportedPdf = 65536,
            ProcessedTif = 131072,
            ProcessedJpg = 262144,
            ProcessedPdfOfSet = 524288,
            EmailAttachmentExcel = 1048576,
            EmailAttachmentWord = 2097152,
            ImportedExcel = 4194304,
            ImportedWord = 16777216
        }
    }
}

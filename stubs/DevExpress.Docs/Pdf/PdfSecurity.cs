// Stands in for DevExpress.Pdf's password and encryption types (PdfPasswordRequestedEventArgs,
// PdfIncorrectPasswordException, PdfSaveOptions, PdfEncryptionOptions, the permission enums and PdfEncryptionAlgorithm).
// The enum values are those DevExpress gives them: the code stores them as integers. Encryption is done by PDFsharp.
using System;
using SharpDocument = PdfSharp.Pdf.PdfDocument;

namespace DevExpress.Pdf
{
    public class PdfPasswordRequestedEventArgs : EventArgs
    {
        internal PdfPasswordRequestedEventArgs(int passwordRequestsCount)
        {
            PasswordRequestsCount = passwordRequestsCount;
        }

        /// <summary>1 on the first request for this load.</summary>
        public int PasswordRequestsCount { get; }
        public string PasswordString { get; set; }
    }

    public class PdfIncorrectPasswordException : Exception
    {
        public PdfIncorrectPasswordException() : base("The password is incorrect.") { }
    }

    public class PdfSaveOptions
    {
        public PdfEncryptionOptions EncryptionOptions { get; set; }
    }

    public enum PdfDocumentPrintingPermissions { NotAllowed = 0, LowQuality = 1, Allowed = 2 }
    public enum PdfDocumentDataExtractionPermissions { NotAllowed = 0, Accessibility = 1, Allowed = 2 }
    public enum PdfDocumentModificationPermissions { NotAllowed = 0, DocumentAssembling = 1, Allowed = 2 }
    public enum PdfDocumentInteractivityPermissions { NotAllowed = 0, FormFillingAndSigning = 1, Allowed = 2 }
    public enum PdfEncryptionAlgorithm { ARC4 = 0, AES128 = 1, AES256 = 2 }

    public class PdfEncryptionOptions
    {
        public string UserPasswordString { get; set; }
        public string OwnerPasswordString { get; set; }
        public PdfDocumentPrintingPermissions PrintingPermissions { get; set; } = PdfDocumentPrintingPermissions.Allowed;
        public PdfDocumentDataExtractionPermissions DataExtractionPermissions { get; set; } = PdfDocumentDataExtractionPermissions.Allowed;
        public PdfDocumentModificationPermissions ModificationPermissions { get; set; } = PdfDocumentModificationPermissions.Allowed;
        public PdfDocumentInteractivityPermissions InteractivityPermissions { get; set; } = PdfDocumentInteractivityPermissions.Allowed;
        public PdfEncryptionAlgorithm Algorithm { get; set; } = PdfEncryptionAlgorithm.AES128;

        internal void ApplyTo(SharpDocument document)
        {
            var security = document.SecuritySettings;
            security.UserPassword = UserPasswordString ?? string.Empty;
            security.OwnerPassword = OwnerPasswordString ?? string.Empty;
            security.PermitPrint = PdfDocumentPrintingPermissions.NotAllowed != PrintingPermissions;
            security.PermitFullQualityPrint = PdfDocumentPrintingPermissions.Allowed == PrintingPermissions;
            // PDFsharp has no switch for the accessibility-only bit, so Accessibility denies extraction.
            security.PermitExtractContent = PdfDocumentDataExtractionPermissions.Allowed == DataExtractionPermissions;
            security.PermitAssembleDocument = PdfDocumentModificationPermissions.NotAllowed != ModificationPermissions;
            security.PermitModifyDocument = PdfDocumentModificationPermissions.Allowed == ModificationPermissions;
            security.PermitFormsFill = PdfDocumentInteractivityPermissions.NotAllowed != InteractivityPermissions;
            security.PermitAnnotations = PdfDocumentInteractivityPermissions.Allowed == InteractivityPermissions;
            switch (Algorithm)
            {
                case PdfEncryptionAlgorithm.ARC4:
                    document.SecurityHandler.SetEncryptionToV2With128Bits();
                    break;
                case PdfEncryptionAlgorithm.AES128:
                    document.SecurityHandler.SetEncryptionToV4UsingAES();
                    break;
                default:
                    document.SecurityHandler.SetEncryptionToV5();
                    break;
            }
        }
    }
}

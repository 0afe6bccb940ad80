// Stands in for DevExpress.Pdf.PdfDocumentProcessor (DevExpress Office File API): load, create, merge, split, delete
// pages, open with passwords, save with encryption. The work is done by PDFsharp.
using System;
using System.IO;
using PdfSharp.Pdf.IO;
using SharpDocument = PdfSharp.Pdf.PdfDocument;

namespace DevExpress.Pdf
{
    public class PdfDocumentProcessor : IDisposable
    {
        public PdfDocument Document { get; private set; }

        /// <summary>How many times PasswordRequested is raised before loading gives up.</summary>
        public int PasswordAttemptsLimit { get; set; } = 1;

        public event EventHandler<PdfPasswordRequestedEventArgs> PasswordRequested;

        public void LoadDocument(string path)
        {
            byte[] bytes = File.ReadAllBytes(path);
            SharpDocument inner;
            try
            {
                inner = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Modify);
            }
            catch (PdfReaderException) when (IsEncrypted(bytes))
            {
                // An empty user password opens the document without asking; else one password per request, up to
                // the limit. A user password (not the owner's) opens it for reading only: its pages are copied into
                // a new document, as DevExpress lets such a document be saved.
                inner = Open(bytes, string.Empty, false);
                for (int request = 1; null == inner && request <= PasswordAttemptsLimit && null != PasswordRequested; request++)
                {
                    var e = new PdfPasswordRequestedEventArgs(request);
                    PasswordRequested(this, e);
                    inner = Open(bytes, e.PasswordString ?? string.Empty, true);
                }
                if (null == inner)
                    throw new PdfIncorrectPasswordException();
            }
            Document = new PdfDocument(inner);
        }

        private static bool IsEncrypted(byte[] bytes)
        {
            return System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(bytes).Contains("/Encrypt");
        }

        private static SharpDocument Open(byte[] bytes, string password, bool asOwner)
        {
            if (asOwner)
            {
                try
                {
                    var document = PdfReader.Open(new MemoryStream(bytes), password, PdfDocumentOpenMode.Modify);
                    document.SecurityHandler.SetEncryptionToNoneAndResetPasswords();
                    return document;
                }
                catch (PdfReaderException) { }
            }
            SharpDocument import;
            try
            {
                import = PdfReader.Open(new MemoryStream(bytes), password, PdfDocumentOpenMode.Import);
            }
            catch (PdfReaderException)
            {
                return null;
            }
            var copy = new SharpDocument();
            foreach (var page in import.Pages)
                copy.AddPage(page);
            copy.Info.Elements.SetString("/Producer", import.Info.Elements.GetString("/Producer"));
            return copy;
        }

        /// <summary>Starts a new document without pages; it is written when SaveDocument is called.</summary>
        public void CreateEmptyDocument(string path)
        {
            Document = new PdfDocument(new SharpDocument());
        }

        public void SaveDocument(string path)
        {
            SaveDocument(path, null);
        }

        public void SaveDocument(string path, PdfSaveOptions options)
        {
            byte[] bytes = Document.ToBytes();
            PdfEncryptionOptions encryption = options?.EncryptionOptions;
            if (encryption != null)
            {
                var copy = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Modify);
                encryption.ApplyTo(copy);
                using (var stream = new MemoryStream())
                {
                    copy.Save(stream, false);
                    bytes = stream.ToArray();
                }
            }
            File.WriteAllBytes(path, bytes);
        }

        /// <summary>Removes the page with the given 1-based number.</summary>
        public void DeletePage(int pageNumber)
        {
            Document.Pages.RemoveAt(pageNumber - 1);
        }

        public PdfPage AddNewPage(PdfRectangle mediaBox)
        {
            return Document.AddNewPage(mediaBox);
        }

        public PdfGraphics CreateGraphics()
        {
            return new PdfGraphics();
        }

        public PdfFormData GetFormData()
        {
            return PdfFormData.Read(Document);
        }

        public void Dispose()
        {
            Document = null;
        }
    }
}

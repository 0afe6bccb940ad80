/*
 * Loads a PDF through the DevExpress processor, offering the caller's passwords in order, and
 * records the last one offered. It also flags files whose producer begins with "OmniPage OCR" as
 * needing normalization.
 */
using System;
using DevExpress.Pdf;

namespace EvlaNia.PdfLib
{
  public class PdfInfo : PdfDocumentProcessor
  {
    private string m_Password;
    private string[] m_Passwords;

    public string Password { get; private set; }
    public bool MustBeNormalized { get; private set; }

    public static int PageCount(string pdfFileName, string[] passwords = null)
    {
      using (var pdf = new PdfInfo())
      {
        pdf.LoadDocument(pdfFileName, passwords);
        return pdf.Document.Pages.Count;
      }
    }

    public void LoadDocument(string fileName, string[] passwords = null)
    {
      m_Password = string.Empty;
      m_Passwords = passwords ?? new string[0];
      try
      {
        PasswordRequested += Pdf_PasswordRequested;
        // Allows one attempt per password, so with no passwords the limit is zero.
        PasswordAttemptsLimit = m_Passwords.Length;
        base.LoadDocument(fileName);
        Password = m_Password;
        var producer = Document.Producer;
        MustBeNormalized = null != producer && producer.StartsWith("OmniPage OCR", StringComparison.CurrentCultureIgnoreCase);
      }
      finally
      {
        // The handler is detached in finally so repeated loads don't stack handlers.
        PasswordRequested -= Pdf_PasswordRequested;
      }
    }

    private void Pdf_PasswordRequested(object sender, PdfPasswordRequestedEventArgs e)
    {
      // PasswordRequestsCount starts at 1, so the first request gets index 0.
      m_Password = e.PasswordString = 0 == m_Passwords.Length ? "" : m_Passwords[e.PasswordRequestsCount - 1];
    }
  }
}

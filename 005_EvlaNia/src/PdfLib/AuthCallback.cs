/*
 * Feeds passwords to the PDF core library in order. Each AuthDoc call for a document using the
 * Standard security handler uses the next listed password, and NoMorePassword reports when the
 * list is used up.
 */
using PDFXCoreAPI;

namespace EvlaNia.PdfLib
{
	public class AuthCallback : IPXC_DocAuthCallback
	{
		private readonly string[] m_Passwords;
		private int m_PasswordIndex;
		private readonly uint m_StandardAtom;

		public string Password { get; private set; }
		public bool TriedPassword { get; private set; }


		public AuthCallback(IPXC_Inst pdfCore, string[] passwords)
		{
			m_Passwords = passwords ?? new string[0];
			IPXS_Inst pdfSubs = (IPXS_Inst)pdfCore.GetExtension("PXS");
			m_StandardAtom = pdfSubs.StrToAtom("Standard");
		}

		public bool NoMorePassword { get { return m_PasswordIndex >= m_Passwords.Length; } }

		public void AuthDoc(IPXC_Document document, uint flags)
		{
			uint securityHandlerType = document.GetSecurityHandlerType(false);
			// Documents with any other security handler are left alone, so Password and
			// TriedPassword keep their earlier values.
			if (m_StandardAtom == securityHandlerType)
			{
				TriedPassword = true;
				Password = m_Passwords[m_PasswordIndex++];
				document.AuthorizeWithPassword(Password);
			}
		}
	}
}

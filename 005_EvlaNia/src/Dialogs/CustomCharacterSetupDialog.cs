/*
 * Lets the user enter a single custom character and refuses it when its lowercase form already
 * starts an entry of the given list. The caller reads CustomCharacter after OK. When an existing
 * character is passed in for editing, the user may keep that same character.
 */
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.Dialogs
{
	public partial class CustomCharacterSetupDialog : XtraForm
	{
		readonly AppSettings m_AppSettings;
		readonly char m_InitialCharacter;
		readonly string[] m_CharactersList;

		public string CustomCharacter => txtCharacter.Text;

		public CustomCharacterSetupDialog(AppSettings appSettings, string[] charactersList, string customCharacter = null)
		{
			InitializeComponent();
			Opacity = 0.0;
			m_AppSettings = appSettings;

			m_CharactersList = charactersList;
			if (customCharacter != null)
			{
				// Stored in lowercase so that the duplicate test can let the edited entry keep its
				// own character.
				m_InitialCharacter = char.ToLower(customCharacter[0]);
				txtCharacter.Text = customCharacter;
			}
		}

		private void CustomCharacterSetupDialog_Load(object sender, System.EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings(Name));
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// btnOK also has DialogResult.OK, which would close the dialog; resetting to None
			// keeps it open when a check fails.
			DialogResult = DialogResult.None;
			try
			{
				var text = txtCharacter.Text;
				// Empty and multi-character input get separate messages; each throw lands in the
				// catch below, which shows the message and leaves the dialog open.
				if (0 == text.Length)
				{
					throw new System.Exception("Please enter a character.");
				}
				if (1 != text.Length)
				{
					throw new System.Exception("Please enter one single character.");
				}

				var newCharacter = char.ToLower(txtCharacter.Text[0]);
				// Compares against each entry's first character, ignoring case; e.g. with initial
				// 'a' and list {"A","b"}, typing "A" passes but "B" is rejected.
				if (m_CharactersList.Any(ch => (newCharacter == char.ToLower(ch[0])) && (newCharacter != m_InitialCharacter)))
				{
					throw new System.Exception("This character is already in the list.");
				}

				DialogResult = DialogResult.OK;
			}
			catch (System.Exception exception)
			{
				XtraMessageBox.Show(this, exception.Message, Text);
			}
		}
	}
}

using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;

namespace EvlaNia.Dialogs
{
	/// <summary>
	/// Edits a custom character mask in place: the letter and digit classes it lets pass and its
	/// list of further characters (each added or changed through CustomCharacterSetupDialog).
	/// </summary>
	public class CustomCharacterMaskSetupDialog : XtraForm
	{
		private readonly AppSettings m_AppSettings;
		private readonly CustomCharacterMask m_Mask;
		private readonly ListBoxControl lstCharacters;

		public CustomCharacterMaskSetupDialog(AppSettings appSettings, CustomCharacterMask mask)
		{
			m_AppSettings = appSettings;
			m_Mask = mask;
			var chkUppercase = new CheckEdit { Location = new Point(12, 12), Size = new Size(200, 19), Name = "chkUppercase", Text = "Uppercase letters", Checked = mask.UppercaseLetters };
			chkUppercase.CheckedChanged += (sender, e) => m_Mask.UppercaseLetters = chkUppercase.Checked;
			var chkLowercase = new CheckEdit { Location = new Point(12, 37), Size = new Size(200, 19), Name = "chkLowercase", Text = "Lowercase letters", Checked = mask.LowercaseLetters };
			chkLowercase.CheckedChanged += (sender, e) => m_Mask.LowercaseLetters = chkLowercase.Checked;
			var chkDigits = new CheckEdit { Location = new Point(12, 62), Size = new Size(200, 19), Name = "chkDigits", Text = "Digits", Checked = mask.Digits };
			chkDigits.CheckedChanged += (sender, e) => m_Mask.Digits = chkDigits.Checked;
			lstCharacters = new ListBoxControl { Location = new Point(12, 92), Size = new Size(200, 140), Name = "lstCharacters" };
			lstCharacters.Items.AddRange(mask.Characters);
			var btnAdd = new SimpleButton { Location = new Point(218, 92), Size = new Size(75, 23), Text = "Add" };
			btnAdd.Click += (sender, e) => EditCharacter(-1);
			var btnEdit = new SimpleButton { Location = new Point(218, 121), Size = new Size(75, 23), Text = "Edit" };
			btnEdit.Click += (sender, e) => { if (0 <= lstCharacters.SelectedIndex) EditCharacter(lstCharacters.SelectedIndex); };
			var btnRemove = new SimpleButton { Location = new Point(218, 150), Size = new Size(75, 23), Text = "Remove" };
			btnRemove.Click += (sender, e) =>
			{
				if (0 <= lstCharacters.SelectedIndex)
				{
					lstCharacters.Items.RemoveAt(lstCharacters.SelectedIndex);
					Store();
				}
			};
			var btnOK = new SimpleButton { DialogResult = DialogResult.OK, Location = new Point(137, 244), Size = new Size(75, 23), Text = "OK" };
			var btnCancel = new SimpleButton { DialogResult = DialogResult.Cancel, Location = new Point(218, 244), Size = new Size(75, 23), Text = "Cancel" };
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(305, 279);
			Controls.AddRange(new Control[] { chkUppercase, chkLowercase, chkDigits, lstCharacters, btnAdd, btnEdit, btnRemove, btnOK, btnCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			IconOptions.ShowIcon = false;
			MaximizeBox = MinimizeBox = false;
			Name = "CustomCharacterMaskSetupDialog";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Custom Characters";
			Load += (sender, e) => this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None);
		}

		/// <summary>
		/// Adds a character (index -1) or changes the one at index.
		/// </summary>
		private void EditCharacter(int index)
		{
			using (var dialog = new CustomCharacterSetupDialog(m_AppSettings, m_Mask.Characters, 0 > index ? null : m_Mask.Characters[index]))
			{
				if (DialogResult.OK != dialog.ShowDialog(this))
					return;
				if (0 > index)
					lstCharacters.Items.Add(dialog.CustomCharacter);
				else
					lstCharacters.Items[index] = dialog.CustomCharacter;
				Store();
			}
		}

		private void Store()
		{
			m_Mask.Characters = lstCharacters.Items.Cast<object>().Select(item => item.ToString()).ToArray();
		}
	}
}

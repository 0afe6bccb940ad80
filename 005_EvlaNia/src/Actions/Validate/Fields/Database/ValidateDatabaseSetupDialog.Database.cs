/*
 * Drives the database side of a validation setup dialog. Choosing a database type relabels the
 * connection fields and shows or hides them, fills the database-name list and adds or removes the
 * Fuzzy search method. Editing any connection field calls Disconnect, so a stale connection is not
 * kept. Picking a table loads query fields into the lookup list and map fields into three
 * description lists, then reapplies the field mapping. Other handlers enable dependent options,
 * open sub-dialogs, save the splitter position and manage the masked password through m_Password.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Database.MetaServer;
using RaltaVik.Database.Odbc;

namespace EvlaNia.Actions.Validate.Fields.Database
{
	public partial class ValidateDatabaseSetupDialog : XtraForm
	{
		#region Operations

		/// <summary>
		/// Rebuilds the connection panel for the current DbType and does nothing when none is
		/// chosen. It disconnects first, so a connection opened with the old type's settings is not
		/// reused.
		/// </summary>
		private void RefreshDatabases()
		{
			// no database type?
			if (DbType == null)
				return;

			// disconnect first
			Disconnect();

			lstDbName.Properties.Items.Clear();

			// determine which data sources allow user input for the database name
			bool inputDbNameSupported = lstDbType.SelectedItem is MetaServerDb || lstDbType.SelectedItem is OdbcDb;

			// Button 2 is the data-source configuration button handled in
			// lstDbName_Properties_ButtonClick.
			lstDbName.Properties.Buttons[2].Enabled = inputDbNameSupported;

			// only modify the server/database names if neither are visible, or if neither supports text input by the user
			if (!txtExtra.Visible || string.IsNullOrEmpty(DbType.ExtraLabel))
			{
				txtServer.Text = lstDbName.Text = txtUserName.Text = txtPassword.Text = txtExtra.Text = string.Empty;
			}

			// other controls
			lblServer.Text = DbType.ServerLabel.TrimEnd(':') + ":";
			lblDbName.Text = DbType.DatabaseLabel.TrimEnd(':') + ":";
			lblUserName.Text = DbType.UserNameLabel.TrimEnd(':') + ":";
			lblPassword.Text = DbType.PasswordLabel.TrimEnd(':') + ":";
			lblExtra.Text = DbType.ExtraLabel.TrimEnd(':') + ":";
			lblTable.Text = DbType.TableLabel.TrimEnd(':') + ":";

			// An empty label from the type means the field does not apply, so the label and its
			// editor are hidden and disabled together.
			foreach (var control in new Control[] { lblServer, txtServer })
				control.Visible = control.Enabled = !String.IsNullOrEmpty(DbType.ServerLabel);

			foreach (var control in new Control[] { lblDbName, lstDbName })
				control.Visible = control.Enabled = !String.IsNullOrEmpty(DbType.DatabaseLabel);

			var toolTipItem = new ToolTipItem() { Text = DbType.DatabaseToolTip };

			tipDbName.SuperTip = new SuperToolTip();
			tipDbName.SuperTip.Items.Add(toolTipItem);
			// The hint icon shows only when the type supplies tooltip text.
			tipDbName.Visible = !String.IsNullOrEmpty(toolTipItem.Text);

			foreach (var control in new Control[] { lblUserName, txtUserName })
				control.Visible = control.Enabled = !String.IsNullOrEmpty(DbType.UserNameLabel);

			foreach (var control in new Control[] { lblPassword, txtPassword })
				control.Visible = control.Enabled = !String.IsNullOrEmpty(DbType.PasswordLabel);

			foreach (var control in new Control[] { lblExtra, txtExtra })
				control.Visible = control.Enabled = !String.IsNullOrEmpty(DbType.ExtraLabel);

			// try to get database names
			string[] names = DbType.GetDatabaseNames(m_ServerInfo.Url, true);

			// no database names? allow user input
			if (names == null)
			{
				lstDbName.Properties.TextEditStyle = TextEditStyles.Standard;
				lstDbName.Properties.Items.Clear();

				foreach (EditorButton button in lstDbName.Properties.Buttons)
					button.Visible = button.Enabled = false;
			}
			else
			{
				lstDbName.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
				lstDbName.Properties.Items.AddRange(names);

				foreach (EditorButton button in lstDbName.Properties.Buttons)
					button.Visible = button.Enabled = true;
			}

			// Items 0 and 1 are always present and index 2 is "Fuzzy", offered only for
			// MetaServerDb. The count checks keep it from being added twice or removed when
			// absent.
			if (this.lstDbType.SelectedItem is MetaServerDb)
			{
				if (2 == this.lstSearchMethod.Properties.Items.Count)
				{
					this.lstSearchMethod.Properties.Items.Add("Fuzzy");
				}
			}
			else
			{
				if (3 == this.lstSearchMethod.Properties.Items.Count)
				{
					// A selected Fuzzy is moved to index 0 before removal, so the selection never
					// points at a removed item.
					if (2 == this.lstSearchMethod.SelectedIndex)
					{
						this.lstSearchMethod.SelectedIndex = 0;
					}
					this.lstSearchMethod.Properties.Items.RemoveAt(2);
				}
			}
		}

		/// <summary>
		/// Uses the same count guard as RefreshDatabases, so calling it repeatedly adds Fuzzy at
		/// most once.
		/// </summary>
		private void AddFuzzy()
		{
			if (2 == this.lstSearchMethod.Properties.Items.Count)
			{
				this.lstSearchMethod.Properties.Items.Add("Fuzzy");
			}
		}

		private void txtServer_EditValueChanged(object sender, EventArgs e)
		{
            // enable the connect button if the database name isn't visible, or if it's non-empty
            btnConnect.Enabled = !lstDbName.Visible || 0 < DbName.Length;

			Disconnect();
		}

		private void lstDbName_EditValueChanged(object sender, EventArgs e)
		{
            // enable the connect button if the database name isn't visible, or if it's non-empty
            btnConnect.Enabled = !lstDbName.Visible || 0 < DbName.Length;

			Disconnect();
		}

		private void lstDbName_SelectedIndexChanged(object sender, EventArgs e)
		{
            // enable the connect button if the database name isn't visible, or if it's non-empty
            btnConnect.Enabled = !lstDbName.Visible || 0 < DbName.Length;

			Disconnect();
		}

		private void lstDbName_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// Index 1 reloads the name list and index 2 edits per-field data sources. The mapping
			// is copied back only on OK, so Cancel keeps the earlier mapping.
			switch (e.Button.Index)
			{
				// refresh?
				case 1:
					RefreshDatabases();
					break;

				// configure data source
				case 2:
					var settings = new DataSourceSettings() { DbNameByFieldId = m_DbNameByFieldId, };
					using (var dialog = new DataSourceSetupDialog(m_AppSettings, settings, m_Fields))
						if (DialogResult.OK == dialog.ShowDialog())
							m_DbNameByFieldId = settings.DbNameByFieldId;
					break;
			}
		}

		private void lstTable_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The lists are cleared first so fields from the previously selected table do not mix
			// with the new ones.
			lstLookupField.Properties.Items.Clear();

			foreach (var list in new[] { lstDescription1, lstDescription2, lstDescription3 })
				list.Properties.Items.Clear();

			// was table list cleared?
			if (lstTable.SelectedItem == null)
			{
				lstLookupField.SelectedItem = null;

				foreach (var list in new[] { lstDescription1, lstDescription2, lstDescription3 })
					list.SelectedItem = null;
			}
			else
			{
				try
				{
					// Both arrays start empty, so a null Table or a failed load leaves empty field
					// sets rather than the old table's fields.
					m_DbQueryFields = m_DbMapFields = new DbField[0];
					if (Table != null)
					{
						m_DbQueryFields = m_Db.GetQueryFields(Table);
						m_DbMapFields = m_Db.GetMapFields(Table);
					}

					// The filter-table button needs query fields, because FilterTableSetupDialog
					// receives m_DbQueryFields.
					lstTable.Properties.Buttons[1].Enabled = (m_DbQueryFields != null);

					// preload not supported?
					if (!chkPreload.Enabled)
						chkPreload.Checked = false;

					RefreshFields(lstLookupField, m_DbQueryFields);

					foreach (var list in new[] { lstDescription1, lstDescription2, lstDescription3 })
					{
						// A nameless first entry in each description list lets the user choose no
						// description.
						list.Properties.Items.Add(new DbField(string.Empty));
						RefreshFields(list, m_DbMapFields);
					}
				}
				catch (Exception ex)
				{
					XtraMessageBox.Show(this, ex.Message, Text);
				}
			}

			// select the output fields if possible
			try
			{
				UpdateFieldMapping();
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(this, ex.Message, Text);
			}
		}

		/// <summary>
		/// Adds the fields, then keeps the user's current text if some field name matches it
		/// ignoring case. For example, text "custid" selects field "CustID". The first match wins,
		/// and with no match the text is cleared.
		/// </summary>
		private static void RefreshFields(ComboBoxEdit list, DbField[] fields)
		{
			list.Properties.Items.AddRange(fields);

			foreach (var field in list.Properties.Items.Cast<DbField>().Where(field => string.Compare(field.Name, list.Text, StringComparison.CurrentCultureIgnoreCase) == 0))
			{
				list.SelectedItem = field;
				return;
			}

			list.Text = string.Empty;
		}

		private void lstTable_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// filter table setup?
			if (e.Button.Index == 1)
			{
				using (var dialog = new FilterTableSetupDialog(m_AppSettings, m_FilterTable,
					m_ServerInfo, m_SetupStart, m_Fields, m_DbQueryFields))
				{
					dialog.ShowDialog();
				}
			}
		}

		private void txtUserName_EditValueChanged(object sender, EventArgs e)
		{
			Disconnect();
		}

		private void txtPassword_EditValueChanged(object sender, EventArgs e)
		{
			Disconnect();
		}

		private void txtExtra_EditValueChanged(object sender, EventArgs e)
		{
			Disconnect();
		}

		private void splitSettings_SplitterMoved(object sender, EventArgs e)
		{
			// The position is written and serialized on every move, so it persists even if the
			// dialog is cancelled.
			m_AppSettings.WindowSettings("SharedValidateSetup").Write("SplitterSettings", splitSettings.SplitterPosition);
			m_AppSettings.Serialize();
		}

		private void chkAlwaysCheck_CheckedChanged(object sender, EventArgs e)
		{
			// When always-check is on, the conditional checks do not apply and are disabled.
			foreach (Control control in new Control[] { chkCheckIfConfidence, panelIfConfidence, chkCheckIfBlank, chkCheckIfNotBlank })
				control.Enabled = !chkAlwaysCheck.Checked;
		}

		private void chkCheckIfConfidence_CheckedChanged(object sender, EventArgs e)
		{
			foreach (Control control in new Control[] { txtIfConfidence, lblIfConfidence })
				control.Enabled = chkCheckIfConfidence.Checked;
		}

		private void txtPassword_Properties_ButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			// Pressing the button shows the password in clear text. Releasing the mouse masks it
			// again with '#'.
			txtPassword.Properties.PasswordChar = '\0';
		}

		private void txtPassword_Properties_MouseUp(object sender, MouseEventArgs e)
		{
			txtPassword.Properties.PasswordChar = '#';
		}

		private void txtPassword_EditValueChanging(object sender, ChangingEventArgs e)
		{
			// While button 1 is hidden, the field shows the stored password held in m_Password.
			// Backspace or Delete on it clears the whole field instead of editing the hidden
			// value. A one-character result, such as typing over a selection, is kept.
			if (!txtPassword.Properties.Buttons[1].Visible)
			{
				// does user press backspace or delete when viewing masked password?
				if (!string.IsNullOrEmpty(m_Password) && (string)e.OldValue == m_Password && ((string)e.NewValue).Length != 1)
					e.NewValue = string.Empty;

				// The first real change reveals button 1 before setting Text. The nested change
				// event then skips this block, and m_Password is cleared so the stored value no
				// longer applies.
				if (m_Password != (string)e.NewValue)
				{
					txtPassword.Properties.Buttons[1].Visible = true;
					txtPassword.Text = (string)e.NewValue;
					m_Password = "";
				}
			}
		}

		private void chkDuplicateField_CheckedChanged(object sender, EventArgs e)
		{
			lstDuplicateField.Enabled = chkDuplicateField.Checked;
		}

		private void lstDuplicateField_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button.Index == 1)
			{
				new DuplicateFieldSetupDialog(m_AppSettings, m_DuplicateFieldSettings).ShowDialog();
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			// Opens this dialog's help page through the shell.
			Process.Start("https://www.help-portal.example/metaserver/help/validate/040-020");
		}

		private void ValidateDatabaseSetupDialog_SizeChanged(object sender, EventArgs e)
		{
			// Keeps the preview image and tab control as tall as the split container, with the
			// image 2 pixels narrower than the left panel.
			imgPage.Height = tabSettings.Height = splitSettings.Height;
			imgPage.Width = splitSettings.Panel1.Width - 2;
		}
		#endregion

		private void lstSearchMethod_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 2 is Fuzzy, which turns off multiple-hit checking, forces a match to be
			// required and locks both choices. It also enables the fuzzy-confidence settings.
			this.chkCheckMultipleHits.Enabled = this.chkDbMatchRequired.Enabled = (2 != this.lstSearchMethod.SelectedIndex);
			this.chkShowFuzzyConfidence.Enabled = panelFuzzyConfidence.Enabled = (2 == this.lstSearchMethod.SelectedIndex);

			if (2 == this.lstSearchMethod.SelectedIndex )
			{
				this.chkCheckMultipleHits.Checked = false;
				this.chkDbMatchRequired.Checked = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}
	}
}

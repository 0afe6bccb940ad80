/*
 * Event handlers and helpers for the database validation setup dialog. They cover clipboard copy
 * and paste of full settings, connection-only settings or an image zone, and debounced page
 * navigation. Other handlers enable or disable controls from checkboxes and list choices, connect
 * to a database, and build the field-to-column mapping tree. Connect always calls Disconnect
 * first, and only on success re-enables the table, confirm, mapping and OK controls that
 * Disconnect turns off. UpdateFieldMapping rebuilds the mapping tree from m_Fields, m_DbMapFields
 * and m_FieldMapping and is rerun when the selected field changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Database;
using RaltaVik.Database.MetaServer;
using RaltaVik.Database.SqlMetaServer;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.ExportToDatabase;
using EvlaNia.Controls;
using EvlaNia.Dialogs;
using EvlaNia.DebugInfo;
using EvlaNia.MetaServer;
using EvlaNia.OcrLib;
using EvlaNia.TextType;

namespace EvlaNia.Actions.Validate.Fields.Database
{
	public partial class ValidateDatabaseSetupDialog : XtraForm
    {
        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is offered only when the clipboard holds one of the three types that
            // mnuPaste_ItemClick knows how to display.
            mnuPaste.Enabled = null != ClipBoard.FromClipboard<ValidateDatabase>() || null != ClipBoard.FromClipboard<DatabaseConnectionSettings>() || null != ClipBoard.FromClipboard<ImageSelection>();
        }

        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Save writes the dialog's current values into the object returned by DeepCopy, and
            // that object is what goes to the clipboard.
            var settings = m_Settings.DeepCopy();
            try
            {
                // Copying needs a selected table, so without one the Database tab is shown and
                // focus moves to the table list.
                if (null == Table)
                {
                    tabSettings.SelectedTabPage = tabDatabase;
                    lstTable.Focus();
                    XtraMessageBox.Show(this, "Please select a table.", Text);
                }
                else
                {
                    Save(settings);
                    ClipBoard.ToClipboard(settings);
                }
            }
            catch
            {
                // Any exception from Save or the clipboard ends up here with one generic message.
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        private void mnuCopyZone_ItemClick(object sender, ItemClickEventArgs e)
        {
			try
            {
                // The current zone is copied on its own, with no table check.
                ClipBoard.ToClipboard(ImageSelection);
			}
			catch
			{
				XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
			}
		}

        private void mnuCopyDb_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This follows the same steps as mnuCopy, but only settings.Db, wrapped in
            // DatabaseConnectionSettings, is put on the clipboard.
            var settings = m_Settings.DeepCopy();
            try
            {
                if (null == Table)
                {
                    tabSettings.SelectedTabPage = tabDatabase;
                    lstTable.Focus();
                    XtraMessageBox.Show(this, "Please select a table.", Text);
                }
                else
                {
                    Save(settings);
                    ClipBoard.ToClipboard(new DatabaseConnectionSettings(settings.Db));
                }
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Types are tried from most to least complete: full settings, then connection
            // settings, then a zone, and only the first one found is applied. Full settings and
            // zones also redraw the current page through SetPage(m_PageIndex, true), while
            // connection settings don't.
            ValidateDatabase settings = ClipBoard.FromClipboard<ValidateDatabase>();
            if (null != settings)
            {
                Display(settings);
                SetPage(m_PageIndex, true);
            }
            else
            {
                DatabaseConnectionSettings dbSettings = ClipBoard.FromClipboard<DatabaseConnectionSettings>();
                if (null != dbSettings)
                    Display(dbSettings);
                else
                {
                    ImageSelection zoneSettings = ClipBoard.FromClipboard<ImageSelection>();
                    if (null != zoneSettings)
                    {
                        Display(zoneSettings);
                        SetPage(m_PageIndex, true);
                    }
                }
            }
        }

        private void lstMru_MouseClick(object sender, MouseEventArgs e)
        {
            // The popup is closed and repainted before SelectDirectory runs, which may take time.
            lstMruContainer.HidePopup();
            Update();
            // MRU entries are tab-separated and the second part is passed on; with no selected
            // item, null is passed.
            SelectDirectory((lstMru.SelectedItem as string)?.Split('\t')[1]);
        }

        private void txtPage_EditValueChanged(object sender, EventArgs e)
        {
            // Restarting the timer on each edit means SetRulePage runs once, after typing pauses
            // for a full interval.
            timerPageChanged.Stop();
            timerPageChanged.Start();
        }

        private void timerPageChanged_Tick(object sender, EventArgs e)
        {
            timerPageChanged.Stop();
            SetRulePage();
        }

        private void SetRulePage()
        {
            try
            {
                // Positive numbers are 1-based and negative ones count back from the end. For
                // example, 3 gives index 2, -1 with 10 pages gives 9, and 0 stays 0. Any
                // conversion or SetPage failure falls back to the first page.
                int index = Convert.ToInt32(txtPage.Value);
                if (0 < index)
                    --index;
                else if (0 > index)
                    index = m_Browser.PageCount + index;
                SetPage(index, false);
            }
            catch
            {
                SetPage(0, false);
            }
        }

        private void lstField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The label defaults to the field's text, and the mapping is rebuilt so the newly
            // selected field is left out of it.
            txtLabel.Text = lstField.Text;
            UpdateFieldMapping();
        }

        private void lstView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Settings are locked while the third view (index 2) is selected.
            panelSettings.Enabled = !(2 == lstView.SelectedIndex);
            if (!btnSelectionType.Enabled)
                imgPage.ClearSelection();
        }

        private void lstZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list index is cast directly to ScaleMode, so the list order must follow the enum
            // order. Index 4 is the only choice that enables the font size controls.
            imgPage.ScaleMode = (ScaleMode)lstZoom.SelectedIndex;
            foreach (Control ctrl in new Control[] { txtFontSize, lblFontSizeUnit })
                ctrl.Enabled = 4 == lstZoom.SelectedIndex;
        }

        private void txtFontSize_EditValueChanged(object sender, EventArgs e)
        {
            imgPage.FontSize = Convert.ToInt32(txtFontSize.Value);
            if (ScaleMode.FontSize != imgPage.ScaleMode)
                imgPage.ScaleMode = (ScaleMode)lstZoom.SelectedIndex;
        }

        private void chkExtractText_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control ctrl in new Control[] { btnExtractText, btnTestExtractText, lblDefaultTool, lstDefaultTool })
                ctrl.Enabled = chkExtractText.Checked;
        }

        private void btnExtractText_Click(object sender, EventArgs e)
        {
            // The setup dialog works on m_ExtractTextSettings, and its result is not checked here.
            using (var dialog = new ExtractTextSetupDialog(m_AppSettings, m_ExtractTextSettings, m_ServerInfo))
                dialog.ShowDialog();
        }

        private void btnTestExtractText_Click(object sender, EventArgs e)
        {
        }

        private void chkDoubleEntry_CheckedChanged(object sender, EventArgs e)
        {
            lstDoubleEntryField.Enabled = chkDoubleEntry.Checked;
        }

        private void chkDbMatchRequired_CheckedChanged(object sender, EventArgs e)
        {
            // A text type can be chosen when the search method is index 2 or when a database match
            // is not required.
            foreach (Control ctrl in new Control[] { lblTextType, lstTextType })
                ctrl.Enabled = 2 == lstSearchMethod.SelectedIndex || !chkDbMatchRequired.Checked;
            RefreshUpdateDb();
        }

        private void RefreshUpdateDb()
        {
            // Updating the database is allowed only when the search method is not index 2, no
            // match is required, and the chosen DbType has the same ObjectTypeId as a
            // MetaServerDb.
            foreach (Control ctrl in new Control[] { tipUpdateDb, chkUpdateDb })
                ctrl.Enabled = 2 != lstSearchMethod.SelectedIndex && !chkDbMatchRequired.Checked && null != DbType && DbType.ObjectTypeId.Equals(new MetaServerDb().ObjectTypeId);
        }

        private void lstTextType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Button index 1 is the setup button, which is enabled only when the selected text
            // type has a setup.
            lstTextType.Properties.Buttons[1].Enabled = null != lstTextType.SelectedItem && ((ITextType)lstTextType.SelectedItem).HasSetup;
        }

        private void lstTextType_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (1 == e.Button.Index)
            {
                // The type is restored from m_TextTypesSettings and written back only when Setup
                // returns true, so a cancelled setup leaves the stored settings as they were.
                var textType = (ITextType)TextDeserializer.Deserialize(m_TextTypesSettings, (ITextType)lstTextType.SelectedItem);
                if (textType.Setup(m_AppSettings, m_ServerInfo, m_Fields, true))
                    TextSerializer.Serialize(m_TextTypesSettings, textType);
            }
        }

        private void chkBlacklist_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control ctrl in new Control[] { btnBlacklist })
                ctrl.Enabled = chkBlacklist.Checked;
        }

        private void btnBlacklist_Click(object sender, EventArgs e)
        {
            // The blacklist is offered every field except the one currently being validated.
            var fields = new List<Field>(m_Fields);
            var field = (Field)lstField.SelectedItem;
            if (null != field)
                fields.Remove(field);
            m_Blacklist.Setup(m_AppSettings, this, fields.ToArray());
        }

        private void chkLog_MouseUp(object sender, MouseEventArgs e)
        {
            // The warning appears only when this click leaves the log box checked.
            if (chkLog.Checked)
                XtraMessageBox.Show(this, Log.WarningMessage(m_ServerInfo, m_AppSettings.ModuleLabel), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            Connect();
        }

        private void Connect()
        {
            using (new WaitCursor(this))
            {
                // Only failures inside the try are reported here. Table loading runs afterwards,
                // and only when the flag is set.
                var connected = false;
                try
                {
                    Disconnect();
                    CheckConnectionSettings();
                    // The server string depends on DbType. MetaServerDb uses m_ServerInfo.Url,
                    // SqlMetaServerDb joins ServerUrl, m_ServerInfo.Url and "Setup" with newlines,
                    // and every other type uses ServerUrl. The log directory depends on chkLog.
                    m_Db = DbType.Connect(Log.DirectoryName(chkLog.Checked, m_AppSettings.ModuleLabel), DbType is MetaServerDb ? m_ServerInfo.Url : DbType is SqlMetaServerDb ? ServerUrl + "\n" + m_ServerInfo.Url + "\nSetup" : ServerUrl, new LicenseProxySettings(), DbName, UserName, Password, Extra, Timeout);
                    Cursor.Current = Cursors.WaitCursor;
                    connected = true;
                }
                catch (Exception exception)
                {
                    XtraMessageBox.Show(this, exception.Message, Text);
                }
                if (connected)
                {
                    lstTable.Properties.Items.Clear();
                    m_Tables = m_Db.GetTables(false);
                    lstTable.Properties.Items.AddRange(m_Tables);
                    // The previously chosen m_Table is reselected, then the handler is called
                    // directly so its dependent state is refreshed.
                    ExportToDatabaseSetupDialog.SelectTable(lstTable, m_Table);
                    lstTable_SelectedIndexChanged(null, null);
                    AcceptButton = btnOK;
                    foreach (Control ctrl in new Control[] { grpTableAndFields, chkConfirm, lstMapping, btnOK })
                        ctrl.Enabled = true;
                }
                else
                {
                    // After a failed connect, Cancel becomes the default button and OK stays
                    // disabled.
                    AcceptButton = btnCancel;
                    btnOK.Enabled = false;
                }
            }
        }

        private void UpdateFieldMapping()
        {
            try
            {
                lstMapping.Nodes.Clear();
                // With no field selected, Guid.Empty matches no field, so every field gets a
                // mapping row.
                Guid selectedFieldId = ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty;
                foreach (Field field in m_Fields)
                    if (field.Id != selectedFieldId)
                        lstMapping.AppendNode(new object[] { field, string.Empty }, -1);
                lstDbField.Items.Clear();
                foreach (TreeListNode node in lstMapping.Nodes)
                    node.SetValue(colDatabase, null);
                if (null != lstTable.SelectedItem)
                {
                    // Mapping choices exist only when a table is selected. The list starts with an
                    // empty DbField meaning no mapping, then the fuzzy confidence entry, then the
                    // table's fields.
                    lstDbField.Items.Add(new DbField(string.Empty));
                    lstDbField.Items.Add(DbConnection.LookupFuzzyConfidence);
                    foreach (var dbField in m_DbMapFields)
                        lstDbField.Items.Add(dbField);
                    // Each stored pair maps a field id to a database field id. The node for that
                    // field gets the first list entry whose Id matches without regard to case.
                    // Pairs for the selected field, or for columns missing from the list, leave
                    // the cell empty.
                    foreach (var kvp in m_FieldMapping)
                        foreach (TreeListNode node in lstMapping.Nodes)
                            if (kvp.Key.Equals(((Field)node.GetValue(colMetaServer)).Id))
                            {
                                foreach (DbField dbField in lstDbField.Items.Cast<DbField>().Where(dbField => string.Compare(kvp.Value, dbField.Id, StringComparison.CurrentCultureIgnoreCase) == 0))
                                {
                                    node.SetValue(colDatabase, dbField);
                                    break;
                                }
                            }
                }
            }
            catch (Exception exception)
            {
                XtraMessageBox.Show(this, exception.Message, Text);
            }
        }

        private void Disconnect()
        {
            // Enter defaults to Connect when it is available, otherwise to Cancel. Dependent
            // controls are disabled before m_Db, which is null before the first connection, is
            // disconnected.
            AcceptButton = btnConnect.Enabled ? btnConnect : btnCancel;
            foreach (Control ctrl in new Control[] { grpTableAndFields, chkConfirm, lstMapping, btnOK })
                ctrl.Enabled = false;
            m_Db?.Disconnect();
        }

        private void lstDbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new database type changes whether updating is allowed and which databases are
            // listed.
            RefreshUpdateDb();
            RefreshDatabases();
        }
    }
}

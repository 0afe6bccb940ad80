/*
 * A dialog that edits one database-validated field. `Display(ValidateDatabase)` copies a settings
 * object into the form's controls and into private fields, and `Save` later writes both back into
 * a settings object. The nested parts (image selection, duplicate-field, text-type, database and
 * filter settings) are held as deep copies while the dialog is open, and `Save` hands those copies
 * back. Image-selection state lives in two groups of toggle buttons. `Display` presses one button
 * per group, and the `SelectionType` and `Alignment` getters read it back. The field mapping comes
 * from the tree list's top-level rows, so the tree must be filled before `Save` runs.
 */
using DevExpress.XtraTreeList.Nodes;
using RaltaVik.Database;
using RaltaVik.Extensions;
using EvlaNia.Controls;
using EvlaNia.MetaServer;
using EvlaNia.TextType;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace EvlaNia.Actions.Validate.Fields.Database {
    public partial class ValidateDatabaseSetupDialog : DevExpress.XtraEditors.XtraForm {
        private readonly RaltaVik.AppSettings m_AppSettings;
        private readonly ValidateDatabase m_Settings;
        private readonly ServerInfo m_ServerInfo;
        private readonly TestFolderSettings m_TestFolder;
        private readonly DateTime m_SetupStart;
        private readonly string[] m_Passwords;
        private readonly int m_FitTypes;
        private readonly string m_PageSize;
        private readonly int m_JpegQuality;
        private readonly Field[] m_Fields;
        private readonly string m_Caption;
        private readonly FileBrowser m_Browser;
        /// <summary>
        /// Selection rectangle in centimetres. `Display` copies it from the stored image selection,
        /// and the `ImageSelection` getter passes this same object into the selection it builds.
        /// </summary>
        private System.Drawing.RectangleF m_SelectionCm;
        /// <summary>
        /// Size of the page image in centimetres, kept beside the selection so the two can be
        /// passed back together in `ImageSelection`.
        /// </summary>
        private System.Drawing.SizeF m_ImageSizeCm;
        /// <summary>
        /// Deep copy taken in `Display`. `Save` assigns this object itself to the settings, so
        /// later edits to it still reach the saved settings.
        /// </summary>
        private DuplicateFieldSettings m_DuplicateFieldSettings;
        /// <summary>
        /// Per-text-type settings keyed by type id, deep-copied in `Display` and handed back whole
        /// in `Save`.
        /// </summary>
        private IDictionary<Guid, byte[]> m_TextTypesSettings;
        /// <summary>
        /// `Save` stores this instance in the settings and then sets its `Enabled` flag from the
        /// checkbox, so the dialog's own object is changed too.
        /// </summary>
        private readonly BlacklistSettings m_Blacklist;
        /// <summary>
        /// Deep copy of the stored database settings. `Save` reuses this object as `settings.Db`
        /// and overwrites its editable members, so any member not written in `Save` keeps its
        /// copied value.
        /// </summary>
        private RaltaVik.Database.DatabaseSettings m_Database;
        /// <summary>
        /// Deep copy of the stored filter-table settings, carried through unchanged to `Save`.
        /// </summary>
        private FilterTableSettings m_FilterTable;
        /// <summary>
        /// Table name as stored in the settings. `Save` reads the table from `lstTable` through the
        /// `Table` property instead.
        /// </summary>
        private DbTableName m_Table;
        /// <summary>
        /// Has no control of its own. It is taken from the stored connection settings and written
        /// back as it is.
        /// </summary>
        private Guid m_DbNameByFieldId;
        private IDbConnector m_Db;
        /// <summary>
        /// Stored mapping, kept as a reference and not copied. `Save` does not return it; it builds
        /// a new dictionary from the tree list.
        /// </summary>
        private IDictionary<Guid, string> m_FieldMapping;
        private System.ComponentModel.IContainer components;
        private EvlaNia.Controls.VerticalLine verticalLine3;
        private DevExpress.XtraEditors.LabelControl grpZone;
        private DevExpress.XtraEditors.LabelControl grpPage;
        private EvlaNia.Controls.VerticalLine verticalLine2;
        private DevExpress.XtraEditors.SimpleButton btnPageGoTo;
        private DevExpress.XtraEditors.SimpleButton btnPageLast;
        private DevExpress.XtraEditors.SimpleButton btnPageNext;
        private DevExpress.XtraEditors.SimpleButton btnPagePrevious;
        private DevExpress.XtraEditors.LabelControl grpDocument;
        private DevExpress.XtraEditors.SimpleButton btnPageFirst;
        private EvlaNia.Controls.VerticalLine verticalLine1;
        private DevExpress.XtraEditors.SimpleButton btnDocumentNext;
        private DevExpress.XtraEditors.SimpleButton btnDocumentPrevious;
        private DevExpress.XtraEditors.DropDownButton btnSelectionType;
        private DevExpress.XtraEditors.DropDownButton btnLassoAlignment;
        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraEditors.PanelControl panelSetup;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private EvlaNia.Controls.ImageEditor imgPage;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.PopupMenu popupMenuSelectionType;
        private DevExpress.XtraBars.PopupMenu popupMenuLassoAlignment;
        private DevExpress.XtraBars.BarButtonItem btnSelectionTypeLasso;
        private DevExpress.XtraBars.BarButtonItem btnSelectionTypePage;
        private DevExpress.XtraBars.BarButtonItem btnSelectionTypeTop;
        private DevExpress.XtraBars.BarButtonItem btnSelectionTypeBottom;
        private DevExpress.XtraBars.BarButtonItem btnLassoTopLeft;
        private DevExpress.XtraBars.BarButtonItem btnLassoTopRight;
        private DevExpress.XtraBars.BarButtonItem btnLassoBottomLeft;
        private DevExpress.XtraBars.BarButtonItem btnLassoBottomRight;
        private DevExpress.XtraEditors.DropDownButton btnDirectory;
        private DevExpress.XtraBars.PopupControlContainer lstMruContainer;
        private DevExpress.XtraEditors.ListBoxControl lstMru;
        private DevExpress.XtraEditors.SimpleButton btnDocumentLast;
        private DevExpress.XtraEditors.SimpleButton btnDocumentFirst;
        private DevExpress.XtraEditors.LabelControl lblFile;
        private DevExpress.XtraEditors.ComboBoxEdit lstFile;
        private System.Windows.Forms.Timer timerPageChanged;
        private DevExpress.XtraEditors.SimpleButton btnDocumentGoTo;
        private DevExpress.XtraEditors.SplitContainerControl splitSettings;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.LabelControl lblFontSizeUnit;
        private DevExpress.XtraEditors.ComboBoxEdit lstZoom;
        private DevExpress.XtraEditors.LabelControl lblZoom;
        private DevExpress.XtraEditors.SpinEdit txtPage;
        private DevExpress.XtraEditors.SimpleButton btnTestExtractText;
        private DevExpress.XtraEditors.SimpleButton btnExtractText;
        private DevExpress.XtraEditors.SpinEdit txtFontSize;
        private DevExpress.XtraEditors.ComboBoxEdit lstCursor;
        private DevExpress.XtraEditors.LabelControl lblCursor;
        private DevExpress.XtraEditors.LabelControl lblView;
        private DevExpress.XtraEditors.CheckEdit chkAlwaysCheck;
        private DevExpress.XtraEditors.CheckEdit chkExtractText;
        private DevExpress.XtraEditors.ComboBoxEdit lstField;
        private DevExpress.XtraEditors.LabelControl lblField;
        private DevExpress.XtraBars.BarCheckItem btnSelectionTypeAuto;
        private DevExpress.XtraEditors.ComboBoxEdit lstView;
        private DevExpress.XtraEditors.LabelControl lblPage;
        private DevExpress.XtraEditors.LabelControl lblLabel;
        private DevExpress.XtraEditors.TextEdit txtLabel;
        private DevExpress.XtraEditors.CheckEdit chkUppercase;
        private DevExpress.XtraEditors.CheckEdit chkCheckIfBlank;
        private DevExpress.XtraEditors.CheckEdit chkRequired;
        private DevExpress.XtraEditors.GroupControl panelSettings;
        private DevExpress.XtraEditors.CheckEdit chkCheckIfNotBlank;
        private DevExpress.XtraEditors.CheckEdit chkDbMatchRequired;
        private DevExpress.XtraEditors.CheckEdit chkCheckMultipleHits;
        private DevExpress.XtraEditors.PictureEdit tipDbMatchRequired;
        private DevExpress.XtraTab.XtraTabControl tabSettings;
        private DevExpress.XtraTab.XtraTabPage tabField;
        private DevExpress.XtraTab.XtraTabPage tabDatabase;
        private DevExpress.XtraTab.XtraTabPage tabFieldMapping;
        private DevExpress.XtraEditors.ComboBoxEdit lstTextType;
        private DevExpress.XtraEditors.LabelControl lblTextType;
        private DevExpress.XtraEditors.LabelControl lblDbType;
        private DevExpress.XtraEditors.ComboBoxEdit lstDbType;
        private DevExpress.XtraEditors.ComboBoxEdit lstDbName;
        private DevExpress.XtraEditors.LabelControl lblDbName;
        private DevExpress.XtraEditors.SimpleButton btnConnect;
        private DevExpress.XtraEditors.SpinEdit txtTimeout;
        private DevExpress.XtraEditors.LabelControl lblSeconds;
        private DevExpress.XtraEditors.LabelControl lblTimeout;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.CheckEdit chkLog;
        private DevExpress.XtraEditors.CheckEdit chkConfirm;
        private DevExpress.XtraTreeList.TreeList lstMapping;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private DevExpress.XtraEditors.ComboBoxEdit lstDescription3;
        private DevExpress.XtraEditors.ComboBoxEdit lstDescription2;
        private DevExpress.XtraEditors.ComboBoxEdit lstDescription1;
        private DevExpress.XtraEditors.LabelControl lblDescriptions;
        private DevExpress.XtraEditors.ComboBoxEdit lstLookupField;
        private DevExpress.XtraEditors.LabelControl lblLookupField;
        private DevExpress.XtraEditors.ComboBoxEdit lstTable;
        private DevExpress.XtraEditors.LabelControl lblTable;
        private DevExpress.XtraEditors.CheckEdit chkHideDuplicates;
        private DevExpress.XtraEditors.CheckEdit chkPreload;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMetaServer;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDatabase;
        private DevExpress.XtraEditors.PictureEdit tipPreload;
        private DevExpress.XtraEditors.PictureEdit tipDbName;
        private DevExpress.XtraEditors.GroupControl grpTableAndFields;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox lstDbField;
        private DevExpress.XtraEditors.PictureEdit tipUpdateDb;
        private DevExpress.XtraEditors.CheckEdit chkUpdateDb;
        private DevExpress.XtraEditors.LabelControl lblExtra;
        private DevExpress.XtraEditors.LabelControl lblServer;
        private DevExpress.XtraEditors.TextEdit txtServer;
        private DevExpress.XtraEditors.TextEdit txtExtra;
        private DevExpress.XtraEditors.CheckEdit chkSearchAsYouType;
        private DevExpress.XtraBars.BarButtonItem mnuCopyDb;
        private DevExpress.XtraEditors.ComboBoxEdit lstDefaultTool;
        private DevExpress.XtraEditors.LabelControl lblDefaultTool;
        private DevExpress.XtraEditors.ComboBoxEdit txtPassword;
        private EvlaNia.Controls.HorizontalLine horizontalLine1;
        private EvlaNia.Controls.HorizontalLine horizontalLine2;
        private EvlaNia.Controls.HorizontalLine horizontalLine3;
        private DevExpress.XtraEditors.CheckEdit chkSticky;
        private DevExpress.XtraEditors.PictureEdit tipBlacklist;
        private DevExpress.XtraEditors.SimpleButton btnBlacklist;
        private DevExpress.XtraEditors.CheckEdit chkBlacklist;
        private DevExpress.XtraEditors.LabelControl lblSearchMethod;
        private DevExpress.XtraEditors.ComboBoxEdit lstSearchMethod;
        private DevExpress.XtraEditors.CheckEdit chkHideDecimals;
        private DevExpress.XtraEditors.ComboBoxEdit lstDoubleEntryField;
        private DevExpress.XtraEditors.CheckEdit chkDoubleEntry;
        private DevExpress.XtraEditors.ComboBoxEdit lstDuplicateField;
        private DevExpress.XtraEditors.CheckEdit chkDuplicateField;
        private DevExpress.XtraBars.BarButtonItem mnuCopyZone;
        private DevExpress.XtraEditors.PictureEdit tipDigitsAfterDecimal;
        private DevExpress.XtraEditors.LabelControl lblDigitsAfterDecimal;
        private DevExpress.XtraEditors.ComboBoxEdit lstDigitsAfterDecimal;
        private DevExpress.XtraEditors.PictureEdit tipHideDecimals;
        private DevExpress.XtraEditors.GroupControl panelIfConfidence;
        private DevExpress.XtraEditors.SpinEdit txtIfConfidence;
        private DevExpress.XtraEditors.LabelControl lblIfConfidence;
        private DevExpress.XtraEditors.CheckEdit chkCheckIfConfidence;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.CheckEdit chkShowFuzzyConfidence;
        private DevExpress.XtraEditors.GroupControl panelFuzzyConfidence;
        private DevExpress.XtraEditors.LabelControl lblMinimumConfidence;
        private DevExpress.XtraEditors.SpinEdit txtMinimumConfidence;
        private DevExpress.XtraEditors.LabelControl lblMinimumConfidence2;
        private DevExpress.XtraEditors.LabelControl lblLines;
        private DevExpress.XtraEditors.SpinEdit txtHitLines;
        private DevExpress.XtraEditors.LabelControl lblHitLines;
        private DevExpress.XtraEditors.PictureEdit tipMinimumConfidence;
        private DevExpress.XtraEditors.PictureEdit tipHitLines;
        private DevExpress.XtraEditors.PictureEdit tipCheckIfConfidence;
        private DevExpress.XtraEditors.PictureEdit tipNormalizeFuzzy;
        private DevExpress.XtraEditors.CheckEdit chkNormalizeFuzzy;

        /// <summary>
        /// Cast of the selected item. It is null when no database type is selected, so callers that
        /// read a member of it need a selection.
        /// </summary>
        private IDbType DbType => (IDbType)lstDbType.SelectedItem;
        private string ServerUrl => txtServer.Text.Trim();
        /// <summary>
        /// The connection properties below trim surrounding spaces, so a value that is only spaces
        /// becomes an empty string.
        /// </summary>
        private string DbName => lstDbName.Text.Trim();
        private string UserName => txtUserName.Text.Trim();
        private string Password => txtPassword.Text.Trim();
        private string Extra => txtExtra.Text.Trim();
        /// <summary>
        /// `Convert.ToInt32` on a decimal rounds to the nearest whole number, with ties going to
        /// the even one: 2.5 gives 2 and 3.5 gives 4. `Save` casts with `(int)` instead, which
        /// truncates.
        /// </summary>
        private int Timeout => Convert.ToInt32(txtTimeout.Value);
        /// <summary>
        /// Null when `lstTable` has no selection.
        /// </summary>
        private DbTableName Table => (DbTableName)lstTable.SelectedItem;

        /// <summary>
        /// Fills the form from stored settings. Only the description and field are set in every
        /// case. Every other control and copied field is filled only when the settings carry an
        /// image selection.
        /// </summary>
        private void Display(ValidateDatabase settings) {
            txtDescription.Text = settings.Description;
            // Reads the first entry of `FieldIds`, so the settings must hold at least one field
            // id.
            lstField.SelectTypeId(settings.FieldIds[0]);
            if (settings.ImageSelection != null) {
                Display(settings.ImageSelection);
                m_SelectionCm = settings.ImageSelection.SelectionCm.DeepCopy();
                m_ImageSizeCm = settings.ImageSelection.ImageSizeCm.DeepCopy();
                txtLabel.Text = settings.FieldLabel;
                // Enum values double as list indexes here and below: the items in `lstView`,
                // `lstZoom`, `lstCursor` and `lstSearchMethod` must be listed in the same order as
                // their enums' values. `Save` casts the index back the same way.
                lstView.SelectedIndex = (int)settings.View;
                txtPage.Value = settings.PageNumber;
                lstZoom.SelectedIndex = (int)settings.ZoomType;
                txtFontSize.Value = settings.FontSize;
                chkExtractText.Checked = settings.AllowExtractText;
                // The stored value and the list index run in opposite directions: a stored 0
                // selects index 1 and a stored 1 selects index 0. `Save` applies `1 - index`
                // again, so the value round-trips.
                lstDefaultTool.SelectedIndex = 1 - settings.DefaultTool;
                m_ExtractTextSettings = settings.ExtractTextSettings.DeepCopy();
                chkAlwaysCheck.Checked = settings.AlwaysCheck;
                chkDoubleEntry.Checked = settings.DoubleEntry;
                lstDoubleEntryField.SelectTypeId(settings.DoubleEntryFieldId);
                chkCheckMultipleHits.Checked = settings.CheckMultipleHits;
                chkDbMatchRequired.Checked = settings.DbMatchRequired;
                chkUpdateDb.Checked = settings.UpdateDb;
                chkRequired.Checked = settings.Required;
                chkBlacklist.Checked = settings.Blacklist.Enabled;
                chkCheckIfConfidence.Checked = settings.CheckIfConfidence;
                txtIfConfidence.Value = settings.Confidence;
                chkCheckIfBlank.Checked = settings.CheckIfBlank;
                chkCheckIfNotBlank.Checked = settings.CheckIfNotBlank;
                chkSticky.Checked = settings.Sticky;
                chkUppercase.Checked = settings.Uppercase;
                chkDuplicateField.Checked = settings.DuplicateField;
                lstDuplicateField.SelectTypeId(settings.DuplicateFieldFieldId);
                m_DuplicateFieldSettings = settings.DuplicateFieldSettings.DeepCopy();
                m_TextTypesSettings = settings.TextTypesSettings.DeepCopy();
                lstTextType.SelectTypeId(settings.TextTypeId);
                lstCursor.SelectedIndex = (int)settings.CursorInfo;
                // Kept as a copy so that edits made in the dialog do not touch the caller's
                // settings until `Save` hands the copy back.
                m_Database = settings.Db.DeepCopy();
                lstDbType.SelectTypeId(settings.Db.DbTypeId);
                txtServer.Text = settings.Db.ServerUrl;
                lstDbName.Text = settings.Db.DbName;
                m_DbNameByFieldId = settings.Db.DbNameByFieldId;
                txtUserName.Text = settings.Db.UserName;
                m_Password = settings.Db.Password;
                txtPassword.Text = settings.Db.Password;
                txtExtra.Text = settings.Db.Extra;
                txtTimeout.Value = settings.Db.TimeoutSeconds;
                chkLog.Checked = settings.Db.Log;
                m_Table = settings.Db.Table;
                m_FilterTable = settings.Db.FilterTable.DeepCopy();
                lstLookupField.Text = settings.Db.LookupField;
                // Fills exactly three boxes. Missing descriptions become empty text: with one
                // stored description, box 1 shows it and boxes 2 and 3 are cleared. Any
                // descriptions beyond three are not shown.
                var descriptionControls = new[] { lstDescription1, lstDescription2, lstDescription3 };
                for (var index = 0; index < descriptionControls.Length; index++)
                    descriptionControls[index].Text = index < settings.LookupDescriptions.Length ? settings.LookupDescriptions[index] : string.Empty;
                chkHideDuplicates.Checked = settings.HideDuplicates;
                lstSearchMethod.SelectedIndex = (int)settings.SearchSettings.SearchMethod;
                chkShowFuzzyConfidence.Checked = settings.SearchSettings.ShowFuzzy;
                txtMinimumConfidence.Value = settings.SearchSettings.MinFuzzy;
                txtHitLines.Value = settings.SearchSettings.Lines;
                chkNormalizeFuzzy.Checked = settings.SearchSettings.NormalizeFuzzy;
                chkSearchAsYouType.Checked = settings.SearchAsYouType;
                chkHideDecimals.Checked = settings.SearchSettings.HideDecimals;
                // The index is used directly as the digit count, so item n of the list stands for
                // n digits after the decimal point.
                lstDigitsAfterDecimal.SelectedIndex = settings.SearchSettings.DigitsAfterDecimal;
                chkPreload.Checked = settings.Preload;
                chkConfirm.Checked = settings.Confirm;
                // Keeps the caller's dictionary itself, not a copy.
                m_FieldMapping = settings.FieldMapping;
                // Runs only when the stored settings were saved as connected, and only after every
                // connection control and the stored table, filter and mapping have been restored.
                if (settings.Db.Connected) Connect();
            }
        }

        /// <summary>
        /// Fills only the connection controls from a set of connection settings, leaving table,
        /// lookup and search options as they are.
        /// </summary>
        private void Display(RaltaVik.Database.DatabaseConnectionSettings settings) {
            lstDbType.SelectTypeId(settings.DbTypeId);
            txtServer.Text = settings.ServerUrl;
            lstDbName.Text = settings.DbName;
            m_DbNameByFieldId = settings.DbNameByFieldId;
            txtUserName.Text = settings.UserName;
            m_Password = settings.Password;
            txtPassword.Text = settings.Password;
            txtExtra.Text = settings.Extra;
            txtTimeout.Value = settings.TimeoutSeconds;
            chkLog.Checked = settings.Log;
        }

        /// <summary>
        /// Restores the selection mode and lasso alignment by clicking the matching buttons, so the
        /// same click handlers run as for a user click. The `SelectionType` and `Alignment` getters
        /// later read the `Down` state of these buttons.
        /// </summary>
        private void Display(EvlaNia.Controls.ImageSelection imageSelection) {
            btnSelectionTypeAuto.Checked = imageSelection.SelectionTypeAuto;
            // Any value other than `Page`, `Top` or `Bottom` falls to the lasso button. This
            // matches the getter's own default, so such values come back as `Lasso`.
            switch (imageSelection.SelectionType) {
                case EvlaNia.Controls.SelectionType.Page: btnSelectionTypePage.PerformClick(); break;
                case EvlaNia.Controls.SelectionType.Top: btnSelectionTypeTop.PerformClick(); break;
                case EvlaNia.Controls.SelectionType.Bottom: btnSelectionTypeBottom.PerformClick(); break;
                default: btnSelectionTypeLasso.PerformClick(); break;
            }
            // Alignments other than the three listed corners fall to top-left, which is also what
            // the `Alignment` getter returns when no other corner button is down.
            switch (imageSelection.Alignment) {
                case ContentAlignment.TopRight: btnLassoTopRight.PerformClick(); break;
                case ContentAlignment.BottomLeft: btnLassoBottomLeft.PerformClick(); break;
                case ContentAlignment.BottomRight: btnLassoBottomRight.PerformClick(); break;
                default: btnLassoTopLeft.PerformClick(); break;
            }
            // Copies are taken so that the dialog can change the rectangle without altering the
            // caller's image selection.
            m_SelectionCm = imageSelection.SelectionCm.DeepCopy();
            m_ImageSizeCm = imageSelection.ImageSizeCm.DeepCopy();
        }

        /// <summary>
        /// Writes the form back into `settings`, mostly field for field as `Display` read them. It
        /// builds a new image selection and a new field mapping, and it hands over the deep copies
        /// held in the private fields.
        /// </summary>
        private void Save(ValidateDatabase settings) {
            settings.Description = txtDescription.Text.Trim();
            // With no field selected, the name becomes empty and the id becomes `Guid.Empty`. The
            // other optional field lists below follow the same rule.
            settings.Name = ((Field)lstField.SelectedItem)?.FieldLabel ?? string.Empty;
            settings.m_FieldId = ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty;
            // Builds a new `ImageSelection` from the current button states and the centimetre
            // values.
            settings.ImageSelection = ImageSelection;
            settings.FieldLabel = txtLabel.Text.Trim();
            settings.View = (FieldView)lstView.SelectedIndex;
            settings.PageNumber = (int)txtPage.Value;
            settings.ZoomType = (EvlaNia.Controls.ScaleMode)lstZoom.SelectedIndex;
            settings.FontSize = (int)txtFontSize.Value;
            settings.AllowExtractText = chkExtractText.Checked;
            // Reverses the inverted mapping used in `Display`: index 0 is stored as 1 and index 1
            // as 0.
            settings.DefaultTool = 1 - lstDefaultTool.SelectedIndex;
            settings.ExtractTextSettings = m_ExtractTextSettings;
            settings.AlwaysCheck = chkAlwaysCheck.Checked;
            settings.DoubleEntry = chkDoubleEntry.Checked;
            settings.DoubleEntryFieldId = ((Field)lstDoubleEntryField.SelectedItem)?.Id ?? Guid.Empty;
            settings.CheckMultipleHits = chkCheckMultipleHits.Checked;
            settings.DbMatchRequired = chkDbMatchRequired.Checked;
            settings.UpdateDb = chkUpdateDb.Checked;
            settings.TextTypesSettings = m_TextTypesSettings;
            settings.TextTypeId = ((ITextType)lstTextType.SelectedItem)?.TypeId ?? Guid.Empty;
            settings.Required = chkRequired.Checked;
            settings.Blacklist = m_Blacklist;
            // Sets the flag on the dialog's blacklist object, which is now also
            // `settings.Blacklist`.
            settings.Blacklist.Enabled = chkBlacklist.Checked;
            settings.CheckIfConfidence = chkCheckIfConfidence.Checked;
            settings.Confidence = (int)txtIfConfidence.Value;
            settings.CheckIfBlank = chkCheckIfBlank.Checked;
            settings.CheckIfNotBlank = chkCheckIfNotBlank.Checked;
            settings.Sticky = chkSticky.Checked;
            settings.Uppercase = chkUppercase.Checked;
            settings.DuplicateField = chkDuplicateField.Checked;
            settings.DuplicateFieldFieldId = ((Field)lstDuplicateField.SelectedItem)?.Id ?? Guid.Empty;
            settings.DuplicateFieldSettings = m_DuplicateFieldSettings;
            settings.CursorInfo = (FieldCursorInfo)lstCursor.SelectedIndex;
            // `settings.Db` becomes the dialog's copy, and its editable members are then
            // overwritten from the controls.
            settings.Db = m_Database;
            // Reads `ObjectTypeId` from the selected type, so a database type must be selected at
            // this point.
            settings.Db.DbTypeId = DbType.ObjectTypeId;
            settings.Db.ServerUrl = txtServer.Text.Trim();
            settings.Db.DbName = lstDbName.Text.Trim();
            settings.Db.DbNameByFieldId = m_DbNameByFieldId;
            // The connected flag is taken from whether OK is enabled. `Display` calls `Connect`
            // again when this flag comes back true.
            settings.Db.Connected = btnOK.Enabled;
            settings.Db.UserName = txtUserName.Text.Trim();
            settings.Db.Password = txtPassword.Text.Trim();
            settings.Db.Extra = txtExtra.Text.Trim();
            settings.Db.TimeoutSeconds = (int)txtTimeout.Value;
            settings.Db.Log = chkLog.Checked;
            settings.Db.Table = Table;
            settings.Db.FilterTable = m_FilterTable;
            settings.Db.LookupField = lstLookupField.Text;
            // Keeps only boxes whose text is not empty, so gaps close up. For example, empty,
            // "Name", empty saves `["Name"]`, which `Display` later puts in the first box. Text is
            // not trimmed here, so a box holding only spaces is kept.
            settings.LookupDescriptions = new[] { lstDescription1, lstDescription2, lstDescription3 }
                .Where(control => !string.IsNullOrEmpty(control.Text))
                .Select(control => control.Text)
                .ToArray();
            settings.HideDuplicates = chkHideDuplicates.Checked;
            settings.SearchSettings.SearchMethod = (DbSearchMethod)lstSearchMethod.SelectedIndex;
            settings.SearchSettings.ShowFuzzy = chkShowFuzzyConfidence.Checked;
            settings.SearchSettings.MinFuzzy = (int)txtMinimumConfidence.Value;
            settings.SearchSettings.Lines = (int)txtHitLines.Value;
            settings.SearchSettings.NormalizeFuzzy = chkNormalizeFuzzy.Checked;
            settings.SearchAsYouType = chkSearchAsYouType.Checked;
            settings.SearchSettings.HideDecimals = chkHideDecimals.Checked;
            settings.SearchSettings.DigitsAfterDecimal = lstDigitsAfterDecimal.SelectedIndex;
            settings.Preload = false;
            settings.Confirm = chkConfirm.Checked;
            // A new dictionary built from the tree list, not the mapping kept in `m_FieldMapping`.
            settings.FieldMapping = FieldMapping;
        }

        /// <summary>
        /// Builds the mapping from meta-server field id to database field id by walking the tree
        /// list's top-level rows.
        /// </summary>
        private IDictionary<Guid, string> FieldMapping {
            get {
                var mapping = new Dictionary<Guid, string>();
                // Each row must carry a `Field` in the meta-server column, because its `Id` is
                // read without a null check.
                foreach (TreeListNode node in lstMapping.Nodes) {
                    var field = ((Field)node.GetValue(colMetaServer)).Id;
                    var dbField = (DbField)node.GetValue(colDatabase);
                    // Rows with no database field, or with an empty id, are left out, so an
                    // unmapped field has no entry rather than an empty one.
                    if (dbField != null && !string.IsNullOrEmpty(dbField.Id)) {
                        // `Dictionary.Add` throws an `ArgumentException` if two rows carry the
                        // same field id, so each field may appear in only one row.
                        mapping.Add(field, dbField.Id);
                    }
                }
                return mapping;
            }
        }

        /// <summary>
        /// Checks the buttons in a fixed order (page, top, bottom). If none of them is down, the
        /// result is lasso.
        /// </summary>
        private EvlaNia.Controls.SelectionType SelectionType {
            get {
                if (btnSelectionTypePage.Down) return EvlaNia.Controls.SelectionType.Page;
                if (btnSelectionTypeTop.Down) return EvlaNia.Controls.SelectionType.Top;
                if (btnSelectionTypeBottom.Down) return EvlaNia.Controls.SelectionType.Bottom;
                return EvlaNia.Controls.SelectionType.Lasso;
            }
        }

        /// <summary>
        /// Checks the buttons in a fixed order (top-right, bottom-left, bottom-right). If none of
        /// them is down, the result is top-left.
        /// </summary>
        private ContentAlignment Alignment {
            get {
                if (btnLassoTopRight.Down) return ContentAlignment.TopRight;
                if (btnLassoBottomLeft.Down) return ContentAlignment.BottomLeft;
                if (btnLassoBottomRight.Down) return ContentAlignment.BottomRight;
                return ContentAlignment.TopLeft;
            }
        }

        /// <summary>
        /// A new selection is built on every read, from the auto check, the two button groups and
        /// the centimetre fields.
        /// </summary>
        private EvlaNia.Controls.ImageSelection ImageSelection {
            get {
                return new EvlaNia.Controls.ImageSelection(btnSelectionTypeAuto.Checked, SelectionType, m_SelectionCm, Alignment, m_ImageSizeCm);
            }
        }
    }
}

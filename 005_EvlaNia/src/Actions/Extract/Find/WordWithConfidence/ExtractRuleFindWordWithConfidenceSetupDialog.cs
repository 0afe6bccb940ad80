/*
 * Edits a find-word-with-confidence extraction rule in a modal setup form. The constructor fills
 * both field lists and calls Display to copy the rule into the controls. OK runs CheckSettings,
 * and only if that passes does Save write the controls back into the same rule object and close
 * the dialog with OK. The Settings drop-down copies the current, unsaved control values to the
 * clipboard as a separate rule object, and Paste loads one back into the controls only. Changing
 * either field list decides whether Overwrite can be edited.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using RaltaVik.Extensions;
using EvlaNia.MetaServer;
using Field = EvlaNia.Actions.Field;

namespace EvlaNia.Actions.Extract.Find.WordWithConfidence
{
   public class ExtractRuleFindWordWithConfidenceSetupDialog : XtraForm
   {
      #region Class members
      /// <summary>
      /// Supplies the stored window settings, looked up by the form's Name, that the Load handler
      /// passes to AllowResize.
      /// </summary>
      private readonly RaltaVik.AppSettings m_AppSettings;
      /// <summary>
      /// The caller's rule object; it is written only from btnOK_Click after validation succeeds,
      /// so Cancel leaves it as it was.
      /// </summary>
      private readonly ExtractRuleFindWordWithConfidence m_Settings;

      // the index of the last selected field
      private int m_LastSelectedIndex = -1;
      #endregion

      #region Controls
      private System.ComponentModel.IContainer components;
      private LabelControl lblSourceField;
      private CheckEdit chkDeleteDuplicates;
      private SimpleButton btnCancel;
      private SimpleButton btnOK;
      private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
      private BarManager barManagerPopupMenu;
      private BarDockControl barDockControlTop;
      private BarDockControl barDockControlBottom;
      private BarDockControl barDockControlLeft;
      private BarDockControl barDockControlRight;
      private BarButtonItem mnuCopy;
      private BarButtonItem mnuPaste;
      private PopupMenu popupMenuSettings;
      private DropDownButton btnSettings;
      private ComboBoxEdit lstSourceField;
      private ComboBoxEdit lstField;
      private PictureEdit tipDescription;
      private TextEdit txtDescription;
      private LabelControl lblDescription;
      private LabelControl lblField;
      private ComboBoxEdit lstMatchType;
      private LabelControl lblMatchType;
      private PictureEdit tipClear;
      private PictureEdit tipOverwrite;
      private CheckEdit chkClearIfBlank;
      private CheckEdit chkOverwrite;
      private LabelControl lblResult;
      private PictureEdit tipValue;
      private SimpleButton btnHelp;
      private SpinEdit txtConfidence;
      private LabelControl lblConfidence;
      private LabelControl lblConfidenceUnit;
      #endregion

      #region Construction
      /// <summary>
      /// The fields must be added to both lists before Display runs, so SelectTypeId has entries to
      /// select for the stored field ids.
      /// </summary>
      public ExtractRuleFindWordWithConfidenceSetupDialog(RaltaVik.AppSettings appSettings, ExtractRuleFindWordWithConfidence settings, string ruleNumber, ServerInfo serverInfo, Field[] fields)
      {
         InitializeComponent();

         // show this dialog invisible
         Opacity = 0;

         Text = ruleNumber + " " + settings.Label + " - Setup";

         m_AppSettings = appSettings;
         m_Settings = settings;

         // add the lookup fields
         lstField.Properties.Items.AddRange(fields);
         lstSourceField.Properties.Items.AddRange(fields);

         Display(m_Settings);
      }

      /// <summary>
      /// Match type maps to list position 1 for First and 0 for anything else, the inverse of the
      /// array used in Save.
      /// </summary>
      private void Display(ExtractRuleFindWordWithConfidence settings)
      {
         txtDescription.Text = settings.Description;
         lstField.SelectTypeId(settings.FieldId);
         lstSourceField.SelectTypeId(settings.SourceFieldId);
         txtConfidence.Value = settings.Confidence;
         lstMatchType.SelectedIndex = settings.MatchType == ExtractRules.Match.First ? 1 : 0;
         chkOverwrite.Checked = settings.Overwrite;
         chkClearIfBlank.Checked = settings.ClearIfBlank;
         chkDeleteDuplicates.Checked = settings.DeleteDuplicates;
      }

      /// <summary>
      /// An empty field selection is stored as Guid.Empty. Confidence is cast from the spin
      /// editor's decimal, which truncates, so 87.6 becomes 87; the editor's maximum is 100.
      /// </summary>
      private void Save(ExtractRuleFindWordWithConfidence settings)
      {
         settings.Description = txtDescription.Text.Trim();
         settings.FieldId = (lstField.SelectedItem as Field)?.Id ?? Guid.Empty;
         settings.SourceFieldId = (lstSourceField.SelectedItem as Field)?.Id ?? Guid.Empty;
         settings.Confidence = (int) txtConfidence.Value;
         settings.MatchType = new[] { ExtractRules.Match.All, ExtractRules.Match.First }[lstMatchType.SelectedIndex];
         settings.Overwrite = chkOverwrite.Checked;
         settings.ClearIfBlank = chkClearIfBlank.Checked;
         settings.DeleteDuplicates = chkDeleteDuplicates.Checked;
      }
      #endregion

      #region Form Events
      private void ExtractRuleFindWordWithConfidenceSetupDialog_Load(object sender, EventArgs e)
      {
         this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly, -1, -1, true);
      }

      /// <summary>
      /// When the source list still points at the previous destination, it moves along with the
      /// destination so the two stay the same. For example, with both at index 2, choosing
      /// destination 5 sets the source to 5; with source 3 and destination 2, choosing destination
      /// 5 leaves the source at 3.
      /// </summary>
      private void lstField_SelectedIndexChanged(object sender, EventArgs e)
      {
         // if the destination field was swapped...
         if (m_LastSelectedIndex == lstSourceField.SelectedIndex)
         {
            // ... clear the source field
            lstSourceField.SelectedIndex = -1;

            // .. and set it to the value of the destination field
            lstSourceField.SelectedIndex = lstField.SelectedIndex;
         }

         m_LastSelectedIndex = lstField.SelectedIndex;
         SetOverwrite();
      }

      private void lstSourceField_SelectedIndexChanged(object sender, EventArgs e)
      {
         SetOverwrite();
      }

      /// <summary>
      /// Runs after either list changes. When destination and source are the same, the checkbox is
      /// disabled, but its checked state is still saved.
      /// </summary>
      private void SetOverwrite()
      {
         // disable the option to append source and destination data if they are the same
         chkOverwrite.Enabled = lstField.SelectedIndex != lstSourceField.SelectedIndex;
      }

      /// <summary>
      /// DialogResult is reset to None so that a validation error keeps the dialog open. Save runs
      /// only if CheckSettings throws nothing, so a failed check leaves m_Settings unchanged.
      /// </summary>
      private void btnOK_Click(object sender, EventArgs e)
      {
         DialogResult = System.Windows.Forms.DialogResult.None;

         try
         {
            CheckSettings();
            Save(m_Settings);
            DialogResult = System.Windows.Forms.DialogResult.OK;
         }
         catch (Exception err)
         {
            DevExpress.XtraEditors.XtraMessageBox.Show(this, err.Message, Text);
         }
      }

      /// <summary>
      /// Each check focuses the list that needs a selection before throwing, and its message is
      /// what btnOK_Click shows.
      /// </summary>
      private void CheckSettings()
      {
         if (-1 == lstField.SelectedIndex)
         {
            lstField.Focus();
            throw new Exception("Please select the field to be modified.");
         }

         if (-1 == lstSourceField.SelectedIndex)
         {
            lstSourceField.Focus();
            throw new Exception("Please select the source field.");
         }
      }
      #endregion

      #region PopupMenu
      /// <summary>
      /// Paste is enabled only when the clipboard currently yields a rule of this type.
      /// </summary>
      private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
      {
         mnuPaste.Enabled = null != ClipBoard.FromClipboard<ExtractRuleFindWordWithConfidence>();
      }

      /// <summary>
      /// Saving into a deep copy puts the on-screen values on the clipboard without changing
      /// m_Settings.
      /// </summary>
      private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
      {
         ExtractRuleFindWordWithConfidence settings = m_Settings.DeepCopy();

         try
         {
            Save(settings);
            ClipBoard.ToClipboard(settings);
         }
         catch
         {
            XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
         }
      }

      /// <summary>
      /// Pasted values only reach the controls; they become part of m_Settings when OK is pressed.
      /// </summary>
      private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
      {
         ExtractRuleFindWordWithConfidence settings = ClipBoard.FromClipboard<ExtractRuleFindWordWithConfidence>();
         if (null != settings)
         {
            Display(settings);
         }
      }
      #endregion

      private void btnHelp_Click(object sender, EventArgs e)
      {
         System.Diagnostics.Process.Start("https://www.vendor.example/metaserver/help/extract/120-310");
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Disposing the components container also disposes the tooltip controller, bar manager and
      /// popup menu created with it.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// chkOverwrite starts disabled, and txtConfidence starts at 100 with a maximum of 100. The
      /// two lstMatchType entries are in the order that Save and Display index. btnCancel closes
      /// the dialog through its DialogResult without any handler.
      /// </summary>
      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
         DevExpress.Utils.SuperToolTip superToolTipDescription = new DevExpress.Utils.SuperToolTip();
         DevExpress.Utils.ToolTipItem toolTipItemDescription = new DevExpress.Utils.ToolTipItem();
         DevExpress.Utils.SuperToolTip superToolTipClear = new DevExpress.Utils.SuperToolTip();
         DevExpress.Utils.ToolTipItem toolTipItemClear = new DevExpress.Utils.ToolTipItem();
         DevExpress.Utils.SuperToolTip superToolTipOverwrite = new DevExpress.Utils.SuperToolTip();
         DevExpress.Utils.ToolTipItem toolTipItemOverwrite = new DevExpress.Utils.ToolTipItem();
         DevExpress.Utils.SuperToolTip superToolTipValue = new DevExpress.Utils.SuperToolTip();
         DevExpress.Utils.ToolTipItem toolTipItemValue = new DevExpress.Utils.ToolTipItem();
         lblSourceField = new LabelControl();
         chkDeleteDuplicates = new CheckEdit();
         btnCancel = new SimpleButton();
         btnOK = new SimpleButton();
         toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(components);
         barManagerPopupMenu = new BarManager(components);
         barDockControlTop = new BarDockControl();
         barDockControlBottom = new BarDockControl();
         barDockControlLeft = new BarDockControl();
         barDockControlRight = new BarDockControl();
         mnuCopy = new BarButtonItem();
         mnuPaste = new BarButtonItem();
         popupMenuSettings = new PopupMenu(components);
         btnSettings = new DropDownButton();
         lstSourceField = new ComboBoxEdit();
         lstField = new ComboBoxEdit();
         tipDescription = new PictureEdit();
         txtDescription = new TextEdit();
         lblDescription = new LabelControl();
         lblField = new LabelControl();
         lstMatchType = new ComboBoxEdit();
         lblMatchType = new LabelControl();
         tipClear = new PictureEdit();
         tipOverwrite = new PictureEdit();
         chkClearIfBlank = new CheckEdit();
         chkOverwrite = new CheckEdit();
         lblResult = new LabelControl();
         tipValue = new PictureEdit();
         btnHelp = new SimpleButton();
         txtConfidence = new SpinEdit();
         lblConfidence = new LabelControl();
         lblConfidenceUnit = new LabelControl();
         ((System.ComponentModel.ISupportInitialize) chkDeleteDuplicates.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize) barManagerPopupMenu).BeginInit();
         ((System.ComponentModel.ISupportInitialize) popupMenuSettings).BeginInit();
         ((System.ComponentModel.ISupportInitialize) lstSourceField.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize) lstField.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize) tipDescription.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize) txtDescription.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize) lstMatchType.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize) tipClear.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize) tipOverwrite.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize) chkClearIfBlank.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize) chkOverwrite.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize) tipValue.Properties).BeginInit();
         ((System.ComponentModel.ISupportInitialize) txtConfidence.Properties).BeginInit();
         SuspendLayout();
         // 
         // lblSourceField
         // 
         lblSourceField.Location = new System.Drawing.Point(12, 67);
         lblSourceField.Name = "lblSourceField";
         lblSourceField.Size = new System.Drawing.Size(60, 13);
         lblSourceField.TabIndex = 5;
         lblSourceField.Text = "Source field:";
         // 
         // chkDeleteDuplicates
         // 
         chkDeleteDuplicates.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
         chkDeleteDuplicates.Location = new System.Drawing.Point(169, 194);
         chkDeleteDuplicates.Name = "chkDeleteDuplicates";
         chkDeleteDuplicates.Properties.Caption = "Delete duplicates";
         chkDeleteDuplicates.Size = new System.Drawing.Size(110, 19);
         chkDeleteDuplicates.TabIndex = 21;
         // 
         // btnCancel
         // 
         btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
         btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         btnCancel.Location = new System.Drawing.Point(497, 226);
         btnCancel.Name = "btnCancel";
         btnCancel.Size = new System.Drawing.Size(75, 23);
         btnCancel.TabIndex = 25;
         btnCancel.Text = "Cancel";
         // 
         // btnOK
         // 
         btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
         btnOK.Location = new System.Drawing.Point(408, 226);
         btnOK.Name = "btnOK";
         btnOK.Size = new System.Drawing.Size(75, 23);
         btnOK.TabIndex = 24;
         btnOK.Text = "OK";
         btnOK.Click += new EventHandler(btnOK_Click);
         // 
         // toolTipControllerPopupMenu
         // 
         toolTipControllerPopupMenu.AutoPopDelay = 20000;
         toolTipControllerPopupMenu.KeepWhileHovered = true;
         // 
         // barManagerPopupMenu
         // 
         barManagerPopupMenu.DockControls.Add(barDockControlTop);
         barManagerPopupMenu.DockControls.Add(barDockControlBottom);
         barManagerPopupMenu.DockControls.Add(barDockControlLeft);
         barManagerPopupMenu.DockControls.Add(barDockControlRight);
         barManagerPopupMenu.Form = this;
         barManagerPopupMenu.Items.AddRange(new BarItem[] { mnuCopy, mnuPaste });
         barManagerPopupMenu.MaxItemId = 2;
         barManagerPopupMenu.ToolTipController = toolTipControllerPopupMenu;
         // 
         // barDockControlTop
         // 
         barDockControlTop.CausesValidation = false;
         barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
         barDockControlTop.Location = new System.Drawing.Point(0, 0);
         barDockControlTop.Manager = barManagerPopupMenu;
         barDockControlTop.Size = new System.Drawing.Size(584, 0);
         // 
         // barDockControlBottom
         // 
         barDockControlBottom.CausesValidation = false;
         barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
         barDockControlBottom.Location = new System.Drawing.Point(0, 261);
         barDockControlBottom.Manager = barManagerPopupMenu;
         barDockControlBottom.Size = new System.Drawing.Size(584, 0);
         // 
         // barDockControlLeft
         // 
         barDockControlLeft.CausesValidation = false;
         barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
         barDockControlLeft.Location = new System.Drawing.Point(0, 0);
         barDockControlLeft.Manager = barManagerPopupMenu;
         barDockControlLeft.Size = new System.Drawing.Size(0, 261);
         // 
         // barDockControlRight
         // 
         barDockControlRight.CausesValidation = false;
         barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
         barDockControlRight.Location = new System.Drawing.Point(584, 0);
         barDockControlRight.Manager = barManagerPopupMenu;
         barDockControlRight.Size = new System.Drawing.Size(0, 261);
         // 
         // mnuCopy
         // 
         mnuCopy.Caption = "Copy";
         mnuCopy.Id = 0;
         mnuCopy.Name = "mnuCopy";
         mnuCopy.ItemClick += new ItemClickEventHandler(mnuCopy_ItemClick);
         // 
         // mnuPaste
         // 
         mnuPaste.Caption = "Paste";
         mnuPaste.Id = 1;
         mnuPaste.Name = "mnuPaste";
         mnuPaste.ItemClick += new ItemClickEventHandler(mnuPaste_ItemClick);
         // 
         // popupMenuSettings
         // 
         popupMenuSettings.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(mnuCopy), new LinkPersistInfo(mnuPaste) });
         popupMenuSettings.Manager = barManagerPopupMenu;
         popupMenuSettings.Name = "popupMenuSettings";
         popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(popupMenuSettings_BeforePopup);
         // 
         // btnSettings
         // 
         btnSettings.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
         btnSettings.DropDownArrowStyle = DropDownArrowStyle.Show;
         btnSettings.DropDownControl = popupMenuSettings;
         btnSettings.Location = new System.Drawing.Point(12, 226);
         btnSettings.Name = "btnSettings";
         btnSettings.Size = new System.Drawing.Size(75, 23);
         btnSettings.TabIndex = 22;
         btnSettings.Text = "Settings";
         // 
         // lstSourceField
         // 
         lstSourceField.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         lstSourceField.Location = new System.Drawing.Point(170, 64);
         lstSourceField.Name = "lstSourceField";
         lstSourceField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
         lstSourceField.Properties.DropDownRows = 15;
         lstSourceField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         lstSourceField.Size = new System.Drawing.Size(402, 20);
         lstSourceField.TabIndex = 6;
         lstSourceField.SelectedIndexChanged += new EventHandler(lstSourceField_SelectedIndexChanged);
         // 
         // lstField
         // 
         lstField.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         lstField.Location = new System.Drawing.Point(170, 38);
         lstField.Name = "lstField";
         lstField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
         lstField.Properties.DropDownRows = 15;
         lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         lstField.Size = new System.Drawing.Size(402, 20);
         lstField.TabIndex = 4;
         lstField.SelectedIndexChanged += new EventHandler(lstField_SelectedIndexChanged);
         // 
         // tipDescription
         // 
         tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
         tipDescription.EditValue = Properties.Resources.Info;
         tipDescription.Location = new System.Drawing.Point(140, 10);
         tipDescription.Name = "tipDescription";
         tipDescription.Properties.AllowFocused = false;
         tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
         tipDescription.Properties.Appearance.Options.UseBackColor = true;
         tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         tipDescription.Size = new System.Drawing.Size(24, 24);
         toolTipItemDescription.Text = "Describe the purpose of the rule here (optional). ";
         superToolTipDescription.Items.Add(toolTipItemDescription);
         tipDescription.SuperTip = superToolTipDescription;
         tipDescription.TabIndex = 1;
         tipDescription.ToolTipController = toolTipControllerPopupMenu;
         // 
         // txtDescription
         // 
         txtDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         txtDescription.Location = new System.Drawing.Point(170, 12);
         txtDescription.Name = "txtDescription";
         txtDescription.Size = new System.Drawing.Size(402, 20);
         txtDescription.TabIndex = 2;
         // 
         // lblDescription
         // 
         lblDescription.Location = new System.Drawing.Point(12, 15);
         lblDescription.Name = "lblDescription";
         lblDescription.Size = new System.Drawing.Size(57, 13);
         lblDescription.TabIndex = 0;
         lblDescription.Text = "Description:";
         // 
         // lblField
         // 
         lblField.Location = new System.Drawing.Point(12, 41);
         lblField.Name = "lblField";
         lblField.Size = new System.Drawing.Size(26, 13);
         lblField.TabIndex = 3;
         lblField.Text = "Field:";
         // 
         // lstMatchType
         // 
         lstMatchType.Location = new System.Drawing.Point(170, 116);
         lstMatchType.Name = "lstMatchType";
         lstMatchType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
         lstMatchType.Properties.Items.AddRange(new object[] { "Keep all matches", "Keep first match with highest confidence" });
         lstMatchType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         lstMatchType.Size = new System.Drawing.Size(224, 20);
         lstMatchType.TabIndex = 15;
         // 
         // lblMatchType
         // 
         lblMatchType.Location = new System.Drawing.Point(12, 119);
         lblMatchType.Name = "lblMatchType";
         lblMatchType.Size = new System.Drawing.Size(30, 13);
         lblMatchType.TabIndex = 13;
         lblMatchType.Text = "Value:";
         // 
         // tipClear
         // 
         tipClear.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
         tipClear.Cursor = System.Windows.Forms.Cursors.Default;
         tipClear.EditValue = Properties.Resources.Info;
         tipClear.Location = new System.Drawing.Point(140, 166);
         tipClear.Name = "tipClear";
         tipClear.Properties.AllowFocused = false;
         tipClear.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
         tipClear.Properties.Appearance.Options.UseBackColor = true;
         tipClear.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         tipClear.Size = new System.Drawing.Size(24, 24);
         toolTipItemClear.Text = "If no text is found, the selected field is cleared.";
         superToolTipClear.Items.Add(toolTipItemClear);
         tipClear.SuperTip = superToolTipClear;
         tipClear.TabIndex = 19;
         tipClear.ToolTipController = toolTipControllerPopupMenu;
         // 
         // tipOverwrite
         // 
         tipOverwrite.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
         tipOverwrite.Cursor = System.Windows.Forms.Cursors.Default;
         tipOverwrite.EditValue = Properties.Resources.Info;
         tipOverwrite.Location = new System.Drawing.Point(140, 140);
         tipOverwrite.Name = "tipOverwrite";
         tipOverwrite.Properties.AllowFocused = false;
         tipOverwrite.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
         tipOverwrite.Properties.Appearance.Options.UseBackColor = true;
         tipOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         tipOverwrite.Size = new System.Drawing.Size(24, 24);
         toolTipItemOverwrite.Text = "Disable the option to append the result to the value \r\nthat is already in the index field.\r\nOtherwise the result will overwrite the existing data.";
         superToolTipOverwrite.Items.Add(toolTipItemOverwrite);
         tipOverwrite.SuperTip = superToolTipOverwrite;
         tipOverwrite.TabIndex = 17;
         tipOverwrite.ToolTipController = toolTipControllerPopupMenu;
         // 
         // chkClearIfBlank
         // 
         chkClearIfBlank.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
         chkClearIfBlank.Location = new System.Drawing.Point(169, 168);
         chkClearIfBlank.Name = "chkClearIfBlank";
         chkClearIfBlank.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
         chkClearIfBlank.Properties.Caption = "Clear field if result is blank";
         chkClearIfBlank.Size = new System.Drawing.Size(155, 19);
         chkClearIfBlank.TabIndex = 20;
         // 
         // chkOverwrite
         // 
         chkOverwrite.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
         chkOverwrite.Enabled = false;
         chkOverwrite.Location = new System.Drawing.Point(169, 142);
         chkOverwrite.Name = "chkOverwrite";
         chkOverwrite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
         chkOverwrite.Properties.Caption = "Overwrite";
         chkOverwrite.Size = new System.Drawing.Size(80, 19);
         chkOverwrite.TabIndex = 18;
         // 
         // lblResult
         // 
         lblResult.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
         lblResult.Location = new System.Drawing.Point(12, 145);
         lblResult.Name = "lblResult";
         lblResult.Size = new System.Drawing.Size(34, 13);
         lblResult.TabIndex = 16;
         lblResult.Text = "Result:";
         // 
         // tipValue
         // 
         tipValue.Cursor = System.Windows.Forms.Cursors.Default;
         tipValue.EditValue = Properties.Resources.Info;
         tipValue.Location = new System.Drawing.Point(140, 114);
         tipValue.Name = "tipValue";
         tipValue.Properties.AllowFocused = false;
         tipValue.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
         tipValue.Properties.Appearance.Options.UseBackColor = true;
         tipValue.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         tipValue.Size = new System.Drawing.Size(24, 24);
         toolTipItemValue.Text = "Select Keep all matches if you want to keep all words with the minimum confidence level.";
         superToolTipValue.Items.Add(toolTipItemValue);
         tipValue.SuperTip = superToolTipValue;
         tipValue.TabIndex = 14;
         tipValue.ToolTipController = toolTipControllerPopupMenu;
         // 
         // btnHelp
         // 
         btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
         btnHelp.Location = new System.Drawing.Point(319, 226);
         btnHelp.Name = "btnHelp";
         btnHelp.Size = new System.Drawing.Size(75, 23);
         btnHelp.TabIndex = 23;
         btnHelp.Text = "Help";
         btnHelp.Click += new EventHandler(btnHelp_Click);
         // 
         // txtConfidence
         // 
         txtConfidence.EditValue = new decimal(new int[] { 100, 0, 0, 0 });
         txtConfidence.Location = new System.Drawing.Point(170, 90);
         txtConfidence.Name = "txtConfidence";
         txtConfidence.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
         txtConfidence.Properties.MaskSettings.Set("mask", "##0");
         txtConfidence.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
         txtConfidence.Size = new System.Drawing.Size(45, 20);
         txtConfidence.TabIndex = 8;
         // 
         // lblConfidence
         // 
         lblConfidence.Location = new System.Drawing.Point(12, 93);
         lblConfidence.Name = "lblConfidence";
         lblConfidence.Size = new System.Drawing.Size(99, 13);
         lblConfidence.TabIndex = 7;
         lblConfidence.Text = "Minimum confidence:";
         // 
         // lblConfidenceUnit
         // 
         lblConfidenceUnit.Location = new System.Drawing.Point(221, 93);
         lblConfidenceUnit.Name = "lblConfidenceUnit";
         lblConfidenceUnit.Size = new System.Drawing.Size(11, 13);
         lblConfidenceUnit.TabIndex = 9;
         lblConfidenceUnit.Text = "%";
         // 
         // ExtractRuleFindWordWithConfidenceSetupDialog
         // 
         AcceptButton = btnOK;
         AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         CancelButton = btnCancel;
         ClientSize = new System.Drawing.Size(584, 261);
         Controls.Add(txtConfidence);
         Controls.Add(lblConfidence);
         Controls.Add(lblConfidenceUnit);
         Controls.Add(btnHelp);
         Controls.Add(tipValue);
         Controls.Add(lblResult);
         Controls.Add(tipClear);
         Controls.Add(tipOverwrite);
         Controls.Add(chkClearIfBlank);
         Controls.Add(chkOverwrite);
         Controls.Add(lstMatchType);
         Controls.Add(lblMatchType);
         Controls.Add(lstField);
         Controls.Add(tipDescription);
         Controls.Add(txtDescription);
         Controls.Add(lblDescription);
         Controls.Add(lblField);
         Controls.Add(lstSourceField);
         Controls.Add(btnSettings);
         Controls.Add(btnCancel);
         Controls.Add(btnOK);
         Controls.Add(chkDeleteDuplicates);
         Controls.Add(lblSourceField);
         Controls.Add(barDockControlLeft);
         Controls.Add(barDockControlRight);
         Controls.Add(barDockControlBottom);
         Controls.Add(barDockControlTop);
         IconOptions.ShowIcon = false;
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "ExtractRuleFindWordWithConfidenceSetupDialog";
         ShowInTaskbar = false;
         StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         Text = "Find Word with Confidence - Setup";
         Load += new EventHandler(ExtractRuleFindWordWithConfidenceSetupDialog_Load);
         ((System.ComponentModel.ISupportInitialize) chkDeleteDuplicates.Properties).EndInit();
         ((System.ComponentModel.ISupportInitialize) barManagerPopupMenu).EndInit();
         ((System.ComponentModel.ISupportInitialize) popupMenuSettings).EndInit();
         ((System.ComponentModel.ISupportInitialize) lstSourceField.Properties).EndInit();
         ((System.ComponentModel.ISupportInitialize) lstField.Properties).EndInit();
         ((System.ComponentModel.ISupportInitialize) tipDescription.Properties).EndInit();
         ((System.ComponentModel.ISupportInitialize) txtDescription.Properties).EndInit();
         ((System.ComponentModel.ISupportInitialize) lstMatchType.Properties).EndInit();
         ((System.ComponentModel.ISupportInitialize) tipClear.Properties).EndInit();
         ((System.ComponentModel.ISupportInitialize) tipOverwrite.Properties).EndInit();
         ((System.ComponentModel.ISupportInitialize) chkClearIfBlank.Properties).EndInit();
         ((System.ComponentModel.ISupportInitialize) chkOverwrite.Properties).EndInit();
         ((System.ComponentModel.ISupportInitialize) tipValue.Properties).EndInit();
         ((System.ComponentModel.ISupportInitialize) txtConfidence.Properties).EndInit();
         ResumeLayout(false);
         PerformLayout();
      }
      #endregion
   }
}

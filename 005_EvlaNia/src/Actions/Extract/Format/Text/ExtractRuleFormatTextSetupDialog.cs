/*
 * Edits one text-format extract rule in a modal dialog. The constructor fills the field list and
 * the formula evaluator, then Display copies the rule into the controls. OK validates the field
 * choice, and only then does Save write the control values back into the caller's rule object.
 * Copy saves the controls into a deep copy before it goes to the clipboard, and Paste only refills
 * the controls. Any change to the format, the alignment or the example text reruns the formatter
 * on the example, so a preview or a red "Error" is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Formats;
using EvlaNia.Evaluate.Masks;
using EvlaNia.MetaServer;
using EvlaNia.Text;
using EvlaNia.Properties;

namespace EvlaNia.Actions.Extract.Format.Text
{
  public class ExtractRuleFormatTextSetupDialog : XtraForm
  {
    /// <summary>
    /// Used only in Load, to restore and store the window size under the form's Name.
    /// </summary>
    private readonly AppSettings m_AppSettings = null;
    /// <summary>
    /// The caller's rule object, edited in place and only by a successful OK.
    /// </summary>
    private readonly ExtractRuleFormatText m_Settings;

    /// <summary>
    /// Shared by construction and Paste. The alignment radio index is the enum's integer value, so
    /// the radio items must stay in enum order.
    /// </summary>
    private void Display(ExtractRuleFormatText settings)
    {
      txtDescription.Text = settings.Description;
      lstField.SelectTypeId(settings.FieldId);
      txtOutputFormat.Value = settings.OutputFormat;
      lstAlignment.SelectedIndex = (int)settings.HAlignment;
      txtExampleSource.Text = settings.Example;
      chkRemoveEmptyLines.Checked = settings.RemoveEmptyLines;
    }

    /// <summary>
    /// With no field selected, FieldId becomes Guid.Empty. CheckSettings stops that case on OK, but
    /// Copy can still store it. Only the description is trimmed.
    /// </summary>
    private void Save(ExtractRuleFormatText settings)
    {
      settings.Description = txtDescription.Text.Trim();
      settings.FieldId = ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty;
      settings.OutputFormat = txtOutputFormat.Value;
      settings.HAlignment = (EvaluateMaskText.Alignment)lstAlignment.SelectedIndex;
      settings.Example = txtExampleSource.Text;
      settings.RemoveEmptyLines = chkRemoveEmptyLines.Checked;
    }

    public ExtractRuleFormatTextSetupDialog(AppSettings appSettings, ExtractRuleFormatText settings, string ruleNumber, ServerInfo serverInfo, Field[] fields)
    {
      InitializeComponent();
      Opacity = 0; // make invisible until we can position it properly, avoid flicker.

      Text = ruleNumber + " " + settings.Label + " - Setup";
      m_AppSettings = appSettings;
      m_Settings = settings;
      lstField.Properties.Items.AddRange(fields);
      txtOutputFormat.Evaluator = new EvaluateFormatText(null);
      ((EvaluateFormatText)txtOutputFormat.Evaluator).Evaluate(654321);
      Display(m_Settings);
    }

    private void ExtractRuleFormatTextSetupDialog_Load(object sender, EventArgs e)
    {
      // Only the width can be resized; the height stays at its designed size.
      this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly);
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // Reset first so a validation or save exception leaves the dialog open; OK is set only after
      // Save succeeds.
      DialogResult = DialogResult.None;

      try
      {
        CheckSettings();
        Save(m_Settings);
        DialogResult = DialogResult.OK;
      }
      catch (Exception ex)
      {
        // The exception text becomes the message, with the dialog title as the caption.
        XtraMessageBox.Show(this, ex.Message, Text);
      }
    }

    private void CheckSettings()
    {
      // An index of -1 means nothing is selected. Focus is moved there so the user lands on the
      // missing choice.
      if (-1 == lstField.SelectedIndex)
      {
        lstField.Focus();
        throw new Exception("Please select the field to be modified.");
      }
    }

    private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
    {
      // Paste is enabled only while the clipboard yields an ExtractRuleFormatText.
      mnuPaste.Enabled = null != ClipBoard.FromClipboard<ExtractRuleFormatText>();
    }

    private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Saving into a copy keeps m_Settings unchanged until OK is pressed.
      var rule = m_Settings.DeepCopy();
      try
      {
        Save(rule);
        ClipBoard.ToClipboard(rule);
      }
      catch
      {
        XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
      }
    }

    private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
    {
      ExtractRuleFormatText setting = ClipBoard.FromClipboard<ExtractRuleFormatText>();
      // Nothing happens when the clipboard holds no rule. A pasted rule changes only the controls
      // until OK.
      if (null != setting)
      {
        Display(setting);
      }
    }

    private void txtOutputFormat_EditValueChanged(object sender, EventArgs e)
    {
      UpdateExampleOutputFormat();
    }

    private void lstAlignment_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateExampleOutputFormat();
    }

    private void txtExampleSource_EditValueChanged(object sender, EventArgs e)
    {
      UpdateExampleOutputFormat();
    }

    /// <summary>
    /// Builds a Block from the example text and formats it in place with the current format and
    /// alignment.
    /// </summary>
    private void UpdateExampleOutputFormat()
    {
      var example = new Block(txtExampleSource.Text);
      try
      {
        // A false result is routed to the same catch as an exception, so both show "Error".
        if (!ExtractRuleFormatText.Format(example, txtOutputFormat.Value, (EvaluateMaskText.Alignment)lstAlignment.SelectedIndex, false))
        {
          throw new Exception();
        }
        txtExampleOutput.Text = example.Text(" ", "", " ", true);
        // Restores the normal text colour after an earlier error turned it red.
        txtExampleOutput.Appearance.ForeColor = txtDescription.Properties.Appearance.ForeColor;
      }
      catch
      {
        txtExampleOutput.Text = "Error";
        txtExampleOutput.Appearance.ForeColor = Color.Red;
      }
    }

    private void btnHelp_Click(object sender, EventArgs e)
    {
      System.Diagnostics.Process.Start("https://www.dorrenia.com/metaserver/help/extract/120-650");
    }

    #region Component Designer generated code

    private IContainer components;
    private LabelControl txtExampleOutput;
    private PictureEdit tipExample;
    private ToolTipController toolTipControllerPopupMenu;
    private TextEdit txtExampleSource;
    private LabelControl lblExample;
    private LabelControl lblOutputFormat;
    private BarManager barManagerPopupMenu;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private ComboBoxEdit lstField;
    private TextEdit txtDescription;
    private LabelControl lblDescription;
    private LabelControl lblField;
    private DropDownButton btnSettings;
    private PopupMenu popupMenuSettings;
    private BarButtonItem mnuCopy;
    private BarButtonItem mnuPaste;
    private SimpleButton btnCancel;
    private SimpleButton btnOK;
    private RadioGroup lstAlignment;
    private PictureEdit tipDescription;
    private LabelControl lblAlignment;
    private EvlaNia.Controls.Formula txtOutputFormat;
    private SimpleButton btnHelp;
    private CheckEdit chkRemoveEmptyLines;

    /// <summary>
    /// Releases the designer container, which owns the tooltip controller, bar manager and popup
    /// menu.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The event handlers above are also wired here, so renaming a handler means
    /// changing it here too.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      SuperToolTip superToolTip1 = new SuperToolTip();
      ToolTipItem toolTipItem1 = new ToolTipItem();
      SuperToolTip superToolTip2 = new SuperToolTip();
      ToolTipItem toolTipItem2 = new ToolTipItem();
      this.txtExampleOutput = new LabelControl();
      this.tipExample = new PictureEdit();
      this.toolTipControllerPopupMenu = new ToolTipController(this.components);
      this.txtExampleSource = new TextEdit();
      this.lblExample = new LabelControl();
      this.lblOutputFormat = new LabelControl();
      this.barManagerPopupMenu = new BarManager(this.components);
      this.barDockControlTop = new BarDockControl();
      this.barDockControlBottom = new BarDockControl();
      this.barDockControlLeft = new BarDockControl();
      this.barDockControlRight = new BarDockControl();
      this.mnuCopy = new BarButtonItem();
      this.mnuPaste = new BarButtonItem();
      this.lstField = new ComboBoxEdit();
      this.txtDescription = new TextEdit();
      this.lblDescription = new LabelControl();
      this.lblField = new LabelControl();
      this.btnSettings = new DropDownButton();
      this.popupMenuSettings = new PopupMenu(this.components);
      this.btnCancel = new SimpleButton();
      this.btnOK = new SimpleButton();
      this.lstAlignment = new RadioGroup();
      this.tipDescription = new PictureEdit();
      this.lblAlignment = new LabelControl();
      this.txtOutputFormat = new EvlaNia.Controls.Formula();
      this.btnHelp = new SimpleButton();
      this.chkRemoveEmptyLines = new CheckEdit();
      ((ISupportInitialize)(this.tipExample.Properties)).BeginInit();
      ((ISupportInitialize)(this.txtExampleSource.Properties)).BeginInit();
      ((ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
      ((ISupportInitialize)(this.lstField.Properties)).BeginInit();
      ((ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
      ((ISupportInitialize)(this.popupMenuSettings)).BeginInit();
      ((ISupportInitialize)(this.lstAlignment.Properties)).BeginInit();
      ((ISupportInitialize)(this.tipDescription.Properties)).BeginInit();
      ((ISupportInitialize)(this.chkRemoveEmptyLines.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // txtExampleOutput
      // 
      this.txtExampleOutput.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.txtExampleOutput.AutoSizeMode = LabelAutoSizeMode.None;
      this.txtExampleOutput.Location = new Point(123, 165);
      this.txtExampleOutput.Name = "txtExampleOutput";
      this.txtExampleOutput.Size = new Size(389, 18);
      this.txtExampleOutput.TabIndex = 12;
      // 
      // tipExample
      // 
      this.tipExample.Cursor = Cursors.Default;
      this.tipExample.EditValue = Resources.Info;
      this.tipExample.Location = new Point(90, 140);
      this.tipExample.Name = "tipExample";
      this.tipExample.Properties.AllowFocused = false;
      this.tipExample.Properties.Appearance.BackColor = Color.Transparent;
      this.tipExample.Properties.Appearance.Options.UseBackColor = true;
      this.tipExample.Properties.BorderStyle = BorderStyles.NoBorder;
      this.tipExample.Size = new Size(24, 24);
      toolTipItem1.Text = "Enter a text to test the output format.";
      superToolTip1.Items.Add(toolTipItem1);
      this.tipExample.SuperTip = superToolTip1;
      this.tipExample.TabIndex = 10;
      this.tipExample.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // toolTipControllerPopupMenu
      // 
      this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
      // 
      // txtExampleSource
      // 
      this.txtExampleSource.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.txtExampleSource.Location = new Point(120, 142);
      this.txtExampleSource.Name = "txtExampleSource";
      this.txtExampleSource.Size = new Size(392, 20);
      this.txtExampleSource.TabIndex = 11;
      this.txtExampleSource.EditValueChanged += new EventHandler(this.txtExampleSource_EditValueChanged);
      // 
      // lblExample
      // 
      this.lblExample.Location = new Point(12, 145);
      this.lblExample.Name = "lblExample";
      this.lblExample.Size = new Size(44, 13);
      this.lblExample.TabIndex = 9;
      this.lblExample.Text = "Example:";
      // 
      // lblOutputFormat
      // 
      this.lblOutputFormat.Location = new Point(120, 67);
      this.lblOutputFormat.Name = "lblOutputFormat";
      this.lblOutputFormat.Size = new Size(73, 13);
      this.lblOutputFormat.TabIndex = 5;
      this.lblOutputFormat.Text = "Output format:";
      // 
      // barManagerPopupMenu
      // 
      this.barManagerPopupMenu.DockControls.Add(this.barDockControlTop);
      this.barManagerPopupMenu.DockControls.Add(this.barDockControlBottom);
      this.barManagerPopupMenu.DockControls.Add(this.barDockControlLeft);
      this.barManagerPopupMenu.DockControls.Add(this.barDockControlRight);
      this.barManagerPopupMenu.Form = this;
      this.barManagerPopupMenu.Items.AddRange(new BarItem[] {
            this.mnuCopy,
            this.mnuPaste});
      this.barManagerPopupMenu.MaxItemId = 2;
      this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = DockStyle.Top;
      this.barDockControlTop.Location = new Point(0, 0);
      this.barDockControlTop.Manager = this.barManagerPopupMenu;
      this.barDockControlTop.Size = new Size(524, 0);
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = DockStyle.Bottom;
      this.barDockControlBottom.Location = new Point(0, 263);
      this.barDockControlBottom.Manager = this.barManagerPopupMenu;
      this.barDockControlBottom.Size = new Size(524, 0);
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = DockStyle.Left;
      this.barDockControlLeft.Location = new Point(0, 0);
      this.barDockControlLeft.Manager = this.barManagerPopupMenu;
      this.barDockControlLeft.Size = new Size(0, 263);
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = DockStyle.Right;
      this.barDockControlRight.Location = new Point(524, 0);
      this.barDockControlRight.Manager = this.barManagerPopupMenu;
      this.barDockControlRight.Size = new Size(0, 263);
      // 
      // mnuCopy
      // 
      this.mnuCopy.Caption = "Copy";
      this.mnuCopy.Id = 0;
      this.mnuCopy.Name = "mnuCopy";
      this.mnuCopy.ItemClick += new ItemClickEventHandler(this.mnuCopy_ItemClick);
      // 
      // mnuPaste
      // 
      this.mnuPaste.Caption = "Paste";
      this.mnuPaste.Id = 1;
      this.mnuPaste.Name = "mnuPaste";
      this.mnuPaste.ItemClick += new ItemClickEventHandler(this.mnuPaste_ItemClick);
      // 
      // lstField
      // 
      this.lstField.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.lstField.Location = new Point(120, 38);
      this.lstField.Name = "lstField";
      this.lstField.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
      this.lstField.Properties.DropDownRows = 15;
      this.lstField.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
      this.lstField.Size = new Size(392, 20);
      this.lstField.TabIndex = 4;
      // 
      // txtDescription
      // 
      this.txtDescription.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
      this.txtDescription.Location = new Point(120, 12);
      this.txtDescription.Name = "txtDescription";
      this.txtDescription.Size = new Size(392, 20);
      this.txtDescription.TabIndex = 2;
      // 
      // lblDescription
      // 
      this.lblDescription.Location = new Point(12, 15);
      this.lblDescription.Name = "lblDescription";
      this.lblDescription.Size = new Size(57, 13);
      this.lblDescription.TabIndex = 0;
      this.lblDescription.Text = "Description:";
      // 
      // lblField
      // 
      this.lblField.Location = new Point(12, 41);
      this.lblField.Name = "lblField";
      this.lblField.Size = new Size(26, 13);
      this.lblField.TabIndex = 3;
      this.lblField.Text = "Field:";
      // 
      // btnSettings
      // 
      this.btnSettings.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
      this.btnSettings.DropDownArrowStyle = DropDownArrowStyle.Show;
      this.btnSettings.DropDownControl = this.popupMenuSettings;
      this.btnSettings.Location = new Point(12, 228);
      this.btnSettings.Name = "btnSettings";
      this.btnSettings.Size = new Size(75, 23);
      this.btnSettings.TabIndex = 13;
      this.btnSettings.Text = "Settings";
      // 
      // popupMenuSettings
      // 
      this.popupMenuSettings.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.mnuCopy),
            new LinkPersistInfo(this.mnuPaste)});
      this.popupMenuSettings.Manager = this.barManagerPopupMenu;
      this.popupMenuSettings.Name = "popupMenuSettings";
      this.popupMenuSettings.BeforePopup += new CancelEventHandler(this.popupMenuSettings_BeforePopup);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.Location = new Point(437, 228);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(75, 23);
      this.btnCancel.TabIndex = 16;
      this.btnCancel.Text = "Cancel";
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.btnOK.Location = new Point(348, 228);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(75, 23);
      this.btnOK.TabIndex = 15;
      this.btnOK.Text = "OK";
      this.btnOK.Click += new EventHandler(this.btnOK_Click);
      // 
      // lstAlignment
      // 
      this.lstAlignment.Location = new Point(223, 83);
      this.lstAlignment.Name = "lstAlignment";
      this.lstAlignment.Properties.Appearance.BackColor = Color.Transparent;
      this.lstAlignment.Properties.Appearance.Options.UseBackColor = true;
      this.lstAlignment.Properties.BorderStyle = BorderStyles.NoBorder;
      this.lstAlignment.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem(null, "Left"),
            new RadioGroupItem(null, "Right")});
      this.lstAlignment.Size = new Size(81, 60);
      this.lstAlignment.TabIndex = 8;
      this.lstAlignment.SelectedIndexChanged += new EventHandler(this.lstAlignment_SelectedIndexChanged);
      // 
      // tipDescription
      // 
      this.tipDescription.EditValue = Resources.Info;
      this.tipDescription.Location = new Point(90, 10);
      this.tipDescription.Name = "tipDescription";
      this.tipDescription.Properties.AllowFocused = false;
      this.tipDescription.Properties.Appearance.BackColor = Color.Transparent;
      this.tipDescription.Properties.Appearance.Options.UseBackColor = true;
      this.tipDescription.Properties.BorderStyle = BorderStyles.NoBorder;
      this.tipDescription.Size = new Size(24, 24);
      toolTipItem2.Text = "Describe the purpose of the rule here (optional). ";
      superToolTip2.Items.Add(toolTipItem2);
      this.tipDescription.SuperTip = superToolTip2;
      this.tipDescription.TabIndex = 1;
      this.tipDescription.ToolTipController = this.toolTipControllerPopupMenu;
      // 
      // lblAlignment
      // 
      this.lblAlignment.Location = new Point(120, 93);
      this.lblAlignment.Name = "lblAlignment";
      this.lblAlignment.Size = new Size(51, 13);
      this.lblAlignment.TabIndex = 7;
      this.lblAlignment.Text = "Alignment:";
      // 
      // txtOutputFormat
      // 
      this.txtOutputFormat.Appearance.BackColor = Color.Transparent;
      this.txtOutputFormat.Appearance.Options.UseBackColor = true;
      this.txtOutputFormat.Evaluator = null;
      this.txtOutputFormat.Location = new Point(228, 64);
      this.txtOutputFormat.Manager = this.barManagerPopupMenu;
      this.txtOutputFormat.Name = "txtOutputFormat";
      this.txtOutputFormat.Preview = false;
      this.txtOutputFormat.Size = new Size(284, 20);
      this.txtOutputFormat.Syntax = EvaluateText.SyntaxType.Text;
      this.txtOutputFormat.TabIndex = 20;
      this.txtOutputFormat.Value = new string[0];
      this.txtOutputFormat.EditValueChanged += new EventHandler(this.txtOutputFormat_EditValueChanged);
      // 
      // btnHelp
      // 
      this.btnHelp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.btnHelp.Location = new Point(259, 228);
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.Size = new Size(75, 23);
      this.btnHelp.TabIndex = 14;
      this.btnHelp.Text = "Help";
      this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
      // 
      // chkRemoveEmptyLines
      // 
      this.chkRemoveEmptyLines.Location = new Point(119, 194);
      this.chkRemoveEmptyLines.Name = "chkRemoveEmptyLines";
      this.chkRemoveEmptyLines.Properties.Caption = "Remove empty lines";
      this.chkRemoveEmptyLines.Size = new Size(130, 19);
      this.chkRemoveEmptyLines.TabIndex = 25;
      // 
      // ExtractRuleFormatTextSetupDialog
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new Size(524, 263);
      this.Controls.Add(this.chkRemoveEmptyLines);
      this.Controls.Add(this.btnHelp);
      this.Controls.Add(this.txtOutputFormat);
      this.Controls.Add(this.lblAlignment);
      this.Controls.Add(this.txtExampleOutput);
      this.Controls.Add(this.tipExample);
      this.Controls.Add(this.txtExampleSource);
      this.Controls.Add(this.lblExample);
      this.Controls.Add(this.lblOutputFormat);
      this.Controls.Add(this.lstField);
      this.Controls.Add(this.txtDescription);
      this.Controls.Add(this.lblDescription);
      this.Controls.Add(this.lblField);
      this.Controls.Add(this.btnSettings);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.lstAlignment);
      this.Controls.Add(this.tipDescription);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.IconOptions.ShowIcon = false;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ExtractRuleFormatTextSetupDialog";
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Format Text - Setup";
      this.Load += new EventHandler(this.ExtractRuleFormatTextSetupDialog_Load);
      ((ISupportInitialize)(this.tipExample.Properties)).EndInit();
      ((ISupportInitialize)(this.txtExampleSource.Properties)).EndInit();
      ((ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
      ((ISupportInitialize)(this.lstField.Properties)).EndInit();
      ((ISupportInitialize)(this.txtDescription.Properties)).EndInit();
      ((ISupportInitialize)(this.popupMenuSettings)).EndInit();
      ((ISupportInitialize)(this.lstAlignment.Properties)).EndInit();
      ((ISupportInitialize)(this.tipDescription.Properties)).EndInit();
      ((ISupportInitialize)(this.chkRemoveEmptyLines.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}

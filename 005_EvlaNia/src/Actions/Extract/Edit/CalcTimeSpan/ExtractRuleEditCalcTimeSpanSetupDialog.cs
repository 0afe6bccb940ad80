/*
 * A setup form for one time-span rule. The constructor loads the supplied fields into three combos
 * and gives the input-format editor a text-syntax date evaluator. It then calls Display to copy
 * the rule's settings into the controls. OK runs CheckSettings and then Save, which writes
 * straight into the settings object the caller passed in. The Settings menu copies to and pastes
 * from the clipboard through a deep copy, so m_Settings stays untouched until OK succeeds.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using RaltaVik;
using RaltaVik.Extensions;

using MiroNor;

using EvlaNia.Controls;
using EvlaNia.Evaluate.Formats;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.Extract.Edit.CalcTimeSpan
{
	public class ExtractRuleEditCalcTimeSpanSetupDialog: XtraForm
	{
		private readonly AppSettings m_AppSettings;
		/// <summary>
		/// The caller's own settings object; it is written only by Save from btnOK_Click.
		/// </summary>
		private readonly ExtractRuleEditCalcTimeSpan m_Settings;
		private readonly Field[] m_Fields;

		private System.ComponentModel.IContainer components;
		private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
		private LabelControl lblInputFormat;
		private PopupMenu popupMenuSettings;
		private BarButtonItem mnuCopy;
		private BarButtonItem mnuPaste;
		private BarManager barManagerPopupMenu;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private Formula txtInputFormat;
		private ComboBoxEdit lstSourceField;
		private LabelControl lblSourceField;
		private ComboBoxEdit lstField;
		private SimpleButton btnCancel;
		private SimpleButton btnOK;
		private TextEdit txtDescription;
		private LabelControl lblDescription;
		private LabelControl lblField;
		private DropDownButton btnSettings;
		private PictureEdit tipDescription;
		private LabelControl lblValue;
		private ComboBoxEdit lstValue;
		private ComboBoxEdit lstOutputFormat;
		private LabelControl lblOutputFormat;
		private SimpleButton btnHelp;

		/// <summary>
		/// Used by both the constructor and Paste, so pasted values pass through the same control
		/// mapping as the stored ones.
		/// </summary>
		private void Display(ExtractRuleEditCalcTimeSpan settings)
		{
			txtDescription.Text = settings.Description;

			lstField.SelectTypeId(settings.FieldId);
			lstSourceField.SelectTypeId(settings.SourceFieldId);
			txtInputFormat.Value = settings.InputFormat;
			lstValue.SelectTypeId(settings.ValueId);
			// OutputFormat is stored as a raw index into the three fixed strings in
			// lstOutputFormat, 0 to 2; Save writes the index back unchanged.
			lstOutputFormat.SelectedIndex = settings.OutputFormat;
		}

		private void Save(ExtractRuleEditCalcTimeSpan settings)
		{
			settings.Description = txtDescription.Text.Trim();

			// A combo with no selection gives null, so the id falls back to Guid.Empty; e.g. an
			// unselected lstValue stores Guid.Empty as ValueId.
			settings.FieldId = ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty;
			settings.SourceFieldId = ((Field)lstSourceField.SelectedItem)?.Id ?? Guid.Empty;
			settings.InputFormat = txtInputFormat.Value;
			settings.ValueId = ((Field)lstValue.SelectedItem)?.Id ?? Guid.Empty;
			settings.OutputFormat = lstOutputFormat.SelectedIndex;
		}

		public ExtractRuleEditCalcTimeSpanSetupDialog(AppSettings appSettings, ExtractRuleEditCalcTimeSpan settings, string ruleNumber, ServerInfo serverInfo, Field[] fields)
		{
			InitializeComponent();

			Opacity = 0;

			Text = ruleNumber + " " + settings.Label + " - Setup";

			m_AppSettings = appSettings;
			m_Settings = settings;
			m_Fields = fields;

			// The same array fills all three combos, so the target may be the same field as either
			// date.
			lstField.Properties.Items.AddRange(fields);
			lstSourceField.Properties.Items.AddRange(fields);
			lstValue.Properties.Items.AddRange(fields);

			txtInputFormat.Evaluator = new EvaluateExtractDate(null, EvlaNia.Evaluate.EvaluateText.SyntaxType.Text);

			((EvaluateExtractDate)txtInputFormat.Evaluator).Evaluate(654321);

			Display(m_Settings);
		}

		private void ExtractRuleEditCalcTimeSpanSetupDialog_Load(object sender, EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Resetting to None keeps the form open when CheckSettings or Save throws; the message
			// is shown and the user can correct the input.
			DialogResult = DialogResult.None;

			try
			{
				CheckSettings();

				Save(m_Settings);

				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(this, ex.Message, Text);
			}
		}

		/// <summary>
		/// Checks run in the order target, first date, second date; only the first missing choice
		/// gets focus and its message.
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

				throw new Exception("Please select the first date field.");
			}

			if(-1 == lstValue.SelectedIndex)
			{
				lstValue.Focus();

				throw new Exception("Please select the second date field.");
			}
		}

		private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
		{
			// Paste is enabled only when the clipboard can be read back as this settings type.
			mnuPaste.Enabled = null != ClipBoard.FromClipboard<ExtractRuleEditCalcTimeSpan>();
		}

		private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Saving into a deep copy lets the current controls be copied without changing
			// m_Settings before OK.
			var settings = m_Settings.DeepCopy();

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

		private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
		{
			ExtractRuleEditCalcTimeSpan settings = ClipBoard.FromClipboard<ExtractRuleEditCalcTimeSpan>();

			// Pasted values only reach the controls; m_Settings changes only if OK then succeeds.
			if(null != settings)
			{
				Display(settings);
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("https://www.vendor-docs.example/metaserver/help/extract/120-520");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
			toolTipControllerPopupMenu = new ToolTipController(components);
			lblInputFormat = new LabelControl();
			popupMenuSettings = new PopupMenu(components);
			mnuCopy = new BarButtonItem();
			mnuPaste = new BarButtonItem();
			barManagerPopupMenu = new BarManager(components);
			barDockControlTop = new BarDockControl();
			barDockControlBottom = new BarDockControl();
			barDockControlLeft = new BarDockControl();
			barDockControlRight = new BarDockControl();
			txtInputFormat = new Formula();
			lstSourceField = new ComboBoxEdit();
			lblSourceField = new LabelControl();
			lstField = new ComboBoxEdit();
			btnCancel = new SimpleButton();
			btnOK = new SimpleButton();
			txtDescription = new TextEdit();
			lblDescription = new LabelControl();
			lblField = new LabelControl();
			btnSettings = new DropDownButton();
			tipDescription = new PictureEdit();
			lblValue = new LabelControl();
			lstValue = new ComboBoxEdit();
			lstOutputFormat = new ComboBoxEdit();
			lblOutputFormat = new LabelControl();
			btnHelp = new SimpleButton();
			((System.ComponentModel.ISupportInitialize)(popupMenuSettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(barManagerPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(lstSourceField.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(lstField.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(txtDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(tipDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(lstValue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(lstOutputFormat.Properties)).BeginInit();
			SuspendLayout();
			// 
			// toolTipControllerPopupMenu
			// 
			toolTipControllerPopupMenu.AutoPopDelay = 20000;
			// 
			// lblInputFormat
			// 
			lblInputFormat.Location = new System.Drawing.Point(130, 171);
			lblInputFormat.Name = "lblInputFormat";
			lblInputFormat.Size = new System.Drawing.Size(38, 13);
			lblInputFormat.TabIndex = 11;
			lblInputFormat.Text = "Format:";
			// 
			// popupMenuSettings
			// 
			popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(mnuCopy), new DevExpress.XtraBars.LinkPersistInfo(mnuPaste) });
			popupMenuSettings.Manager = barManagerPopupMenu;
			popupMenuSettings.Name = "popupMenuSettings";
			popupMenuSettings.BeforePopup += popupMenuSettings_BeforePopup;
			// 
			// mnuCopy
			// 
			mnuCopy.Caption = "Copy";
			mnuCopy.Id = 0;
			mnuCopy.Name = "mnuCopy";
			mnuCopy.ItemClick += mnuCopy_ItemClick;
			// 
			// mnuPaste
			// 
			mnuPaste.Caption = "Paste";
			mnuPaste.Id = 1;
			mnuPaste.Name = "mnuPaste";
			mnuPaste.ItemClick += mnuPaste_ItemClick;
			// 
			// barManagerPopupMenu
			// 
			barManagerPopupMenu.DockControls.Add(barDockControlTop);
			barManagerPopupMenu.DockControls.Add(barDockControlBottom);
			barManagerPopupMenu.DockControls.Add(barDockControlLeft);
			barManagerPopupMenu.DockControls.Add(barDockControlRight);
			barManagerPopupMenu.Form = this;
			barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] { mnuCopy, mnuPaste });
			barManagerPopupMenu.MaxItemId = 11;
			barManagerPopupMenu.ToolTipController = toolTipControllerPopupMenu;
			// 
			// barDockControlTop
			// 
			barDockControlTop.CausesValidation = false;
			barDockControlTop.Dock = DockStyle.Top;
			barDockControlTop.Location = new System.Drawing.Point(0, 0);
			barDockControlTop.Manager = barManagerPopupMenu;
			barDockControlTop.Size = new System.Drawing.Size(524, 0);
			// 
			// barDockControlBottom
			// 
			barDockControlBottom.CausesValidation = false;
			barDockControlBottom.Dock = DockStyle.Bottom;
			barDockControlBottom.Location = new System.Drawing.Point(0, 235);
			barDockControlBottom.Manager = barManagerPopupMenu;
			barDockControlBottom.Size = new System.Drawing.Size(524, 0);
			// 
			// barDockControlLeft
			// 
			barDockControlLeft.CausesValidation = false;
			barDockControlLeft.Dock = DockStyle.Left;
			barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			barDockControlLeft.Manager = barManagerPopupMenu;
			barDockControlLeft.Size = new System.Drawing.Size(0, 235);
			// 
			// barDockControlRight
			// 
			barDockControlRight.CausesValidation = false;
			barDockControlRight.Dock = DockStyle.Right;
			barDockControlRight.Location = new System.Drawing.Point(524, 0);
			barDockControlRight.Manager = barManagerPopupMenu;
			barDockControlRight.Size = new System.Drawing.Size(0, 235);
			// 
			// txtInputFormat
			// 
			txtInputFormat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtInputFormat.Appearance.BackColor = System.Drawing.Color.Transparent;
			txtInputFormat.Appearance.Options.UseBackColor = true;
			txtInputFormat.Evaluator = null;
			txtInputFormat.Location = new System.Drawing.Point(200, 168);
			txtInputFormat.Manager = barManagerPopupMenu;
			txtInputFormat.Name = "txtInputFormat";
			txtInputFormat.Preview = false;
			txtInputFormat.Size = new System.Drawing.Size(312, 20);
			txtInputFormat.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
			txtInputFormat.TabIndex = 12;
			txtInputFormat.Value = new string[0];
			// 
			// lstSourceField
			// 
			lstSourceField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lstSourceField.Location = new System.Drawing.Point(130, 116);
			lstSourceField.Name = "lstSourceField";
			lstSourceField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			lstSourceField.Properties.DropDownRows = 15;
			lstSourceField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			lstSourceField.Size = new System.Drawing.Size(382, 20);
			lstSourceField.TabIndex = 8;
			// 
			// lblSourceField
			// 
			lblSourceField.Location = new System.Drawing.Point(12, 119);
			lblSourceField.Name = "lblSourceField";
			lblSourceField.Size = new System.Drawing.Size(51, 13);
			lblSourceField.TabIndex = 7;
			lblSourceField.Text = "First Date:";
			// 
			// lstField
			// 
			lstField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lstField.Location = new System.Drawing.Point(130, 38);
			lstField.Name = "lstField";
			lstField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			lstField.Properties.DropDownRows = 15;
			lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			lstField.Size = new System.Drawing.Size(382, 20);
			lstField.TabIndex = 4;
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(437, 200);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 23);
			btnCancel.TabIndex = 16;
			btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Location = new System.Drawing.Point(348, 200);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(75, 23);
			btnOK.TabIndex = 15;
			btnOK.Text = "OK";
			btnOK.Click += btnOK_Click;
			// 
			// txtDescription
			// 
			txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtDescription.Location = new System.Drawing.Point(130, 12);
			txtDescription.Name = "txtDescription";
			txtDescription.Size = new System.Drawing.Size(382, 20);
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
			lblField.Size = new System.Drawing.Size(59, 13);
			lblField.TabIndex = 3;
			lblField.Text = "Target field:";
			// 
			// btnSettings
			// 
			btnSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
			btnSettings.DropDownControl = popupMenuSettings;
			btnSettings.Location = new System.Drawing.Point(12, 200);
			btnSettings.Name = "btnSettings";
			btnSettings.Size = new System.Drawing.Size(75, 23);
			btnSettings.TabIndex = 13;
			btnSettings.Text = "Settings";
			// 
			// tipDescription
			// 
			tipDescription.Cursor = System.Windows.Forms.Cursors.Default;
			tipDescription.EditValue = Properties.Resources.Info;
			tipDescription.Location = new System.Drawing.Point(80, 10);
			tipDescription.Name = "tipDescription";
			tipDescription.Properties.AllowFocused = false;
			tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			tipDescription.Properties.Appearance.Options.UseBackColor = true;
			tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			tipDescription.Size = new System.Drawing.Size(24, 24);
			toolTipItem5.Text = "Describe the purpose of the rule here (optional). ";
			superToolTip5.Items.Add(toolTipItem5);
			tipDescription.SuperTip = superToolTip5;
			tipDescription.TabIndex = 1;
			// 
			// lblValue
			// 
			lblValue.Location = new System.Drawing.Point(12, 145);
			lblValue.Name = "lblValue";
			lblValue.Size = new System.Drawing.Size(65, 13);
			lblValue.TabIndex = 9;
			lblValue.Text = "Second Date:";
			// 
			// lstValue
			// 
			lstValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lstValue.Location = new System.Drawing.Point(130, 142);
			lstValue.Name = "lstValue";
			lstValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			lstValue.Properties.DropDownRows = 15;
			lstValue.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			lstValue.Size = new System.Drawing.Size(382, 20);
			lstValue.TabIndex = 10;
			// 
			// lstOutputFormat
			// 
			lstOutputFormat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lstOutputFormat.Location = new System.Drawing.Point(200, 64);
			lstOutputFormat.Name = "lstOutputFormat";
			lstOutputFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			lstOutputFormat.Properties.DropDownRows = 15;
			lstOutputFormat.Properties.Items.AddRange(new object[] { "{ TimeSpan, d }", "{ TimeSpan, d.hh:mm:ss }", "{ TimeSpan, h:mm:ss }" });
			lstOutputFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			lstOutputFormat.Size = new System.Drawing.Size(312, 20);
			lstOutputFormat.TabIndex = 6;
			// 
			// lblOutputFormat
			// 
			lblOutputFormat.Location = new System.Drawing.Point(131, 67);
			lblOutputFormat.Name = "lblOutputFormat";
			lblOutputFormat.Size = new System.Drawing.Size(38, 13);
			lblOutputFormat.TabIndex = 5;
			lblOutputFormat.Text = "Format:";
			// 
			// btnHelp
			// 
			btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnHelp.Location = new System.Drawing.Point(259, 200);
			btnHelp.Name = "btnHelp";
			btnHelp.Size = new System.Drawing.Size(75, 23);
			btnHelp.TabIndex = 14;
			btnHelp.Text = "Help";
			btnHelp.Click += btnHelp_Click;
			// 
			// ExtractRuleEditCalcTimeSpanSetupDialog
			// 
			AcceptButton = btnOK;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(524, 235);
			Controls.Add(btnHelp);
			Controls.Add(lstOutputFormat);
			Controls.Add(lblOutputFormat);
			Controls.Add(lstValue);
			Controls.Add(lblValue);
			Controls.Add(lblInputFormat);
			Controls.Add(txtInputFormat);
			Controls.Add(lstSourceField);
			Controls.Add(lblSourceField);
			Controls.Add(lstField);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Controls.Add(txtDescription);
			Controls.Add(lblDescription);
			Controls.Add(lblField);
			Controls.Add(btnSettings);
			Controls.Add(tipDescription);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			IconOptions.ShowIcon = false;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ExtractRuleEditCalcTimeSpanSetupDialog";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Calculate Time Span - Setup";
			Load += ExtractRuleEditCalcTimeSpanSetupDialog_Load;
			((System.ComponentModel.ISupportInitialize)(popupMenuSettings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(barManagerPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(lstSourceField.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(lstField.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(txtDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(tipDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(lstValue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(lstOutputFormat.Properties)).EndInit();
			ResumeLayout(false);
			PerformLayout();

		}
	}
}

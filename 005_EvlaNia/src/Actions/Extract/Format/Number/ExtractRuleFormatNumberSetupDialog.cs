/*
 * Shows a setup dialog for a number-formatting rule, letting the user pick a field, choose between
 * currency and number output, set separators, decimals and padding, and preview the result. The
 * constructor loads the rule into the controls through Display, and OK validates and writes them
 * back through Save. Until OK is pressed, edits live only in the controls and in a private copy of
 * the currency format. Copy and Paste move the whole rule through the clipboard. Most editor
 * changes rerun the rule's static Format on the example text to refresh the preview.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.MetaServer;
using EvlaNia.Properties;

namespace EvlaNia.Actions.Extract.Format.Number
{
	public class ExtractRuleFormatNumberSetupDialog : XtraForm
	{
		private readonly AppSettings m_AppSettings;

		/// <summary>
		/// The rule object passed in by the caller. Only btnOK_Click writes to it, through Save;
		/// Copy works on a deep copy instead.
		/// </summary>
		private readonly ExtractRuleFormatNumber m_Settings;

		/// <summary>
		/// Working currency format, deep-copied in Display so changes are not applied to the
		/// original until Save assigns it back.
		/// </summary>
		private NumberFormatInfo m_CurrencyFormat;

		private IContainer components = null;

		private LabelControl lblOutputFormat;

		private SimpleButton btnCancel;

		private SimpleButton btnOK;

		private RadioGroup lstOutputFormat;

        private PopupMenu popupMenuSettings;

        private BarButtonItem mnuCopy;

        private BarButtonItem mnuPaste;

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

		private PictureEdit tipDescription;

        private ToolTipController toolTipControllerPopupMenu;

        private TextEdit txtExampleSource;

        private LabelControl lblExample;

        private PictureEdit tipExample;

        private LabelControl txtExampleOutput;

        private CheckEdit chkBothSeparators;

        private LabelControl lblInputFormat;

        private PictureEdit tipBothSeparators;

        private PanelControl panelNumber;

        private LabelControl lblDecimalSeparator;

        private PanelControl panelCurrency;

        private SimpleButton bntCurrencySetup;

        private LabelControl lblDecimals;

        private TextEdit txtDecimalSeparator;

        private PanelControl panelLength;

        private LabelControl lblLength;

        private CheckEdit chkLeadingZeros;

        private TextEdit txtDigitGroupingSymbol;

        private LabelControl lblDigitGroupingSymbol;

        private SpinEdit txtDecimals;

        private SpinEdit txtLength;

        private SimpleButton btnHelp;

        private CheckEdit chkRemoveEmptyLines;

        /// <summary>
        /// Setting control values here fires their change handlers, which are wired in
        /// InitializeComponent, so the preview refreshes during loading. Paste relies on this
        /// method too.
        /// </summary>
        private void Display(ExtractRuleFormatNumber settings)
		{
			txtDescription.Text = settings.Description;
			lstField.SelectTypeId(settings.FieldId);
			chkBothSeparators.Checked = settings.BothSeparators;
			// Radio index 0 means Currency and 1 means Number; Save and UpdateExampleOutputFormat
			// use the same mapping.
			lstOutputFormat.SelectedIndex = (ExtractRuleFormatNumber.NumberFormat.Currency == settings.OutputFormat) ? 0 : 1;
			m_CurrencyFormat = settings.CurrencyFormat.DeepCopy();
			txtDecimalSeparator.Text = settings.DecimalSeparator;
			txtDecimals.Value = settings.Decimals;
			txtDigitGroupingSymbol.Text = settings.GroupSeparator;
			chkLeadingZeros.Checked = settings.LeadingZeros;
			txtLength.Value = settings.Length;
			txtExampleSource.Text = settings.Example;
			txtDescription.Text = settings.Description;
			txtExampleSource.Text = settings.Example;
			chkRemoveEmptyLines.Checked = settings.RemoveEmptyLines;
		}

		/// <summary>
		/// Copies control state into the given rule. Spin values are truncated to int, and a
		/// missing field selection is stored as Guid.Empty.
		/// </summary>
		private void Save(ExtractRuleFormatNumber settings)
		{
			settings.Description = txtDescription.Text.Trim();
			settings.FieldId = ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty;
			settings.BothSeparators = chkBothSeparators.Checked;
			// Any index other than 1 is saved as Currency. For example, both 0 and -1 give
			// Currency.
			settings.OutputFormat = ((1 != lstOutputFormat.SelectedIndex) ? ExtractRuleFormatNumber.NumberFormat.Currency : ExtractRuleFormatNumber.NumberFormat.Number);
			settings.CurrencyFormat = m_CurrencyFormat;
			settings.DecimalSeparator = txtDecimalSeparator.Text;
			settings.Decimals = (int)txtDecimals.Value;
			settings.GroupSeparator = txtDigitGroupingSymbol.Text;
			settings.LeadingZeros = chkLeadingZeros.Checked;
			settings.Length = (int)txtLength.Value;
			settings.Example = txtExampleSource.Text;
			settings.Description = txtDescription.Text;
			settings.Example = txtExampleSource.Text;
			settings.RemoveEmptyLines = chkRemoveEmptyLines.Checked;
		}

		/// <summary>
		/// The fields are added before Display so that SelectTypeId can find the stored field among
		/// the combo items.
		/// </summary>
		public ExtractRuleFormatNumberSetupDialog(AppSettings appSettings, ExtractRuleFormatNumber settings, string ruleNumber, ServerInfo serverInfo, Field[] fields)
		{
			InitializeComponent();
            // The form starts fully transparent.
            Opacity = 0.0;
			Text = ruleNumber + " " + settings.Label + " - Setup";
			m_AppSettings = appSettings;
			m_Settings = settings;
			lstField.Properties.Items.AddRange(fields);
			Display(m_Settings);
		}

		private void ExtractRuleFormatNumberSetupDialog_Load(object sender, EventArgs e)
		{
			// Window size is restored from settings keyed by the form's Name, and only the width
			// can be resized.
			this.AllowResize(m_AppSettings.WindowSettings(base.Name), XtraFormExtension.ResizeMode.WidthOnly, -1, -1, true);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Resetting to None keeps the dialog open when CheckSettings throws. The result is set
			// to OK only after Save succeeds.
			base.DialogResult = DialogResult.None;
			try
			{
				CheckSettings();
				Save(m_Settings);
				base.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
                XtraMessageBox.Show(this, ex.Message, Text);
			}
		}

		/// <summary>
		/// The only check is that a field is selected. Focus moves to the combo before throwing, so
		/// the user lands on the missing input when the message is shown.
		/// </summary>
		private void CheckSettings()
		{
			if (-1 == lstField.SelectedIndex)
			{
				lstField.Focus();
				throw new Exception("Please select the field to be modified.");
			}
		}

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is enabled only when the clipboard currently holds a rule of this type.
            mnuPaste.Enabled = (null != ClipBoard.FromClipboard<ExtractRuleFormatNumber>());
        }

        private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The rule is copied, then filled from the controls, so unsaved edits are placed on
            // the clipboard while m_Settings stays unchanged.
            ExtractRuleFormatNumber extractRuleFormatNumber = m_Settings.DeepCopy();

            try
            {
                Save(extractRuleFormatNumber);
                ClipBoard.ToClipboard(extractRuleFormatNumber);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExtractRuleFormatNumber extractRuleFormatNumber = ClipBoard.FromClipboard<ExtractRuleFormatNumber>();

            if (null != extractRuleFormatNumber)
            {
                // Pasted values go only to the controls; m_Settings changes only if the user then
                // presses OK.
                Display(extractRuleFormatNumber);
                UpdateExampleOutputFormat();
            }
        }

        private void lstOutputFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 enables only the currency panel and index 1 enables only the number panel.
			// With no selection, both stay disabled.
			panelCurrency.Enabled = (0 == lstOutputFormat.SelectedIndex);
			panelNumber.Enabled = 1 == lstOutputFormat.SelectedIndex;
			UpdateExampleOutputFormat();
		}

		private void bntCurrencySetup_Click(object sender, EventArgs e)
		{
			using CurrencyFormatDialog currencyFormatDialog = new CurrencyFormatDialog(m_AppSettings, m_CurrencyFormat);

			if (DialogResult.OK == currencyFormatDialog.ShowDialog())
			{
				UpdateExampleOutputFormat();
			}
		}

		private void txtDecimalSeparator_EditValueChanged(object sender, EventArgs e)
		{
			UpdateExampleOutputFormat();
		}

		private void txtDecimals_EditValueChanged(object sender, EventArgs e)
		{
			UpdateExampleOutputFormat();
		}

		private void txtDigitGroupingSymbol_EditValueChanged(object sender, EventArgs e)
		{
			UpdateExampleOutputFormat();
		}

		private void chkLeadingZeros_CheckedChanged(object sender, EventArgs e)
		{
			// The length setting can only be edited while leading zeros are on.
			panelLength.Enabled = chkLeadingZeros.Checked;
			UpdateExampleOutputFormat();
		}

		private void txtLength_EditValueChanged(object sender, EventArgs e)
		{
			UpdateExampleOutputFormat();
		}

		private void txtExampleSource_EditValueChanged(object sender, EventArgs e)
		{
			UpdateExampleOutputFormat();
		}

		/// <summary>
		/// Runs the rule's own Format on a block built from the example text, using the current
		/// control values rather than m_Settings. A false result is turned into an exception, so
		/// both failure paths show a red "Error". On success, the color is taken back from the
		/// description editor. The two check boxes are only read here; toggling them does not
		/// itself start a refresh.
		/// </summary>
		private void UpdateExampleOutputFormat()
		{
			EvlaNia.Text.Block block = new EvlaNia.Text.Block(txtExampleSource.Text, null);

			try
			{
				if (!ExtractRuleFormatNumber.Format(block, chkBothSeparators.Checked, (1 == lstOutputFormat.SelectedIndex) ? ExtractRuleFormatNumber.NumberFormat.Number : ExtractRuleFormatNumber.NumberFormat.Currency, m_CurrencyFormat, txtDecimalSeparator.Text, (int)txtDecimals.Value, txtDigitGroupingSymbol.Text, chkLeadingZeros.Checked, (int)txtLength.Value, chkRemoveEmptyLines.Checked))
				{
					throw new Exception();
				}

				txtExampleOutput.Text = block.Text(" ", "", " ", true);
				txtExampleOutput.Appearance.ForeColor = txtDescription.Properties.Appearance.ForeColor;
			}
			catch
			{
				txtExampleOutput.Text = "Error";
				txtExampleOutput.Appearance.ForeColor = Color.Red;
			}
		}

		/// <summary>
		/// Opens the rule's help page through the shell.
		/// </summary>
		private void btnHelp_Click(object sender, EventArgs e)
		{
			Process.Start("https://www.dorrenia.com/metaserver/help/extract/120-640");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the handlers. Both format panels and the length panel start
		/// disabled. Digits after the decimal are limited to 0–9 and length to 0–10, and both start
		/// at 1.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			SuperToolTip superToolTip1 = new SuperToolTip();
			ToolTipItem toolTipItem1 = new ToolTipItem();
			SuperToolTip superToolTip2 = new SuperToolTip();
			ToolTipItem toolTipItem2 = new ToolTipItem();
			SuperToolTip superToolTip3 = new SuperToolTip();
			ToolTipItem toolTipItem3 = new ToolTipItem();
			lblOutputFormat = new LabelControl();
			btnCancel = new SimpleButton();
			btnOK = new SimpleButton();
			lstOutputFormat = new RadioGroup();
			popupMenuSettings = new PopupMenu(components);
			mnuCopy = new BarButtonItem();
			mnuPaste = new BarButtonItem();
			barManagerPopupMenu = new BarManager(components);
			barDockControlTop = new BarDockControl();
			barDockControlBottom = new BarDockControl();
			barDockControlLeft = new BarDockControl();
			barDockControlRight = new BarDockControl();
			toolTipControllerPopupMenu = new ToolTipController(components);
			lstField = new ComboBoxEdit();
			txtDescription = new TextEdit();
			lblDescription = new LabelControl();
			lblField = new LabelControl();
			btnSettings = new DropDownButton();
			tipDescription = new PictureEdit();
			txtExampleSource = new TextEdit();
			lblExample = new LabelControl();
			tipExample = new PictureEdit();
			txtExampleOutput = new LabelControl();
			chkBothSeparators = new CheckEdit();
			lblInputFormat = new LabelControl();
			tipBothSeparators = new PictureEdit();
			panelCurrency = new PanelControl();
			bntCurrencySetup = new SimpleButton();
			panelNumber = new PanelControl();
			chkLeadingZeros = new CheckEdit();
			txtDigitGroupingSymbol = new TextEdit();
			lblDigitGroupingSymbol = new LabelControl();
			txtDecimals = new SpinEdit();
			lblDecimals = new LabelControl();
			txtDecimalSeparator = new TextEdit();
			panelLength = new PanelControl();
			txtLength = new SpinEdit();
			lblLength = new LabelControl();
			lblDecimalSeparator = new LabelControl();
			btnHelp = new SimpleButton();
			chkRemoveEmptyLines = new CheckEdit();
			((ISupportInitialize)lstOutputFormat.Properties).BeginInit();
			((ISupportInitialize)popupMenuSettings).BeginInit();
			((ISupportInitialize)barManagerPopupMenu).BeginInit();
			((ISupportInitialize)lstField.Properties).BeginInit();
			((ISupportInitialize)txtDescription.Properties).BeginInit();
			((ISupportInitialize)tipDescription.Properties).BeginInit();
			((ISupportInitialize)txtExampleSource.Properties).BeginInit();
			((ISupportInitialize)tipExample.Properties).BeginInit();
			((ISupportInitialize)chkBothSeparators.Properties).BeginInit();
			((ISupportInitialize)tipBothSeparators.Properties).BeginInit();
			((ISupportInitialize)panelCurrency).BeginInit();
			panelCurrency.SuspendLayout();
			((ISupportInitialize)panelNumber).BeginInit();
			panelNumber.SuspendLayout();
			((ISupportInitialize)chkLeadingZeros.Properties).BeginInit();
			((ISupportInitialize)txtDigitGroupingSymbol.Properties).BeginInit();
			((ISupportInitialize)txtDecimals.Properties).BeginInit();
			((ISupportInitialize)txtDecimalSeparator.Properties).BeginInit();
			((ISupportInitialize)panelLength).BeginInit();
			panelLength.SuspendLayout();
			((ISupportInitialize)txtLength.Properties).BeginInit();
			((ISupportInitialize)chkRemoveEmptyLines.Properties).BeginInit();
			SuspendLayout();
			// 
			// lblOutputFormat
			// 
			lblOutputFormat.Location = new Point(120, 93);
			lblOutputFormat.Name = "lblOutputFormat";
			lblOutputFormat.Size = new Size(73, 13);
			lblOutputFormat.TabIndex = 8;
			lblOutputFormat.Text = "Output format:";
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(446, 332);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 20;
			btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Location = new Point(357, 332);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(75, 23);
			btnOK.TabIndex = 19;
			btnOK.Text = "OK";
			btnOK.Click += new EventHandler(btnOK_Click);
			// 
			// lstOutputFormat
			// 
			lstOutputFormat.Location = new Point(223, 83);
			lstOutputFormat.Name = "lstOutputFormat";
			lstOutputFormat.Properties.Appearance.BackColor = Color.Transparent;
			lstOutputFormat.Properties.Appearance.Options.UseBackColor = true;
			lstOutputFormat.Properties.BorderStyle = BorderStyles.NoBorder;
			lstOutputFormat.Properties.Items.AddRange(new RadioGroupItem[]
			{
				new RadioGroupItem(null, "Currency"),
				new RadioGroupItem(null, "Number")
			});
			lstOutputFormat.Size = new Size(81, 60);
			lstOutputFormat.TabIndex = 9;
			lstOutputFormat.SelectedIndexChanged += new EventHandler(lstOutputFormat_SelectedIndexChanged);
			// 
			// popupMenuSettings
			// 
			popupMenuSettings.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(mnuCopy),
				new LinkPersistInfo(mnuPaste)
			});
			popupMenuSettings.Manager = barManagerPopupMenu;
			popupMenuSettings.Name = "popupMenuSettings";
			popupMenuSettings.BeforePopup += new CancelEventHandler(popupMenuSettings_BeforePopup);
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
			barDockControlTop.Dock = DockStyle.Top;
			barDockControlTop.Location = new Point(0, 0);
			barDockControlTop.Manager = barManagerPopupMenu;
			barDockControlTop.Size = new Size(533, 0);
			// 
			// barDockControlBottom
			// 
			barDockControlBottom.CausesValidation = false;
			barDockControlBottom.Dock = DockStyle.Bottom;
			barDockControlBottom.Location = new Point(0, 367);
			barDockControlBottom.Manager = barManagerPopupMenu;
			barDockControlBottom.Size = new Size(533, 0);
			// 
			// barDockControlLeft
			// 
			barDockControlLeft.CausesValidation = false;
			barDockControlLeft.Dock = DockStyle.Left;
			barDockControlLeft.Location = new Point(0, 0);
			barDockControlLeft.Manager = barManagerPopupMenu;
			barDockControlLeft.Size = new Size(0, 367);
			// 
			// barDockControlRight
			// 
			barDockControlRight.CausesValidation = false;
			barDockControlRight.Dock = DockStyle.Right;
			barDockControlRight.Location = new Point(533, 0);
			barDockControlRight.Manager = barManagerPopupMenu;
			barDockControlRight.Size = new Size(0, 367);
			// 
			// toolTipControllerPopupMenu
			// 
			toolTipControllerPopupMenu.AutoPopDelay = 20000;
			// 
			// lstField
			// 
			lstField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lstField.Location = new Point(120, 38);
			lstField.Name = "lstField";
			lstField.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			lstField.Properties.DropDownRows = 15;
			lstField.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			lstField.Size = new Size(401, 20);
			lstField.TabIndex = 4;
			// 
			// txtDescription
			// 
			txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtDescription.Location = new Point(120, 12);
			txtDescription.Name = "txtDescription";
			txtDescription.Size = new Size(401, 20);
			txtDescription.TabIndex = 2;
			// 
			// lblDescription
			// 
			lblDescription.Location = new Point(12, 15);
			lblDescription.Name = "lblDescription";
			lblDescription.Size = new Size(57, 13);
			lblDescription.TabIndex = 0;
			lblDescription.Text = "Description:";
			// 
			// lblField
			// 
			lblField.Location = new Point(12, 41);
			lblField.Name = "lblField";
			lblField.Size = new Size(26, 13);
			lblField.TabIndex = 3;
			lblField.Text = "Field:";
			// 
			// btnSettings
			// 
			btnSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnSettings.DropDownArrowStyle = DropDownArrowStyle.Hide;
			btnSettings.DropDownControl = popupMenuSettings;
			btnSettings.Location = new Point(12, 332);
			btnSettings.Name = "btnSettings";
			btnSettings.Size = new Size(75, 23);
			btnSettings.TabIndex = 17;
			btnSettings.Text = "Settings";
			// 
			// tipDescription
			// 
			tipDescription.EditValue = Resources.Info;
			tipDescription.Location = new Point(90, 10);
			tipDescription.Name = "tipDescription";
			tipDescription.Properties.AllowFocused = false;
			tipDescription.Properties.Appearance.BackColor = Color.Transparent;
			tipDescription.Properties.Appearance.Options.UseBackColor = true;
			tipDescription.Properties.BorderStyle = BorderStyles.NoBorder;
			tipDescription.Size = new Size(24, 24);
			toolTipItem1.Text = "Describe the purpose of the rule here (optional). ";
			superToolTip1.Items.Add(toolTipItem1);
			tipDescription.SuperTip = superToolTip1;
			tipDescription.TabIndex = 1;
			tipDescription.ToolTipController = toolTipControllerPopupMenu;
			// 
			// txtExampleSource
			// 
			txtExampleSource.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtExampleSource.Location = new Point(120, 246);
			txtExampleSource.Name = "txtExampleSource";
			txtExampleSource.Size = new Size(401, 20);
			txtExampleSource.TabIndex = 14;
			txtExampleSource.EditValueChanged += new EventHandler(txtExampleSource_EditValueChanged);
			// 
			// lblExample
			// 
			lblExample.Location = new Point(12, 249);
			lblExample.Name = "lblExample";
			lblExample.Size = new Size(44, 13);
			lblExample.TabIndex = 12;
			lblExample.Text = "Example:";
			// 
			// tipExample
			// 
			tipExample.Cursor = Cursors.Default;
			tipExample.EditValue = Resources.Info;
			tipExample.Location = new Point(90, 244);
			tipExample.Name = "tipExample";
			tipExample.Properties.AllowFocused = false;
			tipExample.Properties.Appearance.BackColor = Color.Transparent;
			tipExample.Properties.Appearance.Options.UseBackColor = true;
			tipExample.Properties.BorderStyle = BorderStyles.NoBorder;
			tipExample.Size = new Size(24, 24);
			toolTipItem2.Text = "Enter a number to test the output format.";
			superToolTip2.Items.Add(toolTipItem2);
			tipExample.SuperTip = superToolTip2;
			tipExample.TabIndex = 13;
			tipExample.ToolTipController = toolTipControllerPopupMenu;
			// 
			// txtExampleOutput
			// 
			txtExampleOutput.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtExampleOutput.AutoSizeMode = LabelAutoSizeMode.None;
			txtExampleOutput.Location = new Point(123, 269);
			txtExampleOutput.Name = "txtExampleOutput";
			txtExampleOutput.Size = new Size(398, 18);
			txtExampleOutput.TabIndex = 15;
			// 
			// chkBothSeparators
			// 
			chkBothSeparators.Location = new Point(227, 64);
			chkBothSeparators.MenuManager = barManagerPopupMenu;
			chkBothSeparators.Name = "chkBothSeparators";
			chkBothSeparators.Properties.Caption = "Convert both decimal symbols (. and ,)";
			chkBothSeparators.Size = new Size(222, 19);
			chkBothSeparators.TabIndex = 7;
			// 
			// lblInputFormat
			// 
			lblInputFormat.Location = new Point(120, 67);
			lblInputFormat.Name = "lblInputFormat";
			lblInputFormat.Size = new Size(65, 13);
			lblInputFormat.TabIndex = 5;
			lblInputFormat.Text = "Input format:";
			// 
			// tipBothSeparators
			// 
			tipBothSeparators.Cursor = Cursors.Default;
			tipBothSeparators.EditValue = Resources.Info;
			tipBothSeparators.Location = new Point(198, 62);
			tipBothSeparators.Name = "tipBothSeparators";
			tipBothSeparators.Properties.AllowFocused = false;
			tipBothSeparators.Properties.Appearance.BackColor = Color.Transparent;
			tipBothSeparators.Properties.Appearance.Options.UseBackColor = true;
			tipBothSeparators.Properties.BorderStyle = BorderStyles.NoBorder;
			tipBothSeparators.Size = new Size(24, 24);
			toolTipItem3.Text = "If disabled, the decimal symbol defined in the output format is used.";
			superToolTip3.Items.Add(toolTipItem3);
			tipBothSeparators.SuperTip = superToolTip3;
			tipBothSeparators.TabIndex = 6;
			tipBothSeparators.ToolTipController = toolTipControllerPopupMenu;
			// 
			// panelCurrency
			// 
			panelCurrency.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			panelCurrency.Appearance.BackColor = Color.Transparent;
			panelCurrency.Appearance.Options.UseBackColor = true;
			panelCurrency.BorderStyle = BorderStyles.NoBorder;
			panelCurrency.Controls.Add(bntCurrencySetup);
			panelCurrency.Enabled = false;
			panelCurrency.Location = new Point(318, 87);
			panelCurrency.Name = "panelCurrency";
			panelCurrency.Size = new Size(215, 25);
			panelCurrency.TabIndex = 10;
			// 
			// bntCurrencySetup
			// 
			bntCurrencySetup.Location = new Point(10, 1);
			bntCurrencySetup.Name = "bntCurrencySetup";
			bntCurrencySetup.Size = new Size(75, 23);
			bntCurrencySetup.TabIndex = 0;
			bntCurrencySetup.Text = "Setup";
			bntCurrencySetup.Click += new EventHandler(bntCurrencySetup_Click);
			// 
			// panelNumber
			// 
			panelNumber.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			panelNumber.Appearance.BackColor = Color.Transparent;
			panelNumber.Appearance.Options.UseBackColor = true;
			panelNumber.BorderStyle = BorderStyles.NoBorder;
			panelNumber.Controls.Add(chkLeadingZeros);
			panelNumber.Controls.Add(txtDigitGroupingSymbol);
			panelNumber.Controls.Add(lblDigitGroupingSymbol);
			panelNumber.Controls.Add(txtDecimals);
			panelNumber.Controls.Add(lblDecimals);
			panelNumber.Controls.Add(txtDecimalSeparator);
			panelNumber.Controls.Add(panelLength);
			panelNumber.Controls.Add(lblDecimalSeparator);
			panelNumber.Enabled = false;
			panelNumber.Location = new Point(318, 113);
			panelNumber.Name = "panelNumber";
			panelNumber.Size = new Size(215, 129);
			panelNumber.TabIndex = 11;
			// 
			// chkLeadingZeros
			// 
			chkLeadingZeros.Location = new Point(9, 81);
			chkLeadingZeros.MenuManager = barManagerPopupMenu;
			chkLeadingZeros.Name = "chkLeadingZeros";
			chkLeadingZeros.Properties.Caption = "Add leading zeros";
			chkLeadingZeros.Size = new Size(122, 19);
			chkLeadingZeros.TabIndex = 6;
			chkLeadingZeros.CheckedChanged += new EventHandler(chkLeadingZeros_CheckedChanged);
			// 
			// txtDigitGroupingSymbol
			// 
			txtDigitGroupingSymbol.Location = new Point(160, 55);
			txtDigitGroupingSymbol.Name = "txtDigitGroupingSymbol";
			txtDigitGroupingSymbol.Size = new Size(43, 20);
			txtDigitGroupingSymbol.TabIndex = 5;
			txtDigitGroupingSymbol.EditValueChanged += new EventHandler(txtDigitGroupingSymbol_EditValueChanged);
			// 
			// lblDigitGroupingSymbol
			// 
			lblDigitGroupingSymbol.Location = new Point(10, 58);
			lblDigitGroupingSymbol.Name = "lblDigitGroupingSymbol";
			lblDigitGroupingSymbol.Size = new Size(106, 13);
			lblDigitGroupingSymbol.TabIndex = 4;
			lblDigitGroupingSymbol.Text = "Digit grouping symbol:";
			// 
			// txtDecimals
			// 
			txtDecimals.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
			txtDecimals.Location = new Point(160, 29);
			txtDecimals.Name = "txtDecimals";
			txtDecimals.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			txtDecimals.Properties.Mask.EditMask = "0";
			txtDecimals.Properties.MaxValue = new decimal(new int[] { 9, 0, 0, 0 });
			txtDecimals.Size = new Size(43, 20);
			txtDecimals.TabIndex = 3;
			txtDecimals.EditValueChanged += new EventHandler(txtDecimals_EditValueChanged);
			// 
			// lblDecimals
			// 
			lblDecimals.Location = new Point(10, 32);
			lblDecimals.Name = "lblDecimals";
			lblDecimals.Size = new Size(95, 13);
			lblDecimals.TabIndex = 2;
			lblDecimals.Text = "Digits after decimal:";
			// 
			// txtDecimalSeparator
			// 
			txtDecimalSeparator.Location = new Point(160, 3);
			txtDecimalSeparator.Name = "txtDecimalSeparator";
			txtDecimalSeparator.Size = new Size(43, 20);
			txtDecimalSeparator.TabIndex = 1;
			txtDecimalSeparator.EditValueChanged += new EventHandler(txtDecimalSeparator_EditValueChanged);
			// 
			// panelLength
			// 
			panelLength.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			panelLength.Appearance.BackColor = Color.Transparent;
			panelLength.Appearance.Options.UseBackColor = true;
			panelLength.BorderStyle = BorderStyles.NoBorder;
			panelLength.Controls.Add(txtLength);
			panelLength.Controls.Add(lblLength);
			panelLength.Enabled = false;
			panelLength.Location = new Point(0, 104);
			panelLength.Name = "panelLength";
			panelLength.Size = new Size(215, 25);
			panelLength.TabIndex = 7;
			// 
			// txtLength
			// 
			txtLength.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
			txtLength.Location = new Point(160, 3);
			txtLength.Name = "txtLength";
			txtLength.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			txtLength.Properties.Mask.EditMask = "#0";
			txtLength.Properties.MaxValue = new decimal(new int[] { 10, 0, 0, 0 });
			txtLength.Size = new Size(43, 20);
			txtLength.TabIndex = 1;
			txtLength.EditValueChanged += new EventHandler(txtLength_EditValueChanged);
			// 
			// lblLength
			// 
			lblLength.Location = new Point(40, 6);
			lblLength.Name = "lblLength";
			lblLength.Size = new Size(108, 13);
			lblLength.TabIndex = 0;
			lblLength.Text = "Digits before decimals:";
			// 
			// lblDecimalSeparator
			// 
			lblDecimalSeparator.Location = new Point(10, 6);
			lblDecimalSeparator.Name = "lblDecimalSeparator";
			lblDecimalSeparator.Size = new Size(76, 13);
			lblDecimalSeparator.TabIndex = 0;
			lblDecimalSeparator.Text = "Decimal symbol:";
			// 
			// btnHelp
			// 
			btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnHelp.Location = new Point(268, 332);
			btnHelp.Name = "btnHelp";
			btnHelp.Size = new Size(75, 23);
			btnHelp.TabIndex = 18;
			btnHelp.Text = "Help";
			btnHelp.Click += new EventHandler(btnHelp_Click);
			// 
			// chkRemoveEmptyLines
			// 
			chkRemoveEmptyLines.Location = new Point(119, 298);
			chkRemoveEmptyLines.Name = "chkRemoveEmptyLines";
			chkRemoveEmptyLines.Properties.Caption = "Remove empty lines";
			chkRemoveEmptyLines.Size = new Size(130, 19);
			chkRemoveEmptyLines.TabIndex = 16;
			// 
			// ExtractRuleFormatNumberSetupDialog
			// 
			AcceptButton = btnOK;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new Size(533, 367);
			Controls.Add(chkRemoveEmptyLines);
			Controls.Add(btnHelp);
			Controls.Add(panelNumber);
			Controls.Add(panelCurrency);
			Controls.Add(tipBothSeparators);
			Controls.Add(chkBothSeparators);
			Controls.Add(lblInputFormat);
			Controls.Add(lblOutputFormat);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			Controls.Add(lstOutputFormat);
			Controls.Add(lstField);
			Controls.Add(txtDescription);
			Controls.Add(lblDescription);
			Controls.Add(lblField);
			Controls.Add(btnSettings);
			Controls.Add(tipDescription);
			Controls.Add(txtExampleSource);
			Controls.Add(lblExample);
			Controls.Add(tipExample);
			Controls.Add(txtExampleOutput);
			Controls.Add(barDockControlLeft);
			Controls.Add(barDockControlRight);
			Controls.Add(barDockControlBottom);
			Controls.Add(barDockControlTop);
			IconOptions.ShowIcon = false;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ExtractRuleFormatNumberSetupDialog";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Format Number - Setup";
			Load += new EventHandler(ExtractRuleFormatNumberSetupDialog_Load);
			((ISupportInitialize)lstOutputFormat.Properties).EndInit();
			((ISupportInitialize)popupMenuSettings).EndInit();
			((ISupportInitialize)barManagerPopupMenu).EndInit();
			((ISupportInitialize)lstField.Properties).EndInit();
			((ISupportInitialize)txtDescription.Properties).EndInit();
			((ISupportInitialize)tipDescription.Properties).EndInit();
			((ISupportInitialize)txtExampleSource.Properties).EndInit();
			((ISupportInitialize)tipExample.Properties).EndInit();
			((ISupportInitialize)chkBothSeparators.Properties).EndInit();
			((ISupportInitialize)tipBothSeparators.Properties).EndInit();
			((ISupportInitialize)panelCurrency).EndInit();
			panelCurrency.ResumeLayout(false);
			((ISupportInitialize)panelNumber).EndInit();
			panelNumber.ResumeLayout(false);
			panelNumber.PerformLayout();
			((ISupportInitialize)chkLeadingZeros.Properties).EndInit();
			((ISupportInitialize)txtDigitGroupingSymbol.Properties).EndInit();
			((ISupportInitialize)txtDecimals.Properties).EndInit();
			((ISupportInitialize)txtDecimalSeparator.Properties).EndInit();
			((ISupportInitialize)panelLength).EndInit();
			panelLength.ResumeLayout(false);
			panelLength.PerformLayout();
			((ISupportInitialize)txtLength.Properties).EndInit();
			((ISupportInitialize)chkRemoveEmptyLines.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
    }
}

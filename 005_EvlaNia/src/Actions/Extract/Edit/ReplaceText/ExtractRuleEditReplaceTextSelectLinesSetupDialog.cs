/*
 * A modal DevExpress dialog that edits a SelectLines settings object for a replace-text extract
 * rule. The constructor stores the caller's context, gives both mask editors one evaluator, and
 * calls Display to copy the settings into the controls. The custom character masks and the accept
 * database are deep-copied into fields, so the mask and database setup sub-dialogs work on these
 * copies. OK writes every control and working copy back into the object the caller passed in
 * through Save. The Settings popup menu copies the current control state to the clipboard as a
 * SelectLines, or pastes one back through Display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvlaNia.Controls;
using EvlaNia.Evaluate.Masks;
using RaltaVik.Extensions;
using RaltaVik.Database;
using EvlaNia.Dialogs;
using EvlaNia.Evaluate;
using EvlaNia.MetaServer;
using EvlaNia.Document;
using RaltaVik;
using MiroNor;

namespace EvlaNia.Actions.Extract.Edit.ReplaceText
{
	public class ExtractRuleEditReplaceTextSelectLinesSetupDialog : XtraForm
	{
		private readonly AppSettings m_AppSettings;
		private readonly SelectLines m_Settings;
		private readonly ServerInfo m_ServerInfo;
		private readonly DateTime m_SetupStart;
		private readonly Field[] m_Fields;
		/// <summary>
		/// Working copies, filled by Display and written back by Save, that the setup sub-dialogs
		/// receive.
		/// </summary>
		private CustomCharacterMask m_AcceptCustomCharacterMask;
		private CustomCharacterMask m_RejectCustomCharacterMask;
		private DatabaseSettings m_AcceptDatabase;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.CheckEdit chkCaseSensitive;
		private DevExpress.XtraEditors.CheckEdit chkWholeWord;
		private DevExpress.XtraEditors.LabelControl lblLines;
		private DevExpress.XtraEditors.PictureEdit tipLines;
		private DevExpress.XtraEditors.ComboBoxEdit lstLines;
		private DevExpress.XtraEditors.PictureEdit tipCustomSelection;
		private DevExpress.XtraEditors.TextEdit txtCustomSelection;
		private DevExpress.XtraEditors.LabelControl lblCustomSelection;
		private DevExpress.XtraEditors.SplitContainerControl splitWords;
		private DevExpress.XtraEditors.LabelControl lblWords;
		private DevExpress.XtraEditors.SpinEdit txtRejectLength;
		private DevExpress.XtraEditors.LabelControl lblRejectLength;
		private DevExpress.XtraEditors.LabelControl lblRejecMask;
		private EvlaNia.Controls.Formula txtRejectMask;
		private DevExpress.XtraEditors.SpinEdit txtAcceptLength;
		private DevExpress.XtraEditors.LabelControl lblAcceptLength;
		private DevExpress.XtraEditors.LabelControl lblAcceptMask;
		private EvlaNia.Controls.Formula txtAcceptMask;
		private DevExpress.XtraEditors.LabelControl lblMasks;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.ComboBoxEdit lstMatchType;
		private DevExpress.XtraEditors.LabelControl lblMatchType;
		private DevExpress.XtraEditors.CheckEdit chkAcceptFromDB;
		private DevExpress.XtraEditors.SimpleButton btnDBSetup;
		private DevExpress.XtraEditors.PictureEdit tipAcceptFromDB;
		private DevExpress.XtraEditors.DropDownButton btnSettings;
		private DevExpress.XtraBars.PopupMenu popupMenuSettings;
		private DevExpress.XtraBars.BarButtonItem mnuCopy;
		private DevExpress.XtraBars.BarButtonItem mnuPaste;
		private DevExpress.XtraBars.BarManager barManagerPopupMenu;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
		private EvlaNia.Controls.StringList lstAcceptWords;
		private EvlaNia.Controls.StringList lstRejectWords;
		private DevExpress.XtraEditors.PictureEdit tipWholeWord;
		private DevExpress.XtraEditors.PictureEdit tipWord;
		private DevExpress.XtraEditors.PictureEdit tipMask;
		private DevExpress.XtraEditors.PictureEdit tipValue;

		#region Properties

		private SelectLines.LineSelection Lines
		{
			// The array order must match the item order of lstLines ("Match", "Line below match",
			// "Match and line below", "Custom selection"). A SelectedIndex of -1 would throw here.
			get { return new[] { SelectLines.LineSelection.First, SelectLines.LineSelection.Second, SelectLines.LineSelection.FirstAndSecond, SelectLines.LineSelection.CustomList }[lstLines.SelectedIndex]; }
		}

		#endregion

		#region Private Functions

		private void Display(SelectLines settings)
		{
			chkWholeWord.Checked = settings.WholeWord;
			chkCaseSensitive.Checked = settings.CaseSensitive;
			// This is the inverse of the Lines property, so index 3 gives CustomList. Any enum
			// value not tested here shows as index 0 (First).
			lstLines.SelectedIndex = settings.Lines == SelectLines.LineSelection.Second ? 1 : settings.Lines == SelectLines.LineSelection.FirstAndSecond ? 2 : settings.Lines == SelectLines.LineSelection.CustomList ? 3 : 0;
			// Last maps to 2 and First maps to 1; anything else shows as 0 (All). This must stay
			// in step with the array in Save.
			lstMatchType.SelectedIndex = settings.MatchType == ExtractRules.Match.Last ? 2 : settings.MatchType == ExtractRules.Match.First ? 1 : 0;
			txtCustomSelection.Text = settings.CustomSelection;
			txtAcceptMask.Value = settings.AcceptMask;
			// Deep copies keep sub-dialog edits away from the caller's settings until Save runs.
			m_AcceptCustomCharacterMask = settings.AcceptCustomCharacterMask.DeepCopy();
			txtAcceptLength.Value = settings.AcceptLength;
			txtRejectMask.Value = settings.RejectMask;
			m_RejectCustomCharacterMask = settings.RejectCustomCharacterMask.DeepCopy();
			txtRejectLength.Value = settings.RejectLength;
			lstAcceptWords.Value = settings.AcceptWords;
			lstRejectWords.Value = settings.RejectWords;
			chkAcceptFromDB.Checked = settings.AcceptFromDatabase;
			m_AcceptDatabase = settings.AcceptDatabase.DeepCopy();
		}

		private void Save(SelectLines settings)
		{
			settings.WholeWord = chkWholeWord.Checked;
			settings.CaseSensitive = chkCaseSensitive.Checked;
			settings.Lines = Lines;
			settings.MatchType = new[] { ExtractRules.Match.All, ExtractRules.Match.First, ExtractRules.Match.Last }[lstMatchType.SelectedIndex];
			settings.CustomSelection = txtCustomSelection.Text;
			settings.AcceptMask = txtAcceptMask.Value;
			// This assigns the working object itself, so after Save the settings share it with
			// this dialog.
			settings.AcceptCustomCharacterMask = m_AcceptCustomCharacterMask;
			// The spin editors hold decimals; the edit mask "##0" and MaxValue 999 keep the cast
			// within 0 to 999.
			settings.AcceptLength = (int)txtAcceptLength.Value;
			settings.RejectMask = txtRejectMask.Value;
			settings.RejectCustomCharacterMask = m_RejectCustomCharacterMask;
			settings.RejectLength = (int)txtRejectLength.Value;
			settings.AcceptWords = lstAcceptWords.Value;
			settings.RejectWords = lstRejectWords.Value;
			settings.AcceptFromDatabase = chkAcceptFromDB.Checked;
			settings.AcceptDatabase = m_AcceptDatabase;
		}
		#endregion

		#region Constructors

		#endregion

		public ExtractRuleEditReplaceTextSelectLinesSetupDialog(AppSettings appSettings, SelectLines settings, ServerInfo serverInfo, DateTime setupStart, Field[] fields)
		{
			InitializeComponent();
			Opacity = 0;
			m_AppSettings = appSettings;
			m_Settings = settings;
			m_ServerInfo = serverInfo;
			m_SetupStart = setupStart;
			m_Fields = fields;
			// Both formula controls share one evaluator instance. The next line evaluates it
			// through txtRejectMask against a preview document built from the fields and dated ten
			// minutes before setupStart, which also prepares txtAcceptMask.
			txtAcceptMask.Evaluator = txtRejectMask.Evaluator = new EvaluateMaskText(null);
			((EvaluateMaskText)txtRejectMask.Evaluator).Evaluate(serverInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields));
			// The third button of each formula control opens the custom character mask setup for
			// that side.
			txtAcceptMask.Button3_Click += btnAcceptMaskSetup_Click;
			txtRejectMask.Button3_Click += btnRejectMaskSetup_Click;
			// Display runs last so the evaluator and button handlers are in place before values
			// are loaded. Setting lstLines.SelectedIndex also fires lstField_SelectedIndexChanged.
			Display(m_Settings);
		}

		#region Event Handlers

		private void ExtractRuleEditReplaceTextSelectLinesSetupDialog_Load(object sender, EventArgs e)
		{
			// Window geometry is kept in the app settings under the form's Name, and the form may
			// be resized in both directions.
			this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, 700, 750, true);
		}

		private void lstField_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The custom selection label, tip and text box are enabled only while "Custom
			// selection" (index 3) is chosen.
			tipCustomSelection.Enabled = txtCustomSelection.Enabled = lblCustomSelection.Enabled = SelectLines.LineSelection.CustomList == Lines;
		}

		private void btnAcceptMaskSetup_Click(object sender, EventArgs e)
		{
			// The result of ShowDialog is not checked here.
			using (CustomCharacterMaskSetupDialog dialog = new CustomCharacterMaskSetupDialog(m_AppSettings, m_AcceptCustomCharacterMask))
				dialog.ShowDialog();
		}

		private void btnRejectMaskSetup_Click(object sender, EventArgs e)
		{
			using (CustomCharacterMaskSetupDialog dialog = new CustomCharacterMaskSetupDialog(m_AppSettings, m_RejectCustomCharacterMask))
				dialog.ShowDialog();
		}
	
		private void chkAcceptFromDB_CheckedChanged(object sender, EventArgs e)
		{
			// Database setup is reachable only while accepting words from the database is checked.
			btnDBSetup.Enabled = chkAcceptFromDB.Checked;
		}

		private void btnDBSetup_Click(object sender, EventArgs e)
		{
			using (DatabaseSetupDialog dialog = new DatabaseSetupDialog(m_AppSettings, m_AcceptDatabase, m_ServerInfo, m_SetupStart, m_Fields, false, false))
				dialog.ShowDialog();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Resetting to None keeps the modal form open if CheckSettings or Save throws. Only
			// success sets OK, which closes it, and the exception message is shown instead.
			DialogResult = DialogResult.None;
			try
			{
				CheckSettings();
				Save(m_Settings);
				DialogResult = DialogResult.OK;
			}
			catch (Exception x)
			{
				XtraMessageBox.Show(this, x.Message, Text);
			}
		}

		private void CheckSettings()
		{
		}

		private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
		{
			// Paste is enabled only when the clipboard holds something that reads back as a
			// SelectLines.
			mnuPaste.Enabled = null != RaltaVik.Extensions.ClipBoard.FromClipboard<SelectLines>();
		}

		private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Saving into a deep copy leaves m_Settings unchanged, so Copy does not commit edits
			// that Cancel would discard.
			SelectLines settings = m_Settings.DeepCopy();
			try
			{
				Save(settings);
				RaltaVik.Extensions.ClipBoard.ToClipboard(settings);
			}
			catch
			{
				XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
			}
		}

		private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// A null result means the clipboard holds no SelectLines. Otherwise Display reloads
			// every control and replaces the working copies with deep copies of the pasted ones.
			SelectLines settings = RaltaVik.Extensions.ClipBoard.FromClipboard<SelectLines>();
			if (null != settings)
				Display(settings);
		}
		#endregion

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			// The components container owns the tooltip controller, popup menu and bar manager
			// created with it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This sets the layout and wires the handlers: line selection change, OK, the database
		/// checkbox and Setup button, the popup menu's BeforePopup, Copy, Paste and Load. Cancel
		/// works through DialogResult.Cancel and CancelButton without a handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtractRuleEditReplaceTextSelectLinesSetupDialog));
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
			this.chkCaseSensitive = new DevExpress.XtraEditors.CheckEdit();
			this.chkWholeWord = new DevExpress.XtraEditors.CheckEdit();
			this.lblLines = new DevExpress.XtraEditors.LabelControl();
			this.tipLines = new DevExpress.XtraEditors.PictureEdit();
			this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
			this.lstLines = new DevExpress.XtraEditors.ComboBoxEdit();
			this.tipCustomSelection = new DevExpress.XtraEditors.PictureEdit();
			this.txtCustomSelection = new DevExpress.XtraEditors.TextEdit();
			this.lblCustomSelection = new DevExpress.XtraEditors.LabelControl();
			this.splitWords = new DevExpress.XtraEditors.SplitContainerControl();
			this.lstAcceptWords = new EvlaNia.Controls.StringList();
			this.lstRejectWords = new EvlaNia.Controls.StringList();
			this.lblWords = new DevExpress.XtraEditors.LabelControl();
			this.txtRejectLength = new DevExpress.XtraEditors.SpinEdit();
			this.lblRejectLength = new DevExpress.XtraEditors.LabelControl();
			this.lblRejecMask = new DevExpress.XtraEditors.LabelControl();
			this.txtAcceptLength = new DevExpress.XtraEditors.SpinEdit();
			this.lblAcceptLength = new DevExpress.XtraEditors.LabelControl();
			this.lblAcceptMask = new DevExpress.XtraEditors.LabelControl();
			this.lblMasks = new DevExpress.XtraEditors.LabelControl();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.lstMatchType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblMatchType = new DevExpress.XtraEditors.LabelControl();
			this.chkAcceptFromDB = new DevExpress.XtraEditors.CheckEdit();
			this.btnDBSetup = new DevExpress.XtraEditors.SimpleButton();
			this.tipAcceptFromDB = new DevExpress.XtraEditors.PictureEdit();
			this.btnSettings = new DevExpress.XtraEditors.DropDownButton();
			this.popupMenuSettings = new DevExpress.XtraBars.PopupMenu(this.components);
			this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
			this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
			this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.txtRejectMask = new EvlaNia.Controls.Formula();
			this.txtAcceptMask = new EvlaNia.Controls.Formula();
			this.tipWholeWord = new DevExpress.XtraEditors.PictureEdit();
			this.tipWord = new DevExpress.XtraEditors.PictureEdit();
			this.tipMask = new DevExpress.XtraEditors.PictureEdit();
			this.tipValue = new DevExpress.XtraEditors.PictureEdit();
			((System.ComponentModel.ISupportInitialize)(this.chkCaseSensitive.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkWholeWord.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipLines.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstLines.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipCustomSelection.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCustomSelection.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitWords)).BeginInit();
			this.splitWords.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtRejectLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAcceptLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstMatchType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAcceptFromDB.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipAcceptFromDB.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipWholeWord.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipWord.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipMask.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tipValue.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// chkCaseSensitive
			// 
			this.chkCaseSensitive.Location = new System.Drawing.Point(169, 38);
			this.chkCaseSensitive.Name = "chkCaseSensitive";
			this.chkCaseSensitive.Properties.Caption = "Match case";
			this.chkCaseSensitive.Size = new System.Drawing.Size(130, 19);
			this.chkCaseSensitive.TabIndex = 2;
			// 
			// chkWholeWord
			// 
			this.chkWholeWord.Location = new System.Drawing.Point(169, 12);
			this.chkWholeWord.Name = "chkWholeWord";
			this.chkWholeWord.Properties.Caption = "Match whole word";
			this.chkWholeWord.Size = new System.Drawing.Size(130, 19);
			this.chkWholeWord.TabIndex = 1;
			// 
			// lblLines
			// 
			this.lblLines.Location = new System.Drawing.Point(12, 67);
			this.lblLines.Name = "lblLines";
			this.lblLines.Size = new System.Drawing.Size(33, 13);
			this.lblLines.TabIndex = 3;
			this.lblLines.Text = "Select:";
			// 
			// tipLines
			// 
			this.tipLines.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipLines.EditValue = EvlaNia.Properties.Resources.Info;
			this.tipLines.Location = new System.Drawing.Point(140, 62);
			this.tipLines.Name = "tipLines";
			this.tipLines.Properties.AllowFocused = false;
			this.tipLines.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipLines.Properties.Appearance.Options.UseBackColor = true;
			this.tipLines.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipLines.Size = new System.Drawing.Size(24, 24);
			toolTipTitleItem1.Text = "Specify what line(s) must be selected after a match is found.";
			toolTipItem1.ImageOptions.Image = EvlaNia.Properties.Resources.SelectLines;
			toolTipItem1.LeftIndent = 6;
			toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
			superToolTip1.Items.Add(toolTipTitleItem1);
			superToolTip1.Items.Add(toolTipItem1);
			this.tipLines.SuperTip = superToolTip1;
			this.tipLines.TabIndex = 4;
			this.tipLines.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// toolTipControllerPopupMenu
			// 
			this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
			// 
			// lstLines
			// 
			this.lstLines.Location = new System.Drawing.Point(170, 64);
			this.lstLines.Name = "lstLines";
			this.lstLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstLines.Properties.DropDownRows = 15;
			this.lstLines.Properties.Items.AddRange(new object[] {
			"Match",
			"Line below match",
			"Match and line below",
			"Custom selection"});
			this.lstLines.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstLines.Size = new System.Drawing.Size(139, 20);
			this.lstLines.TabIndex = 5;
			this.lstLines.SelectedIndexChanged += new System.EventHandler(this.lstField_SelectedIndexChanged);
			// 
			// tipCustomSelection
			// 
			this.tipCustomSelection.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipCustomSelection.EditValue = EvlaNia.Properties.Resources.Info;
			this.tipCustomSelection.Enabled = false;
			this.tipCustomSelection.Location = new System.Drawing.Point(433, 62);
			this.tipCustomSelection.Name = "tipCustomSelection";
			this.tipCustomSelection.Properties.AllowFocused = false;
			this.tipCustomSelection.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipCustomSelection.Properties.Appearance.Options.UseBackColor = true;
			this.tipCustomSelection.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipCustomSelection.Size = new System.Drawing.Size(24, 24);
			toolTipItem2.Text = resources.GetString("toolTipItem2.Text");
			superToolTip2.Items.Add(toolTipItem2);
			this.tipCustomSelection.SuperTip = superToolTip2;
			this.tipCustomSelection.TabIndex = 7;
			this.tipCustomSelection.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// txtCustomSelection
			// 
			this.txtCustomSelection.Enabled = false;
			this.txtCustomSelection.Location = new System.Drawing.Point(463, 64);
			this.txtCustomSelection.Name = "txtCustomSelection";
			this.txtCustomSelection.Size = new System.Drawing.Size(139, 20);
			this.txtCustomSelection.TabIndex = 8;
			// 
			// lblCustomSelection
			// 
			this.lblCustomSelection.Enabled = false;
			this.lblCustomSelection.Location = new System.Drawing.Point(339, 67);
			this.lblCustomSelection.Name = "lblCustomSelection";
			this.lblCustomSelection.Size = new System.Drawing.Size(85, 13);
			this.lblCustomSelection.TabIndex = 6;
			this.lblCustomSelection.Text = "Custom selection:";
			// 
			// splitWords
			// 
			this.splitWords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.splitWords.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
			this.splitWords.Location = new System.Drawing.Point(170, 194);
			this.splitWords.Name = "splitWords";
			this.splitWords.Panel1.Controls.Add(this.lstAcceptWords);
			this.splitWords.Panel1.Text = "Panel1";
			this.splitWords.Panel2.Controls.Add(this.lstRejectWords);
			this.splitWords.Panel2.Text = "Panel2";
			this.splitWords.Size = new System.Drawing.Size(432, 124);
			this.splitWords.SplitterPosition = 210;
			this.splitWords.TabIndex = 21;
			this.splitWords.Text = "splitWords";
			// 
			// lstAcceptWords
			// 
			this.lstAcceptWords.Caption = "Accept";
			this.lstAcceptWords.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstAcceptWords.Location = new System.Drawing.Point(0, 0);
			this.lstAcceptWords.Name = "lstAcceptWords";
			this.lstAcceptWords.Size = new System.Drawing.Size(211, 124);
			this.lstAcceptWords.TabIndex = 0;
			// 
			// lstRejectWords
			// 
			this.lstRejectWords.Caption = "Reject";
			this.lstRejectWords.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstRejectWords.Location = new System.Drawing.Point(0, 0);
			this.lstRejectWords.Name = "lstRejectWords";
			this.lstRejectWords.Size = new System.Drawing.Size(209, 124);
			this.lstRejectWords.TabIndex = 0;
			// 
			// lblWords
			// 
			this.lblWords.Location = new System.Drawing.Point(12, 197);
			this.lblWords.Name = "lblWords";
			this.lblWords.Size = new System.Drawing.Size(35, 13);
			this.lblWords.TabIndex = 19;
			this.lblWords.Text = "Words:";
			// 
			// txtRejectLength
			// 
			this.txtRejectLength.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.txtRejectLength.Location = new System.Drawing.Point(170, 168);
			this.txtRejectLength.Name = "txtRejectLength";
			this.txtRejectLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txtRejectLength.Properties.Mask.EditMask = "##0";
			this.txtRejectLength.Properties.MaxValue = new decimal(new int[] {
			999,
			0,
			0,
			0});
			this.txtRejectLength.Size = new System.Drawing.Size(75, 20);
			this.txtRejectLength.TabIndex = 18;
			// 
			// lblRejectLength
			// 
			this.lblRejectLength.Location = new System.Drawing.Point(70, 171);
			this.lblRejectLength.Name = "lblRejectLength";
			this.lblRejectLength.Size = new System.Drawing.Size(77, 13);
			this.lblRejectLength.TabIndex = 17;
			this.lblRejectLength.Text = "Minimum length:";
			// 
			// lblRejecMask
			// 
			this.lblRejecMask.Location = new System.Drawing.Point(70, 145);
			this.lblRejecMask.Name = "lblRejecMask";
			this.lblRejecMask.Size = new System.Drawing.Size(35, 13);
			this.lblRejecMask.TabIndex = 15;
			this.lblRejecMask.Text = "Reject:";
			// 
			// txtAcceptLength
			// 
			this.txtAcceptLength.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.txtAcceptLength.Location = new System.Drawing.Point(170, 116);
			this.txtAcceptLength.Name = "txtAcceptLength";
			this.txtAcceptLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txtAcceptLength.Properties.Mask.EditMask = "##0";
			this.txtAcceptLength.Properties.MaxValue = new decimal(new int[] {
			999,
			0,
			0,
			0});
			this.txtAcceptLength.Size = new System.Drawing.Size(75, 20);
			this.txtAcceptLength.TabIndex = 14;
			// 
			// lblAcceptLength
			// 
			this.lblAcceptLength.Location = new System.Drawing.Point(70, 119);
			this.lblAcceptLength.Name = "lblAcceptLength";
			this.lblAcceptLength.Size = new System.Drawing.Size(77, 13);
			this.lblAcceptLength.TabIndex = 13;
			this.lblAcceptLength.Text = "Minimum length:";
			// 
			// lblAcceptMask
			// 
			this.lblAcceptMask.Location = new System.Drawing.Point(70, 93);
			this.lblAcceptMask.Name = "lblAcceptMask";
			this.lblAcceptMask.Size = new System.Drawing.Size(37, 13);
			this.lblAcceptMask.TabIndex = 11;
			this.lblAcceptMask.Text = "Accept:";
			// 
			// lblMasks
			// 
			this.lblMasks.Location = new System.Drawing.Point(12, 93);
			this.lblMasks.Name = "lblMasks";
			this.lblMasks.Size = new System.Drawing.Size(28, 13);
			this.lblMasks.TabIndex = 9;
			this.lblMasks.Text = "Mask:";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(527, 384);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 30;
			this.btnCancel.Text = "Cancel";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(438, 384);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 29;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lstMatchType
			// 
			this.lstMatchType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lstMatchType.Location = new System.Drawing.Point(170, 350);
			this.lstMatchType.Name = "lstMatchType";
			this.lstMatchType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lstMatchType.Properties.Items.AddRange(new object[] {
			"Keep all matches",
			"Keep first match",
			"Keep last match"});
			this.lstMatchType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lstMatchType.Size = new System.Drawing.Size(139, 20);
			this.lstMatchType.TabIndex = 27;
			// 
			// lblMatchType
			// 
			this.lblMatchType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblMatchType.Location = new System.Drawing.Point(12, 353);
			this.lblMatchType.Name = "lblMatchType";
			this.lblMatchType.Size = new System.Drawing.Size(30, 13);
			this.lblMatchType.TabIndex = 25;
			this.lblMatchType.Text = "Value:";
			// 
			// chkAcceptFromDB
			// 
			this.chkAcceptFromDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkAcceptFromDB.Location = new System.Drawing.Point(169, 324);
			this.chkAcceptFromDB.Name = "chkAcceptFromDB";
			this.chkAcceptFromDB.Properties.Caption = "Accept words from database";
			this.chkAcceptFromDB.Size = new System.Drawing.Size(161, 19);
			this.chkAcceptFromDB.TabIndex = 23;
			this.chkAcceptFromDB.CheckedChanged += new System.EventHandler(this.chkAcceptFromDB_CheckedChanged);
			// 
			// btnDBSetup
			// 
			this.btnDBSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDBSetup.Enabled = false;
			this.btnDBSetup.Location = new System.Drawing.Point(359, 322);
			this.btnDBSetup.Name = "btnDBSetup";
			this.btnDBSetup.Size = new System.Drawing.Size(75, 23);
			this.btnDBSetup.TabIndex = 24;
			this.btnDBSetup.Text = "Setup";
			this.btnDBSetup.Click += new System.EventHandler(this.btnDBSetup_Click);
			// 
			// tipAcceptFromDB
			// 
			this.tipAcceptFromDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tipAcceptFromDB.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipAcceptFromDB.EditValue = EvlaNia.Properties.Resources.Info;
			this.tipAcceptFromDB.Location = new System.Drawing.Point(140, 322);
			this.tipAcceptFromDB.Name = "tipAcceptFromDB";
			this.tipAcceptFromDB.Properties.AllowFocused = false;
			this.tipAcceptFromDB.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipAcceptFromDB.Properties.Appearance.Options.UseBackColor = true;
			this.tipAcceptFromDB.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipAcceptFromDB.Size = new System.Drawing.Size(24, 24);
			toolTipItem4.Text = "This option allows to maintain an external list of \"Accept Words\". Press \"Setup\" to select the database, table and column containing the Accept words.";
			superToolTip3.Items.Add(toolTipItem4);
			this.tipAcceptFromDB.SuperTip = superToolTip3;
			this.tipAcceptFromDB.TabIndex = 22;
			this.tipAcceptFromDB.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// btnSettings
			// 
			this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this.btnSettings.DropDownControl = this.popupMenuSettings;
			this.btnSettings.Location = new System.Drawing.Point(12, 384);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(75, 23);
			this.btnSettings.TabIndex = 28;
			this.btnSettings.Text = "Settings";
			// 
			// popupMenuSettings
			// 
			this.popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
			new DevExpress.XtraBars.LinkPersistInfo(this.mnuPaste)});
			this.popupMenuSettings.Manager = this.barManagerPopupMenu;
			this.popupMenuSettings.Name = "popupMenuSettings";
			this.popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSettings_BeforePopup);
			// 
			// mnuCopy
			// 
			this.mnuCopy.Caption = "Copy";
			this.mnuCopy.Id = 0;
			this.mnuCopy.Name = "mnuCopy";
			this.mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCopy_ItemClick);
			// 
			// mnuPaste
			// 
			this.mnuPaste.Caption = "Paste";
			this.mnuPaste.Id = 1;
			this.mnuPaste.Name = "mnuPaste";
			this.mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPaste_ItemClick);
			// 
			// barManagerPopupMenu
			// 
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlTop);
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlBottom);
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlLeft);
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlRight);
			this.barManagerPopupMenu.Form = this;
			this.barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.mnuCopy,
			this.mnuPaste});
			this.barManagerPopupMenu.MaxItemId = 2;
			this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManagerPopupMenu;
			this.barDockControlTop.Size = new System.Drawing.Size(614, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 419);
			this.barDockControlBottom.Manager = this.barManagerPopupMenu;
			this.barDockControlBottom.Size = new System.Drawing.Size(614, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManagerPopupMenu;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 419);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(614, 0);
			this.barDockControlRight.Manager = this.barManagerPopupMenu;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 419);
			// 
			// txtRejectMask
			// 
			this.txtRejectMask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtRejectMask.HasSetup = true;
			this.txtRejectMask.Location = new System.Drawing.Point(170, 142);
			this.txtRejectMask.Manager = this.barManagerPopupMenu;
			this.txtRejectMask.Name = "txtRejectMask";
			this.txtRejectMask.Preview = false;
			this.txtRejectMask.PreviewPrefix = "";
			this.txtRejectMask.Size = new System.Drawing.Size(432, 20);
			this.txtRejectMask.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
			this.txtRejectMask.TabIndex = 16;
			this.txtRejectMask.Value = new string[0];
			// 
			// txtAcceptMask
			// 
			this.txtAcceptMask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtAcceptMask.HasSetup = true;
			this.txtAcceptMask.Location = new System.Drawing.Point(170, 90);
			this.txtAcceptMask.Manager = this.barManagerPopupMenu;
			this.txtAcceptMask.Name = "txtAcceptMask";
			this.txtAcceptMask.Preview = false;
			this.txtAcceptMask.PreviewPrefix = "";
			this.txtAcceptMask.Size = new System.Drawing.Size(432, 20);
			this.txtAcceptMask.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
			this.txtAcceptMask.TabIndex = 12;
			this.txtAcceptMask.Value = new string[0];
			// 
			// tipWholeWord
			// 
			this.tipWholeWord.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipWholeWord.EditValue = EvlaNia.Properties.Resources.Info;
			this.tipWholeWord.Location = new System.Drawing.Point(140, 10);
			this.tipWholeWord.Name = "tipWholeWord";
			this.tipWholeWord.Properties.AllowFocused = false;
			this.tipWholeWord.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipWholeWord.Properties.Appearance.Options.UseBackColor = true;
			this.tipWholeWord.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipWholeWord.Size = new System.Drawing.Size(24, 24);
			toolTipItem5.Text = resources.GetString("toolTipItem5.Text");
			superToolTip4.Items.Add(toolTipItem5);
			this.tipWholeWord.SuperTip = superToolTip4;
			this.tipWholeWord.TabIndex = 0;
			this.tipWholeWord.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// tipWord
			// 
			this.tipWord.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipWord.EditValue = EvlaNia.Properties.Resources.Info;
			this.tipWord.Location = new System.Drawing.Point(140, 192);
			this.tipWord.Name = "tipWord";
			this.tipWord.Properties.AllowFocused = false;
			this.tipWord.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipWord.Properties.Appearance.Options.UseBackColor = true;
			this.tipWord.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipWord.Size = new System.Drawing.Size(24, 24);
			toolTipItem6.Text = "First, all lines containing any of the Reject words will be removed from the result.\r\nNext, from the remaining lines, only lines containing any of the accept words will be kept.";
			superToolTip5.Items.Add(toolTipItem6);
			this.tipWord.SuperTip = superToolTip5;
			this.tipWord.TabIndex = 20;
			this.tipWord.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// tipMask
			// 
			this.tipMask.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipMask.EditValue = EvlaNia.Properties.Resources.Info;
			this.tipMask.Location = new System.Drawing.Point(45, 88);
			this.tipMask.Name = "tipMask";
			this.tipMask.Properties.AllowFocused = false;
			this.tipMask.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipMask.Properties.Appearance.Options.UseBackColor = true;
			this.tipMask.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipMask.Size = new System.Drawing.Size(24, 24);
			toolTipItem7.Text = resources.GetString("toolTipItem7.Text");
			superToolTip6.Items.Add(toolTipItem7);
			this.tipMask.SuperTip = superToolTip6;
			this.tipMask.TabIndex = 10;
			this.tipMask.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// tipValue
			// 
			this.tipValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tipValue.Cursor = System.Windows.Forms.Cursors.Default;
			this.tipValue.EditValue = EvlaNia.Properties.Resources.Info;
			this.tipValue.Location = new System.Drawing.Point(140, 348);
			this.tipValue.Name = "tipValue";
			this.tipValue.Properties.AllowFocused = false;
			this.tipValue.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.tipValue.Properties.Appearance.Options.UseBackColor = true;
			this.tipValue.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tipValue.Size = new System.Drawing.Size(24, 24);
			toolTipItem8.Text = "Select Keep all matches if you want to keep all lines containing the set mask and/or words.\r\nSelect Keep first to only keep the first match.\r\nSelect Keep last to only keep the last match.";
			superToolTip7.Items.Add(toolTipItem8);
			this.tipValue.SuperTip = superToolTip7;
			this.tipValue.TabIndex = 26;
			this.tipValue.ToolTipController = this.toolTipControllerPopupMenu;
			// 
			// ExtractRuleEditReplaceTextSelectLinesSetupDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(614, 419);
			this.Controls.Add(this.tipValue);
			this.Controls.Add(this.tipWholeWord);
			this.Controls.Add(this.tipWord);
			this.Controls.Add(this.tipMask);
			this.Controls.Add(this.btnSettings);
			this.Controls.Add(this.tipAcceptFromDB);
			this.Controls.Add(this.btnDBSetup);
			this.Controls.Add(this.chkAcceptFromDB);
			this.Controls.Add(this.lstMatchType);
			this.Controls.Add(this.lblMatchType);
			this.Controls.Add(this.txtCustomSelection);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.splitWords);
			this.Controls.Add(this.lblWords);
			this.Controls.Add(this.txtRejectLength);
			this.Controls.Add(this.lblRejectLength);
			this.Controls.Add(this.lblRejecMask);
			this.Controls.Add(this.txtRejectMask);
			this.Controls.Add(this.txtAcceptLength);
			this.Controls.Add(this.lblAcceptLength);
			this.Controls.Add(this.lblAcceptMask);
			this.Controls.Add(this.txtAcceptMask);
			this.Controls.Add(this.lblMasks);
			this.Controls.Add(this.lblCustomSelection);
			this.Controls.Add(this.lstLines);
			this.Controls.Add(this.tipLines);
			this.Controls.Add(this.lblLines);
			this.Controls.Add(this.chkCaseSensitive);
			this.Controls.Add(this.chkWholeWord);
			this.Controls.Add(this.tipCustomSelection);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExtractRuleEditReplaceTextSelectLinesSetupDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Lines with Mask / Words - Setup";
			this.Load += new System.EventHandler(this.ExtractRuleEditReplaceTextSelectLinesSetupDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.chkCaseSensitive.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkWholeWord.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipLines.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstLines.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipCustomSelection.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCustomSelection.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitWords)).EndInit();
			this.splitWords.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtRejectLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAcceptLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstMatchType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAcceptFromDB.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipAcceptFromDB.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSettings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipWholeWord.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipWord.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipMask.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tipValue.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}

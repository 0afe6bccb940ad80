/*
 * Edits a FilterTableSettings object in a modal form: a checkbox turns filtering on, and up to
 * three rows each pair a database field, a match type and a formula value. The constructor fills
 * the field lists, gives the three value editors one shared evaluator, and calls Display to load
 * the settings into the controls. On OK, Save writes the controls back into the caller's settings
 * object, and Cancel leaves that object unchanged. The Settings drop-down copies the current edits
 * to the clipboard and pastes them back through Display.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using MiroNor;
using EvlaNia.Actions;
using EvlaNia.Controls;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.MetaServer;
using RaltaVik.Extensions;
using RaltaVik;

namespace RaltaVik.Database
{
	public class FilterTableSetupDialog : XtraForm
	{
		private IContainer components;

		private DropDownButton btnSettings;

		private PopupMenu popupMenuSettings;

		private BarButtonItem mnuCopy;

		private BarButtonItem mnuPaste;

		private BarManager barManagerPopupMenu;

		private BarDockControl barDockControlTop;

		private BarDockControl barDockControlBottom;

		private BarDockControl barDockControlLeft;

		private BarDockControl barDockControlRight;

		private SimpleButton btnCancel;

		private SimpleButton btnOK;

		private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;

		private CheckEdit chkFilterTable;

		private PanelControl panelFilter1;

		private ComboBoxEdit lstFilterField1;

		private LabelControl lblFilterField1;

		private ComboBoxEdit lstFilterType1;

		private Formula txtFilterValue1;

		private PanelControl panelFilter3;

		private Formula txtFilterValue3;

		private ComboBoxEdit lstFilterType3;

		private ComboBoxEdit lstFilterField3;

		private LabelControl lblFilterField3;

		private PanelControl panelFilter2;

		private Formula txtFilterValue2;

		private ComboBoxEdit lstFilterType2;

		private ComboBoxEdit lstFilterField2;

		private LabelControl lblFilterField2;

		private readonly AppSettings m_AppSettings;
		/// <summary>
		/// The caller's object. Save writes into it in place, and only when OK succeeds.
		/// </summary>
		private readonly FilterTableSettings m_Settings;

		private void Display(FilterTableSettings settings)
		{
			var fields = new [] { lstFilterField1, lstFilterField2, lstFilterField3 };
			var types = new[] { lstFilterType1, lstFilterType2, lstFilterType3 };
			var values = new[] { txtFilterValue1, txtFilterValue2, txtFilterValue3 };
			chkFilterTable.Checked = settings.Filter;
			for (int i = 0; i < fields.Length; i++)
			{
				if (i < fields.Length && i < settings.Fields.Length)
				{
					fields[i].Text = settings.Fields[i];
				}
				if (i < types.Length)
				{
					// Preset to "is blank", so a row with no stored type still has a valid
					// selection for Save to look up in matchTypes.
					types[i].SelectedIndex = 0;
					if (i < settings.Types.Length)
					{
						// Stored type codes and combo positions use different orders. This table
						// maps a code to a position, and matchTypes in Save reverses it. For
						// example, code 2 becomes position 3 ("is not equal to"), and Save maps
						// position 3 back to 2.
						types[i].SelectedIndex = new[] { 2, 4, 3, 0, 1 }[settings.Types[i]];
					}
				}
				if (i < values.Length && i < settings.Values.Length)
				{
					values[i].Value = settings.Values[i];
				}
			}
		}

		/// <summary>
		/// Rebuilds all three arrays at length three and packs rows that name a field to the front.
		/// If only rows 1 and 3 name a field, they land in slots 0 and 1, and slot 2 keeps an empty
		/// field, type 0 and no value.
		/// </summary>
		private void Save(FilterTableSettings settings)
		{
			settings.Filter = chkFilterTable.Checked;
			settings.Fields = new[] { string.Empty, string.Empty, string.Empty };
			settings.Types = new int[3];
			settings.Values = new[] { new string[0], new string[0], new string[0] };

			var fields = new[] { lstFilterField1, lstFilterField2, lstFilterField3 };
			var types = new[] { lstFilterType1, lstFilterType2, lstFilterType3 };
			var values = new[] { txtFilterValue1, txtFilterValue2, txtFilterValue3 };
			int[] matchTypes = { 3, 4, 0, 2, 1 };

			int n = 0;
			for (int i = 0; i < fields.Length; i++)
			{
				if (!string.IsNullOrEmpty(fields[i].Text))
				{
					settings.Fields[n] = fields[i].Text;
					settings.Types[n] = matchTypes[types[i].SelectedIndex];
					settings.Values[n] = values[i].Value;
					n++;
				}
			}
		}

		public FilterTableSetupDialog(AppSettings appSettings, FilterTableSettings settings, ServerInfo serverInfo, DateTime setupStart, Field[] fields, DbField[] dbFields)
			: this(appSettings, settings, serverInfo, setupStart, fields, new Field[] { }, dbFields)
		{
		}

		public FilterTableSetupDialog(AppSettings appSettings, FilterTableSettings settings, ServerInfo serverInfo, DateTime setupStart, Field[] fields, Field[] columns, DbField[] dbFields)
		{
			this.InitializeComponent();
			base.Opacity = 0.0;
			m_AppSettings = appSettings;
			m_Settings = settings;

			foreach (var field in new[] { lstFilterField1, lstFilterField2, lstFilterField3 })
			{
				// The leading empty entry lets a row be left unused, and Save skips rows whose
				// field text is empty.
				field.Properties.Items.Add(string.Empty);
				field.Properties.Items.AddRange(dbFields);
			}
			// All three editors share one evaluator instance, so the Evaluate call made through
			// txtFilterValue1 prepares it for every row.
			txtFilterValue1.Evaluator = txtFilterValue2.Evaluator = txtFilterValue3.Evaluator = new EvaluateFilterValue(null, EvaluateText.SyntaxType.Text);
			((EvaluateFilterValue)txtFilterValue1.Evaluator).Evaluate(serverInfo, FieldValue.FieldValues(fields), FieldValue.FieldValues(columns));
			// Runs after the lists are filled, so the stored field names can match their items.
			Display(settings);
		}

		private void FilterTableSetupDialog_Load(object sender, EventArgs e)
		{
			this.AllowResize(m_AppSettings.WindowSettings(this.Name), XtraFormExtension.ResizeMode.WidthOnly, -1, -1, true);
		}

		private void chkFilterTable_CheckedChanged(object sender, EventArgs e)
		{
			// panelFilter2 sits inside panelFilter1, and panelFilter3 sits inside panelFilter2, so
			// this one flag enables or disables all three rows.
			panelFilter1.Enabled = chkFilterTable.Checked;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Cleared first so that a throwing check or save keeps the dialog open. CheckSettings
			// runs before Save, so m_Settings is written only when the check does not throw.
			this.DialogResult = DialogResult.None;
			try
			{
				this.CheckSettings();
				this.Save(m_Settings);
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(this, ex.Message, this.Text);
			}
		}

		private void CheckSettings()
		{
		}

		private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
		{
			// Paste is offered only when the clipboard yields a FilterTableSettings object.
			mnuPaste.Enabled = ClipBoard.FromClipboard<FilterTableSettings>() != null;
		}

		private void mnuCopy_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Save writes into the copy rather than m_Settings, so copying the current edits does
			// not commit them.
			var filterTableSettings = m_Settings.DeepCopy();
			try
			{
				this.Save(filterTableSettings);
				ClipBoard.ToClipboard(filterTableSettings);
			}
			catch
			{
				XtraMessageBox.Show(this, "Unable to copy to clipboard.", this.Text);
			}
		}

		private void mnuPaste_ItemClick(object sender, ItemClickEventArgs e)
		{
			FilterTableSettings filterTableSettings = ClipBoard.FromClipboard<FilterTableSettings>();
			if (filterTableSettings != null)
			{
				// Only the controls change here. m_Settings is updated later, through OK.
				Display(filterTableSettings);
			}
		}

		private void lstFilterType1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The value editor shows only for positions above 1 (equal, not equal, starts with),
			// because the two blank tests take no value.
			txtFilterValue1.Visible = txtFilterValue1.Enabled = 1 < lstFilterType1.SelectedIndex;
		}

		private void lstFilterType2_SelectedIndexChanged(object sender, EventArgs e)
		{
			txtFilterValue2.Visible = txtFilterValue2.Enabled = 1 < lstFilterType2.SelectedIndex;
		}

		private void lstFilterType3_SelectedIndexChanged(object sender, EventArgs e)
		{
			txtFilterValue3.Visible = txtFilterValue3.Enabled = 1 < lstFilterType3.SelectedIndex;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();

			this.btnSettings = new DropDownButton();
			this.popupMenuSettings = new PopupMenu(this.components);
			this.mnuCopy = new BarButtonItem();
			this.mnuPaste = new BarButtonItem();
			this.barManagerPopupMenu = new BarManager(this.components);
			this.barDockControlTop = new BarDockControl();
			this.barDockControlBottom = new BarDockControl();
			this.barDockControlLeft = new BarDockControl();
			this.barDockControlRight = new BarDockControl();
			this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
			this.btnCancel = new SimpleButton();
			this.btnOK = new SimpleButton();
			this.chkFilterTable = new CheckEdit();
			this.panelFilter1 = new PanelControl();
			this.panelFilter2 = new PanelControl();
			this.panelFilter3 = new PanelControl();
			this.txtFilterValue3 = new Formula();
			this.lstFilterType3 = new ComboBoxEdit();
			this.lstFilterField3 = new ComboBoxEdit();
			this.lblFilterField3 = new LabelControl();
			this.txtFilterValue2 = new Formula();
			this.lstFilterType2 = new ComboBoxEdit();
			this.lstFilterField2 = new ComboBoxEdit();
			this.lblFilterField2 = new LabelControl();
			this.txtFilterValue1 = new Formula();
			this.lstFilterType1 = new ComboBoxEdit();
			this.lstFilterField1 = new ComboBoxEdit();
			this.lblFilterField1 = new LabelControl();
			((ISupportInitialize)this.popupMenuSettings).BeginInit();
			((ISupportInitialize)this.barManagerPopupMenu).BeginInit();
			((ISupportInitialize)this.chkFilterTable.Properties).BeginInit();
			((ISupportInitialize)this.panelFilter1).BeginInit();
			this.panelFilter1.SuspendLayout();
			((ISupportInitialize)this.panelFilter2).BeginInit();
			this.panelFilter2.SuspendLayout();
			((ISupportInitialize)this.panelFilter3).BeginInit();
			this.panelFilter3.SuspendLayout();
			((ISupportInitialize)this.lstFilterType3.Properties).BeginInit();
			((ISupportInitialize)this.lstFilterField3.Properties).BeginInit();
			((ISupportInitialize)this.lstFilterType2.Properties).BeginInit();
			((ISupportInitialize)this.lstFilterField2.Properties).BeginInit();
			((ISupportInitialize)this.lstFilterType1.Properties).BeginInit();
			((ISupportInitialize)this.lstFilterField1.Properties).BeginInit();
			base.SuspendLayout();

			this.btnSettings.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
			this.btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
			this.btnSettings.DropDownControl = this.popupMenuSettings;
			this.btnSettings.Location = new System.Drawing.Point(12, 272);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(75, 23);
			this.btnSettings.TabIndex = 2;
			this.btnSettings.Text = "Settings";

			this.popupMenuSettings.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.mnuCopy), new LinkPersistInfo(this.mnuPaste) });
			this.popupMenuSettings.Manager = this.barManagerPopupMenu;
			this.popupMenuSettings.Name = "popupMenuSettings";
			this.popupMenuSettings.BeforePopup += this.popupMenuSettings_BeforePopup;

			this.mnuCopy.Caption = "Copy";
			this.mnuCopy.Id = 0;
			this.mnuCopy.Name = "mnuCopy";
			this.mnuCopy.ItemClick += this.mnuCopy_ItemClick;
			this.mnuPaste.Caption = "Paste";
			this.mnuPaste.Id = 1;
			this.mnuPaste.Name = "mnuPaste";
			this.mnuPaste.ItemClick += this.mnuPaste_ItemClick;

			this.barManagerPopupMenu.DockControls.Add(this.barDockControlTop);
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlBottom);
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlLeft);
			this.barManagerPopupMenu.DockControls.Add(this.barDockControlRight);
			this.barManagerPopupMenu.Form = this;
			this.barManagerPopupMenu.Items.AddRange(new BarItem[] { this.mnuCopy, this.mnuPaste });
			this.barManagerPopupMenu.MaxItemId = 2;
			this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;

			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManagerPopupMenu;
			this.barDockControlTop.Size = new System.Drawing.Size(584, 0);

			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 307);
			this.barDockControlBottom.Manager = this.barManagerPopupMenu;
			this.barDockControlBottom.Size = new System.Drawing.Size(584, 0);

			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManagerPopupMenu;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 307);

			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(584, 0);
			this.barDockControlRight.Manager = this.barManagerPopupMenu;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 307);

			this.toolTipControllerPopupMenu.AutoPopDelay = 20000;

			this.btnCancel.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(497, 272);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";

			this.btnOK.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnOK.Location = new System.Drawing.Point(408, 272);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += this.btnOK_Click;

			this.chkFilterTable.Location = new System.Drawing.Point(11, 12);
			this.chkFilterTable.Name = "chkFilterTable";
			this.chkFilterTable.Properties.Caption = "Filter table";
			this.chkFilterTable.Size = new System.Drawing.Size(127, 19);
			this.chkFilterTable.TabIndex = 0;
			this.chkFilterTable.CheckedChanged += this.chkFilterTable_CheckedChanged;

			this.panelFilter1.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.panelFilter1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelFilter1.Appearance.Options.UseBackColor = true;
			this.panelFilter1.BorderStyle = BorderStyles.NoBorder;
			this.panelFilter1.Controls.Add(this.panelFilter2);
			this.panelFilter1.Controls.Add(this.txtFilterValue1);
			this.panelFilter1.Controls.Add(this.lstFilterType1);
			this.panelFilter1.Controls.Add(this.lstFilterField1);
			this.panelFilter1.Controls.Add(this.lblFilterField1);
			this.panelFilter1.Enabled = false;
			this.panelFilter1.Location = new System.Drawing.Point(0, 38);
			this.panelFilter1.Name = "panelFilter1";
			this.panelFilter1.Size = new System.Drawing.Size(584, 223);
			this.panelFilter1.TabIndex = 1;

			this.panelFilter2.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.panelFilter2.BorderStyle = BorderStyles.NoBorder;
			this.panelFilter2.Controls.Add(this.panelFilter3);
			this.panelFilter2.Controls.Add(this.txtFilterValue2);
			this.panelFilter2.Controls.Add(this.lstFilterType2);
			this.panelFilter2.Controls.Add(this.lstFilterField2);
			this.panelFilter2.Controls.Add(this.lblFilterField2);
			this.panelFilter2.Location = new System.Drawing.Point(0, 74);
			this.panelFilter2.Name = "panelFilter2";
			this.panelFilter2.Size = new System.Drawing.Size(584, 149);
			this.panelFilter2.TabIndex = 4;

			this.panelFilter3.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.panelFilter3.BorderStyle = BorderStyles.NoBorder;
			this.panelFilter3.Controls.Add(this.txtFilterValue3);
			this.panelFilter3.Controls.Add(this.lstFilterType3);
			this.panelFilter3.Controls.Add(this.lstFilterField3);
			this.panelFilter3.Controls.Add(this.lblFilterField3);
			this.panelFilter3.Location = new System.Drawing.Point(0, 74);
			this.panelFilter3.Name = "panelFilter3";
			this.panelFilter3.Size = new System.Drawing.Size(584, 75);
			this.panelFilter3.TabIndex = 4;

			this.txtFilterValue3.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.txtFilterValue3.Evaluator = null;
			this.txtFilterValue3.Location = new System.Drawing.Point(166, 29);
			this.txtFilterValue3.Manager = this.barManagerPopupMenu;
			this.txtFilterValue3.Name = "txtFilterValue3";
			this.txtFilterValue3.PreviewPrefix = "";
			this.txtFilterValue3.Size = new System.Drawing.Size(406, 41);
			this.txtFilterValue3.Syntax = EvaluateText.SyntaxType.Text;
			this.txtFilterValue3.TabIndex = 3;
			this.txtFilterValue3.Value = new string[0];

			this.lstFilterType3.Location = new System.Drawing.Point(52, 29);
			this.lstFilterType3.Name = "lstFilterType3";
			this.lstFilterType3.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
			this.lstFilterType3.Properties.DropDownRows = 15;
			this.lstFilterType3.Properties.Items.AddRange(new object[] { "is blank", "is not blank", "is equal to", "is not equal to", "starts with" });
			this.lstFilterType3.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.lstFilterType3.Size = new System.Drawing.Size(100, 20);
			this.lstFilterType3.TabIndex = 2;
			this.lstFilterType3.SelectedIndexChanged += this.lstFilterType3_SelectedIndexChanged;

			this.lstFilterField3.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.lstFilterField3.Location = new System.Drawing.Point(166, 3);
			this.lstFilterField3.Name = "lstFilterField3";
			this.lstFilterField3.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
			this.lstFilterField3.Properties.DropDownRows = 15;
			this.lstFilterField3.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.lstFilterField3.Size = new System.Drawing.Size(406, 20);
			this.lstFilterField3.TabIndex = 1;

			lblFilterField3.Appearance.Options.UseTextOptions = true;
			lblFilterField3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			lblFilterField3.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblFilterField3.Location = new System.Drawing.Point(39, 6);
			lblFilterField3.Name = "lblFilterField3";
			lblFilterField3.Size = new System.Drawing.Size(115, 13);
			lblFilterField3.TabIndex = 0;
			lblFilterField3.Text = "and field:";

			this.txtFilterValue2.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.txtFilterValue2.Evaluator = null;
			this.txtFilterValue2.Location = new System.Drawing.Point(166, 29);
			this.txtFilterValue2.Manager = this.barManagerPopupMenu;
			this.txtFilterValue2.Name = "txtFilterValue2";
			this.txtFilterValue2.PreviewPrefix = "";
			this.txtFilterValue2.Size = new System.Drawing.Size(406, 41);
			this.txtFilterValue2.Syntax = EvaluateText.SyntaxType.Text;
			this.txtFilterValue2.TabIndex = 3;
			this.txtFilterValue2.Value = new string[0];

			this.lstFilterType2.Location = new System.Drawing.Point(52, 29);
			this.lstFilterType2.Name = "lstFilterType2";
			this.lstFilterType2.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
			this.lstFilterType2.Properties.DropDownRows = 15;
			this.lstFilterType2.Properties.Items.AddRange(new object[] { "is blank", "is not blank", "is equal to", "is not equal to", "starts with" });
			this.lstFilterType2.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.lstFilterType2.Size = new System.Drawing.Size(100, 20);
			this.lstFilterType2.TabIndex = 2;
			this.lstFilterType2.SelectedIndexChanged += this.lstFilterType2_SelectedIndexChanged;

			this.lstFilterField2.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.lstFilterField2.Location = new System.Drawing.Point(166, 3);
			this.lstFilterField2.Name = "lstFilterField2";
			this.lstFilterField2.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
			this.lstFilterField2.Properties.DropDownRows = 15;
			this.lstFilterField2.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.lstFilterField2.Size = new System.Drawing.Size(406, 20);
			this.lstFilterField2.TabIndex = 1;

			lblFilterField2.Appearance.Options.UseTextOptions = true;
			lblFilterField2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			lblFilterField2.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblFilterField2.Location = new System.Drawing.Point(39, 6);
			lblFilterField2.Name = "lblFilterField2";
			lblFilterField2.Size = new System.Drawing.Size(115, 13);
			lblFilterField2.TabIndex = 0;
			lblFilterField2.Text = "and field:";

			this.txtFilterValue1.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.txtFilterValue1.Evaluator = null;
			this.txtFilterValue1.Location = new System.Drawing.Point(166, 29);
			this.txtFilterValue1.Manager = this.barManagerPopupMenu;
			this.txtFilterValue1.Name = "txtFilterValue1";
			this.txtFilterValue1.PreviewPrefix = "";
			this.txtFilterValue1.Size = new System.Drawing.Size(406, 41);
			this.txtFilterValue1.Syntax = EvaluateText.SyntaxType.Text;
			this.txtFilterValue1.TabIndex = 3;
			this.txtFilterValue1.Value = new string[0];

			this.lstFilterType1.Location = new System.Drawing.Point(52, 29);
			this.lstFilterType1.Name = "lstFilterType1";
			this.lstFilterType1.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
			this.lstFilterType1.Properties.DropDownRows = 15;
			this.lstFilterType1.Properties.Items.AddRange(new object[] { "is blank", "is not blank", "is equal to", "is not equal to", "starts with" });
			this.lstFilterType1.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.lstFilterType1.Size = new System.Drawing.Size(100, 20);
			this.lstFilterType1.TabIndex = 2;
			this.lstFilterType1.SelectedIndexChanged += this.lstFilterType1_SelectedIndexChanged;

			this.lstFilterField1.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.lstFilterField1.Location = new System.Drawing.Point(166, 3);
			this.lstFilterField1.Name = "lstFilterField1";
			this.lstFilterField1.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo) });
			this.lstFilterField1.Properties.DropDownRows = 15;
			this.lstFilterField1.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.lstFilterField1.Size = new System.Drawing.Size(406, 20);
			this.lstFilterField1.TabIndex = 1;

			lblFilterField1.Appearance.Options.UseTextOptions = true;
			lblFilterField1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			lblFilterField1.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblFilterField1.Location = new System.Drawing.Point(39, 6);
			lblFilterField1.Name = "lblFilterField1";
			lblFilterField1.Size = new System.Drawing.Size(115, 13);
			lblFilterField1.TabIndex = 0;
			lblFilterField1.Text = "List records where field:";

            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 307);
            this.Controls.Add(this.panelFilter1);
            this.Controls.Add(this.chkFilterTable);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterTableSetupDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Filter Table - Setup";
            this.Load += this.FilterTableSetupDialog_Load;

			((ISupportInitialize)this.popupMenuSettings).EndInit();
			((ISupportInitialize)this.barManagerPopupMenu).EndInit();
			((ISupportInitialize)this.chkFilterTable.Properties).EndInit();
			((ISupportInitialize)this.panelFilter1).EndInit();
			this.panelFilter1.ResumeLayout(false);
			((ISupportInitialize)this.panelFilter2).EndInit();
			this.panelFilter2.ResumeLayout(false);
			((ISupportInitialize)this.panelFilter3).EndInit();
			this.panelFilter3.ResumeLayout(false);
			((ISupportInitialize)this.lstFilterType3.Properties).EndInit();
			((ISupportInitialize)this.lstFilterField3.Properties).EndInit();
			((ISupportInitialize)this.lstFilterType2.Properties).EndInit();
			((ISupportInitialize)this.lstFilterField2.Properties).EndInit();
			((ISupportInitialize)this.lstFilterType1.Properties).EndInit();
			((ISupportInitialize)this.lstFilterField1.Properties).EndInit();

			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}

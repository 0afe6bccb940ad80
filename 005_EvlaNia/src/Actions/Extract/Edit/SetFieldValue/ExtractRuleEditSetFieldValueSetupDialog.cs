/*
 * Edits one set-field-value extract rule in a modal form. The constructor fills the field list,
 * attaches evaluators to the formula boxes and calls Display, which copies the rule into the
 * controls. Save does the reverse and writes control state into a rule object. OK runs
 * CheckSettings first and saves into the rule passed in only if that passes, so Cancel leaves the
 * rule as it was. The settings menu copies the current control state to the clipboard and pastes a
 * rule back into the controls only, while change handlers show or enable the controls that depend
 * on each choice.
 */
using DevExpress.XtraEditors;
using RaltaVik.Extensions;
using EvlaNia.Controls;
using EvlaNia.Document;
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Actions.Extract.Edit.SetFieldValue
{
    public class ExtractRuleEditSetFieldValueSetupDialog : XtraForm
    {
        /// <summary>
        /// Supplies the stored window settings that the Load handler passes to AllowResize.
        /// </summary>
        private readonly RaltaVik.AppSettings m_AppSettings;
        /// <summary>
        /// The rule object the dialog edits; Save writes into it only from the OK handler, and the
        /// copy handler works on a deep copy of it.
        /// </summary>
        private readonly ExtractRuleEditSetFieldValue m_Settings;
        private readonly EvlaNia.MetaServer.ServerInfo m_ServerInfo;
        /// <summary>
        /// Time the dialog was built; both preview documents are stamped ten minutes before it.
        /// </summary>
        private readonly DateTime m_SetupStart;

        /// <summary>
        /// Copies every rule setting into its control; the condition slots 0 to 2 must exist in
        /// ConditionSettings. Setting SelectedIndex and Checked here fires the change handlers, so
        /// the panels' visibility follows the loaded rule.
        /// </summary>
        private void Display(ExtractRuleEditSetFieldValue settings)
        {
            lstField.SelectTypeId(settings.FieldId);
            txtDescription.Text = settings.Description;
            // The cast relies on the list items being in the same order as the ApplyCondition
            // values, since Save casts the index back the same way.
            lstCondition1.SelectedIndex = (int)settings.ConditionSettings[0].Condition;
            txtValue1.Value = settings.ConditionSettings[0].ConditionField;
            // Slot 0 uses a two-item list rather than a checkbox: index 0 "Always" means ApplyIf
            // false, and index 1 "If value" means true.
            lstIf1.SelectedIndex = settings.ConditionSettings[0].ApplyIf ? 1 : 0;
            txtCondition1.Value = settings.ConditionSettings[0].ConditionValue.DeepCopy();
            lstCondition2.SelectedIndex = (int)settings.ConditionSettings[1].Condition;
            txtValue2.Value = settings.ConditionSettings[1].ConditionField;
            chkIf2.Checked = settings.ConditionSettings[1].ApplyIf;
            txtCondition2.Value = settings.ConditionSettings[1].ConditionValue.DeepCopy();
            lstCondition3.SelectedIndex = (int)settings.ConditionSettings[2].Condition;
            txtValue3.Value = settings.ConditionSettings[2].ConditionField;
            chkIf3.Checked = settings.ConditionSettings[2].ApplyIf;
            txtCondition3.Value = settings.ConditionSettings[2].ConditionValue.DeepCopy();
            txtValue.Value = settings.Value;
            chkSegment.Checked = settings.ExtractSegment;
            txtSegment.Text = settings.SegmentList.Trim();
            // Pads or truncates to exactly three entries so each text box has a slot; a rule with
            // one separator ";" yields ";", null, null. Array.Resize also turns a null array into
            // a new three-element one.
            var separators = settings.Separators; Array.Resize(ref separators, 3);
            txtSeparator1.Text = separators[0];
            txtSeparator2.Text = separators[1];
            txtSeparator3.Text = separators[2];
            chkTabIsSeparator.Checked = settings.TabIsSeparator;
            chkLineFeedIsSeparator.Checked = settings.LineFeedIsSeparator;
            chkAppend.Checked = settings.Append;
            chkReplaceTabs.Checked = settings.ReplaceTabs;
            txtNewTab.Text = settings.NewTab;
            chkReplaceLineFeeds.Checked = settings.ReplaceLineFeeds;
            txtNewLineFeed.Text = settings.NewLineFeed;
        }

        /// <summary>
        /// Writes control state into the given object, which is either m_Settings on OK or a deep
        /// copy when copying to the clipboard.
        /// </summary>
        private void Save(ExtractRuleEditSetFieldValue settings)
        {
            // With no field chosen the id becomes Guid.Empty, although CheckSettings rejects that
            // case before an OK save.
            settings.FieldId = ((Field)lstField.SelectedItem)?.Id ?? Guid.Empty;
            settings.Description = txtDescription.Text.Trim();
            settings.ConditionSettings[0].ApplyIf = 1 == lstIf1.SelectedIndex;
            settings.ConditionSettings[0].Condition = (SetFieldConditionSettings.ApplyCondition)lstCondition1.SelectedIndex;
            settings.ConditionSettings[0].ConditionField = txtValue1.Value;
            settings.ConditionSettings[0].ConditionValue = txtCondition1.Value;
            settings.ConditionSettings[1].ApplyIf = chkIf2.Checked;
            settings.ConditionSettings[1].Condition = (SetFieldConditionSettings.ApplyCondition)lstCondition2.SelectedIndex;
            settings.ConditionSettings[1].ConditionField = txtValue2.Value;
            settings.ConditionSettings[1].ConditionValue = txtCondition2.Value;
            settings.ConditionSettings[2].ApplyIf = chkIf3.Checked;
            settings.ConditionSettings[2].Condition = (SetFieldConditionSettings.ApplyCondition)lstCondition3.SelectedIndex;
            settings.ConditionSettings[2].ConditionField = txtValue3.Value;
            settings.ConditionSettings[2].ConditionValue = txtCondition3.Value;
            settings.Value = txtValue.Value;
            settings.ExtractSegment = chkSegment.Checked;
            settings.SegmentList = txtSegment.Text;
            // Blank separator boxes are dropped, so boxes "", ";", "" store a one-element array
            // [";"], which Display later shows in the first box.
            settings.Separators = new string[] { txtSeparator1.Text, txtSeparator2.Text, txtSeparator3.Text }.Where(separator => !string.IsNullOrEmpty(separator)).ToArray();
            settings.TabIsSeparator = chkTabIsSeparator.Checked;
            settings.LineFeedIsSeparator = chkLineFeedIsSeparator.Checked;
            settings.Append = chkAppend.Checked;
            settings.ReplaceTabs = chkReplaceTabs.Checked;
            settings.NewTab = txtNewTab.Text;
            settings.ReplaceLineFeeds = chkReplaceLineFeeds.Checked;
            settings.NewLineFeed = txtNewLineFeed.Text;
        }

        /// <summary>
        /// The fields must be added to lstField before Display runs, so that SelectTypeId can find
        /// the rule's field among the items.
        /// </summary>
        public ExtractRuleEditSetFieldValueSetupDialog(RaltaVik.AppSettings appSettings, ExtractRuleEditSetFieldValue settings, string ruleNumber, EvlaNia.MetaServer.ServerInfo serverInfo, Field[] fields)
        {
            InitializeComponent();
            Opacity = 0;
            Text = ruleNumber + " " + settings.Label + " - Setup";
            m_AppSettings = appSettings;
            m_Settings = settings;
            m_ServerInfo = serverInfo;
            m_SetupStart = DateTime.Now;
            lstField.Properties.Items.AddRange(fields);
            // The main value box gets its own evaluator, primed against a preview document built
            // from the available fields.
            txtValue.Evaluator = new Evaluate.Values.EvaluateDocumentLines(null, Evaluate.EvaluateText.SyntaxType.Text);
            ((Evaluate.Values.EvaluateDocumentLines)txtValue.Evaluator).Evaluate(m_ServerInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), fields), null, null, new Evaluate.SeparatePageInfo { PageIndex = 4, PageSizeCm = new System.Drawing.SizeF(21.0f, 29.7f) }, null, true);
            // All six condition formula boxes share this one evaluator instance, so evaluating it
            // once through txtCondition1 prepares it for all of them.
            txtValue1.Evaluator = txtCondition1.Evaluator = txtValue2.Evaluator = txtCondition2.Evaluator = txtValue3.Evaluator = txtCondition3.Evaluator = new Evaluate.Values.EvaluateDocumentLines(null, Evaluate.EvaluateText.SyntaxType.Text);
            ((Evaluate.Values.EvaluateDocumentLines)txtCondition1.Evaluator).Evaluate(serverInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), fields), null, null, new Evaluate.SeparatePageInfo { PageIndex = 4, PageSizeCm = new System.Drawing.SizeF(21.0f, 29.7f) }, null, true);
            Display(m_Settings);
        }

        /// <summary>
        /// Applies the saved window settings and lets the user change only the width.
        /// </summary>
        private void ExtractRuleEditSetFieldValueSetupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly);
        }

        /// <summary>
        /// Enables Paste only when the clipboard currently holds a rule of this type.
        /// </summary>
        private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mnuPaste.Enabled = null != RaltaVik.Extensions.ClipBoard.FromClipboard<ExtractRuleEditSetFieldValue>();
        }

        /// <summary>
        /// Saves the current controls into a deep copy, so copying never changes m_Settings; any
        /// failure in saving or serializing shows one generic message.
        /// </summary>
        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExtractRuleEditSetFieldValue settings = m_Settings.DeepCopy();
            try
            {
                Save(settings);
                ClipBoard.ToClipboard((MiroNor.ISerializable)settings);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        /// <summary>
        /// Pasting only fills the controls; the rule itself changes only if the user then presses
        /// OK.
        /// </summary>
        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExtractRuleEditSetFieldValue settings = ClipBoard.FromClipboard<ExtractRuleEditSetFieldValue>();
            if (null != settings)
            {
                Display(settings);
            }
        }

        /// <summary>
        /// DialogResult is reset to None first so the form stays open when validation or saving
        /// throws, and it becomes OK only after both succeed.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.None;
            try { CheckSettings(); Save(m_Settings); DialogResult = DialogResult.OK; }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Throws with a user-facing message and moves focus to the control at fault; btnOK_Click
        /// shows that message.
        /// </summary>
        private void CheckSettings()
        {
            if (-1 == lstField.SelectedIndex)
            {
                lstField.Focus();
                throw new Exception("Please select the field to be modified.");
            }
            try
            {
                // Non-blank segment text is checked with NumberList.Validate, whether or not
                // segment extraction is ticked.
                if (!string.IsNullOrEmpty(txtSegment.Text.Trim()))
                {
                    txtSegment.Focus();
                    RaltaVik.NumberList.Validate(txtSegment.Text.Trim());
                }
                // This check tests the raw text, so extraction ticked with an empty box is an
                // error.
                if (chkSegment.Checked && string.IsNullOrEmpty(txtSegment.Text))
                {
                    throw new Exception();
                }
            }
            catch
            {
                // Any exception from the block, including one from Validate, is replaced by one
                // message. txtSegment reports disabled while panelSegment is off, so focus then
                // goes to the checkbox instead.
                if (txtSegment.Enabled)
                {
                    txtSegment.Focus();
                }
                else
                {
                    chkSegment.Focus();
                }
                throw new Exception("Invalid segment number.");
            }
        }

        private void lstIf1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // panelIf2 is nested in panelIf1 and panelIf3 in panelIf2, so hiding one condition
            // panel also hides every later condition.
            panelIf1.Enabled = panelIf1.Visible = 1 == lstIf1.SelectedIndex;
        }

        private void chkIf2_CheckedChanged(object sender, EventArgs e)
        {
            panelIf2.Enabled = panelIf2.Visible = chkIf2.Checked;
        }

        private void chkIf3_CheckedChanged(object sender, EventArgs e)
        {
            panelIf3.Enabled = panelIf3.Visible = chkIf3.Checked;
        }

        private void lstCondition1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes 0 and 1 ("is blank", "is not blank") need no comparison value, so the value
            // box appears only from "is equal to" on.
            txtCondition1.Enabled = txtCondition1.Visible = 2 <= lstCondition1.SelectedIndex;
        }

        private void lstCondition2_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtCondition2.Enabled = txtCondition2.Visible = 2 <= lstCondition2.SelectedIndex;
        }

        private void lstCondition3_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtCondition3.Enabled = txtCondition3.Visible = 2 <= lstCondition3.SelectedIndex;
        }

        private void chkSegment_CheckedChanged(object sender, EventArgs e)
        {
            // Turns on the segment number, the separator boxes and the tab and line-separator
            // checkboxes together.
            panelSegment.Enabled = chkSegment.Checked;
        }

        private void chkReplaceTabs_CheckedChanged(object sender, EventArgs e)
        {
            txtNewTab.Enabled = chkReplaceTabs.Checked;
        }

        private void chkReplaceLineFeeds_CheckedChanged(object sender, EventArgs e)
        {
            txtNewLineFeed.Enabled = chkReplaceLineFeeds.Checked;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.help-portal.example/metaserver/help/extract/120-470");
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the components container, which owns the popup menu, bar manager and tooltip
        /// controller.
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
        /// Builds the control tree. The three condition lists must keep their item order in line
        /// with ApplyCondition, and condition rows 2 and 3 sit inside the panels that their
        /// checkboxes show.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtractRuleEditSetFieldValueSetupDialog));
            btnSettings = new DevExpress.XtraEditors.DropDownButton();
            popupMenuSettings = new DevExpress.XtraBars.PopupMenu(components);
            mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            barManagerPopupMenu = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(components);
            lstField = new DevExpress.XtraEditors.ComboBoxEdit();
            lblField = new DevExpress.XtraEditors.LabelControl();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnOK = new DevExpress.XtraEditors.SimpleButton();
            txtDescription = new DevExpress.XtraEditors.TextEdit();
            lblDescription = new DevExpress.XtraEditors.LabelControl();
            txtValue = new EvlaNia.Controls.Formula();
            lblValue = new DevExpress.XtraEditors.LabelControl();
            lstCondition1 = new DevExpress.XtraEditors.ComboBoxEdit();
            tipDescription = new DevExpress.XtraEditors.PictureEdit();
            chkMultiLine = new DevExpress.XtraEditors.CheckEdit();
            tipMultiLine = new DevExpress.XtraEditors.PictureEdit();
            txtCondition1 = new EvlaNia.Controls.Formula();
            lstIf1 = new DevExpress.XtraEditors.ComboBoxEdit();
            lblApply = new DevExpress.XtraEditors.LabelControl();
            tipSegment = new DevExpress.XtraEditors.PictureEdit();
            chkSegment = new DevExpress.XtraEditors.CheckEdit();
            panelSegment = new DevExpress.XtraEditors.PanelControl();
            chkLineFeedIsSeparator = new DevExpress.XtraEditors.CheckEdit();
            txtSeparator3 = new DevExpress.XtraEditors.TextEdit();
            chkTabIsSeparator = new DevExpress.XtraEditors.CheckEdit();
            txtSegment = new DevExpress.XtraEditors.TextEdit();
            lblSeparators = new DevExpress.XtraEditors.LabelControl();
            txtSeparator1 = new DevExpress.XtraEditors.TextEdit();
            txtSeparator2 = new DevExpress.XtraEditors.TextEdit();
            chkReplaceTabs = new DevExpress.XtraEditors.CheckEdit();
            txtNewTab = new DevExpress.XtraEditors.TextEdit();
            txtNewLineFeed = new DevExpress.XtraEditors.TextEdit();
            chkReplaceLineFeeds = new DevExpress.XtraEditors.CheckEdit();
            txtCondition2 = new EvlaNia.Controls.Formula();
            lstCondition2 = new DevExpress.XtraEditors.ComboBoxEdit();
            chkIf3 = new DevExpress.XtraEditors.CheckEdit();
            txtCondition3 = new EvlaNia.Controls.Formula();
            lstCondition3 = new DevExpress.XtraEditors.ComboBoxEdit();
            panelIf1 = new DevExpress.XtraEditors.PanelControl();
            txtValue1 = new EvlaNia.Controls.Formula();
            chkIf2 = new DevExpress.XtraEditors.CheckEdit();
            panelIf2 = new DevExpress.XtraEditors.PanelControl();
            txtValue2 = new EvlaNia.Controls.Formula();
            panelIf3 = new DevExpress.XtraEditors.PanelControl();
            txtValue3 = new EvlaNia.Controls.Formula();
            btnHelp = new DevExpress.XtraEditors.SimpleButton();
            chkAppend = new DevExpress.XtraEditors.CheckEdit();
            tipAppend = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)popupMenuSettings).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManagerPopupMenu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lstField.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtDescription.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lstCondition1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tipDescription.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkMultiLine.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tipMultiLine.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lstIf1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tipSegment.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkSegment.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelSegment).BeginInit();
            panelSegment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chkLineFeedIsSeparator.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSeparator3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkTabIsSeparator.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSegment.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSeparator1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtSeparator2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkReplaceTabs.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNewTab.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNewLineFeed.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkReplaceLineFeeds.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lstCondition2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkIf3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lstCondition3.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelIf1).BeginInit();
            panelIf1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chkIf2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelIf2).BeginInit();
            panelIf2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelIf3).BeginInit();
            panelIf3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chkAppend.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tipAppend.Properties).BeginInit();
            SuspendLayout();
            // 
            // btnSettings
            // 
            btnSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSettings.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            btnSettings.DropDownControl = popupMenuSettings;
            btnSettings.Location = new System.Drawing.Point(12, 554);
            btnSettings.Name = "btnSettings";
            btnSettings.Size = new System.Drawing.Size(75, 23);
            btnSettings.TabIndex = 20;
            btnSettings.Text = "Settings";
            // 
            // popupMenuSettings
            // 
            popupMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
                new DevExpress.XtraBars.LinkPersistInfo(mnuCopy),
                new DevExpress.XtraBars.LinkPersistInfo(mnuPaste)});
            popupMenuSettings.Manager = barManagerPopupMenu;
            popupMenuSettings.Name = "popupMenuSettings";
            popupMenuSettings.BeforePopup += new System.ComponentModel.CancelEventHandler(popupMenuSettings_BeforePopup);
            // 
            // mnuCopy
            // 
            mnuCopy.Caption = "Copy";
            mnuCopy.Id = 0;
            mnuCopy.Name = "mnuCopy";
            mnuCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(mnuCopy_ItemClick);
            // 
            // mnuPaste
            // 
            mnuPaste.Caption = "Paste";
            mnuPaste.Id = 1;
            mnuPaste.Name = "mnuPaste";
            mnuPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(mnuPaste_ItemClick);
            // 
            // barManagerPopupMenu
            // 
            barManagerPopupMenu.DockControls.Add(barDockControlTop);
            barManagerPopupMenu.DockControls.Add(barDockControlBottom);
            barManagerPopupMenu.DockControls.Add(barDockControlLeft);
            barManagerPopupMenu.DockControls.Add(barDockControlRight);
            barManagerPopupMenu.Form = this;
            barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                mnuCopy,
                mnuPaste});
            barManagerPopupMenu.MaxItemId = 2;
            barManagerPopupMenu.ToolTipController = toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManagerPopupMenu;
            barDockControlTop.Size = new System.Drawing.Size(620, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 589);
            barDockControlBottom.Manager = barManagerPopupMenu;
            barDockControlBottom.Size = new System.Drawing.Size(620, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManagerPopupMenu;
            barDockControlLeft.Size = new System.Drawing.Size(0, 589);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(620, 0);
            barDockControlRight.Manager = barManagerPopupMenu;
            barDockControlRight.Size = new System.Drawing.Size(0, 589);
            // 
            // toolTipControllerPopupMenu
            // 
            toolTipControllerPopupMenu.AutoPopDelay = 40000;
            toolTipControllerPopupMenu.KeepWhileHovered = true;
            // 
            // lstField
            // 
            lstField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lstField.Location = new System.Drawing.Point(125, 38);
            lstField.Name = "lstField";
            lstField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            lstField.Properties.DropDownRows = 15;
            lstField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditing;
            lstField.Size = new System.Drawing.Size(483, 20);
            lstField.TabIndex = 4;
            // 
            // lblField
            // 
            lblField.Location = new System.Drawing.Point(12, 41);
            lblField.Name = "lblField";
            lblField.Size = new System.Drawing.Size(26, 13);
            lblField.TabIndex = 3;
            lblField.Text = "Field:";
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(533, 554);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 23;
            btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new System.Drawing.Point(444, 554);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 22;
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // txtDescription
            // 
            txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtDescription.Location = new System.Drawing.Point(125, 12);
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new System.Drawing.Size(483, 20);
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
            // txtValue
            // 
            txtValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtValue.Evaluator = null;
            txtValue.Location = new System.Drawing.Point(125, 64);
            txtValue.Manager = barManagerPopupMenu;
            txtValue.Name = "txtValue";
            txtValue.PreviewPrefix = "";
            txtValue.Size = new System.Drawing.Size(483, 41);
            txtValue.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            txtValue.TabIndex = 6;
            txtValue.Value = new string[0];
            // 
            // lblValue
            // 
            lblValue.Location = new System.Drawing.Point(12, 67);
            lblValue.Name = "lblValue";
            lblValue.Size = new System.Drawing.Size(30, 13);
            lblValue.TabIndex = 5;
            lblValue.Text = "Value:";
            // 
            // lstCondition1
            // 
            lstCondition1.EditValue = "";
            lstCondition1.Location = new System.Drawing.Point(125, 51);
            lstCondition1.Name = "lstCondition1";
            lstCondition1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            lstCondition1.Properties.DropDownRows = 15;
            lstCondition1.Properties.Items.AddRange(new object[] {
                "is blank",
                "is not blank",
                "is equal to",
                "is not equal to",
                "is greater than",
                "is greater than or equal to",
                "is less than",
                "is less than or equal to"});
            lstCondition1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditing;
            lstCondition1.Size = new System.Drawing.Size(171, 20);
            lstCondition1.TabIndex = 1;
            lstCondition1.SelectedIndexChanged += new EventHandler(lstCondition1_SelectedIndexChanged);
            // 
            // tipDescription
            // 
            tipDescription.Cursor = Cursors.Default;
            tipDescription.EditValue = EvlaNia.Properties.Resources.Info;
            tipDescription.Location = new System.Drawing.Point(95, 10);
            tipDescription.Name = "tipDescription";
            tipDescription.Properties.AllowFocused = false;
            tipDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            tipDescription.Properties.Appearance.Options.UseBackColor = true;
            tipDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tipDescription.Size = new System.Drawing.Size(24, 24);
            toolTipItem3.Text = "Describe the purpose of the rule here (optional). ";
            superToolTip3.Items.Add(toolTipItem3);
            tipDescription.SuperTip = superToolTip3;
            tipDescription.TabIndex = 1;
            tipDescription.ToolTipController = toolTipControllerPopupMenu;
            // 
            // chkMultiLine
            // 
            chkMultiLine.Enabled = false;
            chkMultiLine.Location = new System.Drawing.Point(95, 558);
            chkMultiLine.MenuManager = barManagerPopupMenu;
            chkMultiLine.Name = "chkMultiLine";
            chkMultiLine.Properties.Caption = "Field is multi-line";
            chkMultiLine.Size = new System.Drawing.Size(109, 19);
            chkMultiLine.TabIndex = 18;
            chkMultiLine.Visible = false;
            // 
            // tipMultiLine
            // 
            tipMultiLine.Cursor = Cursors.Default;
            tipMultiLine.EditValue = EvlaNia.Properties.Resources.Info;
            tipMultiLine.Enabled = false;
            tipMultiLine.Location = new System.Drawing.Point(201, 556);
            tipMultiLine.Name = "tipMultiLine";
            tipMultiLine.Properties.AllowFocused = false;
            tipMultiLine.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            tipMultiLine.Properties.Appearance.Options.UseBackColor = true;
            tipMultiLine.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tipMultiLine.Size = new System.Drawing.Size(24, 24);
            toolTipItem4.Text = "Select this option to assign the value to each line of the field individually.\r\nIt is otherwise assigned once to the entire field.";
            superToolTip4.Items.Add(toolTipItem4);
            tipMultiLine.SuperTip = superToolTip4;
            tipMultiLine.TabIndex = 19;
            tipMultiLine.ToolTipController = toolTipControllerPopupMenu;
            tipMultiLine.Visible = false;
            // 
            // txtCondition1
            // 
            txtCondition1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCondition1.Enabled = false;
            txtCondition1.Evaluator = null;
            txtCondition1.Location = new System.Drawing.Point(302, 51);
            txtCondition1.Manager = barManagerPopupMenu;
            txtCondition1.Name = "txtCondition1";
            txtCondition1.PreviewPrefix = "";
            txtCondition1.Size = new System.Drawing.Size(306, 41);
            txtCondition1.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            txtCondition1.TabIndex = 2;
            txtCondition1.Value = new string[0];
            txtCondition1.Visible = false;
            // 
            // lstIf1
            // 
            lstIf1.EditValue = "";
            lstIf1.Location = new System.Drawing.Point(125, 267);
            lstIf1.Name = "lstIf1";
            lstIf1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            lstIf1.Properties.DropDownRows = 15;
            lstIf1.Properties.Items.AddRange(new object[] {
                "Always",
                "If value"});
            lstIf1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditing;
            lstIf1.Size = new System.Drawing.Size(171, 20);
            lstIf1.TabIndex = 16;
            lstIf1.SelectedIndexChanged += new EventHandler(lstIf1_SelectedIndexChanged);
            // 
            // lblApply
            // 
            lblApply.Location = new System.Drawing.Point(12, 270);
            lblApply.Name = "lblApply";
            lblApply.Size = new System.Drawing.Size(31, 13);
            lblApply.TabIndex = 15;
            lblApply.Text = "Apply:";
            // 
            // tipSegment
            // 
            tipSegment.Cursor = Cursors.Default;
            tipSegment.EditValue = EvlaNia.Properties.Resources.Info;
            tipSegment.Location = new System.Drawing.Point(95, 187);
            tipSegment.Name = "tipSegment";
            tipSegment.Properties.AllowFocused = false;
            tipSegment.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            tipSegment.Properties.Appearance.Options.UseBackColor = true;
            tipSegment.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tipSegment.Size = new System.Drawing.Size(24, 24);
            toolTipItem2.Text = resources.GetString("toolTipItem2.Text");
            superToolTip2.Items.Add(toolTipItem2);
            tipSegment.SuperTip = superToolTip2;
            tipSegment.TabIndex = 12;
            tipSegment.ToolTipController = toolTipControllerPopupMenu;
            // 
            // chkSegment
            // 
            chkSegment.Location = new System.Drawing.Point(124, 189);
            chkSegment.MenuManager = barManagerPopupMenu;
            chkSegment.Name = "chkSegment";
            chkSegment.Properties.Caption = "Extract segments";
            chkSegment.Size = new System.Drawing.Size(110, 19);
            chkSegment.TabIndex = 13;
            chkSegment.CheckedChanged += new EventHandler(chkSegment_CheckedChanged);
            // 
            // panelSegment
            // 
            panelSegment.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelSegment.Appearance.BackColor = System.Drawing.Color.Transparent;
            panelSegment.Appearance.Options.UseBackColor = true;
            panelSegment.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelSegment.Controls.Add(chkLineFeedIsSeparator);
            panelSegment.Controls.Add(txtSeparator3);
            panelSegment.Controls.Add(chkTabIsSeparator);
            panelSegment.Controls.Add(txtSegment);
            panelSegment.Controls.Add(lblSeparators);
            panelSegment.Controls.Add(txtSeparator1);
            panelSegment.Controls.Add(txtSeparator2);
            panelSegment.Enabled = false;
            panelSegment.Location = new System.Drawing.Point(236, 186);
            panelSegment.Name = "panelSegment";
            panelSegment.Size = new System.Drawing.Size(384, 77);
            panelSegment.TabIndex = 14;
            // 
            // chkLineFeedIsSeparator
            // 
            chkLineFeedIsSeparator.Location = new System.Drawing.Point(149, 55);
            chkLineFeedIsSeparator.MenuManager = barManagerPopupMenu;
            chkLineFeedIsSeparator.Name = "chkLineFeedIsSeparator";
            chkLineFeedIsSeparator.Properties.Caption = "line separators";
            chkLineFeedIsSeparator.Size = new System.Drawing.Size(99, 19);
            chkLineFeedIsSeparator.TabIndex = 6;
            // 
            // txtSeparator3
            // 
            txtSeparator3.Location = new System.Drawing.Point(254, 3);
            txtSeparator3.Name = "txtSeparator3";
            txtSeparator3.Size = new System.Drawing.Size(46, 20);
            txtSeparator3.TabIndex = 4;
            // 
            // chkTabIsSeparator
            // 
            chkTabIsSeparator.Location = new System.Drawing.Point(149, 29);
            chkTabIsSeparator.MenuManager = barManagerPopupMenu;
            chkTabIsSeparator.Name = "chkTabIsSeparator";
            chkTabIsSeparator.Properties.Caption = "tabs";
            chkTabIsSeparator.Size = new System.Drawing.Size(47, 19);
            chkTabIsSeparator.TabIndex = 5;
            // 
            // txtSegment
            // 
            txtSegment.Location = new System.Drawing.Point(2, 3);
            txtSegment.Name = "txtSegment";
            txtSegment.Size = new System.Drawing.Size(58, 20);
            txtSegment.TabIndex = 0;
            // 
            // lblSeparators
            // 
            lblSeparators.Location = new System.Drawing.Point(73, 6);
            lblSeparators.Name = "lblSeparators";
            lblSeparators.Size = new System.Drawing.Size(57, 13);
            lblSeparators.TabIndex = 1;
            lblSeparators.Text = "Separators:";
            // 
            // txtSeparator1
            // 
            txtSeparator1.Location = new System.Drawing.Point(150, 3);
            txtSeparator1.Name = "txtSeparator1";
            txtSeparator1.Size = new System.Drawing.Size(46, 20);
            txtSeparator1.TabIndex = 2;
            // 
            // txtSeparator2
            // 
            txtSeparator2.Location = new System.Drawing.Point(202, 3);
            txtSeparator2.Name = "txtSeparator2";
            txtSeparator2.Size = new System.Drawing.Size(46, 20);
            txtSeparator2.TabIndex = 3;
            // 
            // chkReplaceTabs
            // 
            chkReplaceTabs.Location = new System.Drawing.Point(124, 137);
            chkReplaceTabs.MenuManager = barManagerPopupMenu;
            chkReplaceTabs.Name = "chkReplaceTabs";
            chkReplaceTabs.Properties.Caption = "Replace tabs with:";
            chkReplaceTabs.Size = new System.Drawing.Size(172, 19);
            chkReplaceTabs.TabIndex = 8;
            chkReplaceTabs.CheckedChanged += new EventHandler(chkReplaceTabs_CheckedChanged);
            // 
            // txtNewTab
            // 
            txtNewTab.Enabled = false;
            txtNewTab.Location = new System.Drawing.Point(302, 137);
            txtNewTab.Name = "txtNewTab";
            txtNewTab.Size = new System.Drawing.Size(58, 20);
            txtNewTab.TabIndex = 9;
            // 
            // txtNewLineFeed
            // 
            txtNewLineFeed.Enabled = false;
            txtNewLineFeed.Location = new System.Drawing.Point(302, 163);
            txtNewLineFeed.Name = "txtNewLineFeed";
            txtNewLineFeed.Size = new System.Drawing.Size(58, 20);
            txtNewLineFeed.TabIndex = 11;
            // 
            // chkReplaceLineFeeds
            // 
            chkReplaceLineFeeds.Location = new System.Drawing.Point(124, 163);
            chkReplaceLineFeeds.MenuManager = barManagerPopupMenu;
            chkReplaceLineFeeds.Name = "chkReplaceLineFeeds";
            chkReplaceLineFeeds.Properties.Caption = "Replace line separators with:";
            chkReplaceLineFeeds.Size = new System.Drawing.Size(172, 19);
            chkReplaceLineFeeds.TabIndex = 10;
            chkReplaceLineFeeds.CheckedChanged += new EventHandler(chkReplaceLineFeeds_CheckedChanged);
            // 
            // txtCondition2
            // 
            txtCondition2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCondition2.Enabled = false;
            txtCondition2.Evaluator = null;
            txtCondition2.Location = new System.Drawing.Point(302, 49);
            txtCondition2.Manager = barManagerPopupMenu;
            txtCondition2.Name = "txtCondition2";
            txtCondition2.PreviewPrefix = "";
            txtCondition2.Size = new System.Drawing.Size(306, 41);
            txtCondition2.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            txtCondition2.TabIndex = 2;
            txtCondition2.Value = new string[0];
            txtCondition2.Visible = false;
            // 
            // lstCondition2
            // 
            lstCondition2.Location = new System.Drawing.Point(125, 49);
            lstCondition2.Name = "lstCondition2";
            lstCondition2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            lstCondition2.Properties.DropDownRows = 15;
            lstCondition2.Properties.Items.AddRange(new object[] {
                "is blank",
                "is not blank",
                "is equal to",
                "is not equal to",
                "is greater than",
                "is greater than or equal to",
                "is less than",
                "is less than or equal to"});
            lstCondition2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditing;
            lstCondition2.Size = new System.Drawing.Size(171, 20);
            lstCondition2.TabIndex = 1;
            lstCondition2.SelectedIndexChanged += new EventHandler(lstCondition2_SelectedIndexChanged);
            // 
            // chkIf3
            // 
            chkIf3.Location = new System.Drawing.Point(124, 96);
            chkIf3.MenuManager = barManagerPopupMenu;
            chkIf3.Name = "chkIf3";
            chkIf3.Properties.Caption = "and value";
            chkIf3.Size = new System.Drawing.Size(108, 19);
            chkIf3.TabIndex = 3;
            chkIf3.CheckedChanged += new EventHandler(chkIf3_CheckedChanged);
            // 
            // txtCondition3
            // 
            txtCondition3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCondition3.Enabled = false;
            txtCondition3.Evaluator = null;
            txtCondition3.Location = new System.Drawing.Point(302, 49);
            txtCondition3.Manager = barManagerPopupMenu;
            txtCondition3.Name = "txtCondition3";
            txtCondition3.PreviewPrefix = "";
            txtCondition3.Size = new System.Drawing.Size(306, 41);
            txtCondition3.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            txtCondition3.TabIndex = 2;
            txtCondition3.Value = new string[0];
            txtCondition3.Visible = false;
            // 
            // lstCondition3
            // 
            lstCondition3.Location = new System.Drawing.Point(125, 49);
            lstCondition3.Name = "lstCondition3";
            lstCondition3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            lstCondition3.Properties.DropDownRows = 15;
            lstCondition3.Properties.Items.AddRange(new object[] {
                "is blank",
                "is not blank",
                "is equal to",
                "is not equal to",
                "is greater than",
                "is greater than or equal to",
                "is less than",
                "is less than or equal to"});
            lstCondition3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditing;
            lstCondition3.Size = new System.Drawing.Size(171, 20);
            lstCondition3.TabIndex = 1;
            lstCondition3.SelectedIndexChanged += new EventHandler(lstCondition3_SelectedIndexChanged);
            // 
            // panelIf1
            // 
            panelIf1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelIf1.Appearance.BackColor = System.Drawing.Color.Transparent;
            panelIf1.Appearance.Options.UseBackColor = true;
            panelIf1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelIf1.Controls.Add(lstCondition1);
            panelIf1.Controls.Add(txtValue1);
            panelIf1.Controls.Add(txtCondition1);
            panelIf1.Controls.Add(chkIf2);
            panelIf1.Controls.Add(panelIf2);
            panelIf1.Enabled = false;
            panelIf1.Location = new System.Drawing.Point(0, 262);
            panelIf1.Name = "panelIf1";
            panelIf1.Size = new System.Drawing.Size(620, 282);
            panelIf1.TabIndex = 17;
            panelIf1.Visible = false;
            // 
            // txtValue1
            // 
            txtValue1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtValue1.Evaluator = null;
            txtValue1.Location = new System.Drawing.Point(302, 5);
            txtValue1.Manager = barManagerPopupMenu;
            txtValue1.Name = "txtValue1";
            txtValue1.PreviewPrefix = "";
            txtValue1.Size = new System.Drawing.Size(306, 41);
            txtValue1.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            txtValue1.TabIndex = 0;
            txtValue1.Value = new string[0];
            // 
            // chkIf2
            // 
            chkIf2.Location = new System.Drawing.Point(124, 98);
            chkIf2.MenuManager = barManagerPopupMenu;
            chkIf2.Name = "chkIf2";
            chkIf2.Properties.Caption = "and value";
            chkIf2.Size = new System.Drawing.Size(108, 19);
            chkIf2.TabIndex = 3;
            chkIf2.CheckedChanged += new EventHandler(chkIf2_CheckedChanged);
            // 
            // panelIf2
            // 
            panelIf2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelIf2.Appearance.BackColor = System.Drawing.Color.Transparent;
            panelIf2.Appearance.Options.UseBackColor = true;
            panelIf2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelIf2.Controls.Add(txtValue2);
            panelIf2.Controls.Add(chkIf3);
            panelIf2.Controls.Add(panelIf3);
            panelIf2.Controls.Add(lstCondition2);
            panelIf2.Controls.Add(txtCondition2);
            panelIf2.Enabled = false;
            panelIf2.Location = new System.Drawing.Point(0, 95);
            panelIf2.Name = "panelIf2";
            panelIf2.Size = new System.Drawing.Size(620, 187);
            panelIf2.TabIndex = 4;
            panelIf2.Visible = false;
            // 
            // txtValue2
            // 
            txtValue2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtValue2.Evaluator = null;
            txtValue2.Location = new System.Drawing.Point(302, 3);
            txtValue2.Manager = barManagerPopupMenu;
            txtValue2.Name = "txtValue2";
            txtValue2.PreviewPrefix = "";
            txtValue2.Size = new System.Drawing.Size(306, 41);
            txtValue2.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            txtValue2.TabIndex = 0;
            txtValue2.Value = new string[0];
            // 
            // panelIf3
            // 
            panelIf3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelIf3.Appearance.BackColor = System.Drawing.Color.Transparent;
            panelIf3.Appearance.Options.UseBackColor = true;
            panelIf3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelIf3.Controls.Add(txtValue3);
            panelIf3.Controls.Add(txtCondition3);
            panelIf3.Controls.Add(lstCondition3);
            panelIf3.Enabled = false;
            panelIf3.Location = new System.Drawing.Point(0, 93);
            panelIf3.Name = "panelIf3";
            panelIf3.Size = new System.Drawing.Size(620, 94);
            panelIf3.TabIndex = 4;
            panelIf3.Visible = false;
            // 
            // txtValue3
            // 
            txtValue3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtValue3.Evaluator = null;
            txtValue3.Location = new System.Drawing.Point(302, 3);
            txtValue3.Manager = barManagerPopupMenu;
            txtValue3.Name = "txtValue3";
            txtValue3.PreviewPrefix = "";
            txtValue3.Size = new System.Drawing.Size(306, 41);
            txtValue3.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            txtValue3.TabIndex = 0;
            txtValue3.Value = new string[0];
            // 
            // btnHelp
            // 
            btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnHelp.Location = new System.Drawing.Point(355, 554);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new System.Drawing.Size(75, 23);
            btnHelp.TabIndex = 21;
            btnHelp.Text = "Help";
            btnHelp.Click += new EventHandler(btnHelp_Click);
            // 
            // chkAppend
            // 
            chkAppend.Location = new System.Drawing.Point(124, 111);
            chkAppend.MenuManager = barManagerPopupMenu;
            chkAppend.Name = "chkAppend";
            chkAppend.Properties.Caption = "Append multi-line values";
            chkAppend.Size = new System.Drawing.Size(172, 19);
            chkAppend.TabIndex = 7;
            // 
            // tipAppend
            // 
            tipAppend.Cursor = Cursors.Default;
            tipAppend.EditValue = EvlaNia.Properties.Resources.Info;
            tipAppend.Location = new System.Drawing.Point(95, 109);
            tipAppend.Name = "tipAppend";
            tipAppend.Properties.AllowFocused = false;
            tipAppend.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            tipAppend.Properties.Appearance.Options.UseBackColor = true;
            tipAppend.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tipAppend.Size = new System.Drawing.Size(24, 24);
            toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
            superToolTip1.Items.Add(toolTipItem1);
            tipAppend.SuperTip = superToolTip1;
            tipAppend.TabIndex = 27;
            tipAppend.ToolTipController = toolTipControllerPopupMenu;
            // 
            // ExtractRuleEditSetFieldValueSetupDialog
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(620, 589);
            Controls.Add(tipAppend);
            Controls.Add(chkAppend);
            Controls.Add(btnHelp);
            Controls.Add(txtNewLineFeed);
            Controls.Add(chkReplaceLineFeeds);
            Controls.Add(tipSegment);
            Controls.Add(txtNewTab);
            Controls.Add(lblApply);
            Controls.Add(lstIf1);
            Controls.Add(tipMultiLine);
            Controls.Add(chkMultiLine);
            Controls.Add(tipDescription);
            Controls.Add(txtValue);
            Controls.Add(lblValue);
            Controls.Add(txtDescription);
            Controls.Add(lblDescription);
            Controls.Add(btnSettings);
            Controls.Add(lstField);
            Controls.Add(lblField);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(panelSegment);
            Controls.Add(chkReplaceTabs);
            Controls.Add(chkSegment);
            Controls.Add(panelIf1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ExtractRuleEditSetFieldValueSetupDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Set Field Value - Setup";
            Load += new EventHandler(ExtractRuleEditSetFieldValueSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)popupMenuSettings).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManagerPopupMenu).EndInit();
            ((System.ComponentModel.ISupportInitialize)lstField.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtDescription.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lstCondition1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tipDescription.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkMultiLine.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tipMultiLine.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lstIf1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tipSegment.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkSegment.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelSegment).EndInit();
            panelSegment.ResumeLayout(false);
            panelSegment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)chkLineFeedIsSeparator.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSeparator3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkTabIsSeparator.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSegment.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSeparator1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtSeparator2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkReplaceTabs.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtNewTab.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtNewLineFeed.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkReplaceLineFeeds.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lstCondition2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkIf3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lstCondition3.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelIf1).EndInit();
            panelIf1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)chkIf2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelIf2).EndInit();
            panelIf2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelIf3).EndInit();
            panelIf3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)chkAppend.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tipAppend.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private DevExpress.XtraEditors.DropDownButton btnSettings;
        private DevExpress.XtraEditors.ComboBoxEdit lstField;
        private DevExpress.XtraEditors.LabelControl lblField;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        /// <summary>
        /// Formula controls hold the value as a string array, matching the Value and ConditionValue
        /// settings they edit.
        /// </summary>
        private Formula txtValue;
        private DevExpress.XtraEditors.LabelControl lblValue;
        private DevExpress.XtraBars.PopupMenu popupMenuSettings;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraEditors.ComboBoxEdit lstCondition1;
        private DevExpress.XtraEditors.PictureEdit tipDescription;
        private DevExpress.XtraEditors.CheckEdit chkMultiLine;
        private DevExpress.XtraEditors.PictureEdit tipMultiLine;
        private Formula txtCondition1;
        private DevExpress.XtraEditors.ComboBoxEdit lstIf1;
        private DevExpress.XtraEditors.LabelControl lblApply;
        private DevExpress.XtraEditors.PictureEdit tipSegment;
        private DevExpress.XtraEditors.CheckEdit chkSegment;
        private DevExpress.XtraEditors.PanelControl panelSegment;
        private DevExpress.XtraEditors.TextEdit txtSeparator3;
        private DevExpress.XtraEditors.TextEdit txtSegment;
        private DevExpress.XtraEditors.LabelControl lblSeparators;
        private DevExpress.XtraEditors.TextEdit txtSeparator1;
        private DevExpress.XtraEditors.TextEdit txtSeparator2;
        private DevExpress.XtraEditors.CheckEdit chkReplaceTabs;
        private DevExpress.XtraEditors.TextEdit txtNewTab;
        private DevExpress.XtraEditors.TextEdit txtNewLineFeed;
        private DevExpress.XtraEditors.CheckEdit chkReplaceLineFeeds;
        private DevExpress.XtraEditors.CheckEdit chkLineFeedIsSeparator;
        private DevExpress.XtraEditors.CheckEdit chkTabIsSeparator;
        private DevExpress.XtraEditors.CheckEdit chkIf3;
        private Formula txtCondition3;
        private DevExpress.XtraEditors.ComboBoxEdit lstCondition3;
        private Formula txtCondition2;
        private DevExpress.XtraEditors.ComboBoxEdit lstCondition2;
        /// <summary>
        /// Holds the first condition row together with the chained panelIf2, which in turn holds
        /// panelIf3.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelIf1;
        private DevExpress.XtraEditors.PanelControl panelIf2;
        private DevExpress.XtraEditors.PanelControl panelIf3;
        private DevExpress.XtraEditors.CheckEdit chkIf2;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private Formula txtValue1;
        private Formula txtValue2;
        private Formula txtValue3;
        private DevExpress.XtraEditors.CheckEdit chkAppend;
        private DevExpress.XtraEditors.PictureEdit tipAppend;
    }
}

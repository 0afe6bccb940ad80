/*
 * Dialog that edits one ExtractRuleEditReplaceText: the selected field, matching options, line
 * selection and an ordered list of text/replacement pairs. Display copies a settings object into
 * the controls and Save copies the controls back, so OK, Copy and Paste all go through that pair.
 * The pair list is a tree list that always ends with one blank row, which Display,
 * FocusedNodeChanged, the row-number column and SaveTextBy each rely on. Each text or replacement
 * cell is checked live by an evaluator built in the constructor, and its drop-down button inserts
 * expressions from the same evaluator's menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using EvlaNia.Text;
using DevExpress.XtraRichEdit;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils.Extensions;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.Document;
using EvlaNia.Actions.ExportToFolder.Formatter;
using RaltaVik.Extensions;
using EvlaNia.OcrLib;
using EvlaNia.Controls;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.Extract.Edit.ReplaceText
{
    public partial class ExtractRuleEditReplaceTextSetupDialog : XtraForm
    {
        /// <summary>
        /// Its window settings, looked up by this form's Name, are passed to AllowResize on load
        /// and also reach the select-lines and text-settings dialogs.
        /// </summary>
        private readonly AppSettings m_AppSettings;
        /// <summary>
        /// The settings being edited; they change only in btnOK_Click after CheckSettings passes,
        /// and Copy works on a deep copy so they stay untouched.
        /// </summary>
        private readonly ExtractRuleEditReplaceText m_Settings;

        private readonly ServerInfo m_ServerInfo;

        /// <summary>
        /// Taken once at construction; the preview document is dated ten minutes before this time.
        /// </summary>
        private readonly DateTime m_SetupStart;
        private readonly Field[] m_Fields;

        /// <summary>
        /// Working copy of the line selection. Display fills it with a deep copy and Save stores
        /// this object into the settings, so the select-lines dialog edits only this copy.
        /// </summary>
        private SelectLines m_SelectLines;

        /// <summary>
        /// Normal text color, read before any cell can turn red, so ShowPreview can restore it once
        /// an expression evaluates again.
        /// </summary>
        private readonly Color m_ValidForeColor;

        private readonly EvaluateMenu m_Menu = new EvaluateMenu();
        /// <summary>
        /// Rebuilt by CreatePopupMenu on each drop-down button click.
        /// </summary>
        private PopupMenu m_PopupMenu;
        private DevExpress.Utils.Menu.DXSubMenuItem m_PopupMenuRightClick;
        /// <summary>
        /// The cell editor whose drop-down button was clicked last; ApplyMenuOption writes into it,
        /// so it must be set before the menu is shown.
        /// </summary>
        private ButtonEdit m_Field;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// ruleNumber is only put in the title. The field array fills the field combo and goes on
        /// to the select-lines dialog.
        /// </summary>
        public ExtractRuleEditReplaceTextSetupDialog(AppSettings appSettings, ExtractRuleEditReplaceText settings, string ruleNumber, ServerInfo serverInfo, Field[] fields)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            // The form starts fully transparent. Nothing in this class sets the opacity back.
            this.Opacity = 0;

            this.Text = ruleNumber + " " + settings.Label + " - Setup";

            this.m_AppSettings = appSettings;
            this.m_Settings = settings;

            this.m_ServerInfo = serverInfo;

            this.m_SetupStart = DateTime.Now;
            this.m_Fields = fields;

            // Read from the repository item shared by every Text cell, before ShowPreview has
            // changed any color.
            this.m_ValidForeColor = this.txtText.Appearance.ForeColor;

            this.lstField.Properties.Items.AddRange(fields);

            // The evaluator runs once on a preview document made from the fields, with the page
            // info values passed as written, and is then given to the menu. The menu converts
            // expressions in Display, SaveTextBy and ApplyMenuOption, and ShowPreview uses it to
            // check them.
            EvaluateDocumentWithTab evaluate = new EvaluateDocumentWithTab(null, EvaluateText.SyntaxType.Text);
            evaluate.Evaluate(this.m_ServerInfo, WfDocument.PreviewDocument(this.m_SetupStart - new TimeSpan(0, 10, 0), fields), null, new SeparatePageInfo() { PageIndex = 4 /*P*/, PageSizeCm = new SizeF(21, 29.7F) /* A4 */ });
            this.m_Menu.Evaluator = evaluate;

            this.Display(this.m_Settings);
        }


        #region Setup related

        private void ExtractRuleEditReplaceTextSetupDialog_Load(object sender, System.EventArgs e)
        {
            this.AllowResize(this.m_AppSettings.WindowSettings(this.Name), XtraFormExtension.ResizeMode.WidthAndHeight, 750);
        }

        /// <summary>
        /// Paste is enabled only when the clipboard holds something that reads back as an
        /// ExtractRuleEditReplaceText.
        /// </summary>
        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            this.mnuPaste.Enabled = ClipBoard.FromClipboard<ExtractRuleEditReplaceText>() != null;
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Save writes into this deep copy, not into m_Settings, so the current edits can be
            // copied without committing them. Any exception from Save or the clipboard ends in the
            // same message.
            ExtractRuleEditReplaceText settings = this.m_Settings.DeepCopy();
            try
            {
                this.Save(settings);
                ClipBoard.ToClipboard(settings);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", this.Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ExtractRuleEditReplaceText settings = ClipBoard.FromClipboard<ExtractRuleEditReplaceText>();
            if (settings != null)
            {
                // Pasted values only fill the controls; m_Settings changes only if the user then
                // presses OK.
                this.Display(settings);
            }
        }

        private void chkSelectLines_CheckedChanged(object sender, System.EventArgs e)
        {
            this.btnSelectLinesSetup.Enabled = this.chkSelectLines.Checked;
        }

        /// <summary>
        /// The dialog is given m_SelectLines and nothing is read back, so whatever it changes on
        /// that object is what Save stores.
        /// </summary>
        private void btnSelectLinesSetup_Click(object sender, System.EventArgs e)
        {
            using (ExtractRuleEditReplaceTextSelectLinesSetupDialog dialog = new ExtractRuleEditReplaceTextSelectLinesSetupDialog(this.m_AppSettings, this.m_SelectLines, this.m_ServerInfo, DateTime.Now, this.m_Fields))
            {
                dialog.ShowDialog();
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Reset first so the dialog stays open when CheckSettings or Save throws; only the
            // success path sets OK.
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

        /// <summary>
        /// The field combo is the only check. The exception message is what btnOK_Click shows.
        /// </summary>
        private void CheckSettings()
        {
            if (-1 == this.lstField.SelectedIndex)
            {
                this.lstField.Focus();
                throw new Exception("Please select the field to be modified.");
            }
        }
        #endregion


        #region Display and Save data

        private void Display(ExtractRuleEditReplaceText settings)
        {
            this.txtDescription.Text = settings.Description;

            this.lstField.SelectTypeId(settings.FieldId);

            this.chkWholeWord.Checked = settings.WholeWord;
            this.chkCaseSensitive.Checked = settings.CaseSensitive;

            this.chkSelectLines.Checked = settings.ToSelectedLines;
            // A deep copy, so edits made in the select-lines dialog don't reach the settings until
            // Save.
            this.m_SelectLines = settings.SelectLines.DeepCopy();

            this.DisplayTextBy(this.lstTextBy, settings.TextBy);

            this.chkRemoveEmptyLines.Checked = settings.RemoveEmptyLines;
            this.chkReplaceTabs.Checked = settings.ReplaceTabs;
        }

        /// <summary>
        /// The loop runs textBy.Length + 1 times. It reuses existing nodes, appends when it runs
        /// short, and makes the last of them a blank row with fresh TextSettings. Cells get
        /// localized text, which SaveTextBy turns back with Normalize.
        /// </summary>
        private void DisplayTextBy(DevExpress.XtraTreeList.TreeList list, TextBy[] textBy)
        {
            for (int i = 0; i < textBy.Length + 1; i++)
            {
                if (i >= list.Nodes.Count)
                {
                    list.AppendNode(null, -1);
                }
                TreeListNode node = list.Nodes[i];

                if (i >= textBy.Length)
                {
                    node[list.Columns[1]] = string.Empty;
                    node[list.Columns[2]] = string.Empty;
                    node.Tag = new TextSettings();
                }
                else
                {
                    node[list.Columns[1]] = this.m_Menu.Localize(textBy[i].Text, false);
                    node[list.Columns[2]] = this.m_Menu.Localize(textBy[i].By, false);
                    node.Tag = textBy[i].TextSettings;
                }

            }

            // Focus is cleared while rows are removed. Focusing the first row at the end then
            // raises FocusedNodeChanged, which sets the button states.
            list.FocusedNode = null;

            int count = list.AllNodesCount;
            // Removes the node at index textBy.Length until the pre-decremented count is no longer
            // above it. Example: 2 entries and 5 nodes give count 4 and then 3, so two deletions
            // and 3 nodes remain.
            while (--count > textBy.Length)
            {
                list.DeleteNode(list.Nodes[textBy.Length]);
            }


            if (0 < list.Nodes.Count)
            {
                list.FocusedNode = list.Nodes[0];
            }
        }


        private void Save(ExtractRuleEditReplaceText settings)
        {
            settings.Description = this.txtDescription.Text.Trim();
            // With no field selected this stores Guid.Empty; that can reach the clipboard through
            // Copy, because only OK runs CheckSettings.
            settings.FieldId = (this.lstField.SelectedItem as Field)?.Id ?? Guid.Empty;

            settings.WholeWord = this.chkWholeWord.Checked;
            settings.CaseSensitive = this.chkCaseSensitive.Checked;

            settings.ToSelectedLines = this.chkSelectLines.Checked;
            settings.SelectLines = this.m_SelectLines;


            settings.TextBy = this.SaveTextBy(this.lstTextBy);
            settings.RemoveEmptyLines = this.chkRemoveEmptyLines.Checked;
            settings.ReplaceTabs = this.chkReplaceTabs.Checked;
        }

        /// <summary>
        /// A row is kept only when its Text cell normalizes to a non-empty array, so the trailing
        /// blank row and cleared rows are dropped. The By value is kept even when it is empty.
        /// </summary>
        private TextBy[] SaveTextBy(DevExpress.XtraTreeList.TreeList list)
        {
            List<TextBy> textBy = new List<TextBy>();
            foreach (TreeListNode node in list.Nodes)
            {
                string[] text = this.m_Menu.Normalize(node[this.colText] as string);
                if (0 < text.Length)
                {
                    string[] by = this.m_Menu.Normalize(node[this.colBy] as string);
                    // The row's TextSettings is taken from the node Tag, which DisplayTextBy,
                    // FocusedNodeChanged and the text-settings dialog keep filled.
                    textBy.Add(new TextBy()
                    {
                        Text = text,
                        TextSettings = node.Tag as TextSettings,
                        By = by
                    });
                }
            }

            return textBy.ToArray();
        }
        #endregion


        #region Evaluate text related

        private void txtText_EditValueChanged(object sender, EventArgs e)
        {
            this.ShowPreview(sender);
        }

        private void txtText_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The button indices follow the order in the designer: 0 is the drop-down, 1 is the
            // close button and 2 is the plain third button.
            int index = e.Button.Index;
            switch (index)
            {
                case 0:
                    this.CreatePopupMenu();
                    if (null != this.m_PopupMenu)
                    {
                        // Records the target editor before the menu opens. The menu is placed at
                        // the bottom-left corner of the clicked button.
                        this.m_Field = sender as ButtonEdit;
                        Rectangle rectangle = (this.m_Field.GetViewInfo() as ButtonEditViewInfo).RightButtons[index].Bounds;
                        this.m_PopupMenu.ShowPopup(this.m_Field.PointToScreen(new Point(rectangle.X, rectangle.Bottom)));
                    }
                    break;

                case 1:
                    (sender as ButtonEdit).Text = string.Empty;
                    break;

                case 2:
                    // The dialog edits the focused row's TextSettings from its Tag. Refreshing the
                    // node runs NodeCellStyle again, so the green mark updates.
                    using (TextSettingsSetupDialog dialog = new TextSettingsSetupDialog(this.m_AppSettings, this.lstTextBy.FocusedNode.Tag as TextSettings))
                    {
                        dialog.ShowDialog();

                        this.lstTextBy.RefreshNode(this.lstTextBy.FocusedNode);
                    }
                    break;
            }
        }

        private void txtBy_EditValueChanged(object sender, System.EventArgs e)
        {
            this.ShowPreview(sender);
        }

        /// <summary>
        /// Same as txtText_ButtonClick, except that By cells have no third button and so no
        /// text-settings dialog.
        /// </summary>
        private void txtBy_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            int index = e.Button.Index;
            switch (index)
            {
                case 0:
                    this.CreatePopupMenu();
                    if (null != this.m_PopupMenu)
                    {
                        m_Field = sender as ButtonEdit;
                        Rectangle rectangle = (m_Field.GetViewInfo() as ButtonEditViewInfo).RightButtons[index].Bounds;
                        m_PopupMenu.ShowPopup(m_Field.PointToScreen(new Point(rectangle.X, rectangle.Bottom)));
                    }
                    break;

                case 1:
                    (sender as ButtonEdit).Text = string.Empty;
                    break;
            }

        }
        private void CreatePopupMenu()
        {
            // Built for text syntax with an empty list as the last argument. The right-click
            // submenu comes back through the out field.
            this.m_PopupMenu = this.m_Menu.CreatePopupMenu(this.barManagerPopupMenu, this.menu_Click, this.menu_RightClick, out this.m_PopupMenuRightClick, EvaluateText.SyntaxType.Text, new List<string[]>());

            this.FilterSyntaxMenu();
        }

        private void FilterSyntaxMenu()
        {
            if (null != this.m_PopupMenu)
            {
                foreach (BarItemLink itemLink in this.m_PopupMenu.ItemLinks)
                {
                    BarButtonItemLink item = itemLink as BarButtonItemLink;
                    if (null != item)
                    {
                        // Each item caption goes through the same Block conversion used for cell
                        // text, so the menu shows what would be inserted.
                        item.Caption = new Block(item.Caption, null).Text(EvaluateText.SyntaxType.Text, "", "", "");
                    }
                }
            }
        }

        public void menu_Click(object sender, ItemClickEventArgs e)
        {
            this.ApplyMenuOption(e.Item.Tag as EvaluateOption);
        }

        public void menu_RightClick(object sender, EventArgs e)
        {
            this.ApplyMenuOption((sender as DevExpress.Utils.Menu.DXMenuItem).Tag as EvaluateOption);
        }

        /// <summary>
        /// With no ValueName, the option's Parameters are inserted as they are. Otherwise the
        /// middle of a three-part array is localized: Tag alone, or Tag and Parameters joined by a
        /// comma (Tag "X" with Parameters "2" gives "X,2").
        /// </summary>
        private void ApplyMenuOption(EvaluateOption option)
        {
            string text = string.IsNullOrEmpty(option.ValueName) ? option.Parameters : this.m_Menu.Localize(new string[] { "", string.Format(string.IsNullOrEmpty(option.Parameters) ? "{0}" : "{0},{1}", option.Tag, option.Parameters), "" });

            // An empty result clears the whole cell instead of inserting nothing.
            if (string.IsNullOrEmpty(text))
            {
                this.m_Field.Text = string.Empty;
                return;
            }

            // Replaces the current selection in the target editor, or inserts at the caret when
            // nothing is selected.
            this.m_Field.SelectedText = new Block(text, null).Text(EvaluateText.SyntaxType.Text, "", "", "");
        }

        public void ShowPreview(object sender)
        {
            ButtonEdit text = sender as ButtonEdit;
            try
            {
                // Text is written back only when the conversion differs from the trimmed text. The
                // write-back raises EditValueChanged again, and that second pass finds them equal.
                string rtf = new Block(text.Text, null).Text(EvaluateText.SyntaxType.Text, "", "", "");
                if (0 != String.Compare(rtf, text.Text.Trim(), StringComparison.CurrentCulture))
                    text.Text = rtf;

                // An expression that fails to evaluate throws, and the catch colors the cell red;
                // a later valid edit restores the saved color.
                this.m_Menu.Evaluate(text.Text);

                text.Properties.Appearance.ForeColor = this.m_ValidForeColor;
            }
            catch
            {
                text.Properties.Appearance.ForeColor = Color.Red;
            }
        }
        #endregion

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (null != this.lstTextBy.FocusedNode)
            {
                if (null != this.lstTextBy.FocusedNode.PrevNode)
                {
                    int index = this.lstTextBy.Nodes.IndexOf(this.lstTextBy.FocusedNode);
                    this.lstTextBy.SetNodeIndex(this.lstTextBy.FocusedNode, index - 1);

                    this.MakeFocusedLineVisible();
                }
            }
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (null != this.lstTextBy.FocusedNode)
            {
                if (null != this.lstTextBy.FocusedNode.NextNode)
                {
                    int index = this.lstTextBy.Nodes.IndexOf(this.lstTextBy.FocusedNode);
                    this.lstTextBy.SetNodeIndex(this.lstTextBy.FocusedNode, index + 1);

                    this.MakeFocusedLineVisible();
                }
            }
        }

        /// <summary>
        /// Moving or deleting a row may leave the focused node unchanged, so the handler is called
        /// directly to add the blank row and reset the buttons. It is passed null event args, which
        /// it does not read.
        /// </summary>
        private void MakeFocusedLineVisible()
        {
            this.lstTextBy.MakeNodeVisible(this.lstTextBy.FocusedNode);
            this.lstTextBy_FocusedNodeChanged(this.lstTextBy, null);
        }

        private void lstTextBy_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            TreeList list = sender as TreeList;
            // When the focus lands on the last row, a new blank row is appended, so the user
            // always has an empty row to type into. This only applies while the node count falls
            // in the IsWithin range of 1 to 998.
            if (list.AllNodesCount.IsWithin(1, 998))
            {
                if (list.FocusedNode == list.Nodes[list.AllNodesCount - 1])
                {
                    TreeListNode node = list.AppendNode(null, -1);
                    node[list.Columns[1]] = string.Empty;
                    node[list.Columns[2]] = string.Empty;
                    node.Tag = new TextSettings();

                    list.MakeNodeVisible(node);
                }
            }

            bool hasFocusedLine = this.HasFocusedLine();
            this.btnDelete.Enabled = hasFocusedLine;
            this.btnMoveUp.Enabled = hasFocusedLine && (null != this.lstTextBy.FocusedNode.PrevNode);
            this.btnMoveDown.Enabled = hasFocusedLine && (null != this.lstTextBy.FocusedNode.NextNode);
        }

        private bool HasFocusedLine()
        {
            return null != this.lstTextBy.FocusedNode;
        }

        /// <summary>
        /// The number column shows each row's 1-based position. The last row is the blank one and
        /// gets no number: with 3 nodes, next is 1, 2 and 3, and 3 is not below 3.
        /// </summary>
        private void lstTextBy_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            if (0 == e.Column.VisibleIndex)
            {
                var list = e.Column.TreeList;
                int next = list.GetVisibleIndexByNode(e.Node) + 1;
                if (next < list.Nodes.Count)
                {
                    e.Value = Convert.ToString(next);
                }
            }
        }


        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.HasFocusedLine())
            {
                this.lstTextBy.Nodes.Remove(this.lstTextBy.FocusedNode);

                this.MakeFocusedLineVisible();
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://help.example/metaserver/help/extract/120-440");
        }

        /// <summary>
        /// Rows whose TextSettings location is anything other than Anywhere are shaded light green,
        /// as the Replace tooltip says. A row without settings stays transparent.
        /// </summary>
        private void lstTextBy_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            TextSettings settings = e.Node.Tag as TextSettings;
            e.Appearance.BackColor = (null == settings || TextSettings.TextLocation.Anywhere == settings.Location) ? Color.Transparent : Color.LightGreen;
        }
    }
}

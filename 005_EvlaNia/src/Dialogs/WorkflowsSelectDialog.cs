/*
 * Shows a modal dialog for choosing either all workflows or a checked subset of the workflows a
 * server lists, and writes the choice into the SelectedWorkflows object passed in. The constructor
 * fetches the workflow headers, fills the checkbox list, then shows the incoming settings through
 * Display. Save does the reverse, reading the radio group and the checked nodes. Choosing the
 * subset option reveals a search box; ApplyFilter then hides nodes that don't match and stores
 * match ranges in node tags, which the custom draw handler uses for highlighting. OK validates
 * against a DeepCopy before saving into the caller's object.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik;
using RaltaVik.Extensions;
using EvlaNia.Controls;
using EvlaNia.Properties;
using EvlaNia.WorkflowService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Dialogs
{
    public partial class WorkflowsSelectDialog : XtraForm
    {
        readonly AppSettings m_AppSettings;
        readonly SelectedWorkflows m_Settings;
        readonly bool m_ReadOnly;
        readonly ButtonEdit txtSearch;
        /// <summary>
        /// The list's designed top, restored when the search box is hidden.
        /// </summary>
        readonly int m_ListTop;

        /// <summary>
        /// radSelect index 0 means all workflows and index 1 means the checked subset. A node whose
        /// id is missing from WorkflowIds is unchecked, so pasted settings replace every existing
        /// check.
        /// </summary>
        void Display(SelectedWorkflows settings)
        {
            radSelect.SelectedIndex = settings.All ? 0 : 1;
            foreach (TreeListNode node in lstWorkflows.Nodes)
            {
                node.Checked = settings.WorkflowIds.Contains(((DisplayWorkflow)node[colWorkflow]).WorkflowId);
            }
        }

        /// <summary>
        /// Iterates all top-level nodes regardless of Visible, so checked nodes hidden by the
        /// filter are still saved. Ids are collected even when All is true.
        /// </summary>
        void Save(SelectedWorkflows settings)
        {
            settings.All = radSelect.SelectedIndex == 0;
            List<Guid> ids = new List<Guid>();
            foreach (TreeListNode node in lstWorkflows.Nodes)
            {
                if (node.Checked)
                {
                    ids.Add(((DisplayWorkflow)node[colWorkflow]).WorkflowId);
                }
            }
            settings.WorkflowIds = ids.ToArray();
        }

        public WorkflowsSelectDialog(AppSettings appSettings, string serverUrl, SelectedWorkflows settings, bool readOnly)
        {
            InitializeComponent(); Opacity = 0.0;
            m_AppSettings = appSettings;
            m_Settings = settings;
            m_ReadOnly = readOnly;
            m_ListTop = lstWorkflows.Top;

            // The search box is laid over the top of the list and stays hidden until subset mode,
            // when chkAll_SelectedIndexChanged moves the list down below it.
            txtSearch = new ButtonEdit() { Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, Bounds = new Rectangle(lstWorkflows.Left, lstWorkflows.Top, lstWorkflows.Width, 20), TabIndex = lstWorkflows.TabIndex, Visible = false };
            SearchBox.Configure(txtSearch);
            txtSearch.EditValueChanged += new EventHandler(txtSearch_EditValueChanged);
            this.Controls.Add(txtSearch);
            txtSearch.BringToFront();

            // In read-only mode the settings menu and select buttons are hidden, AcceptButton
            // becomes Cancel, and lstWorkflows_BeforeCheckNode blocks check changes.
            if (readOnly)
            {
                foreach (SimpleButton button in new SimpleButton[] { btnSettings, btnSelectWorkflows, btnDeselectWorkflows })
                {
                    button.Enabled = button.Visible = false;
                }
                this.AcceptButton = btnCancel;
                radSelect.Enabled = btnOK.Enabled = false;
                btnOK.Visible = false;
            }
            try
            {
                // ToList runs every header request before any node is appended, so a failing
                // request leaves the list empty and the dialog opens after the message.
                foreach (RemoteWorkflow workflow in (from workflowId in MetaServer.Server.ListWorkflowIds(serverUrl) select MetaServer.Server.WorkflowHeader(serverUrl, workflowId))
                                                    .ToList())
                {
                    lstWorkflows.AppendNode(new object[] { new DisplayWorkflow(workflow) }, -1);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
            Display(m_Settings);
            // Called explicitly so that the list's enabled state and the search box match the
            // displayed mode.
            chkAll_SelectedIndexChanged(radSelect, EventArgs.Empty);
        }

        private void chkAll_SelectedIndexChanged(object sender, EventArgs e)
        {
            // txtSearch is null if this fires before the constructor creates it. Index 1 enables
            // the list; index 0 disables it.
            bool search = radSelect.SelectedIndex == 1;
            lstWorkflows.Enabled = search;
            if (txtSearch != null && txtSearch.Visible != search)
            {
                // Example: list top 40 and search box bottom 60 give a new top of 66, so the
                // height shrinks by 26. Hiding the box restores top 40 and grows the height by 26.
                int top = search ? (txtSearch.Bottom + 6) : m_ListTop;
                lstWorkflows.Height += (lstWorkflows.Top - top);
                lstWorkflows.Top = top;
                txtSearch.Visible = search;
                if (!search)
                {
                    // Clearing the text raises EditValueChanged, so ApplyFilter runs again with an
                    // empty pattern.
                    txtSearch.EditValue = null;
                }
            }
        }

        private void txtSearch_EditValueChanged(object sender, EventArgs e)
        {
            ApplyFilter();
        }

        private void ApplyFilter()
        {
            string pattern = SearchBox.Pattern(txtSearch);
            // Visibility always follows match.IsMatch, but a highlight range goes into Tag only
            // for a non-blank pattern, so highlights are drawn only while searching.
            bool search = !string.IsNullOrWhiteSpace(pattern);
            lstWorkflows.BeginUpdate();
            try
            {
                foreach (TreeListNode node in lstWorkflows.Nodes)
                {
                    DisplayWorkflow sys = node[colWorkflow] as DisplayWorkflow;
                    FuzzySearch.Match<DisplayWorkflow> match = FuzzySearch.Evaluate<DisplayWorkflow>(sys, sys?.Name, pattern);
                    node.Visible = match.IsMatch;
                    node.Tag = search && match.IsMatch ? new int[] { match.Position, match.Length} : null;
                }
            }
            finally
            {
                lstWorkflows.EndUpdate();
            }

            // A hidden focused node loses focus to the first visible node, or to null when nothing
            // matches. Null focus stops Return or Down from moving into the list.
            if (lstWorkflows.FocusedNode == null || !lstWorkflows.FocusedNode.Visible)
            {
                lstWorkflows.FocusedNode = lstWorkflows.Nodes.FirstOrDefault(node => node.Visible);
            }
        }

        private void lstWorkflows_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            if (colWorkflow == e.Column)
            {
                // Tag holds {position, length} set by ApplyFilter.
                int[] range = e.Node.Tag as int[];
                if (range != null)
                {
                    SearchBox.DrawNodeCell(e, range[0], range[1]);
                }
            }
        }

        /// <summary>
        /// While the search box has focus, Escape clears a non-empty search instead of cancelling,
        /// and Return or Down moves into the list instead of reaching the dialog's buttons.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (txtSearch.ContainsFocus)
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        if (!string.IsNullOrEmpty(SearchBox.Pattern(txtSearch)))
                        {
                            txtSearch.EditValue = null;
                            return true;
                        }
                        break;

                    case Keys.Return:
                    case Keys.Down:
                        if (lstWorkflows.FocusedNode != null)
                        {
                            lstWorkflows.Focus();
                            return true;
                        }
                        break;
                }
            }
            return base.ProcessDialogKey(keyData);
        }

        private void WorkflowsSelectDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, -1, 750, true);
        }

        /// <summary>
        /// Only visible nodes change here and in btnSelectWorkflows_Click, so an active filter
        /// limits both buttons to the current matches.
        /// </summary>
        private void btnDeselectWorkflows_Click(object sender, EventArgs e)
        {
            foreach (TreeListNode node in lstWorkflows.Nodes)
            {
                if (node.Visible)
                {
                    node.Checked = false;
                }
            }
        }

        private void btnSelectWorkflows_Click(object sender, EventArgs e)
        {
            foreach (TreeListNode node in lstWorkflows.Nodes)
            {
                if (node.Visible)
                {
                    node.Checked = true;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Reset first so that a validation error keeps the dialog open. OK is set only after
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
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        private void CheckSettings()
        {
            // Saves into a DeepCopy, so the caller's settings stay untouched when the check fails.
            // btnOK_Click shows the thrown message.
            SelectedWorkflows temp = m_Settings.DeepCopy();
            Save(temp);
            if (!temp.All && temp.WorkflowIds.Length == 0)
            {
                lstWorkflows.Focus();
                throw new Exception(Resources.Error_NoWorkflowSelected);
            }
        }

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is enabled only when FromClipboard returns a SelectedWorkflows.
            mnuPaste.Enabled = ClipBoard.FromClipboard<SelectedWorkflows>() != null;
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectedWorkflows temp = m_Settings.DeepCopy();
            try
            {
                Save(temp);
                ClipBoard.ToClipboard(temp);
            }
            catch
            {
                XtraMessageBox.Show(this, Resources.Error_UnableToCopyToClipboard, Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectedWorkflows settings = ClipBoard.FromClipboard<SelectedWorkflows>();
            if (settings != null)
            {
                // Changes only what is shown. m_Settings is written later, by OK.
                Display(settings);
            }
        }

        private void lstWorkflows_BeforeCheckNode(object sender, DevExpress.XtraTreeList.CheckNodeEventArgs e)
        {
            e.CanCheck = !m_ReadOnly;
        }
    }
}

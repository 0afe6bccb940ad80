/*
 * Modal editor for TaskRestartActionsSettings, showing a checkable list of restartable actions and
 * a garbage-collection box. The constructor fills the list and shows the passed settings, and
 * Display and Save map between a settings object and the controls. OK validates a deep copy first
 * and only then saves into the passed instance. Copy and Paste move settings through the clipboard
 * without touching that instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaltaVik.Extensions;
using ObleVio = RaltaVik;
using EvlaNia.Actions;

namespace EvlaNia.Tasks.RestartActions
{
    public partial class TaskRestartActionsSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        private readonly ObleVio.AppSettings m_AppSettings;
        private readonly TaskRestartActionsSettings m_Settings;

        /// <summary>
        /// Checks each node whose ActionId is in settings.ActionIds; stored IDs that have no
        /// matching node are simply not shown.
        /// </summary>
        private void Display(TaskRestartActionsSettings settings)
        {
            chkGarbageCollection.Checked = settings.GarbageCollection;
            foreach (TreeListNode node in lstActions.Nodes)
            {
                node.Checked = settings.ActionIds.Contains(((DisplayAction)node[colAction]).ActionId);
            }
        }

        /// <summary>
        /// Rebuilds ActionIds from the checked nodes in list order, so IDs that had no node are
        /// dropped on save.
        /// </summary>
        private void Save(TaskRestartActionsSettings settings)
        {
            settings.GarbageCollection = chkGarbageCollection.Checked;
            List<Guid> actionIds = new List<Guid>();
            foreach (TreeListNode node in lstActions.Nodes)
            {
                if (node.Checked)
                {
                    actionIds.Add(((DisplayAction)node[colAction]).ActionId);
                }
            }
            settings.ActionIds = actionIds.ToArray();
        }

        public TaskRestartActionsSetupDialog(ObleVio.AppSettings appSettings, TaskRestartActionsSettings settings, string actionNumber)
        {
            InitializeComponent();
            Opacity = 0;

            Text = $"{actionNumber} {settings.Label} - Setup";

            m_AppSettings = appSettings;
            m_Settings = settings;

            try
            {
                // Each node carries a DisplayAction whose Name is what colAction shows. If
                // enumerating throws, the message is shown and the nodes appended so far stay in
                // the list.
                foreach (IActionSettings actionSettings in WorkflowDefinition.RestartableActions)
                {
                    lstActions.AppendNode(new object[] { new DisplayAction { ActionId = actionSettings.TypeId, Name = actionSettings.Label } }, -1);
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, Text);
            }

            // Runs after the try block, so the stored settings are displayed even when loading the
            // list failed.
            Display(m_Settings);
        }

        private void TaskRestartActionsSetupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(this.Name), ObleVio.Extensions.XtraFormExtension.ResizeMode.WidthAndHeight, -1, 750, true);
        }

        private void btnDeselectActions_Click(object sender, EventArgs e)
        {
            chkGarbageCollection.Checked = false;
            foreach (TreeListNode node in lstActions.Nodes)
            {
                node.Checked = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Reset first so that a failure in CheckSettings or Save leaves the dialog open;
            // setting OK afterwards closes it.
            DialogResult = DialogResult.None;
            try
            {
                CheckSettings();
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        private void CheckSettings()
        {
            // Validation saves into a copy, so m_Settings stays unchanged when the check fails.
            // Rule: garbage collection or at least one action must be selected.
            TaskRestartActionsSettings newSettings = m_Settings.DeepCopy();
            Save(newSettings);
            if (!newSettings.GarbageCollection && newSettings.ActionIds.Length == 0)
            {
                lstActions.Focus();
                throw new Exception(EvlaNia.Properties.Resources.Error_NoActionSelected);
            }
        }

        private void popupMenuSettings_BeforePopup(object sender, CancelEventArgs e)
        {
            // Paste is enabled only when the clipboard yields settings of this type.
            mnuPaste.Enabled = ObleVio.Extensions.ClipBoard.FromClipboard<TaskRestartActionsSettings>() != null;
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Copies the current state of the controls, not the last saved one, and does not
            // modify m_Settings.
            TaskRestartActionsSettings od = m_Settings.DeepCopy();
            try
            {
                Save(od);
                ObleVio.Extensions.ClipBoard.ToClipboard(od);
            }
            catch
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, EvlaNia.Properties.Resources.Error_UnableToCopyToClipboard, Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Pasted settings only update the controls; m_Settings changes only when OK is
            // pressed.
            TaskRestartActionsSettings od = ObleVio.Extensions.ClipBoard.FromClipboard<TaskRestartActionsSettings>();
            if (od != null)
            {
                Display(od);
            }
        }
    }
}

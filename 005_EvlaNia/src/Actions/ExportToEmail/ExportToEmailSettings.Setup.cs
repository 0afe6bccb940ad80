/*
 * Opens a modal setup dialog for this email export action over the given parent control and
 * reports whether the user confirmed it.
 */
using RaltaVik;
using System;

namespace EvlaNia.Actions.ExportToEmail
{
    public partial class ExportToEmailSettings
    {
        #region Methods

        public bool Setup(AppSettings appSettings, System.Windows.Forms.Control parent, string actionNumber,
            EvlaNia.MetaServer.ServerInfo serverInfo, string[] groupNames, Guid workflowId,
            string workflowName, string[] passwords, int fitTypes, string pageSize,
            int jpegQuality, Fields fields, bool trace)
        {
            using (ExportToEmailSetupDialog dialog = new ExportToEmailSetupDialog(appSettings, false, this, actionNumber,
                serverInfo, workflowId, fields.AllFields, trace))
            {
                // True only when the dialog returns DialogResult.OK; cancelling or closing gives
                // false, and the using block disposes the dialog either way.
                return System.Windows.Forms.DialogResult.OK == dialog.ShowDialog(parent);
            }
        }

        #endregion
    }
}

/*
 * Lets the user choose which of three system columns to show. The constructor copies the caller's
 * flags into the check boxes, and the caller reads the Col properties once the dialog closes. On
 * Load, the window settings stored under this form's Name go to AllowResize.
 */
using DevExpress.XtraEditors;

using RaltaVik;
using RaltaVik.Extensions;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaNia.Dialogs
{
    /// <summary>
    /// Dialog for choosing which system columns are shown.
    /// </summary>
    public class DocumentOpenSystemColumnsDialog : XtraForm
    {
        private readonly AppSettings m_AppSettings;
        private IContainer components;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private LabelControl lblItems;
        private CheckEdit chkWorkflow;
        private CheckEdit chkDateCreated;
        private CheckEdit chkReservedBy;

        /// <summary>
        /// These read the check boxes directly, so they return whatever the user left ticked even
        /// after Cancel. Callers must check DialogResult before using them.
        /// </summary>
        public bool ColWorkflow
        {
            get { return chkWorkflow.Checked; }
        }

        public bool ColDateCreated
        {
            get { return chkDateCreated.Checked; }
        }

        public bool ColReservedBy
        {
            get { return chkReservedBy.Checked; }
        }

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public DocumentOpenSystemColumnsDialog(AppSettings appSettings, bool workflow, bool dateCreated, bool reservedBy)
        {
            // ReSharper disable once VirtualMemberCallInConstructor
            InitializeComponent();

            // ReSharper disable once VirtualMemberCallInConstructor
            Opacity = 0;

            m_AppSettings = appSettings;

            // Column settings
            chkWorkflow.Checked = workflow;
            chkDateCreated.Checked = dateCreated;
            chkReservedBy.Checked = reservedBy;
        }
        #endregion

        private void DocumentOpenSystemColumnsDialog_Load(object sender, EventArgs e)
        {
            // Name was set to "DocumentOpenSystemColumnsDialog" in InitializeComponent, and that
            // value is the key for the settings lookup.
            this.AllowResize(m_AppSettings.WindowSettings(Name));
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // dispose runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btnCancel = new SimpleButton();
            btnOK = new SimpleButton();
            lblItems = new LabelControl();
            chkWorkflow = new CheckEdit();
            chkDateCreated = new CheckEdit();
            chkReservedBy = new CheckEdit();
            ((ISupportInitialize)chkWorkflow.Properties).BeginInit();
            ((ISupportInitialize)chkDateCreated.Properties).BeginInit();
            ((ISupportInitialize)chkReservedBy.Properties).BeginInit();
            SuspendLayout();
            //
            // btnCancel
            //
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(101, 119);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "Cancel";
            //
            // btnOK
            //
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(12, 119);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 4;
            btnOK.Text = "OK";
            //
            // lblItems
            //
            lblItems.AutoSizeMode = LabelAutoSizeMode.None;
            lblItems.Location = new Point(12, 12);
            lblItems.Name = "lblItems";
            lblItems.Size = new Size(155, 13);
            lblItems.TabIndex = 0;
            lblItems.Text = "Show system columns:";
            //
            // chkWorkflow
            //
            chkWorkflow.Location = new Point(50, 35);
            chkWorkflow.Name = "chkWorkflow";
            chkWorkflow.Properties.Caption = "Workflow";
            chkWorkflow.Size = new Size(99, 19);
            chkWorkflow.TabIndex = 1;
            //
            // chkDateCreated
            //
            chkDateCreated.Location = new Point(50, 60);
            chkDateCreated.Name = "chkDateCreated";
            chkDateCreated.Properties.Caption = "Date created";
            chkDateCreated.Size = new Size(99, 19);
            chkDateCreated.TabIndex = 2;
            //
            // chkReservedBy
            //
            chkReservedBy.Location = new Point(50, 85);
            chkReservedBy.Name = "chkReservedBy";
            chkReservedBy.Properties.Caption = "Reserved by";
            chkReservedBy.Size = new Size(99, 19);
            chkReservedBy.TabIndex = 3;
            //
            // DocumentOpenSystemColumnsDialog
            //
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(188, 154);
            Controls.Add(chkReservedBy);
            Controls.Add(chkDateCreated);
            Controls.Add(chkWorkflow);
            Controls.Add(lblItems);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DocumentOpenSystemColumnsDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "System Columns";
            Load += DocumentOpenSystemColumnsDialog_Load;
            ((ISupportInitialize)chkWorkflow.Properties).EndInit();
            ((ISupportInitialize)chkDateCreated.Properties).EndInit();
            ((ISupportInitialize)chkReservedBy.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}

/*
 * Asks the user for a page number between 1 and a given page count with a spin editor, and returns
 * it through PageNumber. The constructor raises the designer's 1..1 range to 1..pageCount, sizes
 * the input mask to the count's digit length, and puts the count into the label's format text.
 * Load then applies stored window settings with resizing disabled. OK and Cancel close the dialog
 * through their preset DialogResult values.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RaltaVik;
using RaltaVik.Extensions;
using System;
using System.Windows.Forms;

namespace EvlaNia.Dialogs
{
    public class PageGoToDialog : XtraForm
    {
        #region Fields

        private readonly AppSettings m_AppSettings;

        private System.ComponentModel.IContainer components;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private LabelControl lblPageNumber;
        private SpinEdit txtPageNumber;

        #endregion

        #region Properties

        public int PageNumber
        {
            // The editor holds a decimal, so Convert.ToInt32 rounds it to an int.
            get { return Convert.ToInt32(txtPageNumber.Value); }
            set { txtPageNumber.Value = value; }
        }

        #endregion

        #region Constructors
        public PageGoToDialog(AppSettings appSettings, int pageCount)
        {
            InitializeComponent();
            Opacity = 0.0;

            m_AppSettings = appSettings;

            // MinValue stays 1 from the designer, so a count of zero gives a maximum below the
            // minimum, and the value is then left unset.
            txtPageNumber.Properties.MaxValue = pageCount;
            if (0 < pageCount)
            {
                txtPageNumber.Value = 1;
            }
            // The mask gets one digit slot per digit of the count. For example, 250 gives "###",
            // so at most three digits can be typed. A count with more than nine digits makes
            // Substring throw.
            txtPageNumber.Properties.Mask.EditMask = "#########".Substring(0, Convert.ToString(pageCount).Length);
            lblPageNumber.Text = string.Format(lblPageNumber.Text, pageCount);
        }

        #endregion

        #region Methods

        private void PageGoToDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None);
        }

        #endregion

        #region Designer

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageGoToDialog));
            btnCancel = new SimpleButton();
            btnOK = new SimpleButton();
            lblPageNumber = new LabelControl();
            txtPageNumber = new SpinEdit();
            ((System.ComponentModel.ISupportInitialize)txtPageNumber.Properties).BeginInit();
            SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            // 
            // btnOK
            // 
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Name = "btnOK";
            // 
            // lblPageNumber
            // 
            resources.ApplyResources(lblPageNumber, "lblPageNumber");
            lblPageNumber.Name = "lblPageNumber";
            // 
            // txtPageNumber
            // 
            resources.ApplyResources(txtPageNumber, "txtPageNumber");
            txtPageNumber.Name = "txtPageNumber";
            txtPageNumber.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("txtPageNumber.Properties.Buttons"))});
            txtPageNumber.Properties.Mask.EditMask = resources.GetString("txtPageNumber.Properties.Mask.EditMask");
            txtPageNumber.Properties.MaxValue = new decimal(new int[] { 1, 0, 0, 0 });
            txtPageNumber.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // PageGoToDialog
            // 
            AcceptButton = btnOK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            Controls.Add(txtPageNumber);
            Controls.Add(lblPageNumber);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PageGoToDialog";
            ShowInTaskbar = false;
            Load += new EventHandler(PageGoToDialog_Load);
            ((System.ComponentModel.ISupportInitialize)txtPageNumber.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}

/*
 * Modal setup form for TextTypeVatZa. The constructor shows the instance's Format in a three-item
 * radio group, and OK writes the selected index back into that same instance; Cancel closes
 * without touching it. The item order (10 digits, "ZA" + 10 digits, Both) matches Format values 0,
 * 1 and 2.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using RaltaVik.Extensions;

namespace EvlaNia.TextType.Format
{
    public class TextTypeVatZaSetupDialog : XtraForm
    {
        #region Fields

        private readonly RaltaVik.AppSettings m_AppSettings;
        private readonly TextTypeVatZa m_Settings;

        #endregion

        #region Controls

        private IContainer components;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private LabelControl lblFormat;
        private RadioGroup lstFormat;

        #endregion

        #region Display

        private void Display(TextTypeVatZa settings)
        {
            lstFormat.SelectedIndex = settings.Format;
        }

        #endregion

        #region Save

        private void Save(TextTypeVatZa settings)
        {
            settings.Format = lstFormat.SelectedIndex;
        }

        #endregion

        #region Constructor, Destructor

        public TextTypeVatZaSetupDialog(RaltaVik.AppSettings appSettings, TextTypeVatZa settings)
        {
            InitializeComponent();

            // The form is created fully transparent. The Load handler then applies the stored
            // window settings for this form's Name through AllowResize.
            Opacity = 0;
            m_AppSettings = appSettings;
            m_Settings = settings;

            Display(m_Settings);
        }

        #endregion

        #region Events

        private void TextTypeVatZaSetupDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None, -1, -1, true);
        }

        /// <summary>
        /// Saving before setting DialogResult means the caller sees OK only after Format has been
        /// updated.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Save(m_Settings);
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btnCancel = new SimpleButton();
            btnOK = new SimpleButton();
            lblFormat = new LabelControl();
            lstFormat = new RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(lstFormat.Properties)).BeginInit();
            SuspendLayout();
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(147, 98);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOK.Location = new System.Drawing.Point(58, 98);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 2;
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            lblFormat.Location = new System.Drawing.Point(12, 15);
            lblFormat.Name = "lblFormat";
            lblFormat.Size = new System.Drawing.Size(38, 13);
            lblFormat.TabIndex = 0;
            lblFormat.Text = "Format:";
            lstFormat.Location = new System.Drawing.Point(70, 5);
            lstFormat.Name = "lstFormat";
            lstFormat.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            lstFormat.Properties.Appearance.Options.UseBackColor = true;
            lstFormat.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            lstFormat.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "10 digits"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "\"ZA\" + 10 digits"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Both")});
            lstFormat.Size = new System.Drawing.Size(152, 86);
            lstFormat.TabIndex = 1;
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(234, 133);
            Controls.Add(lstFormat);
            Controls.Add(lblFormat);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TextTypeVatZaSetupDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "South African VAT - Setup";
            Load += new EventHandler(TextTypeVatZaSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(lstFormat.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

/*
 * Edits a TextTypeMask settings object in a modal form. The constructor loads the object's values
 * into the controls, and OK validates both masks against their minimum lengths before writing the
 * controls back into that same object. Both mask editors share one EvaluateMaskText evaluator,
 * which is evaluated once against a preview document. Their third buttons open a custom character
 * mask dialog on working copies held by this form. The settings object is written only in Save,
 * which runs only after validation passes on OK.
 */
using System;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Extensions;
using RaltaVik.Database;
using EvlaNia.Evaluate.Masks;
using EvlaNia.Actions;

namespace EvlaNia.TextType.Format
{
    public partial class TextTypeMaskSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        // ******
        // Constructor / Destructors
        // ******

        public TextTypeMaskSetupDialog(AppSettings appSettings, TextTypeMask settings, MetaServer.ServerInfo serverInfo, Field[] fields)
        {
            InitializeComponent();

            Opacity = 0;

            m_AppSettings = appSettings;
            m_Settings = settings;
            m_SetupStart = DateTime.Now;
            m_Fields = fields;

            // One evaluator instance serves both editors; it is evaluated with a preview document
            // built from the given fields and a time ten minutes before the dialog was opened.
            txtAcceptMask.Evaluator = txtRejectMask.Evaluator = new EvaluateMaskText();
            (txtAcceptMask.Evaluator as EvaluateMaskText).Evaluate(serverInfo, Document.WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields));

            // The third button on each mask editor opens the custom character mask dialog for that
            // mask.
            txtAcceptMask.Button3_Click += new EventHandler(btnAcceptMaskSetup_Click);
            txtRejectMask.Button3_Click += new EventHandler(btnRejectMaskSetup_Click);

            Display(m_Settings);
        }

        // ******
        // Events
        // ******

        private void TextTypeMaskSetupDialog_Load(object sender, EventArgs e)
        {
            // Restores the window geometry stored under the form's Name and lets the user resize
            // it in width and height.
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthAndHeight, -1, 750);
        }

        private void btnAcceptMaskSetup_Click(object sender, EventArgs e)
        {
            // The dialog receives this form's working copy rather than the settings' own mask, and
            // its result is not checked.
            using (var dialog = new Dialogs.CustomCharacterMaskSetupDialog(m_AppSettings, m_AcceptCustomCharacterMask))
            {
                dialog.ShowDialog();
            }
        }

        private void btnRejectMaskSetup_Click(object sender, EventArgs e)
        {
            using (var dialog = new Dialogs.CustomCharacterMaskSetupDialog(m_AppSettings, m_RejectCustomCharacterMask))
            {
                dialog.ShowDialog();
            }
        }

        private void chkAcceptFromDB_CheckedChanged(object sender, EventArgs e)
        {
            // The database setup button is usable only while words are taken from a database.
            btnDbSetup.Enabled = chkAcceptFromDb.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Resetting to None keeps the form open if checking or saving throws; only a full
            // success sets OK and closes it.
            DialogResult = DialogResult.None;

            try
            {
                CheckSettings();

                Save(m_Settings);

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The message from CheckSettings is shown and the form stays open, with focus left
                // on the control that failed.
                DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        private void CheckSettings()
        {
            // Each row pairs a mask editor with its minimum-length spin box and the name used in
            // error messages.
            object[][] values = new object[][]
            {
                new object[]{txtAcceptMask, txtAcceptLength, "Accept"},
                new object[]{txtRejectMask, txtRejectLength, "Reject"}            
            };

            foreach (var value in values)
            {
                Controls.Formula mask = (Controls.Formula)value[0];

                int maskLength;

                try
                {
                    // Any exception while measuring the mask is reported as an invalid mask, after
                    // the editor is focused.
                    maskLength = new EvaluateMaskText(mask.Value).Length(null);
                }
                catch
                {
                    mask.Focus();

                    throw new Exception(string.Format("Invalid {0} Mask.", value[2]));
                }

                // Length limits apply only to masks without the IxVA tag and with a positive
                // length. For a mask of length 5, a minimum of 0 or 6 is rejected, while 1 to 5
                // passes.
                bool hasVarLenTag = Evaluate.EvaluateText.ContainsTag(mask.Value, "IxVA");
                if (!hasVarLenTag && maskLength > 0)
                {
                    var lengthValue = (DevExpress.XtraEditors.SpinEdit)value[1];

                    if (decimal.Zero >= lengthValue.Value)
                    {
                        lengthValue.Focus();
                        throw new Exception(string.Format("The {0} minimum length must be at least 1.", value[2]));
                    }

                    if (maskLength < lengthValue.Value)
                    {
                        lengthValue.Focus();
                        throw new Exception(string.Format("The {0} minimum length may not exceed the mask length: {1}.", value[2], maskLength));
                    }
                }
            }
        }

        private void txtAcceptMask_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The length box is disabled when the mask carries the IxVA tag; if ContainsTag
                // throws, Enabled keeps its previous state.
                txtAcceptLength.Enabled = !Evaluate.EvaluateText.ContainsTag(txtAcceptMask.Value, "IxVA");
            }
            catch
            {
                // Do nothing
            }
        }

        private void txtRejectMask_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                txtRejectLength.Enabled = !Evaluate.EvaluateText.ContainsTag(txtRejectMask.Value, "IxVA");
            }
            catch
            {
                // Do nothing
            }
        }

        // ******
        // Private methods
        // ******

        #region Display / Save

        private void Display(TextTypeMask settings)
        {
            chkWholeWord.Checked = settings.WholeWord;
            chkCaseSensitive.Checked = settings.CaseSensitive;

            txtAcceptMask.Value = settings.AcceptMask;

            // Deep copies keep edits made in the sub-dialogs away from the settings object until
            // Save assigns them back.
            m_AcceptCustomCharacterMask = settings.AcceptCustomCharacterMask.DeepCopy();
            txtAcceptLength.Value = settings.AcceptLength;

            txtRejectMask.Value = settings.RejectMask;

            m_RejectCustomCharacterMask = settings.RejectCustomCharacterMask.DeepCopy();
            txtRejectLength.Value = settings.RejectLength;

            lstAcceptWords.Value = settings.AcceptWords;
            lstRejectWords.Value = settings.RejectWords;

            chkAcceptFromDb.Checked = settings.AcceptFromDatabase;

            m_AcceptDatabase = settings.AcceptDatabase.DeepCopy();

            m_ValidationTooltip = settings.ValidationTooltip;
        }

        private void Save(TextTypeMask settings)
        {
            settings.WholeWord = chkWholeWord.Checked;
            settings.CaseSensitive = chkCaseSensitive.Checked;

            settings.AcceptMask = txtAcceptMask.Value;
            settings.AcceptCustomCharacterMask = m_AcceptCustomCharacterMask;
            // The decimal is cast to int. The designer limits the spin box to a maximum of 999
            // with an integer edit mask.
            settings.AcceptLength = (int)txtAcceptLength.Value;

            settings.RejectMask = txtRejectMask.Value;
            settings.RejectCustomCharacterMask = m_RejectCustomCharacterMask;
            settings.RejectLength = (int)txtRejectLength.Value;

            settings.AcceptWords = lstAcceptWords.Value;
            settings.RejectWords = lstRejectWords.Value;

            settings.AcceptFromDatabase = chkAcceptFromDb.Checked;
            settings.AcceptDatabase = m_AcceptDatabase;

            settings.ValidationTooltip = m_ValidationTooltip;
        }

        #endregion

        // ******
        // Attributes
        // ******

        private readonly AppSettings m_AppSettings;
        private readonly TextTypeMask m_Settings;
        private readonly DateTime m_SetupStart;
        private readonly Field[] m_Fields;
        private CustomCharacterMask m_AcceptCustomCharacterMask;
        private CustomCharacterMask m_RejectCustomCharacterMask;
        private DatabaseSettings m_AcceptDatabase;
        /// <summary>
        /// No control edits this value; it is carried from Display to Save so it is written back
        /// unchanged.
        /// </summary>
        private string m_ValidationTooltip; // Hold on to it, just in case
    }
}

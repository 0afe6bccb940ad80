/*
 * Modal form that edits a TextTypeMask. The constructor copies the settings into controls and
 * member fields. The user then edits the accept mask, its custom character mask, the minimum
 * length and the error message. OK checks the mask before writing every value back. Settings with
 * no control here, such as reject masks, word lists and the accept database, pass through member
 * fields unchanged. Nothing is written to the passed settings unless OK succeeds; Cancel just
 * closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Extensions;
using DevExpress.XtraEditors;
using EvlaNia.Actions;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Masks;
using EvlaNia.MetaServer;
namespace EvlaNia.TextType.Format
{
    public class TextTypeMaskValidateSetupDialog : XtraForm
    {
        #region Data Members
        private readonly AppSettings m_AppSettings;
        private readonly TextTypeMask m_Settings;
        private readonly DateTime m_SetupStart;
        private readonly Field[] m_Fields;
        private bool m_WholeWord;
        private bool m_CaseSensitive;
        /// <summary>
        /// Working copy edited by the custom character mask dialog; it replaces the settings' mask
        /// only in Save.
        /// </summary>
        private CustomCharacterMask m_AcceptCustomCharacterMask;
        private string[] m_RejectMask;
        private CustomCharacterMask m_RejectCustomCharacterMask;
        private int m_RejectLength;
        private string[] m_AcceptWords;
        private string[] m_RejectWords;
        private bool m_AcceptFromDb;
        private RaltaVik.Database.DatabaseSettings m_AcceptDatabase;
        #endregion
        #region Data Handlers
        private void Display(TextTypeMask settings)
        {
            m_WholeWord = settings.WholeWord;
            m_CaseSensitive = settings.CaseSensitive;
            txtAcceptMask.Value = settings.AcceptMask;
            // Deep copies let the sub-dialog change these objects without touching the caller's
            // settings until Save. The string arrays are shared rather than copied, but this form
            // never changes them.
            m_AcceptCustomCharacterMask = settings.AcceptCustomCharacterMask.DeepCopy();
            txtAcceptLength.Value = settings.AcceptLength;
            m_RejectMask = settings.RejectMask;
            m_RejectCustomCharacterMask = settings.RejectCustomCharacterMask.DeepCopy();
            m_RejectLength = settings.RejectLength;
            m_AcceptWords = settings.AcceptWords;
            m_RejectWords = settings.RejectWords;
            m_AcceptFromDb = settings.AcceptFromDatabase;
            m_AcceptDatabase = settings.AcceptDatabase.DeepCopy();
            txtValidationTooltip.Text = settings.ValidationTooltip;
        }
        private void Save(TextTypeMask settings)
        {
            settings.WholeWord = m_WholeWord;
            settings.CaseSensitive = m_CaseSensitive;
            settings.AcceptMask = txtAcceptMask.Value;
            settings.AcceptCustomCharacterMask = m_AcceptCustomCharacterMask;
            // The spin edit holds a decimal capped at 999 in the designer.
            settings.AcceptLength = (int)txtAcceptLength.Value;
            settings.RejectMask = m_RejectMask;
            settings.RejectCustomCharacterMask = m_RejectCustomCharacterMask;
            settings.RejectLength = m_RejectLength;
            settings.AcceptWords = m_AcceptWords;
            settings.RejectWords = m_RejectWords;
            settings.AcceptFromDatabase = m_AcceptFromDb;
            settings.AcceptDatabase = m_AcceptDatabase;
            settings.ValidationTooltip = txtValidationTooltip.Text; 
        }
        public TextTypeMaskValidateSetupDialog(AppSettings appSettings, TextTypeMask settings, ServerInfo serverInfo, Field[] fields)
        {
            InitializeComponent();
            this.Opacity = 0;
            m_AppSettings = appSettings;
            m_Settings = settings;
            m_SetupStart = DateTime.Now;
            m_Fields = fields;
            // The mask evaluator is given a preview document stamped ten minutes before the dialog
            // opened and built from the passed fields, and evaluates the mask against it.
            txtAcceptMask.Evaluator = new EvaluateMaskText(null);
            ((EvaluateMaskText)txtAcceptMask.Evaluator).Evaluate(serverInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), m_Fields));
            // The formula control's third button opens the custom character mask dialog on the
            // working copy held in m_AcceptCustomCharacterMask.
            txtAcceptMask.Button3_Click += btnAcceptMaskSetup_Click;
            Display(m_Settings);
        }
        private void TextTypeMaskValidateSetupDialog_Load(object sender, EventArgs e)
        {
            // Applies the window settings stored under the form's name and lets only the width be
            // resized.
            this.AllowResize(m_AppSettings.WindowSettings(this.Name), XtraFormExtension.ResizeMode.WidthOnly);
        }
        private void btnAcceptMaskSetup_Click(object sender, EventArgs e)
        {
            using (var dialog = new Dialogs.CustomCharacterMaskSetupDialog(m_AppSettings, m_AcceptCustomCharacterMask))
                dialog.ShowDialog();
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Cleared first so the form stays open if CheckSettings throws; setting OK after Save
            // is what closes it.
            DialogResult = DialogResult.None;
            try
            {
                CheckSettings();
                Save(m_Settings);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Each check failure carries its text in the exception message, shown here. Focus
                // has already been moved to the offending control.
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }
        private void CheckSettings()
        {
            // Each entry pairs a mask control with its length control. Only the accept pair
            // exists, and the third element is never read.
            foreach (var setting in new[] { new object[] { txtAcceptMask, txtAcceptLength, "" } })
            {
                var maskControl = (EvlaNia.Controls.Formula)setting[0];
                int maskLength;
                try
                {
                    // Any exception from evaluating the mask length, whatever its kind, is
                    // reported as an invalid mask.
                    maskLength = new EvaluateMaskText(maskControl.Value).Length(null);
                }
                catch
                {
                    maskControl.Focus();
                    throw new Exception("Invalid Mask.");
                }
                // Masks containing the IxVA tag skip the length checks, matching the disabled
                // length box. Example: a mask length of 5 rejects a minimum of 0 or 6 and accepts
                // 1 to 5; a mask length of 0 accepts a minimum of 0.
                if (!EvaluateText.ContainsTag(maskControl.Value, "IxVA"))
                {
                    var lengthControl = (SpinEdit)setting[1];
                    if (0 < maskLength && 0 >= lengthControl.Value)
                    {
                        lengthControl.Focus();
                        throw new Exception("The minimum length must be at least 1.");
                    }
                    if (maskLength < lengthControl.Value)
                    {
                        lengthControl.Focus();
                        throw new Exception(string.Format("The minimum length may not exceed the mask length: {0}.", maskLength));
                    }
                }
            }
        }
        private void txtAcceptMask_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Errors raised while the mask text is half edited are swallowed, leaving the
                // length box's enabled state as it was.
                txtAcceptLength.Enabled = !EvaluateText.ContainsTag(txtAcceptMask.Value, "IxVA");
            }
            catch { }
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help page with the system's default handler for the address.
            System.Diagnostics.Process.Start("https://www.dorrenia.example/metaserver/help/validate/040-080/#05-01");
        }
        #endregion
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.ToolTipController toolTipControllerPopupMenu;
        private DevExpress.XtraBars.BarManager barManagerPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem mnuCopy;
        private DevExpress.XtraBars.BarButtonItem mnuPaste;
        private TextEdit txtValidationTooltip;
        private LabelControl lblValidationTooltip;
        private SpinEdit txtAcceptLength;
        private SimpleButton btnCancel;
        private LabelControl lblAcceptLength;
        private SimpleButton btnOK;
        private EvlaNia.Controls.Formula txtAcceptMask;
        private LabelControl lblMasks;
        private SimpleButton btnHelp;

        /// <summary>
        /// Disposes the designer's component container, which owns the tooltip controller and the
        /// bar manager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: CancelButton makes Escape return DialogResult.Cancel, AcceptButton
        /// routes Enter to btnOK_Click, and the bar manager holding Copy and Paste is attached to
        /// the mask control through its Manager property.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipControllerPopupMenu = new DevExpress.Utils.ToolTipController(this.components);
            this.barManagerPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuCopy = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPaste = new DevExpress.XtraBars.BarButtonItem();
            this.txtValidationTooltip = new DevExpress.XtraEditors.TextEdit();
            this.lblValidationTooltip = new DevExpress.XtraEditors.LabelControl();
            this.txtAcceptLength = new DevExpress.XtraEditors.SpinEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblAcceptLength = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.txtAcceptMask = new EvlaNia.Controls.Formula();
            this.lblMasks = new DevExpress.XtraEditors.LabelControl();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValidationTooltip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptLength.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTipControllerPopupMenu
            // 
            this.toolTipControllerPopupMenu.AutoPopDelay = 20000;
            // 
            // barManagerPopupMenu
            // 
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlTop);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlBottom);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlLeft);
            this.barManagerPopupMenu.DockControls.Add(this.barDockControlRight);
            this.barManagerPopupMenu.Form = this;
            this.barManagerPopupMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuCopy,
            this.mnuPaste});
            this.barManagerPopupMenu.MaxItemId = 2;
            this.barManagerPopupMenu.ToolTipController = this.toolTipControllerPopupMenu;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerPopupMenu;
            this.barDockControlTop.Size = new System.Drawing.Size(584, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 133);
            this.barDockControlBottom.Manager = this.barManagerPopupMenu;
            this.barDockControlBottom.Size = new System.Drawing.Size(584, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerPopupMenu;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 133);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(584, 0);
            this.barDockControlRight.Manager = this.barManagerPopupMenu;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 133);
            // 
            // mnuCopy
            // 
            this.mnuCopy.Caption = "Copy";
            this.mnuCopy.Id = 0;
            this.mnuCopy.Name = "mnuCopy";
            // 
            // mnuPaste
            // 
            this.mnuPaste.Caption = "Paste";
            this.mnuPaste.Id = 1;
            this.mnuPaste.Name = "mnuPaste";
            // 
            // txtValidationTooltip
            // 
            this.txtValidationTooltip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValidationTooltip.Location = new System.Drawing.Point(112, 64);
            this.txtValidationTooltip.Name = "txtValidationTooltip";
            this.txtValidationTooltip.Size = new System.Drawing.Size(460, 20);
            this.txtValidationTooltip.TabIndex = 5;
            // 
            // lblValidationTooltip
            // 
            this.lblValidationTooltip.Location = new System.Drawing.Point(12, 67);
            this.lblValidationTooltip.Name = "lblValidationTooltip";
            this.lblValidationTooltip.Size = new System.Drawing.Size(73, 13);
            this.lblValidationTooltip.TabIndex = 4;
            this.lblValidationTooltip.Text = "Error message:";
            // 
            // txtAcceptLength
            // 
            this.txtAcceptLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAcceptLength.Location = new System.Drawing.Point(112, 38);
            this.txtAcceptLength.Name = "txtAcceptLength";
            this.txtAcceptLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtAcceptLength.Properties.Mask.EditMask = "##0";
            this.txtAcceptLength.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtAcceptLength.Size = new System.Drawing.Size(75, 20);
            this.txtAcceptLength.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(497, 98);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            // 
            // lblAcceptLength
            // 
            this.lblAcceptLength.Location = new System.Drawing.Point(12, 41);
            this.lblAcceptLength.Name = "lblAcceptLength";
            this.lblAcceptLength.Size = new System.Drawing.Size(77, 13);
            this.lblAcceptLength.TabIndex = 2;
            this.lblAcceptLength.Text = "Minimum length:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(408, 98);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtAcceptMask
            // 
            this.txtAcceptMask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAcceptMask.Evaluator = null;
            this.txtAcceptMask.HasSetup = true;
            this.txtAcceptMask.Location = new System.Drawing.Point(112, 12);
            this.txtAcceptMask.Manager = this.barManagerPopupMenu;
            this.txtAcceptMask.Name = "txtAcceptMask";
            this.txtAcceptMask.Preview = false;
            this.txtAcceptMask.PreviewPrefix = "";
            this.txtAcceptMask.Size = new System.Drawing.Size(460, 20);
            this.txtAcceptMask.Syntax = EvlaNia.Evaluate.EvaluateText.SyntaxType.Text;
            this.txtAcceptMask.TabIndex = 1;
            this.txtAcceptMask.Value = new string[0];
            this.txtAcceptMask.EditValueChanged += new System.EventHandler(this.txtAcceptMask_EditValueChanged);
            // 
            // lblMasks
            // 
            this.lblMasks.Location = new System.Drawing.Point(12, 15);
            this.lblMasks.Name = "lblMasks";
            this.lblMasks.Size = new System.Drawing.Size(28, 13);
            this.lblMasks.TabIndex = 0;
            this.lblMasks.Text = "Mask:";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(319, 98);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 6;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // TextTypeMaskValidateSetupDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 133);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.txtValidationTooltip);
            this.Controls.Add(this.lblValidationTooltip);
            this.Controls.Add(this.txtAcceptLength);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblAcceptLength);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtAcceptMask);
            this.Controls.Add(this.lblMasks);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TextTypeMaskValidateSetupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mask / Words - Setup";
            this.Load += new System.EventHandler(this.TextTypeMaskValidateSetupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValidationTooltip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcceptLength.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

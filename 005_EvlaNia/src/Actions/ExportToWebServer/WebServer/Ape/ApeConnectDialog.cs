/*
 * Dialog that asks for a user name and password and returns both trimmed through its properties. A
 * password passed in stays masked, and its show-password glyph is hidden unless Ctrl and Shift are
 * held while the dialog is constructed. Once the user's edit differs from that password, the glyph
 * appears. Pressing an editor button then unmasks the text until the next mouse-up. Most edits to
 * a pre-filled password clear it first.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using RaltaVik;
using RaltaVik.Extensions;
using System;
using System.Windows.Forms;

namespace EvlaNia.Actions.ExportToWebServer.WebServer.Ape
{
    public class ApeConnectDialog : XtraForm
    {
        private readonly RaltaVik.AppSettings m_AppSettings;
        /// <summary>
        /// Password passed to the constructor; set to empty once the user's edit differs from it,
        /// after which EditValueChanging makes no further changes.
        /// </summary>
        private string m_Password;
        private System.ComponentModel.IContainer components = null;
        private ComboBoxEdit txtPassword;
        private TextEdit txtUserName;
        private LabelControl lblPassword;
        private LabelControl lblUserName;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;

        public string UserName
        {
            get
            {
                return txtUserName.Text.Trim();
            }
        }

        public string Password
        {
            get
            {
                return txtPassword.Text.Trim();
            }
        }

        public ApeConnectDialog(RaltaVik.AppSettings appSettings, string userName, string password)
        {
            InitializeComponent();
            this.Opacity = 0;
            m_AppSettings = appSettings;
            txtUserName.Text = userName;
            m_Password = password;
            txtPassword.Text = password;
            RepositoryItemButtonEdit repositoryItemButtonEdit = txtPassword.Properties as RepositoryItemButtonEdit;
            // Index 1 is the show-password glyph added in InitializeComponent; it starts visible
            // only if Ctrl and Shift are both down at construction.
            repositoryItemButtonEdit.Buttons[1].Visible = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
        }

        private void ApeConnectDialog_Load(object sender, EventArgs e)
        {
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None, -1, -1, true);
        }

        private void txtPassword_Properties_MouseUp(object sender, MouseEventArgs e)
        {
            RepositoryItemTextEdit repositoryItemTextEdit = txtPassword.Properties as RepositoryItemTextEdit;
            repositoryItemTextEdit.PasswordChar = '#';
        }

        private void txtPassword_Properties_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            RepositoryItemTextEdit repositoryItemTextEdit = txtPassword.Properties as RepositoryItemTextEdit;
            // Runs for any of the editor's buttons, including the combo arrow; '\0' removes
            // masking, and the MouseUp handler sets '#' again.
            repositoryItemTextEdit.PasswordChar = '\0';
        }

        private void txtPassword_EditValueChanging(object sender, ChangingEventArgs e)
        {
            RepositoryItemButtonEdit repositoryItemButtonEdit = txtPassword.Properties as RepositoryItemButtonEdit;
            // Acts only while the glyph is hidden. Example: stored "abc" and Backspace gives "ab"
            // (length 2), which is replaced by empty; typing one character over a full selection
            // keeps that character.
            if (!repositoryItemButtonEdit.Buttons[1].Visible)
            {
                if (!string.IsNullOrEmpty(m_Password) && (string)e.OldValue == m_Password && ((string)e.NewValue).Length != 1)
                {
                    e.NewValue = string.Empty;
                }
                if (m_Password != (string)e.NewValue)
                {
                    // The glyph is made visible before Text is assigned, so any change event the
                    // assignment raises skips this block.
                    repositoryItemButtonEdit.Buttons[1].Visible = true;
                    txtPassword.Text = (string)e.NewValue;
                    m_Password = "";
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Buttons are added combo first and glyph second, so Buttons[1] elsewhere is the glyph
        /// with the "Show password" tooltip; the mask starts as '#'.
        /// </summary>
        private void InitializeComponent()
        {
            EditorButtonImageOptions editorButtonImageOptions1 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject();
            EditorButtonImageOptions editorButtonImageOptions2 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject5 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject6 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject7 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject8 = new SerializableAppearanceObject();
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            this.txtPassword = new ComboBoxEdit();
            this.txtUserName = new TextEdit();
            this.lblPassword = new LabelControl();
            this.lblUserName = new LabelControl();
            this.btnCancel = new SimpleButton();
            this.btnOK = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPassword.Location = new System.Drawing.Point(113, 38);
            this.txtPassword.Name = "txtPassword";
            editorButtonImageOptions2.Image = EvlaNia.Properties.Resources.PasswordView_14;
            toolTipItem1.Text = "Show password";
            superToolTip1.Items.Add(toolTipItem1);
            this.txtPassword.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo, "", -1, true, false, false, editorButtonImageOptions1, new KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, ToolTipAnchor.Default),
                new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new KeyShortcut(Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, superToolTip1, ToolTipAnchor.Default)});
            this.txtPassword.Properties.DropDownRows = 15;
            this.txtPassword.Properties.PasswordChar = '#';
            this.txtPassword.Properties.ButtonPressed += new ButtonPressedEventHandler(this.txtPassword_Properties_ButtonPressed);
            this.txtPassword.Properties.MouseUp += new MouseEventHandler(this.txtPassword_Properties_MouseUp);
            this.txtPassword.Size = new System.Drawing.Size(489, 20);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.EditValueChanging += new ChangingEventHandler(this.txtPassword_EditValueChanging);
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtUserName.Location = new System.Drawing.Point(113, 12);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(489, 20);
            this.txtUserName.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(12, 41);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(50, 13);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Password:";
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(12, 15);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(55, 13);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "User name:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(527, 71);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(434, 71);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "Connect";
            // 
            // ApeConnectDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(614, 106);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblUserName);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApeConnectDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Server";
            this.Load += new EventHandler(this.ApeConnectDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Edits the settings of a forward-email action in a dialog. The constructor fills the controls
 * from a ForwardEmailSettings object through Display, and Save writes the controls back into a
 * settings object. The server type list switches between the Gmail, Office 365 and plain SMTP
 * panels. CheckSettings validates by throwing an exception whose message the caller shows, and it
 * runs before both OK and Test. OK saves into the settings object passed in; the Settings menu
 * copies or pastes whole settings or only the SMTP part through the clipboard. Gmail and Office
 * sign-in get an OAuth access token and log in over SMTP, writing the confirmed address into the
 * matching user-name label.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using RaltaVik;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.ImportEmail;
using EvlaNia.Controls.CbGroupControl;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.Environment;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Values;
using EvlaNia.Gmail;
using EvlaNia.MetaServer;
using EvlaNia.Office;
using Rebex.Net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EvlaNia.Actions.ForwardEmail
{
    // WARNING DO NOT ADD MNEMONICS TO THE LABELS or OK and CANCEL Button

    public partial class ForwardEmailSetupDialog : XtraForm
    {
        /// <summary>
        /// Receives the meta server URL in the constructor.
        /// </summary>
        private readonly OfficeManager m_OfficeManager = new OfficeManager();
        /// <summary>
        /// One connector for the dialog's lifetime, so OfficeConnect reuses its login state across
        /// repeated sign-in clicks.
        /// </summary>
        private readonly OfficeConnector m_OfficeConnector = new OfficeConnector();
        private readonly AppSettings m_AppSettings;
        private readonly ForwardEmailSettings m_Settings;
        private readonly ServerInfo m_ServerInfo;
        /// <summary>
        /// Time the dialog opened; the preview document used for the subject formula is stamped ten
        /// minutes before it.
        /// </summary>
        private readonly DateTime m_SetupStart;
        /// <summary>
        /// Field list used to convert the recipient between stored tags and the labels shown in
        /// lstTo.
        /// </summary>
        private readonly Field[] m_Fields;
        private readonly GmailDataStore m_GmailDataStore;
        /// <summary>
        /// Set by Display; txtPassword_EditValueChanging compares edits against it and clears it
        /// once the field has been changed.
        /// </summary>
        private string m_Password = string.Empty;    // Cached password

        public ForwardEmailSetupDialog(AppSettings appSettings, ForwardEmailSettings settings, string actionNumber, ServerInfo serverInfo, Field[] fields, bool trace)
        {
            InitializeComponent();

            // The form starts fully transparent.
            Opacity = 0;

            Text = actionNumber + " " + settings.Label + " - Setup";

            m_AppSettings = appSettings;

            m_Settings = settings;

            m_ServerInfo = serverInfo;

            m_SetupStart = DateTime.Now;

            m_Fields = fields;

            m_GmailDataStore = new GmailDataStore(m_ServerInfo.Url);

            m_OfficeManager.MetaServerUrl = m_ServerInfo.Url;

            // The order must match the SmtpAuthentication array in btnTest_Click, since both are
            // indexed by the same SelectedIndex; the stored Authentication value is that index.
            lstAuthentication.Properties.Items.AddRange(new object[] {
                    "Auto",
                    "Plain",
                    "DigestMD5",
                    "CramMD5",
                    "Login",
                    "Ntlm",
                    "GssApi",
                    "OAuth20" });

            // Only labels are listed; Save converts the chosen label back to a field tag with
            // Field.LabelToTag.
            lstTo.Properties.Items.AddRange(fields.Select(field => field.FieldLabel).ToArray());

            // The subject formula is evaluated once against a preview document built from the
            // fields, stamped ten minutes before m_SetupStart.
            txtSubject.Evaluator = new EvaluateEmail(syntax: EvaluateText.SyntaxType.Text);

            ((EvaluateEmail)txtSubject.Evaluator).Evaluate(m_ServerInfo, WfDocument.PreviewDocument(m_SetupStart - TimeSpan.FromMinutes(10), fields));

            // Runs after the list items are filled, so the SelectedIndex assignments and the
            // TagToLabel lookup have items to match.
            Display(m_Settings);

            // Show the password field in clear text

            txtPassword.Properties.Buttons[1].Visible = KeyBoard.IsControlKeyDown() && KeyBoard.IsShiftKeyDown();
        }

        /// <summary>
        /// Loads a whole settings object into the controls; mnuPaste_ItemClick also uses it for
        /// pasted settings.
        /// </summary>
        private void Display(ForwardEmailSettings settings)
        {
            txtDescription.Text = settings.Description;

            Display(settings.SmtpServer);

            txtFrom.Text = settings.From.Trim();

            txtDisplayName.Text = settings.FromName.Trim();

            // The stored recipient is a tag; it is shown as the field label when one matches.
            lstTo.Text = Field.TagToLabel(m_Fields, settings.To.Trim());

            txtSubject.Value = settings.Subject;
        }

        /// <summary>
        /// Loads only the server part, so pasting copied SMTP settings leaves the description and
        /// header fields as they are.
        /// </summary>
        private void Display(SmtpServer settings)
        {
            // Maps the stored type to a list position: stored 0 gives index 2 (SMTP), 1 gives 0
            // (Gmail), 2 gives 1 (Office 365). Setting SelectedIndex raises
            // lstServerType_SelectedIndexChanged, which shows the matching panel.
            lstServerType.SelectedIndex = new int[] { 2, 0, 1 } [settings.ServerType];

            txtUrl.Text = settings.Url.Trim();

            lstSecurity.SelectedIndex = settings.Security;

            txtPort.Text = Convert.ToString(settings.Port);

            txtUserName.Text = settings.UserName.Trim();
            
            // The same user name goes into all three user-name controls, so switching the server
            // type still shows it.
            txtGmailUserName.Text = settings.UserName.Trim();

            txtOfficeUserName.Text = settings.UserName.Trim();

            // The loaded password is cached before it is shown, so the change handler can tell an
            // untouched password from an edited one.
            m_Password = settings.Password.Trim();

            txtPassword.Text = settings.Password.Trim();

            txtTimeout.Value = settings.TimeoutSeconds;

            lstAuthentication.SelectedIndex = settings.Authentication;

            chkCheckInternet.Checked = settings.CheckInternet;
        }

        /// <summary>
        /// Inverse of the mapping in Display: list index 0 (Gmail) gives 1, index 1 (Office 365)
        /// gives 2, index 2 (SMTP) gives 0. An index of -1 would throw.
        /// </summary>
        private int ServerType
        {
            get
            {
                return new int[] { 1, 2, 0 } [lstServerType.SelectedIndex];
            }
        }
        /// <summary>
        /// Writes the controls into the given object without validating them; an empty port makes
        /// Convert.ToInt32 throw, and callers catch it.
        /// </summary>
        private void Save(ForwardEmailSettings settings)
        {
            settings.Description = txtDescription.Text.Trim();

            settings.SmtpServer.ServerType = ServerType;

            settings.SmtpServer.Url = txtUrl.Text.Trim();
            
            settings.SmtpServer.Security = lstSecurity.SelectedIndex;
            
            settings.SmtpServer.Port = Convert.ToInt32(txtPort.Text.Trim());

            // The user name is read from the control of the selected server type, since each panel
            // keeps its own copy.
            if (1 == ServerType)
            {
                settings.SmtpServer.UserName = txtGmailUserName.Text.Trim();
            }
            else if (2 == ServerType)
            {
                settings.SmtpServer.UserName = txtOfficeUserName.Text.Trim();
            }
            else
            {
                settings.SmtpServer.UserName = txtUserName.Text.Trim();
            }


            settings.SmtpServer.Password = txtPassword.Text.Trim();
            
            settings.SmtpServer.TimeoutSeconds = Convert.ToInt32(txtTimeout.Value);
            
            settings.SmtpServer.Authentication = lstAuthentication.SelectedIndex;
            
            settings.SmtpServer.CheckInternet = chkCheckInternet.Checked;

            settings.From = txtFrom.Text.Trim();

            settings.FromName = txtDisplayName.Text.Trim();

            // A label that matches no field is passed to LabelToTag unchanged; CheckSettings
            // rejects invalid ones first.
            settings.To = Field.LabelToTag(m_Fields, lstTo.Text.Trim());

            settings.Subject = txtSubject.Value;
        }


        private void ForwardEmailSetupDialog_Load(object sender, EventArgs e)
        {
            // The three server panels are stacked at one position, so whichever is visible appears
            // in the same place.
            panelOffice.Location = panelGmail.Location = panelSmtp.Location;

            // Restores the saved window settings for this form and lets it be resized in width
            // only.
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.WidthOnly);
        }

        /// <summary>
        /// Test forward email preferences. Send a test SMTP email message
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                CheckSettings();

                // A fixed recipient text is rejected before any sending is attempted.
                if ("change.this.asap@dorrenia.net" == lstTo.Text)
                {
                    throw new System.Exception("Please enter a valid recipient.");
                }

                var to = Field.LabelToTag(m_Fields, lstTo.Text.Trim());

                // A tag that still contains a brace is a field reference resolved only when the
                // rule runs, so the test has no real address to send to.
                if (to.Contains('{'))
                {
                    throw new System.Exception("The Test requires the recipient to be an email address.");
                }

                using (new WaitCursor(this))
                {

                    // Sends with the current control values rather than the saved settings. The
                    // user name comes from the panel of the selected type, and the security index
                    // is cast directly to SslMode.
                    var updatedGmailAddress = Utilities.SendTestEmail(
                        this,
                        "ForwardEmailSetupDialog",
                        m_ServerInfo.Url,
                        ServerType,
                        m_GmailDataStore,
                        txtFrom.Text.Trim(),
                        txtDisplayName.Text.Trim(),
                        to,
                        txtSubject.Text.Trim(),
                        txtUrl.Text.Trim(),
                        Convert.ToInt32(txtPort.Text.Trim()),
                        (Rebex.Net.SslMode)lstSecurity.SelectedIndex,
                        ServerType == 0 ? txtUserName.Text.Trim() : ((ServerType == 1) ? txtGmailUserName.Text.Trim() : txtOfficeUserName.Text.Trim()),
                        txtPassword.Text.Trim(),
                        new SmtpAuthentication[]{
                            SmtpAuthentication.Auto,
                            SmtpAuthentication.Plain,
                            SmtpAuthentication.DigestMD5,
                            SmtpAuthentication.CramMD5,
                            SmtpAuthentication.Login,
                            SmtpAuthentication.Ntlm,
                            SmtpAuthentication.GssApi,
                            SmtpAuthentication.OAuth20 } [lstAuthentication.SelectedIndex],
                        Convert.ToInt32(txtTimeout.Value),
                        "This email was sent from " + MsEnvironment.ComputerName + " to check the SMTP settings used to forward an email."
                        );

                    // For Gmail and Office the returned address is written into the matching
                    // label, so a sign-in made during the test is kept.
                    if (ServerType == 1)
                    {
                        txtGmailUserName.Text = updatedGmailAddress;
                    }
                    else if (ServerType == 2)
                    {
                        txtOfficeUserName.Text = updatedGmailAddress;
                    }

                    // The success message is thrown on purpose, so the shared catch shows it in
                    // the same message box as the errors.
                    throw new System.Exception("A message was successfully sent to " + to + ".");
                }
            }
            catch (Exception ex)
            {
                string information = ex.Message;

                // The inner exception's message is appended after a blank line because wrapped
                // failures carry the detail there.
                if ( ex.InnerException != null )
                {
                    information += "\r\n\r\n" + ex.InnerException.Message;
                }

                XtraMessageBox.Show(this, information, Text);
            }
        }

        /// <summary>
        /// Exactly one panel is shown and enabled; hidden panels are also disabled, so their
        /// controls cannot take focus.
        /// </summary>
        private void lstServerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            panelOffice.Visible = panelOffice.Enabled = (2 == ServerType);

            panelGmail.Visible = panelGmail.Enabled = (1 == ServerType);

            panelSmtp.Visible = panelSmtp.Enabled = (ServerType == 0);

            // The From field is shown only for plain SMTP; Gmail and Office send as the signed-in
            // account.
            txtFrom.Visible =
            lblFrom.Visible = ServerType == 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Reset first, so the form stays open if validation or saving throws.
            DialogResult = DialogResult.None;

            try
            {
                CheckSettings();

                // Saves into the caller's settings object only after validation succeeds.
                Save(m_Settings);

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Checks the form in order and throws at the first problem, first focusing the offending
        /// control where there is one. btnOK_Click and btnTest_Click catch the exception and show
        /// its message.
        /// </summary>
        private void CheckSettings()
        {
            switch (ServerType)
            {
                case 0:

                    if (string.IsNullOrEmpty(txtUrl.Text.Trim()))
                    {
                        txtUrl.Focus();
                        throw new System.Exception("Please provide a server address.");
                    }

                    if (string.IsNullOrEmpty(txtFrom.Text.Trim()))
                    {
                        txtFrom.Focus();
                        throw new System.Exception("Please provide the sender address.");
                    }
                    break;

                case 1:

                    // A Gmail setup counts as signed in only when the label holds an address other
                    // than a fixed default one; Office uses the same rule.
                    if ("metaserver@dorrenia.net" == txtGmailUserName.Text.Trim() || string.IsNullOrEmpty(txtGmailUserName.Text.Trim()))
                    {
                        throw new System.Exception("Please sign in with Google.");
                    }

                    break;

                case 2:
                    
                    if ("metaserver@dorrenia.net" == txtOfficeUserName.Text.Trim() || string.IsNullOrEmpty(txtOfficeUserName.Text.Trim()))
                    {
                        throw new System.Exception("Please sign in.");
                    }

                    break;
            }

            // The spin editor allows 1 to 999, but saving needs at least 10; a value of 5 is
            // rejected here.
            if (10 > Convert.ToInt32(txtTimeout.Value))
            {
                txtTimeout.Focus();

                throw new System.Exception("The Timeout should be at least 10 seconds.");
            }

            if (string.IsNullOrEmpty(lstTo.Text.Trim()))
            {
                lstTo.Focus();

                throw new System.Exception("Please provide a recipient.");
            }

            // Catches recipients that name a field the rule does not have.
            if (Field.InvalidLabelTag(m_Fields, lstTo.Text.Trim()))
            {
                lstTo.Focus();

                throw new System.Exception("Field does not exist.");
            }
        }

        /// <summary>
        /// Choosing a field label rewrites the text as a field reference, for example label Sender
        /// becomes "{ Field, Sender }".
        /// </summary>
        private void lstTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            var text = "{ Field, " + (string)lstTo.SelectedItem + " }";

            // Skips the rewrite when the selected item is already in that form, so it is never
            // wrapped twice.
            if (!text.StartsWith("{ Field, { Field, "))
            {
                lstTo.Text = "{ Field, " + (string)lstTo.SelectedItem + " }";
            }
        }

        private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Paste is enabled when the clipboard holds either full settings or only SMTP server
            // settings.
            mnuPaste.Enabled = null != ClipBoard.FromClipboard<ForwardEmailSettings>() || null != ClipBoard.FromClipboard<SmtpServer>();
        }

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Save writes into a deep copy, so copying never changes m_Settings before OK is
            // pressed.
            ForwardEmailSettings settings = m_Settings.DeepCopy();

            try
            {
                Save(settings);
                ClipBoard.ToClipboard(settings);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        private void mnuCopySmtp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ForwardEmailSettings settings = m_Settings.DeepCopy();

            try
            {
                Save(settings);
                // Only the SMTP part of the saved copy goes to the clipboard; mnuPaste_ItemClick
                // then loads it through Display(SmtpServer).
                ClipBoard.ToClipboard(settings.SmtpServer);
            }
            catch
            {
                XtraMessageBox.Show(this, "Unable to copy to clipboard.", Text);
            }
        }

        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Full settings are tried first; SMTP-only settings are the fallback, and an empty
            // clipboard changes nothing.
            ForwardEmailSettings settings = ClipBoard.FromClipboard<ForwardEmailSettings>();

            if (settings != null)
            {
                Display(settings);
            }
            else
            {
                SmtpServer smtp = ClipBoard.FromClipboard<SmtpServer>();

                if (smtp != null)
                {
                    Display(smtp);
                }
            }
        }

        private void txtPassword_Properties_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // A null password character shows the text in clear while the button is pressed.
            txtPassword.Properties.PasswordChar = '\0';     // Show password
        }

        private void txtPassword_Properties_MouseUp(object sender, MouseEventArgs e)
        {
            txtPassword.Properties.PasswordChar = '#';      // Hide password
        }

        /// <summary>
        /// When the password is shown as clear text, any change made to the field is written
        /// in clear text in the settings
        /// </summary>
        private void txtPassword_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Runs only while the show-password button is hidden. When the cached password is
            // unchanged and the new value is not a single character, the new value is blanked:
            // with cache "abc", an edit to "abcd" becomes "". Any value that differs from the
            // cache then reveals the button, sets the text and clears the cache.
            if (!txtPassword.Properties.Buttons[1].Visible)
            {
                // Hidden password, this is the compiled code.

                // When the password is kept unchanged, never write in cleartext even when the changes come from the keyboard
                //  - yes, ignore an empty event at focus in

                if (!string.IsNullOrEmpty(m_Password) && ((string)e.OldValue == m_Password) && ((string)e.NewValue).Length != 1)     // Changes is a single character - not empty as it is at focus in!
                {
                    e.NewValue = string.Empty;
                }

                if (m_Password != (string)e.NewValue)
                {
                    // The button is made visible before Text is assigned, so the change event
                    // raised by that assignment skips this block.
                    txtPassword.Properties.Buttons[1].Visible = true;               // Developer mode...

                    txtPassword.Text = (string)e.NewValue;

                    m_Password = "";                                                // Cannot share the cleartext value with the compiled code.
                }
            }
        }

        private void btnGmailConnect_MouseDown(object sender, MouseEventArgs e)
        {
            // Swaps in the pressed image; MouseUp restores it before signing in.
            btnGmailConnect.EditValue = Properties.Resources.GmailDown;
        }

        private void btnGmailConnect_MouseUp(object sender, MouseEventArgs e)
        {
            btnGmailConnect.EditValue = Properties.Resources.GmailEnabled;

            try
            {
                GmailConnect(forceLogin: true);
            }
            catch (Exception ex)
            {
                RalritorMessageBox.Show(ex, Text);
            }
        }

        /// <summary>
        /// Saves the form into a fresh settings object and gets an access token for its user name.
        /// It resolves the account address, then logs in with OAuth 2.0 to confirm the token before
        /// showing the address.
        /// </summary>
        private void GmailConnect(bool forceLogin = false)
        {
            try
            {
                using (new WaitCursor(this))
                {
                    var settings = new ForwardEmailSettings();

                    Save(settings);

                    if (forceLogin)
                    {
                        // Clearing the user name asks GetAccessToken for no particular account.
                        settings.SmtpServer.UserName = "";
                    }

                    var smtpServer = settings.SmtpServer;

                    var smtp = new Smtp();

                    var accessToken = GmailConnector.GetAccessToken(m_GmailDataStore, smtpServer.UserName);

                    // Without a token there is nothing to log in with, so the sign-in stops here.
                    if (string.IsNullOrEmpty(accessToken))
                    {
                        throw new Exception("Missing access token");
                    }

                    var emailAddress = GmailConnector.GetEmail(accessToken);

                    var initialResponse = GmailConnector.PrepareInitialResponse(emailAddress, accessToken);

                    smtp.Proxy = Utilities.GetDefaultProxy();

                    smtp.Connect("imap.gmail.com", SslMode.Implicit);

                    smtp.Login(initialResponse, SmtpAuthentication.OAuth20);

                    txtGmailUserName.Text = emailAddress;
                }
            }
            catch (Exception ex)
            {
                // Failures are wrapped and shown here, so the caller's catch only sees errors
                // raised outside this try.
                RalritorMessageBox.Show(new Exception("Unable to connect to Gmail.", ex), Text);
            }
        }

        private void btnOfficeConnect_Click(object sender, EventArgs e)
        {
            try
            {
                using (OfficeConnect(forceLogin: true))
                {
                }
            }
            catch (Exception ex)
            {
                RalritorMessageBox.Show(ex, Text);
            }
        }

        /// <summary>
        /// Signs in through m_OfficeConnector, then logs in to SMTP with OAuth 2.0 to confirm the
        /// token. Errors are rethrown with a prefix for the caller to show.
        /// </summary>
        private ImapServerBrowser OfficeConnect(bool forceLogin = false)
        {
            ImapServerBrowser browser = null;

            try
            {
                using (new WaitCursor(this))
                {
                    var settings = new ForwardEmailSettings();

                    Save(settings);

                    if (forceLogin)
                    {
                        // Clearing the label forces the interactive Login call below.
                        txtOfficeUserName.Text = "";
                    }

                    // No automatic silent login in this refactored rule.

                    if (string.IsNullOrEmpty(txtOfficeUserName.Text))
                    {
                        txtOfficeUserName.Text = m_OfficeConnector.Login();
                    }

                    // This login includes the transfer of the email data
                    var log = new Log(Log.DirectoryName(false, m_AppSettings.ModuleLabel), "Office");

                    m_OfficeConnector.Connect(log, txtOfficeUserName.Text);

                    // The label takes the connector's user name even when the connection failed.
                    txtOfficeUserName.Text = m_OfficeConnector.UserName;

                    if (m_OfficeConnector.Connected)
                    {
                        var smtpServer = settings.SmtpServer;

                        var smtp = new Smtp();

                        var accessToken = m_OfficeConnector.AccessToken;

                        if (string.IsNullOrEmpty(accessToken))
                        {
                            throw new Exception("Missing access token");
                        }

                        var emailAddress = m_OfficeConnector.UserName;

                        // The Office token uses the same initial-response format as Gmail, built
                        // by GmailConnector.
                        var initialResponse = GmailConnector.PrepareInitialResponse(emailAddress, accessToken);

                        smtp.Proxy = Utilities.GetDefaultProxy();

                        smtp.Connect("outlook.office365.com", SslMode.Explicit);

                        smtp.Login(initialResponse, SmtpAuthentication.OAuth20);

                        smtpServer.UserName = txtOfficeUserName.Text = emailAddress;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to connect to Office: " + ex.Message, ex);
            }

            return browser;
        }
    }
}

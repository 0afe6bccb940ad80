using DevExpress.XtraEditors;
using RaltaVik;
using RaltaVik.Extensions;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace EvlaNia.Dialogs
{
    /// <summary>
    /// This dialog is shown when the user launches the application but the sypport contract has expired already.
    /// The user can choose when to be reminded about it.
    /// </summary>
    public partial class SupportExpiredDialog : XtraForm
    {
        /// <summary>
        /// The settings for the main point of application
        /// </summary>
        private readonly AppSettings m_AppSettings;

        /// <summary>
        /// The support contract expiration date
        /// </summary>
        private readonly string m_Expiration;

        /// <summary>
        /// The server license serial number
        /// </summary>
        private readonly string m_Serial;

        /// <summary>
        /// The email of the Support contact
        /// </summary>
        private readonly string m_Email;

        /// <summary>
        /// The customer's name
        /// </summary>
        private readonly string m_Customer;

        /// <summary>
        /// When this dialog is closed with a OK this property holds the number of the next reminder
        /// </summary>
        /// <value>
        /// The next reminder.
        /// </value>
        public int NextReminder
        {
            // The index follows the item order in lstRemind: 0 is next week, 1 next month, 2 next
            // year. With no item selected it is -1, and it is read regardless of whether the
            // dialog closed with OK or Cancel.
            get { return lstRemind.SelectedIndex; }
        }

        /// <summary>
        /// Initialize a new instance of the <see cref="SupportExpiredDialog" /> class.
        /// </summary>
        /// <param name="appSettings">The settings for the main point of application</param>
        /// <param name="expiration">Support contract expiration date</param>
        /// <param name="serial">Server license serial number</param>
        /// <param name="contact">Customer contact name</param>
        /// <param name="email">Customer contact email</param>
        /// <param name="customer">Customer name</param>
        public SupportExpiredDialog(AppSettings appSettings, string expiration, string serial, string contact, string email, string customer)
        {
            // This must run first, because the format call below reads the designer's message
            // template from txtMessage.Text.
            InitializeComponent();

            // make the dialog completely transparent before it is displayed
            Opacity = 0.0;

            // save input parameter
            m_AppSettings = appSettings;
            // These are kept only for composing the renewal e-mail; contact is used solely in the
            // message text.
            m_Expiration = expiration;
            m_Serial = serial;
            m_Email = email;
            m_Customer = customer;

            // set the messag text
            txtMessage.Text = string.Format(txtMessage.Text, expiration, contact, email);
        }

        /// <summary>
        /// Handles the Load event of the dialog.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void LicenseExpiring_Load(object sender, EventArgs e)
        {
            // restore previously saved size and position of the dialog window
            // but don't allow resizing
            this.AllowResize(m_AppSettings.WindowSettings(Name), XtraFormExtension.ResizeMode.None);
        }

        /// <summary>
        /// Handles the Click event of the btnEmail control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnEmail_Click(object sender, EventArgs e)
        {
            // The whole mailto string is escaped in one call, so spaces and line breaks in the
            // subject and body get encoded. Reserved characters such as '&' or '?' inside the
            // customer name or serial are left as they are and would split the query.
            Process.Start(Uri.EscapeUriString("mailto:" + m_Email + "?bcc=support@vendor.example&subject=Request for support renewal for " + m_Customer + " for MetaServer license " + m_Serial +
                                              "&body=Dear,\n\nPlease send me a proposal to renew the support for our MetaServer license with serial " + m_Serial + ".\n\n" +
                                              "Support expiration date: " + m_Expiration + "\nCustomer: " + m_Customer + "\n\n" +
                                              "Thank you."));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;
using EvlaNia.Actions.Validate;
using EvlaNia.Controls;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Formats;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToWebServer.WebServer.InProces
{
    /// <summary>
    /// Setup of the InProces web server: upload URL, login, file key and file name formula,
    /// timeouts, logging, set link, the field mapping (name and formula, one row each), the date
    /// format and the field that takes the reply.
    /// </summary>
    public class InProcesSetupDialog : PlainSetupDialog
    {
        private readonly InProcesSettings m_Settings;
        private readonly EvaluateMenu m_Menu = new EvaluateMenu();
        private readonly TextEdit txtUrl, txtUserName, txtPassword, txtFileKey;
        private readonly FormulaMultiLine txtFileName, txtDateFormat;
        private readonly SpinEdit txtTimeout, txtRetryDelay;
        private readonly CheckEdit chkLog, chkLink;
        private readonly DataGridView lstMapping;
        private readonly ComboBoxEdit lstReplyField;

        public InProcesSetupDialog(AppSettings appSettings, InProcesSettings settings, ServerInfo serverInfo, DateTime setupStart, Field[] fields)
            : base(settings.Label + " - Setup")
        {
            m_Settings = settings;
            var evaluator = WebServerSetup.PreviewEvaluator(serverInfo, setupStart, fields);
            m_Menu.Evaluator = evaluator;

            txtUrl = Row("URL", new TextEdit { Text = settings.Url });
            txtUserName = Row("User name", new TextEdit { Text = settings.UserName });
            txtPassword = Row("Password", new TextEdit { Text = settings.Password });
            txtPassword.Properties.PasswordChar = '#';
            txtFileKey = Row("File key", new TextEdit { Text = settings.FileKey });
            txtFileName = Row("File name", new FormulaMultiLine { Height = 40, Evaluator = evaluator });
            txtFileName.Value = settings.FileName;
            txtTimeout = Row("Timeout (s)", new SpinEdit { Value = settings.TimeoutSeconds });
            txtRetryDelay = Row("Retry delay (s)", new SpinEdit { Value = settings.RetryDelaySeconds });
            chkLog = Row("", new CheckEdit { Text = "Log", Checked = settings.Log });
            chkLink = Row("", new CheckEdit { Text = "Link the uploads of a set", Checked = settings.Link });
            lstMapping = Row("Field mapping", WebServerSetup.MappingGrid(m_Menu, settings.FieldMapping));
            txtDateFormat = Row("Date format", new FormulaMultiLine { Height = 40, Evaluator = new EvaluateExtractDate(null, EvaluateText.SyntaxType.Text) });
            // The date evaluator builds its menu on a first evaluation, as in the other setup screens.
            ((EvaluateExtractDate)txtDateFormat.Evaluator).Evaluate(654321);
            txtDateFormat.Value = settings.DateFormat;
            lstReplyField = FieldChoice("Reply field", fields, settings.ReplyFieldId);
        }

        protected override void Save()
        {
            // The formulas are read first: an invalid one throws before anything is kept.
            string[] fileName = txtFileName.Value, dateFormat = txtDateFormat.Value;
            IDictionary<string, string[]> fieldMapping = WebServerSetup.Mapping(m_Menu, lstMapping);
            m_Settings.Url = txtUrl.Text.Trim();
            m_Settings.UserName = txtUserName.Text.Trim();
            m_Settings.Password = txtPassword.Text;
            m_Settings.FileKey = txtFileKey.Text.Trim();
            m_Settings.FileName = fileName;
            m_Settings.TimeoutSeconds = (int)txtTimeout.Value;
            m_Settings.RetryDelaySeconds = (int)txtRetryDelay.Value;
            m_Settings.Log = chkLog.Checked;
            m_Settings.Link = chkLink.Checked;
            m_Settings.FieldMapping = fieldMapping;
            m_Settings.DateFormat = dateFormat;
            m_Settings.ReplyFieldId = FieldId(lstReplyField);
        }
    }
}

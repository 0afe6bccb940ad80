using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaltaVik;
using EvlaNia.Actions.Validate;
using EvlaNia.Controls;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions.ExportToWebServer.WebServer.Zaaksysteem
{
    /// <summary>
    /// Setup of the Zaaksysteem web server: address, API key and interface, the fields that hold
    /// the case number and take the replies, the file name formula, timeouts, logging, and the
    /// case, case user and document mappings (name and formula, one row each).
    /// </summary>
    public class ZaaksysteemSetupDialog : PlainSetupDialog
    {
        private readonly ZaaksysteemSettings m_Settings;
        private readonly EvaluateMenu m_Menu = new EvaluateMenu();
        private readonly TextEdit txtUrl, txtApiKey, txtApiInterface;
        private readonly ComboBoxEdit lstZaaknummer, lstReplyNumber, lstEmailAddress;
        private readonly FormulaMultiLine txtFileName;
        private readonly SpinEdit txtTimeout, txtRetryDelay;
        private readonly CheckEdit chkLog;
        private readonly DataGridView lstCase, lstCaseUser, lstDocument;

        public ZaaksysteemSetupDialog(AppSettings appSettings, ZaaksysteemSettings settings, ServerInfo serverInfo, DateTime setupStart, Field[] fields)
            : base(settings.Label + " - Setup")
        {
            m_Settings = settings;
            var evaluator = WebServerSetup.PreviewEvaluator(serverInfo, setupStart, fields);
            m_Menu.Evaluator = evaluator;

            txtUrl = Row("URL", new TextEdit { Text = settings.Url });
            txtApiKey = Row("API key", new TextEdit { Text = settings.ApiKey });
            txtApiInterface = Row("API interface", new TextEdit { Text = settings.ApiInterface });
            lstZaaknummer = FieldChoice("Case number field", fields, settings.Zaaknummer);
            txtFileName = Row("File name", new FormulaMultiLine { Height = 40, Evaluator = evaluator });
            txtFileName.Value = settings.FileName;
            txtTimeout = Row("Timeout (s)", new SpinEdit { Value = settings.TimeoutSeconds });
            txtRetryDelay = Row("Retry delay (s)", new SpinEdit { Value = settings.RetryDelaySeconds });
            chkLog = Row("", new CheckEdit { Text = "Log", Checked = settings.Log });
            lstCase = Row("Case", WebServerSetup.MappingGrid(m_Menu, settings.MappingCase));
            lstCaseUser = Row("Case user", WebServerSetup.MappingGrid(m_Menu, settings.MappingCaseUser));
            lstDocument = Row("Document", WebServerSetup.MappingGrid(m_Menu, settings.MappingDocument));
            lstReplyNumber = FieldChoice("Reply number field", fields, settings.ReplyNumber);
            lstEmailAddress = FieldChoice("Email address field", fields, settings.EmailAddress);
        }

        protected override void Save()
        {
            // Mappings and the file name are read first: an invalid formula throws before anything is kept.
            string[] fileName = txtFileName.Value;
            IDictionary<string, string[]> mappingCase = WebServerSetup.Mapping(m_Menu, lstCase), mappingCaseUser = WebServerSetup.Mapping(m_Menu, lstCaseUser), mappingDocument = WebServerSetup.Mapping(m_Menu, lstDocument);
            m_Settings.Url = txtUrl.Text.Trim();
            m_Settings.ApiKey = txtApiKey.Text.Trim();
            m_Settings.ApiInterface = txtApiInterface.Text.Trim();
            m_Settings.Zaaknummer = FieldId(lstZaaknummer);
            m_Settings.FileName = fileName;
            m_Settings.TimeoutSeconds = (int)txtTimeout.Value;
            m_Settings.RetryDelaySeconds = (int)txtRetryDelay.Value;
            m_Settings.Log = chkLog.Checked;
            m_Settings.MappingCase = mappingCase;
            m_Settings.MappingCaseUser = mappingCaseUser;
            m_Settings.MappingDocument = mappingDocument;
            m_Settings.ReplyNumber = FieldId(lstReplyNumber);
            m_Settings.EmailAddress = FieldId(lstEmailAddress);
        }
    }
}

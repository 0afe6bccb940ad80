using System;
using System.Linq;
using DevExpress.XtraEditors;
using EvlaNia.Actions;
using EvlaNia.Actions.Validate;

namespace RaltaVik.Database
{
    /// <summary>
    /// Where the database name comes from: when DbNameByFieldId names a field, that field's value
    /// is the name of the database to use instead of the fixed one.
    /// </summary>
    public class DataSourceSettings
    {
        public Guid DbNameByFieldId = Guid.Empty;
    }

    /// <summary>
    /// Plain setup of DataSourceSettings: the field that names the database, or none.
    /// </summary>
    public class DataSourceSetupDialog : PlainSetupDialog
    {
        private readonly DataSourceSettings m_Settings;
        private readonly ComboBoxEdit lstField;

        public DataSourceSetupDialog(AppSettings appSettings, DataSourceSettings settings, Field[] fields) : base("Data Source - Setup")
        {
            m_Settings = settings;
            fields = fields ?? new Field[0];
            lstField = Choice("Database name from field", new object[] { "(none)" }.Concat(fields).ToArray(), 1 + Array.FindIndex(fields, field => field.Id == settings.DbNameByFieldId));
        }

        protected override void Save()
        {
            m_Settings.DbNameByFieldId = FieldId(lstField);
        }
    }
}

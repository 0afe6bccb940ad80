// Stands in for the ODBC schema metadata that Mono 6.8's System.Data.dll does not carry: its OdbcConnection.GetSchema asks
// System.Data for the resource "System.Data.Odbc.OdbcMetaData.xml" and fails without it. Mono then raises
// AppDomain.ResourceResolve, answered here with the served System.Data.Odbc package's assembly (embedded, loaded for
// reflection only), which holds that resource; the schema queries themselves run through unixODBC as usual.
using System;
using System.IO;
using System.Reflection;

namespace OdbcMetaData
{
    public static class OdbcSchema
    {
        private const string ResourceName = "System.Data.Odbc.OdbcMetaData.xml";
        private static Assembly s_Source;

        public static void Register()
        {
            lock (typeof(OdbcSchema))
            {
                if (s_Source != null) return;
                using (var stream = typeof(OdbcSchema).Assembly.GetManifestResourceStream("System.Data.Odbc.dll"))
                using (var bytes = new MemoryStream())
                {
                    stream.CopyTo(bytes);
                    s_Source = Assembly.ReflectionOnlyLoad(bytes.ToArray());
                }
                AppDomain.CurrentDomain.ResourceResolve += (sender, e) => e.Name == ResourceName ? s_Source : null;
            }
        }
    }
}

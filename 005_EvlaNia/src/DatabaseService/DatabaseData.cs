using System;
using System.Runtime.Serialization;

namespace EvlaNia.DatabaseService
{
    // The database service's data as the server sends it. RemoteDbField is the server's own
    // contract (MetaServer.Services); the others are the server's RaltaVik.Database and
    // EvlaNia.Dialogs classes, which go over the wire under their own names and namespaces.

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/MetaServer.Services")]
    public class RemoteDbField
    {
        [DataMember] public string Id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string SystemType { get; set; }
        [DataMember] public string DbType { get; set; }
        [DataMember] public long Size { get; set; }
        [DataMember] public bool Blob { get; set; }
        [DataMember] public string TableId { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/RaltaVik.Database")]
    public class DbTableName
    {
        [DataMember] public string Id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Schema { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/RaltaVik.Database")]
    public class DatabaseConnectionSettings
    {
        [DataMember] public Guid DbTypeId { get; set; }
        [DataMember] public string ServerUrl { get; set; }
        [DataMember] public LicenseProxySettings Proxy { get; set; }
        [DataMember] public string DbName { get; set; }
        [DataMember] public Guid DbNameByFieldId { get; set; }
        [DataMember] public string UserName { get; set; }
        [DataMember] public string Password { get; set; }
        [DataMember] public string Extra { get; set; }
        [DataMember] public int TimeoutSeconds { get; set; }
        [DataMember] public bool Log { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/EvlaNia.Dialogs")]
    public class LicenseProxySettings
    {
        [DataMember] public ActivationAgentProxyType Type { get; set; }
        [DataMember] public string Host { get; set; }
        [DataMember] public int Port { get; set; }
        [DataMember] public string UserName { get; set; }
        [DataMember] public string Password { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/RaltaVik.Database")]
    public class DbSearchSettings
    {
        [DataMember] public DbSearchMethod SearchMethod { get; set; }
        [DataMember] public bool HideDecimals { get; set; }
        [DataMember] public int DigitsAfterDecimal { get; set; }
        [DataMember] public bool ShowFuzzy { get; set; }
        [DataMember] public int MinFuzzy { get; set; }
        [DataMember] public bool NormalizeFuzzy { get; set; }
        [DataMember] public bool Transliterate { get; set; }
        [DataMember] public int Lines { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/RaltaVik.Database")]
    public class ProcedureParameter
    {
        [DataMember] public string ProcedureName { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Mode { get; set; }
        [DataMember] public int Position { get; set; }
        [DataMember] public int SqlDbType { get; set; }
        [DataMember] public string SystemType { get; set; }
        [DataMember] public int StringSize { get; set; }
    }
}

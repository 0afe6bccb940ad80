using System.Collections.Generic;

namespace RaltaVik.Database
{
    /// <summary>
    /// An open connection to one database of a database kind (IDbType.Connect): lists tables and
    /// fields, searches records and writes mapped values back.
    /// </summary>
    public interface IDbConnector
    {
        bool Connected { get; }
        void Disconnect();
        DbTableName[] GetTables(bool export);
        void VerifyFields(DbTableName table, string[] fields);
        DbField[] GetQueryFields(DbTableName table);
        DbField[] GetMapFields(DbTableName table);
        DbField[] GetImageFields(DbTableName table);
        DbRecords FindAll(DbTableName table, DbField[] fields, bool hideDecimals, int digitsAfterDecimal);
        DbRecords Find(DbTableName table, bool filter, DbField[] filterFields, int[] filterTypes, string[] filterValues, DbField recordField, string recordFieldValue, DbSearchSettings searchSettings, FindCount count, DbField[] fields);
        void UpdateDb(DbTableName table, DbField recordField, string recordFieldValue, Dictionary<string, string> mappedValues, DbField imageField, string imageFileName, string[] dateFormat);
    }
}

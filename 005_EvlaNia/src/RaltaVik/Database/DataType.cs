using System;

namespace RaltaVik.Database
{
    /// <summary>
    /// A column type a database server reports (its schema's DataTypes table): the server's type
    /// name, its column size, the .NET type it maps to and the .NET type name the server gave.
    /// </summary>
    public class DataType
    {
        public DataType(string name, long size, Type systemType, string netType)
        {
            Name = name;
            Size = size;
            SystemType = systemType;
            NetType = netType;
        }

        public string Name { get; }
        public long Size { get; }
        public Type SystemType { get; }
        public string NetType { get; }
    }
}

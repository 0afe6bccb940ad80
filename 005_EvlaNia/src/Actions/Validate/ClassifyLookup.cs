/*
 * Holds a mode number, Azure form-connection settings and a database name, and writes them to or
 * reads them from the MiroNor text format after a leading version number.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MiroNor;
using EvlaNia.Actions;
using EvlaNia.AzureLib;
using EvlaNia.MetaServer;
using RaltaVik.Exceptions;

namespace EvlaNia.Actions.Validate
{
    public class ClassifyLookup : MiroNor.ISerializable
    {
        public int Mode = 0;
        public AzureFormConnectSettings ServerSettings = new AzureFormConnectSettings();
        public string DbName = string.Empty;
        #region ISerializable Members

        public Guid TypeId => new Guid("{5FA2AF3E-BDD0-48E7-AE68-4A64E2A29680}");

        public string Label => "Classify Lookup";

        public string Category => "Settings";

        /// <summary>
        /// Reads the version first and builds a new instance instead of filling this one. Fields
        /// must be read in the order Serialize writes them, and any version other than 0 throws
        /// DeserializeException.
        /// </summary>
        public MiroNor.ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                {
                    return new ClassifyLookup
                    {
                        Mode = reader.ReadInt32(),
                        ServerSettings = reader.Read<AzureFormConnectSettings>(),
                        DbName = reader.ReadString()
                    };
                }
            }
            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            // Version 0 tag; changing the field order or adding a field needs a matching case in
            // Deserialize.
            writer.Write(0);
            writer.Write(Mode);
            writer.Write(ServerSettings);
            writer.Write(DbName);
        }

        #endregion
    }// class
}

/*
 * Carries one string Value and saves it in the MiroNor text format after version 0; Deserialize
 * gives back a new instance holding that string.
 */
using System;
using DevExpress.XtraEditors;
using MiroNor;
using EvlaNia.Actions;
using EvlaNia.MetaServer;
using RaltaVik.Exceptions;

namespace EvlaNia.Actions.Validate
{
    public class UpdateModelSettings : MiroNor.ISerializable
    {
        public string Value = string.Empty;


        #region ISerializable Members

        public Guid TypeId
        {
            get { return new Guid("{C9E9DAE4-D4FE-4687-A30C-497A90113D12}"); }
        }

        public string Label
        {
            get { return "Update Model"; }
        }

        /// <summary>
        /// Returns the fixed label, so anything that shows the object as text displays "Update
        /// Model" instead of the type name.
        /// </summary>
        public override string ToString()
        {
            return Label;
        }

        public string Category
        {
            get { return "Settings"; }
        }

        public MiroNor.ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                    {
                        return new UpdateModelSettings()
                        {
                            Value = reader.ReadString()
                        };
                    }
            }
            // Any version other than 0 ends up here and throws DeserializeException.
            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            // Version tag first, then Value, which is the order Deserialize reads them.
            writer.Write(0);
            writer.Write(Value);
        }

        #endregion

    }// class
}

/*
 * A serializable record of a server key and endpoint, an input string, a read model number and an
 * API version. SummarizeOutput passes it, together with a file name, when loading or saving cached
 * summary data. Only the version 0 layout exists, and reading and writing follow the same field
 * order.
 */
using RaltaVik.Exceptions;
using MiroNor;
using System;

namespace EvlaNia.Actions.Extract.Format.AzureAISummarize {
    public class SummarizeDataKey :
        MiroNor.ISerializable {
        public string ServerKey;
        public string ServerEndpoint;
        public string SummarizeInputString;
        /// <summary>
        /// Starts as an empty string, while the other string fields start as null.
        /// </summary>
        public string ApiVersion = string.Empty;
        public int ReadModel;
        #region MiroNor.ISerializable

        public Guid TypeId {
            get {
                return new Guid("{5d48db8c-8f10-4314-ba57-6cb9955d70ee}");
            }
        }

        public string Label {
            get {
                return "Azure AI Summarize Data Key";
            }
        }

        public string Category {
            get {
                return "Settings";
            }
        }

        public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader) {
            int version = reader.ReadInt32();
            // Fields are read in Serialize's order, so ReadModel comes before ApiVersion.
            if (0 == version) {
                //6.2.0.121
                return new SummarizeDataKey() {
                    ServerKey = reader.ReadString(),
                    ServerEndpoint = reader.ReadString(),
                    SummarizeInputString = reader.ReadString(),
                    ReadModel = reader.ReadInt32(),
                    ApiVersion = reader.ReadString(),
                };
            }
            // Any version other than 0 throws.
            throw new DeserializeException(GetType(), version);
        }

        public void Serialize(MiroNor.TextSerializer writer) {
            Int32 version = 0;
            writer.Write(version);
            writer.Write(this.ServerKey);
            writer.Write(this.ServerEndpoint);
            writer.Write(this.SummarizeInputString);
            writer.Write(this.ReadModel);
            writer.Write(this.ApiVersion);
        }

        #endregion
    }
}

/*
 * Holds OAuth2 connection settings that can be written to and read back from a text stream under a
 * fixed type id. It also defines a record that pairs a description with a request response for a
 * history list. Serialize writes a version number and then each field in a set order, and
 * Deserialize reads them back in that same order, so the two methods must change together.
 */
using RaltaVik.Exceptions;
using EvlaNia.Actions.ExportToRestApi.Dialogs;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Web;

namespace EvlaNia.Actions.ExportToRestApi.Dialogs
{
    public class OAuth2Settings: MiroNor.ISerializable
    {
        public Guid TypeId => new Guid("{C3EE3DB5-36E5-4E4E-803E-E222EB8D27A3}");
        public string Label => "REST API OAuth2";
        public string Category => "Settings";
        public MiroNor.ISerializable Deserialize(MiroNor.TextDeserializer reader)
        {
            // The leading integer selects the layout: only version 1 is understood, and any other
            // value throws DeserializeException.
            int version = reader.ReadInt32();
            switch(version)
            {
                case 1:
                    {
                        // Object initializer members are evaluated in textual order, so these
                        // reads follow exactly the order in which Serialize writes the fields.
                        return new OAuth2Settings()
                        {
                            Provider = reader.ReadString(),
                            AuthorizationUrl = reader.ReadString(),
                            TokenUrl = reader.ReadString(),
                            ClientId = reader.ReadString(),
                            ClientSecret = reader.ReadString(),
                            RedirectUrl = reader.ReadString(),
                            Scope = reader.ReadString(),
                            Parameters = reader.ReadDictionaryStringString(),
                            Result = reader.ReadString()
                        };
                    }
                default:
                    throw new DeserializeException(GetType(), version);
            }
        }
        public void Serialize(MiroNor.TextSerializer writer)
        {
            writer.Write(1);
            writer.Write(Provider);
            writer.Write(AuthorizationUrl);
            writer.Write(TokenUrl);
            writer.Write(ClientId);
            writer.Write(ClientSecret);
            writer.Write(RedirectUrl);
            writer.Write(Scope);
            // The cast selects the writer overload for key/value collections, which pairs with
            // ReadDictionaryStringString on the read side.
            writer.Write((ICollection<KeyValuePair<string, string>>)Parameters);
            writer.Write(Result);
        }

        /// <summary>
        /// The defaults are empty strings so that a new instance serializes without nulls; only the
        /// redirect URL starts with a preset value.
        /// </summary>
        public string Provider = string.Empty, AuthorizationUrl = string.Empty, TokenUrl = string.Empty, ClientId = string.Empty, ClientSecret = string.Empty,
            RedirectUrl = "http://localhost:8080/callback", Scope = string.Empty, Result = string.Empty;
        public IDictionary<string, string> Parameters = new Dictionary<string, string>();
        public override string ToString() => Provider;
    }
    public class RequestHistory
    {
        public string Description = string.Empty;
        public RequestResponse Response = new RequestResponse();
        /// <summary>
        /// Formats the entry as short date, short time, description and status separated by dashes,
        /// using the current culture's date and time patterns.
        /// </summary>
        public override string ToString() => Response.Timestamp.ToShortDateString()
                                            + " "
                                            + Response.Timestamp.ToShortTimeString()
                                            + " - "
                                            + Description
                                            + " - "
                                            + Response.Status;
    }
}

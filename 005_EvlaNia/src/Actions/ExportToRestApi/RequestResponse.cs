/*
 * Records the result of one HTTP call: time, status, headers, cookies, content type, display
 * format, body, duration and error text. Status, Time and Size turn these into display strings and
 * return an empty string when the value is zero or empty. Serialize writes every field except
 * Exception in format 0, so a reloaded response has Exception set to null. RequestSettings keeps
 * one of these as the last response.
 */
using System;
using System.Collections.Generic;
using System.Net;
using RaltaVik.Extensions;
using MiroNor;
using EvlaNia.Actions.ExportToRestApi.Dialogs;

namespace EvlaNia.Actions.ExportToRestApi
{
    public class RequestResponse : ISerializable
    {
        /// <summary>
        /// Set to local time when the object is built; Deserialize overwrites it with the stored
        /// time.
        /// </summary>
        public DateTime Timestamp = DateTime.Now;
        public HttpStatusCode StatusCode;
        public IDictionary<string, string> Headers = new Dictionary<string, string>();
        public IDictionary<string, string> Cookies = new Dictionary<string, string>();
        public string ContentType = string.Empty;
        public DisplayFormatType DisplayFormat;
        public string Body = string.Empty;
        public int TimeMs; // milliseconds the call took to complete
        public string ErrorMessage = string.Empty;
        /// <summary>
        /// Not persisted; lives only until the object is saved and reloaded.
        /// </summary>
        public Exception Exception;

        public Guid TypeId { get { return new Guid("{056A7E47-F22C-4F83-8429-8EFF57F65C73}"); } }
        public string Label { get { return "Rest Api Response"; } }
        /// <summary>
        /// Example: a 200 response reads "date time 200 OK"; with StatusCode unset the status part
        /// is empty.
        /// </summary>
        public override string ToString() => Timestamp.ToShortDateString() + " " + Timestamp.ToShortTimeString() + " " + Status;

        public string Category { get { return "Settings"; } }
        /// <summary>
        /// Tests the 2xx range through the IsWithin extension on the numeric code.
        /// </summary>
        public bool IsSuccess => ((int)StatusCode).IsWithin(200, 299);

        /// <summary>
        /// Example: 404 gives "404 NotFound"; zero means no status was recorded.
        /// </summary>
        public string Status => StatusCode == 0 ? "" : $"{(int)StatusCode} {StatusCode}";
        public string Time => TimeMs == 0 ? "" : $"{TimeMs} ms";
        /// <summary>
        /// Length counts string characters, which equals bytes only for single-byte text.
        /// </summary>
        public string Size => Body.Length == 0 ? "" : $"{Body.Length} B";
        

        public ISerializable Deserialize(TextDeserializer reader)
        {
            // Only format 0 is known; Exception is not read because Serialize never writes it.
            int format = reader.ReadInt32();
            switch (format)
            {
                case 0:
                    return new RequestResponse()
                    {   // order must be the same as in Serialize
                        Timestamp = reader.ReadDateTime(), StatusCode = (HttpStatusCode)reader.ReadInt32(),
                        Headers = reader.ReadDictionaryStringString(), Cookies = reader.ReadDictionaryStringString(),
                        ContentType = reader.ReadString(), DisplayFormat = (DisplayFormatType)reader.ReadInt32(),
                        Body = reader.ReadString(), TimeMs = reader.ReadInt32(), ErrorMessage = reader.ReadString()
                    };
                default:
                    throw new RaltaVik.Exceptions.DeserializeException(GetType(), format);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0); // format
            writer.Write(Timestamp); writer.Write((int)StatusCode);
            writer.Write(Headers); writer.Write(Cookies);
            writer.Write(ContentType); writer.Write((int)DisplayFormat);
            writer.Write(Body); writer.Write(TimeMs); writer.Write(ErrorMessage);
        }
    }
}

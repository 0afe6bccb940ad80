/*
 * Accepts a case number of 7 to 9 digits only when a remote lookup through the connector succeeds
 * with the configured Url, ApiKey and ApiInterface. IsValid and ValidLength both end in Valid,
 * which checks length and digits locally and then calls the connector. Any exception's message
 * becomes the validation text. The setup dialog fills the three connection fields, and Serialize
 * and Deserialize store them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Actions;
using EvlaNia.Actions.ExportToWebServer.WebServer.Zaaksysteem;
using EvlaNia.DebugInfo;
using EvlaNia.Document;
using EvlaNia.MetaServer;

namespace EvlaNia.TextType.Format
{
    public class TextTypeZaaknummer : ITextType
    {
        /// <summary>
        /// The default Url is a placeholder that the setup dialog rejects until it is changed. The
        /// dialog compares against a fresh instance's value.
        /// </summary>
        public string Url = "https://zsaccept.gemeente.nl";
        public string ApiKey = "";
        public string ApiInterface = "";


        #region IObjectTypeId Members

        public Guid ObjectTypeId
        {
            get { return TypeId; }
        }

        #endregion

        #region IObjectTypeId Members

        public Guid TypeId
        {
            get { return new Guid("{DE602510-FF97-4D35-9713-E8AEB792E710}"); }
        }

        #endregion

        #region ITextType Members

        public string Label
        {
            get { return "Zaaknummer"; }
        }

        public override string ToString()
        {
            return Label;
        }

        public string Category
        {
            get { return "Text Type"; }
        }

        public bool HasSetup
        {
            get { return true; }
        }

        public bool HasRefresh
        {
            get { return false; }
        }

        public System.Drawing.Bitmap[] ValidateButtons
        {
            get { return null; }
        }

        #endregion

        #region ISerializable Members

        public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();

            // Version 0 stored only the Url, so ApiKey and ApiInterface keep their empty defaults.
            // Version 1 adds both, in the order Serialize writes them.
            switch (version)
            {
                case 0:
                    return new TextTypeZaaknummer
                    {
                        Url = reader.ReadString()
                    };
                case 1:
                    return new TextTypeZaaknummer
                    {
                        Url = reader.ReadString(),
                        ApiKey = reader.ReadString(),
                        ApiInterface = reader.ReadString()
                    };
                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer)
        {
            // Always writes version 1, so saved data is read back through the version 1 branch of
            // Deserialize.
            var version = 1;
            writer.Write(version);
            writer.Write(Url);
            writer.Write(ApiKey);
            writer.Write(ApiInterface);
        }

        #endregion

        #region ICollectionItemTool Members

        /// <summary>
        /// The dialog edits this instance in place; the result is true only when the dialog closes
        /// with OK.
        /// </summary>
        public bool Setup(AppSettings appSettings, ServerInfo serverInfo, Field[] fields, bool validate)
        {
            using (var dialog = new TextTypeZaaknummerSetupDialog(appSettings, this))
            {
                return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            }
        }

        #endregion

        #region ICollectionItemTextType Members

        /// <param name="fieldValues">
        ///     Alle velden die aanwezig zijn in een batch.
        ///     De sleutel is het fieldId van het verwijderde veld, de waarde een object
        ///     dat het veld bevat.
        /// </param>
        /// <param name="value">The new value.</param>
        /// <returns>
        ///     Null or empty if value is valid; text explaining why the value is not
        ///     valid otherwise.
        /// </returns>
        public string IsValid(IDictionary<Guid, FieldValue> fieldValues, string value)
        {
            return Valid(value);
        }

        private string Valid(string value)
        {
            string response;
            // Both local checks must pass before any remote call is made. A wrong length or
            // non-digit text fails with the single generic message.
            if (ValidLengths().Contains(value.Length) && IsDigits(value, value.Length))
            {
                try
                {
                    // Success means only that no exception was thrown; the returned value is
                    // ignored. Each call goes to the server, so every validation costs a round
                    // trip.
                    ZaaksysteemConnector.Get(new Log(null, ""), Url, ApiKey, ApiInterface, value, "");
                    response = string.Empty;
                }
                catch (Exception e)
                {
                    // The exception text becomes the validation error, so a lookup failure and a
                    // connection failure both make the value invalid.
                    response = e.Message;
                }
            }
            else
            {
                return "Ongeldig zaaknummer.";
            }
            return response;
        }
        private static bool IsDigits(string value, int length)
        {
            // The pattern accepts only ASCII 0 to 9 and rejects the empty string.
            return (length == value.Length && Regex.IsMatch(value, @"^[0-9]+$"));
        }

        public int ValidLength(string value)
        {
            // Tries 7, 8 and 9 in that order and returns the first length whose prefix passes, or
            // 0 if none does. Because Valid contacts the server, one call can make up to three
            // lookups.
            return ValidLengths().FirstOrDefault(validLength => ValidLength(value, validLength));
        }

        private IEnumerable<int> ValidLengths()
        {
            return new[] { 7, 8, 9 };
        }
        private bool ValidLength(string value, int length)
        {
            // The && runs Valid, and so the remote lookup, only when the prefix ends the string or
            // is followed by a word separator.
            return (value.Length == length || (value.Length > length && Utilities.IsWordSeparator(value[length])))
                 && string.IsNullOrEmpty(Valid(value.Substring(0, length)));
        }

        public void ValidateButtonClick(int buttonIndex)
        {

        }

        #endregion
    }
}

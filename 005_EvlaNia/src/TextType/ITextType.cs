using System;
using System.Collections.Generic;
using System.Drawing;
using EvlaNia.Document;

namespace EvlaNia.TextType
{
    /// <summary>
    /// A kind of text value (VAT number, IBAN, mask, ...) that a field's value is checked against
    /// and that finds values of its kind in a text. Stored in settings by its TypeId.
    /// </summary>
    public interface ITextType : MiroNor.ISerializable, RaltaVik.IObjectTypeId
    {
        bool HasSetup { get; }
        bool HasRefresh { get; }
        Bitmap[] ValidateButtons { get; }
        bool Setup(RaltaVik.AppSettings appSettings, MetaServer.ServerInfo serverInfo, Actions.Field[] fields, bool validate);
        /// <summary>
        /// An empty text when the value is valid, else the message that tells why not.
        /// </summary>
        string IsValid(IDictionary<Guid, FieldValue> fieldValues, string value);
        /// <summary>
        /// The length of the valid value the text starts with, or 0.
        /// </summary>
        int ValidLength(string value);
        void ValidateButtonClick(int buttonIndex);
    }

    /// <summary>
    /// A text type that also extracts its values from a field of a document.
    /// </summary>
    public interface ITextTypeApply : ITextType
    {
        Text.Block Apply(RaltaVik.Database.DbManager db, MetaServer.ServerInfo serverInfo, string documentDirectory,
                         string documentForExportDirectory, string documentActionTempDirectory,
                         WfDocument document, Guid fieldId, Actions.Extract.ExtractRules.Match matchType);
    }
}

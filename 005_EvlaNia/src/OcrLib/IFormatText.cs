namespace EvlaNia.OcrLib
{
    /// <summary>
    /// A format applied to a recognized text (none, amount, date); stored by its TypeId.
    /// </summary>
    public interface IFormatText : MiroNor.ISerializable
    {
        bool HasSetup();
        void Setup(RaltaVik.AppSettings appSettings);
        string Apply(string value, bool useDefault);
    }
}

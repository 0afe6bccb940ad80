namespace EvlaNia.Actions.Classify
{
    /// <summary>
    /// The kinds of email ClassifySettings.EmailType holds, in the order Settings names them.
    /// </summary>
    public enum EmailType
    {
        SnapToMail,
        Nfe,
        Generic,
    }
}

namespace EvlaNia.Actions.Validate.Fields
{
    /// <summary>
    /// Data a validate field keeps with the document besides its value; stored by its TypeId.
    /// </summary>
    public interface IFieldData : MiroNor.ISerializable
    {
    }
}

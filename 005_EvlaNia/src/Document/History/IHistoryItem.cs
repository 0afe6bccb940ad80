using System;

namespace EvlaNia.Document.History
{
    /// <summary>
    /// One entry of a document's history: when and at which workflow action it was recorded.
    /// </summary>
    public interface IHistoryItem : MiroNor.ISerializable
    {
        DateTime At { get; set; }
        int ActionIndex { get; set; }
        int ActionEditingIndex { get; set; }
        Guid ActionTypeId { get; set; }
        string ActionLabel { get; set; }
    }
}

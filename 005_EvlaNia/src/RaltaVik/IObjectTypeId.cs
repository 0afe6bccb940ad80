using System;

namespace RaltaVik
{
    /// <summary>
    /// An object that names its kind by a fixed id, so lists of kinds (database types, text types,
    /// tasks, workflows) can be searched and selected by id.
    /// </summary>
    public interface IObjectTypeId
    {
        Guid ObjectTypeId { get; }
    }
}

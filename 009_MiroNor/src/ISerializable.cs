using System;

namespace MiroNor
{
    /// <summary>
    /// The ISerializable interface provides means for saving the state
    /// of the serializable implementation to BinaryWriter and initializing
    /// the same instance from the BinaryReader. The main purpose is to
    /// provoide the application with the ability to save current configuration
    /// to file and load it on startup.
    /// </summary>
    public interface ISerializable
    {
        /// <summary>
        /// The unique type identifier per ISerializable type.
        /// </summary>
        Guid TypeId { get; }

        /// <summary>
        /// The short displayable title of the ISerializable type.
        /// </summary>
        string Label { get; }

        /// <summary>
        /// Description of the type; used for further explanation.
        /// </summary>
        string Category { get; }

        /// <summary>
        /// Initializes the instance from the BinaryReader.
        /// </summary>
        /// <param name="reader">The reader to serialize the current state.</param>
        /// <returns>This instance initialized from the reader.</returns>
        ISerializable Deserialize(TextDeserializer reader);

        /// <summary>
        /// Serializes the instance to the BinaryWriter.
        /// </summary>
        /// <param name="writer">The writer to serialize the current state.</param>
        void Serialize(TextSerializer writer);
    }
}

using System;
using System.Collections;
using System.IO;
using System.Reflection;
using MiroNor;

namespace RaltaVik.Extensions
{
    public static class ObjectExtension
    {
        /// <summary>
        /// A copy that shares nothing with the original: settings objects are written and read
        /// back through their own serialization, with the settings objects they hold in public
        /// fields copied in turn; dictionaries and lists are copied item by item,
        /// strings and values are returned as they are.
        /// </summary>
        public static T DeepCopy<T>(this T value)
        {
            return (T)Copy(value);
        }

        /// <summary>
        /// Writes the settings object to a file (TextSerializer.ToFile).
        /// </summary>
        public static void ToFile<T>(this T value, string fileName) where T : ISerializable
        {
            TextSerializer.ToFile(value, fileName);
        }

        private static object Copy(object value)
        {
            switch (value)
            {
                case null:
                    return null;
                case string _:
                case ValueType _:
                    return value;
                case ISerializable serializable:
                    byte[] bytes;
                    using (var stream = new MemoryStream())
                    {
                        using (var writer = new TextSerializer(stream))
                        {
                            serializable.Serialize(writer);
                        }
                        bytes = stream.ToArray();
                    }
                    using (var reader = new TextDeserializer(bytes))
                    {
                        var copy = serializable.Deserialize(reader);
                        // Serialize writes the stored form, which may leave out settings the object
                        // holds (the Processed Set action's e-mail export): those are copied too.
                        foreach (var field in copy.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                            if (field.GetValue(value) is ISerializable held)
                                field.SetValue(copy, Copy(held));
                        return copy;
                    }
                case Array array:
                    var arrayCopy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                    for (var i = 0; i < array.Length; i++)
                        arrayCopy.SetValue(Copy(array.GetValue(i)), i);
                    return arrayCopy;
                case IDictionary dictionary:
                    var dictionaryCopy = (IDictionary)Activator.CreateInstance(value.GetType());
                    foreach (DictionaryEntry entry in dictionary)
                        dictionaryCopy.Add(Copy(entry.Key), Copy(entry.Value));
                    return dictionaryCopy;
                case IList list:
                    var listCopy = (IList)Activator.CreateInstance(value.GetType());
                    foreach (var item in list)
                        listCopy.Add(Copy(item));
                    return listCopy;
                default:
                    throw new NotSupportedException("Cannot copy a " + value.GetType().Name + ".");
            }
        }
    }
}

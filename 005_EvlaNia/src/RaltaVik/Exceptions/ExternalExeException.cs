/*
 * Passes exception details between processes through a text file. Serialize writes an exception
 * and each of its inner exceptions in turn, each level being the label "Exception" and then either
 * -1, which ends the chain, or version 3 followed by a retriable flag, the type name, message,
 * source and stack trace. Deserialize reads the same chain back into nested ExternalExeException
 * objects by recursion. Version 1 data instead holds a binary-formatted exception, limited to
 * exception types by ExceptionOnlyBinder.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using MiroNor;
using EvlaNia.Common.Exceptions;

namespace RaltaVik.Exceptions
{
	/// <summary>
	/// Exception serializable as text string.
	/// Must match the SerializeExternalExeException.cs in header.
	/// </summary>
	public class ExternalExeException : Exception
	{
		public ExternalExeException(string exceptionType, string message, string source, string stackTrace, Exception innerException)
			: base(message, innerException)
		{
			ExceptionType = exceptionType;
			Source = source;
			StackTrace = stackTrace;
		}

		public string ExceptionType { get; }

		/// <summary>
		/// Exception with Retriable set to true represents exception that is caused by <see cref="IOException"/> or <see cref="RetryException"/>. 
		/// </summary>
		public bool Retriable { get; private set; }

		public override string Source { get; set; }
		public override string StackTrace { get; }

		public static void Serialize(Exception exc, string settingsFileName)
		{
			using (TextSerializer writer = new TextSerializer(settingsFileName))
				Serialize(exc, writer);
		}

		private static void Serialize(Exception exc, TextSerializer writer)
		{
			writer.Write("Exception");
			if (exc == null)
			{
				writer.Write(-1);
				return;
			}

			writer.Write(3);

			// Only IOException and RetryException, or types derived from them, are marked
			// retriable.
			bool retriable = exc is IOException || exc is RetryException;

			writer.Write(retriable.ToString());
			writer.Write(exc.GetType().ToString());
			writer.Write(exc.Message);
			writer.Write(exc.Source ?? "");
			writer.Write(exc.StackTrace ?? "");
			// Recursion writes the inner chain; reaching a null inner exception writes the -1
			// terminator.
			Serialize(exc.InnerException, writer);
		}

		public static Exception Deserialize(string label, string exeName, int processExitCode, string resultsFileName)
		{
			return Deserialize(label, exeName, "", processExitCode, resultsFileName);
		}

		public static Exception Deserialize(string label, string exeName, string documentStringId, int processExitCode, string resultsFileName)
		{
			try
			{
				using (TextDeserializer reader = new TextDeserializer(resultsFileName))
				{
					ExternalExeException result = Deserialize(reader);
				    // The four-argument overload passes an empty document id, so its message is
				    // never rewritten.
				    if (result != null && !string.IsNullOrEmpty(documentStringId))
				    {
						// With label "Scan" and exe "worker.exe", document D1 and exit code 2, the
						// message becomes "Scan: worker.exe failed on document D1, error: 2, "
						// followed by the original message.
						string title = string.IsNullOrEmpty(label) ? exeName : label + @": " + exeName;
						result = new ExternalExeException(result.ExceptionType, $"{title} failed on document {documentStringId}, error: {processExitCode}, {result.Message}",
                                                          result.Source, result.StackTrace, result.InnerException)
                                                          { Retriable = result.Retriable };
                    }

                    return result;
				}

			}
			catch (Exception e)
			{
				// A failure while reading is returned as the exception rather than thrown.
				return e;
			}
		}

		public static ExternalExeException Deserialize(TextDeserializer reader)
		{
			string label = reader.ReadString();
			int version = reader.ReadInt32();
			
			if ("Exception" == label)
			{
				switch (version)
				{
					// no exception returned from exe
					case -1:
						return null;
					// 2019_5
					case 1:
						using (MemoryStream memoryStream = new MemoryStream(reader.ReadArrayBytes()))
						{
							memoryStream.Position = 0;
							var exc = (Exception)(new BinaryFormatter { Binder = new ExceptionOnlyBinder() }).Deserialize(memoryStream);

							return new ExternalExeException(@"ExternalExeException", exc.Message, exc.Source, exc.StackTrace, exc.InnerException);
						}
					// 2019_5_spawned
					// 2020_1
					case 3:
						// The constructor arguments are evaluated left to right, which matches the
						// write order: type, message, source, stack trace, then the inner chain.
						bool retriable = reader.ReadBoolean();
						return new ExternalExeException(
							reader.ReadString(),
							reader.ReadString(),
							reader.ReadString(),
							reader.ReadString(),
							Deserialize(reader))
						{ Retriable = retriable };
				}
			}

			throw new DeserializeException(typeof(ExternalExeException), label, version);
		}

		private sealed class ExceptionOnlyBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// Allows only Exception types and the dictionary type used by Exception.Data; any
				// other type stops deserialization with a SerializationException.
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				if (type != null && (typeof(Exception).IsAssignableFrom(type) || type.FullName == "System.Collections.ListDictionaryInternal"))
					return type;
				throw new SerializationException("Unexpected type in exception data: " + typeName);
			}
		}
	}
}

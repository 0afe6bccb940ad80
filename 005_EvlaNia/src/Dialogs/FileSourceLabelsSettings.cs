/*
 * Holds an ordered list of file-source label strings and persists it through the text serializer.
 * Every assignment to Labels goes through a setter that upgrades older lists in place: it renames
 * two BMP entries and pads the array to 26 slots with default names. Deserialize sends version 0
 * data through the array constructor, which first reshapes legacy lists, and sends version 1 data,
 * the version Serialize writes, straight through the setter.
 */
using RaltaVik.Exceptions;
using MiroNor;
using System;

namespace EvlaNia.Dialogs
{
	public class FileSourceLabelsSettings : ISerializable
	{
		string[] m_Labels;
		public string[] Labels
		{
			get
			{
				return m_Labels;
			}
			// Each padding step fires only when the array is shorter than its target, so the steps
			// stack. A 17-element list grows to 18, 19, 20, 24 and then 26, gaining every default
			// name from slot 17 on. A list of 26 or more is kept as is, apart from the two
			// renames.
			set
			{
				m_Labels = value;
				if ("Attachment_BMP" == m_Labels[11])
				{
					m_Labels[11] = "Attachment_PNG";
				}
				if ("Imported_BMP" == m_Labels[15])
				{
					m_Labels[15] = "Imported_PNG";
				}
                if (18 > Labels.Length)
				{
					// Resize swaps m_Labels for a new array, and the getter returns m_Labels, so
					// the writes through Labels below land in the new array.
					Array.Resize<string>(ref m_Labels, 18);
					Labels[17] = "Processed_TIF";
				}
				if (19 > Labels.Length)
				{
					Array.Resize<string>(ref m_Labels, 19);
					Labels[18] = "Processed_JPG";
				}
				if (20 > Labels.Length)
				{
					Array.Resize<string>(ref m_Labels, 20);
					Labels[19] = "All_Processed_PDFs_of_Set";
				}
                // Slots 20 to 23 are written together, so a list of 21 to 23 entries has its
                // existing tail overwritten by these names.
                if (24 > Labels.Length)
				{
					Array.Resize<string>(ref m_Labels, 24);
					Labels[20] = "Attachment_Excel";
					Labels[21] = "Attachment_Word";
					Labels[22] = "Imported_Excel";
					Labels[23] = "Imported_Word";
				}
                if (26 > Labels.Length)
				{
					Array.Resize<string>(ref m_Labels, 26);
					Labels[24] = "Attachment_Text";
					Labels[25] = "Imported_Text";
				}
            }
		}

		public FileSourceLabelsSettings()
		{
			Labels = new string[] { "Link_XML", "Link_PDF", "Link_HTML", "Attachment_XML", "Attachment_PDF", "Body_PDF", "Email_PDF", "Email_EML", "Email_MSG", "Attachment_TIF", "Attachment_JPG", "Attachment_PNG", "Imported_TIF", "Processed_PDF", "Imported_JPG", "Imported_PNG", "Imported_PDF", "Processed_TIF", "Processed_JPG", "All_Processed_PDFs_of_Set", "Attachment_Excel", "Attachment_Word", "Imported_Excel", "Imported_Word", "Attachment_Text", "Imported_Text" };
		}

        /// <summary>
        /// An input of 16 or more is used directly. An input of 12 to 15 keeps its first 12 entries
        /// and one of 9 to 11 keeps its first 9, each filled out to 17 with defaults. Fewer than 9
        /// gets an all-default 17-entry list, and the setter then pads every result to 26.
        /// </summary>
        public FileSourceLabelsSettings(string[] fileSourceLabels)
        {
            this.Labels = (16 <= fileSourceLabels.Length) ? fileSourceLabels : ((12 <= fileSourceLabels.Length) 	? new string[] { fileSourceLabels[0],
																												 fileSourceLabels[1],
																												 fileSourceLabels[2],
																												 fileSourceLabels[3],
																												 fileSourceLabels[4],
																												 fileSourceLabels[5],
																												 fileSourceLabels[6],
																												 fileSourceLabels[7],
																												 fileSourceLabels[8],
																												 fileSourceLabels[9],
																												 fileSourceLabels[10],
																												 fileSourceLabels[11],
																												 "Imported_TIF",
																												 "Imported_PDF",
																												 "Imported_JPG",
																												 "Imported_PNG",
																												 "Index_File"
            }								
		: ((9 <= fileSourceLabels.Length) ? new string[] { fileSourceLabels[0],
														   fileSourceLabels[1],
														   fileSourceLabels[2],
														   fileSourceLabels[3],
														   fileSourceLabels[4],
														   fileSourceLabels[5],
														   fileSourceLabels[6],
														   fileSourceLabels[7],
														   fileSourceLabels[8],
														   "Attachment_TIF",
														   "Attachment_JPG",
														   "Attachment_PNG",
														   "Imported_TIF",
														   "Imported_PDF",
														   "Imported_JPG",
														   "Imported_PNG",
														   "Index_File" }
		        : new string[] { "Link_XML", "Link_PDF", "Link_HTML", "Attachment_XML", "Attachment_PDF", "Body_PDF", "Email_PDF", "Email_EML", "Email_MSG", "Attachment_TIF", "Attachment_JPG", "Attachment_PNG", "Imported_TIF", "Imported_PDF", "Imported_JPG", "Imported_PNG", "Index_File" }));
			// A 16-entry input reaches this point with slot 16 left null by the resize to 18, and
			// the 17-entry layouts carry Index_File there. Both cases get Imported_PDF at 16 and
			// Processed_PDF at 13.
			if (null == Labels[16] || "Index_File" == Labels[16])
			{
				Labels[16] = "Imported_PDF";
				Labels[13] = "Processed_PDF";
			}		
        }

        public Guid TypeId
		{
			get
			{
				return new Guid("{FA7BDC34-7866-4C2B-9FDE-253EB5F8E650}");
			}
		}

		public string Label
		{
			get
			{
                return "Source Labels";
			}
		}

		public string Category
		{
			get
			{
				return "Settings";
			}
		}

		/// <summary>
		/// Version 1 builds the default labels and then replaces them through the setter, which
		/// still pads short lists. Any other version throws.
		/// </summary>
		public ISerializable Deserialize(TextDeserializer reader)
        {
            var version = reader.ReadInt32();
            switch (version)
            {
                case 0:
                    return new FileSourceLabelsSettings(reader.ReadArrayStrings());

                case 1:
                    return new FileSourceLabelsSettings { Labels = reader.ReadArrayStrings() }; 

                default:
                    throw new DeserializeException(GetType(), version);       
            }
        }

		public void Serialize(TextSerializer writer)
        {
            writer.Write(1);//Version
            writer.Write(Labels);
        }
	}
}

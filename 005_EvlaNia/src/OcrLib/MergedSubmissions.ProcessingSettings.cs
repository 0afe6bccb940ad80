/*
 * Holds a fixed set of OCR processing options and converts them to and from a versioned text
 * stream through ISerializable. Serialize always writes the version 2 layout: a leading version
 * number, then each option in a fixed order. Deserialize reads the version number first and
 * accepts the layouts of versions 0, 1 and 2. Options missing from an older layout keep their
 * field initializers on the new instance, so the defaults below also serve as upgrade values.
 */
using System;

using DevExpress.Pdf;

using RaltaVik.Exceptions;


using MiroNor;

namespace EvlaNia.OcrLib
{
    public class ProcessingSettings : ISerializable {
        /// <summary>
        /// A new Guid is built on every get, but its value is constant, so every instance of this
        /// type reports the same identifier.
        /// </summary>
        public Guid TypeId {
            get {
                return new Guid("{9BD052D5-CAD1-49E9-8D7C-3D003B58E14C}");
            }
        }

        /// <summary>
        /// Optional: human-readable type name.
        /// </summary>
        public string Label {
            get {
                return "Processing Options";
            }
        }

        public string Category {
            get {
                return "Settings";
            }
        }

        /// <summary>
        /// Returns a fresh instance rather than filling this one; the reader must be positioned at
        /// the version number that Serialize writes first.
        /// </summary>
        public ISerializable Deserialize(TextDeserializer reader) {
            var version = reader.ReadInt32();
            switch (version) {
                // Version 0 carries three extra remove-spaces flags after SectionPage, and only
                // this case reads them.
                case 0:
                    return new ProcessingSettings {
                        RotateType = (ExtractTextSettings.Rotate)reader.ReadInt32(),
                        InvertText = reader.ReadBoolean(),
                        InvertPage = reader.ReadBoolean(),
                        SpeedType = (ExtractTextSettings.Speed)reader.ReadInt32(),
                        RejectRubbish = reader.ReadBoolean(),
                        MergeBreakChars = reader.ReadBoolean(),
                        OcrB = reader.ReadBoolean(),
                        SectionPage = reader.ReadBoolean(),
                        m_DeprecatedRemoveSpacesBefore = reader.ReadBoolean(),
                        m_DeprecatedRemoveSpacesBetween = reader.ReadBoolean(),
                        m_DeprecatedRemoveSpacesAfter = reader.ReadBoolean(),
                    };
                // Version 1 is version 0 without the remove-spaces flags, so Deskew through
                // RejectPoor stay true from their initializers.
                case 1:
                    return new ProcessingSettings {
                        RotateType = (ExtractTextSettings.Rotate)reader.ReadInt32(),
						InvertText = reader.ReadBoolean(),
						InvertPage = reader.ReadBoolean(),
						SpeedType = (ExtractTextSettings.Speed)reader.ReadInt32(),
						RejectRubbish = reader.ReadBoolean(),
						MergeBreakChars = reader.ReadBoolean(),
						OcrB = reader.ReadBoolean(),
						SectionPage = reader.ReadBoolean(),
					};
				// Reads exactly the order Serialize writes; reordering either side without a new
				// version would shift every later value.
				case 2:
					return new ProcessingSettings {
                        RotateType = (ExtractTextSettings.Rotate)reader.ReadInt32(),
                        InvertText = reader.ReadBoolean(),
                        InvertPage = reader.ReadBoolean(),
                        SpeedType = (ExtractTextSettings.Speed)reader.ReadInt32(),
                        RejectRubbish = reader.ReadBoolean(),
                        MergeBreakChars = reader.ReadBoolean(),
                        OcrB = reader.ReadBoolean(),
                        SectionPage = reader.ReadBoolean(),
                        Deskew = reader.ReadBoolean(),
                        RemoveNoise = reader.ReadBoolean(),
                        RemoveLines = reader.ReadBoolean(),
                        RemoveShading = reader.ReadBoolean(),
                        RejectPoor = reader.ReadBoolean(),
                    };
                // Any other version number, such as 3, throws instead of guessing a layout.
                default:
                    throw new DeserializeException(GetType(), version);
            }
        }

        public void Serialize(TextSerializer writer) {
            // Adding an option means raising this number and adding a matching case, while keeping
            // the older cases readable.
            writer.Write(2);
            // Enums are written as their int values; the casts in Deserialize accept any int, even
            // one with no named member.
            writer.Write((int)this.RotateType);
            writer.Write(this.InvertText);
            writer.Write(this.InvertPage);
            writer.Write((int)this.SpeedType);
            writer.Write(this.RejectRubbish);
            writer.Write(this.MergeBreakChars);
            writer.Write(this.OcrB);
            writer.Write(this.SectionPage);
            writer.Write(this.Deskew);
            writer.Write(this.RemoveNoise);
            writer.Write(this.RemoveLines);
            writer.Write(this.RemoveShading);
            writer.Write(this.RejectPoor);
        }

        public ExtractTextSettings.Rotate RotateType = ExtractTextSettings.Rotate.Auto;
        public bool InvertText = true;
        
        public bool InvertPage;
        public ExtractTextSettings.Speed SpeedType;
        
        public bool RejectRubbish = true;
        public bool MergeBreakChars = true;
        public bool OcrB;
        public bool SectionPage;

        /// <summary>
        /// Set only from version 0 data and not written by Serialize, so after a save and reload
        /// they are false.
        /// </summary>
        public bool m_DeprecatedRemoveSpacesBefore;
        public bool m_DeprecatedRemoveSpacesBetween;
        public bool m_DeprecatedRemoveSpacesAfter;

        public bool Deskew = true;
        public bool RemoveNoise = true;
        public bool RemoveLines = true;
        public bool RemoveShading = true;
        public bool RejectPoor = true;
    }
}

/*
 * Holds the settings of a validate action and stores them in a versioned text format through the
 * TextSerializer and TextDeserializer pair. Serialize always writes layout 15, which starts with
 * the version number. Deserialize reads that number and picks one of sixteen older or current
 * layouts. Any setting a layout does not store keeps the default from its field initializer. The
 * field and condition arrays are written and read through static helpers as a count followed by
 * the elements. ValueChangedEventArgs is a small event payload that carries an integer id.
 */
using System;
using RaltaVik.Exceptions;
using MiroNor;



namespace EvlaNia.Actions.Validate.Fields
{
   

    /// <summary>
    /// All settings are public fields or properties with initializers, and those initializers
    /// matter beyond new instances: they are the values an object loaded from an older layout ends
    /// up with for every setting that layout lacks.
    /// </summary>
    public class ValidationSettings: ISerializable
        {
            public string Description { get; set;} =string.Empty;
            /// <summary>
            /// Starts as an empty array rather than null, so a fresh instance serializes a count of
            /// 0; SerializeFields reads values.Length and would throw on null.
            /// </summary>
            public IValidateField[] Fields=new IValidateField[0];
            public bool AllowReject;
            /// <summary>
            /// Every layout reads RejectReasons, so this default only survives on instances created
            /// in code, never on deserialized ones.
            /// </summary>
            public string[] RejectReasons= WorkflowDefinition.DefaultRejectReasons;
            public int HighlightColorIndex{ get; set;}
            public string MenuLabel= "Reject";
            public int MenuIcon;
            public bool HideOk;
            public bool AllowClipping;
            public bool ClipIsDocument;
            public bool ApplyConditions;
            public Conditions.ILogicCondition[] Conditions= new Conditions.ILogicCondition[0];
            /// <summary>
            /// Layouts 0 to 6 do not store Cycle, so objects loaded from them get true here;
            /// DelaySeconds stays 10 only for layout 0, and ShowErrorMessage stays true for layouts
            /// 0 and 1.
            /// </summary>
            public bool Cycle=true;
            public int DelaySeconds= 10;
            public bool ShowErrorMessage= true;
            public bool FastPdf;
            public int Mode;
            public Guid ClassifyFieldId= Guid.Empty;
            /// <summary>
            /// Layouts below 14 leave this fresh empty lookup in place; layout 14 fills only its
            /// DbName, and layout 15 reads the whole object.
            /// </summary>
            public ClassifyLookup ClassifyLookup= new ClassifyLookup();
            /// <summary>
            /// ClassifyLowLevel, ClassifyVeryLowLevel and the other settings after FastPdf are
            /// stored only from layout 13 on, so older data keeps 50 and 15 and the true flags.
            /// </summary>
            public int ClassifyLowLevel= 50;
            public int ClassifyVeryLowLevel= 15;
            public bool AlwaysCheck= true;
            public bool AllowNewType= true;
            public bool UpdateModel= true;
            public UpdateModelSettings UpdateModelSettings= new UpdateModelSettings();


            /// <summary>
            /// Reads the element count written by SerializeFields, then hands the reader and the
            /// list from Field.FieldTypes() to Field.DeserializeField once per slot, casting each
            /// result to IValidateField. A count of 0 yields an empty array and reads nothing more.
            /// </summary>
            public static IValidateField[] DeserializeFields( TextDeserializer reader)
            {
                IValidateField[] value;
                // The count comes straight from the stream; a negative value makes the array
                // allocation throw OverflowException before any element is read.
                value= new IValidateField[reader.ReadInt32()];
                for(int i=0; i < value.Length; ++i)
                    value[i]= (IValidateField)Field.DeserializeField( reader, Field.FieldTypes());
                return value;
            }

            /// <summary>
            /// Works like DeserializeFields, but for condition arrays: it reads the count written
            /// by SerializeConditions, then gets each element from
            /// LogicCondition.DeserializeConditions with LogicCondition.ConditionTypes().
            /// </summary>
            public static Conditions.ILogicCondition[] DeserializeConditions( TextDeserializer reader)
            {
                Conditions.ILogicCondition[] value;

                value= new Conditions.ILogicCondition[reader.ReadInt32()];
                for(int i=0; i < value.Length; ++i)
                    value[i]= (Conditions.ILogicCondition)EvlaNia.Actions.Validate.Conditions.LogicCondition.DeserializeConditions( reader, EvlaNia.Actions.Validate.Conditions.LogicCondition.ConditionTypes());
                return value;
            }


            #region ISerializable
            /// <summary>
            /// Builds a new Guid from the same literal on every call, so the value is constant for
            /// the type even though the instance differs.
            /// </summary>
            public Guid TypeId
            {
                get { return new Guid("{80B76EFD-8DD0-4241-A5E8-DFD71E0656E3}"); }     
            }

            public string Label
            {
                get { return "Validate"; }     
            }

            public string Category
            {
                get { return "Settings"; }     
            }

            /// <summary>
            /// Always returns an empty string, whatever the field values are.
            /// </summary>
            public string Settings()
            {
                return string.Empty;     
            }
            /// <summary>
            /// Returns a new object instead of filling this one. The caller must therefore use the
            /// return value; the instance the call was made on is left unchanged by the data read.
            /// </summary>
            public ISerializable Deserialize( TextDeserializer reader)
            {
                int v= reader.ReadInt32();
                // This assignment goes to the current instance, not to the object returned, so it
                // has no effect on the loaded result; versions 0 to 2 set AllowReject on the
                // returned object themselves, and version 3 or later reads it.
                AllowReject= true;
                // Each case relies on C# running object-initializer assignments left to right, so
                // the order of the reads is the order of the stream. Moving one assignment inside
                // a case shifts every later read.
                switch( v)
                {
                    case 0:
                        // Layout 0 stores only fields and reject reasons, so the result has
                        // DelaySeconds 10, ShowErrorMessage true, Cycle true, an empty Description
                        // and no conditions.
                        return new ValidationSettings{ Fields= DeserializeFields(reader), RejectReasons= reader.ReadArrayStrings(), AllowReject= true};
                    case 1:
                        return new ValidationSettings{ Fields= DeserializeFields(reader), RejectReasons= reader.ReadArrayStrings(), DelaySeconds= reader.ReadInt32(), AllowReject= true};
                    case 2:
                        return new ValidationSettings{ Fields= DeserializeFields(reader), RejectReasons= reader.ReadArrayStrings(), DelaySeconds= reader.ReadInt32(), ShowErrorMessage= reader.ReadBoolean(), AllowReject= true};
                    case 3:
                        return new ValidationSettings{ Fields= DeserializeFields(reader), AllowReject= reader.ReadBoolean(), RejectReasons= reader.ReadArrayStrings(), DelaySeconds= reader.ReadInt32(), ShowErrorMessage= reader.ReadBoolean()};
                    case 4:
                        return new ValidationSettings{ Description= reader.ReadString(), Fields= DeserializeFields(reader), AllowReject= reader.ReadBoolean(), RejectReasons= reader.ReadArrayStrings(), DelaySeconds= reader.ReadInt32(), ShowErrorMessage= reader.ReadBoolean()};
                    case 5:
                        return new ValidationSettings{ Description= reader.ReadString(), HighlightColorIndex= reader.ReadInt32(), Fields= DeserializeFields(reader), AllowReject= reader.ReadBoolean(), RejectReasons= reader.ReadArrayStrings(), DelaySeconds= reader.ReadInt32(), ShowErrorMessage= reader.ReadBoolean()};
                    case 6:
                        return new ValidationSettings{ Description= reader.ReadString(), HighlightColorIndex= reader.ReadInt32(), Fields= DeserializeFields(reader), AllowReject= reader.ReadBoolean(), RejectReasons= reader.ReadArrayStrings(), ApplyConditions= reader.ReadBoolean(), Conditions= DeserializeConditions(reader), DelaySeconds= reader.ReadInt32(), ShowErrorMessage= reader.ReadBoolean()};
                    // Versions 7 and 8 share the same layout, so data written as either loads the
                    // same way.
                    case 7:
                    case 8:
                        return new ValidationSettings{ Description= reader.ReadString(), HighlightColorIndex= reader.ReadInt32(), Fields= DeserializeFields(reader), AllowReject= reader.ReadBoolean(), RejectReasons= reader.ReadArrayStrings(), ApplyConditions= reader.ReadBoolean(), Conditions= DeserializeConditions(reader), Cycle= reader.ReadBoolean(), DelaySeconds= reader.ReadInt32(), ShowErrorMessage= reader.ReadBoolean()};
                    case 9:
                        return new ValidationSettings{ Description= reader.ReadString(), HighlightColorIndex= reader.ReadInt32(), Fields= DeserializeFields(reader), AllowReject= reader.ReadBoolean(), RejectReasons= reader.ReadArrayStrings(), MenuLabel= reader.ReadString(), MenuIcon= reader.ReadInt32(), HideOk= reader.ReadBoolean(), ApplyConditions= reader.ReadBoolean(), Conditions= DeserializeConditions(reader), Cycle= reader.ReadBoolean(), DelaySeconds= reader.ReadInt32(), ShowErrorMessage= reader.ReadBoolean()};
                    case 10:
                        return new ValidationSettings{ Description= reader.ReadString(), HighlightColorIndex= reader.ReadInt32(), Fields= DeserializeFields(reader), AllowReject= reader.ReadBoolean(), RejectReasons= reader.ReadArrayStrings(), MenuLabel= reader.ReadString(), MenuIcon= reader.ReadInt32(), HideOk= reader.ReadBoolean(), AllowClipping= reader.ReadBoolean(), ApplyConditions= reader.ReadBoolean(), Conditions= DeserializeConditions(reader), Cycle= reader.ReadBoolean(), DelaySeconds= reader.ReadInt32(), ShowErrorMessage= reader.ReadBoolean()};
                    case 11:
                        return new ValidationSettings{ Description= reader.ReadString(), HighlightColorIndex= reader.ReadInt32(), Fields= DeserializeFields(reader), AllowReject= reader.ReadBoolean(), RejectReasons= reader.ReadArrayStrings(), MenuLabel= reader.ReadString(), MenuIcon= reader.ReadInt32(), HideOk= reader.ReadBoolean(), AllowClipping= reader.ReadBoolean(), ClipIsDocument= reader.ReadBoolean(), ApplyConditions= reader.ReadBoolean(), Conditions= DeserializeConditions(reader), Cycle= reader.ReadBoolean(), DelaySeconds= reader.ReadInt32(), ShowErrorMessage= reader.ReadBoolean()};
                    case 12:
                        return new ValidationSettings{ Description= reader.ReadString(), HighlightColorIndex= reader.ReadInt32(), Fields= DeserializeFields(reader), AllowReject= reader.ReadBoolean(), RejectReasons= reader.ReadArrayStrings(), MenuLabel= reader.ReadString(), MenuIcon= reader.ReadInt32(), HideOk= reader.ReadBoolean(), AllowClipping= reader.ReadBoolean(), ClipIsDocument= reader.ReadBoolean(), ApplyConditions= reader.ReadBoolean(), Conditions= DeserializeConditions(reader), Cycle= reader.ReadBoolean(), DelaySeconds= reader.ReadInt32(), ShowErrorMessage= reader.ReadBoolean(), FastPdf= reader.ReadBoolean()};
                    case 13:
                        // Layout 13 adds the classification block but stores no lookup, so
                        // ClassifyLookup keeps its default between ClassifyFieldId and
                        // ClassifyLowLevel.
                        return new ValidationSettings{ Description= reader.ReadString(), HighlightColorIndex= reader.ReadInt32(), Fields= DeserializeFields(reader), AllowReject= reader.ReadBoolean(), RejectReasons= reader.ReadArrayStrings(), MenuLabel= reader.ReadString(), MenuIcon= reader.ReadInt32(), HideOk= reader.ReadBoolean(), AllowClipping= reader.ReadBoolean(), ClipIsDocument= reader.ReadBoolean(), ApplyConditions= reader.ReadBoolean(), Conditions= DeserializeConditions(reader), Cycle= reader.ReadBoolean(), DelaySeconds= reader.ReadInt32(), ShowErrorMessage= reader.ReadBoolean(), FastPdf= reader.ReadBoolean(), Mode= reader.ReadInt32(), ClassifyFieldId= reader.ReadGuid(), ClassifyLowLevel= reader.ReadInt32(), ClassifyVeryLowLevel= reader.ReadInt32(), AlwaysCheck= reader.ReadBoolean(), AllowNewType= reader.ReadBoolean(), UpdateModel= reader.ReadBoolean(), UpdateModelSettings= reader.Read<UpdateModelSettings>()};
                    case 14:
                        // Layout 14 stores the lookup as a single string read into DbName; any
                        // other ClassifyLookup members stay at their defaults.
                        return new ValidationSettings{ Description= reader.ReadString(), HighlightColorIndex= reader.ReadInt32(), Fields= DeserializeFields(reader), AllowReject= reader.ReadBoolean(), RejectReasons= reader.ReadArrayStrings(), MenuLabel= reader.ReadString(), MenuIcon= reader.ReadInt32(), HideOk= reader.ReadBoolean(), AllowClipping= reader.ReadBoolean(), ClipIsDocument= reader.ReadBoolean(), ApplyConditions= reader.ReadBoolean(), Conditions= DeserializeConditions(reader), Cycle= reader.ReadBoolean(), DelaySeconds= reader.ReadInt32(), ShowErrorMessage= reader.ReadBoolean(), FastPdf= reader.ReadBoolean(), Mode= reader.ReadInt32(), ClassifyFieldId= reader.ReadGuid(), ClassifyLookup= new ClassifyLookup{ DbName= reader.ReadString()}, ClassifyLowLevel= reader.ReadInt32(), ClassifyVeryLowLevel= reader.ReadInt32(), AlwaysCheck= reader.ReadBoolean(), AllowNewType= reader.ReadBoolean(), UpdateModel= reader.ReadBoolean(), UpdateModelSettings= reader.Read<UpdateModelSettings>()};
                    case 15:
                        // This is the only case whose read order matches Serialize, and both must
                        // change together whenever a setting is added.
                        return new ValidationSettings{ Description= reader.ReadString(), HighlightColorIndex= reader.ReadInt32(), Fields= DeserializeFields(reader), AllowReject= reader.ReadBoolean(), RejectReasons= reader.ReadArrayStrings(), MenuLabel= reader.ReadString(), MenuIcon= reader.ReadInt32(), HideOk= reader.ReadBoolean(), AllowClipping= reader.ReadBoolean(), ClipIsDocument= reader.ReadBoolean(), ApplyConditions= reader.ReadBoolean(), Conditions= DeserializeConditions(reader), Cycle= reader.ReadBoolean(), DelaySeconds= reader.ReadInt32(), ShowErrorMessage= reader.ReadBoolean(), FastPdf= reader.ReadBoolean(), Mode= reader.ReadInt32(), ClassifyFieldId= reader.ReadGuid(), ClassifyLookup= reader.Read<ClassifyLookup>(), ClassifyLowLevel= reader.ReadInt32(), ClassifyVeryLowLevel= reader.ReadInt32(), AlwaysCheck= reader.ReadBoolean(), AllowNewType= reader.ReadBoolean(), UpdateModel= reader.ReadBoolean(), UpdateModelSettings= reader.Read<UpdateModelSettings>()};
                    default:
                        // Any version above 15 or below 0 ends here, with the type and the unknown
                        // number passed to the exception.
                        throw new DeserializeException( GetType(), v);
                }
            }

   
            /// <summary>
            /// Writes the array length first, then each element's TypeId followed by the element
            /// itself. DeserializeFields reads that count back before fetching the elements.
            /// </summary>
            public static void SerializeFields( TextSerializer writer, IValidateField[] values)
            {   
                writer.Write(values.Length);
                foreach( IValidateField f in values)
                {
                    writer.Write(f.TypeId);
                    writer.Write( f);
                }
            }

            /// <summary>
            /// Mirrors SerializeFields for conditions: a count, then each condition's TypeId
            /// followed by the condition. A null array throws on values.Length.
            /// </summary>
            public static void SerializeConditions( TextSerializer writer, Conditions.ILogicCondition[] values)
            {   
                writer.Write(values.Length);
                foreach( Conditions.ILogicCondition q in values)
                {
                    writer.Write(q.TypeId);
                    writer.Write(q);
                }
            }

            /// <summary>
            /// Writes layout 15, field by field, in exactly the order case 15 of Deserialize reads
            /// it. Adding a setting means writing a new version number, appending the write, and
            /// adding a matching case while keeping the old ones, so stored data in earlier layouts
            /// still loads.
            /// </summary>
            public void Serialize( TextSerializer writer)
            {
                // The explicit int cast makes sure the four-byte integer overload is used,
                // matching the ReadInt32 that Deserialize starts with.
                writer.Write((int)15);
                writer.Write( Description);
                writer.Write( HighlightColorIndex);
                SerializeFields( writer, Fields);
                writer.Write(AllowReject);
                writer.Write(RejectReasons);
                writer.Write(MenuLabel);
                writer.Write(MenuIcon);
                writer.Write(HideOk);
                writer.Write(AllowClipping);
                writer.Write(ClipIsDocument);
                writer.Write(ApplyConditions);
                // Conditions are written even when ApplyConditions is false, because the layout
                // has no optional parts and the reader always expects the count.
                SerializeConditions( writer, Conditions);
                writer.Write(Cycle);
                writer.Write( DelaySeconds);
                writer.Write( ShowErrorMessage);
                writer.Write( FastPdf);
                writer.Write(Mode);
                writer.Write(ClassifyFieldId);
                // Written as a whole object, read back in case 15 by Read<ClassifyLookup>; layout
                // 14 instead expected a bare string here.
                writer.Write(ClassifyLookup);
                writer.Write(ClassifyLowLevel);
                writer.Write( ClassifyVeryLowLevel);
                writer.Write(AlwaysCheck);
                writer.Write(AllowNewType);
                writer.Write( UpdateModel);
                writer.Write( UpdateModelSettings);
            }
            #endregion

           
                  
    }



}

namespace EvlaNia.Actions.Validate.Fields
{
    /// <summary>
    /// Event payload that carries only an integer id, fixed when the object is built.
    /// </summary>
    public class ValueChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Readonly, so handlers that receive the same instance all see the value passed to the
        /// constructor.
        /// </summary>
        public readonly int Id;

        public ValueChangedEventArgs( int id)
        {
            Id= id;
        }

    }
   

}

/*
 * Decides whether a setting applies to a document by comparing one document field with evaluated
 * value lines, and stores that condition through the text serializer. Applies reads the field
 * value, evaluates ConditionValue against the document, then compares the two either as text lines
 * or as numbers, depending on Condition.
 */
namespace EvlaNia.Actions.Extract.Extract
{
   using System;
   using System.Linq;
   using RaltaVik.Extensions;
   using MiroNor;
   using EvlaNia.Document;
   using EvlaNia.Evaluate;
   using EvlaNia.MetaServer;
   using EvlaNia.Text;

   public class ApplyConditionSettings : ISerializable
   {
      #region WfActionSettings

      public Guid TypeId
      {
         get { return new Guid("{F5FE4D5D-401C-44F6-AD1F-1763288A8CF3}"); }
      }

      public string Label { get { return "Apply Condition"; } }

      public string Category { get { return "Settings"; } }

      /// <summary>
      /// Only version 0 is understood, and any other version throws. The method returns a new
      /// instance instead of filling this one, and reads the fields in the order Serialize writes
      /// them.
      /// </summary>
      public ISerializable Deserialize(TextDeserializer reader)
      {
         int version = reader.ReadInt32();
         if (0 == version)
            return new ApplyConditionSettings
            {
               Condition = (ApplyCondition)reader.ReadInt32(),
               ConditionFieldId = reader.ReadGuid(),
               ConditionValue = reader.ReadArrayStrings()
         };
         throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
      }

      public void Serialize(TextSerializer writer)
      {
         // The version tag comes first, so changing the field list needs a new version number and
         // a matching branch in Deserialize.
         writer.Write(0);
         writer.Write((int)Condition);
         writer.Write(ConditionFieldId);
         writer.Write(ConditionValue);
      }

      #endregion

      /// <summary>
      /// Serialize stores the enum as its int value, so reordering or inserting members changes
      /// what saved settings mean.
      /// </summary>
      public enum ApplyCondition
      {
         Always,
         Empty,
         NotEmpty,
         EqualTo,
         DifferentThan,
         GreaterThan,
         GreaterThanOrEqualTo,
         LessThan,
         LessThanOrEqualTo,
      }

      public ApplyCondition Condition;

      public Guid ConditionFieldId = Guid.Empty;
      public string[] ConditionValue = new string[0];

      public bool Applies(ServerInfo serverInfo, WfDocument document)
      {
         return Applies(serverInfo, document, false, false, null);
      }

      /// <summary>
      /// With Always, this returns true without reading the field or evaluating anything, and a
      /// Condition the switch does not handle also returns true. EqualTo and DifferentThan turn CR
      /// LF and lone CR into LF, split the right side into lines, and compare each line with the
      /// field text, ignoring case under the current culture. For example, with right side "A\r\nB"
      /// and field "b", EqualTo is true and DifferentThan is false.
      /// </summary>
      public bool Applies(ServerInfo serverInfo, WfDocument document, bool setup, bool extract,
         SeparatePageInfo separatePageInfo)
      {
         if (ApplyCondition.Always != Condition)
         {
            var lhs = document.FieldValues.GetValue(ConditionFieldId);
            var rhs = Actions.Extract.Edit.SetFieldValue
               .ExtractRuleEditSetFieldValue.EvaluateDocumentLines(serverInfo,
                  extract, separatePageInfo, ConditionValue, document, null, true);
            switch (Condition)
            {
               case ApplyCondition.Empty:
                  return string.IsNullOrEmpty(lhs.Value.Text(true));
               case ApplyCondition.NotEmpty:
                  return !string.IsNullOrEmpty(lhs.Value.Text(true));
               case ApplyCondition.EqualTo:
                  return rhs.Text(true).Replace("\r\n", "\n").Replace("\r", "\n").Split('\n')
                     .Any(line => String.Compare(lhs.Value.Text(true), line, StringComparison.CurrentCultureIgnoreCase) == 0);
               case ApplyCondition.DifferentThan:
                  return rhs.Text(true).Replace("\r\n", "\n").Replace("\r", "\n").Split('\n')
                     .All(line => String.Compare(lhs.Value.Text(true), line, StringComparison.CurrentCultureIgnoreCase) != 0);
               // The ordered comparisons convert both sides to double and compare them as numbers,
               // not as text.
               case ApplyCondition.GreaterThan:
                  return lhs.Value.ToDouble() > rhs.ToDouble();
               case ApplyCondition.GreaterThanOrEqualTo:
                  return lhs.Value.ToDouble() >= rhs.ToDouble();
               case ApplyCondition.LessThan:
                  return lhs.Value.ToDouble() < rhs.ToDouble();
               case ApplyCondition.LessThanOrEqualTo:
                  return lhs.Value.ToDouble() <= rhs.ToDouble();
            }
         }
         return true;
      }
   }
}

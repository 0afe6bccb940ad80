using System;
using EvlaNia.Actions;
using EvlaNia.Actions.Classify;
using EvlaNia.Actions.Distribute;
using EvlaNia.Actions.Separate;
using EvlaNia.Actions.Validate.Conditions;
using EvlaNia.Actions.Validate.Fields;
using MiroNor;
using RaltaVik.Exceptions;
using Xunit;

namespace Tests.ValidateOrganize
{
    /// <summary>
    /// The settings the server's queues read back from a saved workflow: what the designer writes
    /// is what the action gets, and a layout the product does not know is refused.
    /// </summary>
    public class ActionSettingsTests
    {
        private static T Reload<T>(T settings) where T : ISerializable, new()
        {
            return TextDeserializer.FromBytes<T>(TextSerializer.ToBytes(settings));
        }

        [Fact]
        public void DistributeGivesABranchAConditionThenTheDefault()
        {
            var fieldId = Guid.NewGuid();
            var settings = Reload(new DistributeSettings { Description = "by country", FieldId = fieldId, Conditions = new[] { "NL", "BE" }, NextActionOffsets = new[] { new int[0], new[] { 1 }, new[] { 2 }, new[] { 3 } } });
            Assert.Equal(fieldId, settings.FieldId);
            Assert.Equal(new[] { 3 }, settings.NextActionOffsets[3]);
            Assert.Equal(new[] { "Error", "NL", "BE", "{ Default }" }, settings.NextActionLabels);
            Assert.Equal("by country, Country", settings.Settings(new[] { new Field { Id = fieldId, FieldLabel = "Country" } }));

            settings = Reload(new DistributeSettings { IfEmail = true, Conditions = new[] { "NL" }, NextActionOffsets = new[] { new int[0], new int[0], new int[0], new int[0] } });
            Assert.Equal(new[] { "Error", "if Email", "if Web Service", "else" }, settings.NextActionLabels);
        }

        [Fact]
        public void AnUnknownSettingsVersionIsRefused()
        {
            var writer = new System.IO.MemoryStream();
            using (var serializer = new TextSerializer(writer))
                serializer.Write(99);
            Assert.Throws<DeserializeException>(() => TextDeserializer.FromBytes<DistributeSettings>(writer.ToArray()));
            Assert.Throws<DeserializeException>(() => TextDeserializer.FromBytes<LogicCondition>(writer.ToArray()));
            Assert.Throws<DeserializeException>(() => TextDeserializer.FromBytes<BlacklistSettings>(writer.ToArray()));
        }

        [Fact]
        public void SeparationModesSurviveTheWorkflow()
        {
            var fieldId = Guid.NewGuid();
            var settings = Reload(new SeparateDocumentSettings
            {
                SeparatePageMode1 = SeparateDocumentSettings.SeparateMode.IfField,
                SeparateCondition1 = SeparateDocumentSettings.ApplySeparateCondition.Changes,
                SeparateConditionFieldId1 = fieldId,
                ApplyAfterSeparator1 = true,
                SeparatePageMode2 = SeparateDocumentSettings.SeparateMode.EveryNPage,
                SeparatePageCount2 = 3,
                DeletePageMode = SeparateDocumentSettings.DeleteMode.Separator
            });
            Assert.Equal(SeparateDocumentSettings.SeparateMode.IfField, settings.SeparatePageMode1);
            Assert.Equal(SeparateDocumentSettings.ApplySeparateCondition.Changes, settings.SeparateCondition1);
            Assert.Equal(fieldId, settings.SeparateConditionFieldId1);
            Assert.True(settings.ApplyAfterSeparator1);
            Assert.Equal(3, settings.SeparatePageCount2);
            Assert.Equal(SeparateDocumentSettings.DeleteMode.Separator, settings.DeletePageMode);
        }

        [Fact]
        public void ALogicConditionAndABlacklistSurviveAndDescribeThemselves()
        {
            var fieldId = Guid.NewGuid();
            var condition = Reload(new LogicCondition
            {
                Description = string.Empty,
                FieldId = fieldId,
                Condition = LogicCondition.ApplyCondition.GreaterThan,
                Values = new[] { "1000" },
                FieldIds = new[] { fieldId },
                AlwaysCheck = new[] { (int)LogicCondition.AlwaysCheckMode.Set }
            });
            Assert.Equal("Field Total is greater than 1000", condition.Settings(new[] { new Field { Id = fieldId, FieldLabel = "Total" } }));
            Assert.Equal(new[] { (int)LogicCondition.AlwaysCheckMode.Set }, condition.AlwaysCheck);

            var blacklist = Reload(new BlacklistSettings { Enabled = true, FieldId = fieldId, Values = new[] { "X", "Y" } });
            Assert.True(blacklist.Enabled);
            Assert.Equal(fieldId, blacklist.FieldId);
            Assert.Equal(new[] { "X", "Y" }, blacklist.Values);
        }

        [Fact]
        public void ClassifyNamesItsMailKindAndReadsTheOldYesNoLayout()
        {
            Assert.Equal("Custom: TIF, JPG", Reload(new ClassifySettings { EmailType = 2, ImageFileTypes = 1 | 4, NextActionOffsets = new[] { new int[0], new int[0], new int[0] } }).Settings(new Field[0]));

            var stream = new System.IO.MemoryStream();
            using (var writer = new TextSerializer(stream))
            {
                writer.Write(0);
                writer.Write(true);
                writer.Write(new[] { new int[0], new[] { 1 }, new[] { 2 } });
            }
            var settings = TextDeserializer.FromBytes<ClassifySettings>(stream.ToArray());
            Assert.Equal("NF-e", settings.Settings(new Field[0]));
            Assert.Equal(new[] { "Error", "Identified", "Other" }, settings.NextActionLabels);
        }

        [Fact]
        public void AValidationSavedBeforeTheRejectSwitchStillRejects()
        {
            // Version 2: no fields, the reject reasons, the delay and the error message switch.
            var stream = new System.IO.MemoryStream();
            using (var writer = new TextSerializer(stream))
            {
                writer.Write(2);
                writer.Write(0);
                writer.Write(new[] { "Wrong vendor" });
                writer.Write(15);
                writer.Write(false);
            }
            var settings = TextDeserializer.FromBytes<ValidationSettings>(stream.ToArray());
            Assert.True(settings.AllowReject);
            Assert.Equal(new[] { "Wrong vendor" }, settings.RejectReasons);
            Assert.Equal(15, settings.DelaySeconds);
        }
    }
}

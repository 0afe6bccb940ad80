using System;
using System.Collections.Generic;
using EvlaNia.Actions.Validate.Fields;
using EvlaNia.Actions.Validate.Fields.Csv;
using EvlaNia.Actions.Validate.Fields.Csv.Column;
using EvlaNia.Actions.Validate.Fields.Date;
using EvlaNia.Actions.Validate.Fields.Hyperlink;
using EvlaNia.Actions.Validate.Fields.List;
using EvlaNia.Actions.Validate.Fields.Note;
using EvlaNia.Actions.Validate.Fields.Number;
using EvlaNia.Actions.Validate.Fields.Text;
using EvlaNia.Document;
using EvlaNia.Text;
using Xunit;

namespace Tests.ValidateOrganize
{
    /// <summary>
    /// Field checks the way the server's Check Validity action runs them: each enabled field is
    /// asked CheckValidity(share, fieldValues) with no control shown.
    /// </summary>
    public class ValidateFieldTests
    {
        private static readonly Guid FieldId = Guid.NewGuid();
        private static readonly Guid OtherFieldId = Guid.NewGuid();

        private static IDictionary<Guid, FieldValue> Values(string value, string other = "")
        {
            return new Dictionary<Guid, FieldValue>
            {
                { FieldId, new FieldValue(new Block(value)) },
                { OtherFieldId, new FieldValue(new Block(other)) }
            };
        }

        private static Validity Check(IValidateField field, IDictionary<Guid, FieldValue> values)
        {
            return field.CheckValidity(new Dictionary<Guid, object>(), values);
        }

        [Fact]
        public void TextFieldPassesAValueAndRefusesABlankOneWhenRequired()
        {
            var field = new ValidateText(FieldId) { Required = true };
            Assert.Equal(Validity.Valid, Check(field, Values("INV-2024-001")));

            field = new ValidateText(FieldId) { Required = true };
            Assert.Equal(Validity.Invalid, Check(field, Values("")));
            Assert.NotEmpty(field.ErrorText);
        }

        [Fact]
        public void TextFieldRefusesTwoLinesAndAsksToCheckABlankOptionalValue()
        {
            var field = new ValidateText(FieldId);
            var values = Values("");
            values[FieldId] = new FieldValue(new Block(new[] { "first", "second" }));
            Assert.Equal(Validity.Invalid, Check(field, values));
            Assert.NotEmpty(field.ErrorText);

            // Not required but CheckIfBlank (the default): a person has to look at it.
            field = new ValidateText(FieldId);
            Assert.Equal(Validity.NotChecked, Check(field, Values("")));
        }

        [Fact]
        public void BlacklistRefusesListedValuesAndThoseOfItsField()
        {
            var field = new ValidateText(FieldId);
            field.Blacklist = new BlacklistSettings { Enabled = true, FieldId = OtherFieldId, Values = new[] { "Unknown" } };
            Assert.Equal(Validity.Invalid, Check(field, Values("UNKNOWN")));
            Assert.NotEmpty(field.ErrorText);
            Assert.Equal(Validity.Invalid, Check(field, Values("ACME", "Foo;acme")));
            Assert.Equal(Validity.Valid, Check(field, Values("Contoso", "Foo;acme")));

            // Switched off, nothing is listed.
            field.Blacklist.Enabled = false;
            Assert.Equal(Validity.Valid, Check(field, Values("UNKNOWN")));
        }

        [Fact]
        public void NumberFieldChecksFormDecimalsAndRange()
        {
            var field = new ValidateNumber { m_FieldId = FieldId, DecimalSeparator = ",", MinDecimals = 0, MaxDecimals = 2, MinimumValue = 1, MaximumValue = 100 };
            Assert.Equal(Validity.Valid, Check(field, Values("12,50")));
            Assert.Equal(Validity.Invalid, Check(field, Values("12,505")));
            Assert.Equal(Validity.Invalid, Check(field, Values("twelve")));
            Assert.Equal(Validity.Invalid, Check(field, Values("100,01")));
            Assert.Equal(Validity.Invalid, Check(field, Values("0")));
        }

        [Fact]
        public void CalculatedNumberAddsAFieldOrMultipliesByAFixedValueAndRefusesAnUnknownOperation()
        {
            var values = Values("12,25", "2,5");
            var settings = new CalculateNumberSettings { FieldId1 = FieldId, Operation = 0, Field2 = OtherFieldId.ToString("B") };
            Assert.Equal("14,75", settings.Calculate(values, ",", 2));
            settings = new CalculateNumberSettings { FieldId1 = FieldId, Operation = 2, Field2 = "4" };
            Assert.Equal("49,00", settings.Calculate(values, ",", 2));
            settings.Operation = 7;
            Assert.Throws<Exception>(() => settings.Calculate(values, ",", 2));
        }

        // The product's own date formula: text and options alternate, "FmDa,DD" being the day.
        private static readonly string[] DayMonthYear = { "", "FmDa,DD", ".", "FmDa,MM", ".", "FmDa,YYYY" };

        [Fact]
        public void DateFieldReadsItsFormatAndKeepsTheLowestDateOfAnotherField()
        {
            var field = new ValidateDate { m_FieldId = FieldId, Format = DayMonthYear, MinimumValue = OtherFieldId.ToString("B") };
            Assert.Equal(Validity.Valid, Check(field, Values("01.03.2024", "28.02.2024")));
            Assert.Equal(Validity.Invalid, Check(field, Values("27.02.2024", "28.02.2024")));
            Assert.Equal(Validity.Invalid, Check(field, Values("01.03.2024 noon", "28.02.2024")));
            Assert.Equal(Validity.Invalid, Check(field, Values("first of March", "28.02.2024")));

            field = new ValidateDate { m_FieldId = FieldId, Format = DayMonthYear, Required = true };
            Assert.Equal(Validity.Invalid, Check(field, Values("")));
        }

        [Fact]
        public void CalculatedDateRefusesAnUnknownOperation()
        {
            Assert.Throws<Exception>(() => CalculateDateSettings.Calculate(Values("28.02.2024", "2"), FieldId, 2, "2", DayMonthYear, DayMonthYear));
        }

        [Fact]
        public void NoteFieldTakesSeveralLinesButNotABlankWhenRequired()
        {
            var field = new ValidateNote(FieldId) { Required = true };
            var values = Values("");
            values[FieldId] = new FieldValue(new Block(new[] { "Deliver at the back door.", "Call first." }));
            Assert.Equal(Validity.Valid, Check(field, values));
            Assert.Equal(Validity.Invalid, Check(new ValidateNote(FieldId) { Required = true }, Values("")));
        }

        [Fact]
        public void ListFieldRefusesTwoLinesAndABlankWhenRequired()
        {
            var values = Values("");
            values[FieldId] = new FieldValue(new Block(new[] { "NL", "BE" }));
            Assert.Equal(Validity.Invalid, Check(new ValidateList { m_FieldId = FieldId }, values));
            Assert.Equal(Validity.Invalid, Check(new ValidateList { m_FieldId = FieldId, Required = true }, Values("")));
            Assert.Equal(Validity.Valid, Check(new ValidateList { m_FieldId = FieldId, Required = true }, Values("NL")));
        }

        [Fact]
        public void HyperlinkFieldIsNeverHeldUpButTellsOfASecondLine()
        {
            var field = new ValidateHyperlink { FieldIds = new[] { FieldId } };
            var values = Values("");
            values[FieldId] = new FieldValue(new Block(new[] { "https://example.org/a", "https://example.org/b" }));
            Assert.Equal(Validity.Valid, Check(field, values));
            Assert.NotEmpty(field.ErrorText);
            Assert.Equal(Validity.Valid, Check(field, Values("https://example.org/a")));
            Assert.Empty(field.ErrorText);
        }

        [Fact]
        public void CsvFieldChecksEachCellByItsColumnKind()
        {
            var field = new ValidateCsv(FieldId)
            {
                Columns = new ICsvColumn[]
                {
                    new CsvColumnText { FieldId = Guid.NewGuid(), Required = true, CheckIfBlank = false },
                    new CsvColumnNumber { FieldId = Guid.NewGuid(), DecimalSeparator = ".", MinDecimals = 0, MaxDecimals = 2, MinimumValue = 1, MaximumValue = 1000, CheckIfBlank = false }
                }
            };
            var values = Values("");
            values[FieldId] = new FieldValue(new Block(new[] { "Widget;12.50", "Gadget;3" }));
            Assert.Equal(Validity.Valid, Check(field, values));

            values[FieldId] = new FieldValue(new Block(new[] { "Widget;12.50", "Gadget;three" }));
            Assert.Equal(Validity.Invalid, Check(field, values));
            values[FieldId] = new FieldValue(new Block(new[] { "Widget;12.50", ";3" }));
            Assert.Equal(Validity.Invalid, Check(field, values));
        }

        [Fact]
        public void CsvFieldCheckLeavesABlankValueBlank()
        {
            var field = new ValidateCsv(FieldId)
            {
                Columns = new ICsvColumn[] { new CsvColumnText { FieldId = Guid.NewGuid(), Required = true, CheckIfBlank = false } }
            };
            var values = Values("");
            values[FieldId] = new FieldValue(new Block());
            Assert.Equal(Validity.Invalid, Check(field, values));
            Assert.Empty(values[FieldId].Value.Lines);
        }

        [Fact]
        public void CsvFieldChecksDateAndCheckBoxColumns()
        {
            var field = new ValidateCsv(FieldId)
            {
                Columns = new ICsvColumn[]
                {
                    new CsvColumnDate { FieldId = Guid.NewGuid(), Format = DayMonthYear, CheckIfBlank = false },
                    new CsvColumnCheckBox { FieldId = Guid.NewGuid(), Required = true }
                }
            };
            var values = Values("");
            values[FieldId] = new FieldValue(new Block(new[] { "12.03.2024;X", "01.04.2024;X" }));
            Assert.Equal(Validity.Valid, Check(field, values));

            values[FieldId] = new FieldValue(new Block(new[] { "12.03.2024;X", "1st of April;X" }));
            Assert.Equal(Validity.Invalid, Check(field, values));
            values[FieldId] = new FieldValue(new Block(new[] { "12.03.2024;", "01.04.2024;X" }));
            Assert.Equal(Validity.Invalid, Check(field, values));
        }

        [Fact]
        public void CsvFieldRebuildsItsValueWhenTheDatabaseEditorChangesALineWithACheckBox()
        {
            var field = new ValidateCsv(FieldId)
            {
                FieldLabel = "Items",
                Columns = new ICsvColumn[] { new CsvColumnText { FieldId = Guid.NewGuid() }, new CsvColumnCheckBox { FieldId = Guid.NewGuid() } }
            };
            var values = Values("");
            values[FieldId] = new FieldValue(new Block(new[] { "Widget,True" }));
            using (var control = (FieldCsv)field.CreateField(new Dictionary<Guid, object>(), null, null, Guid.Empty, false, values, Validity.Valid, null, 0))
            {
                // As the database editor's ValueChanged calls it.
                typeof(FieldCsv).GetMethod("columnEdit_ValueChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { null, EventArgs.Empty });
            }
            Assert.Equal("Widget,True", values[FieldId].Value.Text());
        }

        [Fact]
        public void CsvFieldFocusesADocumentsLineAfterALineAddedBeforeIt()
        {
            var field = new ValidateCsv(FieldId) { FieldLabel = "Pages", Columns = new ICsvColumn[] { new CsvColumnText { FieldId = Guid.NewGuid() } } };
            var values = Values("");
            values[FieldId] = new FieldValue(new Block(new[] { "1", "2" }));
            using (var control = (FieldCsv)field.CreateField(new Dictionary<Guid, object>(), null, null, Guid.Empty, false, values, Validity.Valid, null, 0))
            {
                // The add-line button puts an empty line after the focused first line, before document 2's.
                control.txtValue.SetFocusedNode(control.txtValue.Nodes[0]);
                typeof(FieldCsv).GetMethod("btnCsvAddLine_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { null, EventArgs.Empty });
                control.FocusDocument(1);
                Assert.Equal("2", control.txtValue.FocusedNode[1]);
            }
        }

        [Fact]
        public void TableFieldMakesItsControl()
        {
            var field = new EvlaNia.Actions.Validate.Fields.Table.ValidateTable { Fields = new IValidateField[] { new ValidateText(FieldId) } };
            using (System.Windows.Forms.Control control = field.CreateField(new Dictionary<Guid, object>(), null, null, Guid.Empty, false, Values("Widget"), Validity.Valid, null, 0))
                Assert.IsType<EvlaNia.Actions.Validate.Fields.Table.FieldTable>(control);
        }
    }
}

// Tests of the evaluation syntaxes (EvaluateText.SyntaxType) and of the text types' check-digit
// rules, grouped by kind of rule. The valid values were worked out from each identifier's
// published rule; each invalid value is the valid one with its check digit changed.
using System;
using System.Collections.Generic;
using EvlaNia.Document;
using EvlaNia.Evaluate;
using EvlaNia.Evaluate.Formats;
using EvlaNia.TextType;
using EvlaNia.TextType.Format;
using Xunit;

namespace Tests.EvlaNiaCore
{
    public class EvaluateAndCheckDigitTests
    {
        [Theory]
        // Text (URLs, request bodies, subjects) keeps the value as it is.
        [InlineData(EvaluateText.SyntaxType.Text, "Scans / Week 01 \\ a:b?*<c>.pdf")]
        // Path syntaxes trim each level and join the levels with their own separator.
        [InlineData(EvaluateText.SyntaxType.WindowsPath, "Scans\\Week 01\\a꞉b¿˟(c).pdf")]
        [InlineData(EvaluateText.SyntaxType.UnixPath, "Scans/Week 01/a꞉b¿˟(c).pdf")]
        // No level: the slashes go, so no folder is added; '*' and '?' stay as wildcards.
        [InlineData(EvaluateText.SyntaxType.WindowsPathNoLevel, "Scans  Week 01  a꞉b?*(c).pdf")]
        public void EachSyntaxShapesTheSameFormula(EvaluateText.SyntaxType syntax, string expected)
        {
            var evaluator = new EvaluateFormatDateAndTime(null, syntax);
            var block = evaluator.Evaluate(new[] { "Scans / Week ", "FmDa,WW", " \\ a:b?*<c>.pdf" }, new DateTime(2021, 1, 4));
            Assert.Equal(expected, block.Text(syntax));
        }

        [Fact]
        public void ExtractDateSkipsTheSpacesOfASpaceTag()
        {
            var formula = new[] { "", "FmDa,DD", "", "ChSp", "", "FmDa,MM", "", "ChSp,2", "", "FmDa,YYYY" };
            Assert.Equal(new DateTime(2024, 12, 5), new EvaluateExtractDate().Evaluate(formula, "05 12  2024", out int lastChar));
            Assert.Equal(11, lastChar);
        }

        private static readonly Dictionary<Guid, FieldValue> NoFields = new Dictionary<Guid, FieldValue>();

        private static void AssertCheck(ITextType type, string valid, string invalid)
        {
            Assert.True(string.Empty == type.IsValid(NoFields, valid), type + " refuses " + valid);
            Assert.False(string.Empty == type.IsValid(NoFields, invalid), type + " accepts " + invalid);
        }

        public static IEnumerable<object[]> WeightedMod11 => new[]
        {
            new object[] { new TextTypeBsn(), "111222333", "111222334" },
            new object[] { new TextTypeVatNl(), "NL123456782B01", "NL123456783B01" },
            new object[] { new TextTypeVatNl(), "NL000099998B57", "NL000099998B58" },        // since 2020: the id modulo 97 is 1
            new object[] { new TextTypeVatPt(), "501964843", "501964842" },
            new object[] { new TextTypeVatPt(), "500000000", "500000001" },                  // 11 - remainder 1 gives 0
            new object[] { new TextTypeVatPl(), "5260250995", "5260250994" },
            new object[] { new TextTypeVatCh(), "116281710", "116281711" },
            new object[] { new TextTypeCpf(), "11144477735", "11144477734" },
            new object[] { new TextTypeCnpj(), "11222333000181", "11222333000182" },
            new object[] { new TextTypeDanfe(), "35180512345678000195550010000000011000000012", "35180512345678000195550010000000011000000013" },
            new object[] { new TextTypeVin(), "1M8GDM9AXKP042788", "1M8GDM9A1KP042788" },
            new object[] { new TextTypeWeightedMod11(), "12345678909", "12345678908" },
        };

        [Theory]
        [MemberData(nameof(WeightedMod11))]
        public void WeightedSumModulo11(ITextType type, string valid, string invalid)
        {
            AssertCheck(type, valid, invalid);
        }

        public static IEnumerable<object[]> Modulo97 => new[]
        {
            new object[] { new TextTypeVatBe(), "0403019261", "0403019262" },
            new object[] { new TextTypeNationalNumberBe(), "85073003328", "85073003329" },
            new object[] { new TextTypeNationalNumberBe(), "02010100147", "02010100146" },
            new object[] { new TextTypeNationalNumberBe(), "20010100108", "20010100109" },      // born 1920: the number as it is
            new object[] { new TextTypeVcsBe { Format = 2 }, "+++090/9337/55493+++", "+++090/9337/55494+++" },
            new object[] { new TextTypeKbc(), "12345672", "12345673" },
            new object[] { new TextTypeInamiRiziv(), "12345625000", "12345626000" },
            new object[] { new TextTypeVatFr(), "40303265045", "41303265045" },
            new object[] { new TextTypeVatUk(), "GB980780684", "GB980780685" },
        };

        [Theory]
        [MemberData(nameof(Modulo97))]
        public void RemainderModulo97(ITextType type, string valid, string invalid)
        {
            AssertCheck(type, valid, invalid);
        }

        public static IEnumerable<object[]> Luhn => new[]
        {
            new object[] { new TextTypeLuhn { MinimumLength = 11, MaximumLength = 11 }, "79927398713", "79927398714" },
            new object[] { new TextTypeVatZa(), "4000000002", "4000000003" },
            new object[] { new TextTypeVatSp(), "ESA58818501", "ESA58818502" },
            // Boleto: each field carries a Luhn digit, the whole barcode a mod-11 digit (index 32).
            new object[] { new TextTypeBoletoBancario(), "00190500954014481606906809350314112340000010000", "00190500954014481606906809350315112340000010000" },
            new object[] { new TextTypeBoletoBancario(), "836400000011154100481006500000000009012345678903", "836400000011154100481006500000000009012345678904" }, // a utility bill: a Luhn digit per block
            new object[] { new TextTypeBoletoBancario { Format = 1 }, "00191123400000100000500940144816060680935031", "00192123400000100000500940144816060680935031" },
            new object[] { new TextTypeBoletoBancario { Format = 1 }, "83600000001154100481005000000000001234567890", "83640000001154100481005000000000001234567890" }, // a utility barcode: its general digit (index 3)
        };

        [Theory]
        [MemberData(nameof(Luhn))]
        public void DoubledDigitsModulo10(ITextType type, string valid, string invalid)
        {
            AssertCheck(type, valid, invalid);
        }

        [Fact]
        public void OtherCheckRules()
        {
            AssertCheck(new TextTypeAbn(), "51824753556", "51824753557");                 // weights, modulo 89
            AssertCheck(new TextTypeVatDe(), "136695976", "136695977");                   // ISO 7064 MOD 11,10
            AssertCheck(new TextTypeVatDe(), "136695030", "136695031");                   // ... where 10 gives 0
            AssertCheck(new TextTypeVatSp(), "12345678Z", "12345678T");                   // DNI letter, modulo 23
            AssertCheck(new TextTypeVatSp(), "X1234567L", "X1234567T");                   // NIE: X counts as 0
            AssertCheck(new TextTypeCzechSlovakPid(), "7801231240", "7801231241");        // whole number modulo 11
            AssertCheck(new TextTypeTin(), "12-3456789", "12-345-6789");                  // no check digit: the form only
        }
    }
}

/*
 * Provides the lists of text types offered for finding and for validating values. Each call builds
 * new instances, so settings changed on one returned object, such as a Format, do not reach other
 * callers. The validate list holds the same types in the same relative order as the find list and
 * adds the email address, matching file and Zaaknummer types.
 */
using EvlaNia.TextType.Format;

namespace EvlaNia.TextType
{
	public class TextTypes
	{
		/// <summary>
		/// All instances start with default settings, for example Format 0 on the boleto type.
		/// </summary>
		public static ITextType[] ForFind()
		{
			return new ITextType[]
			{
				new TextTypeMask(),
				new TextTypeAbn(),
				new TextTypeNationalNumberBe(),
				new TextTypeVcsBe(),
				new TextTypeVatBe(),
				new TextTypeBoletoBancario(),
				new TextTypeBsn(),
				new TextTypeCpf(),
				new TextTypeCnpj(),
				new TextTypeCzechSlovakPid(),
				new TextTypeDanfe(),
				new TextTypeVatNl(),
				new TextTypeVatFr(),
				new TextTypeVatDe(),
				new TextTypeIban(),
				new TextTypeInamiRiziv(),
				new TextTypeKbc(),
				new TextTypeLuhn(),
				new TextTypeTin(),
				new TextTypeOysterCard(),
				new TextTypeVatPl(),
				new TextTypeVatPt(),
				new TextTypeVatZa(),
				new TextTypeVatSp(),
				new TextTypeVatCh(),
				new TextTypeVatUk(),
				new TextTypeVin(),
				new TextTypeWeightedMod11(),
			};
		}

		public static ITextType[] ForValidate()
		{
			return new ITextType[]
			{
				new TextTypeMask(),
				new TextTypeAbn(),
				new TextTypeNationalNumberBe(),
				new TextTypeVcsBe(),
				new TextTypeVatBe(),
				new TextTypeBoletoBancario(),
				new TextTypeBsn(),
				new TextTypeCpf(),
				new TextTypeCnpj(),
				new TextTypeCzechSlovakPid(),
				new TextTypeDanfe(),
				new TextTypeEmailAddress(),
				new TextTypeVatNl(),
				new TextTypeVatFr(),
				new TextTypeVatDe(),
				new TextTypeIban(),
				new TextTypeInamiRiziv(),
				new TextTypeKbc(),
				new TextTypeLuhn(),
				new TextTypeMatchingFile(),
				new TextTypeTin(),
				new TextTypeOysterCard(),
				new TextTypeVatPl(),
				new TextTypeVatPt(),
				new TextTypeVatZa(),
				new TextTypeVatSp(),
				new TextTypeVatCh(),
				new TextTypeVatUk(),
				new TextTypeVin(),
				new TextTypeWeightedMod11(),
				new TextTypeZaaknummer(),
			};
		}
	}
}

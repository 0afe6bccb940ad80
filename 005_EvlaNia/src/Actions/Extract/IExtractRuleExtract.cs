/*
 * Adds an image selection to an extraction rule, and chooses page indexes from a page count and a
 * default page.
 */
using MiroNor;
using EvlaNia.Controls;

namespace EvlaNia.Actions.Extract;

public interface IExtractRuleExtract : IExtractRule, ISerializable
{
	ImageSelection ImageSelection { get; }
	int[] PageIndexes(int pageCount, int defaultPage);
}

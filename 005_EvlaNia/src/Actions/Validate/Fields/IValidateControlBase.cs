/*
 * Defines members a validation control provides: forced tab-stop focus, compact view, font size,
 * and a height derived from a label height.
 */
namespace EvlaNia.Actions.Validate.Fields
{
	public interface IValidateControlBase
    {
	    void FocusForceTabStop();
	    bool CompactView { set; }
	    int FontSize { set; }
	    int GetHeight(int labelHeight);
    }
}

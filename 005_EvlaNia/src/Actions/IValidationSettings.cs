/*
 * Exposes the field ValidationSettings of a validation action's settings.
 */
using MiroNor;
using EvlaNia.Actions.Validate.Fields;

namespace EvlaNia.Actions;

public interface IValidationSettings : IDescActionSettings, IActionSettings, ISerializable
{
	ValidationSettings ValidationSettings { get; }
}

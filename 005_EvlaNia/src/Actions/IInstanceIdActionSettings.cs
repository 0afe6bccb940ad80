/*
 * Gives action settings a readable and writable instance identifier, held as a Guid.
 */
using System;
using System.Windows.Forms;
using MiroNor;
using EvlaNia.MetaServer;

namespace EvlaNia.Actions;

public interface IInstanceIdActionSettings : IDescActionSettings, IActionSettings, ISerializable
{
	Guid InstanceId { get; set; }
}

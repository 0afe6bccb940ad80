using System;

namespace EvlaNia.Actions.Extract.Extract.Text
{
    /// <summary>
    /// Marks a write-only member kept only so that older saved rules can still be read; it hands
    /// the old value on to its newer place and is never written back.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    internal sealed class DeprecatedAttribute : Attribute
    {
    }
}

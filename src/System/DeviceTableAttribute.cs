/*
 * Attribute for fields that carries a required, non-blank name.
 */
using System.Diagnostics.CodeAnalysis;

namespace System;

[AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
public class DeviceTableAttribute : Attribute
{
    public virtual string Name { get; private set; }

    public DeviceTableAttribute([NotNull] string name)
    {
        // Null, empty or whitespace names throw; any other name is stored untrimmed.
        if (string.IsNullOrWhiteSpace(name))
            throw new ArgumentNullException(nameof(name));

        Name = name;
    }
}

/*
 * Two-level thread-safe map from an outer key to a case-insensitive inner dictionary of objects,
 * read and written through GetValue and SetValue.
 */
using System.Collections.Concurrent;

namespace System;

/// <summary>
/// [键/值] = [enumName/[enumTypeValue/enumTypeText]], if enumName = "EnumType",so "Value"="enumTypeValue" maybe 0,and "Text" = "enumTypeText" maybe "Enum Type".
/// </summary>
internal class EnumDictionary : ConcurrentDictionary<string, ConcurrentDictionary<string, object>>
{
    /// <summary>
    /// Returns null when either the outer or the inner key is absent instead of throwing; outer
    /// keys use the default case-sensitive comparer, inner keys ignore case.
    /// </summary>
    internal object? GetValue(string key, string childrenKey)
    {
        object? value = null;
        if (ContainsKey(key))
        {
            ConcurrentDictionary<string, object>? children = this[key];
            if (children is not null && children.Count > 0 && children.ContainsKey(childrenKey))
            {
                value = children[childrenKey];
            }
        }

        return value;
    }

    /// <summary>
    /// Overwrites an existing inner entry; for an unseen outer key it builds a new case-insensitive
    /// inner dictionary holding only this entry and adds it.
    /// </summary>
    internal void SetValue(string key, string childrenKey, object value)
    {
        if (ContainsKey(key))
        {
            ConcurrentDictionary<string, object>? children = this[key];
            if (children is null)
                children = new ConcurrentDictionary<string, object>(StringComparer.OrdinalIgnoreCase);

            if (children.ContainsKey(childrenKey))
            {
                children[childrenKey] = value;
            }
            else
            {
                _ = children.TryAdd(childrenKey, value);
            }
        }
        else
        {
            ConcurrentDictionary<string, object> children = new(StringComparer.OrdinalIgnoreCase);
            _ = children.TryAdd(childrenKey, value);

            _ = TryAdd(key, children);
        }
    }
}

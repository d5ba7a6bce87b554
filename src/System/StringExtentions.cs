/*
 * Reports whether a string is null or holds only whitespace.
 */
namespace System;

public static class StringExtentions
{
    public static bool IsNullOrWhiteSpace(string helper)
    {
        // Example: "  " trims to "", so it returns true.
        return helper == null || string.IsNullOrEmpty(helper.Trim());
    }
}

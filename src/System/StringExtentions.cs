namespace System;

public static class StringExtentions
{
    public static bool IsNullOrWhiteSpace(this string helper)
    {
        return helper == null || string.IsNullOrEmpty(helper.Trim());
    }
}

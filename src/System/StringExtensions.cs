namespace System;

/// <summary>
/// 字符串扩展方法
/// </summary>
public static class StringExtensions
{
    /// <summary>
    /// 参照 Microsoft.AspNetCore.Mvc.ModelBinding.ModelBindingHelper
    /// </summary>
    private static readonly string[] _nullEquivalentValues =
    [
        "null",
        "undefined",
        "nan",             
        "nil",             
        "none",
        "empty",
        "(null)",
        "[null]",
        "{null}",
        "<null>"           
    ];

    /// <summary>
    /// 检查字符串是否为空或缺失（包含null等常见表示）
    /// </summary>
    /// <returns>如果字符串为空白或表示无值，返回true；否则false</returns>
    public static bool IsNullOrMissing(this string? source)
    {
        // 处理明显空值情况
        if (string.IsNullOrWhiteSpace(source))
            return true;

        // 标准化处理：去除首尾空白
        var normalizedValue = source.Trim();
        if (normalizedValue.Length == 0)
            return true;

        // 检查是否为常见的"空值"标记
        // 参照 Microsoft.AspNetCore.Mvc.ModelBinding.ModelBindingHelper
        foreach (var nullValue in _nullEquivalentValues)
        {
            if (string.Equals(normalizedValue, nullValue, StringComparison.OrdinalIgnoreCase))
                return true;
        }

        return false;
    }

    /// <summary>
    /// 检查字符串是否不为空或缺失（包含null等常见表示）
    /// </summary>
    /// <returns>如果字符串为空白或表示无值，返回false；否则true</returns>
    public static bool IsNotNullOrMissing(this string? source)
    {
        return !IsNullOrMissing(source);
    }

    /// <summary>
    /// 检查字符串是否为空或空白
    /// </summary>
    /// <param name="source">判断的字符串对象</param>
    /// <returns>如果字符串为空引用、空字符串或仅包含空白字符，返回true；否则返回false</returns>
    /// <remarks>
    /// 这是 string.IsNullOrWhiteSpace 的扩展方法封装
    /// 不会处理常见的||无值标记
    /// </remarks>
    public static bool IsNullOrWhiteSpace(this string? source)
    {
        return string.IsNullOrWhiteSpace(source);
    }

    /// <summary>
    /// 如果源字符串为空或缺失，返回默认值；否则返回源字符串
    /// </summary>
    /// <param name="source">要检查的字符串</param>
    /// <param name="defaultValue">当源字符串为空或缺失时返回的默认值</param>
    /// <returns>如果源字符串为空或缺失，返回默认值；否则返回源字符串</returns>
    public static string IfNullOrMissing(this string? source, string defaultValue)
    {
        return source.IsNullOrMissing() ? defaultValue : source;
    }

    /// <summary>
    /// 如果源字符串为空或缺失，返回默认值；否则返回源字符串
    /// </summary>
    /// <param name="source">要检查的字符串</param>
    /// <param name="defaultValueProvider">获取默认值的委托，当源字符串为空或缺失时执行</param>
    /// <returns>如果源字符串为空或缺失，返回默认值；否则返回源字符串</returns>
    public static string? IfNullOrMissing(this string? source, Func<string?> defaultValueProvider)
    {
        if (defaultValueProvider is null) { throw new ArgumentNullException(nameof(defaultValueProvider)); }
        return source.IsNullOrMissing() ? defaultValueProvider() : source;
    }


    /// <summary>
    /// 安全去除字符串的首尾空格
    /// </summary>
    /// <param name="source">源字符串</param>
    /// <returns>处理后的字符串</returns>
    public static string? SafeTrim(this string? source)
    {
        return source?.Trim();
    }

    /// <summary>
    /// 安全去除字符串的首尾空格
    /// </summary>
    /// <param name="source">源字符串</param>
    /// <param name="defaultValue">默认值</param>
    /// <returns>处理后的字符串</returns>
    public static string? SafeTrim(this string? source, string? defaultValue)
    {
        var s = source?.Trim();
        return s.IsNullOrMissing() ? defaultValue : s;
    }
}

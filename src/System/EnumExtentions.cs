using System.Collections.Concurrent;
using System.ComponentModel;
using System.Reflection;
using VelraTro.Model;

namespace System;

/// <summary>
/// Enum 扩展方法<br />
/// Enum extension methods
/// </summary>
public static class EnumExtentions
{

    #region Convert

    /// <summary>
    /// 枚举转换为名字<br />
    /// Convert enum to name
    /// <para>调用示例：<see cref="EnumType.Pause"/>.GetName() => Pause</para>
    /// </summary>
    /// <typeparam name="TEnum">枚举类型<br />Enum type</typeparam>
    /// <param name="helper">枚举</param>
    public static string GetName<TEnum>(this TEnum helper) where TEnum : struct
        => Enum.GetName(typeof(TEnum), helper);

    /// <summary>
    /// 枚举转换为文本<br />
    /// Convert enum to text
    /// <para>调用示例：<see cref="EnumType.Pause"/>.GetText() => Description</para>
    /// </summary>
    /// <typeparam name="TEnum">枚举类型<br />Enum type</typeparam>
    /// <param name="helper">枚举</param>
    public static string GetText<TEnum>(this TEnum helper) where TEnum : struct
    {
        string name = helper.GetName();
        Type enumType = typeof(TEnum);
        FieldInfo? field = enumType.GetField(name);
        if (field is null)
            throw new ArgumentException(string.Format("参数{0}不是枚举类型{1}的有效值", name, enumType), "value");

        DescriptionAttribute? desc = field.GetCustomAttributes(typeof(DescriptionAttribute), true).Cast<DescriptionAttribute>().FirstOrDefault(m => m is not null && !string.IsNullOrWhiteSpace(m.Description));
        if (desc is not null)
            return desc.Description;

        return name;
    }

    /// <summary>
    /// 以 <see cref="DescriptionAttribute.Description"/> 转换枚举, 调用示例："Description Text".ToEnumByText&lt;EnumType&gt;() => <see cref="EnumType.Pause"/>
    /// </summary>
    /// <typeparam name="TEnum">枚举类型值</typeparam>
    /// <param name="helper">Description 值，<see cref="DescriptionAttribute.Description"/></param>
    /// <returns>枚举值，若匹配失败则返回 default(TEnum) 的枚举值</returns>
    public static TEnum ToEnumByText<TEnum>(this string helper)
    {
        TEnum? @enum = default;
        if (string.IsNullOrWhiteSpace(helper))
            throw new ArgumentNullException(nameof(helper));

        helper = helper.Trim();
        ConcurrentDictionary<string, TEnum>? enumValues = EnumHelper.GetTexts<TEnum>();
        if (enumValues is not null && enumValues.Count > 0 && enumValues.ContainsKey(helper))
        {
            @enum = enumValues[helper];
        }

        return @enum;
    }

    /// <summary>
    /// 枚举名称转换为枚举类型<br />
    /// Convert enumerated name to enumerated type
    /// <para>调用示例：“Pause”.ToEnum&lt;EnumType&gt;() => <see cref="EnumType.Pause"/></para>
    /// </summary>
    /// <typeparam name="TEnum">枚举类型<br />Enum type</typeparam>
    /// <param name="helper">枚举名称</param>
    public static TEnum ToEnum<TEnum>(this string helper)
        => (TEnum)Enum.Parse(typeof(TEnum), helper, true);

    /// <summary>
    /// 字典类型用于缓存枚举的文本值，以便相同的枚举类型不需要多次加载文本值<br />
    /// The dictionary type is used to cache the text value of the enumeration, so that the same enumeration type does not need to load the text value multiple times
    /// </summary>
    internal static readonly EnumDictionary EnumTextDictionary = new();

    #endregion

    #region ToEnum

    /// <summary>
    /// 枚举的整数值转换为枚举类型<br />
    /// Convert the integer value of the enum to the enum type
    /// </summary>
    /// <typeparam name="TEnum">枚举类型</typeparam>
    /// <param name="helper">枚举的整数值</param>
    public static TEnum ToEnum<TEnum>(this int helper)
        => helper.ToString().ToEnum<TEnum>();

    /// <summary>
    /// 枚举的整数值转换为枚举类型<br />
    /// Convert the integer value of the enum to the enum type
    /// </summary>
    /// <typeparam name="TEnum">枚举类型</typeparam>
    /// <param name="helper">枚举的整数值</param>
    public static TEnum ToEnum<TEnum>(this decimal helper)
        => helper.ToString("G29", Globalization.CultureInfo.InvariantCulture).ToEnum<TEnum>();

    #endregion


    /// <summary>
    /// 字典类型用于缓存枚举的文本值，以便相同的枚举类型不需要多次加载文本值<br />
    /// The dictionary type is used to cache the text value of the enumeration, so that the same enumeration type does not need to load the text value multiple times
    /// </summary>
    internal static readonly ConcurrentDictionary<string, List<ValueText>> EnumValueTextLists = new(StringComparer.OrdinalIgnoreCase);
}

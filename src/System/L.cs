using Microsoft.Extensions.Localization;

namespace System;

/// <summary>
/// 多语言文本<br />
/// Localized texts
/// </summary>
public static class L
{
    /// <summary>
    /// 应用程序的本地化器，应用程序设置前为 <see langword="null"/><br />
    /// The application's localizer; <see langword="null"/> until the application sets it
    /// </summary>
    public static IStringLocalizer? Text { get; set; }

    /// <summary>
    /// 获取文本：本地化器中找到的值，否则为非空的默认文本，否则为名称<br />
    /// Gets the text: the localizer's value when found, else the default text when not blank, else the name
    /// </summary>
    /// <param name="name">名称<br />Name</param>
    /// <param name="defaultText">默认文本<br />Default text</param>
    public static string Get(string name, string? defaultText)
    {
        LocalizedString? text = Text?[name];
        if (text is { ResourceNotFound: false })
            return text.Value;

        return string.IsNullOrWhiteSpace(defaultText) ? name : defaultText;
    }

    /// <summary>
    /// 获取文本<br />
    /// Gets the text of a language item
    /// </summary>
    /// <param name="item">语言项<br />Language item</param>
    public static string Get(LanguageItem item) => Get(item.Name, item.DefaultText);
}

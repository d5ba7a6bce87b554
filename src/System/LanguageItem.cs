namespace System;

/// <summary>
/// 语言项<br />
/// Language item
/// </summary>
/// <param name="name">名称<br />Name</param>
/// <param name="defaultText">默认文本<br />Default text</param>
public class LanguageItem(string name, string? defaultText = null)
{
    /// <summary>
    /// 名称<br />
    /// Name
    /// </summary>
    public virtual string Name { get; } = name;

    /// <summary>
    /// 默认文本<br />
    /// Default text
    /// </summary>
    public virtual string? DefaultText { get; } = defaultText;
}

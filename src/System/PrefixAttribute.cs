namespace System;

/// <summary>
/// 前缀特性<br />
/// Prefix attribute
/// </summary>
[AttributeUsage(AttributeTargets.All)]
public class PrefixAttribute : Attribute
{
    /// <summary>
    /// 前缀<br />
    /// Prefix
    /// </summary>
    public virtual string Prefix { get; private set; }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="prefix">前缀</param>
    public PrefixAttribute(string prefix)
    {
        Prefix = prefix;
    }
}

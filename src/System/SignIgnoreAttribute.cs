namespace System;

/// <summary>
/// 忽略数据签名特性<br />
/// Ignore the attribute of the data signature
/// </summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
public class SignIgnoreAttribute : Attribute
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public SignIgnoreAttribute()
    {
    }
}

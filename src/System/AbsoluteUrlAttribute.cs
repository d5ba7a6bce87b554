namespace System;

/// <summary>
/// 绝对地址特性<br />
/// Marks a property whose value is an absolute URL
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class AbsoluteUrlAttribute : Attribute
{
}

namespace System;

/// <summary>
/// 验证错误消息特性
/// <br />
/// Validation error message Attribute
/// </summary>
[AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
public class ValidErrorMessageAttribute : Attribute
{
    /// <summary>
    /// 错误消息
    /// </summary>
    public virtual string Message { get; set; } = string.Empty;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="message">错误消息</param>
    public ValidErrorMessageAttribute(string message)
        : base() => Message = L.Get(message, null);
}

using VelraTro.Model;

namespace System;

/// <summary>
/// 判断快捷辅助类
/// </summary>
/// <remarks>
/// 构造函数
/// </remarks>
/// <param name="value">有效类型</param>
/// <param name="trueMessage">true对应的消息</param>
/// <param name="falseMessage">false对应的消息</param>
public struct Exists(bool value, string trueMessage = "已存在", string falseMessage = "不存在")
{
    /// <summary>
    /// 值
    /// </summary>
    public bool Value { get; private set; } = value;

    /// <summary>
    /// true对应的消息
    /// </summary>
    public string True { get; private set; } = trueMessage;

    /// <summary>
    /// false对应的消息
    /// </summary>
    public string False { get; private set; } = falseMessage;

    #region GetValue - 获取值

    /// <summary>
    /// 获取值
    /// </summary>
    /// <param name="value">有效类型</param>
    /// <param name="trueMessage">true对应的消息</param>
    /// <param name="falseMessage">false对应的消息</param>
    public static Exists Get(bool value, string trueMessage = "已存在", string falseMessage = "不存在") => new(value, trueMessage, falseMessage);

    #endregion

    public static readonly Type ResponseType = typeof(ExistsResponse);
}

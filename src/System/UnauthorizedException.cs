namespace System;

/// <summary>
/// 未授权异常<br />
/// Unauthorized Exception
/// </summary>
public class UnauthorizedException : BusinessException
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public UnauthorizedException()
        : this(L.Get("Unauthorized", "未授权，已拒绝此请求。"))
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="message">消息</param>
    public UnauthorizedException(string message)
        : base(VelraTro.Model.ErrorCode.Unauthorized, message)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="messageFormat">消息格式</param>
    /// <param name="args">格式化参数</param>
    public UnauthorizedException(string messageFormat, params object[] args)
        : base(VelraTro.Model.ErrorCode.Unauthorized, messageFormat, args)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="message">消息</param>
    /// <param name="currentUri">当前Uri</param>
    public UnauthorizedException(string message, string currentUri)
        : base(VelraTro.Model.ErrorCode.Unauthorized, message, currentUri)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="currentUri">当前Uri</param>
    /// <param name="messageFormat">消息格式</param>
    /// <param name="args">格式化参数</param>
    public UnauthorizedException(string currentUri, string messageFormat, params object[] args)
        : base(VelraTro.Model.ErrorCode.Unauthorized, currentUri, messageFormat, args)
    {
    }
}

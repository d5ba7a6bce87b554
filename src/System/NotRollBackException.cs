using VelraTro.Model;

namespace System;

/// <summary>
/// 无需回滚的异常<br />
/// Exception for no need rollback
/// </summary>
public class NotRollBackException : BusinessException
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="messageFormat">消息格式</param>
    /// <param name="args">格式化参数</param>
    public NotRollBackException(string messageFormat, params object[] args)
        : base(VelraTro.Model.ErrorCode.Fail, messageFormat, args)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="errorMessage">消息</param>
    public NotRollBackException(ErrorCode errorCode, string errorMessage)
        : base(errorCode, errorMessage)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="errorMessage">消息</param>
    public NotRollBackException(int errorCode, string errorMessage)
        : base(errorCode, errorMessage)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="messageFormat">消息格式</param>
    /// <param name="args">格式化参数</param>
    public NotRollBackException(ErrorCode errorCode, string messageFormat, params object[] args)
        : base(errorCode, messageFormat, args)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="messageFormat">消息格式</param>
    /// <param name="args">格式化参数</param>
    public NotRollBackException(int errorCode, string messageFormat, params object[] args)
        : base(errorCode, messageFormat, args)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="errorMessage">消息</param>
    /// <param name="currentUri">当前Uri</param>
    public NotRollBackException(ErrorCode errorCode, string errorMessage, string currentUri)
        : base(errorCode, errorMessage, currentUri)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="errorMessage">消息</param>
    /// <param name="currentUri">当前Uri</param>
    public NotRollBackException(int errorCode, string errorMessage, string currentUri)
        : base(errorCode, errorMessage, currentUri)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="currentUri">当前Uri</param>
    /// <param name="messageFormat">消息格式</param>
    /// <param name="args">格式化参数</param>
    public NotRollBackException(ErrorCode errorCode, string currentUri, string messageFormat, params object[] args)
        : base(errorCode, currentUri, messageFormat, args)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="currentUri">当前Uri</param>
    /// <param name="messageFormat">消息格式</param>
    /// <param name="args">格式化参数</param>
    public NotRollBackException(int errorCode, string currentUri, string messageFormat, params object[] args)
        : base(errorCode, currentUri, messageFormat, args)
    {
    }
}

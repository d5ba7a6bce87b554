using VelraTro.Model;

namespace System;

/// <summary>
/// 失败异常<br />
/// Exception for process fail
/// </summary>
public class FailException : BusinessException
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorMessage">消息</param>
    public FailException(string errorMessage)
        : this(VelraTro.Model.ErrorCode.Fail, errorMessage)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="messageFormat">消息格式</param>
    /// <param name="args">格式化参数</param>
    public FailException(string messageFormat, params object[] args)
        : base(VelraTro.Model.ErrorCode.Fail, messageFormat, args)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="errorMessage">消息</param>
    public FailException(ErrorCode errorCode, string errorMessage)
        : base(errorCode, errorMessage)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="errorMessage">消息</param>
    public FailException(int errorCode, string errorMessage)
        : base(errorCode, errorMessage)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="messageFormat">消息格式</param>
    /// <param name="args">格式化参数</param>
    public FailException(ErrorCode errorCode, string messageFormat, params object[] args)
        : base(errorCode, messageFormat, args)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="messageFormat">消息格式</param>
    /// <param name="args">格式化参数</param>
    public FailException(int errorCode, string messageFormat, params object[] args)
        : base(errorCode, messageFormat, args)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="result">远程返回的数据</param>
    public FailException(ApiResult result)
        : base(result.ErrorCode, result.Message, result.CurrentUri)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorMessage">消息</param>
    /// <param name="currentUri">当前Uri</param>
    public FailException(string errorMessage, string currentUri)
        : this(VelraTro.Model.ErrorCode.Fail, errorMessage, currentUri)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="errorMessage">消息</param>
    /// <param name="currentUri">当前Uri</param>
    public FailException(ErrorCode errorCode, string errorMessage, string currentUri)
        : base(errorCode, errorMessage, currentUri)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="errorMessage">消息</param>
    /// <param name="currentUri">当前Uri</param>
    public FailException(int errorCode, string errorMessage, string currentUri)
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
    public FailException(ErrorCode errorCode, string currentUri, string messageFormat, params object[] args)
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
    public FailException(int errorCode, string currentUri, string messageFormat, params object[] args)
        : base(errorCode, currentUri, messageFormat, args)
    {
    }
}

using VelraTro.Model;

namespace System;

/// <summary>
/// 业务异常的父类<br />
/// Base class of business exception
/// </summary>
public abstract class BusinessException : Exception
{
    /// <summary>
    /// 错误码<br />
    /// Error code
    /// </summary>
    public int ErrorCode { get; private set; }

    /// <summary>
    /// 当前访问Uri<br />
    /// Current access uri for BusinessException.
    /// </summary>
    public string CurrentUri { get; private set; }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="errorMessage">消息</param>
    /// <param name="currentUri">当前Uri</param>
    public BusinessException(int errorCode, string errorMessage, string currentUri)
        : base(L.Get(errorMessage, null))
    {
        CurrentUri = currentUri;
        ErrorCode = errorCode;
    }

    #region Overloads Constructor - 重载构造函数

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="errorMessage">消息</param>
    public BusinessException(int errorCode, string errorMessage)
        : this(errorCode, errorMessage, string.Empty)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorMessage">消息</param>
    public BusinessException(string errorMessage)
        : this(VelraTro.Model.ErrorCode.Fail, errorMessage)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="errorMessage">消息</param>
    public BusinessException(ErrorCode errorCode, string errorMessage)
        : this((int)errorCode, errorMessage)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="messageFormat">消息格式</param>
    /// <param name="args">格式化参数</param>
    public BusinessException(string messageFormat, params object[] args)
        : this(VelraTro.Model.ErrorCode.Fail, messageFormat, args)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="messageFormat">消息格式</param>
    /// <param name="args">格式化参数</param>
    public BusinessException(ErrorCode errorCode, string messageFormat, params object[] args)
        : this(errorCode, string.Format(messageFormat, args))
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="messageFormat">消息格式</param>
    /// <param name="args">格式化参数</param>
    public BusinessException(int errorCode, string messageFormat, params object[] args)
        : this(errorCode, string.Format(messageFormat, args))
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorMessage">消息</param>
    /// <param name="currentUri">当前Uri</param>
    public BusinessException(string errorMessage, string currentUri)
        : this(VelraTro.Model.ErrorCode.Fail, errorMessage, currentUri)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="errorMessage">消息</param>
    /// <param name="currentUri">当前Uri</param>
    public BusinessException(ErrorCode errorCode, string errorMessage, string currentUri)
        : this((int)errorCode, errorMessage, currentUri)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="messageFormat">消息格式</param>
    /// <param name="currentUri">当前Uri</param>
    /// <param name="args">格式化参数</param>
    public BusinessException(string currentUri, string messageFormat, params object[] args)
        : this(VelraTro.Model.ErrorCode.Fail, currentUri, messageFormat, args)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="messageFormat">消息格式</param>
    /// <param name="currentUri">当前Uri</param>
    /// <param name="args">格式化参数</param>
    public BusinessException(ErrorCode errorCode, string currentUri, string messageFormat, params object[] args)
        : this(errorCode, string.Format(messageFormat, args), currentUri)
    {
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="errorCode">错误码</param>
    /// <param name="messageFormat">消息格式</param>
    /// <param name="currentUri">当前Uri</param>
    /// <param name="args">格式化参数</param>
    public BusinessException(int errorCode, string currentUri, string messageFormat, params object[] args)
        : this(errorCode, string.Format(messageFormat, args), currentUri)
    {
    }

    #endregion
}

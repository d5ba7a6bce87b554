using VelraTro.Model;

namespace System;

/// <summary>
/// 控制器或者方法<br />
/// 声明账户使用状态，解析 Identity 中的账户状态。<br />
/// Controller or method<br />
/// Declare the account usage status and parse the account status in Identity.
/// </summary>
[AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
public class AllowStatusAccessAttribute : Attribute
{
    /// <summary>
    /// 账户状态<br />
    /// Status
    /// </summary>
    public virtual AccountUseStatus[]? Status { get; }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="status">默认可用的账户状态，若账户状态为 <see langword="null"/> 或者空的数组，则可用的账户状态为 <see cref="AccountUseStatus.Normal"/></param>
    public AllowStatusAccessAttribute(params AccountUseStatus[] status)
    {
        Status = status;
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    public AllowStatusAccessAttribute()
        : this(null)
    {
    }
}

using System.ComponentModel;

namespace VelraTro.Model;
/// <summary>
/// 账号使用情况
/// </summary>
public enum AccountUseStatus
{
    /// <summary>
    /// 已启用
    /// </summary>
    [Description("已启用")]
    Enable = 0,

    /// <summary>
    /// 已禁用
    /// </summary>
    [Description("已禁用")]
    Disabled = 1,

    /// <summary>
    /// 已锁定
    /// </summary>
    [Description("已锁定")]
    Locked = 2,

    /// <summary>
    /// 已到期
    /// </summary>
    [Description("已到期")]
    Expired = 3,

    /// <summary>
    /// 未签约
    /// </summary>
    [Description("未签约")]
    Unsigned = 4,

    /// <summary>
    /// 未完成任务
    /// </summary>
    [Description("未完成任务")]
    Uncompleted = 5,
}

namespace VelraTro.Model;

/// <summary>
/// 账号状态
/// </summary>
[Serializable]
public class AccountStatus
{
    /// <summary>
    /// 是否已禁用
    /// </summary>
    public virtual bool IsDisabled { get; set; }

    /// <summary>
    /// 是否已锁定
    /// </summary>
    public virtual bool IsLocked { get; set; }

    /// <summary>
    /// 若有效期字段存在且有值，当前日期落在在有效期内则说明账号有效，当前日期落在有效期外则账号无效
    /// </summary>
    public virtual DateTime? ExpiryDate { get; set; }
}

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Security.Claims;

namespace VelraTro.Model;

/// <summary>
/// 用户信息接口
/// </summary>
public interface IUser : IEntity
{
    /// <summary>
    /// 用户 ID
    /// </summary>
    [Claim(ClaimTypes.NameIdentifier)]
    [Key]
    [DisplayName("用户 ID")]
    object Id { get; set; }

    /// <summary>
    /// 用户帐号
    /// </summary>
    [Claim(ClaimTypes.Name)]
    [DisplayName("用户帐号")]
    string UserName { get; set; }

    /// <summary>
    /// 哈希密码
    /// </summary>
    [DisplayName("哈希密码")]
    string? PasswordHash { get; set; }

    /// <summary>
    /// 防伪印章
    /// </summary>
    [Claim("http://schemas.xmlsoap.org/ws/2009/09/identity/claims/VelraTro/account/securitystamp")]
    [DisplayName("防伪印章")]
    string SecurityStamp { get; set; }

    /// <summary>
    /// 最后登录时间
    /// </summary>
    [DisplayName("最后登录时间")]
    DateTime LastLoginDate { get; set; }

    /// <summary>
    /// 登录失败计数
    /// </summary>
    [DisplayName("登录失败计数")]
    int AccessFailedCount { get; set; }

    /// <summary>
    /// 是否已锁定
    /// </summary>
    [DisplayName("是否已锁定")]
    bool IsLocked { get; set; }

    /// <summary>
    /// 是否已禁用
    /// </summary>
    [DisplayName("是否已禁用")]
    bool IsDisabled { get; set; }
}

/// <summary>
/// 用户信息接口
/// </summary>
/// <typeparam name="TKey">UserID</typeparam>
public interface IUser<TKey> : IUser
{
    /// <summary>
    /// 用户 ID
    /// </summary>
    [Claim(ClaimTypes.NameIdentifier)]
    [Key]
    [DisplayName("用户 ID")]
    new TKey Id { get; set; }
}

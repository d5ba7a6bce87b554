using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Model.Request;

/// <summary>
/// 重置密码请求参数
/// </summary>
public class ResetPasswordRequest<TKey> : IRequest
{
    /// <summary>
    /// 用户 ID
    /// </summary>
    [DisplayName("用户 ID")]
    [Required(ErrorMessage = "{0}不能为空")]
    public virtual TKey UID { get; set; } = default!;

    /// <summary>
    /// 新密码
    /// </summary>
    [DisplayName("新密码")]
    [Required(ErrorMessage = "{0}不能为空")]
    public virtual string Password { get; set; } = default!;

    /// <summary>
    /// 确认密码
    /// </summary>
    [DisplayName("用户密码")]
    [Required(ErrorMessage = "{0}不能为空")]
    [Compare(nameof(Password), ErrorMessage = "{0}与{1}不一致")]
    public virtual string ConfirmePassword { get; set; } = default!;
}

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Model.Request;

/// <summary>
/// 修改密码请求参数
/// </summary>
public class ChangePasswordRequest : IRequest
{
    /// <summary>
    /// 旧密码
    /// </summary>
    [DisplayName("旧密码")]
    [Required(ErrorMessage = "{0}不能为空")]
    public virtual string OldPassword { get; set; } = default!;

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

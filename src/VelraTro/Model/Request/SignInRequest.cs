/*
 * Normalizes sign-in credentials by stripping surrounding whitespace and commas from both the
 * account name and the password.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Model.Request;

/// <summary>
///  登录请求参数
/// </summary>
public class SignInRequest : IRequest
{
    /// <summary>
    /// 帐号名称
    /// </summary>
    [DisplayName("帐号")]
    [Required(ErrorMessage = "{0}不能为空")]
    public virtual string? Name
    {
        // Trims whitespace, then commas, then whitespace again, so " bob , " becomes "bob"; a
        // stored value for which HasVal() is false reads back as null, which the Required check
        // rejects.
        get => _name?.HasVal() == true ? _name.Trim().Trim(',').Trim() : null;
        set => _name = value?.HasVal() == true ? value.Trim().Trim(',').Trim() : string.Empty;
    }

    /// <summary>
    /// 帐号密码
    /// </summary>
    [DisplayName("用户密码")]
    [Required(ErrorMessage = "{0}不能为空")]
    public virtual string? Password
    {
        get => _password?.HasVal() == true ? _password.Trim().Trim(',').Trim() : null;
        set => _password = value?.HasVal() == true ? value.Trim().Trim(',').Trim() : string.Empty;
    }

    /// <summary>
    /// 记住登录
    /// </summary>
    [DisplayName("记住登录")]
    public virtual bool IsRemember { get; set; }

    /// <summary>
    /// 帐号密码
    /// </summary>
    private string _password = string.Empty;

    /// <summary>
    /// 帐号名称
    /// </summary>
    private string _name = string.Empty;
}

namespace VelraTro.IdentityModel.Tokens;

/// <summary>
/// 安全令牌接口，由应用程序注册其实现<br />
/// Security token interface; the application registers its implementation
/// </summary>
public interface ISecurityToken
{
    /// <summary>
    /// 服务提供者<br />
    /// Service provider
    /// </summary>
    IServiceProvider ServiceProvider { get; set; }
}

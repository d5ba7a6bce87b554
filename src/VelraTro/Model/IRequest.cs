namespace VelraTro.Model;

/// <summary>
/// 请求参数接口<br />
/// Request marker interface
/// </summary>
public interface IRequest
{
}

namespace VelraTro.Model;

/// <summary>
/// 响应数据接口<br />
/// Response marker interface
/// </summary>
public interface IResponse
{
}

namespace VelraTro.Model;

/// <summary>
/// ApiResult 接口，返回的数据类型
/// </summary>
public interface IApiResultWithData
{
    /// <summary>
    /// 返回数据
    /// </summary>
    public object? DataObject { get; }
}

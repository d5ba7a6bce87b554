namespace VelraTro.Model;

/// <summary>
/// 更新对象请求参数接口
/// </summary>
/// <typeparam name="TKey">数据 ID 类型</typeparam>
public interface IUpdateRequest<TKey> : IRequest
{
    /// <summary>
    /// 数据 ID
    /// </summary>
    TKey Id { get; set; }
}

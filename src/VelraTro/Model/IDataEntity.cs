namespace VelraTro.Model;

/// <summary>
/// 数据对象接口
/// </summary>
public interface IDataEntity : IEntity
{
    /// <summary>
    /// 数据清理
    /// </summary>
    void Clear();
}

/// <summary>
/// 数据对象接口
/// </summary>
/// <typeparam name="TKey">ID</typeparam>
public interface IDataEntity<TKey> : IDataEntity
{
    /// <summary>
    /// 对象 Id
    /// </summary>
    TKey Id { get; set; }
}

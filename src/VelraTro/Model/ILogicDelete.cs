namespace VelraTro.Model;

/// <summary>
/// 数据实体 Logic 接口
/// </summary>
public interface ILogicDelete : IDataEntity
{
    /// <summary>
    /// 是否已删除
    /// </summary>
    bool IsDeleted { get; set; }

    /// <summary>
    /// 删除时间
    /// </summary>
    DateTime DeletedTime { get; set; }
}

/// <summary>
/// 数据实体 Logic 接口
/// </summary>
/// <typeparam name="TUserId">UserID</typeparam>
public interface ILogicDelete<TUserId> : ILogicDelete
{
    /// <summary>
    /// 删除者
    /// </summary>
    TUserId DeleteBy { get; set; }
}

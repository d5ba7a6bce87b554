namespace VelraTro.Model;

/// <summary>
/// 数据实体 Create 属性接口
/// </summary>
public interface ICreateBy : IDataEntity
{
    /// <summary>
    /// 创建时间
    /// </summary>
    DateTime CreateTime { get; set; }
}

/// <summary>
/// 数据实体 Create 属性接口
/// </summary>
/// <typeparam name="TUserId">UserID</typeparam>
public interface ICreateBy<TUserId> : ICreateBy
{
    /// <summary>
    /// 创建者
    /// </summary>
    TUserId CreateBy { get; set; }
}

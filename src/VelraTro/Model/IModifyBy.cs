namespace VelraTro.Model;

/// <summary>
/// 数据实体 Modify 属性接口
/// </summary>
public interface IModifyBy : IDataEntity
{
    /// <summary>
    /// 修改时间
    /// </summary>
    DateTime ModifyTime { get; set; }
}

/// <summary>
/// 数据实体 Modify 属性接口
/// </summary>
public interface IModifyBy<TUserId> : IModifyBy
{
    /// <summary>
    /// 修改者
    /// </summary>
    TUserId ModifyBy { get; set; }
}

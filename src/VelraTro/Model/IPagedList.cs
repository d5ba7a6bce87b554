namespace VelraTro.Model;

/// <summary>
/// 分页数据
/// </summary>
public interface IPagedList : IEntity
{
    /// <summary>
    /// 数据总计
    /// </summary>
    int TotalItemCount { get; set; }

    /// <summary>
    /// 分页大小
    /// </summary>
    int PageSize { get; set; }

    /// <summary>
    /// 页码总计
    /// </summary>
    int TotalPageCount { get; }

    /// <summary>
    /// 当前页码
    /// </summary>
    int CurrentPageIndex { get; set; }
}

/// <summary>
/// 分页数据
/// </summary>
/// <typeparam name="TItem">数据对象</typeparam>
public interface IPagedList<TItem> : IPagedList
{
    /// <summary>
    /// 当前数据
    /// </summary>
    IEnumerable<TItem> Items { get; set; }
}

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Model;

/// <summary>
/// 树形数据接口
/// </summary>
/// <typeparam name="TKey">ID</typeparam>
/// <typeparam name="TItem">Items 类型</typeparam>
public interface ITree<TKey, TItem> where TItem : IHierarchy<TKey>
{
    /// <summary>
    /// 子对象集合
    /// </summary>
    [Display(Name = "子对象集合")]
    [DisplayName("子对象集合")]
    IEnumerable<TItem>? Children { get; set; }
}

/// <summary>
/// 树形数据接口（long 类型的 ID）<br />
/// Tree interface keyed by long
/// </summary>
/// <typeparam name="TItem">Items 类型</typeparam>
public interface ITree<TItem> : ITree<long, TItem> where TItem : IHierarchy<long>
{
}

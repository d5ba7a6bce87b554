using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Model;

/// <summary>
/// 结构化接口
/// </summary>
/// <typeparam name="TKey">结构化 Key</typeparam>
public interface IHierarchy<TKey> : IEntity
{
    /// <summary>
    /// 对象 Id
    /// </summary>
    [Display(Name = "对象 Id")]
    [DisplayName("对象 Id")]
    TKey Id { get; set; }

    /// <summary>
    /// 父级 Id
    /// </summary>
    [Display(Name = "父级 Id")]
    [DisplayName("父级 Id")]
    TKey ParentId { get; set; }
}

/// <summary>
/// 结构化接口（long 类型的 Key）<br />
/// Hierarchy interface keyed by long
/// </summary>
public interface IHierarchy : IHierarchy<long>
{
}

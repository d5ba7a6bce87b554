namespace VelraTro.Model;

/// <summary>
/// 数据树列表
/// </summary>
/// <typeparam name="TValue">类型</typeparam>
public class TreeListItem<TValue> : ValueText<TValue, string>
{
    /// <summary>
    /// 父级 Id
    /// </summary>
    public virtual TValue? Parent { get; set; }
}

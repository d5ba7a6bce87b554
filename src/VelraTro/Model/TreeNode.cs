namespace VelraTro.Model;

/// <summary>
/// 数据树
/// </summary>
/// <typeparam name="TValue">类型</typeparam>
public class TreeNode<TValue> : ValueText<TValue, string>
{
    /// <summary>
    /// 子对象集合
    /// </summary>
    public virtual IEnumerable<TreeNode<TValue>>? Children { get; set; }
}

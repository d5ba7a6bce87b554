namespace VelraTro.Model;

/// <summary>
/// 数据字典
/// </summary>
/// <typeparam name="TValue">类型</typeparam>
/// <typeparam name="TText">类型</typeparam>
public class ValueText<TValue, TText>
{
    /// <summary>
    /// 值
    /// </summary>
    public virtual TValue Value { get; set; } = default!;

    /// <summary>
    /// 文本/描述
    /// </summary>
    public virtual TText Text { get; set; } = default!;
}

/// <summary>
/// 数据字典
/// </summary>
/// <typeparam name="TValue">类型</typeparam>
public class ValueText<TValue>
{
    /// <summary>
    /// 值
    /// </summary>
    public virtual TValue Value { get; set; } = default!;

    /// <summary>
    /// 文本/描述
    /// </summary>
    public virtual string Text { get; set; } = default!;
}

/// <summary>
/// 数据字典
/// </summary>
public class ValueText : ValueText<int>
{ }

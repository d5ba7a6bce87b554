namespace System.Linq;

/// <summary>
/// Distinct 排重 扩展
/// </summary>
public static class DistinctExtentions
{
    /// <summary>
    /// Distinct 排重 扩展
    /// </summary>
    /// <typeparam name="T">源对象类型</typeparam>
    /// <typeparam name="V">键成员类型</typeparam>
    /// <param name="source">源集合</param>
    /// <param name="keySelector">键选择器委托</param>
    /// <returns>去重后的新集合</returns>
    public static IEnumerable<T> Distinct<T, V>(this IEnumerable<T> source, Func<T, V> keySelector)
    {
        return source.Distinct(new CommonEqualityComparer<T, V>(keySelector));
    }
}

/// <summary>
/// 通用的比较器
/// </summary>
/// <typeparam name="T">源对象类型</typeparam>
/// <typeparam name="V">键成员类型</typeparam>
public class CommonEqualityComparer<T, V> : IEqualityComparer<T>
{
    private readonly Func<T, V> keySelector;

    public CommonEqualityComparer(Func<T, V> keySelector)
    {
        this.keySelector = keySelector;
    }

    public bool Equals(T x, T y)
    {
        return EqualityComparer<V>.Default.Equals(keySelector(x), keySelector(y));
    }

    public int GetHashCode(T obj)
    {
        return EqualityComparer<V>.Default.GetHashCode(keySelector(obj));
    }
}

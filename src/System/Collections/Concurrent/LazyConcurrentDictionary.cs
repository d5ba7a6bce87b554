namespace System.Collections.Concurrent;

/// <summary>
/// 带有懒加载功能的线程安全字典实现。
/// </summary>
/// <typeparam name="TKey">字典键的类型。</typeparam>
/// <typeparam name="TValue">字典值的类型。</typeparam>
public class LazyConcurrentDictionary<TKey, TValue>
{
    /// <summary>
    /// 获取内部的并发字典，其中每个值都是一个Lazy对象。
    /// </summary>
    public ConcurrentDictionary<TKey, Lazy<TValue>> Items { get; private set; }

    /// <summary>
    /// 初始化LazyConcurrentDictionary的新实例。
    /// </summary>
    public LazyConcurrentDictionary()
    {
        Items = new ConcurrentDictionary<TKey, Lazy<TValue>>();
    }

    /// <summary>
    /// 获取指定键的值，如果不存在则使用提供的工厂方法创建值。
    /// </summary>
    /// <param name="key">要获取或添加的值的键。</param>
    /// <param name="valueFactory">创建缺失值的函数。</param>
    /// <returns>与指定键关联的值。</returns>
    public TValue GetOrAdd(TKey key, Func<TKey, TValue> valueFactory)
    {
        var lazy = Items.GetOrAdd(key, k => new Lazy<TValue>(() => valueFactory(k), Threading.LazyThreadSafetyMode.ExecutionAndPublication));
        try
        {
            return lazy.Value;
        }
        catch
        {
            // A failed factory is not kept, so the next call for the key runs it again.
            Items.TryRemove(new KeyValuePair<TKey, Lazy<TValue>>(key, lazy));
            throw;
        }
    }

    /// <summary>
    /// 尝试获取与指定键关联的值。
    /// </summary>
    /// <param name="key">要获取的值的键。</param>
    /// <param name="value">当此方法返回时，包含与指定键关联的值，如果键不存在则包含类型的默认值。</param>
    /// <returns>如果字典包含具有指定键的元素，则为true；否则为false。</returns>
    public bool TryGetValue(TKey key, out TValue? value)
    {
        value = default;
        bool found = Items.TryGetValue(key, out var lazy);
        if (found)
        {
            value = lazy!.Value;
        }
        return found;
    }

    /// <summary>
    /// 从字典中移除所有项。
    /// </summary>
    public void Clear()
    {
        Items.Clear();
    }
}

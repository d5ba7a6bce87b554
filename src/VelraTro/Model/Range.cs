/*
 * Holds a pair of bounds in a SortedSet, so Min and Max always read back as the smaller and larger
 * stored value, whatever order they are set in.
 */
namespace VelraTro.Model;

/// <summary>
/// 范围区间
/// </summary>
/// <typeparam name="TValue">类型</typeparam>
public class Range<TValue>
{
    private readonly SortedSet<TValue> _values;

    /// <summary>
    /// 构造函数
    /// </summary>
    public Range()
    {
        _values = new SortedSet<TValue>();
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="min">区间最小值</param>
    /// <param name="max">区间最大值</param>
    public Range(TValue min, TValue max)
    {
        _values = new SortedSet<TValue>
        {
            min,
            max,
        };
    }

    /// <summary>
    /// 最小值
    /// </summary>
    public virtual TValue Min
    {
        get => _values.Min;

        set
        {
            // Drops the current minimum only when two values are held, then adds the new one
            // unless it is present: from {5,10}, Min=12 gives {10,12}; Min=10 leaves just {10}, so
            // Min equals Max.
            if (_values.Count > 1) _values.Remove(_values.Min);
            if (!_values.Contains(value))
            {
                _values.Add(value);
            }
        }
    }

    /// <summary>
    /// 最大值
    /// </summary>
    public virtual TValue Max
    {
        get => _values.Max;

        set
        {
            if (_values.Count > 1) _values.Remove(_values.Max);
            if (!_values.Contains(value))
            {
                _values.Add(value);
            }
        }
    }
}

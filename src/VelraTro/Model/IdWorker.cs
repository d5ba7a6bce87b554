namespace VelraTro.Model;

/// <summary>
/// 雪花算法 ID 生成器<br />
/// Snowflake id generator
/// </summary>
/// <remarks>
/// ID 结构：自固定纪元起的毫秒数左移 22 位、5 位数据中心 ID、5 位机器 ID、12 位序列号<br />
/// Id layout: milliseconds since a fixed epoch shifted left 22 bits, a 5-bit datacenter id, a 5-bit worker id and a 12-bit sequence
/// </remarks>
public class IdWorker
{
    /// <summary>
    /// 纪元：2020-01-01T00:00:00Z
    /// </summary>
    private const long Epoch = 1577836800000L;
    private const int SequenceBits = 12;
    private const int WorkerIdShift = SequenceBits;
    private const int DatacenterIdShift = SequenceBits + 5;
    private const int TimestampShift = SequenceBits + 10;
    private const long SequenceMask = (1L << SequenceBits) - 1;

    private static readonly IdWorker _default = new(0, 0);

    private readonly object _lock = new();
    private readonly long _workerId;
    private readonly long _datacenterId;
    private long _lastTimestamp = -1L;
    private long _sequence;

    private IdWorker(long workerId, long datacenterId)
    {
        _workerId = workerId;
        _datacenterId = datacenterId;
    }

    /// <summary>
    /// 共享的默认实例<br />
    /// The shared default instance
    /// </summary>
    public static IdWorker Default() => _default;

    /// <summary>
    /// 获取下一个 ID（线程安全，严格递增）<br />
    /// Gets the next id (thread-safe, strictly increasing)
    /// </summary>
    public long NextId()
    {
        lock (_lock)
        {
            // 时钟回拨时沿用上一毫秒，保证递增
            long timestamp = Math.Max(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), _lastTimestamp);
            if (timestamp == _lastTimestamp)
            {
                _sequence = (_sequence + 1) & SequenceMask;
                // 序列号用尽，等待下一毫秒
                while (_sequence == 0 && timestamp <= _lastTimestamp)
                {
                    timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                }
            }
            else
            {
                _sequence = 0;
            }

            _lastTimestamp = timestamp;
            return ((timestamp - Epoch) << TimestampShift) | (_datacenterId << DatacenterIdShift) | (_workerId << WorkerIdShift) | _sequence;
        }
    }
}

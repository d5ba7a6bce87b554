/*
 * Draws 40,000 ids from four threads and checks that they are distinct, rise strictly within each
 * thread, and carry a timestamp that falls within the test run.
 */
namespace VelraTro.Model.Tests;

public class SnowflakeTests
{
    [Fact]
    public void Ids_are_positive_unique_and_strictly_increasing_across_threads()
    {
        long before = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        var ids = new System.Collections.Concurrent.ConcurrentQueue<long>();

        Parallel.For(0, 4, _ =>
        {
            // Starting at 0 means the first comparison also proves every id is positive.
            long last = 0;
            for (int i = 0; i < 10000; i++)
            {
                long id = SnowflakeHelper.GetId();
                Assert.True(id > last);
                ids.Enqueue(last = id);
            }
        });

        Assert.Equal(40000, ids.Distinct().Count());
        // The bits above the low 22 are read as milliseconds counted from the constant offset.
        // Adding the offset back gives Unix milliseconds, which must lie between the start and end
        // of the run.
        long milliseconds = (ids.Max() >> 22) + 1577836800000L;
        Assert.InRange(milliseconds, before, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
    }
}

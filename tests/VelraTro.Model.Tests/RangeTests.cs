/*
 * Checks DateTimeRange duration and overlap, Range<T> bound ordering, and SettlementCycle. Hours
 * builds each range from hour offsets on today's date.
 */
namespace VelraTro.Model.Tests;

public class RangeTests
{
    static DateTimeRange Hours(int from, int to) => new(DateTime.Today.AddHours(from), DateTime.Today.AddHours(to));

    [Fact]
    public void Date_ranges_measure_and_overlap()
    {
        Assert.Equal(TimeSpan.FromHours(2), Hours(1, 3).Duration);
        Assert.True(Hours(1, 3).Overlaps(Hours(2, 4)));
        // Ranges that only touch at one end, such as 1–2 and 2–3, do not overlap, and GetOverlap
        // returns null for them.
        Assert.False(Hours(1, 2).Overlaps(Hours(2, 3)));

        var overlap = Hours(1, 3).GetOverlap(Hours(2, 4));
        Assert.Equal((DateTime.Today.AddHours(2), DateTime.Today.AddHours(3)), (overlap.Min, overlap.Max));
        Assert.Null(Hours(1, 2).GetOverlap(Hours(2, 3)));
    }

    [Fact]
    public void Ranges_keep_their_bounds_in_order()
    {
        // Bounds given in reverse are swapped, so (9, 3) becomes Min 3 and Max 9.
        var range = new Range<int>(9, 3);
        Assert.Equal((3, 9), (range.Min, range.Max));
        range.Min = 5;
        range.Max = 7;
        Assert.Equal((5, 7), (range.Min, range.Max));

        // Duration is the plain difference of the two bounds: first to last day of the month at
        // midnight gives 30 days.
        var cycle = new SettlementCycle(new DateTime(2026, 12, 1), new DateTime(2026, 12, 31), new DateTime(2026, 12, 1));
        Assert.Equal((new DateTime(2026, 12, 1), TimeSpan.FromDays(30)), (cycle.SettlementMonth, cycle.Duration));
    }
}

/*
 * A start and end time built on Range<DateTime>, with the range's length and its overlap with
 * another range.
 */
namespace VelraTro.Model
{
    public class DateTimeRange : Range<DateTime>
    {
        public DateTimeRange()
        { }
        public DateTimeRange(DateTime min, DateTime max) : base(min, max) { }

        public virtual TimeSpan Duration => Max - Min;

        /// <summary>
        /// The comparisons are strict, so ranges that only touch, such as 1:00–2:00 and 2:00–3:00,
        /// don't overlap and GetOverlap returns null.
        /// </summary>
        public bool Overlaps(DateTimeRange other) => Min < other.Max && other.Min < Max;

        public DateTimeRange GetOverlap(DateTimeRange other)
        {
            if (!Overlaps(other))
            {
                return null;
            }
            // Takes the later start and the earlier end: 1:00–3:00 with 2:00–4:00 gives 2:00–3:00.
            var start = Min > other.Min ? Min : other.Min;
            var end = Max < other.Max ? Max : other.Max;
            return new DateTimeRange() { Min = start, Max = end };
        }
    }
}

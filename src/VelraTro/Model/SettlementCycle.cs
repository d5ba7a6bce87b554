/*
 * A date range from periodStart to periodEnd, given to the base constructor and tagged with its
 * settlement month.
 */
namespace VelraTro.Model;
public class SettlementCycle : DateTimeRange
{
    public SettlementCycle()
    { }

    public SettlementCycle(DateTime settlementMonth, DateTime periodStart, DateTime periodEnd)
        : base(periodStart, periodEnd)
    {
        SettlementMonth = settlementMonth;
    }

    public virtual DateTime SettlementMonth { get; set; }
}

/*
 * Serializable state of a recurring task: whether it is signed, when it last completed, and the
 * time range of its current cycle.
 */
namespace VelraTro.Model
{
    [Serializable]
    public class BusinessLowTask
    {
        public virtual bool IsSigned { get; set; }

        public virtual DateTime LastCompletedDate { get; set; }

        public virtual DateTimeRange CurrentCycle { get; set; }
    }
}

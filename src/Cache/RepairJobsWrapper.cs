using Allafen.Objects;

namespace Allafen.Cache
{
    /// <summary>
    /// Holds one Repair_Jobs record for the cache.
    /// </summary>
    internal class RepairJobsWrapper
    {
        public Repair_Jobs Repairjob;
        public RepairJobsWrapper(Repair_Jobs job)
        {
            this.Repairjob = job;
        }
    }
}

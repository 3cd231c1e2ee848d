using System.Collections;
using Allafen.Objects;

namespace Allafen.Cache
{
    /// <summary>
    /// Holds one Repair_Jobcard for the cache with its repair jobs; a null jobsTable takes them
    /// from the shared cache, as OrderWrapper does.
    /// </summary>
    internal class RepairJobcardWrapper
    {
        public Repair_Jobcard repairorder;
        public Hashtable Jobs = new Hashtable();

        public RepairJobcardWrapper(Repair_Jobcard repairorder, Hashtable jobsTable)
        {
            this.repairorder = repairorder;
            if (jobsTable == null)
            {
                jobsTable = AllafenCache.getCache().AllafenWrapper.RepairJobs;
            }
            foreach (RepairJobsWrapper job in jobsTable.Values)
            {
                if (job.Repairjob.order == repairorder.id && job.Repairjob.deleted == "no")
                {
                    this.Jobs[job.Repairjob.id] = job;
                }
            }
        }
    }
}

/*
 * Builds a cached view of one jobcard. It gathers that jobcard's undeleted jobs, from a supplied
 * table or from the shared cache, then queries stock_as_is rows for each gathered job. Static
 * brush tables supply colours for table drawing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Allafen.Objects;
using System.Drawing;

namespace Allafen.Cache
{
    [Serializable]
    internal class OrderWrapper
    {
        public Jobcard order;
        public Hashtable Jobs = new Hashtable();
        public Hashtable RepairJobcards = new Hashtable();
        public Hashtable stock = new Hashtable();

        public OrderWrapper(Jobcard order, Hashtable jobsTable)
        {
            // Must be set before setJobs, which matches jobs against this order's id.
            this.order = order;
            setJobs(jobsTable);

            //initialization of stock order if done
            foreach (JobsWrapper job in Jobs.Values)
            {
                // Runs after setJobs, so only this order's undeleted jobs are looked up; only the
                // first returned row is kept per job.
                ArrayList stocks = AllafenCache.getCache().connect.retrieveAll(new stock_as_is(), "WHERE job_id = " + job.job.id);
                if (stocks.Count > 0)
                {
                    stock_as_is stock = (stock_as_is)stocks[0];
                    this.stock.Add(stock.job_id, stock);
                }
            }

        }

        private void setJobs(Hashtable jobsTable)
        {
            // A null table falls back to the cache-wide Jobs table.
            if (jobsTable == null)
            { 
                foreach (JobsWrapper job in AllafenCache.getCache().AllafenWrapper.Jobs.Values)
                {
                    if (job.job.order == this.order.id)
                    {
                        // Only a deleted value of exactly "no" adds the job, keyed by id, and Add
                        // throws on a repeated id; any other value removes that id.
                        if (job.job.deleted == "no")
                            this.Jobs.Add(job.job.id, job);
                        else
                            this.Jobs.Remove(job.job.id);
                    }
                }
            }
            else
            {
                foreach (JobsWrapper job in jobsTable.Values)
                {
                    if (job.job.order == this.order.id)
                    {
                        if (job.job.deleted == "no")
                            this.Jobs.Add(job.job.id, job);
                        else
                            this.Jobs.Remove(job.job.id);
                    }
                }
            }
        }


        public static Brush[] RES_COM_BRUSH = new Brush[4] { null, Brushes.LightBlue, Brushes.Beige, Brushes.LightGreen }; //get brush for repair jobcard table
        public static Brush[] STOCK_ORDER_BRUSH = new Brush[4] { null, Brushes.LimeGreen, Brushes.Tomato, Brushes.Purple };
    }
}

/*
 * Holds one Jobs record in a public field, marked serializable for caching.
 */
using System;
using Allafen.Objects;

namespace Allafen.Cache
{
    [Serializable]
    internal class JobsWrapper
    {
        public Jobs job;
        public JobsWrapper(Jobs job)
        {
            this.job = job;
        }
    }
}

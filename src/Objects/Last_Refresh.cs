/*
 * Holds one time string in a serializable record, without the id, created, modified and deleted
 * fields the others carry.
 */
using System;

namespace Allafen.Objects
{
    [Serializable]
    public class Last_Refresh
    {
        public string time { get; set; }
    }
}

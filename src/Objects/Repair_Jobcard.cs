/*
 * Holds a serializable repair job card: builders and comments as text, start and completion as
 * strings, and int values for repair_completed and repair_canceled.
 */
using System;

namespace Allafen.Objects
{
    [Serializable]
    public class Repair_Jobcard
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; }
        public string builders { get; set; }
        public string repair_comments { get; set; }
        /// <summary>
        /// repair_complete is text, separate from the int repair_completed below.
        /// </summary>
        public string repair_complete { get; set; }
        public string repair_start { get; set; }
        public int repair_completed { get; set; }
        public int repair_canceled { get; set; }
    }
}

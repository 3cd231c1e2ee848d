/*
 * Links a builder_id and an order_id to a named slot in a serializable record. Its start_time and
 * end_time are held as text, not as DateTime values.
 */
using System;

namespace Allafen.Objects
{
    [Serializable]
    public class Builder_Schedule
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; }
        public int builder_id { get; set; }
        public string end_time { get; set; }
        public string name { get; set; }
        public int order_id { get; set; }
        public string start_time { get; set; }
    }
}

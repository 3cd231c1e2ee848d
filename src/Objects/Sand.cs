/*
 * Holds a serializable record tied to a jobcard and a supplier by int ids, with load and price as
 * doubles and printed as an int.
 */
using System;

namespace Allafen.Objects
{
    [Serializable]
    public class Sand
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; }
        public int jobcard { get; set; }
        public double load { get; set; }
        public double price { get; set; }
        public int printed { get; set; }
        public int supplier { get; set; }
    }
}

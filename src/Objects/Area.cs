/*
 * Holds a serializable named area with the id, created, modified and deleted fields most records
 * here carry.
 */
using System;

namespace Allafen.Objects
{
    [Serializable]
    public class Area
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; }
        public string name { get; set; }
    }
}

/*
 * A serializable suburb record: the common id, created, modified and deleted fields, plus an int
 * area, an int code and a name.
 */
using System;

namespace Allafen.Objects
{
    [Serializable]
    public class Suburb
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; }
        public int area { get; set; }
        public int code { get; set; }
        public string name { get; set; }
    }
}

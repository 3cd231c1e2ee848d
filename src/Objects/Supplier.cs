/*
 * A serializable supplier record: the common id, created, modified and deleted fields, an email,
 * specials text, and a supplier_code string.
 */
using System;

namespace Allafen.Objects
{
    [Serializable]
    public class Supplier
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; }
        public string email { get; set; }
        public string specials { get; set; }
        public string supplier_code { get; set; }
        /// <summary>
        /// supplier_id is a separate int from the record's own id.
        /// </summary>
        public int supplier_id { get; set; }
        public string supplier_name { get; set; }
    }
}

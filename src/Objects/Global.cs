/*
 * Holds program-wide settings in a serializable record: a contact number, an email address, the
 * name printed on orders, a region string and an int version.
 */
using System;

namespace Allafen.Objects
{
    [Serializable]
    public class Global
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; }
        public string contact_number { get; set; }
        public string email_address { get; set; }
        public string name_to_print_on_order { get; set; }
        public string region { get; set; }
        public int version { get; set; }
    }
}

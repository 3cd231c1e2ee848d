/*
 * Holds a serializable client record of names, address parts and contact numbers, all as strings.
 * The client picker builds each row from surname, name, number with street, area, suburb and telc.
 */
using System;

namespace Allafen.Objects
{
    [Serializable]
    public class Client
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; }
        public string address { get; set; }
        public string area { get; set; }
        public string complex { get; set; }
        public string email { get; set; }
        public string home_type { get; set; }
        public string name { get; set; }
        /// <summary>
        /// number is a string, so a value such as "12A" fits; the picker joins it to street with
        /// one space.
        /// </summary>
        public string number { get; set; }
        public string residential_commercial { get; set; }
        public string street { get; set; }
        public string street_type { get; set; }
        public string suburb { get; set; }
        public string surname { get; set; }
        public string telc { get; set; }
        public string telh { get; set; }
        public string telw { get; set; }
        public string title { get; set; }
        public string vat { get; set; }
    }
}

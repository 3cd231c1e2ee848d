/*
 * Holds a serializable lead: contact and address details as strings, plus int links and flags. The
 * address is kept both whole in address and split into street_number, street_name, street_type,
 * suburb and town; nothing here keeps the two forms in agreement. Dates such as appointment_date
 * and loaded_date are text.
 */
using System;

namespace Allafen.Objects
{
    [Serializable]
    public class Leads
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; }
        public string address { get; set; }
        /// <summary>
        /// allocated_to is text beside the int allocated_to_employee_id, so the name and the id are
        /// set separately and can differ.
        /// </summary>
        public string allocated_to { get; set; }
        public int allocated_to_employee_id { get; set; }
        public string appointment_date { get; set; }
        public string area_to_pave { get; set; }
        public string cell_tel { get; set; }
        public int client { get; set; }
        public string comment { get; set; }
        public string company_name { get; set; }
        public int complete { get; set; }
        public string complex_name { get; set; }
        public string email_address { get; set; }
        public string first_names { get; set; }
        public int hear_about_us { get; set; }
        public string home_tel { get; set; }
        public string home_type { get; set; }
        /// <summary>
        /// is_company, complete and non_lead are ints, while to_clean and residential_or_commercial
        /// are strings.
        /// </summary>
        public int is_company { get; set; }
        public string lead_source { get; set; }
        public string loaded_by { get; set; }
        public string loaded_date { get; set; }
        public int non_lead { get; set; }
        public string residential_or_commercial { get; set; }
        public string street_name { get; set; }
        public string street_number { get; set; }
        public string street_type { get; set; }
        public string suburb { get; set; }
        public string surname { get; set; }
        public string title { get; set; }
        public string to_clean { get; set; }
        public string town { get; set; }
        public string vat_number { get; set; }
        public string work_tel { get; set; }
    }
}

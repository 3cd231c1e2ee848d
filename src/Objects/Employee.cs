/*
 * Holds a serializable employee: login name and password, role text, and permission values. The
 * login reads employees whose deleted is 'no' and takes the first whose employee_name equals the
 * trimmed name box and whose password equals the box text exactly, untrimmed.
 */
using System;

namespace Allafen.Objects
{
    [Serializable]
    public class Employee
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; }
        /// <summary>
        /// The can_ values are ints, not bools, while is_construction and is_over_ride below are
        /// strings.
        /// </summary>
        public int can_change_dates { get; set; }
        public int can_create_leads { get; set; }
        public int can_untick_payments { get; set; }
        public int can_view_comm { get; set; }
        public int can_view_order_info { get; set; }
        public int can_view_profit { get; set; }
        public string email { get; set; }
        public string employee_name { get; set; }
        public string employee_role { get; set; }
        public string is_construction { get; set; }
        public string is_over_ride { get; set; }
        public int remove_dates { get; set; }
        public int remove_stock_after_save { get; set; }
        public string password { get; set; }
    }
}

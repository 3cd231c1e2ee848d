/*
 * Holds a serializable job line: the stock it uses, quantities, and many money figures as doubles.
 * It points to other rows only by plain int values (order, stock, stock_type) and keeps stock_code
 * as text beside the stock id.
 */
using System;

namespace Allafen.Objects
{
    [Serializable]
    public class Jobs
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; }
        /// <summary>
        /// The actual_ figures sit beside the rands_ and sold_at figures as separate doubles.
        /// Nothing in this class keeps them in step, so callers set each one, and double sums of
        /// money can show small rounding errors.
        /// </summary>
        public double actual_comm { get; set; }
        public double actual_override { get; set; }
        public double actual_profit { get; set; }
        public double actual_sold_at { get; set; }
        public double balanced_to_new_job_price { get; set; }
        /// <summary>
        /// balanced_to_percent is an int while balanced_to_new_job_price is a double, so the
        /// percentage holds whole numbers only.
        /// </summary>
        public int balanced_to_percent { get; set; }
        /// <summary>
        /// completed and fu are ints, unlike the string deleted.
        /// </summary>
        public int completed { get; set; }
        public double discount { get; set; }
        public int fu { get; set; }
        public int order { get; set; }
        public double petrol_amount { get; set; }
        public double quantity { get; set; }
        public double rands_brick { get; set; }
        public double rands_cartage { get; set; }
        public double rands_commission { get; set; }
        public double rands_construction { get; set; }
        public double rands_funds { get; set; }
        public double rands_labour { get; set; }
        public double rands_over { get; set; }
        public double rands_override { get; set; }
        public double rands_profit { get; set; }
        public double rands_wastage_amount_in_rands { get; set; }
        public double sold_at { get; set; }
        public double squares_sold { get; set; }
        public int stock { get; set; }
        public string stock_code { get; set; }
        public double stock_to_order_price { get; set; }
        public int stock_type { get; set; }
        public double total_price { get; set; }
        public double wastage_quantity { get; set; }
    }
}

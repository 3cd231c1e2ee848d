/*
 * Holds a serializable repair line that carries a subset of the Jobs properties: stock id and
 * code, quantities, cartage and labour figures and sale prices, with an int order.
 */
using System;

namespace Allafen.Objects
{
    [Serializable]
    public class Repair_Jobs
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; }
        /// <summary>
        /// actual_sold_at is an int here, where Jobs declares it a double, so only whole numbers
        /// fit.
        /// </summary>
        public int actual_sold_at { get; set; }
        public int completed { get; set; }
        public int fu { get; set; }
        public int order { get; set; }
        public double quantity { get; set; }
        public double rands_cartage { get; set; }
        public double rands_labour { get; set; }
        public double sold_at { get; set; }
        public double squares_sold { get; set; }
        public int stock { get; set; }
        public string stock_code { get; set; }
        public double stock_to_order_price { get; set; }
        public double wastage_quantity { get; set; }
    }
}

/*
 * Holds a serializable stock line that points to an order, a job and a stock by int ids, with
 * stockName and supplier kept as text beside them. Prices and quantity are doubles; ordered,
 * is_rubble, rubble_order and remove_from_stock_to_order are ints.
 */
using System;

namespace Allafen.Objects
{
    [Serializable]
    public class Order_Stock
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; }
        public double cartage { get; set; }
        public string comments { get; set; }
        public string emailadress { get; set; }
        public double extra_brick_price { get; set; }
        public double extra_cartage_price { get; set; }
        public int is_rubble { get; set; }
        public int job_id { get; set; }
        /// <summary>
        /// jobs is a string, separate from the single int job_id.
        /// </summary>
        public string jobs { get; set; }
        public int order_id { get; set; }
        public int ordered { get; set; }
        public double price { get; set; }
        public double quantity { get; set; }
        public int remove_from_stock_to_order { get; set; }
        public int rubble_order { get; set; }
        public int stock_id { get; set; }
        public double stock_price { get; set; }
        public string stockName { get; set; }
        public string supplier { get; set; }
    }
}

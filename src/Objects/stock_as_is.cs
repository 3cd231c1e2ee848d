/*
 * A serializable stock record: the common id, created, modified and deleted fields, then pricing,
 * commission, override and status values. Every member is a plain auto-property, so no value is
 * derived from another here, and whatever fills the record must keep related figures consistent.
 */
using System;

namespace Allafen.Objects
{
    [Serializable]
    public class stock_as_is
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; }
        /// <summary>
        /// Several status settings here and below are typed int rather than bool, and this class
        /// does not limit them to any set of values.
        /// </summary>
        public int automatic { get; set; }
        public string brick_price_type { get; set; }
        public string brick_type { get; set; }
        public int bricks_in_pallet { get; set; }
        public double bricks_per_square_metre { get; set; }
        public int can_place_order { get; set; }
        public int cartage_stock { get; set; }
        public string colour { get; set; }
        /// <summary>
        /// The commission, override, residential and price sets each come in four bands: zero,
        /// five, ten and fifteen. They are separate properties, not an array, so adding a band
        /// means adding a property to every set.
        /// </summary>
        public double comm_percent_fifteen { get; set; }
        public double comm_percent_five { get; set; }
        public double comm_percent_ten { get; set; }
        public double comm_percent_zero { get; set; }
        public double comm_price { get; set; }
        public string comments { get; set; }
        public double commercial_comm { get; set; }
        public double commercial_construction { get; set; }
        public double commercial_funds { get; set; }
        public double commercial_rands_cartage { get; set; }
        public double commercial_rands_labour { get; set; }
        public double commercial_rands_per_m2 { get; set; }
        public double construction { get; set; }
        public int discontinued { get; set; }
        public double extra_commission { get; set; }
        public double funds { get; set; }
        public int job_id { get; set; }
        public int labour_rate_type { get; set; }
        /// <summary>
        /// last_updated, special_expires and with_effect_from are strings, so no date format is
        /// checked or parsed in this class.
        /// </summary>
        public string last_updated { get; set; }
        public string name { get; set; }
        public double over_ride_commercial { get; set; }
        public double over_ride_percent_fifteen { get; set; }
        public double over_ride_percent_five { get; set; }
        public double over_ride_percent_ten { get; set; }
        public double over_ride_percent_zero { get; set; }
        public int petrol { get; set; }
        /// <summary>
        /// The price bands end in a number, such as price_at_0, while the commission, override and
        /// residential bands spell theirs out, such as _zero. Code that matches the sets by name
        /// has to handle both spellings.
        /// </summary>
        public double price_at_0 { get; set; }
        public double price_at_10 { get; set; }
        public double price_at_15 { get; set; }
        public double price_at_5 { get; set; }
        public double price_per_1000_bricks { get; set; }
        public int print_on_list { get; set; }
        public double profit { get; set; }
        public int profit_only { get; set; }
        public double rands_brick { get; set; }
        public double rands_cartage { get; set; }
        public double rands_labour { get; set; }
        public double rands_wastage_amount_in_rands { get; set; }
        public double residential_percent_fifteen { get; set; }
        public double residential_percent_five { get; set; }
        public double residential_percent_ten { get; set; }
        public double residential_percent_zero { get; set; }
        public int rubble { get; set; }
        public string size { get; set; }
        public int special { get; set; }
        public string special_expires { get; set; }
        public string stock_code { get; set; }
        /// <summary>
        /// stock_type and supplier are ints, not Stock_Type or Supplier instances, so serializing
        /// this record carries no copy of those records.
        /// </summary>
        public int stock_type { get; set; }
        public int supplier { get; set; }
        public string type { get; set; }
        public int unavailable { get; set; }
        public double wastage { get; set; }
        public string with_effect_from { get; set; }
    }
}

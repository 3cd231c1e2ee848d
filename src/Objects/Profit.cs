/*
 * Holds rate figures, all doubles, in a serializable record grouped by name. comm_percent_,
 * over_ride_percent_ and residential_percent_ each come in zero, five, ten and fifteen forms,
 * while the commercial_ values and over_ride_commercial are single values. construction and funds
 * stand beside commercial_construction and commercial_funds.
 */
using System;

namespace Allafen.Objects
{
    [Serializable]
    public class Profit
    {
        public int id { get; set; }
        public long created { get; set; }
        public long modified { get; set; }
        public string deleted { get; set; }
        /// <summary>
        /// The suffixes are spelled as words here, while Stock's price_at_ properties use the
        /// digits 0, 5, 10 and 15. Code that maps one to the other must match them by name.
        /// </summary>
        public double comm_percent_fifteen { get; set; }
        public double comm_percent_five { get; set; }
        public double comm_percent_ten { get; set; }
        public double comm_percent_zero { get; set; }
        public double commercial_comm { get; set; }
        public double commercial_construction { get; set; }
        public double commercial_funds { get; set; }
        public double commercial_rands_per_m2 { get; set; }
        public double construction { get; set; }
        public double funds { get; set; }
        public double over_ride_commercial { get; set; }
        public double over_ride_percent_fifteen { get; set; }
        public double over_ride_percent_five { get; set; }
        public double over_ride_percent_ten { get; set; }
        public double over_ride_percent_zero { get; set; }
        public double residential_percent_fifteen { get; set; }
        public double residential_percent_five { get; set; }
        public double residential_percent_ten { get; set; }
        public double residential_percent_zero { get; set; }
    }
}

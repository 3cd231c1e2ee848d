using System.Collections;
using Allafen.Cache;
using Allafen.Objects;

namespace Allafen.Orders
{
    /// <summary>
    /// Works out a stock item's amounts per unit for the order window. Returns [0] the commercial
    /// rows and [1] the residential rows, one row per discount band 0, 5, 10 and 15%, each a
    /// string[11]: label ("5%"), sold at, labour, brick, wastage, cartage, funds, construction,
    /// commission, override and profit.
    /// </summary>
    internal class PriceCalculator
    {
        /// <summary>
        /// Live stock is priced with today's rates, taken as a stock_as_is snapshot would take them
        /// (a special's own rates, else the profit table's).
        /// </summary>
        public ArrayList returnObjectsToGridForStock(Stock stock)
        {
            return returnObjectsToGridForStockOrderWindow(AllafenCache.getCache().AllafenWrapper.returnstockasis(stock));
        }

        /// <summary>
        /// Residential: sold at is the band's price_at_*, labour, brick, wastage and cartage are the
        /// stock's rands, funds and construction the snapshot's rands per m2, and commission,
        /// override and profit the band's comm_percent_*, over_ride_percent_* and
        /// residential_percent_* rands per m2. Commercial: sold at is comm_price less the band's
        /// discount, with the commercial labour, cartage, funds, construction, commission and
        /// override, and commercial_rands_per_m2 as profit less the same discount.
        /// </summary>
        public ArrayList returnObjectsToGridForStockOrderWindow(stock_as_is stock)
        {
            int[] bands = { 0, 5, 10, 15 };
            double[] soldAt = { stock.price_at_0, stock.price_at_5, stock.price_at_10, stock.price_at_15 };
            double[] comm = { stock.comm_percent_zero, stock.comm_percent_five, stock.comm_percent_ten, stock.comm_percent_fifteen };
            double[] over = { stock.over_ride_percent_zero, stock.over_ride_percent_five, stock.over_ride_percent_ten, stock.over_ride_percent_fifteen };
            double[] profit = { stock.residential_percent_zero, stock.residential_percent_five, stock.residential_percent_ten, stock.residential_percent_fifteen };
            ArrayList commercial = new ArrayList();
            ArrayList residential = new ArrayList();
            for (int i = 0; i < 4; i++)
            {
                double discount = stock.comm_price / 100 * bands[i];
                commercial.Add(row(bands[i], stock.comm_price - discount, stock.commercial_rands_labour, stock, stock.commercial_rands_cartage,
                    stock.commercial_funds, stock.commercial_construction, stock.commercial_comm, stock.over_ride_commercial, stock.commercial_rands_per_m2 - discount));
                residential.Add(row(bands[i], soldAt[i], stock.rands_labour, stock, stock.rands_cartage,
                    stock.funds, stock.construction, comm[i], over[i], profit[i]));
            }
            ArrayList rows = new ArrayList();
            rows.Add(commercial);
            rows.Add(residential);
            return rows;
        }

        private string[] row(int band, double soldAt, double labour, stock_as_is stock, double cartage, double funds, double construction, double comm, double over, double profit)
        {
            return new string[] { band + "%", soldAt.ToString(), labour.ToString(), stock.rands_brick.ToString(), stock.rands_wastage_amount_in_rands.ToString(),
                cartage.ToString(), funds.ToString(), construction.ToString(), comm.ToString(), over.ToString(), profit.ToString() };
        }
    }
}

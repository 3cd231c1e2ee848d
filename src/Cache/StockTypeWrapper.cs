using Allafen.Objects;

namespace Allafen.Cache
{
    /// <summary>
    /// Holds one Stock_Type record for the cache.
    /// </summary>
    internal class StockTypeWrapper
    {
        public Stock_Type stockType;
        public StockTypeWrapper(Stock_Type stockType)
        {
            this.stockType = stockType;
        }
    }
}

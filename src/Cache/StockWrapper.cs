using System;
using Allafen.Objects;

namespace Allafen.Cache
{
    /// <summary>
    /// Holds one Stock record for the cache; serializable for the .dat files.
    /// </summary>
    [Serializable]
    internal class StockWrapper
    {
        public Stock stock;
        public StockWrapper(Stock stock)
        {
            this.stock = stock;
        }
    }
}

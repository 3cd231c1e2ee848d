using System;
using Allafen.Objects;

namespace Allafen.Cache
{
    /// <summary>
    /// Holds one Supplier record for the cache; serializable for the .dat files.
    /// </summary>
    [Serializable]
    internal class SupplierWrapper
    {
        public Supplier supplier;
        public SupplierWrapper(Supplier supplier)
        {
            this.supplier = supplier;
        }
    }
}

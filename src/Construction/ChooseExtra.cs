using System;
using System.Windows.Forms;
using Allafen.Cache;
using Allafen.Objects;
using Allafen.Orders;

namespace Allafen.Construction
{
    /// <summary>
    /// Picks an extra supplier, then one of its stock items, for AddEditExtraStock to edit.
    /// </summary>
    public partial class ChooseExtra : Form
    {
        public ChooseExtra()
        {
            InitializeComponent();
            cbSupplier.Items.AddRange(AllafenCache.getCache().AllafenWrapper.getExtraSuppliersCB());
        }

        /// <summary>The stock item chosen, or null.</summary>
        public Stock getStock()
        {
            ComboBoxItem cbi = (ComboBoxItem)cbStock.SelectedItem;
            return cbi == null ? null : ((StockWrapper)cbi.tag).stock;
        }

        private void cbSupplier_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbStock.Items.Clear();
            cbStock.Items.AddRange(AllafenCache.getCache().AllafenWrapper.getStockCB(((ComboBoxItem)cbSupplier.SelectedItem).id));
        }
    }
}

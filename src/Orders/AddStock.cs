using System;
using System.Windows.Forms;
using Allafen.Objects;

namespace Allafen.Orders
{
    /// <summary>
    /// Asks the quantity, the line price and whether the line is FU for the stock picked in the
    /// order window, and hands them back through setTheQuantityAndAddStock. The price offered is
    /// the full price for the quantity: price_at_0, or comm_price for commercial paving
    /// (street 1).
    /// </summary>
    public partial class AddStock : Form
    {
        private Stock stock;
        private OrderWindow orderWindow;
        private int stockType;
        private int street;

        public AddStock(Stock stock, OrderWindow orderWindow, int stockType, int street)
        {
            InitializeComponent();
            this.stock = stock;
            this.orderWindow = orderWindow;
            this.stockType = stockType;
            this.street = street;
            lblStock.Text = stock.stock_code + " " + stock.name + " " + stock.type + " " + stock.colour + " " + stock.size;
        }

        private void nudQuantity_ValueChanged(object sender, EventArgs e)
        {
            double unit = stockType == 1 && street == 1 ? stock.comm_price : stock.price_at_0;
            nudPrice.Value = (decimal)Math.Round(unit * (double)nudQuantity.Value, 2);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (nudQuantity.Value == 0)
            {
                MessageBox.Show("Please enter the quantity");
                return;
            }
            orderWindow.setTheQuantityAndAddStock((double)nudQuantity.Value, stockType, (double)nudPrice.Value, cbFu.Checked ? 1 : 0);
            Close();
        }
    }
}

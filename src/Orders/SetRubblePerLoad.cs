/*
 * Parses the typed price per load as a decimal and passes it to the OrderStock given at
 * construction, then closes the dialog with OK.
 */
using System;
using System.Windows.Forms;

namespace Allafen.Orders
{
    /// <summary>Asks the price of one load of rubble; OrderStock.setTheRubblePrice prices the row with it.</summary>
    public partial class SetRubblePerLoad : Form
    {
        OrderStock orderStock;

        public SetRubblePerLoad(OrderStock orderStock)
        {
            InitializeComponent();
            this.orderStock = orderStock;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            decimal price;
            // Text that isn't a number shows a message and keeps the dialog open without pricing
            // anything.
            if (!decimal.TryParse(tbPrice.Text, out price))
            {
                MessageBox.Show("Please enter a number");
                return;
            }
            orderStock.setTheRubblePrice(price);
            DialogResult = DialogResult.OK;
        }
    }
}

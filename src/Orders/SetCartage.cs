/*
 * Parses the typed cartage as a double and hands it to the OrderStock given at construction;
 * setting DialogResult to OK then closes a modal dialog only after that call.
 */
using System;
using System.Windows.Forms;

namespace Allafen.Orders
{
    /// <summary>Asks the cartage paid for the selected stock order row; OrderStock.setcartage keeps it.</summary>
    public partial class SetCartage : Form
    {
        OrderStock orderStock;

        public SetCartage(OrderStock orderStock)
        {
            InitializeComponent();
            this.orderStock = orderStock;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            double cartage;
            // Empty or non-numeric text shows a message, keeps the dialog open and calls nothing.
            if (!double.TryParse(tbCartage.Text, out cartage))
            {
                MessageBox.Show("Please enter a number");
                return;
            }
            orderStock.setcartage(cartage);
            DialogResult = DialogResult.OK;
        }
    }
}

using System;
using System.Windows.Forms;

namespace Allafen.Orders
{
    /// <summary>
    /// Asks the number of bricks to order for the selected row; OrderStock.setExtraQuantity turns
    /// it into m2 and refuses a change of more than 5 m2.
    /// </summary>
    public partial class Quantity : Form
    {
        OrderStock orderStock;

        public Quantity(OrderStock orderStock)
        {
            InitializeComponent();
            this.orderStock = orderStock;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            double bricks;
            if (!double.TryParse(tbBricks.Text, out bricks))
            {
                MessageBox.Show("Please enter a number");
                return;
            }
            orderStock.setExtraQuantity(bricks);
            DialogResult = DialogResult.OK;
        }
    }
}

using System;
using System.Windows.Forms;
using Allafen.Objects;

namespace Allafen.Orders
{
    /// <summary>Edits the comments of a stock order row; OrderStock.setComments keeps them for the order form.</summary>
    public partial class OrderStockComments : Form
    {
        OrderStock orderStock;

        public OrderStockComments(Order_Stock stockOrder, OrderStock orderStock)
        {
            InitializeComponent();
            this.orderStock = orderStock;
            tbComments.Text = stockOrder.comments;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            orderStock.setComments(tbComments.Text);
            DialogResult = DialogResult.OK;
        }
    }
}

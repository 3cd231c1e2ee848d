using System;
using System.Windows.Forms;
using Allafen.Cache;
using Allafen.Objects;

namespace Allafen.Orders
{
    /// <summary>
    /// Asks where the order form goes: the row's supplier e-mail first, the other suppliers' after
    /// it, or any address typed in. OrderStock.setEmailAddress takes it.
    /// </summary>
    public partial class EmailOrderTo : Form
    {
        OrderStock orderStock;

        public EmailOrderTo(OrderStock orderStock, Order_Stock stockOrder)
        {
            InitializeComponent();
            this.orderStock = orderStock;
            if (!string.IsNullOrEmpty(stockOrder.emailadress))
            {
                cbEmail.Items.Add(stockOrder.emailadress);
            }
            foreach (SupplierWrapper sup in AllafenCache.getCache().AllafenWrapper.suppliers.Values)
            {
                if (!string.IsNullOrEmpty(sup.supplier.email) && !cbEmail.Items.Contains(sup.supplier.email))
                {
                    cbEmail.Items.Add(sup.supplier.email);
                }
            }
            cbEmail.Text = stockOrder.emailadress;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            orderStock.setEmailAddress(cbEmail.Text.Trim());
            DialogResult = DialogResult.OK;
        }
    }
}

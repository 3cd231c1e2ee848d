using System.Windows.Forms;
using Allafen.Objects;

namespace Allafen.Orders
{
    // skeleton: issue 8
    public partial class OrderStockComments : Form
    {
        public OrderStockComments(Order_Stock stockOrder, OrderStock orderStock)
        {
            InitializeComponent();
        }
    }
}

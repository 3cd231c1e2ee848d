using System.Windows.Forms;
using Allafen.Objects;

namespace Allafen.Orders
{
    // skeleton: issue 8
    public partial class EmailOrderTo : Form
    {
        public EmailOrderTo(OrderStock orderStock, Order_Stock stockOrder)
        {
            InitializeComponent();
        }
    }
}

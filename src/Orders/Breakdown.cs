using System.Collections;
using System.Windows.Forms;
using Allafen.Objects;

namespace Allafen.Orders
{
    // skeleton: issue 6
    public partial class Breakdown : Form
    {
        public Breakdown(double deductions, OrderWindow orderWindow, double contractPrice, double discountGiven, double totalComm, double totalProfit, double vat, ArrayList jobs, int orderId, Jobcard order, double totalOverride)
        {
            InitializeComponent();
        }
    }
}

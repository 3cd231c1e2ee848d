using System.Windows.Forms;

namespace Allafen.Orders
{
    // skeleton: issue 8
    public partial class Quantity : Form
    {
        public Quantity(OrderStock orderStock)
        {
            InitializeComponent();
        }
    }
}

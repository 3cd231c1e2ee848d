using System.Windows.Forms;

namespace Allafen.Orders
{
    // skeleton: issue 8
    public partial class SetCartage : Form
    {
        public SetCartage(OrderStock orderStock)
        {
            InitializeComponent();
        }
    }
}

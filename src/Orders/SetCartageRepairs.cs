using System.Windows.Forms;

namespace Allafen.Orders
{
    // skeleton: issue 7
    public partial class SetCartageRepairs : Form
    {
        public SetCartageRepairs(OrderWindow orderWindow)
        {
            InitializeComponent();
        }
    }
}

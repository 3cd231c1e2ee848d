using System.Windows.Forms;

namespace Allafen.Orders
{
    // skeleton: issue 8
    public partial class RemovePassword : Form
    {
        public RemovePassword()
        {
            InitializeComponent();
        }
    }
}

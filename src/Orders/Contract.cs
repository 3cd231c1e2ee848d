using System.Windows.Forms;
using Allafen.Objects;

namespace Allafen.Orders
{
    // skeleton: issue 4
    public partial class Contract : Form
    {
        public Contract(Client client)
        {
            InitializeComponent();
        }
    }
}

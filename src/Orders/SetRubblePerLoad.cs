using System.Windows.Forms;

namespace Allafen.Orders
{
    // skeleton: issue 8
    public partial class SetRubblePerLoad : Form
    {
        public SetRubblePerLoad(OrderStock orderStock)
        {
            InitializeComponent();
        }
    }
}

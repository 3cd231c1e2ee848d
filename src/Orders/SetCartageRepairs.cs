using System;
using System.Windows.Forms;

namespace Allafen.Orders
{
    /// <summary>
    /// Asks the cartage amount for the repair line selected in the order window and hands it to
    /// OrderWindow.setRepairCartage.
    /// </summary>
    public partial class SetCartageRepairs : Form
    {
        private OrderWindow orderWindow;

        public SetCartageRepairs(OrderWindow orderWindow)
        {
            InitializeComponent();
            this.orderWindow = orderWindow;
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            orderWindow.setRepairCartage((double)nudCartage.Value);
            Close();
        }
    }
}

using System.Windows.Forms;

namespace Allafen.Orders
{
    /// <summary>
    /// The warning the balance shows when the order's profit or commission comes out at or below
    /// zero.
    /// </summary>
    public partial class Error : Form
    {
        public Error()
        {
            InitializeComponent();
        }
    }
}

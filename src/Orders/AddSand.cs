using System.Windows.Forms;
using Allafen.Objects;

namespace Allafen.Orders
{
    // skeleton: issue 8
    public partial class AddSand : Form
    {
        public AddSand(Jobcard order)
        {
            InitializeComponent();
        }
    }
}

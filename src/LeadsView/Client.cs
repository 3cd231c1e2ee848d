using System.Collections;
using System.Windows.Forms;

namespace Allafen.LeadsFolder
{
    // skeleton: issue 4
    public partial class Client : Form
    {
        public Client(Allafen.LeadsView.LeadsView leadsView)
        {
            InitializeComponent();
        }

        public void setclients(ArrayList clients)
        {
        }
    }
}

using System;
using System.Windows.Forms;

namespace Allafen.Scheduler
{
    /// <summary>Asks a new schedule entry's name and colour; the grid reads them after OK.</summary>
    public partial class ScheduleCreate : Form
    {
        public string color;

        public ScheduleCreate()
        {
            InitializeComponent();
            cbColor.SelectedIndex = 0;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            color = cbColor.Text;
            DialogResult = DialogResult.OK;
        }
    }
}

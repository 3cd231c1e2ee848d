using System;
using System.Windows.Forms;
using Allafen.Cache;

namespace Allafen.Orders
{
    /// <summary>
    /// Confirms removing a stock order row: OK only when the logged-in employee's own password is
    /// entered; any other answer is refused.
    /// </summary>
    public partial class RemovePassword : Form
    {
        public RemovePassword()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (tbPassword.Text == AllafenCache.getCache().employee.password)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show("Wrong password");
            DialogResult = DialogResult.Cancel;
        }
    }
}

using System;
using System.Windows.Forms;

namespace Allafen.Login
{
    /// <summary>
    /// Asks for the database server's address and keeps it as the registry value SERVER, which
    /// MYSQL_connect.openConnection reads.
    /// </summary>
    public partial class EnterServerAddress : Form
    {
        public EnterServerAddress()
        {
            InitializeComponent();
            tbServer.Text = Application.UserAppDataRegistry.GetValue("SERVER", "") + "";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Application.UserAppDataRegistry.SetValue("SERVER", tbServer.Text.Trim());
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

using System;
using System.Windows.Forms;
using Allafen.Cache;
using Allafen.Objects;

namespace Allafen.Login
{
    /// <summary>
    /// The login: employee name and password, checked against the employee table. On success the
    /// employee becomes the cache's logged-in user and the cache is loaded.
    /// </summary>
    public partial class Login : Form
    {
        public Login()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            foreach (Employee emp in AllafenCache.getCache().connect.retrieveAll(new Employee(), "WHERE deleted = 'no'"))
            {
                if (emp.employee_name == tbName.Text.Trim() && emp.password == tbPassword.Text)
                {
                    AllafenCache.getCache().employee = emp;
                    AllafenCache.getCache().AllafenWrapper = new AllafenWrapper(emp);
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
            }
            MessageBox.Show("Wrong employee name or password");
            tbPassword.Text = "";
        }
    }
}

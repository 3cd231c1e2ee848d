/*
 * Tests the database connection and, if that fails, shows a server-address dialog once and tests
 * again. Only after a successful test does it show the login dialog, and only an OK result there
 * starts the main form. If both tests fail, the user is told to contact support and the program
 * ends.
 */
using System;
using System.Windows.Forms;

namespace Allafen
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Allafen.MYSQL.MYSQL_connect connect = new Allafen.MYSQL.MYSQL_connect();
            bool connected = false;
            bool firstTest = connect.testConnection();

            if (firstTest)
            {
                connected = true;
            }

            //Ask for the server address when the database can't be reached
            if (!firstTest)
            {
                MessageBox.Show("Connection to the data base cannot be made");
                Allafen.Login.EnterServerAddress serverForm = new Allafen.Login.EnterServerAddress();
                serverForm.ShowDialog();
                serverForm.Dispose();
            }

            // The second test runs only when the first failed; a second failure leads to the
            // support message.
            if (!connected && connect.testConnection())
            {
                connected = true;
            }

            if (connected)
            {
                Allafen.Login.Login login = new Allafen.Login.Login();
                // Any result other than OK ends Main without opening Form1.
                if (login.ShowDialog() == DialogResult.OK)
                {
                    login.Dispose();
                    Application.Run(new Form1());
                    return;
                }
            }
            else
            {
                MessageBox.Show("Please contact support");
            }
        }
    }
}

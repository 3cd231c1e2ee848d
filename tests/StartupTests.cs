using System.Windows.Forms;
using Allafen.Cache;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Allafen.Tests
{
    public class StartupTests
    {
        public StartupTests()
        {
            TestDb.Reset();
        }

        [Fact]
        public void LoginOpensTheMainWindowWithTheCacheLoaded()
        {
            Assert.True(new MYSQL.MYSQL_connect().testConnection());
            TestDb.LoginAsAdmin();
            Assert.Equal("admin", AllafenCache.getCache().employee.employee_name);
            Form1 main = new Form1();
            main.Show();
            Assert.Contains("admin", Ui.Get<Label>(main, "lblUser").Text);
            Assert.Equal("Johannesburg", AllafenCache.getCache().AllafenWrapper.location);
            main.Close();
            Assert.True(System.IO.File.Exists("or.dat"));
        }

        [Fact]
        public void TheServerSettingIsWhereTheProgramConnects()
        {
            Application.UserAppDataRegistry.SetValue("SERVER", "127.0.0.2.invalid");
            Assert.False(new MYSQL.MYSQL_connect().testConnection());
            Application.UserAppDataRegistry.SetValue("SERVER", TestDb.SERVER);
            Assert.True(new MYSQL.MYSQL_connect().testConnection());
        }

        [Fact]
        public void AWrongPasswordIsRefused()
        {
            Login.Login login = new Login.Login();
            login.Show();
            Ui.Set(login, "tbName", "admin");
            Ui.Set(login, "tbPassword", "wrong");
            Ui.Answering(() => Ui.Click(login, "btnLogin"));
            Assert.Equal(new[] { "Wrong employee name or password" }, Ui.Messages);
            Assert.Null(AllafenCache.getCache().employee);
            Assert.True(login.Visible);
            login.Close();
        }
    }
}

/*
 * Checks login, the SERVER registry setting, row reading and a refused password, each on a
 * database TestDb.Reset empties and reseeds in the constructor. The assembly attribute stops xUnit
 * running test classes in parallel. This matters because every test shares one database, the
 * SERVER value, the AllafenCache singleton and files in the working directory.
 */
using System.Linq;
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
            // Reset pointed SERVER at the test database, so the connection succeeds before any
            // login.
            Assert.True(new MYSQL.MYSQL_connect().testConnection());
            TestDb.LoginAsAdmin();
            Assert.Equal("admin", AllafenCache.getCache().employee.employee_name);
            Form1 main = new Form1();
            main.Show();
            Assert.Contains("admin", Ui.Get<Label>(main, "lblUser").Text);
            Assert.Equal("Johannesburg", AllafenCache.getCache().AllafenWrapper.location);
            main.Close();
            // Reset deleted or.dat, so its presence shows it was written during this login and
            // main window run.
            Assert.True(System.IO.File.Exists("or.dat"));
        }

        [Fact]
        public void TheServerSettingIsWhereTheProgramConnects()
        {
            // A host name that cannot resolve makes every connection fail.
            Application.UserAppDataRegistry.SetValue("SERVER", "127.0.0.2.invalid");
            Assert.False(new MYSQL.MYSQL_connect().testConnection());
            // A read that fails says so, and a list a caller added to after it is not handed out again.
            MYSQL.MYSQL_connect connect = new MYSQL.MYSQL_connect();
            // The failing read shows the error and still returns a list, to which an item is
            // added; the next read must return an empty list, not that one.
            Ui.Answering(() => connect.retrieveAll(new Objects.Leads(), "").Add(new Objects.Leads()));
            Assert.Equal(new[] { "ERROR ON READ!\nPlease contact support" }, Ui.Messages);
            Ui.Answering(() => Assert.Empty(connect.retrieveAll(new Objects.Leads(), "")));
            Ui.Answering(() => Assert.Empty(connect.retrieveEfile(new Objects.Efile(), "")));
            // Answering clears Messages, so only the efile read's error is compared.
            Assert.Equal(new[] { "ERROR ON READ!\nPlease contact support" }, Ui.Messages);
            Application.UserAppDataRegistry.SetValue("SERVER", TestDb.SERVER);
            Assert.True(new MYSQL.MYSQL_connect().testConnection());
        }

        [Fact]
        public void ARowWithANullColumnIsReadWithTheOthers()
        {
            // Reset only truncates and inserts, so this schema change must be undone in finally or
            // it would last into later tests.
            TestDb.Scalar("ALTER TABLE efile MODIFY jobcard INT NULL, MODIFY file_name TEXT NULL");
            try
            {
                TestDb.Scalar("INSERT INTO efile (id, file, file_name, jobcard) VALUES (4, 'x', NULL, NULL), (5, 'y', 'b.txt', 3)");
                Objects.Efile[] files = new MYSQL.MYSQL_connect().retrieveAll(new Objects.Efile(), "ORDER BY id").Cast<Objects.Efile>().ToArray();
                Assert.Equal(new[] { 4, 5 }, files.Select(f => f.id));
                Assert.Null(files[0].file_name);
                // A NULL int column is read as 0 and a NULL text column as null.
                Assert.Equal(0, files[0].jobcard);
            }
            finally
            {
                TestDb.Scalar("DELETE FROM efile");
                TestDb.Scalar("ALTER TABLE efile MODIFY jobcard INT NOT NULL DEFAULT 0, MODIFY file_name TEXT NOT NULL DEFAULT ''");
            }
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
            // Reset cleared the cached employee; a refused login leaves it null and the login
            // window open.
            Assert.Null(AllafenCache.getCache().employee);
            Assert.True(login.Visible);
            login.Close();
        }
    }
}

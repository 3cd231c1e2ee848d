using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Allafen.Cache;
using MySql.Data.MySqlClient;

namespace Allafen.Tests
{
    /// <summary>
    /// The test database: the program's own database on 127.0.0.1, emptied and seeded again from
    /// db/allafen.sql before each test that uses it.
    /// </summary>
    internal static class TestDb
    {
        /// <summary>This machine's MariaDB; ALLAFEN_DB_PORT picks another port than the default.</summary>
        public static readonly string SERVER = "127.0.0.1"
            + (Environment.GetEnvironmentVariable("ALLAFEN_DB_PORT") != null ? "; Port = " + Environment.GetEnvironmentVariable("ALLAFEN_DB_PORT") : "");
        public static readonly string CONNECTION = "SERVER = " + SERVER + "; DATABASE = allafen; UID = DB_USER; PASSWORD = DB_PASSWORD";

        public static string RepoFile(string relative)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "db", "allafen.sql")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return Path.Combine(dir, relative);
        }

        /// <summary>Empties every table, seeds it again and points the program at this machine.</summary>
        public static void Reset()
        {
            Application.UserAppDataRegistry.SetValue("SERVER", SERVER);
            using (MySqlConnection c = new MySqlConnection(CONNECTION))
            {
                c.Open();
                string schema = File.ReadAllText(RepoFile("db/allafen.sql"));
                foreach (Match table in Regex.Matches(schema, "CREATE TABLE IF NOT EXISTS `(\\w+)`"))
                {
                    new MySqlCommand("TRUNCATE TABLE `" + table.Groups[1].Value + "`", c).ExecuteNonQuery();
                }
                foreach (string statement in schema.Split(';'))
                {
                    string sql = Regex.Replace(statement, @"^\s*--.*$", "", RegexOptions.Multiline).Trim();
                    if (sql.StartsWith("INSERT"))
                    {
                        new MySqlCommand(sql, c).ExecuteNonQuery();
                    }
                }
            }
            foreach (string f in new[] { "sup.dat", "stk.dat", "lds.dat", "or.dat", "jbs.dat", "tm.dat" })
            {
                File.Delete(f);
            }
            AllafenCache.getCache().employee = null;
            AllafenCache.getCache().AllafenWrapper = null;
        }

        /// <summary>Runs SQL against the test database and returns the first column of the first row.</summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (MySqlConnection c = new MySqlConnection(CONNECTION))
            {
                c.Open();
                MySqlCommand cmd = new MySqlCommand(sql, c);
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Logs the seeded employee in as the program's Login does and loads the cache.</summary>
        public static void LoginAsAdmin()
        {
            Login.Login login = new Login.Login();
            login.Show();
            Ui.Set(login, "tbName", "admin");
            Ui.Set(login, "tbPassword", "admin");
            Ui.Click(login, "btnLogin");
        }
    }
}

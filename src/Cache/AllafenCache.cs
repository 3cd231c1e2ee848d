using Allafen.MYSQL;
using Allafen.Objects;

namespace Allafen.Cache
{
    /// <summary>
    /// The program's one cache: the database connection, the loaded data (AllafenWrapper, made
    /// at login) and the logged-in employee.
    /// </summary>
    internal class AllafenCache
    {
        private static AllafenCache cache;

        public MYSQL_connect connect = new MYSQL_connect();
        public AllafenWrapper AllafenWrapper;
        public Employee employee;

        public static AllafenCache getCache()
        {
            if (cache == null)
            {
                cache = new AllafenCache();
            }
            return cache;
        }
    }
}

using System.Collections;
using Allafen.MYSQL;
using Allafen.Objects;

namespace Allafen.Cache
{
    /// <summary>
    /// Loads the areas and suburbs offered on the lead and order forms from their tables. It runs
    /// on its own thread (AllafenWrapper's constructor), so it has a connection of its own.
    /// </summary>
    internal class PopulateAreaAndSuburb
    {
        public ArrayList arealist = new ArrayList();
        public ArrayList suburblist = new ArrayList();

        public void createAreaAndSuburb()
        {
            MYSQL_connect connect = new MYSQL_connect();
            arealist = connect.retrieveAll(new Area(), "WHERE deleted = 'no' ORDER BY name");
            suburblist = new MYSQL_connect().retrieveAll(new Suburb(), "WHERE deleted = 'no' ORDER BY name");
        }
    }
}

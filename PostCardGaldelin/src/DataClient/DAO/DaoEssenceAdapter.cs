/*
 * Points the inherited ODBC data access at the SQLite database file DB/POSTCARD_GALDELIN.DB under
 * the process's current working directory.
 */
using Galdelin.Dao.DaoEssences;
using System;

namespace PostCardGaldelin.DataClient.DAO
{
    public class DaoEssenceAdapter : OdbcDaoEssence
    {
        public DaoEssenceAdapter()
        {
            base.setConnectionText("Driver={SQLite3 ODBC Driver};Database=" + System.Environment.CurrentDirectory + "/DB/POSTCARD_GALDELIN.DB");
        }
    }
}

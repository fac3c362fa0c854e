/*
 * Declares what a DAO backend supplies: connection setup, opening and closing, transactions,
 * setting SQL with parameters, and running updates or selects.
 */
namespace Galdelin.Dao.DaoEssences
{
    public interface IDaoEssence
    {
        void setConnectionText(string text);

        bool getConnection();
        bool openConnection();
        bool closeConnection();

        bool beginTransaction();
        bool commit();
        bool rollback();

        void setSql(string sql);

        void addParam(string key, string value);

        int postUpdate(object param, bool debugSql);

        object postSelect(object param, bool debugSql);
    }
}

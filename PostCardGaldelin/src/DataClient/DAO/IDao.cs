/*
 * Lets a DAO be given the DaoEssenceAdapter through which its SQL statements are run.
 */
namespace PostCardGaldelin.DataClient.DAO
{
    /// <summary>
    /// DAO用のインターフェース定義。<BR/>
    /// DAOヘルパーの^DB処理系を制御するインスタンスをセットします。
    /// </summary>
    public interface IDao
    {
        void setDaoHelper(DaoEssenceAdapter essence);
    }
}

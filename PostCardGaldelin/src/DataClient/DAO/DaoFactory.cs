/*
 * Creates DAOs by class name that all share one adapter, so DAOs from the same factory run on one
 * connection and in the transaction started by beginTransaction. Callers dispose the factory to
 * close that connection.
 */
using System;

namespace PostCardGaldelin.DataClient.DAO
{
    /// <summary>
    /// DAOを生成するファクトリー。１つのファクトリーが１つの接続（DaoEssenceAdapter）を持ちます。
    /// </summary>
    public class DaoFactory : IDisposable
    {
        /// <summary>
        /// このファクトリーの作るDAOが共有する接続
        /// </summary>
        private DaoEssenceAdapter essence_ = new DaoEssenceAdapter();

        /// <summary>
        /// クラス名（GlobalSettingsの文字列）からDAOを生成し、開いた接続を渡して返す
        /// </summary>
        public IDao getDao<T>(string className) where T : IDaoContentModel
        {
            essence_.openConnection();
            // The type is looked up only in this assembly, and the true argument makes an unknown
            // name throw instead of returning null.
            IDao dao = (IDao)Activator.CreateInstance(GetType().Assembly.GetType(className, true));
            dao.setDaoHelper(essence_);
            return dao;
        }

        /// <summary>
        /// 接続を開いてトランザクションを開始する
        /// </summary>
        public void beginTransaction()
        {
            essence_.openConnection();
            essence_.beginTransaction();
        }

        /// <summary>
        /// トランザクションをコミットする
        /// </summary>
        public void commitTransaction()
        {
            essence_.commit();
        }

        /// <summary>
        /// トランザクションをロールバックする（DAOが先にロールバックして、開いたトランザクションがないときは何もしない）
        /// </summary>
        public void rollbackTransaction()
        {
            // An OdbcException from rollback is swallowed, so calling this after a DAO has already
            // rolled back does not fail.
            try { essence_.rollback(); } catch (System.Data.Odbc.OdbcException) { }
        }

        /// <summary>
        /// 接続を閉じる（DAOのDisposeはロールバックするので呼ばない）
        /// </summary>
        public void Dispose()
        {
            essence_.closeConnection();
        }
    }
}

/*
 * Runs a VACUUM statement through the shared DAO adapter. It returns the count that postUpdate
 * reports, or -1 after printing any exception to the console.
 */
using System;
using System.Text;

using System.Data.SqlClient;

namespace PostCardGaldelin.DataClient.DAO
{
    /// <summary>
    ///　DB構造をみるためのユーティリティDAO
    /// </summary>
    public class DbUtilDao : AbsDaoHelper<DaoUtilContentModel>
    {
        
        public int vacuum(Object obj)
        {
            try
            {
                // DAO作成
                DaoEssenceAdapter dao = getDaoEssence();


                // SQL文字列生成
                StringBuilder sbSql = new StringBuilder();
                sbSql.AppendLine(" vacuum; ");
                dao.setSql(sbSql.ToString());

                // SQL実行
                int count = dao.postUpdate();

                return count;

            }
            catch (Exception e) {
                Console.WriteLine(e);
                // 万一例外が起きたら終了させる
                return -1;
            }
        }
    }
}

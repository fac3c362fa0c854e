using Galdelin.Framework.Utils;
using System;
using System.Collections.Generic;

namespace PostCardGaldelin.DataClient.DAO
{
    /// <summary>
    /// DAOの抽象クラス
    /// </summary>
    public class AbsDaoHelper<T> : IDao, IDisposable where T : IDaoContentModel
    {
        /// <summary>
        /// DaoEssenceAdapter
        /// </summary>
        private DaoEssenceAdapter daoEssence_ = null;

        /// <summary>
        /// DaoEssenceAdapterを設定
        /// </summary>
        /// <param name="daoEssence"></param>
        public void setDaoEssence(DaoEssenceAdapter daoEssence)
        {
            this.daoEssence_ = daoEssence;
        }

        /// <summary>
        /// DaoEssenceAdapterを取得
        /// </summary>
        public DaoEssenceAdapter getDaoEssence()
        {
            return daoEssence_;
        }

        /// <summary>
        /// 結果のDataSet
        /// </summary>
        protected System.Data.DataSet dataSet_;
        // 入力モデル
        public T inModel;
        // 出力モデル
        public T outModel;
        // 入力モデルのリスト
        public List<T> inModelList;
        // 出力モデルのリスト
        public List<T> outModelList;

        /// <summary>
        /// DataSetを設定
        /// </summary>
        /// <param name="dataSet">結果のDataSet</param>
        public void setDataSet(System.Data.DataSet dataSet)
        {
            this.dataSet_ = dataSet;
        }

        /// <summary>
        /// DataSetを取得
        /// </summary>
        public System.Data.DataSet getDataSet()
        {
            return dataSet_;
        }


        /// <summary>
        /// DBに渡すデータを整形（c#のコードをSQLに発行する際にこの処理は必ず入れてください）
        /// シングルクォーテーションを「&amp;quot;_」に変換してます
        /// </summary>
        protected string toSafety(string val)
        {
            // Every single quote becomes "&quot;_"; toUnSafety reverses it, so text written with
            // toSafety must be read back with toUnSafety or getFieldAsString.
            string ret = val.Replace("'", "&quot;_");
            return ret;
        }
        /// <summary>
        /// DBから取得したデータを整形
        /// 「&amp;quot;_」をシングルクォーテーションに戻してます
        /// </summary>
        protected string toUnSafety(string val)
        {
            // Any text that already held "&quot;_" before saving also comes back as a quote.
            string ret = val.Replace("&quot;_", "'");
            return ret;
        }

        /// <summary>
        /// Filed情報をStringで返す
        /// </summary>
        /// <param name="field"></param>
        /// <param name="def"></param>
        /// <returns></returns>
        protected string getFieldAsString(object field, string def = "")
        {
            string ret = def;
            // Only Int32 and String are converted; any other type, DBNull included, yields def. A
            // null field throws on GetType.
            if (field.GetType().ToString().ToUpper().Equals("SYSTEM.INT32"))
                return ValueUtil.tryGetString(field,def);
            else if (field.GetType().ToString().ToUpper() == "SYSTEM.STRING")
                return toUnSafety(ValueUtil.tryGetString(field, def));
            return ret;
        }


        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // 処理の失敗時のロールバック（コミット後などトランザクションがないときの例外は無視）
            try { daoEssence_.rollback(); } catch (System.Data.Odbc.OdbcException) { }
            // コネクションを閉じる
            daoEssence_.closeConnection();
            // Dispose can run once; a second call, or a call before setDaoEssence, throws on the
            // null adapter.
            daoEssence_ = null;
        }

        /// <summary>
        /// setDaoHelper
        /// </summary>
        /// <param name="essence"></param>
        public void setDaoHelper(DaoEssenceAdapter essence)
        {
            // Sets the same field as setDaoEssence; whichever call comes last wins.
            this.daoEssence_ = essence;
        }
    }
}

/*
 * Reads, inserts and updates rows of the tbladdress table for address models. Each method takes
 * its input from inModel rather than its parameter and builds SQL with positional ? placeholders.
 * It then adds parameters through the adapter from getDaoEssence in the same order as those
 * placeholders. selectSimple fills outModelList and returns it, and the insert and update methods
 * return the adapter's postUpdate result. orderDictionary must be filled before selectSimple to
 * sort the rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using PostCardGaldelin.DataClient.Model;

namespace PostCardGaldelin.DataClient.DAO {
    /**
     * <summary>住所録用DAO</summary>
     */
    public class AddressDao : AbsDaoHelper<AddressContentModel> {
        // Select順序を指定するためのディクショナリ
        private Dictionary<string, string> orderDictionary_ = new Dictionary<string, string>();

        /**
         * <summary>Select順序を指定するための公開プロパティ。</summary>
         */
        public Dictionary<string, string> orderDictionary {
            get { return orderDictionary_; }
            set { orderDictionary_ = value; }
        }

        /**
         * <summary>現在の最大IDを取得</summary>
         */
        public int selectLatestId() {
            DaoEssenceAdapter essenceAdapter = getDaoEssence();
            // ifnull turns the max of an empty table into 0, so the query returns one row and an
            // empty table gives 0.
            essenceAdapter.setSql(
                " select ifnull(max(id), 0) as id " +
                "from tbladdress where id is not null");
            DataTable table = ((DataSet)essenceAdapter.postSelect(null, false)).Tables[0];
            int latestId = 0;
            // Only the last row's value is kept, and int.Parse throws if the text is not an
            // integer.
            foreach (DataRow dr in table.Rows) {
                latestId = int.Parse(getFieldAsString(dr["id"], ""));
            }
            return latestId;
        }

        /**
         * <summary>指定したモデルをWHERE句にして全レコードを取得する。</summary>
         */
        public object selectSimple(object obj) {
            try {
                DaoEssenceAdapter essenceAdapter = getDaoEssence();
                AddressContentModel model = inModel;

                // The id and enable filters are added only for non-empty values, and the addParam
                // calls below test the same conditions so that placeholders and parameters stay
                // paired.
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(" select id, enable, postalpre, postalpost, address1, address2 ");
                sb.AppendLine("   from tbladdress ");
                sb.AppendLine("  where id is not null ");
                // idが入力されている場合
                if (!string.IsNullOrEmpty(model.Id))
                    sb.AppendLine("    and id = ? ");
                // enableが入っている場合
                if (!string.IsNullOrEmpty(model.Enable))
                    sb.AppendLine("    and enable = ? ");
                // 順序が入っている場合
                if (orderDictionary_.Count > 0) {
                    // Each dictionary key is written as a column and its value as the direction,
                    // in the dictionary's enumeration order.
                    sb.AppendLine(" order by ");
                    StringBuilder orderSb = new StringBuilder();
                    foreach (KeyValuePair<string, string> kp in orderDictionary_) {
                        // Each entry is wrapped in markers, so {"id":"asc","enable":"desc"}
                        // becomes "■id asc■■enable desc■".
                        orderSb.Append("■"); orderSb.Append(kp.Key); orderSb.Append(" "); orderSb.Append(kp.Value); orderSb.Append("■");
                    }
                    // Adjacent markers become a comma and the rest are removed, giving "id asc,
                    // enable desc" in the example.
                    sb.AppendLine(orderSb.ToString().Replace("■■", ", ").Replace("■", ""));
                }
                essenceAdapter.setSql(sb.ToString());
                // Parameters are bound in the same order as the filters, id before enable, because
                // the placeholders are positional.
                if (!string.IsNullOrEmpty(model.Id))
                    essenceAdapter.addParam("@id", model.Id);
                // Enable is uppercased before matching, so "true" searches for "TRUE".
                if (!string.IsNullOrEmpty(model.Enable))
                    essenceAdapter.addParam("@enable", model.Enable.ToUpper());
                // Only the first table of the returned DataSet is read.
                DataTable table = ((DataSet)essenceAdapter.postSelect(null, false)).Tables[0];
                outModelList = new List<AddressContentModel>();
                foreach (DataRow dr in table.Rows) {
                    AddressContentModel outModel = new AddressContentModel();
                    outModelList.Add(outModel);
                    outModel.Id = getFieldAsString(dr["id"], "");
                    outModel.Enable = getFieldAsString(dr["enable"], "");
                    outModel.postalPre = getFieldAsString(dr["postalpre"], "");
                    outModel.postalPost = getFieldAsString(dr["postalpost"], "");
                    outModel.address1 = getFieldAsString(dr["address1"], "");
                    outModel.address2 = getFieldAsString(dr["address2"], "");
                }
                return outModelList;
            } catch (Exception ex) {
                // Any failure while building the query or reading rows is written to the console
                // and returned as null instead of being thrown.
                Console.WriteLine(ex.ToString());
                return null;
            }
        }

        /**
         * <summary>Daoに渡ったモデルを1件Insertする。</summary>
         */
        public int insertSimple(object obj) {
            DaoEssenceAdapter essenceAdapter = getDaoEssence();
            AddressContentModel model = inModel;
            essenceAdapter.setSql(
                " insert into tbladdress ( id, enable, postalpre, postalpost, address1, address2 ) " +
                " values ( ?, ?, ?, ?, ?, ? ) ");
            // These calls follow the column order of the insert list, because each ? is filled by
            // position.
            essenceAdapter.addParam("@id", model.Id);
            essenceAdapter.addParam("@enable", model.Enable);
            essenceAdapter.addParam("@postalpre", model.postalPre);
            essenceAdapter.addParam("@postalpost", model.postalPost);
            essenceAdapter.addParam("@address1", model.address1);
            essenceAdapter.addParam("@address2", model.address2);
            return essenceAdapter.postUpdate(null, false);
        }

        /**
         * <summary>Daoに渡ったモデルを1件Updateする。</summary>
         */
        public int updateSimple(object obj) {
            DaoEssenceAdapter essenceAdapter = getDaoEssence();
            AddressContentModel model = inModel;
            essenceAdapter.setSql(
                " update tbladdress set enable = ?, postalpre = ?, postalpost = ?, address1 = ?, address2 = ? " +
                "  where id = ? ");
            // Id is bound last because its placeholder sits in the WHERE clause after the five SET
            // columns.
            essenceAdapter.addParam("@enable", model.Enable);
            essenceAdapter.addParam("@postalpre", model.postalPre);
            essenceAdapter.addParam("@postalpost", model.postalPost);
            essenceAdapter.addParam("@address1", model.address1);
            essenceAdapter.addParam("@address2", model.address2);
            essenceAdapter.addParam("@id", model.Id);
            return essenceAdapter.postUpdate(null, false);
        }
    }
}

/*
 * Builds and runs SQL against the tblgroup table through the DaoEssenceAdapter returned by
 * getDaoEssence, and maps rows to and from GroupContentModel. The select, insert and update
 * methods take their values from the inherited inModel and bind them to ? marks in the order those
 * marks appear. selectSimple fills the inherited outModelList and also returns it, and it adds an
 * ORDER BY clause when orderDictionary holds entries at call time. Those three methods catch every
 * exception, print it to the console and return null or -1, while selectLatestId lets exceptions
 * propagate to its caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using PostCardGaldelin.DataClient.Model;
using Galdelin.Framework.Utils;

namespace PostCardGaldelin.DataClient.DAO {
    /**
     * <summary>グループマスター用DAO</summary>
     */
    public class GroupDao : AbsDaoHelper<GroupContentModel> {
        // Select順序を指定するためのディクショナリ
        private Dictionary<string, string> orderDictionary_ = new Dictionary<string, string>();

        /**
         * <summary>Select順序を指定するための公開プロパティ。</summary>
         */
        public Dictionary<string, string> orderDictionary {
            get { return orderDictionary_; }
            // A replacement dictionary takes effect on the next selectSimple call. Assigning null
            // makes the Count check in selectSimple throw, which that method catches and turns
            // into a null result.
            set { orderDictionary_ = value; }
        }

        /**
         * <summary>コンストラクタ</summary>
         */
        public GroupDao() {
        }

        /**
         * <summary>現在の最大IDを取得</summary>
         */
        public int selectLatestId() {
            DaoEssenceAdapter essenceAdapter = getDaoEssence();
            // ifnull turns the NULL that max yields on an empty table into 0, so an empty table
            // returns 0 rather than failing to parse.
            essenceAdapter.setSql(
                " select ifnull(max(id), 0) as id " +
                "from tblgroup where id is not null");
            DataTable table = ((DataSet)essenceAdapter.postSelect(null, false)).Tables[0];
            int latestId = 0;
            // The aggregate query yields one row, so the loop sets latestId once.
            foreach (DataRow dr in table.Rows) {
                // int.Parse throws on non-numeric text, and this method does not catch the
                // exception.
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
                // The filters come from inModel. Each filter is used only when its property is
                // non-empty, so a model with every property empty selects every row that has a
                // non-null id.
                GroupContentModel model = inModel;

                StringBuilder sb = new StringBuilder();
                sb.AppendLine(" select ");
                sb.AppendLine("        id, ");
                sb.AppendLine("        enable, ");
                sb.AppendLine("        groupname ");
                sb.AppendLine("   from ");
                sb.AppendLine("        tblgroup ");
                sb.AppendLine("  where ");
                // This fixed first condition lets each optional filter below begin with and.
                sb.AppendLine("        id is not null ");
                // idが入力されている場合
                if (!string.IsNullOrEmpty(model.Id))
                    sb.AppendLine("    and id = ? ");
                // enableが入っている場合
                if (!string.IsNullOrEmpty(model.Enable))
                    sb.AppendLine("    and enable = ? ");
                // group_が入っている場合
                if (!string.IsNullOrEmpty(model.group))
                    sb.AppendLine("    and groupname = ? ");
                // 順序が入っている場合
                if (orderDictionary_.Count > 0) {
                    // Example: {"id":"asc","groupname":"desc"} builds "■id asc■■groupname desc■".
                    // Replacing "■■" with ", " and then dropping the remaining "■" gives "id asc,
                    // groupname desc". Keys and values are copied into the SQL text as they are.
                    sb.AppendLine(" order by ");
                    StringBuilder orderSb = new StringBuilder();
                    // Keyがフィールド名、Valueが順序(昇順/降順)。
                    foreach (KeyValuePair<string, string> kp in orderDictionary_) {
                        orderSb.Append("■"); orderSb.Append(kp.Key); orderSb.Append(" "); orderSb.Append(kp.Value); orderSb.Append("■");
                    }
                    string orderStr = orderSb.ToString();
                    orderStr = orderStr.Replace("■■", ", ").Replace("■", "");
                    sb.AppendLine(orderStr);
                }
                essenceAdapter.setSql(sb.ToString());
                // Parameters are added under the same three conditions and in the same order as
                // the ? marks above. The marks carry no names, so the two sequences must stay in
                // step.
                if (!string.IsNullOrEmpty(model.Id))
                    essenceAdapter.addParam("@id", model.Id);
                // Enable is upper-cased before binding, so a filter of "true" is sent as "TRUE",
                // the form that GroupContentModel's constructor gives Enable.
                if (!string.IsNullOrEmpty(model.Enable))
                    essenceAdapter.addParam("@enable", model.Enable.ToUpper());
                if (!string.IsNullOrEmpty(model.group))
                    essenceAdapter.addParam("@groupname", model.group);
                DataTable table = ((DataSet)essenceAdapter.postSelect(null, false)).Tables[0];
                // Each call replaces any earlier result in outModelList. When no rows match, the
                // method returns an empty list, not null.
                outModelList = new List<GroupContentModel>();
                GroupContentModel outModel;
                foreach (DataRow dr in table.Rows) {
                    outModel = new GroupContentModel();
                    outModelList.Add(outModel);
                    outModel.Id = getFieldAsString(dr["id"], "");
                    outModel.Enable = getFieldAsString(dr["enable"], "");
                    outModel.group = getFieldAsString(dr["groupname"], "");
                }
                return outModelList;
            } catch (Exception ex) {
                // Any failure, including a failed query, is reported as null, so callers must tell
                // null (an error) apart from an empty list (no rows).
                Console.WriteLine(ex.ToString());
                return null;
            }
        }

        /**
         * <summary>Daoに渡ったモデルを1件Insertする。</summary>
         */
        public int insertSimple(object obj) {
            try {
                DaoEssenceAdapter essenceAdapter = getDaoEssence();
                // All three columns, id included, are written from inModel. No id is generated
                // here, so the caller sets it before the call.
                GroupContentModel model = inModel;
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(" insert into tblgroup ");
                sb.AppendLine("  ( ");
                sb.AppendLine("     id, ");
                sb.AppendLine("     enable, ");
                sb.AppendLine("     groupname ");
                sb.AppendLine("  )values( ");
                sb.AppendLine("     ?, ");
                sb.AppendLine("     ?, ");
                sb.AppendLine("     ? ");
                sb.AppendLine("  ); ");
                essenceAdapter.setSql(sb.ToString());
                essenceAdapter.addParam("@id", model.Id);
                // Enable is bound as given, without the upper-casing that selectSimple applies to
                // its filter.
                essenceAdapter.addParam("@enable", model.Enable);
                essenceAdapter.addParam("@groupname", model.group);
                // The int from postUpdate is passed back unchanged, while the catch below returns
                // -1 to mark a failure.
                return essenceAdapter.postUpdate(null, false);
            } catch (Exception ex) {
                Console.WriteLine(ex.ToString());
                return -1;
            }
        }

        /**
         * <summary>Daoに渡ったモデルを1件Updateする。</summary>
         */
        public int updateSimple(object obj) {
            try {
                DaoEssenceAdapter essenceAdapter = getDaoEssence();
                GroupContentModel model = inModel;
                StringBuilder sb = new StringBuilder();
                // Both non-key columns are overwritten, so an empty group name in inModel is
                // stored as empty. id only picks the row.
                sb.AppendLine(" update tblgroup set ");
                sb.AppendLine("     enable    = ?, ");
                sb.AppendLine("     groupname = ? ");
                sb.AppendLine("  where ");
                sb.AppendLine("     id = ? ");
                essenceAdapter.setSql(sb.ToString());
                // The binding order enable, groupname, id matches the order of the ? marks across
                // the set and where clauses.
                essenceAdapter.addParam("@enable", model.Enable);
                essenceAdapter.addParam("@groupname", model.group);
                essenceAdapter.addParam("@id", model.Id);
                return essenceAdapter.postUpdate(null, false);
            } catch (Exception ex) {
                Console.WriteLine(ex.ToString());
                return -1;
            }
        }
    }
}

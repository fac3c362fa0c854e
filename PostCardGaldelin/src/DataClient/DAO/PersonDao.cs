/*
 * Reads and writes tblperson rows through the adapter from getDaoEssence: each method sets the SQL
 * text, clears and adds parameters in placeholder order, then calls postSelect or postUpdate.
 * Input comes from the inherited inModel, which callers must fill before calling. selectSimple
 * joins each person to its group and to a second tblperson row acting as sender, and fills both
 * the receiver model and its Sender from one result row. orderDictionary, set before selectSimple,
 * controls the ORDER BY clause. selectLatestId reads the highest stored id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Data;
using System.Data.SqlClient;

using PostCardGaldelin.DataClient;
using PostCardGaldelin.DataClient.Model;
using Galdelin.Framework.Utils;

namespace PostCardGaldelin.DataClient.DAO
{
    public class PersonDao : AbsDaoHelper<PersonContentModel>
    {
        /// <summary>
        /// Maps a column expression to a sort direction for selectSimple's ORDER BY. An empty
        /// dictionary means no ORDER BY clause is added.
        /// </summary>
        private Dictionary<String, String> orderDictionary_ = new Dictionary<String, String>();

        /// <summary>
        /// The setter replaces the whole dictionary, and the new value must not be null because
        /// selectSimple reads its Count.
        /// </summary>
        public Dictionary<String, String> orderDictionary
        {
            get { return orderDictionary_; }
            set { orderDictionary_ = value; }
        }


        /// <summary>
        /// Returns the highest id in tblperson, or 0 when no row has an id.
        /// </summary>
        public int selectLatestId()
        {
            // 返却用リストの作成
            DaoEssenceAdapter dao = getDaoEssence();

            // SQL文字列を生成
            dao.setSql("select ifnull(max(id), 0) as id from tblperson  where id is not null");

            // postSelect's result is cast to DataSet, and the query result is its first table.
            DataTable dataTable = ((DataSet)dao.postSelect()).Tables[0];

            int latestId = 0;
            // An aggregate without GROUP BY yields exactly one row, so the loop just takes its
            // value; int.Parse throws if the stored id is not an integer string.
            foreach (DataRow dataRow in dataTable.Rows)
            {
                latestId = int.Parse(getFieldAsString(dataRow["id"], ""));
            }

            return latestId;
        }



        ////////////////////////////////////////////////////////////////////
        //
        // 簡易的(シンプル)な出力
        //
        public Object selectSimple(object obj)
        {
            // Builds one SELECT with optional filters and ordering, runs it, and turns each row
            // into a receiver model with its sender filled in.
            try
            {
                // 返却用リストの作成
                DaoEssenceAdapter dao = getDaoEssence();
                // Filter values come from inModel. Enable and whoIs must be non-null because
                // Equals is called on them, and an empty string means no filter on that column.
                PersonContentModel param = inModel;

                // SQL文字列を生成
                StringBuilder sbSql = new StringBuilder();
                // Sender columns come from a self-join of tblperson on senderid and get sender_
                // aliases so they do not clash with the receiver's columns of the same names. The
                // left joins keep persons with no group, layout or sender, whose joined columns
                // are then NULL.
                sbSql.AppendLine("select ")
                     .AppendLine("       tblperson.id id,")
                     .AppendLine("       tblperson.whois whois,")
                     .AppendLine("       tblperson.enable,")
                     .AppendLine("       tblperson.postalpre1,")
                     .AppendLine("       tblperson.postalpre2,")
                     .AppendLine("       tblperson.postalpre3,")
                     .AppendLine("       tblperson.postalsuffix1,")
                     .AppendLine("       tblperson.postalsuffix2,")
                     .AppendLine("       tblperson.postalsuffix3,")
                     .AppendLine("       tblperson.postalsuffix4,")
                     .AppendLine("       tblperson.name1,")
                     .AppendLine("       tblperson.name2,")
                     .AppendLine("       tblperson.name3,")
                     .AppendLine("       tblperson.name4,")
                     .AppendLine("       tblperson.namesuffix1,")
                     .AppendLine("       tblperson.namesuffix2,")
                     .AppendLine("       tblperson.namesuffix3,")
                     .AppendLine("       tblperson.namesuffix4,")
                     .AppendLine("       tblperson.address1,")
                     .AppendLine("       tblperson.address2,")
                     .AppendLine("       tblperson.address3,")
                     .AppendLine("       tblperson.tel,")
                     .AppendLine("       tblperson.memo,")
                     .AppendLine("       tblperson.layoutid,")
                     .AppendLine("       tblperson.groupid,")
                     .AppendLine("       grp.groupname,")
                     .AppendLine("       sender.id       sender_id,")
                     .AppendLine("       sender.postalpre1  sender_Pre1,")
                     .AppendLine("       sender.postalpre2  sender_Pre2,")
                     .AppendLine("       sender.postalpre3  sender_Pre3,")
                     .AppendLine("       sender.postalsuffix1 sender_suffix1,")
                     .AppendLine("       sender.postalsuffix2 sender_suffix2,")
                     .AppendLine("       sender.postalsuffix3 sender_suffix3,")
                     .AppendLine("       sender.postalsuffix4 sender_suffix4,")
                     .AppendLine("       sender.name1    sender_name1,")
                     .AppendLine("       sender.name2    sender_name2,")
                     .AppendLine("       sender.name3    sender_name3,")
                     .AppendLine("       sender.name4    sender_name4,")
                     .AppendLine("       sender.address1 sender_address1,")
                     .AppendLine("       sender.address2 sender_address2,")
                     .AppendLine("       sender.address3 sender_address3,")
                     .AppendLine("       sender.tel      sender_tel")
                     .AppendLine("  from tblperson")
                     .AppendLine("  left join tbllayout layout")
                     .AppendLine("    on tblperson.layoutid = layout.id")
                     .AppendLine("  left join tblgroup grp")
                     .AppendLine("    on tblperson.groupid = grp.id")
                     .AppendLine("  left join tblperson sender")
                     .AppendLine("    on tblperson.senderid = sender.id")
                     .AppendLine("  where ")
                     .AppendLine("        tblperson.id is not null ");

                // 活性？
                if (!param.Enable.Equals(""))
                    sbSql.AppendLine("  and tblperson.enable = ? ");
                // 誰？
                if (!param.whoIs.Equals(""))
                    sbSql.AppendLine("  and tblperson.whois = ? ");

                // ORDER
                if (this.orderDictionary_.Count > 0)
                {
                    // The ORDER BY clause is appended only when the dictionary has entries.
                    sbSql.AppendLine(" order by ");
                    StringBuilder sb = new StringBuilder();
                    foreach (KeyValuePair<string, string> entry in this.orderDictionary_)
                    {
                        // Each entry is wrapped in ■ markers so the separators can be placed
                        // afterwards; for example, {name1: asc, id: desc} gives ■name1 asc■■id
                        // desc■, in the dictionary's enumeration order.
                        sb.Append("■");
                        sb.Append(entry.Key);
                        sb.Append(" ");
                        sb.Append(entry.Value);
                        sb.Append("■");
                    }
                    // 最後のカンマを除く
                    string orderStr = sb.ToString().Replace("■■", ", ").Replace("■", "");
                    // The replace turns each ■■ between entries into a comma and space and drops
                    // the two outer markers, so the example becomes name1 asc, id desc. Keys and
                    // values go into the SQL as text, so they must be valid column expressions and
                    // directions.
                    sbSql.AppendLine(orderStr);
                }

                // SQL登録
                dao.setSql(sbSql.ToString());

                // パラメータを登録
                dao.clearAllParams();
                // Parameters are added under the same conditions and in the same order as the ?
                // placeholders above, so the filters and these calls must change together; with
                // only whoIs set, there is one ? and one parameter.
                if (!param.Enable.Equals(""))
                    dao.addParam("@enable", param.Enable);
                if (!param.whoIs.Equals(""))
                    dao.addParam("@whois", param.whoIs);

                // SQL実行
                DataSet dataSet = (DataSet)dao.postSelect();

                // ADO.NETでは結果はDataTable内に入る
                DataTable dataTable = dataSet.Tables[0];

                // リストを作成する
                this.outModelList = new List<PersonContentModel>();

                // outModelList is replaced with a new list on every call, and a query with no rows
                // leaves it empty rather than null.
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // 返却用モデルに格納
                    PersonContentModel reseiverModel = new PersonContentModel(PersonContentModel.PersonTypes.Reseiver);
                    // The model is added before its fields are set; since it is the same object,
                    // the list sees the values filled in below.
                    this.outModelList.Add(reseiverModel);
                    // 受取人住所
                    reseiverModel.Id = getFieldAsString(dataRow["id"], "");
                    reseiverModel.whoIs = getFieldAsString(dataRow["whois"], "");
                    reseiverModel.Enable = getFieldAsString(dataRow["enable"], "");
                    reseiverModel.groupId = getFieldAsString(dataRow["groupid"], "");
                    reseiverModel.groupName = getFieldAsString(dataRow["groupname"], "");
                    // Postal code parts are concatenated in column order. For example, postalpre1
                    // to 3 of 1, 2, 3 and postalsuffix1 to 4 of 4, 5, 6, 7 give postalPre 123 and
                    // postalPost 4567; each column is read with "" as the fallback.
                    reseiverModel.postalPre = getFieldAsString(dataRow["postalpre1"], "") + getFieldAsString(dataRow["postalpre2"], "") + getFieldAsString(dataRow["postalpre3"], "");
                    reseiverModel.postalPost = getFieldAsString(dataRow["postalsuffix1"], "") + getFieldAsString(dataRow["postalsuffix2"], "") + getFieldAsString(dataRow["postalsuffix3"], "") + getFieldAsString(dataRow["postalsuffix4"], "");
                    reseiverModel.name1 = getFieldAsString(dataRow["name1"], "");
                    reseiverModel.name2 = getFieldAsString(dataRow["name2"], "");
                    reseiverModel.name3 = getFieldAsString(dataRow["name3"], "");
                    reseiverModel.name4 = getFieldAsString(dataRow["name4"], "");
                    reseiverModel.namePost1 = getFieldAsString(dataRow["namesuffix1"], "");
                    reseiverModel.namePost2 = getFieldAsString(dataRow["namesuffix2"], "");
                    reseiverModel.namePost3 = getFieldAsString(dataRow["namesuffix3"], "");
                    reseiverModel.namePost4 = getFieldAsString(dataRow["namesuffix4"], "");
                    reseiverModel.address1 = getFieldAsString(dataRow["address1"], "");
                    reseiverModel.address2 = getFieldAsString(dataRow["address2"], "");
                    reseiverModel.address3 = getFieldAsString(dataRow["address3"], "");
                    reseiverModel.tel = getFieldAsString(dataRow["tel"], "");
                    reseiverModel.memo = getFieldAsString(dataRow["memo"], "");
                    reseiverModel.layoutId = getFieldAsString(dataRow["layoutid"], "");
                    // 差出人住所
                    reseiverModel.Sender.Id = getFieldAsString(dataRow["sender_id"], "");
                    reseiverModel.Sender.postalPre = getFieldAsString(dataRow["sender_pre1"], "") + getFieldAsString(dataRow["sender_pre2"], "") + getFieldAsString(dataRow["sender_pre3"], "");
                    reseiverModel.Sender.postalPost = getFieldAsString(dataRow["sender_suffix1"], "") + getFieldAsString(dataRow["sender_suffix2"], "") + getFieldAsString(dataRow["sender_suffix3"], "") + getFieldAsString(dataRow["sender_suffix4"], "");
                    reseiverModel.Sender.name1 = getFieldAsString(dataRow["sender_name1"], "");
                    reseiverModel.Sender.name2 = getFieldAsString(dataRow["sender_name2"], "");
                    reseiverModel.Sender.name3 = getFieldAsString(dataRow["sender_name3"], "");
                    reseiverModel.Sender.name4 = getFieldAsString(dataRow["sender_name4"], "");
                    reseiverModel.Sender.address1 = getFieldAsString(dataRow["sender_address1"], "");
                    reseiverModel.Sender.address2 = getFieldAsString(dataRow["sender_address2"], "");
                    reseiverModel.Sender.address3 = getFieldAsString(dataRow["sender_address3"], "");
                    reseiverModel.Sender.tel = getFieldAsString(dataRow["sender_tel"], "");
                }

                // The same list is both kept in outModelList and returned.
                return this.outModelList;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        ////////////////////////////////////////////////////////////////////
        //
        // 個別登録
        //
        public int insertSimple(Object obj)
        {
            // dao is obtained before the try so that the catch block can roll it back.
            DaoEssenceAdapter dao = getDaoEssence();
            PersonContentModel param = inModel;


            try
            {
                dao.clearAllParams();
                //////////////////////////////////////////////////
                // 「tblperson」テーブル用のSQL文字列を生成
                StringBuilder sbSql = new StringBuilder();
                // The insert names no columns, so the 26 values bind to tblperson's columns in
                // table order, and the addParam sequence below must follow that order exactly,
                // from id through layoutid.
                sbSql.AppendLine("insert into tblperson values")
                     .AppendLine("(")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?,")
                     .AppendLine("    ?")
                     .AppendLine(");");
                // セット
                dao.setSql(sbSql.ToString());

                // パラメータを登録
                dao.clearAllParams();
                // The id comes from param.Id; this statement does not compute one.
                dao.addParam("@id", param.Id);                          // 個人コード
                dao.addParam("@whois", param.whoIs);                    // 誰？
                dao.addParam("@enable", param.Enable);                  // 更新するかどうか
                // groupId, Sender.Id and layoutId go through ValueUtil.tryGetString with "0" as
                // the fallback; these are the columns selectSimple joins to tblgroup, the sender
                // row and tbllayout.
                dao.addParam("@groupid", ValueUtil.tryGetString(param.groupId, "0"));    // グループ
                dao.addParam("@postalpre1", param.pre1);                // 郵便番号1
                dao.addParam("@postalpre2", param.pre2);                // 郵便番号2
                dao.addParam("@postalpre3", param.pre3);                // 郵便番号3
                dao.addParam("@postalsuffix1", param.post1);            // 郵便番号4
                dao.addParam("@postalsuffix2", param.post2);            // 郵便番号5
                dao.addParam("@postalsuffix3", param.post3);            // 郵便番号6
                dao.addParam("@postalsuffix4", param.post4);            // 郵便番号7
                dao.addParam("@address1", param.address1);              // 住所1
                dao.addParam("@address2", param.address2);              // 住所2
                dao.addParam("@address3", param.address3);              // 住所3
                dao.addParam("@name1", param.name1);                    // 姓
                dao.addParam("@name2", param.name2);                    // 中部
                dao.addParam("@name3", param.name3);                    // 名
                dao.addParam("@name4", param.name4);                    // 追記
                dao.addParam("@namesuffix1", param.namePost1);            // 御中
                dao.addParam("@namesuffix2", param.namePost2);            // 様
                dao.addParam("@namesuffix3", param.namePost3);            // 殿
                dao.addParam("@namesuffix4", param.namePost4);            // 続柄
                dao.addParam("@tel", param.tel);                        // 電話番号
                dao.addParam("@memo", param.memo);                      // 備考
                dao.addParam("@senderid", ValueUtil.tryGetString(param.Sender.Id, "0"));      // 差出人
                dao.addParam("@layoutid", ValueUtil.tryGetString(param.layoutId, "0"));      // レイアウトID

                // SQL実行
                dao.postUpdate();

                // Returns 1 on success whatever postUpdate reports; on failure the catch calls
                // rollback and rethrows instead of returning.
                return 1;
            }
            catch (Exception e)
            {
                dao.rollback();
                throw e;
            }
        }


        ////////////////////////////////////////////////////////////////////
        //
        // 個別更新
        //
        public int updateSimple(Object obj)
        {

            // Overwrites every column except id and layoutid on the row whose id equals param.Id;
            // layoutid changes only through updateLayoutId.
            try
            {
                // 返却用リストの作成
                DaoEssenceAdapter dao = getDaoEssence();
                PersonContentModel param = inModel;


                // テーブル単体用のSQL文字列を生成
                StringBuilder sbSql = new StringBuilder();
                // The SET list and the addParam calls below follow the same order, and the id for
                // the WHERE clause is added last.
                sbSql.AppendLine(" update tblperson set ")
                     .AppendLine("    whois         = ?,")
                     .AppendLine("    enable        = ?,")
                     .AppendLine("    groupid       = ?,")
                     .AppendLine("    postalpre1    = ?,")
                     .AppendLine("    postalpre2    = ?,")
                     .AppendLine("    postalpre3    = ?,")
                     .AppendLine("    postalsuffix1 = ?,")
                     .AppendLine("    postalsuffix2 = ?,")
                     .AppendLine("    postalsuffix3 = ?,")
                     .AppendLine("    postalsuffix4 = ?,")
                     .AppendLine("    address1      = ?,")
                     .AppendLine("    address2      = ?,")
                     .AppendLine("    address3      = ?,")
                     .AppendLine("    name1         = ?,")
                     .AppendLine("    name2         = ?,")
                     .AppendLine("    name3         = ?,")
                     .AppendLine("    name4         = ?,")
                     .AppendLine("    namesuffix1   = ?,")
                     .AppendLine("    namesuffix2   = ?,")
                     .AppendLine("    namesuffix3   = ?,")
                     .AppendLine("    namesuffix4   = ?,")
                     .AppendLine("    tel           = ?,")
                     .AppendLine("    memo          = ?,")
                     .AppendLine("    senderid      = ?")
                     .AppendLine("  where ")
                     .AppendLine("     id = ? ");

                // SQL登録
                dao.setSql(sbSql.ToString());

                // パラメータを登録
                dao.clearAllParams();
                dao.addParam("@whois", param.whoIs);                    // 誰？
                dao.addParam("@enable", param.Enable);                  // 更新するかどうか
                // groupId and, further down, Sender.Id are passed as they are, without the "0"
                // fallback that insertSimple applies.
                dao.addParam("@groupid", param.groupId);                // グループ
                dao.addParam("@postalpre1", param.pre1);                // 郵便番号1
                dao.addParam("@postalpre2", param.pre2);                // 郵便番号2
                dao.addParam("@postalpre3", param.pre3);                // 郵便番号3
                dao.addParam("@postalsuffix1", param.post1);            // 郵便番号4
                dao.addParam("@postalsuffix2", param.post2);            // 郵便番号5
                dao.addParam("@postalsuffix3", param.post3);            // 郵便番号6
                dao.addParam("@postalsuffix4", param.post4);            // 郵便番号7
                dao.addParam("@address1", param.address1);              // 住所1
                dao.addParam("@address2", param.address2);              // 住所2
                dao.addParam("@address3", param.address3);              // 住所3
                dao.addParam("@name1", param.name1);                    // 姓
                dao.addParam("@name2", param.name2);                    // 中部
                dao.addParam("@name3", param.name3);                    // 名
                dao.addParam("@name4", param.name4);                    // 追記
                dao.addParam("@namesuffix1", param.namePost1);            // 御中
                dao.addParam("@namesuffix2", param.namePost2);            // 様
                dao.addParam("@namesuffix3", param.namePost3);            // 殿
                dao.addParam("@namesuffix4", param.namePost4);            // 続柄
                dao.addParam("@tel", param.tel);                        // 電話番号
                dao.addParam("@memo", param.memo);                      // 備考
                dao.addParam("@senderid", param.Sender.Id);          // 差出人
                // This is added last because its ? is the final placeholder, the one in the WHERE
                // clause.
                dao.addParam("@id", param.Id);                // idで更新

                // SQL実行
                int count = dao.postUpdate();

                // Returns 1 regardless of count, so an id that matches no row also yields 1.
                return 1;
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        ////////////////////////////////////////////////////////////////////
        //
        // レイアウトIDのみ更新
        //
        public int updateLayoutId(Object obj)
        {

            // Changes only layoutid on the row with param.Id and returns the count postUpdate
            // reports, unlike the fixed 1 from updateSimple.
            try
            {
                // 返却用リストの作成
                DaoEssenceAdapter dao = getDaoEssence();
                PersonContentModel param = inModel;


                // テーブル単体用のSQL文字列を生成
                StringBuilder sbSql = new StringBuilder();
                sbSql.AppendLine(" update tblperson set ")
                    .AppendLine("    layoutid = ?")
                     .AppendLine("  where ")
                     .AppendLine("     id = ? ");

                // SQL登録
                dao.setSql(sbSql.ToString());

                // パラメータを登録
                dao.clearAllParams();
                // layoutid comes first and id second, matching the SET placeholder and then the
                // WHERE placeholder. layoutId gets no "0" fallback here, unlike in insertSimple.
                dao.addParam("@layoutid", param.layoutId);          // レイアウトID
                dao.addParam("@id", param.Id);                // idで更新

                // SQL実行
                int count = dao.postUpdate();

                return count;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}

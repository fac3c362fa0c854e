/*
 * Reads and writes postcard layouts stored in tbllayout and their items in tbllayoutitem, using
 * the DaoEssenceAdapter obtained from getDaoEssence to run each statement. The two select methods
 * take their filters from the inherited inModel and an optional sort from orderDictionary, then
 * rebuild outModelList from the result rows and return it. selectSimple left-joins the items and
 * folds consecutive rows that share a layout id into one IllustLayoutContentModel carrying a
 * MsgItemList. updateLayoutSimple writes inModel back with positional parameters, and the
 * sample-data method builds ten layouts and writes each one by putting it into inModel first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using PostCardGaldelin.DataClient.Model;

using Galdelin.Framework;
using Galdelin.Framework.Utils;

using PostCardGaldelin.Global;

using PostCardGaldelin.Core;

namespace PostCardGaldelin.DataClient.DAO
{
    /// <summary>
    /// DAO for layouts: callers set inModel (and optionally orderDictionary) before calling a
    /// method, then read the result from the return value or outModelList.
    /// </summary>
    class IllustLayoutDao : AbsDaoHelper<IllustLayoutContentModel>
    {
        /// <summary>
        /// 並び順指定用ディクショナリ。<br/>
        /// キー：カラム名<br/>
        /// 値　：ASCorDESC(Acs、Des)<br/>
        /// ※カラム名は、テーブル名、ビュー名を含む形で指定させる事
        /// </summary>
        public Dictionary<string, string> orderDictionary
        {
            // Returns the live dictionary, so entries added through this getter take effect on the
            // next select; the entries become the order by clause in the dictionary's enumeration
            // order.
            get
            {
                return this.orderDictionary_;
            }
            set
            {
                // The select methods read Count without a null check, so assigning null makes them
                // throw NullReferenceException.
                this.orderDictionary_ = value;
            }
        }
        #region 各DAOメソッド（public）

        /// <summary>
        /// レイアウト取得
        /// </summary>
        public object selectLayout(object obj)
        {
            // DAOヘルパーオブジェクト生成
            DaoEssenceAdapter helper = this.getDaoEssence();
            // inModel supplies the filters; an empty or null Id, layoutType or year adds no
            // condition for that field.
            IllustLayoutContentModel mdl = this.inModel;

            System.Text.StringBuilder sqlSb = new System.Text.StringBuilder();
            sqlSb.AppendLine(" select ");
            sqlSb.AppendLine("        ifnull(layout.id, -1)  id, ");
            sqlSb.AppendLine("        layout.enable          enable, ");
            sqlSb.AppendLine("        layout.layouttype      layouttype, ");
            sqlSb.AppendLine("        layout.year            year, ");
            sqlSb.AppendLine("        layout.layoutname      layoutname, ");
            sqlSb.AppendLine("        layout.layoutvector    layoutvector ");
            sqlSb.AppendLine("   from tbllayout layout");
            sqlSb.AppendLine("  where ");
            // This always-true condition lets every optional filter below begin with "and"; with
            // Id "3", an empty layoutType and year "0000" the clause reads "layout.id is not null
            // and id = '3' and year = '0000'".
            sqlSb.AppendLine("        layout.id is not null ");
            // Values are passed through toSafety and embedded as quoted string literals rather
            // than bound as parameters.
            if (!String.IsNullOrEmpty(mdl.Id))            sqlSb.AppendLine("    and id = '"          + toSafety(mdl.Id)          + "' ");
            if (!String.IsNullOrEmpty(mdl.layoutType))   sqlSb.AppendLine("    and layouttype = '"  + toSafety(mdl.layoutType)  + "' ");
            if (!String.IsNullOrEmpty(mdl.year))         sqlSb.AppendLine("    and year = '"        + toSafety(mdl.year)        + "' ");

            // With no entries the query has no order by at all, so row order is left to the
            // database.
            if (orderDictionary_.Count > 0)
            {
                sqlSb.AppendLine(" order by ");
                System.Text.StringBuilder sb = new StringBuilder();
                foreach (var elm in orderDictionary_)
                {
                    // Each entry is wrapped in ■ markers: {"layout.year":"desc","layout.id":"asc"}
                    // gives "■layout.year desc■■layout.id asc■", the inner "■■" becomes ", " and
                    // the outer markers are dropped, leaving "layout.year desc, layout.id asc".
                    sb.Append("■");
                    sb.Append(elm.Key);
                    sb.Append(" ");
                    sb.Append(elm.Value);
                    sb.Append("■");
                }
                string orderSql = sb.ToString().Replace("■■", ", ").Replace("■", "");
                sqlSb.AppendLine(orderSql);
            }

            // SQLセット
            helper.setSql(sqlSb.ToString());

            // SQL実行
            DataSet ds = (DataSet)helper.postSelect(null);
            // データセットからテーブル部分を取り出す
            DataTable dt = ds.Tables[0];

            // A new list replaces any earlier result, so an empty result set leaves outModelList
            // empty rather than holding the previous rows.
            this.outModelList = new List<IllustLayoutContentModel>();
            foreach (DataRow dr in dt.Rows)  // 【NOT：テーブルカウント型】
            {
                IllustLayoutContentModel newMdl = new IllustLayoutContentModel();
                this.outModelList.Add(newMdl);

                // Every column is copied as a string, with "" as the fallback value passed to
                // getFieldAsString.
                newMdl.Id                  = getFieldAsString(dr["id"],              "");
                newMdl.Enable              = getFieldAsString(dr["enable"],          "");
                newMdl.layoutType          = getFieldAsString(dr["layouttype"],      "");
                newMdl.year                = getFieldAsString(dr["year"],            "");
                newMdl.layoutName          = getFieldAsString(dr["layoutname"],      "");
                newMdl.layoutVector        = getFieldAsString(dr["layoutvector"],    "");
            }

            // The returned object is the same list now held in outModelList.
            return this.outModelList;
        }
        /// <summary>
        /// 指定レイアウト取得
        /// </summary>
        public object selectSimple(object obj)
        {
            // DAOヘルパーオブジェクト生成
            DaoEssenceAdapter helper = this.getDaoEssence();
            // Uses the same inModel filters as selectLayout, but also returns the items of each
            // layout.
            IllustLayoutContentModel mdl = this.inModel;

            System.Text.StringBuilder sqlSb = new System.Text.StringBuilder();
            sqlSb.AppendLine(" select ");
            sqlSb.AppendLine("        ifnull(layout.id, -1)  id, ");
            sqlSb.AppendLine("        layout.enable          enable, ");
            sqlSb.AppendLine("        layout.layouttype      layouttype, ");
            sqlSb.AppendLine("        layout.year            year, ");
            sqlSb.AppendLine("        layout.layoutname      layoutname, ");
            sqlSb.AppendLine("        layout.layoutvector    layoutvector, ");

            // Item columns are aliased with an item prefix so they do not clash with the layout
            // columns of the same name.
            sqlSb.AppendLine("        item.id        itemId, ");
            sqlSb.AppendLine("        item.enable    itemEnable, ");
            sqlSb.AppendLine("        item.itemname  itemName, ");
            sqlSb.AppendLine("        item.itemtype  itemType, ");
            sqlSb.AppendLine("        item.itemvertical itemVertical, ");
            sqlSb.AppendLine("        item.width     itemWidth, ");
            sqlSb.AppendLine("        item.height    itemHeight, ");
            sqlSb.AppendLine("        item.height    itemName, ");
            sqlSb.AppendLine("        item.x         itemX, ");
            sqlSb.AppendLine("        item.y         itemY, ");
            sqlSb.AppendLine("        item.fontname  fontname, ");
            sqlSb.AppendLine("        item.fontsize  fontsize, ");
            sqlSb.AppendLine("        item.fontcolor_r fontcolor_r, ");
            sqlSb.AppendLine("        item.fontcolor_g fontcolor_g, ");
            sqlSb.AppendLine("        item.fontcolor_b fontcolor_b, ");
            sqlSb.AppendLine("        item.message   itemMessage, ");
            sqlSb.AppendLine("        item.imagebuff itemImage ");
            sqlSb.AppendLine("   from tbllayout layout");
            // The left join keeps layouts that have no items, giving one row whose item columns
            // are all null.
            sqlSb.AppendLine("   left join tbllayoutitem item");
            sqlSb.AppendLine("     on layout.id = item.layoutid ");
            sqlSb.AppendLine("  where ");
            sqlSb.AppendLine("        layout.id is not null ");
            // The id filter is qualified with layout. because the joined item table also has an id
            // column.
            if (!String.IsNullOrEmpty(mdl.Id))           sqlSb.AppendLine("    and layout.id = '"   + toSafety(mdl.Id)          + "' ");
            if (!String.IsNullOrEmpty(mdl.layoutType))   sqlSb.AppendLine("    and layouttype = '"  + toSafety(mdl.layoutType)  + "' ");
            if (!String.IsNullOrEmpty(mdl.year))         sqlSb.AppendLine("    and year = '"        + toSafety(mdl.year)        + "' ");

            // Grouping below relies on all rows of one layout arriving consecutively; if they are
            // split, that layout shows up as more than one model, so any ordering added here
            // should keep rows of a layout together.
            if (orderDictionary_.Count > 0)
            {
                sqlSb.AppendLine(" order by ");
                System.Text.StringBuilder sb = new StringBuilder();
                foreach (var elm in orderDictionary_)
                {
                    sb.Append("■");
                    sb.Append(elm.Key);
                    sb.Append(" ");
                    sb.Append(elm.Value);
                    sb.Append("■");
                }
                string orderSql = sb.ToString().Replace("■■", ", ").Replace("■", "");
                sqlSb.AppendLine(orderSql);
            }

            // SQLセット
            helper.setSql(sqlSb.ToString());

            // SQL実行
            DataSet ds = (DataSet)helper.postSelect(null);
            // データセットからテーブル部分を取り出す
            DataTable dt = ds.Tables[0];

            // Starting from the text EMPTY makes the first row open a new model unless its id is
            // that text.
            string beforeId = "EMPTY";

            this.outModelList = new List<IllustLayoutContentModel>();
            foreach (DataRow dr in dt.Rows)
            {
                // A new model is opened whenever the id changes from the previous row: rows (1,
                // item 5), (1, item 6), (2, no item) give layout 1 with items 5 and 6 and layout 2
                // with an empty item list.
                if (!beforeId.Equals(ValueUtil.tryGetString(dr["id"])))
                {
                    IllustLayoutContentModel newMdl = new IllustLayoutContentModel();
                    this.outModelList.Add(newMdl);

                    newMdl.Id                  = getFieldAsString(dr["id"],              "");
                    newMdl.Enable              = getFieldAsString(dr["enable"],          "");
                    newMdl.layoutType          = getFieldAsString(dr["layouttype"],      "");
                    newMdl.year                = getFieldAsString(dr["year"],            "");
                    newMdl.layoutName          = getFieldAsString(dr["layoutname"],      "");
                    newMdl.layoutVector        = getFieldAsString(dr["layoutvector"],    "");

                    // Remembers this layout's id so following rows with the same id attach their
                    // items to it instead of opening another model.
                    beforeId = newMdl.Id;
                }

                // A left-join row without an item only contributes the layout itself, so nothing
                // more is added for it.
                if (getFieldAsString(dr["itemId"], "").Equals("")) continue;

                // The last model in the list is always the one opened for the current id, so the
                // item is attached there.
                IllustLayoutContentModel setMdl = this.outModelList[this.outModelList.Count - 1];

                MsgItemContentModel newMsgMdl = new MsgItemContentModel();
                setMdl.MsgItemList.Add(newMsgMdl);

                newMsgMdl.Id                   = getFieldAsString(dr["itemId"],          "");
                newMsgMdl.Enable               = getFieldAsString(dr["itemEnable"],      "");
                newMsgMdl.Name                 = getFieldAsString(dr["itemName"],        "");
                // itemvertical holds "TRUE" for a vertical item, as Enable does.
                newMsgMdl.isMsgDirectVertical  = getFieldAsString(dr["itemVertical"], "").Equals(true.ToString().ToUpper());
                // An empty string here makes int.Parse throw FormatException, which ends the whole
                // select.
                newMsgMdl.width                = int.Parse(getFieldAsString(dr["itemWidth"],       ""));
                newMsgMdl.height               = int.Parse(getFieldAsString(dr["itemHeight"],      ""));
                newMsgMdl.x                    = int.Parse(getFieldAsString(dr["itemX"],           ""));
                newMsgMdl.y                    = int.Parse(getFieldAsString(dr["itemY"],           ""));
                newMsgMdl.fontName             = getFieldAsString(dr["fontname"],        "");
                newMsgMdl.size                 = getFieldAsString(dr["fontsize"],        "");
                // The three stored components are read back as integers; Color.FromArgb gives
                // alpha 255 and throws ArgumentException if any of them is outside 0 to 255.
                int r = int.Parse(getFieldAsString(dr["fontcolor_r"], "")); int g = int.Parse(getFieldAsString(dr["fontcolor_g"], "")); int b = int.Parse(getFieldAsString(dr["fontcolor_b"], ""));
                newMsgMdl.FontColor = System.Drawing.Color.FromArgb(r, g, b);
                newMsgMdl.message              = getFieldAsString(dr["itemMessage"],     "");
            }

            return this.outModelList;
        }
        /// <summary>
        /// レイアウト更新
        /// </summary>
        public int updateLayoutSimple(object obj)
        {
            // Writes inModel back in three steps: the layout name, then each illustration item,
            // then each message item, all as UPDATE statements.
            DaoEssenceAdapter helper    = this.getDaoEssence();
            IllustLayoutContentModel mdl   = this.inModel;
            // The builder is recreated for each statement so one SQL text never carries over into
            // the next.
            System.Text.StringBuilder sb;
            try
            {
                // レイアウト部分更新
                sb = new System.Text.StringBuilder();
                // Only layoutname is changed, and an UPDATE changes nothing when no row has the
                // given id, so the layout row must already exist.
                sb.AppendLine(" update tbllayout set ");
                sb.AppendLine("    layoutname = ? ");
                sb.AppendLine(" where id = ?; ");
                // テーブルに対して処理を実行（UPDATE）
                helper.setSql(sb.ToString());
                // The SQL uses unnamed ? placeholders, so these names do not appear in it; the
                // values are added in the same order as the placeholders.
                helper.addParam("@layoutname"       , mdl.layoutName);
                helper.addParam("@id"               , mdl.Id);
                helper.postUpdate(null);
                // Parameters are cleared after each execution so the next statement starts from an
                // empty parameter list.
                helper.clearAllParams();

                // アイテム一覧更新（追加）
                sb = new System.Text.StringBuilder();
                sb.AppendLine(" update tbllayoutitem set ");
                sb.AppendLine("    enable = ?, ");
                sb.AppendLine("    itemname = ?, ");
                sb.AppendLine("    itemtype = ?, ");
                sb.AppendLine("    width = ?, ");
                sb.AppendLine("    height = ?, ");
                sb.AppendLine("    x = ?, ");
                sb.AppendLine("    y = ?, ");
                sb.AppendLine("    message = ?, ");
                sb.AppendLine("    imagebuff = ? ");
                sb.AppendLine(" where ");
                sb.AppendLine("    id = ? ");
                sb.AppendLine(" ; ");
                // テーブルに対して処理を実行（UPDATE）
                helper.setSql(sb.ToString());
                // Added in placeholder order: the nine columns, then id.
                if (mdl.IllustItemList != null)
                {
                    // The SQL is set once and each item is executed with its own parameter set; a
                    // null IllustItemList skips this step.
                    foreach (IllustItemContentModel iMdl in mdl.IllustItemList)
                    {
                        helper.addParam("@enable"           , iMdl.Enable);
                        helper.addParam("@itemname"         , iMdl.Name);
                        // Every illustration item is written with the type constant from
                        // IllustItemContentModel and an empty message, whatever the model holds.
                        helper.addParam("@itemtype"         , IllustItemContentModel.ITEM_TYPE);
                        helper.addParam("@width"            , iMdl.width.ToString());
                        helper.addParam("@height"           , iMdl.height.ToString());
                        helper.addParam("@x"                , iMdl.x.ToString());
                        helper.addParam("@y"                , iMdl.y.ToString());
                        helper.addParam("@message"          , "");
                        // The image is stored as the blob produced from the in-memory illust
                        // image.
                        helper.addParam("@imagebuff"        , Base64ConvertUtil.imageToBlob(iMdl.illust));
                        helper.addParam("@id"               , iMdl.Id);
                        helper.postUpdate(null);
                        helper.clearAllParams();
                    }
                }

                // アイテム一覧更新（更新）
                sb = new System.Text.StringBuilder();
                // Message items get only enable, position, font and color written; their name,
                // size and message text are not changed by this statement.
                sb.AppendLine(" update tbllayoutitem set ");
                sb.AppendLine("    enable = ?, ");
                sb.AppendLine("    x = ?, ");
                sb.AppendLine("    y = ?, ");
                sb.AppendLine("    fontname = ?, ");
                sb.AppendLine("    fontsize = ?, ");
                sb.AppendLine("    fontcolor_r = ?, ");
                sb.AppendLine("    fontcolor_g = ?, ");
                sb.AppendLine("    fontcolor_b = ? ");
                sb.AppendLine(" where ");
                sb.AppendLine("    id = ? ");
                sb.AppendLine(" ; ");
                // テーブルに対して処理を実行（UPDATE）
                helper.setSql(sb.ToString());
                // A null MsgItemList skips the message update.
                if (mdl.MsgItemList != null)
                {
                                            // 　リストをUPDATE文のパラメータへセット
                    foreach (MsgItemContentModel iMdl in mdl.MsgItemList)
                    {
                        helper.addParam("@enable"           , iMdl.Enable);
                        helper.addParam("@x"                , iMdl.x.ToString());
                        helper.addParam("@y"                , iMdl.y.ToString());
                        helper.addParam("@fontname"         , iMdl.fontName);
                        helper.addParam("@fontsize"         , iMdl.size);
                        // Color components are stored as text of their byte values, which
                        // selectSimple parses back with int.Parse.
                        helper.addParam("@fontcolor_r"      , iMdl.FontColor.R.ToString());
                        helper.addParam("@fontcolor_g"      , iMdl.FontColor.G.ToString());
                        helper.addParam("@fontcolor_b"      , iMdl.FontColor.B.ToString());
                        helper.addParam("@id"               , iMdl.Id);
                        helper.postUpdate(null);
                        helper.clearAllParams();
                    }
                }

                // Returns 1 once every statement has run; any failure leaves the method through
                // the exception instead.
                return 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// レイアウトサンプル登録（宛名）
        /// </summary>
        public void Init_ReseiverLayoutSampleData(object obj)
        {
            // Builds ten receiver layouts with ids 1 to 10 and writes each one through
            // updateLayoutSimple.
            List<IllustLayoutContentModel> lst = new List<IllustLayoutContentModel>();
            // Id = 1から10件作る
            int cnt = 0;
            for (int i = 1; i <= 10; i ++)
            {            
                IllustLayoutContentModel mdl = new IllustLayoutContentModel();
                lst.Add(mdl);

                mdl.Id                  = i.ToString();
                // Enable is written as "TRUE", the upper-cased text of true, matching the form
                // that selectSimple compares against.
                mdl.Enable              = true.ToString().ToUpper();
                mdl.layoutType          = IllustLayoutContentModel.LAYOUT_TYPE_RESEIVER;
                mdl.year                = "0000";
                mdl.layoutName          = "宛名レイアウト[" + i.ToString() + "]";
                mdl.layoutVector        = "V";

                // MsgItem
                mdl.MsgItemList = new List<MsgItemContentModel>();
                // Receiver items use createMsgItem's default font size 12, with x and y given as
                // the numbers in each call.
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.RESEIVER_PRE1.Key, 169,  56, GlobalSettings.RESEIVER_PRE1.Value));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.RESEIVER_PRE2.Key, 197,  56, GlobalSettings.RESEIVER_PRE2.Value));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.RESEIVER_PRE3.Key, 225,  56, GlobalSettings.RESEIVER_PRE3.Value));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.RESEIVER_POST1.Key, 254, 57, GlobalSettings.RESEIVER_POST1.Value));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.RESEIVER_POST2.Key, 281, 57, GlobalSettings.RESEIVER_POST2.Value));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.RESEIVER_POST3.Key, 308, 57, GlobalSettings.RESEIVER_POST3.Value));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.RESEIVER_POST4.Key, 335, 57, GlobalSettings.RESEIVER_POST4.Value));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.RESEIVER_NAME1.Key, 260, 114, GlobalSettings.RESEIVER_NAME1.Value));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.RESEIVER_NAME2.Key, 230, 114, GlobalSettings.RESEIVER_NAME2.Value));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.RESEIVER_NAME3.Key, 200, 114, GlobalSettings.RESEIVER_NAME3.Value));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.RESEIVER_NAME4.Key, 170, 114, GlobalSettings.RESEIVER_NAME4.Value));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.RESEIVER_SUFFIX1.Key, 260, 260, GlobalSettings.RESEIVER_SUFFIX1.Value));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.RESEIVER_SUFFIX2.Key, 230, 260, GlobalSettings.RESEIVER_SUFFIX2.Value));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.RESEIVER_SUFFIX3.Key, 200, 260, GlobalSettings.RESEIVER_SUFFIX3.Value));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.RESEIVER_SUFFIX4.Key, 170, 260, GlobalSettings.RESEIVER_SUFFIX4.Value));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.RESEIVER_ADDRESS1.Key, 357, 120, GlobalSettings.RESEIVER_ADDRESS1.Value));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.RESEIVER_ADDRESS2.Key, 332, 120, GlobalSettings.RESEIVER_ADDRESS2.Value));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.RESEIVER_ADDRESS3.Key, 307, 120, GlobalSettings.RESEIVER_ADDRESS3.Value));

                // 差出人部分
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.SENDER_PRE1.Key, 23, 486, GlobalSettings.SENDER_PRE1.Value, 10));
                // Sender items pass a font size of 10 instead of the default.
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.SENDER_PRE2.Key, 39, 486, GlobalSettings.SENDER_PRE2.Value, 10));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.SENDER_PRE3.Key, 55, 486, GlobalSettings.SENDER_PRE3.Value, 10));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.SENDER_POST1.Key, 74, 486, GlobalSettings.SENDER_POST1.Value, 10));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.SENDER_POST2.Key, 90, 486, GlobalSettings.SENDER_POST2.Value, 10));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.SENDER_POST3.Key, 106, 486, GlobalSettings.SENDER_POST3.Value, 10));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.SENDER_POST4.Key, 122, 486, GlobalSettings.SENDER_POST4.Value, 10));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.SENDER_NAME1.Key, 85, 280, GlobalSettings.SENDER_NAME1.Value, 10));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.SENDER_NAME2.Key, 67, 280, GlobalSettings.SENDER_NAME2.Value, 10));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.SENDER_NAME3.Key, 49, 280, GlobalSettings.SENDER_NAME3.Value, 10));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.SENDER_NAME4.Key, 31, 280, GlobalSettings.SENDER_NAME4.Value, 10));

                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.SENDER_ADDRESS1.Key, 146, 260, GlobalSettings.SENDER_ADDRESS1.Value, 10));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.SENDER_ADDRESS2.Key, 128, 260, GlobalSettings.SENDER_ADDRESS2.Value, 10));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.SENDER_ADDRESS3.Key, 110, 260, GlobalSettings.SENDER_ADDRESS3.Value, 10));
                mdl.MsgItemList.Add(createMsgItem(++cnt, i, GlobalSettings.SENDER_TEL.Key, 7, 320, GlobalSettings.SENDER_TEL.Value, 10));

                // 更新メソッド呼び出し
                this.inModel = null;
                // updateLayoutSimple reads inModel, so the new layout must be placed there before
                // each call.
                this.inModel = mdl;
                // Because this runs UPDATE statements, the layout and item rows with these ids
                // must already exist for the sample data to be stored.
                updateLayoutSimple(null);
            }
        }
        /// <summary>
        /// MsgItemのインスタンスを生成する。<br/>
        /// 
        /// </summary>
        private MsgItemContentModel createMsgItem(int id, int layoutId, string name, int x, int y, string message, int fontSize = 12)
        {
            // Fills the fields not given by the caller with fixed values: enabled "TRUE", vertical
            // text, font "Andalus", a 15 by 15 box and color (50, 60, 70); fontSize becomes text,
            // so the default 12 is stored as "12".
            return new MsgItemContentModel()
            {
                Id                  = id.ToString(),
                layoutId            = layoutId.ToString(),
                Enable              = true.ToString().ToUpper(),
                Name                = name,
                message             = message,
                isMsgDirectVertical = true,
                fontName            = "Andalus",
                size                = fontSize.ToString(),
                x                   = x,
                y                   = y,
                width               = 15,
                height              = 15,
                FontColor           = System.Drawing.Color.FromArgb(50, 60, 70),
            };
        }
        #endregion


        #region メンバー変数
        /// <summary>
        /// Starts empty, so the selects add no order by until entries are added.
        /// </summary>
        private Dictionary<string, string> orderDictionary_ = new Dictionary<string, string>();
        #endregion
    }
}

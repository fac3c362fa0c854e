/*
 * Holds one layout record (its type, year, display name and orientation) together with lists of
 * image placement items and text placement items, and serves as a content model for the DAO layer.
 * A new instance starts enabled, with an empty Id, year "0000", horizontal orientation and two
 * empty item lists. DeepCopy builds a separate instance whose item lists hold copies of the items.
 */
using Galdelin.Framework.DataClient.Model;
using Galdelin.Framework.Utils;
using PostCardGaldelin.Global;
using System;
using System.Collections.Generic;

namespace PostCardGaldelin.DataClient.Model
{
    /// <summary>
    /// イラストレイアウトコンテンツ
    /// </summary>
	public class IllustLayoutContentModel : Galdelin.Framework.DataClient.Model.BaseContentModel
                                            , PostCardGaldelin.DataClient.DAO.IDaoContentModel
    {
        #region "----レイアウトの種類----"
        /// <summary>
        /// "レイアウトの種類":「イラスト用」（DB登録値と一致）
        /// </summary>
        public const string LAYOUT_TYPE_ILLUST = "ILLUST_LAYOUT";

        /// <summary>
        /// "レイアウトの種類":「年賀はがき用」（DB登録値と一致）
        /// </summary>
        public const string LAYOUT_TYPE_RESEIVER = "RESEIVER_LAYOUT";
        #endregion

        /// <summary>
        /// The constructor leaves this null, unlike the other string fields; the two LAYOUT_TYPE
        /// constants above are the values stored in the database.
        /// </summary>
        private string layoutType_;  // 「年賀はがき」or「オリジナル」

        /// <summary>
        /// Kept as a string; a new model starts at "0000".
        /// </summary>
        private string year_;  // 年


        private string layoutName_;   // レイアウト表示名
        private string layoutVector_;   // レイアウトの向き
        public List<IllustItemContentModel> IllustItemList;  // 画像配置情報
        public List<MsgItemContentModel> MsgItemList;  // 文章配置情報

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public IllustLayoutContentModel()
        {
            // These null assignments are overwritten a few lines below, so a new model always ends
            // up with two empty lists.
            this.IllustItemList = null;
            this.MsgItemList = null;

            this.Id = "";
            // Enable holds the upper-cased string "TRUE", not a bool; the search code in the
            // mapping control builds its conditions with the same string.
            this.Enable = true.ToString().ToUpper();

            this.year_ = "0000";
            this.layoutName_ = "";
            // New layouts default to the horizontal orientation.
            this.layoutVector_ = GlobalSettings.LAYOUT_VECTOR__HORIZONTAL;

            this.IllustItemList = new List<IllustItemContentModel>();
            this.MsgItemList = new List<MsgItemContentModel>();
        }

        #region "----フィールドプロパティ----"
        /// <summary>
        /// レイアウトの種類
        /// </summary>
        public string layoutType
        {
            get { return this.layoutType_; }
            set { this.layoutType_ = value; }
        }

        /// <summary>
        /// 年
        /// </summary>
        public string year
        {
            get { return this.year_; }
            set { this.year_ = value; }
        }

        /// <summary>
        /// レイアウト表示名
        /// </summary>
        public string layoutName
        {
            get { return this.layoutName_; }
            set { this.layoutName_ = value; }
        }

        /// <summary>
        /// レイアウトの向き（垂直／水平）
        /// </summary>
        public string layoutVector
        {
            get { return this.layoutVector_; }
            set { this.layoutVector_ = value; }
        }
        #endregion

        /// <summary>
        /// Base property changes trigger nothing in this model.
        /// </summary>
        protected override void onBasePropertyChanged(string propertyName, object oldValue, object newValue)
        {
        }

        /// <summary>
        /// The copy gets its own item lists, each holding copies of the items.
        /// </summary>
        public override IContentModel DeepCopy()
        {
            // IllustItemList and MsgItemList must be non-null here, or ConvertAll throws; an empty
            // list copies to a new empty list.
            return new IllustLayoutContentModel
            {
                Id = this.Id,
                Enable = this.Enable,
                layoutType = this.layoutType_,
                year = this.year_,
                layoutName = this.layoutName_,
                layoutVector = this.layoutVector_,
                IllustItemList = this.IllustItemList.ConvertAll(item => item.DeepCopy() as IllustItemContentModel),
                MsgItemList = this.MsgItemList.ConvertAll(item => item.DeepCopy() as MsgItemContentModel)
            };
        }
    }
}

/*
 * Holds a display scale choice for a layout illustration as text, defaulting to "10". SizeItems
 * maps each allowed key to its label, the key being the scale times ten: "15" is shown as "x1.5".
 * DeepCopy copies Id, Enable and the scale.
 */
using System.Collections.Generic;

using Galdelin.Framework.DataClient.Model;
using PostCardGaldelin.DataClient.DAO;

namespace PostCardGaldelin.DataClient.Model
{
    /// <summary>
    /// 【モデルクラス共通ルール】
    ///   モデルクラスで定数で示す場合
    ///     「DBの最大/最小」「画面上限の最大/最小」
    ///     設定可能な配列値
    ///   モデルクラス以外で定数で定義する場合
    ///     上記例外以外
    /// ・具体例
    ///   最大ヒツジ歩数は、DBとしてはInt.Max、画面としては数万で実際使う時点では0になる可能性もあり。
    /// </summary>
    public class LayoutIllustContentModel : BaseContentModel, IDaoContentModel
    {
        #region メンバー変数
        private string layoutId_;

        #endregion

        /// <summary>
        /// 表示倍率用ディクショナリ<br/>
        /// 
        /// </summary>
        private Dictionary<string/*idxOfKeyString*/, object>SizeItems_;
        /// <summary>
        /// Only a getter is exposed, but the dictionary itself can still be changed through it.
        /// </summary>
        public Dictionary<string, object> SizeItems
        {
            get
            {
                return SizeItems_;
            }
        }
        /// <summary>
        /// The default "10" matches the "x1" entry in SizeItems.
        /// </summary>
        private string multiple_ = "10";
        /// <summary>
        /// コンストラクタ。<BR/>
        /// </summary>
        public LayoutIllustContentModel()
        {
            // 表示サイズ定義詳細：ディクショナリ定義
            SizeItems_ = new Dictionary<string, object>();
            SizeItems_.Add("1", "x0.1");
            SizeItems_.Add("5", "x0.5");
            SizeItems_.Add("10", "x1");
            SizeItems_.Add("15", "x1.5");
            SizeItems_.Add("20", "x2");
        }

        /// <summary>
        /// 表示倍率<br/>
        /// 
        /// </summary>
        public string size
        {
            get { return multiple_; }
            // The value is not checked against the SizeItems keys.
            set { multiple_ = value; }
        }
        #region 共通メソッド定義

        /// <summary>
        /// 独自プロパティ変更時処理
        /// </summary>
        protected override void onBasePropertyChanged(string propertyName, object oldValue, object newValue)
        {
            // No property name has its own handling.
            switch (propertyName)
            {
                default:

                    break;
            }
        }

        /// <summary>
        /// ディープコピー
        /// </summary>
        public override IContentModel DeepCopy()
        {
            // The copy gets its own SizeItems with the same five entries, built by the
            // constructor.
            LayoutIllustContentModel newMdl = new LayoutIllustContentModel();

            newMdl.Id = this.Id;
            newMdl.Enable = this.Enable;
            newMdl.size = this.multiple_;

            return newMdl;
        }
        #endregion

    }
}

/*
 * Holds one mapping between a receiver person and an illustration layout, together with two layout
 * identifiers, as a content model for the DAO layer. The person and layout models sit in private
 * fields behind plain properties. Every value assigned to mappingLayoutId goes through
 * ValueUtil.tryGetString with an empty-string fallback. DeepCopy builds a separate instance by
 * deep-copying both nested models, while the absolute-data check is not supported and throws.
 */
using Galdelin.Framework.DataClient.Model;
using Galdelin.Framework.Utils;
using PostCardGaldelin.DataClient.DAO;
using System;
using System.Collections.Generic;

namespace PostCardGaldelin.DataClient.Model
{
    public class MappingLayoutContentModel : BaseContentModel, IDaoContentModel
    {
        /// <summary>
        /// 保有個人コンテンツ
        /// </summary>
        private PersonContentModel personModel_;

        /// <summary>
        /// 保有差込レイアウトコンテンツ
        /// </summary>
        private IllustLayoutContentModel layoutModel_;

        /// <summary>
        /// レイアウトIDを取得・設定
        /// </summary>
        public string layoutId { get; set; }

        /// <summary>
        /// Backing field for mappingLayoutId; it is written only through that property's setter,
        /// otherwise it keeps its default null.
        /// </summary>
        private string mappingLayoutId_;
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MappingLayoutContentModel()
            : base()
        {
            // A new instance starts with a receiver-type person model, so PersonModel is non-null
            // until a caller assigns null.
            this.personModel_ = new PersonContentModel(PersonContentModel.PersonTypes.Reseiver);
        }
        #endregion

        #region プロパティ郡
        /// <summary>
        /// 保有個人コンテンツを取得・設定
        /// </summary>
        public PersonContentModel PersonModel
        {
            get { return this.personModel_; }
            set { this.personModel_ = value; }
        }

        /// <summary>
        /// 保有差込レイアウトコンテンツを取得・設定
        /// </summary>
        public IllustLayoutContentModel LayoutModel
        {
            get { return this.layoutModel_; }
            set { this.layoutModel_ = value; }
        }
        public string mappingLayoutId
        {
            get { return this.mappingLayoutId_; }
            set { this.mappingLayoutId_ = ValueUtil.tryGetString(value, ""); }
        }
        #endregion

        /// <summary>
        /// プロパティ変更イベント
        /// </summary>
        protected override void onBasePropertyChanged(string propertyName, object oldValue, object newValue)
        {
        }

        /// <summary>
        /// 絶対データチェックメソッド
        /// </summary>
        public override List<AbsoluteDataResult> IsAbsoluteData()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// ディープコピーメソッド
        /// </summary>
        public override IContentModel DeepCopy()
        {
            // The object initializer runs after the constructor, so the receiver person created
            // there is replaced by a deep copy of this instance's person, or by null when it has
            // none; mappingLayoutId passes through its setter again.
            return new MappingLayoutContentModel()
            {
                Id = this.Id,
                Enable = this.Enable,
                PersonModel = this.personModel_ == null ? null : this.personModel_.DeepCopy() as PersonContentModel,
                LayoutModel = this.layoutModel_ == null ? null : this.layoutModel_.DeepCopy() as IllustLayoutContentModel,
                layoutId = this.layoutId,
                mappingLayoutId = this.mappingLayoutId_
            };
        }
    }
}

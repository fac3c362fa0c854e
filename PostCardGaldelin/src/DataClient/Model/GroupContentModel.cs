/*
 * Holds one tblgroup row, made up of an id, an enable flag and a group name, for GroupDao to read
 * and write. It implements DeepCopy and the IsAbsoluteData check. The group name is normalised
 * through its setter, so the empty-name check compares against "".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Galdelin.Framework.DataClient.Model;
using Galdelin.Framework.Utils;
using PostCardGaldelin.DataClient.DAO;

namespace PostCardGaldelin.DataClient.Model {
    /**
     * <summary>グループマスターモデル</summary>
     */
    public class GroupContentModel : BaseContentModel, IDaoContentModel {
        private string group_;

        /**
         * <summary>コンストラクタ</summary>
         */
        public GroupContentModel() {
            base.Id = "";
            // true.ToString() gives "True", so a new group starts with Enable set to "TRUE".
            base.Enable = true.ToString().ToUpper();
            group_ = "";
        }

        /**
         * <summary>グループ名</summary>
         */
        public string group {
            get {
                return group_;
            }
            set {
                // ValueUtil.tryGetString is given "" as its fallback, which keeps the
                // group.Equals("") call in IsAbsoluteData working on a string value.
                group_ = ValueUtil.tryGetString(value, "");
            }
        }

        /**
         * <summary>継承された関数 同じプロパティを持つインスタンスを生成する</summary>
         */
        public override IContentModel DeepCopy() {
            GroupContentModel model = new GroupContentModel();
            model.Id = this.Id;
            model.Enable = this.Enable;
            // Strings are immutable, so copying the references produces an independent copy.
            model.group_ = this.group_;
            return model;
        }

        /**
         * <summary>継承された関数 プロパティの変更時に処理</summary>
         */
        protected override void onBasePropertyChanged(string propertyName, object oldValue, object newValue) {
            //特になし
        }

        /**
         * <summary>継承された関数 モデルの中身チェック</summary>
         */
        public override List<AbsoluteDataResult> IsAbsoluteData() {
            List<AbsoluteDataResult> list = new List<AbsoluteDataResult>();
            AbsoluteDataResult result = null;
            // グループ名が入力されている？
            if (this.group.Equals("")) {
                result = new AbsoluteDataResult();
                result.Result = ResultCodes.Warning;
                result.name = "group";
                result.org = group;
                result.Content = "グループ名が空です。";
                list.Add(result);
            }

            return list;
        }
    }
}

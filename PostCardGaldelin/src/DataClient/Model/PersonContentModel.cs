/*
 * Holds one postcard address entry: recipient and sender name lines, the two halves of a postal
 * code, address lines, a group, a phone number and memo, a layout id, a list of named images, and
 * an optional nested sender person. A receiver built with the public constructor gets its own
 * Sender-type person. DeepCopy instead goes through the private constructor and copies the nested
 * sender separately. Most string setters pass their value through ValueUtil.tryGetString.
 * IsAbsoluteData turns a missing group, a missing whoIs value or missing recipient names into
 * Warning results.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Galdelin.Framework.DataClient.Model;
using Galdelin.Framework.Utils;
using System.Drawing;

using PostCardGaldelin.DataClient.DAO;

namespace PostCardGaldelin.DataClient.Model {
	/**
	 * <summary>宛先の人物定義</summary>
	 */
	public class PersonContentModel : BaseContentModel, IDaoContentModel {

        /**
		 * <summary>人物の区分</summary>
		 */
        public enum PersonTypes {
            /// <summary>
            /// Only Reseiver makes the public constructor create a nested sender. Sender and Ignore
            /// leave it null.
            /// </summary>
            Reseiver,
            Sender,
            Ignore
        }
        private string whoIs_;
        private string groupId_;
        private string groupName_;
        private string postalPre_;  //郵便番号の前半分
        private string postalPost_; //郵便番号の後半分
        private string name1_;
        private string name2_;
        private string name3_;
        private string name4_;
        private string namePost1_;
        private string namePost2_;
        private string namePost3_;
        private string namePost4_;
        //住所は一行めの前半部分を都道府県、後半部分を市区町村名とする
        private string address1_;
        private string address2_;
        private string address3_;
        private string tel_;
        private string memo_;
        private string layoutId_;
        private PersonContentModel sender_; //差出人として登録しておいて、宛先と一度に返信したいときに使う
        /// <summary>
        /// Each entry pairs a name with an Image. DeepCopy gives the copy its own list, but both
        /// lists point to the same Image objects.
        /// </summary>
        private List<KeyValuePair<string, Image>> images_ = new List<KeyValuePair<string, Image>>();

        /**
         * <summary>コンストラクタ</summary>
         */
        private PersonContentModel() {
        }

        /**
         * <summary>コンストラクタ</summary>
         */
        public PersonContentModel(PersonTypes personType) {
            images_ = new List<KeyValuePair<string, Image>>();
            // A Sender-type person creates no sender of its own, and this stops the constructor
            // from recursing. new PersonContentModel(Reseiver) builds exactly one nested person,
            // and that nested person builds none.
            if (personType == PersonTypes.Reseiver) sender_ = new PersonContentModel(PersonTypes.Sender);
            base.Id = "";
            // true.ToString() gives "True", so Enable starts as "TRUE".
            base.Enable = true.ToString().ToUpper();
            // IsAbsoluteData tests these empty defaults with Equals(""). A freshly constructed
            // person therefore fails all three of its checks and gets three warnings.
            whoIs_ = "";
            groupId_ = "";
            groupName_ = "";
            name1_ = "";
            name2_ = "";
            name3_ = "";
            name4_ = "";
            namePost1_ = "";
            namePost2_ = "";
            namePost3_ = "";
            namePost4_ = "";
            address1_ = "";
            address2_ = "";
            tel_ = "";
            memo_ = "";
        }

        /**
         * <summary>私/外の人/の値</summary>
         */
        public string whoIs {
            get { return whoIs_; }
            set { whoIs_ = ValueUtil.tryGetString(value, ""); }
        }

        /**
         * <summary>グループID</summary>
         */
        public string groupId {
            get { return groupId_; }
            set { groupId_ = ValueUtil.tryGetString(value, ""); }
        }

        /**
         * <summary>グループ名</summary>
         */
        public string groupName {
            get { return groupName_; }
            set { groupName_ = ValueUtil.tryGetString(value, ""); }
        }

        /**
         * <summary>宛先の郵便番号、前3行</summary>
         */
        public String postalPre {
            get { return postalPre_; }
            set { postalPre_ = ValueUtil.tryGetString(value, ""); }
        }
        public String pre1 {
            // pre1 to pre3 are read-only and recomputed on each get. They read positions 0, 1 and
            // 2 of postalPre_ through ValueUtil.getAsStringIndexOf.
            get { return ValueUtil.getAsStringIndexOf(postalPre_, 0); }
        }
        public String pre2 {
            get { return ValueUtil.getAsStringIndexOf(postalPre_, 1); }
        }
        public String pre3 {
            get { return ValueUtil.getAsStringIndexOf(postalPre_, 2); }
        }

        /**
         * <summary>宛先の郵便番号、後4行</summary>
         */
        public String postalPost {
            get { return postalPost_; }
            // The value is stored as given, without the tryGetString step that the postalPre
            // setter uses.
            set { postalPost_ = value; }
        }
        public String post1 {
            // post1 to post4 read positions 0 to 3 of postalPost_ in the same way as pre1 to pre3
            // read postalPre_.
            get { return ValueUtil.getAsStringIndexOf(postalPost_, 0); }
        }
        public String post2 {
            get { return ValueUtil.getAsStringIndexOf(postalPost_, 1); }
        }
        public String post3 {
            get { return ValueUtil.getAsStringIndexOf(postalPost_, 2); }
        }
        public String post4 {
            get { return ValueUtil.getAsStringIndexOf(postalPost_, 3); }
        }

        /**
         * <summary>宛先の名前の1行め</summary>
         */
        public string name1 {
            get { return name1_; }
            set { name1_ = ValueUtil.tryGetString(value, ""); }
        }

        /**
         * <summary>宛先の名前の2行め</summary>
         */
        public string name2 {
            get { return name2_; }
            set { name2_ = ValueUtil.tryGetString(value, ""); }
        }

        /**
         * <summary>宛先の名前の3行め</summary>
         */
        public string name3 {
            get { return name3_; }
            set { name3_ = ValueUtil.tryGetString(value, ""); }
        }

        /**
         * <summary>宛先の名前の4行め</summary>
         */
        public string name4 {
            get { return name4_; }
            set { name4_ = ValueUtil.tryGetString(value, ""); }
        }

        /**
         * <summary>差出人の名前の1行め</summary>
         */
        public string namePost1 {
            get { return namePost1_; }
            set { namePost1_ = ValueUtil.tryGetString(value, ""); }
        }

        /**
         * <summary>差出人の名前の2行め</summary>
         */
        public string namePost2 {
            get { return namePost2_; }
            set { namePost2_ = ValueUtil.tryGetString(value, ""); }
        }

        /**
         * <summary>差出人の名前の3行め</summary>
         */
        public string namePost3 {
            get { return namePost3_; }
            set { namePost3_ = ValueUtil.tryGetString(value, ""); }
        }

        /**
         * <summary>差出人の名前の4行め</summary>
         */
        public string namePost4 {
            get { return namePost4_; }
            set { namePost4_ = ValueUtil.tryGetString(value, ""); }
        }

        /**
         * <summary>宛先の住所の1行め</summary>
         */
        public string address1 {
            get { return address1_; }
            set { address1_ = ValueUtil.tryGetString(value, ""); }
        }

        /**
         * <summary>宛先の住所の2行め</summary>
         */
        public string address2 {
            get { return address2_; }
            set { address2_ = ValueUtil.tryGetString(value, ""); }
        }

        /**
         * <summary>宛先の住所の3行め</summary>
         */
        public string address3 {
            get { return address3_; }
            set { address3_ = ValueUtil.tryGetString(value, ""); }
        }

        /**
         * <summary>宛先の電話番号</summary>
         */
        public string tel {
            get { return tel_; }
            set { tel_ = ValueUtil.tryGetString(value, ""); }
        }

        /**
         * <summary>メモ</summary>
         */
        public string memo {
            get { return memo_; }
            set { memo_ = ValueUtil.tryGetString(value, ""); }
        }

        /**
         * <summary>レイアウトID IDを指定する</summary>
         */
        public string layoutId {
            get { return layoutId_; }
            // The value is stored as given, without the tryGetString step.
            set { layoutId_ = value; }
        }

        /**
         * <summary>登録する画像ファイル名を入れておく。出力の時に出力する場所。</summary>
         */
        public List<KeyValuePair<string, Image>> images {
            get { return images_; }
            // The setter keeps the caller's list object itself, so later changes to that list also
            // show through this property.
            set { images_ = value; }
        }

        /**
         * <summary>差出人を返信済みの領域に記載する場合</summary>
         */
        public PersonContentModel Sender {
            get { return sender_; }
            // Any person or null may be assigned here, and DeepCopy copies whichever value is
            // present.
            set { sender_ = value; }
        }
        #region >>継承機能部分の実装<<
        /**
         * <summary>継承された関数 プロパティの変更時に処理</summary>
         */
        protected override void onBasePropertyChanged(string propertyName, object oldValue, object newValue) {
            //特になし
        }

        /**
         * <summary>継承された関数 同じプロパティを持つインスタンスを生成する</summary>
         */
        public override IContentModel DeepCopy() {
            // The private constructor creates no sender; the sender is copied too (below), so an
            // edit of the copy's sender leaves this instance's sender as it was.
            PersonContentModel model = new PersonContentModel();
            // Id and Enable go through the inherited setters, and most other strings go through
            // this class's setters. name1_ to name4_ are written straight to the fields.
            model.Id = this.Id;
            model.Enable = this.Enable;
            model.whoIs = this.whoIs_;
            model.groupId = this.groupId_;
            model.groupName = this.groupName_;
            model.postalPre = this.postalPre_;
            model.postalPost = this.postalPost_;
            model.address1 = this.address1_;
            model.address2 = this.address2_;
            model.address3 = this.address3_;
            model.name1_ = this.name1_;
            model.name2_ = this.name2_;
            model.name3_ = this.name3_;
            model.name4_ = this.name4_;
            model.namePost1 = this.namePost1_;
            model.namePost2 = this.namePost2_;
            model.namePost3 = this.namePost3_;
            model.namePost4 = this.namePost4_;
            model.tel = this.tel_;
            model.memo = this.memo_;
            model.layoutId = this.layoutId_;
            // The new list holds the same KeyValuePair values, so both copies share the same Image
            // instances. Adding or removing entries in one list leaves the other unchanged, but
            // changing an Image affects both copies.
            model.images = new List<KeyValuePair<string, Image>>(this.images_);
            // A null sender stays null. DeepCopy is declared to return IContentModel, which is why
            // the as cast is needed.
            model.Sender = this.sender_ == null ? null : this.sender_.DeepCopy() as PersonContentModel;
            return model;
        }

        /**
         * <summary>継承された関数 モデルの中身チェック</summary>
         */
        public override List<AbsoluteDataResult> IsAbsoluteData() {
            // Each check runs on its own, so the list holds zero to three Warning results. An
            // empty list means every check passed.
            List<AbsoluteDataResult> list = new List<AbsoluteDataResult>();
            AbsoluteDataResult result = null;
            //グループ名とグループIDは必須
            if (this.groupId_.Equals("") || this.groupName_.Equals("")) {
                result = new AbsoluteDataResult();
                result.Result = ResultCodes.Warning;
                result.name = "groupId_";
                result.org = new List<String> { groupId_};
                result.Content = "グループを設定してください。";
                list.Add(result);
            }

            // 人/外の人/差出人から選択されている？
            if (this.whoIs_.Equals("")) {
                result = new AbsoluteDataResult();
                result.Result = ResultCodes.Warning;
                result.name = "whoIs_";
                result.org = new List<String> { whoIs_ };
                result.Content = "私/外の人 を設定してください。";
                list.Add(result);
            }

            // 名前が一つは入力されている？
            if (this.name1_.Equals("") && this.name2_.Equals("") &&
                this.name3_.Equals("") && this.name4_.Equals("")) {
                result = new AbsoluteDataResult();
                result.Result = ResultCodes.Warning;
                result.name = "name1, name2, name3, name4";
                result.org = new List<String> { name1_, name2_, name3_, name4_ };
                result.Content = "名前を一つ以上入力してください。";
                list.Add(result);
            }
            return list;
        }
        #endregion
    }
}

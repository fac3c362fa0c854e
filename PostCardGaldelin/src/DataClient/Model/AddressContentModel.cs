/*
 * Holds one address record as a content model that the DAO layer reads and writes: a postal code
 * split into a prefix and a suffix, plus two address lines. Every setter passes its value through
 * ValueUtil.tryGetString with an empty-string default. The constructor starts all fields as empty
 * strings and sets Enable to "TRUE". DeepCopy produces a separate model for editing, and
 * IsAbsoluteData checks the required fields, returning one result for each rule that fails.
 */
using System;
using System.Collections.Generic;
using Galdelin.Framework.DataClient.Model;
using Galdelin.Framework.Utils;
using PostCardGaldelin.Global;
using PostCardGaldelin.DataClient.DAO;

namespace PostCardGaldelin.DataClient.Model {
    public class AddressContentModel : BaseContentModel, IDaoContentModel {

        private System.Reflection.PropertyInfo propertyInfo_;
        
        private string postalPre_;
        private string postalPost_;
        private string address1_;
        private string address2_;

        
        public AddressContentModel() : base(){
            Id = "";
            // true.ToString() gives "True", so upper-casing stores "TRUE"; the row summary in
            // NewAddressUserControl compares Enable against exactly that text.
            base.Enable = true.ToString().ToUpper();
            postalPre_  = "";
            postalPost_ = "";
            address1_   = "";
            address2_   = "";
        }
        
        public string postalPre {
            get => postalPre_;
            set => postalPre_ = ValueUtil.tryGetString(value, "");
        }
        
        /// <summary>
        /// pre1 to pre3 read positions 0 to 2 of the prefix, and post1 to post4 read positions 0 to
        /// 3 of the suffix, through ValueUtil.getAsStringIndexOf; they have no setters and always
        /// follow the current postal strings.
        /// </summary>
        public string pre1 {
            get => ValueUtil.getAsStringIndexOf(postalPre_, 0);
        }

        public string pre2 {
            get => ValueUtil.getAsStringIndexOf(postalPre_, 1);
        }

        public string pre3 {
            get => ValueUtil.getAsStringIndexOf(postalPre_, 2);
        }

        public string postalPost {
            get => postalPost_;
            set => postalPost_ = ValueUtil.tryGetString(value, "");
        }
        
        public string post1 {
            get => ValueUtil.getAsStringIndexOf(postalPost_, 0);
        }

        public string post2 {
            get => ValueUtil.getAsStringIndexOf(postalPost_, 1);
        }

        public string post3 {
            get => ValueUtil.getAsStringIndexOf(postalPost_, 2);
        }

        public string post4 {
            get => ValueUtil.getAsStringIndexOf(postalPost_, 3);
        }
        
        private string getAsStringIndexOf(object value, int index){
            int newindex = index + 1;
            if(value == null || value == DBNull.Value) return "";
            return value.ToString().Length < newindex ? "" : value.ToString().Substring(newindex);
        }
        
        public string address1 {
            get => address1_;
            set => address1_ = ValueUtil.tryGetString(value, "");
        }

        public string address2 {
            get => address2_;
            set => address2_ = ValueUtil.tryGetString(value, "");
        }
        
        protected override void onBasePropertyChanged(string propertyName, object oldValue, object newValue) {
        }

        /// <summary>
        /// Builds a new model from the backing fields; address1_ and address2_ are assigned as
        /// fields, skipping their setters, while the postal values go through the setters.
        /// </summary>
        public override IContentModel DeepCopy(){
            return new AddressContentModel(){
                Id          = this.Id,
                Enable      = this.Enable,
                postalPre   = this.postalPre_,
                postalPost  = this.postalPost_,
                address1_   = this.address1_,
                address2_   = this.address2_
            };
        }

        /// <summary>
        /// Returns an empty list when the model is valid; otherwise it holds one entry per failed
        /// rule, in the order prefix, suffix, address pair. The update button shows only the first
        /// entry, so with a blank prefix and a blank suffix the user sees just the prefix message.
        /// </summary>
        public override List<AbsoluteDataResult> IsAbsoluteData() {
            List<AbsoluteDataResult> result = new List<AbsoluteDataResult>();
            AbsoluteDataResult tmp = null;
            if(postalPre_.Equals("")){
                tmp = new AbsoluteDataResult();
                tmp.Result = ResultCodes.ERROR_IS_NULL;
                tmp.name = "postalPre";
                tmp.org = postalPre_;
                tmp.Content = "〒番号（前）が空です。";
                result.Add(tmp);
            }
            
            if(postalPost_.Equals("")){
                tmp = new AbsoluteDataResult();
                tmp.Result = ResultCodes.ERROR_IS_NULL;
                tmp.name = "postalPost";
                tmp.org = postalPost_;
                tmp.Content = "〒番号（後）が空です。";
                result.Add(tmp);
            }

            // This rule fails only when both lines are empty, so one filled line is enough; org
            // carries both values as a list.
            if(address1_.Equals("") && address2_.Equals("")){
                tmp = new AbsoluteDataResult();
                tmp.Result = ResultCodes.ERROR_IS_NULL;
                tmp.name = "address1, address2";
                tmp.org = new List<string>(){address1_, address2_};
                tmp.Content = "住所１・住所２がともに空です。一つ以上の値を入力してください。";
                result.Add(tmp);
            }
            
            return result;
        }
    }
}

/*
 * A WinForms panel that edits one person record. It fills its combo boxes from fixed settings and
 * database queries, copies a person model into the controls, and copies the controls back into a
 * model. When the base class reports a new model, notifyModelChanged first loads every combo's
 * item list and only then calls modelToUi, because selecting by key needs the lists in place.
 * uiToModel, also reached through margeUiToModel, reads the controls into whichever model the
 * caller passes. Group and sender lists come from DAO queries in doSearchGroup and doSearchSender,
 * whose results go to callbacks that rebuild the combos, and an address-search dialog can
 * overwrite the postal code and the first two address lines.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Galdelin.Framework.DataClient.Model;

using PostCardGaldelin.Global;
using PostCardGaldelin.DataClient.Model;

using Galdelin.Framework.Utils;
using PostCardGaldelin.DataClient.DAO;

namespace PostCardGaldelin.Ui.RowPanel
{
    public partial class PersonFloatRowPanel : BaseFloatPanel
    {
        public PersonFloatRowPanel()
        {
            InitializeComponent();

            // Every combo is fed a list of string pairs, so each one uses the pair's key as
            // SelectedValue and the pair's value as the shown text; later code sets and reads
            // selections by key.
            comboBoxGroup.ValueMember
                = comboBoxWhoIs.ValueMember 
                = comboBoxNamePost1.ValueMember
                = comboBoxNamePost2.ValueMember
                = comboBoxNamePost3.ValueMember
                = comboBoxNamePost4.ValueMember
                = comboBoxSenderId.ValueMember
                    = "key";

            comboBoxGroup.DisplayMember
                = comboBoxWhoIs.DisplayMember 
                = comboBoxNamePost1.DisplayMember
                = comboBoxNamePost2.DisplayMember
                = comboBoxNamePost3.DisplayMember
                = comboBoxNamePost4.DisplayMember
                = comboBoxSenderId.DisplayMember
                    = "value";

            // Event wiring and styling wait until Load, when the designer-built controls exist on
            // a shown panel.
            this.Load += new EventHandler(onLoad);
        }

        private void onLoad(object sender, EventArgs ev)
        {
            comboBoxGroup.DropDown += new EventHandler(comboBoxGroup_DropDown);

            // Each click builds a new search dialog with its own double-click handler, shows it
            // modally and disposes it after it closes, so handlers never pile up on a reused
            // dialog.
            buttonAddressSearch.Click += delegate(object senderButtonAddress, EventArgs evButtonAddress)
            {
                Frames.SearchAddressFrame frame = new Frames.SearchAddressFrame();

                //ダブルクリックイベント発生の時
                frame.OnRowDoubleClickEvent += delegate(object model, DataGridViewCellEventArgs evRowDoubleClick)
                {
                    // If the user answers No, nothing is copied. On Yes only the two postal fields
                    // and the first two address lines are replaced, leaving address3, the names
                    // and the phone as typed.
                    AddressContentModel addressModel = model as AddressContentModel;

                    //上書き確認のダイアログ
                    if (MessageBox.Show(this, @"編集中の住所情報が上書きされますが宜しいですか？", "ご注意ください。", MessageBoxButtons.YesNo) == DialogResult.No)
                        return;

                    textBoxPre.Text = addressModel.postalPre;
                    textBoxPost.Text = addressModel.postalPost;
                    textBoxAddress1.Text = addressModel.address1;
                    textBoxAddress2.Text = addressModel.address2;
                };

                frame.ShowDialog(this);
                frame.Dispose();
            };

            #region スキン系の見かけ形状
            this.BackColor = base.BackColor;

            attachAttribute_Button(button5);
            attachAttribute_Button(buttonAddressSearch);
            attachAttribute_Color(label1);
            attachAttribute_Color(label2);
            attachAttribute_Color(label6);
            attachAttribute_Color(labelGroup);
            attachAttribute_Color(labelName1);
            attachAttribute_Color(labelWhoIs);
            attachAttribute_Color(checkBoxEnable);
            #endregion

        }

        /// <summary>
        /// The order matters: modelToUi selects items by key, so the lists must already be bound or
        /// the selections would find nothing to match.
        /// </summary>
        protected override void notifyModelChanged()
        {
            // comboDataSorceをセットする。
            prepareUiControls();

            // このUIクラス完全拘束型の自己プレゼンテーター
            modelToUi();
        }

        /// <summary>
        /// Property change notices are ignored; the controls are only refilled when a whole new
        /// model arrives.
        /// </summary>
        protected override void notifyPropertyChanged(object sender, EventArgs ev)
        {
        }


        private void comboBoxGroup_DropDown(object sender, EventArgs ev)
        {
            GroupContentModel param = new GroupContentModel();
            // The list is refetched from the database on every drop-down, so groups added
            // elsewhere appear. The group chosen in the combo stays chosen.
            param.Enable = bool.TrueString.ToUpper();

            // settingComboboxGroup reselects the model's stored group, so the user's pick is saved
            // here and put back afterwards. A null means nothing was chosen, and the model's group
            // stays selected.
            object selected = comboBoxGroup.SelectedValue;
            doSearchGroup(param, settingComboboxGroup);
            if (selected != null) comboBoxGroup.SelectedValue = selected;
        }

        /// <summary>
        /// Opens a DAO factory for the span of one query and hands the result list to the callback.
        /// Because the callback runs inside the try, an error while filling the combo is reported
        /// in the same message box as a query error. On any error the combo keeps its previous
        /// items.
        /// </summary>
        private void doSearchGroup(GroupContentModel param, Action<List<GroupContentModel>> callback)
        {
            using (DaoFactory daof = new DaoFactory())
            {
                try
                {
                    GroupDao dao = (GroupDao)daof.getDao<GroupContentModel>(GlobalSettings.groupDao_);
                    dao.inModel = param;
                    List<GroupContentModel> groupList = (dao.selectSimple(null)) as List<GroupContentModel>;

                    if (callback != null)
                        callback.Invoke(groupList);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Same pattern as doSearchGroup, for person records; the filter passed in param decides
        /// which persons become senders.
        /// </summary>
        private void doSearchSender(PersonContentModel param, Action<List<PersonContentModel>> callback)
        {
            using (DaoFactory daof = new DaoFactory())
            {
                try
                {
                    PersonDao dao = (PersonDao)daof.getDao<PersonContentModel>(GlobalSettings.personDao_);
                    dao.inModel = param;
                    List<PersonContentModel> resultList = (dao.selectSimple(null)) as List<PersonContentModel>;

                    if (callback != null)
                        callback.Invoke(resultList);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Builds the group list with a leading blank pair, so an empty selection means no group.
        /// The item whose Id equals the current model's groupId becomes selected. If none matches,
        /// selectedString stays "" and the blank entry is chosen.
        /// </summary>
        private void settingComboboxGroup(List<GroupContentModel> groupList)
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            list.Add(new KeyValuePair<string, string>("", ""));
            string selectedString = "";

            foreach (GroupContentModel g in groupList)
            {
                list.Add(new KeyValuePair<string, string>(g.Id, g.group));
                if (g.Id.Equals((Model as PersonContentModel).groupId))
                    selectedString = g.Id;
            }
            comboBoxGroup.DataSource = list;
            comboBoxGroup.SelectedValue = selectedString;
        }

        private void settingComboboxSender(List<PersonContentModel> senderList)
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
            list.Add(new KeyValuePair<string, string>("", ""));
            string selectedString = "";

            foreach (PersonContentModel p in senderList)
            {
                // The shown text joins the first two name fields; for example, name1 "X" and name2
                // "Y" display as "X , Y...".
                list.Add(new KeyValuePair<string, string>(p.Id,p.name1 + " , " + p.name2 + "..."));
                // Matching compares against the Id of the current model's Sender, so that object
                // must be present when the list is rebuilt.
                if (p.Id.Equals((Model as PersonContentModel).Sender.Id))
                    selectedString = p.Id;
            }
            comboBoxSenderId.DataSource = list;
            comboBoxSenderId.SelectedValue = selectedString;
        }

        /// <summary>
        /// UIをセットアップする
        /// </summary>
        private void prepareUiControls()
        {
            // 名前後置きComboBoxのデータソースをセット
            List<KeyValuePair<string, string>> namePost1List = new List<KeyValuePair<string, string>>();
            // Each combo gets its own list copy. Binding one list to several combos on the same
            // binding context would tie their selections together, so picking a suffix in one
            // combo would change all four.
            List<KeyValuePair<string, string>> namePost2List = new List<KeyValuePair<string, string>>();
            List<KeyValuePair<string, string>> namePost3List = new List<KeyValuePair<string, string>>();
            List<KeyValuePair<string, string>> namePost4List = new List<KeyValuePair<string, string>>();
            foreach(KeyValuePair<string,string> kvp in GlobalSettings.NameSuffix)
            {
                // 名前後置きComboBoxのデータソースをセット
                namePost1List.Add(new KeyValuePair<string, string>(kvp.Key, kvp.Value));
                namePost2List.Add(new KeyValuePair<string, string>(kvp.Key, kvp.Value));
                namePost3List.Add(new KeyValuePair<string, string>(kvp.Key, kvp.Value));
                namePost4List.Add(new KeyValuePair<string, string>(kvp.Key, kvp.Value));
            }
            comboBoxNamePost1.DataSource = namePost1List;
            comboBoxNamePost2.DataSource = namePost2List;
            comboBoxNamePost3.DataSource = namePost3List;
            comboBoxNamePost4.DataSource = namePost4List;

            // Whois
            comboBoxWhoIs.DataSource = new List<KeyValuePair<string, string>>() { new KeyValuePair<string,string>("ME","私"), new KeyValuePair<string, string>("OTHER", "外の人")};

            // グループ
            GroupContentModel gmodel = new GroupContentModel();
            // Only groups whose Enable is stored as the upper-case text of true are listed.
            gmodel.Enable = bool.TrueString.ToUpper();
            doSearchGroup(gmodel, settingComboboxGroup);

            // 送付者
            PersonContentModel pmodel = new PersonContentModel(PersonContentModel.PersonTypes.Ignore);
            pmodel.Enable = bool.TrueString.ToUpper();
            // The sender list is limited to enabled persons marked "ME", the same key the WhoIs
            // combo offers for the user's own entries.
            pmodel.whoIs = "ME";
            doSearchSender(pmodel, settingComboboxSender);

        }

        /// <summary>
        /// コントローラ部
        /// </summary>
        /// <remarks></remarks>
        public void uiToModel(Galdelin.Framework.DataClient.Model.IContentModel refModel)
        {
            //ローカルに参照を置く
            PersonContentModel model = refModel as PersonContentModel;            
            // A refModel that is not a PersonContentModel is left untouched. The Id written below
            // comes from the panel's bound Model rather than from refModel, so copying into a
            // different target object still carries the edited record's Id.
            if (model == null) return;

            //モデルのIDはそのまま
            model.Id = ValueUtil.tryGetString((Model as PersonContentModel).Id, "");

            // Stored as the text "TRUE" or "FALSE", the form every query and display compares.
            model.Enable = checkBoxEnable.Checked.ToString().ToUpper();
            
            // When nothing is selected, whoIs keeps whatever value the target model already had
            // instead of being cleared.
            if (comboBoxWhoIs.SelectedItem != null)
            model.whoIs = (comboBoxWhoIs.SelectedValue == null ? "" : ValueUtil.tryGetString(((KeyValuePair<String,String>)comboBoxWhoIs.SelectedItem).Key, "OTHER")); 

            model.groupId = (comboBoxGroup.SelectedItem == null ? "" : ValueUtil.tryGetString(((KeyValuePair<String, String>)comboBoxGroup.SelectedItem).Key, ""));
            model.groupName = (comboBoxGroup.SelectedItem == null ? "" : ValueUtil.tryGetString(((KeyValuePair<String, String>)comboBoxGroup.SelectedItem).Value, ""));
            model.postalPre = ValueUtil.tryGetString(textBoxPre.Text, "" );
            model.postalPost = ValueUtil.tryGetString(textBoxPost.Text, "" );
            model.address1 = textBoxAddress1.Text;
            model.address2 = textBoxAddress2.Text;
            model.address3 = textBoxAddress3.Text;
            model.name1 = ValueUtil.tryGetString(textBoxName1.Text, "" );
            model.name2 = ValueUtil.tryGetString(textBoxName2.Text, "");
            model.name3 = ValueUtil.tryGetString(textBoxName3.Text, "");
            model.name4 = ValueUtil.tryGetString(textBoxName4.Text, "");

            // A null selection stores "", while a selected pair passes "-1" as the fallback to
            // ValueUtil.tryGetString for its key. The same split applies to Sender.Id below.
            model.namePost1 = (comboBoxNamePost1.SelectedItem == null ? "" : ValueUtil.tryGetString(((KeyValuePair<String, String>)comboBoxNamePost1.SelectedItem).Key, "-1"));
            model.namePost2 = (comboBoxNamePost2.SelectedItem == null ? "" : ValueUtil.tryGetString(((KeyValuePair<String, String>)comboBoxNamePost2.SelectedItem).Key, "-1"));
            model.namePost3 = (comboBoxNamePost3.SelectedItem == null ? "" : ValueUtil.tryGetString(((KeyValuePair<String, String>)comboBoxNamePost3.SelectedItem).Key, "-1"));
            model.namePost4 = (comboBoxNamePost4.SelectedItem == null ? "" : ValueUtil.tryGetString(((KeyValuePair<String, String>)comboBoxNamePost4.SelectedItem).Key, "-1"));            

            model.tel = textBoxTel.Text;
            model.memo = richTextBoxMemo.Text;

            model.Sender.Id = (comboBoxSenderId.SelectedItem == null ? "" : ValueUtil.tryGetString(((KeyValuePair<String, String>)comboBoxSenderId.SelectedItem).Key, "-1"));            
        }

        /// <summary>
        /// ビュー部
        /// </summary>
        /// <remarks></remarks>
        private void modelToUi()
        {
            // With no bound model, a new receiver-type model supplies the values, so every control
            // is still assigned from some model.
            PersonContentModel model =
                (Model == null
                ? new PersonContentModel(PersonContentModel.PersonTypes.Reseiver)
                : Model as PersonContentModel);

            // bool.Parse ignores case, so the stored "TRUE" or "FALSE" text parses; any other text
            // throws here.
            checkBoxEnable.Checked = bool.Parse(model.Enable);
            comboBoxGroup.SelectedValue = (ValueUtil.tryGetString(model.groupId, "").Equals("") ? "" : ValueUtil.tryGetString(model.groupId, ""));
            // An empty or missing whoIs selects "OTHER" in the combo.
            comboBoxWhoIs.SelectedValue = (ValueUtil.tryGetString(model.whoIs, "").Equals("") ? "OTHER" : ValueUtil.tryGetString(model.whoIs, ""));
            textBoxName1.Text = model.name1;
            textBoxName2.Text = model.name2;
            textBoxName3.Text = model.name3;
            textBoxName4.Text = model.name4;

            comboBoxNamePost1.SelectedValue = (ValueUtil.tryGetString(model.namePost1, "" ).Equals("") ? "" : ValueUtil.tryGetString(model.namePost1, "" ));
            comboBoxNamePost2.SelectedValue = (ValueUtil.tryGetString(model.namePost2, "" ).Equals("") ? "" : ValueUtil.tryGetString(model.namePost2, "" ));
            comboBoxNamePost3.SelectedValue = (ValueUtil.tryGetString(model.namePost3, "" ).Equals("") ? "" : ValueUtil.tryGetString(model.namePost3, "" ));
            comboBoxNamePost4.SelectedValue = (ValueUtil.tryGetString(model.namePost4, "" ).Equals("") ? "" : ValueUtil.tryGetString(model.namePost4, "" ));

            textBoxPre.Text = ValueUtil.tryGetString(model.postalPre, "");
            textBoxPost.Text = ValueUtil.tryGetString(model.postalPost, "");
            textBoxAddress1.Text = model.address1;
            textBoxAddress2.Text = model.address2;
            textBoxAddress3.Text = model.address3;
            textBoxTel.Text = ValueUtil.tryGetString(model.tel, "");
            richTextBoxMemo.Text = ValueUtil.tryGetString(model.memo, "");
            comboBoxSenderId.SelectedValue = (ValueUtil.tryGetString(model.Sender.Id, "").Equals("") ? "" : ValueUtil.tryGetString(model.Sender.Id, ""));
        }

        /// <summary>
        /// Routes the base class's merge request to uiToModel, which does all the copying.
        /// </summary>
        protected override void margeUiToModel(Galdelin.Framework.DataClient.Model.IContentModel refModel)
        {
            uiToModel(refModel);
        }
    }
}

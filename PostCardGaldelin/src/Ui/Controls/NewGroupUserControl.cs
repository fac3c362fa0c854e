/*
 * Shows group records as row panels in a scrolling flow area, with one blank row at the end for
 * adding a group, and saves edits through a group DAO. On load, a Hashtable holding a parameter
 * model and a callback goes to ThreadRunner. doSearch runs the query and passes the list to
 * callback_Search, which builds the panels. Search text shows or hides the existing rows in place,
 * and the refresh button queries again and swaps the fetched models into rows with the same Id. A
 * row's update button checks an edited copy, asks for confirmation, then inserts or updates inside
 * a transaction, and a callback puts the saved model back into the row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Galdelin.Framework.DataClient;
using Galdelin.Framework.DataClient.Model;
using Galdelin.Framework.Thread;
using Galdelin.Framework.Utils;
using PostCardGaldelin.DataClient.DAO;
using PostCardGaldelin.DataClient.Model;
using PostCardGaldelin.Global;
using PostCardGaldelin.Ui.RowPanel;

namespace PostCardGaldelin.Ui.Controls
{
    public partial class NewGroupUserControl : UserControl
    {
        private DataGridViewTextBoxColumn GROUP;
        public NewGroupUserControl()
        {
            InitializeComponent();
            // Only the first search label is used; the other three are blanked so the search panel
            // shows a single group caption.
            this.searchPanel1.Label1 = "ｸﾞﾙｰﾌﾟ";
            this.searchPanel1.Label2 = "";
            this.searchPanel1.Label3 = "";
            this.searchPanel1.Label4 = "";
            // The initial search is deferred to the Load event rather than run in the constructor.
            this.Load += load;
        }

        private void load(object sender, EventArgs ev)
        {
            // Search-panel handlers are attached here, so text changes and refresh clicks do
            // nothing until the control has loaded.
            this.searchPanel1.SearchTextChangedEvent += setRowPanelVisiblity;
            this.searchPanel1.ButtonRefreshClickedEvent += refreshRowPanelInfos;

            GroupContentModel model = new GroupContentModel();
            model.Enable = "";

            // doSearch reads back exactly the keys "param" and "callback", so both must be present
            // with these names.
            Hashtable paramHash = new Hashtable();
            paramHash.Add("param", model);
            paramHash.Add("callback", new Action<object>(callback_Search));
            ThreadRunner.doProcess( paramHash, doSearch, "group_search", true );
        }

        // -----------------------------------------
        

        private void setRowPanelVisiblity(object sender, EventArgs ev)
        {
            // Filtering only toggles Visible on panels already in the flow layout; it does not
            // query the database.
            string queryword = this.searchPanel1.Text1;
            foreach (object c in this.flowLayoutPanel1.Controls)
            {
                if (((c as InfoRowPanel2) == null)) continue;
                InfoRowPanel2 panel = c as InfoRowPanel2;
                GroupContentModel mdl = panel.Model as GroupContentModel;
                // Matching is a substring test on the group name, so query "ab" shows a row whose
                // group is "cab" (IndexOf returns 1); an empty query shows everything.
                bool isGroup = queryword.Equals("") || (ValueUtil.tryGetString(mdl.group, "").IndexOf(queryword) >= 0);
                // Rows with an empty Id, such as the blank insert row, stay visible whatever the
                // query so a new group can always be entered.
                panel.Visible = mdl.Id.Equals("") ? true : isGroup;
            }
        }

        private void refreshRowPanelInfos(object sender, EventArgs ev)
        {
            GroupContentModel model = new GroupContentModel();
            model.Enable = "";
            Hashtable paramHash = new Hashtable();
            paramHash.Add("param", model);
            paramHash.Add("callback", new Action<object>((object outputList) => {
                          foreach (object c in this.flowLayoutPanel1.Controls) {
                              InfoRowPanel2 panel = c as InfoRowPanel2;
                              if (panel == null) return;
                              // Each panel looks for a fetched model with its own Id; a panel with
                              // no match keeps its old model.
                              foreach (GroupContentModel result in (outputList as List<GroupContentModel>)) {
                                  if (((panel.Model as GroupContentModel).Id.Equals( result.Id ))) {
                                      // Assigning Model is how a row is redrawn, through the
                                      // model-changed handler wired in createRowPanel.
                                      panel.Model = result;
                                      break;
                                  }
                              }
                          }
                      }));
            ThreadRunner.doProcess( paramHash, doSearch, "group_searchForRefresh", false );
        }

        // -----------------------------------------

        /// <summary>検索を行います。</summary>
        public void doSearch(object paramHash){
            using (DaoFactory daoFactory = new DaoFactory()){
                GroupContentModel conModel = (paramHash as Hashtable)["param"] as GroupContentModel;
                Action<object> callback = (paramHash as Hashtable)["callback"] as Action<object>;

                try{
                    // The factory is disposed by the using block, so the DAO is used only inside
                    // this call.
                    GroupDao dao = daoFactory.getDao<GroupContentModel>(GlobalSettings.groupDao_) as GroupDao;
                    dao.inModel = conModel;
                    dao.orderDictionary.Add("id", "asc");
                    // If the result is not a List of GroupContentModel, the cast yields null and
                    // the method returns without calling the callback.
                    IList list = dao.selectSimple(null) as List<GroupContentModel>;
                    if (list == null) return;
                    if (callback != null) callback(list);
                }catch (Exception ex){
                    // Query failures are only shown to the user; the callback is not called, so no
                    // panels are added.
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        /// <summary>検索され、パネルを表示します。</summary>
	    private void callback_Search(object modelList){
		    IList resultList = modelList as IList;
            InfoRowPanel2 panel = null;
            List<BaseRowPanel> detailList = new List<BaseRowPanel>();
            // One update-type panel is built for each fetched record, in the id-ascending order
            // set in doSearch.
            foreach (GroupContentModel result in resultList)
            {
                panel = createRowPanel(result, BaseRowPanel.PanelTypes.UpdateType);
                detailList.Add(panel);
            }

            GroupContentModel model = new GroupContentModel();
            // The blank insert row is added last, so it ends up after all existing records.
            detailList.Add(createRowPanel(model, BaseRowPanel.PanelTypes.InsertType));
            Action disp = () =>{
                this.flowLayoutPanel1.Controls.AddRange(detailList.ToArray());
            };
            // Controls must be added on the UI thread, so the add is marshalled with Invoke when
            // this callback runs on another thread.
            if (this.InvokeRequired) this.Invoke(disp);
            else disp();
        }

        /// <summary>新規のＯｂｊを生成</summary>
        private InfoRowPanel2 createRowPanel(GroupContentModel result,BaseRowPanel.PanelTypes type)
        {
            // Handlers are attached before Model is set, so any model-change notification raised
            // by that assignment already reaches the title handler.
            InfoRowPanel2 panel = new InfoRowPanel2(1, 2);
            panel.EditPanel = new GroupFloatRowPanel();
            panel.PanelType = type;
            panel.OnModelChangedEvent += rowPanel_OnModelChangedEvent;
            panel.SettingModelToEditPanelEvent += rowPanel_SettingModelToEditPanelEvent;
            panel.OnButtonUpdateClickedEvent += editPanel_OnButtonUpdateClicked;
            panel.Model = result;
            return panel;
        }

        /// <summary>パネルタイトルの描画</summary>
        private void rowPanel_OnModelChangedEvent(object sender, EventArgs ev)
        {
            InfoRowPanel2 row = sender as InfoRowPanel2;
            GroupContentModel model = row.Model as GroupContentModel;
            if (row.Model == null) return;
            row.Title = "ID:" + model.Id;
            StringBuilder buff = new StringBuilder();
            // Only the exact text "TRUE" shows the enabled label (有効); "true" or any other value
            // shows the disabled label (無効).
            buff.Append( "【グループ】" ).Append("　").AppendLine(model.Enable.Equals("TRUE") ? "有効" : "無効" )
                .Append("　").AppendLine( ValueUtil.tryGetString( model.group , "") );
            row.Info = buff.ToString();
        }

        private void rowPanel_OnPropertyChanged(object sender, EventArgs ev)
        {
        }


        /// <summary>EditPanelにModelを設定</summary>
        private void rowPanel_SettingModelToEditPanelEvent(object sender, EventArgs ev)
        {
            InfoRowPanel2 row = sender as InfoRowPanel2;
            GroupFloatRowPanel editpanel = row.EditPanel as GroupFloatRowPanel;
            // The edit panel gets the row's current model whenever the row asks for it, so editing
            // starts from the saved values.
            editpanel.Model = row.Model;
        }

        /// <summary>行の更新ボタンのACTION</summary>
        private void editPanel_OnButtonUpdateClicked(object sender, EventArgs ev)
        {
            InfoRowPanel2 row = sender as InfoRowPanel2;
            // Work on a deep copy of the edited model, so the row's own model is unchanged unless
            // the save succeeds.
            GroupContentModel inputModel = ((row.EditPanel as GroupFloatRowPanel).MargedModel.DeepCopy() as GroupContentModel);

            // Any check result blocks the save; only the first message is shown.
            List<AbsoluteDataResult> result = inputModel.IsAbsoluteData();
            if (result.Count > 0)
            {
                MessageBox.Show(
                    this,
                    result[0].Content,
                    "データ確認",
                    MessageBoxButtons.OK);
                return;
            }
            else
            {
                if (MessageBox.Show(
                    this,
                    "データベースを更新します。よろしいですか？",
                    "更新確認",
                    MessageBoxButtons.OKCancel) != DialogResult.OK) return;

                // The callback runs only after a successful commit, and it replaces the row's
                // model with the saved copy.
                Action<GroupContentModel> callback = (res) => {
                    // テーブルを更新
                    row.Model = res;
                    MessageBox.Show("更新完了！！");

                    // Newだった場合は、新規追加パネルを表示する
                    if (row.PanelType == BaseRowPanel.PanelTypes.InsertType)
                    {
                        // Turning the saved insert row into an update row and adding a new blank
                        // row keeps exactly one insert row at the end of the list.
                        row.PanelType = BaseRowPanel.PanelTypes.UpdateType;
                        GroupContentModel model = new GroupContentModel();
                        this.flowLayoutPanel1.Controls.Add(createRowPanel(model, BaseRowPanel.PanelTypes.InsertType));
                    }
                };

                // An empty Id marks a record that has never been saved; row.Model is passed to
                // insert so the new Id can be written back to the row.
                if (inputModel.Id.Equals(""))
                {
                    this.insert(inputModel, row.Model, callback);
                }
                else
                {
                    this.update(inputModel, callback);
                }
            }
        }

        // --------------------------------------------------

	    private void update(GroupContentModel model,Action<GroupContentModel> callback){
		    using(DaoFactory daoFactory = new DaoFactory()){
			    daoFactory.beginTransaction();
                try
                {
                    GroupDao dao = daoFactory.getDao<GroupContentModel>(GlobalSettings.groupDao_) as GroupDao;
                    dao.inModel = model;
                    dao.updateSimple(null);
                    
                    // Commit comes before the callback so the row only shows data that has been
                    // stored.
                    daoFactory.commitTransaction();
                    if (callback != null) callback(model);
                }catch (Exception ex){
					daoFactory.rollbackTransaction();
					MessageBox.Show(ex.ToString());
                }
            }
        }

        private void insert(GroupContentModel model, BaseContentModel org, Action<GroupContentModel> callback)
        {
            using (DaoFactory daoFactory = new DaoFactory())
            {
                daoFactory.beginTransaction();
                try
                {
                    GroupDao dao = daoFactory.getDao<GroupContentModel>(GlobalSettings.groupDao_) as GroupDao;

                    // New Ids are the largest stored Id plus one: if selectLatestId returns 41,
                    // both the copy and the row's model get "42".
                    model.Id = org.Id = (dao.selectLatestId() + 1).ToString();
                    dao.inModel = model;
                    dao.insertSimple(null);

                    daoFactory.commitTransaction();
                    if (callback != null) callback(model);
                }
                catch (Exception ex)
                {
                    // Nothing was saved, so the row's model gets its empty Id back.
                    org.Id = "";
                    // Rolling back discards the insert, which matches the Id reset just above.
                    daoFactory.rollbackTransaction();
                    MessageBox.Show(ex.ToString());
                }
            }

        }

    }
}

/*
 * Lists the address records as row panels and lets the user filter, refresh, edit and add them. On
 * load it wires the search panel events and runs doSearch through ThreadRunner with a Hashtable
 * holding a "param" model and a "callback". The callback builds one update-type row per record
 * plus a trailing insert-type row. Editing goes through each row's AddressFloatRowPanel: the
 * update button validates a deep copy of the merged model and asks for confirmation. It then calls
 * insert or update inside a DAO transaction and, on success, hands the saved model back to the
 * row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Galdelin.Framework.DataClient.Model;
using Galdelin.Framework.Utils;
using Galdelin.Framework.Thread;

using PostCardGaldelin.Global;
using PostCardGaldelin.DataClient.Model;
using PostCardGaldelin.DataClient.DAO;
using PostCardGaldelin.Ui.RowPanel;


namespace PostCardGaldelin.Ui.Controls {
    public partial class NewAddressUserControl : UserControl {

        public NewAddressUserControl() {
            this.InitializeComponent();
            // Only the first two search fields are labelled; the filter reads just Text1 and
            // Text2.
            this.searchPanel1.Label1 = "〒番号";
            this.searchPanel1.Label2 = "住所";
            this.searchPanel1.Label3 = "";
            this.searchPanel1.Label4 = "";
            this.Load += new EventHandler(load);
        }
        
        private void load(object sender, EventArgs ev){
            this.searchPanel1.SearchTextChangedEvent += new EventHandler(setRowPanelVisiblity);
            this.searchPanel1.ButtonRefreshClickedEvent += 
                new EventHandler(refreshRowPanelInfos);
            
            AddressContentModel param = new AddressContentModel();
            // Replaces the constructor default "TRUE" with an empty string before the model
            // becomes the DAO's inModel.
            param.Enable = "";
            Hashtable paramHash = new Hashtable();
            // doSearch reads exactly these two keys, "param" and "callback", so the names must
            // match on both sides.
            paramHash.Add("param", param);
            paramHash.Add("callback", 
                new Action<object>(callback_Search));
            
            ThreadRunner.doProcess(paramHash, 
                new Action<object>(doSearch), 
                "address_search", 
                true);
        }
        
        /// <summary>
        /// Filters the existing rows without a query. An empty filter matches everything, the zip
        /// text is searched only inside postalPre, and the address text is searched in either
        /// address line. With zip "12", a row whose postalPre is "123" stays visible whatever its
        /// postalPost holds.
        /// </summary>
        private void setRowPanelVisiblity(object sender, EventArgs ev){
            
            string zip = this.searchPanel1.Text1;
            string address = this.searchPanel1.Text2;
            
            foreach(object o in this.flowLayoutPanel1.Controls){
                if(o as InfoRowPanel2 == null){continue;}
                InfoRowPanel2 tmp = o as InfoRowPanel2;
                AddressContentModel mdl = tmp.Model as AddressContentModel;
                bool isAddressZip = zip.Equals("") || ValueUtil
                    .tryGetString(mdl.postalPre, "")
                    .IndexOf(zip) >= 0;
                bool isAddress = address.Equals("")
                    || ValueUtil.tryGetString(mdl.address1, "").IndexOf(address) >= 0
                    || ValueUtil.tryGetString(mdl.address2, "").IndexOf(address) >= 0;
                
                // Rows whose model has no Id, such as the trailing insert row, stay visible under
                // any filter.
                tmp.Visible = mdl.Id.Equals("")
                    ? true : isAddressZip && isAddress;
            }
        }

        /// <summary>
        /// Re-reads all records and, for each existing row, swaps in the loaded model with the same
        /// Id; it adds and removes no rows, so new records appear only after the control is loaded
        /// again.
        /// </summary>
        private void refreshRowPanelInfos(object sender, EventArgs ev){
            AddressContentModel param = new AddressContentModel();
            param.Enable = "";
            Hashtable paramHash = new Hashtable();
            paramHash.Add("param", param);
            paramHash.Add("callback", new Action<object>((outputList)=>{
                foreach(object o in this.flowLayoutPanel1.Controls){
                    InfoRowPanel2 tmp = o as InfoRowPanel2;
                    if(tmp == null){return;}
                    foreach(AddressContentModel mdl in
                        outputList as List<AddressContentModel>){
                        if((tmp.Model as AddressContentModel).Id.Equals(mdl.Id)){
                            tmp.Model = mdl;
                            break;
                        }
                    }
                }
            }));
            
            ThreadRunner.doProcess(paramHash, 
                new Action<object>(doSearch), 
                "address_searchForRefresh", 
                false);
        }
        
        /// <summary>
        /// Serves both load and refresh. It takes the parameter model and the callback from the
        /// Hashtable, orders the query by id ascending and passes the resulting list to the
        /// callback. A null list skips the callback, any exception is shown in a message box, and
        /// the DaoFactory is disposed either way.
        /// </summary>
        public void doSearch(object paramHash){
            using(DaoFactory daoFactory = new DaoFactory()){
                AddressContentModel param = 
                    (paramHash as Hashtable)["param"] as AddressContentModel;
                Action<object> callback = 
                    (paramHash as Hashtable)["callback"] as Action<object>;
                try {
                    AddressDao dao = (AddressDao)daoFactory.getDao<AddressContentModel>(
                        GlobalSettings.addressDao_);
                    dao.inModel = param;
                    
                    dao.orderDictionary.Add("id", "asc");
                    
                    List<AddressContentModel> list = dao.selectSimple(null) 
                        as List<AddressContentModel>;
                    if(list == null){return;}
                    if(callback != null)callback(list);
                } catch(Exception e){
                    MessageBox.Show(e.ToString());
                    return;
                }
            }
        }
        
        /// <summary>
        /// Builds every row panel first and adds them in one AddRange call, marshalled to the UI
        /// thread with Invoke when needed. With three records this adds four panels, the last being
        /// an empty insert row.
        /// </summary>
        private void callback_Search(object modelList){
            IList<AddressContentModel> list 
                = modelList as IList<AddressContentModel>;
            InfoRowPanel2 tmp = null;
            List<BaseRowPanel> detailList = new List<BaseRowPanel>();
            
            foreach(AddressContentModel mdl in list){
                tmp = createRowPanel(mdl, BaseRowPanel.PanelTypes.UpdateType);
                detailList.Add(tmp);
            }

            AddressContentModel newmdl = new AddressContentModel();
            detailList.Add(createRowPanel(newmdl, BaseRowPanel.PanelTypes.InsertType));

            Action formAction = new Action(()=>{
                this.flowLayoutPanel1.Controls.AddRange(detailList.ToArray());
            });
            if(this.InvokeRequired)this.Invoke(formAction);
            else formAction();
        }
        
        private InfoRowPanel2 createRowPanel(AddressContentModel model, BaseRowPanel.PanelTypes type){
            // Handlers are attached before Model is assigned, so any event raised by that
            // assignment already reaches them.
            InfoRowPanel2 infoRowPanel = new InfoRowPanel2(1, 2);
            infoRowPanel.EditPanel = new AddressFloatRowPanel();
            infoRowPanel.PanelType = type;
            infoRowPanel.OnModelChangedEvent += 
                new EventHandler(rowPanel_OnModelChangedEvent);
            infoRowPanel.SettingModelToEditPanelEvent += 
                new EventHandler(rowPanel_SettingModelToEditPanelEvent);
            infoRowPanel.OnButtonUpdateClickedEvent +=
                new EventHandler(editPanel_OnButtonUpdateClicked);
                
            infoRowPanel.Model = model;
            return infoRowPanel;
        }

        /// <summary>
        /// Rebuilds the row title and summary from its model. The status label is chosen by an
        /// exact match with "TRUE", so any other Enable value shows the second label. A postalPre
        /// of "123" and a postalPost of "4567" appear as "123 - 4567".
        /// </summary>
        private void rowPanel_OnModelChangedEvent(object sender, EventArgs ev){
            InfoRowPanel2 tmp = sender as InfoRowPanel2;
            AddressContentModel mdl = tmp.Model as AddressContentModel;
            if(tmp.Model == null){return;}
            
            tmp.Title 
                = "ID:"+mdl.Id;
            
            StringBuilder ib = new StringBuilder();
            ib.Append("【〒】").Append("　")
                .AppendLine(mdl.Enable.Equals("TRUE")?"有効":"無効")
                .Append("　")
                .AppendLine(ValueUtil.tryGetString(mdl.postalPre, "")
                    + " - " + ValueUtil.tryGetString(mdl.postalPost, ""))
                .AppendLine("【住所】")
                .Append("　")
                .AppendLine(ValueUtil.tryGetString(mdl.address1, ""))
                .Append("　")
                .AppendLine(ValueUtil.tryGetString(mdl.address2, ""));
            
            tmp.Info = ib.ToString();
        }
        
        private void rowPanel_OnPropertyChanged(object sender, EventArgs ev){
        }

        /// <summary>
        /// Passes the row's current model to its edit panel so the editor shows the stored values.
        /// </summary>
        private void rowPanel_SettingModelToEditPanelEvent(object sender, EventArgs ev){
            InfoRowPanel2 row = sender as InfoRowPanel2;
            AddressFloatRowPanel panel = row.EditPanel as AddressFloatRowPanel;
            panel.Model = row.Model;
        }
        
        private void editPanel_OnButtonUpdateClicked(object sender, EventArgs ev){
        
            InfoRowPanel2 row = sender as InfoRowPanel2;
            // Validation and the save work on a fresh object made by DeepCopy from the edit
            // panel's merged model.
            AddressContentModel mdl = 
                (row.EditPanel as AddressFloatRowPanel)
                .MargedModel.DeepCopy() as AddressContentModel;
            
            List<AbsoluteDataResult> resultList = mdl.IsAbsoluteData();
            // Only the first validation message is shown, even when several rules fail.
            if(resultList.Count > 0){
                // Errorメッセージ出力
                MessageBox.Show(this, resultList[0].Content, "データ確認", MessageBoxButtons.OK);
            } else {
                // 確認メッセージ出力
                if(MessageBox.Show(this
                    , "データベースを更新します。よろしいですか？", "更新確認", MessageBoxButtons.OKCancel)
                    != DialogResult.OK){return;}
                // Runs only after a successful commit. It gives the saved model to the row; an
                // insert row then becomes an update row and a new blank insert row is appended, so
                // the list keeps one insert row at its end.
                Action<AddressContentModel> callback
                    = (res)=>{
                        row.Model = res;  // モデルを渡して
                        MessageBox.Show("更新完了！！");
                        // insert後の処理
                        if(row.PanelType == BaseRowPanel.PanelTypes.InsertType){
                            row.PanelType = BaseRowPanel.PanelTypes.UpdateType;

                            AddressContentModel newmdl = new AddressContentModel();
                            this.flowLayoutPanel1.Controls.Add(createRowPanel(newmdl, BaseRowPanel.PanelTypes.InsertType));
                        }
                    };
                // An empty Id marks a record not yet stored; insert also receives the row's model
                // so that the new Id is written there too.
                if(mdl.Id.Equals("")) insert(mdl, row.Model, callback); else update(mdl, callback);
            }
        }
        
        /// <summary>
        /// The callback is called only after the commit; on any exception the transaction is rolled
        /// back, the error is shown and the callback is skipped.
        /// </summary>
        private void update(AddressContentModel model, Action<AddressContentModel> callback){
            using(DaoFactory df = new DaoFactory()){
                df.beginTransaction();
                try {
                    AddressDao dao = 
                        (AddressDao)df.getDao<AddressContentModel>(GlobalSettings.addressDao_);
                    dao.inModel = model;
                    
                    dao.updateSimple(null);

                    df.commitTransaction();
                    // コールバック関数を呼び出して、画面情報の更新を行う
                    if(callback != null)callback(model);
                } catch (Exception e){
                    df.rollbackTransaction();
                    MessageBox.Show(e.ToString());
                }
            }
        }

        /// <summary>
        /// Gives the new Id to both the copy and the row's model before inserting, so if the latest
        /// Id is 41 both get "42". The same commit and rollback rules as update apply.
        /// </summary>
        private void insert(AddressContentModel model, BaseContentModel org, Action<AddressContentModel> callback){
            using(DaoFactory df = new DaoFactory()){
                df.beginTransaction();
                try {
                    AddressDao dao = 
                        (AddressDao)df.getDao<AddressContentModel>(GlobalSettings.addressDao_);

                    // SerialKeyを使用しないので、次のIDを自分で設定する
                    model.Id = org.Id = (dao.selectLatestId() + 1).ToString();
                    dao.inModel = model;
                    
                    dao.insertSimple(null);
                    
                    df.commitTransaction();
                    // コールバック関数を呼び出して、画面情報の更新を行う
                    if(callback != null)callback(model);
                } catch (Exception e){
                    df.rollbackTransaction();
                    MessageBox.Show(e.ToString());
                }
            }
        }
    }
}

/*
 * Shows stored persons as row panels in a scrollable list under a four-field search bar, and saves
 * edits back through PersonDao. On load, one search fetches the persons, using a condition model
 * with PersonTypes.Ignore and an empty Enable. callback_Search builds one update row per person
 * plus a blank insert row at the end, then adds them on the UI thread. Typing in the search bar
 * hides rows that don't match, and the refresh button re-reads the data and swaps in the new model
 * for each row whose Id matches. Saving a row validates it and asks for confirmation. It then
 * inserts when the Id is empty and updates otherwise, each in its own transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PostCardGaldelin.DataClient.DAO;
using PostCardGaldelin.DataClient.Model;
using PostCardGaldelin.Global;
using PostCardGaldelin.Ui.RowPanel;
using Galdelin.Framework.Thread;           //スレッドランナー
using Galdelin.Framework.Utils;
using System.Collections;
using Galdelin.Framework.DataClient.Model;

namespace PostCardGaldelin.Ui.Controls
{
    //■共通定義
    using SearchDelegate = System.Action<Object>;

    public class NewPersonUserControl : UserControl
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private PostCardGaldelin.Ui.RowPanel.SearchPanel searchPanel1;
        /// <summary>
        /// Holds the row panels: one per loaded person, followed by the blank insert row. Filtering
        /// and refresh both walk this collection.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.ComponentModel.IContainer components = null;

        #region コンストラクタやロードイベント
        //
        public NewPersonUserControl()
        {
            InitializeComponent();

            //serchPanel1にラベル名を設定
            searchPanel1.Label1 = "ｸﾞﾙｰﾌﾟ";
            searchPanel1.Label2 = "〒番号";
            searchPanel1.Label3 = "名前";
            searchPanel1.Label4 = "住所";

            //中の初期ロード
            this.Load += new System.EventHandler(load);
        }

        //検索パネル用初期ロード用
        void load(Object sender, EventArgs ev)
        {
            //検索制御用
            searchPanel1.SearchTextChangedEvent      += new EventHandler(setRowPanelVisiblity);
            // The handlers are wired in Load rather than in the constructor. Text changes filter
            // the rows already shown, and the refresh button reloads their models without adding
            // or removing rows.
            searchPanel1.ButtonRefreshClickedEvent   += new EventHandler(refreshRowPanelInfos);

            //データ検索
            PersonContentModel cond = new PersonContentModel(PersonContentModel.PersonTypes.Ignore);
            cond.Enable = ""; //無視
            Hashtable paramHash = new Hashtable();
            paramHash.Add("param", cond);
            paramHash.Add("callback", new SearchDelegate(callback_Search));
            // The callback is stored in the same Hashtable as the condition, so doSearch can hand
            // its result list to callback_Search without any shared field.
            ThreadRunner.doProcess(paramHash, doSearch, "person_search", true);
        }

        //検索パネルの項目がテキストチェンジされたら、ここに来る
        void setRowPanelVisiblity(Object sender, EventArgs ev)
        {
            String t1 = searchPanel1.Text1;
            String t2 = searchPanel1.Text2;
            String t3 = searchPanel1.Text3;
            String t4 = searchPanel1.Text4;

            foreach(Object obj in flowLayoutPanel1.Controls)
            {
                // Skips any control in the panel that is not a row panel, so that other children
                // can't break the cast below.
                if (obj as InfoRowPanel2 == null) continue;

                InfoRowPanel2 row = obj as InfoRowPanel2;
                var model = (row.Model as PersonContentModel);
                // An empty search box matches everything, and a filled one matches by
                // case-sensitive substring. For example, if Text3 is "ab" and the other boxes are
                // empty, flag1, flag2 and flag4 are true. flag3 is true only if one of name1 to
                // name4 contains "ab". Null fields are read as "".
                bool flag1 = t1.Equals("") || ((ValueUtil.tryGetString(model.groupName, "").IndexOf(t1) >= 0) ? true : false);
                bool flag2 = t2.Equals("") || ((ValueUtil.tryGetString(model.postalPre, "").IndexOf(t2) >= 0) ? true : false);
                bool flag3 = t3.Equals("") || ((ValueUtil.tryGetString(model.name1, "").IndexOf(t3) >= 0) || (ValueUtil.tryGetString(model.name2, "").IndexOf(t3) >= 0) || (ValueUtil.tryGetString(model.name3, "").IndexOf(t3) >= 0) || (ValueUtil.tryGetString(model.name4, "").IndexOf(t3) >= 0)) ? true : false;
                bool flag4 = t4.Equals("") || ((ValueUtil.tryGetString(model.address1, "").IndexOf(t4) >= 0) || (ValueUtil.tryGetString(model.address2, "").IndexOf(t4) >= 0) || (ValueUtil.tryGetString(model.address3, "").IndexOf(t4) >= 0) ) ? true : false;
                // A row with an empty Id, such as the blank insert row, stays visible whatever is
                // typed. Any other row needs all four flags true.
                row.Visible = (model.Id.Equals("") || (flag1 && flag2 && flag3 && flag4));
            }
        }

        //更新ボタンが押されたら、ここに来る
        void refreshRowPanelInfos(Object sender, EventArgs ev)
        {
            PersonContentModel cond = new PersonContentModel(PersonContentModel.PersonTypes.Ignore);
            cond.Enable = ""; //無視

            Hashtable paramHash = new Hashtable();
            paramHash.Add("param", cond);
            // The refresh callback keeps the existing row panels and their order. It only replaces
            // the Model of each row whose Id appears in the new list, which re-triggers
            // rowPanel_OnModelChangedEvent so Title and Info are rebuilt. Rows whose Id is missing
            // from the list keep their old model.
            paramHash.Add("callback", new SearchDelegate((object outputList) =>
            {
                //■各行に対して
                foreach (Object obj in flowLayoutPanel1.Controls)
                {
                    InfoRowPanel2 row = obj as InfoRowPanel2;
                    if (row == null) return;

                    //■リストから探して、セットしなおして終了
                    foreach (PersonContentModel info in (outputList as List<PersonContentModel>))
                    {
                        if ((row.Model as PersonContentModel).Id.Equals(info.Id))
                        {
                            row.Model = info;
                            break;
                        }
                    }
                }

            }));
            // The refresh search uses a different call name from the initial load and passes false
            // instead of true as its last argument.
            ThreadRunner.doProcess(paramHash, doSearch, "person_searchForRefresh", false);
        }


        #endregion

        #region データベースアクセス
        //データを検索して、コールバックに渡す
        private void doSearch(Object paramHash)
        {
            var input = (paramHash as Hashtable)["param"] as PersonContentModel;
            // The callback is optional: with no "callback" entry the search still runs, but its
            // result is dropped.
            var evHandle = (paramHash as Hashtable)["callback"] as System.Action<Object>;
            using (DaoFactory factory = new DaoFactory())
            {
                try
                {
                    PersonDao dao = factory.getDao<PersonContentModel>(GlobalSettings.personDao_) as PersonDao;
                    dao.inModel = input;
                    // The rows are sorted by whois, then group id, then id, all ascending. Rows
                    // are added in list order, so this is also the display order.
                    dao.orderDictionary.Add("tblperson.whois", "asc");
                    dao.orderDictionary.Add("tblperson.groupid", "asc");
                    dao.orderDictionary.Add("tblperson.id", "asc");
                    List<PersonContentModel> output = dao.selectSimple(null) as List<PersonContentModel>;
                    if (evHandle != null) evHandle(output);
                }
                catch (Exception ex) { MessageBox.Show(ex.ToString()); }
            }
        }

        //コードからコール(serchでは別スレッドでコールされるので注意)
        private void callback_Search(Object outputList)
        {

            IList list = outputList as IList;
            InfoRowPanel2 row = null;
            // All rows are built first and added in one AddRange call. This means the panel is
            // touched once, on the UI thread, instead of once per person.
            List<BaseRowPanel> detailList = new List<BaseRowPanel>();
            foreach (PersonContentModel model in list)
            {
                row = createRowPanel(model, BaseRowPanel.PanelTypes.UpdateType);
                detailList.Add(row);
            }
            //末尾には、空白ラインを追加しておく
            PersonContentModel reservModel = new PersonContentModel(PersonContentModel.PersonTypes.Reseiver);
            // The trailing blank row is an InsertType row with a fresh Reseiver model, so saving
            // it goes down the insert path.
            row = createRowPanel(reservModel, BaseRowPanel.PanelTypes.InsertType);
            detailList.Add(row);

            Action updateView = new Action(() =>
            {
                flowLayoutPanel1.Controls.AddRange(detailList.ToArray());
            });
            // When the search finished on a worker thread, the add is marshalled to the UI thread
            // through Invoke. Otherwise it runs directly.
            if (this.InvokeRequired) this.Invoke(updateView);
            else updateView();
            
        }

        //Panelの生成
        private InfoRowPanel2 createRowPanel(PersonContentModel model, BaseRowPanel.PanelTypes type)
        {
            //１行分のModelを作って、更にそれをさく.
            InfoRowPanel2 row = new InfoRowPanel2(1, 4);
            row.EditPanel = new PersonFloatRowPanel();
            // EditPanel and PanelType are set before the model, so they are in place when the
            // model-changed handler runs.
            row.PanelType = type;

            //TitleやInfoにデータ表示させるにはこのイベントが必要
            row.OnModelChangedEvent += new System.EventHandler(rowPanel_OnModelChangedEvent);
            //EditPaneにModelを設定するイベントが必要
            row.SettingModelToEditPanelEvent += new System.EventHandler(rowPanel_SettingModelToEditPanelEvent);
            //InfoRowPanelの[UPDATE]ボタンをクリックしたとき
            row.OnButtonUpdateClickedEvent += new System.EventHandler(editPanel_OnButtonUpdateClicked);

            //これは必ず最後に行われなければ行けない
            row.Model = model; //最後にModelを入れてやると、自動的に連鎖して、Title,Infoも作成される.           
            return row;
        }

        /// <summary>
        /// 行パネルの一覧より、[情報を表示]するためのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        private void rowPanel_OnModelChangedEvent(object sender, EventArgs ev)
        {
            InfoRowPanel2 row = sender as InfoRowPanel2;
            PersonContentModel mm = row.Model as PersonContentModel;
            // The null case returns before mm is used, so a row without a model keeps its current
            // Title and Info.
            if(row.Model == null) return;  //開始ボタンの場合

            //Titleの書式を定義する(データモデルと一緒になる)
            row.Title = (mm.whoIs.Equals("ME") ? "【私】" : "【外の人】") + " ID:" + mm.Id;

            //Infoの書式を定義する(データモデルと一緒になる)
            StringBuilder sb = new StringBuilder();
            // Builds a multi-line text block. The first line has the group name and a face mark
            // chosen by whether Enable is "TRUE". Then come name1 to name4, each with the suffix
            // GlobalSettings looks up from its namePost key, followed by the three address lines,
            // the phone number and the memo.
            sb.Append("【名前】").Append( "\u3000").Append(mm.groupName).Append( "\u3000, ").AppendLine(mm.Enable.Equals("TRUE") ? " \"(^o^ )":" (-_- )\"")
              .Append( "\u3000").Append(mm.name1).Append("\u3000(").Append(GlobalSettings.getNameSuffixByKey( mm.namePost1)).AppendLine(")")
              .Append( "\u3000").Append(mm.name2).Append("\u3000(").Append(GlobalSettings.getNameSuffixByKey( mm.namePost2)).AppendLine(")")
              .Append( "\u3000").Append(mm.name3).Append("\u3000(").Append(GlobalSettings.getNameSuffixByKey( mm.namePost3)).AppendLine(")")
              .Append( "\u3000").Append(mm.name4).Append("\u3000(").Append(GlobalSettings.getNameSuffixByKey( mm.namePost4)).AppendLine(")")
              .AppendLine("【住所】")
              .AppendLine("\u3000" + mm.address1)
              .AppendLine("\u3000" + mm.address2)
              .AppendLine("\u3000" + mm.address3)
              .AppendLine("【TEL】")
              .AppendLine("\u3000" + mm.tel)
              .AppendLine("【メモ】")
              .AppendLine("\u3000" + mm.memo);
            row.Info = sb.ToString();
        }

        //個人データ変更イベントは使わない
        void rowPanel_OnPropertyChanged(object sender, EventArgs ev)
        {
            
        }
        
        /// <summary>
        /// 行パネルの一覧より、[編集]を行いたいとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        private void rowPanel_SettingModelToEditPanelEvent(object sender, EventArgs ev)
        {
            InfoRowPanel2 row = sender as InfoRowPanel2;
            PersonFloatRowPanel editPanel = row.EditPanel as PersonFloatRowPanel;

            //値のセット
            editPanel.Model = row.Model;
        }



        /// <summary>
        /// データ編集パネルのUpdateボタンを押したとき = [追加]or[編集]をクリックしたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        void editPanel_OnButtonUpdateClicked(object sender, EventArgs ev)
        {
            InfoRowPanel2 row = sender as InfoRowPanel2;
            // MargedModel is the edit panel's view of the row after the user's changes.
            // The checks and the save below work on this copy, not on the model held by the edit
            // panel.
            PersonContentModel edit = (row.EditPanel as PersonFloatRowPanel).MargedModel.DeepCopy() as PersonContentModel ;

            //データ内容チェック
            List<AbsoluteDataResult> list = edit.IsAbsoluteData();
            if (list.Count > 0)
            {
                // Only the first validation message is shown, and nothing is saved until every
                // check passes.
                MessageBox.Show(this, list[0].Content, "データ確認", MessageBoxButtons.OK);
                return;
            }

            //確認ダイアログ
            if (MessageBox.Show(this, "データベースを更新します。よろしいですか？", "更新確認", MessageBoxButtons.OKCancel) != System.Windows.Forms.DialogResult.OK) { return; }

            // Runs only after a successful commit. It puts the saved model on the row, which
            // refreshes Title and Info. When the saved row was the insert row, it turns that row
            // into an update row and appends a new blank insert row, so one empty row always stays
            // at the end.
            Action<PersonContentModel> callback = new Action<PersonContentModel>((res) =>
            {
                row.Model = res;
                MessageBox.Show("更新完了！！");
                if (row.PanelType == BaseRowPanel.PanelTypes.InsertType)
                {
                    row.PanelType = BaseRowPanel.PanelTypes.UpdateType; ;
                    PersonContentModel reservModel = new PersonContentModel(PersonContentModel.PersonTypes.Reseiver);
                    flowLayoutPanel1.Controls.Add(this.createRowPanel(reservModel, BaseRowPanel.PanelTypes.InsertType));
                }
            });
            // An empty Id means a record that hasn't been stored yet. insert also gets the row's
            // own model, so the new Id can be written into it.
            if (edit.Id.Equals(""))
                insert(edit, row.Model, callback);
            else
                update(edit, callback );

        }

        //データベースの更新・挿入処理
        void update(PersonContentModel model, Action<PersonContentModel> callback)
        {
            using (DaoFactory factory = new DaoFactory())
            {
                // The update runs in its own transaction. On failure it is rolled back, the error
                // is shown, and the callback is skipped, so the row keeps its old model.
                factory.beginTransaction();
                try
                {
                    PersonDao dao = factory.getDao<PersonContentModel>(GlobalSettings.personDao_) as PersonDao;
                    dao.inModel = model;
                    dao.updateSimple(null);
                    factory.commitTransaction();

                    if (callback != null) callback(model);
                }
                catch (Exception ex) { factory.rollbackTransaction(); MessageBox.Show(ex.ToString()); }
            }
        }
        void insert(PersonContentModel model, BaseContentModel org, Action<PersonContentModel> callback)
        {
            using (DaoFactory factory = new DaoFactory())
            {
                factory.beginTransaction();
                try
                {
                    PersonDao dao = factory.getDao<PersonContentModel>(GlobalSettings.personDao_) as PersonDao;
                    // The new Id is the highest stored Id plus one, for example 41 gives "42". It
                    // is written both into the copy being saved and into the row's own model. This
                    // runs inside the transaction, so a failed insert is rolled back and the row's
                    // model gets its empty Id back.
                    model.Id = org.Id = (dao.selectLatestId() + 1).ToString();
                    dao.inModel = model;
                    dao.insertSimple(null);
                    factory.commitTransaction();

                    if (callback != null) callback(model);
                }
                catch (Exception ex) { org.Id = ""; factory.rollbackTransaction(); MessageBox.Show(ex.ToString()); }
            }
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a single-column table. Row 0 is a fixed 26-pixel strip for the search panel,
        /// and row 1 takes the remaining height for the auto-scrolling flow panel that holds the
        /// row panels.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.searchPanel1 = new PostCardGaldelin.Ui.RowPanel.SearchPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.searchPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(935, 660);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // searchPanel1
            // 
            this.searchPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchPanel1.Location = new System.Drawing.Point(0, 0);
            this.searchPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.searchPanel1.Name = "searchPanel1";
            this.searchPanel1.Size = new System.Drawing.Size(935, 26);
            this.searchPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 29);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(929, 628);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // NewPersonUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "NewPersonUserControl";
            this.Size = new System.Drawing.Size(935, 660);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}

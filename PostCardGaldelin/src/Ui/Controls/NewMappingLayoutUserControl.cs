/*
 * Links layouts to registered people: on Load it queries enabled people whose whoIs is "OTHER" and
 * all enabled layouts. It then builds one MappingLayoutPanel row per person, and each row's combo
 * offers the layouts after a blank first entry. The query runs through ThreadRunner with a
 * Hashtable that carries the search models and the callback, and the callback swaps the rows in
 * flowLayoutPanel1 on the UI thread. The refresh button reruns the same query. Typing in the
 * search panel only shows or hides existing rows by group, name and memo, without querying again.
 */
using PostCardGaldelin.DataClient.DAO;
using PostCardGaldelin.DataClient.Model;
using PostCardGaldelin.Ui;
using PostCardGaldelin.Ui.Controls;
using PostCardGaldelin.Ui.RowPanel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace PostCardGaldelin.Ui.Controls
{
    /// <summary>
    /// レイアウトと登録者との紐付けのユーザーコントロール
    /// </summary>
    public class NewMappingLayoutUserControl : UserControl
    {
        private List<IllustLayoutContentModel> layoutModels;
        private PrintDocument printDocument = new PrintDocument();

        public NewMappingLayoutUserControl()
        {
            InitializeComponent();

            // Text2, Text3 and Text4 of the search panel are read as the group, name and memo
            // filters in setRowPanelVisiblity, so these labels must stay in that order.
            this.searchPanelMapping1.Label2 = "グループ";
            this.searchPanelMapping1.Label3 = "名前";
            this.searchPanelMapping1.Label4 = "メモ";

            // Event wiring and the first query wait until Load, so the designer controls already
            // exist when they are used.
            this.Load += new EventHandler(load);
        }

        private void load(object sender, EventArgs ev)
        {
            this.searchPanelMapping1.SearchTextChangedEvent += new EventHandler(setRowPanelVisiblity);
            this.searchPanelMapping1.ButtonRefreshClickedEvent += new EventHandler(refreshRowPanelInfos);

            // Search conditions: an enabled person of type Ignore with whoIs "OTHER", and an
            // enabled layout with no other fields set.
            var personContent = new PersonContentModel(PersonContentModel.PersonTypes.Ignore);
            personContent.Enable = true.ToString().ToUpper();
            personContent.whoIs = "OTHER";
            var layoutContent = new IllustLayoutContentModel();
            layoutContent.Enable = true.ToString().ToUpper();

            Hashtable hashTable = new Hashtable();
            hashTable.Add("personParam", personContent);
            hashTable.Add("layoutParam", layoutContent);

            // The keys "personParam", "layoutParam" and "callback_mapping" must match the lookups
            // in doSearchPerson, doSearchLayout and doSearch exactly; a missing key yields null
            // there.
            hashTable.Add("callback_mapping", new Action<List<PersonContentModel>, List<IllustLayoutContentModel>>(callback_Mapping));
            // doSearch receives this Hashtable as its param.
            Galdelin.Framework.Thread.ThreadRunner.doProcess(hashTable, doSearch, "search__person_and_layout", true);
        }

        #region "----検索条件によって、RowPanelの表示を切り替える----"
        /// <summary>
        /// 条件によって、RowPanelの表示を切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        private void setRowPanelVisiblity(object sender, EventArgs ev)
        {
            var serachText2 = this.searchPanelMapping1.Text2;
            var serachText3 = this.searchPanelMapping1.Text3;
            var serachText4 = this.searchPanelMapping1.Text4;

            // Rows are only hidden or shown here, never rebuilt; any child that is not a
            // MappingLayoutPanel is skipped.
            foreach (var row in flowLayoutPanel1.Controls)
            {
                MappingLayoutPanel panelRow = row as MappingLayoutPanel;
                if (panelRow == null) continue;

                var rowPanelModelData = panelRow.Model as PersonContentModel;
                // Each filter passes when its text is empty; otherwise it uses a
                // culture-sensitive, case-sensitive substring test. For example, group "Sales"
                // matches "Sal" but not "sal".
                var isvisibleTextGroup = ((serachText2.Equals(string.Empty)) || (Galdelin.Framework.Utils.ValueUtil.tryGetString(rowPanelModelData.groupName, "").IndexOf(serachText2) >= 0));
                // The name filter passes if any of name1 to name4 contains the text.
                var isvisibleTextName = ((serachText3.Equals(string.Empty)) || (Galdelin.Framework.Utils.ValueUtil.tryGetString(rowPanelModelData.name1, "").IndexOf(serachText3) >= 0 ||
                                         Galdelin.Framework.Utils.ValueUtil.tryGetString(rowPanelModelData.name2, "").IndexOf(serachText3) >= 0 ||
                                            Galdelin.Framework.Utils.ValueUtil.tryGetString(rowPanelModelData.name3, "").IndexOf(serachText3) >= 0) ||
                                                    Galdelin.Framework.Utils.ValueUtil.tryGetString(rowPanelModelData.name4, "").IndexOf(serachText3) >= 0);
                var isvisibleTextMemo = ((serachText4.Equals(string.Empty)) || (Galdelin.Framework.Utils.ValueUtil.tryGetString(rowPanelModelData.memo, "").IndexOf(serachText4) >= 0 ||
                                                    Galdelin.Framework.Utils.ValueUtil.tryGetString(rowPanelModelData.memo, "").IndexOf(serachText4) >= 0) ||
                                                    Galdelin.Framework.Utils.ValueUtil.tryGetString(rowPanelModelData.memo, "").IndexOf(serachText4) >= 0);

                // モデルデータが空（インスタンス済み）の場合は、検索条件に関わらず表示
                panelRow.Visible = rowPanelModelData.Id.Equals(string.Empty)
                                    || (isvisibleTextGroup && isvisibleTextName && isvisibleTextMemo);
            }
        }

        /// <summary>
        /// Repeats the query made in load, with freshly built condition models, so each refresh
        /// replaces every row.
        /// </summary>
        private void refreshRowPanelInfos(object sender, EventArgs ev)
        {
            var personContent = new PersonContentModel(PersonContentModel.PersonTypes.Ignore);
            personContent.Enable = true.ToString().ToUpper();
            personContent.whoIs = "OTHER";
            var layoutContent = new IllustLayoutContentModel();
            layoutContent.Enable = true.ToString().ToUpper();

            Hashtable hashTable = new Hashtable();
            hashTable.Add("personParam", personContent);
            hashTable.Add("layoutParam", layoutContent);

            // Searchのときにパック(Hashtableにして、そこに検索モデル、コールバック関数を入れこんでる）で渡した
            hashTable.Add("callback_mapping", new Action<List<PersonContentModel>, List<IllustLayoutContentModel>>(callback_Mapping));
            Galdelin.Framework.Thread.ThreadRunner.doProcess(hashTable, doSearch, "search__person_and_layout", true);
        }
        #endregion

        #region "-------紐付きコンボのビューモデルを取得-------"
        /// <summary>
        /// 紐付きコンボのビューモデルを取得
        /// </summary>
        /// <param name="param"></param>
        public void doSearch(object param)
        {
            // Layouts are queried before people, each with its own DaoFactory; either list comes
            // back null if its query threw.
            var layoutModelList = this.doSearchLayout(param);
            var personModelList = this.doSearchPerson(param);

            // レイアウト情報、人情報を詰めてコールバックメソッドに配る
            var callbackFunc = (param as Hashtable)["callback_mapping"] as Action<List<PersonContentModel>, List<IllustLayoutContentModel>>;
            // The callback runs on whatever thread runs doSearch, which is why callback_Mapping
            // marshals its UI work.
            if (callbackFunc != null) callbackFunc.Invoke(personModelList, layoutModelList);
        }

        /// <summary>
        /// 行URIの取得モジュールから情報を受取り、描画クラスに引き渡し、描画クラスを走らせる
        /// </summary>
        /// <param name="personList"></param>
        /// <param name="layoutList"></param>
        private void callback_Mapping(List<PersonContentModel> personList, List<IllustLayoutContentModel> layoutList)
        {
            // A query that failed has already shown its error and returned null; the rows are
            // left as they are.
            if (personList == null || layoutList == null) return;

            // レイアウトコンボボックスは「空欄」アイテム空にしたい
            var newModel = new IllustLayoutContentModel();
            // Id "-1" with an empty name makes the first combo item blank. This inserts into the
            // list the DAO returned, so the count grows by one; for example, 3 layouts become 4
            // entries.
            newModel.Id = "-1";
            newModel.layoutName = string.Empty;
            layoutList.Insert(0, newModel);

            List<BaseRowPanel> mappingPanels = new List<BaseRowPanel>();
            MappingLayoutPanel panel = null;

            // コールバックでgetとsetのモデルを取得し、「紐付けレイアウト」のUIを作成する
            foreach (var personModel in personList)
            {
                // One panel per person.
                panel = new MappingLayoutPanel();

                // A fresh list per panel, so adding to one panel's items does not change
                // another's.
                var addLayoutModels = new List<IllustLayoutContentModel>();
                foreach (var layoutModel in layoutList)
                {
                    // Each panel gets its own list, but the list holds the same layout instances
                    // shared by all panels, not copies.
                    // コンボボックスの中身に表示したいもの
                    addLayoutModels.Add(layoutModel);
                }

                // ビューモデルをUIc# にコピーする
                panel.LayoutItems = addLayoutModels;
                panel.Model = personModel;
                // Rows keep the order of personList.
                mappingPanels.Add(panel);
            }

            // The old rows are copied with ToList before disposal, because disposing a child
            // control removes it from the Controls collection that is being walked. Disposing
            // them, rather than only removing them, frees their handles.
            Action layoutComboAction = new Action(() =>
            {
                // UI作成処理（外した行は捨てる）
                foreach (Control row in flowLayoutPanel1.Controls.Cast<Control>().ToList()) row.Dispose();
                flowLayoutPanel1.Controls.Clear();
                // One AddRange call adds all new rows at once.
                flowLayoutPanel1.Controls.AddRange(mappingPanels.ToArray());
            });

            // メソッドの大元が別スレッドのため本処理が必要
            if (this.InvokeRequired == true) this.Invoke(layoutComboAction);
            else layoutComboAction.Invoke();
        }

        /// <summary>
        /// 紐付きコンボのビューモデルを取得
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private List<IllustLayoutContentModel> doSearchLayout(object param)
        {
            IllustLayoutContentModel inModel = (param as Hashtable)["layoutParam"] as IllustLayoutContentModel;
            Action<List<IllustLayoutContentModel>> callbackFunc = (param as Hashtable)["callback_layout"] as Action<List<IllustLayoutContentModel>>;

            // The using block disposes the DaoFactory on both the return path and the exception
            // path. On failure the exception text is shown and null is returned.
            using (DaoFactory dao = new DaoFactory())
            {
                try
                {
                    // The DAO is looked up by the key in GlobalSettings and cast to
                    // IllustLayoutDao; a different type throws InvalidCastException, which the
                    // catch below reports.
                    IllustLayoutDao findDao = (IllustLayoutDao)dao.getDao<IllustLayoutContentModel>(Global.GlobalSettings.illLayoutDao_);
                    findDao.inModel = inModel;// inModel  検索条件
                    // inModel supplies the conditions; the as cast gives null if the result is not
                    // a List of layouts.
                    var outputList = findDao.selectSimple(null) as List<IllustLayoutContentModel>;
                    return outputList;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }

            return null;
        }

        /// <summary>
        /// レイアウトコンボのビューモデルを貰い、フィールドに格納する
        /// </summary>
        /// <param name="outputList"></param>
        private void callback_settingLayoutItems(List<IllustLayoutContentModel> outputList)
        {
            // Replaces the stored list with the reference it is given, not a copy.
            this.layoutModels = outputList;
        }

        /// <summary>
        /// 紐付きコンボのビューモデルを取得
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private List<PersonContentModel> doSearchPerson(object param)
        {
            PersonContentModel inModel = (param as Hashtable)["personParam"] as PersonContentModel;
            Action<List<PersonContentModel>> callbackFunc = (param as Hashtable)["callback_person"] as Action<List<PersonContentModel>>;

            using (DaoFactory dao = new DaoFactory())
            {
                try
                {
                    // Same pattern as doSearchLayout, using the person DAO key and a PersonDao
                    // cast.
                    PersonDao findDao = (PersonDao)dao.getDao<PersonContentModel>(Global.GlobalSettings.personDao_);
                    findDao.inModel = inModel;// inModel  検索条件
                    var outputList = findDao.selectSimple(null) as List<PersonContentModel>;
                    return outputList;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }

            return null;
        }

        /// <summary>
        /// 紐付きコンボのビューモデルを貰う
        /// </summary>
        /// <param name="outputList"></param>
        private void callback_settingPerson(List<PersonContentModel> outputList)
        {
        }
        #endregion

        #region "----コンポーネント----"
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private PostCardGaldelin.Ui.RowPanel.SearchPanelMapping searchPanelMapping1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer components, then the base control, which also disposes the child rows.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Two-row table: the search panel sits in a fixed 26-pixel row, and the auto-scrolling
        /// flow panel of mapping rows fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.searchPanelMapping1 = new PostCardGaldelin.Ui.RowPanel.SearchPanelMapping();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.searchPanelMapping1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(870, 630);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 29);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(864, 598);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // searchPanelMapping1
            // 
            this.searchPanelMapping1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchPanelMapping1.Location = new System.Drawing.Point(0, 0);
            this.searchPanelMapping1.Margin = new System.Windows.Forms.Padding(0);
            this.searchPanelMapping1.Name = "searchPanelMapping1";
            this.searchPanelMapping1.Size = new System.Drawing.Size(870, 26);
            this.searchPanelMapping1.TabIndex = 2;
            // 
            // NewMappingLayoutUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "NewMappingLayoutUserControl";
            this.Size = new System.Drawing.Size(870, 630);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

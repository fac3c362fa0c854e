/*
 * Loads the enabled illustration layouts through the data layer, shows each one as a large
 * thumbnail in a single-select list view, and keeps them in a map keyed by name for later lookup.
 * SearchPostCardAll packs the query model and a result callback into a Hashtable and hands
 * doSearch to ThreadRunner. doSearch queries the DAO and passes the list to callback, which fills
 * the map and then rebuilds the list view on the UI thread. Selection changes are passed on to
 * subscribers of OnListItemSelectedEvent.
 */
using Galdelin.Framework.Thread;
using PostCardGaldelin.DataClient.DAO;
using PostCardGaldelin.DataClient.Model;
using PostCardGaldelin.Global;
using PostCardGaldelin.Utils.WinControlAttacher;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace PostCardGaldelin.Ui.Controls
{
    public class PostCardListView : UserControl
    {
        /// <summary>
        /// Backing delegate for OnListItemSelectedEvent; it is null until someone subscribes, which
        /// is why the forwarder checks it first.
        /// </summary>
        private ListViewItemSelectionChangedEventHandler OnListItemSelectedHandler;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel5;
        private Label label3;
        private ListView listViewLayout;

        public event ListViewItemSelectionChangedEventHandler OnListItemSelectedEvent
        {
            add { OnListItemSelectedHandler += value; }
            remove { OnListItemSelectedHandler -= value; }
        }

        /// <summary>
        /// Stays null until the first search's callback has run.
        /// </summary>
        private Dictionary<String, IllustLayoutContentModel> layouts {
            get;
            set;
        }

        public PostCardListView()
        {
            InitializeComponent();

            this.listViewLayout.MultiSelect = false;
            this.Load += new EventHandler(onLoad);
        }

        private void onLoad(object sender, EventArgs ev) {
            this.listViewLayout.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(listViewLayout_ItemSelectionChanged);
        }

        /// <summary>
        /// イラスト合成レイアウトを検索し、内部に格納する
        /// </summary>
        public void SearchPostCardAll() {

            var hash = new Hashtable();
            var param = new IllustLayoutContentModel();
            // The filter value is the string "TRUE", taken from the upper-cased bool.
            param.Enable = true.ToString().ToUpper();

            hash.Add("param", param);
            hash.Add("callback_resLayout", new Action<Object>(callback));

            ThreadRunner.doProcess(hash, new Action<Object>(doSearch), "search_postCard", true);
        }

        /// <summary>
        /// ドキュメントレイアウトを検索する
        /// </summary>
        /// <param name="paramHash"></param>
        private void doSearch(Object paramHash) {
            // The keys read here must match those added in SearchPostCardAll; with a wrong key the
            // indexer returns null and so does the cast.
            var param = (paramHash as Hashtable)["param"] as IllustLayoutContentModel;

            var callback = (paramHash as Hashtable)["callback_resLayout"] as Action<Object>;

            using (var factory = new DaoFactory()) {
                try {
                    IllustLayoutDao dao = factory.getDao<IllustLayoutContentModel>(GlobalSettings.illLayoutDao_) as IllustLayoutDao;
                    dao.inModel = param;

                    var result = dao.selectSimple(null) as List<IllustLayoutContentModel>;

                    // The callback runs inside the try, so anything it throws, such as a duplicate
                    // layout name, is shown in the message box just like a DAO error.
                    if(callback != null)
                        callback(result);
                } catch (Exception e) {
                    MessageBox.Show(e.ToString());
                }
            }
        }

        /// <summary>
        /// 作成済みレイアウトの表示
        /// </summary>
        /// <param name="outputList"></param>
        private void callback(Object outputList) {

            // The map is rebuilt on every search, so layouts that were dropped disappear. This
            // runs before the UI switch, on the calling thread, so it is filled aside and then
            // swapped in whole; a lookup sees either the old map or the new one.
            var map = new Dictionary<string, IllustLayoutContentModel>();
            // Dictionary.Add throws on a repeated layoutName, and the swap below is then skipped,
            // so layouts keeps its old map.
            foreach (var ap in ((outputList as List<IllustLayoutContentModel>)))
                map.Add(ap.layoutName, ap);
            this.layouts = map;

            Action action = delegate() {
                if (this.listViewLayout.Items != null)
                    this.listViewLayout.Items.Clear();
                //ListViewのアイコン更新まで必要があったので。
                if (this.listViewLayout.LargeImageList != null) this.listViewLayout.LargeImageList.Dispose();
                this.listViewLayout.LargeImageList= null;

                // Thumbnails are 40% of the vertical paper size, cut down to whole pixels; for
                // example, a width of 148 would give 59 (from 59.2).
                var width = (Int32)(GlobalSettings.PaperVertical.PAPER_WIDTH * 0.4);
                var height = (Int32)(GlobalSettings.PaperVertical.PAPER_HEIGHT * 0.4);

                this.listViewLayout.LargeImageList= new ImageList() {
                    ImageSize = new Size(width, height),
                };

                NewPaperLayer2 layer = null;
                foreach (var layout in ((outputList as List<IllustLayoutContentModel>))) {

                    layer = new NewPaperLayer2() { 
                        DrawType = NewPaperLayer2.DrawTypes.RESEIVER_LAYOUT,
                    };

                    // Items whose Name contains "RESEIVER" get the receiver rectangle color, and
                    // all others get the sender color.
                    foreach(var m in layout.MsgItemList)
                        layer.addMsgItem(m.Name, m, (m.Name.IndexOf("RESEIVER") >= 0 ? 
                            GlobalSettings.RESEIVER_RECTABGLE_COLOR : 
                            GlobalSettings.SENDER_RECTABGLE_COLOR
                        ));
                        
                    // The layout name given here is the same key used in the map.
                    ListViewAttacher.addLargeItem(
                        this.listViewLayout, 
                        layer.saveImage(true), 
                        (Int32)(GlobalSettings.PaperVertical.PAPER_WIDTH * 0.4), 
                        (Int32)(GlobalSettings.PaperVertical.PAPER_HEIGHT * 0.4), 
                        layout.layoutName
                    );
                }
            };

            // Invoke runs the action on the UI thread and waits for it, so callback returns only
            // once the list has been rebuilt.
            if (InvokeRequired)
                this.Invoke(action);
            else
                action();
        }

        /// <summary>
        /// 登録済みレイアウトから、イラストレイアウトを取得する
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public IllustLayoutContentModel getLayoutModelByName(String name) {
            // A linear scan using ordinal, case-sensitive Equals that returns null when no name
            // matches; it enumerates layouts, so a search must have finished first.
            foreach (var setting in this.layouts) {
                if (setting.Key.Equals(name))
                    return setting.Value;
            }

            return null;
        }

        private void listViewLayout_ItemSelectionChanged(object listView, ListViewItemSelectionChangedEventArgs ev)
        {
            // The ListView itself, not this control, is passed on as the sender.
            if (OnListItemSelectedHandler != null)
                OnListItemSelectedHandler(listView, ev);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a one-column layout: a label in a fixed 15-pixel row above a list view that fills
        /// the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.label3 = new Label();
            this.listViewLayout = new ListView();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.listViewLayout, 0, 1);
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.Location = new Point(0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new Size(467, 314);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new Size(130, 12);
            this.label3.TabIndex = 229;
            this.label3.Text = "登録済みの宛名レイアウト";
            this.label3.TextAlign = ContentAlignment.BottomLeft;
            // 
            // listViewLayout
            // 
            this.listViewLayout.BackColor = SystemColors.InactiveCaptionText;
            this.listViewLayout.Dock = DockStyle.Fill;
            this.listViewLayout.Location = new Point(3, 18);
            this.listViewLayout.Name = "listViewLayout";
            this.listViewLayout.Size = new Size(461, 293);
            this.listViewLayout.TabIndex = 208;
            this.listViewLayout.UseCompatibleStateImageBehavior = false;
            // 
            // PostCardListView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel5);
            this.Name = "PostCardListView";
            this.Size = new Size(467, 314);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Lists enabled addresses in a read-only grid and hands the chosen row's model to subscribers. On
 * Load it opens a DaoFactory, runs the address DAO's select sorted by ascending id and binds the
 * resulting list to the grid. If the search fails, the grid stays unbound. Double-clicking a data
 * row raises OnRowDoubleClickEvent, and the subscriber decides whether to close the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PostCardGaldelin.Global;
using PostCardGaldelin.DataClient.Model;
using PostCardGaldelin.DataClient.DAO;

namespace PostCardGaldelin.Ui.Frames
{
    /// <summary>
    /// 住所録から住所を選ぶダイアログです。
    /// 行をダブルクリックすると、その行の住所モデルを通知します。
    /// </summary>
    public partial class SearchAddressFrame : Form
    {
        public SearchAddressFrame()
        {
            InitializeComponent();
            this.Load += new EventHandler(onLoad);
            dataGridViewAddress.CellDoubleClick += new DataGridViewCellEventHandler(onCellDoubleClick);
        }

        /// <summary>
        /// 行がダブルクリックされた場合のイベントです。
        /// sender はその行の AddressContentModel です。ダイアログは閉じません。
        /// </summary>
        public event DataGridViewCellEventHandler OnRowDoubleClickEvent;

        /// <summary>
        /// 初期化が済んだので呼ばれます。有効な住所を読み込みます。
        /// </summary>
        private void onLoad(object sender, EventArgs ev)
        {
            List<AddressContentModel> list = doSearch();
            if (list != null)
                dataGridViewAddress.DataSource = list;
        }

        /// <summary>
        /// 有効な住所をID順に取得します。失敗した場合は null を返します。
        /// </summary>
        private List<AddressContentModel> doSearch()
        {
            // The using block closes the shared connection after the select, whether it returns a
            // list or fails.
            using (DaoFactory factory = new DaoFactory())
            {
                try
                {
                    AddressDao dao = (AddressDao)factory.getDao<AddressContentModel>(GlobalSettings.addressDao_);
                    // Enable の既定値は "TRUE" なので、有効な住所だけが対象になります。
                    AddressContentModel param = new AddressContentModel();
                    dao.inModel = param;
                    dao.orderDictionary.Add("id", "asc");
                    // selectSimple catches its own errors and returns null, the as cast also gives
                    // null for any other result type, and onLoad then skips binding.
                    return dao.selectSimple(null) as List<AddressContentModel>;
                }
                catch (Exception ex)
                {
                    // Errors from creating the DAO are shown to the user and reported as null.
                    MessageBox.Show(ex.ToString());
                    return null;
                }
            }
        }

        /// <summary>
        /// データ行のダブルクリックを、行のモデルと共に通知します。見出し行は無視します。
        /// </summary>
        private void onCellDoubleClick(object sender, DataGridViewCellEventArgs ev)
        {
            // Header clicks give a RowIndex of -1 and are ignored.
            if (ev.RowIndex < 0 || ev.RowIndex >= dataGridViewAddress.Rows.Count) return;
            // DataBoundItem is the element of the bound list, so this is the same model object
            // that the DAO returned.
            AddressContentModel model = dataGridViewAddress.Rows[ev.RowIndex].DataBoundItem as AddressContentModel;
            if (model == null) return;
            if (OnRowDoubleClickEvent != null)
                OnRowDoubleClickEvent(model, ev);
        }
    }
}

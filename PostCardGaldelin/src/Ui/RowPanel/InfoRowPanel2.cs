/*
 * Shows a title bar and an info label sized in fixed units, with an edit button that unfolds a
 * BaseFloatPanel below the info area. An update button's text follows the panel type. Before
 * unfolding, SettingModelToEditPanelEvent gives the owner a chance to set the edit panel's model,
 * and the update button raises OnButtonUpdateClickedEvent only once that model exists. Assigning
 * Model collapses the edit panel and raises OnModelChangedEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PostCardGaldelin.Ui.RowPanel
{
    /// <summary>
    /// タイトルと情報を表示し、編集パネルを下に開く行パネル
    /// </summary>
    public partial class InfoRowPanel2 : BaseRowPanel
    {
        /// <summary>
        /// 大きさの単位（幅、高さ）
        /// </summary>
        private const int UNIT_WIDTH = 300;
        private const int UNIT_HEIGHT = 48;

        /// <summary>
        /// Modelが設定された後に発生するイベントです。
        /// </summary>
        public event EventHandler OnModelChangedEvent;

        /// <summary>
        /// 編集パネルを開く前に、編集パネルへModelを渡してもらうためのイベントです。
        /// </summary>
        public event EventHandler SettingModelToEditPanelEvent;

        /// <summary>
        /// 追加／更新ボタンが押された時のイベントです。
        /// </summary>
        public event EventHandler OnButtonUpdateClickedEvent;

        private BaseFloatPanel editPanel_;
        private Size infoSize_;

        /// <summary>
        /// 単位数で大きさを指定して生成します（幅 x 高さ）。
        /// </summary>
        public InfoRowPanel2(int width, int height)
        {
            InitializeComponent();

            // With width 1 and height 2 this gives 300 by 96, plus the 22-pixel title, so 300 by
            // 118.
            infoSize_ = new Size(UNIT_WIDTH * width, UNIT_HEIGHT * height + labelTitle.Height);
            this.Size = infoSize_;
            labelInfo.Height = UNIT_HEIGHT * height;
            // Called directly because PanelType's setter has not run, so the button text for the
            // default type has to be set here.
            notifyPanelTypeChanged();
        }

        /// <summary>
        /// タイトル
        /// </summary>
        public string Title
        {
            get { return labelTitle.Text; }
            set { labelTitle.Text = value; }
        }

        /// <summary>
        /// 情報
        /// </summary>
        public string Info
        {
            get { return labelInfo.Text; }
            set { labelInfo.Text = value; }
        }

        /// <summary>
        /// 編集パネル
        /// </summary>
        public BaseFloatPanel EditPanel
        {
            get { return editPanel_; }
            set
            {
                editPanel_ = value;
                // A null value throws here. The panel starts hidden until the edit button opens
                // it.
                editPanel_.Visible = false;
                this.Controls.Add(editPanel_);
            }
        }

        /// <summary>
        /// Modelが変わったら編集パネルを閉じて通知します。
        /// </summary>
        protected override void notifyModelChanged()
        {
            closeEditPanel();
            if (OnModelChangedEvent != null) OnModelChangedEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// パネルの種類でボタンの表記を変えます。
        /// </summary>
        protected override void notifyPanelTypeChanged()
        {
            buttonUpdate.Text = PanelType == PanelTypes.InsertType ? "追加" : "更新";
        }

        private void buttonEdit_Click(object sender, EventArgs ev)
        {
            if (editPanel_ == null) return;
            if (editPanel_.Visible)
            {
                closeEditPanel();
                return;
            }

            // 画面からModelを渡してもらってから開く
            if (SettingModelToEditPanelEvent != null) SettingModelToEditPanelEvent(this, EventArgs.Empty);

            // 編集パネルの中身が収まる大きさで、情報の下に開く
            int width = infoSize_.Width, height = 0;
            // The size grows to fit every child plus a 6-pixel margin, but never narrows below the
            // info area. For example, a child ending at x 514 gives width 520, and an edit panel
            // with no children opens with height 0.
            foreach (Control c in editPanel_.Controls)
            {
                width = Math.Max(width, c.Right + 6);
                height = Math.Max(height, c.Bottom + 6);
            }
            // Placed at y infoSize_.Height, directly under the info label, and the row grows by
            // the same height.
            editPanel_.SetBounds(0, infoSize_.Height, width, height);
            editPanel_.Visible = true;
            this.Size = new Size(width, infoSize_.Height + height);
        }

        private void buttonUpdate_Click(object sender, EventArgs ev)
        {
            // 編集パネルがModelを持つまでは何もしない
            if (editPanel_ == null || editPanel_.Model == null) return;
            if (OnButtonUpdateClickedEvent != null) OnButtonUpdateClickedEvent(this, ev);
        }

        private void closeEditPanel()
        {
            if (editPanel_ != null) editPanel_.Visible = false;
            // Returns the row to the size fixed in the constructor.
            this.Size = infoSize_;
        }
    }
}

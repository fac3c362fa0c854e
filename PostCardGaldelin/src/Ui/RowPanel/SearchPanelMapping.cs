/*
 * A one-row search bar with up to three labelled text boxes and a refresh button. It re-raises
 * each box's TextChanged as SearchTextChangedEvent and the button's Click as
 * ButtonRefreshClickedEvent, passing the original sender so handlers can tell which control fired.
 * Setting a Label property shows or hides its label and box together.
 */
using System;
using System.Windows.Forms;

namespace PostCardGaldelin.Ui.RowPanel
{
    public partial class SearchPanelMapping : UserControl
    {
        public SearchPanelMapping()
        {
            InitializeComponent();
            // 検索条件のイベント発生を確認
            this.textBoxText2.TextChanged += onSearchTextChanged;
            this.textBoxText3.TextChanged += onSearchTextChanged;
            this.textBoxText4.TextChanged += onSearchTextChanged;
            // リフレッシュボタンが押された場合の処理を設定
            buttonRefresh.Click += onButtonRefreshClicked;
        }

        // 検索条件のテキストボックスが変更された場合のイベントを発行する
        public event EventHandler SearchTextChangedEvent;
        private void onSearchTextChanged(object sender, EventArgs ev)
        {
            // Does nothing when no handler is subscribed.
            if (SearchTextChangedEvent != null)
                SearchTextChangedEvent(sender, ev);
        }

        // リフレッシュボタンが押された場合、その通知と共にボタンの参照を返却する
        public event EventHandler ButtonRefreshClickedEvent;
        private void onButtonRefreshClicked(object sender, EventArgs ev)
        {
            // 処理を伝達する
            if (ButtonRefreshClickedEvent != null)
                ButtonRefreshClickedEvent(sender, ev);
        }

        /// <summary>
        /// The text is returned even when its box is hidden by an empty label.
        /// </summary>
        public string Text2 { get { return textBoxText2.Text; } }
        public string Text3 { get { return textBoxText3.Text; } }
        public string Text4 { get { return textBoxText4.Text; } }

        public string Label2
        {
            set {
                labelTitle2.Text = value;
                // For example, setting Label2 to "" hides both labelTitle2 and textBoxText2, any
                // other text shows both, and a null value throws because Equals is called on it.
                labelTitle2.Visible = textBoxText2.Visible = ((value.Equals("")) ? false : true);
            }
            get { return labelTitle2.Text; }
        }

        public string Label3
        {
            set
            {
                labelTitle3.Text = value;
                labelTitle3.Visible = textBoxText3.Visible = ((value.Equals("")) ? false : true);
            }
            get { return labelTitle3.Text; }
        }

        public string Label4
        {
            set
            {
                labelTitle4.Text = value;
                labelTitle4.Visible = textBoxText4.Visible = ((value.Equals("")) ? false : true);
            }
            get { return labelTitle4.Text; }
        }
    }
}

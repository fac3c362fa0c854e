/*
 * Wraps four headed search text boxes and a refresh button in one control, and re-raises their
 * events as the panel's own two public events, so a hosting screen subscribes only to this panel.
 * The Label properties set each heading and also decide whether that row is shown. The Text
 * properties read the boxes directly. A host therefore sets the headings once and reads the four
 * values whenever either event fires.
 */
using System;
using System.Windows.Forms;

namespace PostCardGaldelin.Ui.RowPanel
{
    /// <summary>
    /// 一覧画面の上部に置く、四項目の検索条件パネルです。
    /// </summary>
    public partial class SearchPanel : UserControl
    {
        /// <summary>
        /// All four text boxes share one handler, so a subscriber can tell which box changed only
        /// from the sender it receives.
        /// </summary>
        public SearchPanel()
        {
            InitializeComponent();
            // 検索条件のイベント発生を確認
            this.textBoxText1.TextChanged += onSearchTextChanged;
            this.textBoxText2.TextChanged += onSearchTextChanged;
            this.textBoxText3.TextChanged += onSearchTextChanged;
            this.textBoxText4.TextChanged += onSearchTextChanged;
            // リフレッシュボタンが押された場合の処理を設定
            buttonRefresh.Click += onButtonRefreshClicked;
        }

        /// <summary>
        /// 検索条件のテキストボックスが変更された場合のイベントです。
        /// sender は変更されたテキストボックスです。
        /// </summary>
        public event EventHandler SearchTextChangedEvent;
        private void onSearchTextChanged(object sender, EventArgs ev)
        {
            // With no subscriber the change is dropped; otherwise the original text box and event
            // arguments are passed on unchanged.
            if (SearchTextChangedEvent != null)
                SearchTextChangedEvent(sender, ev);
        }

        /// <summary>
        /// リフレッシュボタンが押された場合のイベントです。
        /// sender はリフレッシュボタンです。
        /// </summary>
        public event EventHandler ButtonRefreshClickedEvent;
        private void onButtonRefreshClicked(object sender, EventArgs ev)
        {
            // 処理を伝達する
            if (ButtonRefreshClickedEvent != null)
                ButtonRefreshClickedEvent(sender, ev);
        }

        /// <summary>
        /// 検索条件の入力値です。非表示の項目でも値を返します。
        /// </summary>
        public string Text1 { get { return textBoxText1.Text; } }
        public string Text2 { get { return textBoxText2.Text; } }
        public string Text3 { get { return textBoxText3.Text; } }
        public string Text4 { get { return textBoxText4.Text; } }

        /// <summary>
        /// 検索条件の見出しです。空文字を設定すると見出しとテキストボックスを隠します。
        /// </summary>
        public string Label1
        {
            set
            {
                labelTitle1.Text = value;
                // The heading and its text box are shown together only for a non-null, non-empty
                // heading. For example, Label1 = "" hides both, yet Text1 still returns whatever
                // the hidden box holds.
                labelTitle1.Visible = textBoxText1.Visible = !string.IsNullOrEmpty(value);
            }
            get { return labelTitle1.Text; }
        }

        public string Label2
        {
            set
            {
                labelTitle2.Text = value;
                labelTitle2.Visible = textBoxText2.Visible = !string.IsNullOrEmpty(value);
            }
            get { return labelTitle2.Text; }
        }

        public string Label3
        {
            set
            {
                labelTitle3.Text = value;
                labelTitle3.Visible = textBoxText3.Visible = !string.IsNullOrEmpty(value);
            }
            get { return labelTitle3.Text; }
        }

        public string Label4
        {
            set
            {
                labelTitle4.Text = value;
                labelTitle4.Visible = textBoxText4.Visible = !string.IsNullOrEmpty(value);
            }
            get { return labelTitle4.Text; }
        }
    }
}

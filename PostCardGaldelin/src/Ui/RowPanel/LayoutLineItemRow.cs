/*
 * Edits one address-layout line that groups several message elements under one title checkbox and
 * one size combo. The elements sit in a name-keyed dictionary that is never null. A size chosen by
 * the user is copied to every element, so elements with differing sizes end up with the same size.
 * The combo shows the size of the first element the dictionary yields. modelToUi applies it after
 * MsgModel or FontSizeItems is set, under isUiUpdating_, so showing the size isn't treated as an
 * edit. The title checkbox only forwards its change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PostCardGaldelin.DataClient.Model;

namespace PostCardGaldelin.Ui.RowPanel
{
    /// <summary>
    /// 宛名レイアウトの１行分（郵便番号など複数のメッセージ要素をまとめたもの）の編集エリアです。
    /// </summary>
    public partial class LayoutLineItemRow : UserControl
    {
        /// <summary>
        /// 編集対象のモデル（キー：要素名）
        /// </summary>
        private Dictionary<string, MsgItemContentModel> msgModel_ = new Dictionary<string, MsgItemContentModel>();

        /// <summary>
        /// サイズの選択肢
        /// </summary>
        private List<KeyValuePair<string, string>> fontSizeItems_;

        /// <summary>
        /// コードからコントロールに値を設定している間はtrue（モデルへの書き込みとイベント発行を抑止）
        /// </summary>
        private bool isUiUpdating_;

        public LayoutLineItemRow()
        {
            InitializeComponent();

            checkBoxTitle.CheckedChanged += onTitleCheckedChanged;
            comboBoxSize.SelectedIndexChanged += onSizeSelectedIndexChanged;
        }

        /// <summary>
        /// タイトルのチェックが変わったときに、この行を送信元として発行されます。
        /// </summary>
        public event EventHandler OnTitleCheckChangedEvent;

        /// <summary>
        /// サイズが変更されたときに発行されます。
        /// </summary>
        public event EventHandler OnPropertyEditEnd;

        /// <summary>
        /// タイトルのチェックボックスの文字列
        /// </summary>
        public string CheckBoxTitleText
        {
            get { return checkBoxTitle.Text; }
            set { checkBoxTitle.Text = value; }
        }

        /// <summary>
        /// タイトルのチェック状態
        /// </summary>
        public bool IsChecked
        {
            get { return checkBoxTitle.Checked; }
            set { checkBoxTitle.Checked = value; }
        }

        /// <summary>
        /// サイズの選択肢（キー：サイズ、値：表示文字列）。nullの場合は空にします。
        /// </summary>
        public List<KeyValuePair<string, string>> FontSizeItems
        {
            get { return fontSizeItems_; }
            set
            {
                fontSizeItems_ = value;

                // The flag guards the DataSource reset and rebind, whose SelectedIndexChanged
                // would otherwise push the first item's key into every element.
                isUiUpdating_ = true;
                try
                {
                    comboBoxSize.DataSource = null;
                    // Returning here skips modelToUi and leaves the combo empty; the finally block
                    // still clears the flag.
                    if (value == null)
                        return;

                    comboBoxSize.DisplayMember = "Value";
                    comboBoxSize.ValueMember = "Key";
                    comboBoxSize.DataSource = new List<KeyValuePair<string, string>>(value);
                }
                finally
                {
                    isUiUpdating_ = false;
                }
                // This runs after the flag is cleared, because modelToUi sets and clears the flag
                // itself. It selects the model's size in the newly bound list.
                modelToUi();
            }
        }

        /// <summary>
        /// 編集対象のモデル（キー：要素名）。設定時は先頭要素のサイズを表示します。
        /// </summary>
        public Dictionary<string, MsgItemContentModel> MsgModel
        {
            get { return msgModel_; }
            set
            {
                // Null becomes an empty dictionary, so modelToUi and the size handler can
                // enumerate without checks.
                msgModel_ = value ?? new Dictionary<string, MsgItemContentModel>();
                modelToUi();
            }
        }

        /// <summary>
        /// 先頭要素のサイズをコンボに表示します。
        /// </summary>
        private void modelToUi()
        {
            // Only the first value is read. If the first element yielded has size "12", "12" is
            // shown even when the others hold "10". An empty dictionary or a null size leaves the
            // combo as it is.
            string size = null;
            foreach (MsgItemContentModel model in msgModel_.Values)
            {
                size = model.size;
                break;
            }
            if (size == null)
                return;

            isUiUpdating_ = true;
            try
            {
                comboBoxSize.SelectedValue = size;
            }
            finally
            {
                isUiUpdating_ = false;
            }
        }

        /// <summary>
        /// タイトルのチェック変更を通知します。
        /// </summary>
        private void onTitleCheckedChanged(object sender, EventArgs ev)
        {
            // The check state is not written to any model here.
            if (OnTitleCheckChangedEvent != null)
                OnTitleCheckChangedEvent(this, ev);
        }

        /// <summary>
        /// サイズの変更を全要素のモデルに設定します。
        /// </summary>
        private void onSizeSelectedIndexChanged(object sender, EventArgs ev)
        {
            if (isUiUpdating_ || comboBoxSize.SelectedIndex < 0)
                return;

            string size = ((KeyValuePair<string, string>)comboBoxSize.SelectedItem).Key;
            // With an empty dictionary nothing is written, but OnPropertyEditEnd is still raised.
            foreach (MsgItemContentModel model in msgModel_.Values)
                model.size = size;

            if (OnPropertyEditEnd != null)
                OnPropertyEditEnd(this, ev);
        }
    }
}

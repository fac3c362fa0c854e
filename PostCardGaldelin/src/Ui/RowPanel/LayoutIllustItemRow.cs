/*
 * Edits one illustration entry of a layout. A title checkbox toggles the model's enable flag, a
 * file button picks the image path and a combo picks the scale key. Setting IllustModel or
 * IllustSizeItems fills the controls while isUiUpdating_ is set, so the combo handler ignores
 * those changes and only user edits reach the model. User edits write straight into the
 * IllustItemContentModel and then raise OnPropertyEditEnd. Whichever of the two setters runs
 * second selects the model's multiple in the combo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PostCardGaldelin.DataClient.Model;
using PostCardGaldelin.Utils.WinControlAttacher;

namespace PostCardGaldelin.Ui.RowPanel
{
    /// <summary>
    /// イラストレイアウトの１行分（イラスト１件）の編集エリアです。
    /// </summary>
    public partial class LayoutIllustItemRow : UserControl
    {
        /// <summary>
        /// イラストファイル選択ダイアログのフィルタ
        /// </summary>
        private const string IMAGE_FILTER = "画像ファイル|*.bmp;*.jpg;*.jpeg;*.png;*.gif";

        /// <summary>
        /// 編集対象のモデル
        /// </summary>
        private IllustItemContentModel illustModel_;

        /// <summary>
        /// 倍率の選択肢
        /// </summary>
        private List<KeyValuePair<string, string>> illustSizeItems_;

        /// <summary>
        /// コードからコントロールに値を設定している間はtrue（モデルへの書き込みとイベント発行を抑止）
        /// </summary>
        private bool isUiUpdating_;

        public LayoutIllustItemRow()
        {
            InitializeComponent();

            checkBoxTitle.CheckedChanged += onTitleCheckedChanged;
            buttonFile.Click += onButtonFileClicked;
            comboBoxMultiple.SelectedIndexChanged += onMultipleSelectedIndexChanged;
        }

        /// <summary>
        /// タイトルのチェックが変わったときに、この行を送信元として発行されます。
        /// </summary>
        public event EventHandler OnTitleCheckChangedEvent;

        /// <summary>
        /// イラストまたは倍率が変更されたときに発行されます。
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
        public bool CheckBoxTitleChecked
        {
            get { return checkBoxTitle.Checked; }
            set { checkBoxTitle.Checked = value; }
        }

        /// <summary>
        /// 倍率の選択肢（キー：倍率、値：表示文字列）。nullの場合は空にします。
        /// </summary>
        public List<KeyValuePair<string, string>> IllustSizeItems
        {
            get { return illustSizeItems_; }
            set
            {
                illustSizeItems_ = value;

                // The flag covers the DataSource reset and rebind below, which raise
                // SelectedIndexChanged; without it the handler would overwrite the model's
                // multiple with whatever item binding selects first.
                isUiUpdating_ = true;
                try
                {
                    comboBoxMultiple.DataSource = null;
                    // For null, the return still runs the finally block, so the flag is cleared
                    // and the combo stays empty.
                    if (value == null)
                        return;

                    // 他のコンボと選択位置を共有しないように、リストを複製してバインドする
                    comboBoxMultiple.DisplayMember = "Value";
                    comboBoxMultiple.ValueMember = "Key";
                    comboBoxMultiple.DataSource = new List<KeyValuePair<string, string>>(value);
                    // With no model yet, the entry keyed "1" is selected. Otherwise the model's
                    // key is used: multiple "2" selects the item whose Key is "2".
                    comboBoxMultiple.SelectedValue = illustModel_ == null ? "1" : illustModel_.multiple;
                }
                finally
                {
                    isUiUpdating_ = false;
                }
            }
        }

        /// <summary>
        /// 編集対象のモデル。設定時はモデルの値を表示するだけで、モデルへの書き込みは行いません。
        /// </summary>
        public IllustItemContentModel IllustModel
        {
            get { return illustModel_; }
            set
            {
                illustModel_ = value;
                // A null model is stored while the controls keep their previous contents, and the
                // handlers' null checks then drop edits.
                if (value == null)
                    return;

                isUiUpdating_ = true;
                try
                {
                    textBoxFilePath.Text = value.filepath;
                    comboBoxMultiple.SelectedValue = value.multiple;
                }
                finally
                {
                    isUiUpdating_ = false;
                }
            }
        }

        /// <summary>
        /// タイトルのチェック変更時、モデルの有効／無効を切り替えて通知します。
        /// </summary>
        private void onTitleCheckedChanged(object sender, EventArgs ev)
        {
            // Not gated by isUiUpdating_, so setting CheckBoxTitleChecked from code also writes
            // Enable and raises the event. Enable gets the upper-cased bool text: true gives
            // "TRUE" and false gives "FALSE".
            if (illustModel_ != null)
                illustModel_.Enable = checkBoxTitle.Checked.ToString().ToUpper();

            if (OnTitleCheckChangedEvent != null)
                OnTitleCheckChangedEvent(this, ev);
        }

        /// <summary>
        /// イラストファイルを選択して、モデルに設定します。
        /// </summary>
        private void onButtonFileClicked(object sender, EventArgs ev)
        {
            if (illustModel_ == null)
                return;

            using (OpenFileDialog dialog = DialogAttacher.createOpenFileDialog(IMAGE_FILTER))
            {
                // Cancelling leaves the model unchanged and raises no event.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                illustModel_.filepath = dialog.FileName;
                textBoxFilePath.Text = illustModel_.filepath;
            }

            // This is raised after the using block has disposed the dialog.
            if (OnPropertyEditEnd != null)
                OnPropertyEditEnd(this, ev);
        }

        /// <summary>
        /// 倍率の変更をモデルに設定します。
        /// </summary>
        private void onMultipleSelectedIndexChanged(object sender, EventArgs ev)
        {
            // SelectedIndex is negative while the combo is unbound or cleared, so there is no item
            // to cast.
            if (isUiUpdating_ || illustModel_ == null || comboBoxMultiple.SelectedIndex < 0)
                return;

            // The bound items are KeyValuePair entries, so the Key goes to the model, not the
            // display text.
            illustModel_.multiple = ((KeyValuePair<string, string>)comboBoxMultiple.SelectedItem).Key;

            if (OnPropertyEditEnd != null)
                OnPropertyEditEnd(this, ev);
        }

    }
}

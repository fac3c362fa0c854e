/*
 * Edits one illustration-layout message: its text, font, size, vertical flag and colour. Each
 * control's handler writes straight into the MsgItemContentModel and raises OnPropertyEditEnd. The
 * font and size combos are filled once in the constructor, before any handler is attached. Setting
 * MsgModel copies the fields into the controls under isUiUpdating_, so the change events that
 * follow don't write the model's own values back. Handlers do nothing while no model is set, and
 * the title checkbox only forwards its change without touching the model.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PostCardGaldelin.DataClient.Model;
using PostCardGaldelin.Global;

namespace PostCardGaldelin.Ui.RowPanel
{
    /// <summary>
    /// イラストレイアウトの１行分（メッセージ１件）の編集エリアです。
    /// </summary>
    public partial class LayoutMsgItemRow : UserControl
    {
        /// <summary>
        /// 編集対象のモデル
        /// </summary>
        private MsgItemContentModel msgModel_;

        /// <summary>
        /// コードからコントロールに値を設定している間はtrue（モデルへの書き込みとイベント発行を抑止）
        /// </summary>
        private bool isUiUpdating_;

        public LayoutMsgItemRow()
        {
            InitializeComponent();

            // 選択肢をセット（他のコンボと選択位置を共有しないように、リストを複製してバインドする）
            comboBoxFont.DataSource = new List<string>(GlobalSettings.prepareFontNames());
            // Each size item's Key is the stored size and its Value is the shown text, so
            // SelectedValue and the size handler both work on the Key.
            comboBoxSize.DisplayMember = "Value";
            comboBoxSize.ValueMember = "Key";
            comboBoxSize.DataSource = new List<KeyValuePair<string, string>>(GlobalSettings.SizeItems);

            // Handlers are attached only after both combos are bound, so the selection changes
            // raised by binding reach no handler.
            checkBoxTitle.CheckedChanged += onTitleCheckedChanged;
            textBoxMessage.TextChanged += onMessageTextChanged;
            comboBoxFont.SelectedIndexChanged += onFontSelectedIndexChanged;
            comboBoxSize.SelectedIndexChanged += onSizeSelectedIndexChanged;
            checkBoxVertical.CheckedChanged += onVerticalCheckedChanged;
            buttonFontColor.Click += onButtonFontColorClicked;
        }

        /// <summary>
        /// タイトルのチェックが変わったときに、この行を送信元として発行されます。
        /// </summary>
        public event EventHandler OnTitleCheckChangedEvent;

        /// <summary>
        /// メッセージの内容・書式が変更されたときに発行されます。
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
        /// 色ボタンに表示する文字色
        /// </summary>
        public Color ButtonFontColor
        {
            get { return buttonFontColor.BackColor; }
            set { buttonFontColor.BackColor = value; }
        }

        /// <summary>
        /// 編集対象のモデル。設定時はモデルの値を表示するだけで、編集イベントは発行しません。
        /// </summary>
        public MsgItemContentModel MsgModel
        {
            get { return msgModel_; }
            set
            {
                msgModel_ = value;
                // A null model is stored while the controls keep their last values, and every edit
                // handler then returns early.
                if (value == null)
                    return;

                // The assignments below raise the controls' change events; the flag makes those
                // handlers return instead of writing back and raising OnPropertyEditEnd.
                isUiUpdating_ = true;
                try
                {
                    textBoxMessage.Text = value.message;
                    // IndexOf gives -1 for a font name absent from the bound list, which leaves no
                    // font selected.
                    comboBoxFont.SelectedIndex = comboBoxFont.Items.IndexOf(value.fontName);
                    comboBoxSize.SelectedValue = value.size;
                    checkBoxVertical.Checked = value.isMsgDirectVertical;
                    // This only repaints the button, since no handler is tied to its BackColor.
                    ButtonFontColor = value.FontColor;
                }
                finally
                {
                    isUiUpdating_ = false;
                }
            }
        }

        /// <summary>
        /// タイトルのチェック変更を通知します。
        /// </summary>
        private void onTitleCheckedChanged(object sender, EventArgs ev)
        {
            if (OnTitleCheckChangedEvent != null)
                OnTitleCheckChangedEvent(this, ev);
        }

        /// <summary>
        /// メッセージの変更をモデルに設定します。
        /// </summary>
        private void onMessageTextChanged(object sender, EventArgs ev)
        {
            if (isUiUpdating_ || msgModel_ == null)
                return;

            // TextChanged fires on each edit, so the model and listeners update on every
            // keystroke.
            msgModel_.message = textBoxMessage.Text;
            raisePropertyEditEnd(ev);
        }

        /// <summary>
        /// フォントの変更をモデルに設定します。
        /// </summary>
        private void onFontSelectedIndexChanged(object sender, EventArgs ev)
        {
            if (isUiUpdating_ || msgModel_ == null || comboBoxFont.SelectedIndex < 0)
                return;

            // The font list holds plain strings, so the selected item is the font name itself.
            msgModel_.fontName = comboBoxFont.SelectedItem as string;
            raisePropertyEditEnd(ev);
        }

        /// <summary>
        /// サイズの変更をモデルに設定します。
        /// </summary>
        private void onSizeSelectedIndexChanged(object sender, EventArgs ev)
        {
            if (isUiUpdating_ || msgModel_ == null || comboBoxSize.SelectedIndex < 0)
                return;

            msgModel_.size = ((KeyValuePair<string, string>)comboBoxSize.SelectedItem).Key;
            raisePropertyEditEnd(ev);
        }

        /// <summary>
        /// 縦書きの変更をモデルに設定します。
        /// </summary>
        private void onVerticalCheckedChanged(object sender, EventArgs ev)
        {
            if (isUiUpdating_ || msgModel_ == null)
                return;

            msgModel_.isMsgDirectVertical = checkBoxVertical.Checked;
            raisePropertyEditEnd(ev);
        }

        /// <summary>
        /// 色を選択して、モデルに設定します。
        /// </summary>
        private void onButtonFontColorClicked(object sender, EventArgs ev)
        {
            // Clicks come only from the user, so there is no isUiUpdating_ check.
            if (msgModel_ == null)
                return;

            using (ColorDialog dialog = new ColorDialog())
            {
                // The dialog starts at the model's current colour. Cancel returns without writing
                // anything or raising an event.
                dialog.Color = msgModel_.FontColor;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                msgModel_.FontColor = dialog.Color;
                ButtonFontColor = msgModel_.FontColor;
            }
            // This is raised after the using block has disposed the dialog.
            raisePropertyEditEnd(ev);
        }

        /// <summary>
        /// 編集終了を通知します。
        /// </summary>
        private void raisePropertyEditEnd(EventArgs ev)
        {
            // All five model-writing handlers funnel through here, so listeners receive this row
            // as the sender.
            if (OnPropertyEditEnd != null)
                OnPropertyEditEnd(this, ev);
        }

    }
}

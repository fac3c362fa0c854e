/*
 * Lets the user set font, size and color on a list of layout items at once. Assigning Models shows
 * the first item's values while isUiUpdating_ is raised, so the control events write nothing.
 * After that, each combo change or accepted color dialog writes the chosen value onto every model
 * in the list. It then raises OnPropertyChangedEvent with this panel as sender and the original
 * EventArgs.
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
    /// 宛名レイアウトで選択中の要素（複数可）のフォント・サイズ・色を編集するエリアです。
    /// </summary>
    public partial class AttachLayoutItemPanel : UserControl
    {
        /// <summary>
        /// 編集対象のモデル
        /// </summary>
        private List<MsgItemContentModel> models_ = new List<MsgItemContentModel>();

        /// <summary>
        /// コードからコントロールに値を設定している間はtrue（モデルへの書き込みとイベント発行を抑止）
        /// </summary>
        private bool isUiUpdating_;

        public AttachLayoutItemPanel()
        {
            InitializeComponent();

            // 選択肢をセット（他のコンボと選択位置を共有しないように、リストを複製してバインドする）
            comboBoxFont.DataSource = new List<string>(GlobalSettings.prepareFontNames());
            comboBoxSize.DisplayMember = "Value";
            comboBoxSize.ValueMember = "Key";
            // DisplayMember and ValueMember are set before DataSource, so the list binds showing
            // the Value text and using the Key as SelectedValue.
            comboBoxSize.DataSource = new List<KeyValuePair<string, string>>(GlobalSettings.SizeItems);

            // Handlers are attached after the data sources are bound. Binding selects the first
            // item, and a handler attached earlier would raise a change before any models are
            // given.
            comboBoxFont.SelectedIndexChanged += onFontSelectedIndexChanged;
            comboBoxSize.SelectedIndexChanged += onSizeSelectedIndexChanged;
            buttonFontColor.Click += onButtonFontColorClicked;
        }

        /// <summary>
        /// コントロールの操作でモデルが変更されたときに発行されます。
        /// </summary>
        public event EventHandler OnPropertyChangedEvent;

        /// <summary>
        /// 編集対象のモデル。設定時は先頭のモデルの値を表示します（モデルへの書き込み・イベント発行はしません）。
        /// </summary>
        public List<MsgItemContentModel> Models
        {
            get { return models_; }
            set
            {
                models_ = value;
                // models_ still takes a null or empty value, but the controls keep showing
                // whatever they showed before.
                if (value == null || value.Count == 0)
                    return;

                MsgItemContentModel model = value[0];
                isUiUpdating_ = true;
                try
                {
                    // A font name that is not in the list makes IndexOf return -1, which clears
                    // the selection.
                    comboBoxFont.SelectedIndex = comboBoxFont.Items.IndexOf(model.fontName);
                    comboBoxSize.SelectedValue = model.size;
                    buttonFontColor.BackColor = model.FontColor;
                }
                finally
                {
                    // Reset in finally, so an exception in the assignments cannot leave every
                    // later user change ignored.
                    isUiUpdating_ = false;
                }
            }
        }

        /// <summary>
        /// フォントの変更を全モデルに設定します。
        /// </summary>
        private void onFontSelectedIndexChanged(object sender, EventArgs ev)
        {
            if (isUiUpdating_ || models_ == null || comboBoxFont.SelectedIndex < 0)
                return;

            string fontName = comboBoxFont.SelectedItem as string;
            // Each model gets the same name. With an empty list nothing is written, but the event
            // still fires.
            foreach (MsgItemContentModel model in models_)
                model.fontName = fontName;

            raisePropertyChanged(ev);
        }

        /// <summary>
        /// サイズの変更を全モデルに設定します。
        /// </summary>
        private void onSizeSelectedIndexChanged(object sender, EventArgs ev)
        {
            if (isUiUpdating_ || models_ == null || comboBoxSize.SelectedIndex < 0)
                return;

            // The model keeps the Key of the pair; the Value is only the text shown.
            string size = ((KeyValuePair<string, string>)comboBoxSize.SelectedItem).Key;
            foreach (MsgItemContentModel model in models_)
                model.size = size;

            raisePropertyChanged(ev);
        }

        /// <summary>
        /// 色を選択して、全モデルに設定します。
        /// </summary>
        private void onButtonFontColorClicked(object sender, EventArgs ev)
        {
            if (models_ == null)
                return;

            // Cancelling the dialog returns before the button or any model changes. The using
            // block disposes the dialog in both cases.
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = buttonFontColor.BackColor;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                buttonFontColor.BackColor = dialog.Color;
            }

            // The button's BackColor now holds the chosen color, so it is read here after the
            // dialog is gone.
            Color color = buttonFontColor.BackColor;
            foreach (MsgItemContentModel model in models_)
                model.FontColor = color;

            raisePropertyChanged(ev);
        }

        /// <summary>
        /// モデルの変更を通知します。
        /// </summary>
        private void raisePropertyChanged(EventArgs ev)
        {
            if (OnPropertyChangedEvent != null)
                OnPropertyChangedEvent(this, ev);
        }
    }
}

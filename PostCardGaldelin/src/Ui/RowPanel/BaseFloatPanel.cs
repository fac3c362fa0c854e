/*
 * Base for the edit panels that open under a row panel. It holds the model being edited and calls
 * the notifyModelChanged hook on each assignment. It builds a merged result by letting the
 * subclass write its controls onto a deep copy, and offers helpers that restyle labels and buttons
 * for the dark background.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Galdelin.Framework.DataClient.Model;

namespace PostCardGaldelin.Ui.RowPanel
{
    /// <summary>
    /// 行パネルの下に開く編集パネルの基底クラス
    /// </summary>
    public class BaseFloatPanel : UserControl
    {
        private BaseContentModel model_;

        public BaseFloatPanel()
        {
            // 編集パネル共通の暗い背景
            this.BackColor = Color.FromArgb(48, 48, 56);
        }

        /// <summary>
        /// 編集対象のモデルを取得・設定
        /// </summary>
        public BaseContentModel Model
        {
            get { return model_; }
            set { model_ = value; notifyModelChanged(); }
        }

        /// <summary>
        /// モデルのコピーに画面の入力をマージしたもの
        /// </summary>
        public IContentModel MargedModel
        {
            get
            {
                // model_ must be set before this is read. The subclass writes into the copy, so
                // the merge does not touch model_ itself.
                IContentModel copy = model_.DeepCopy();
                margeUiToModel(copy);
                return copy;
            }
        }

        /// <summary>
        /// 保持しているモデルが変更になったら通知されます。
        /// </summary>
        protected virtual void notifyModelChanged()
        {
        }

        /// <summary>
        /// このクラスのプロパティが変更になったら呼び出されます。
        /// </summary>
        protected virtual void notifyPropertyChanged(object sender, EventArgs ev)
        {
        }

        /// <summary>
        /// 画面の入力をモデルにマージします。
        /// </summary>
        protected virtual void margeUiToModel(IContentModel refModel)
        {
        }

        /// <summary>
        /// ラベルやチェックボックスを暗い背景で読める色にします。
        /// </summary>
        protected void attachAttribute_Color(Control control)
        {
            control.ForeColor = SystemColors.Info;
        }

        /// <summary>
        /// ボタンを暗い背景に合うフラットな見た目にします。
        /// </summary>
        protected void attachAttribute_Button(Button button)
        {
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderColor = SystemColors.Info;
            // Takes the panel's BackColor at the time of the call, so call this after the
            // background has been set.
            button.BackColor = this.BackColor;
            button.ForeColor = SystemColors.Info;
        }
    }
}

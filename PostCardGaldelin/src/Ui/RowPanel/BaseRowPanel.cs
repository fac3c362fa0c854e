/*
 * Base for row panels that hold one model and a panel type, calling an overridable hook each time
 * either is assigned.
 */
using System.Windows.Forms;
using Galdelin.Framework.DataClient.Model;

namespace PostCardGaldelin.Ui.RowPanel
{
    /// <summary>
    /// モデルを１件保持する行パネルの基底クラス
    /// </summary>
    public class BaseRowPanel : UserControl
    {
        /// <summary>
        /// パネルの種類（追加用／更新用）
        /// </summary>
        public enum PanelTypes { InsertType, UpdateType }

        /// <summary>
        /// Starts as UpdateType. The setter does not run for this default, so a subclass must apply
        /// it itself, as InfoRowPanel2's constructor does.
        /// </summary>
        private PanelTypes panelType_ = PanelTypes.UpdateType;

        /// <summary>
        /// 保持しているモデル
        /// </summary>
        protected BaseContentModel model_;

        /// <summary>
        /// パネルの種類を取得・設定
        /// </summary>
        public PanelTypes PanelType
        {
            get { return panelType_; }
            set { panelType_ = value; notifyPanelTypeChanged(); }
        }

        /// <summary>
        /// 保持しているモデルを取得・設定
        /// </summary>
        public BaseContentModel Model
        {
            get { return model_; }
            // The hook runs on every assignment, even when the same model or null is set again.
            set { model_ = value; notifyModelChanged(); }
        }

        /// <summary>
        /// 保持しているモデルが変更になったら通知されます。
        /// </summary>
        protected virtual void notifyModelChanged()
        {
        }

        /// <summary>
        /// パネルの種類が変更になったら通知されます。
        /// </summary>
        protected virtual void notifyPanelTypeChanged()
        {
        }
    }
}

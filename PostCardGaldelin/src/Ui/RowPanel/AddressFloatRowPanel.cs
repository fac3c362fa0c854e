/*
 * Shows one address entry in the dark edit panel and writes edits back. Setting Model on the base
 * class calls notifyModelChanged, which fills the enable check box, the two postal code boxes and
 * the two address lines from the model. Reading MargedModel on the base class deep-copies the
 * model and calls margeUiToModel, which copies every control value onto that copy through
 * uiToModel. The enable flag is kept as a string, and modelToUi reads it back through bool.Parse.
 */
using System;
using PostCardGaldelin.DataClient.Model;
using Galdelin.Framework.DataClient.Model;
using Galdelin.Framework.Utils;

namespace PostCardGaldelin.Ui.RowPanel
{
    /// <summary>
    /// 住所録の編集エリアです。
    /// </summary>
    public partial class AddressFloatRowPanel : BaseFloatPanel
    {
        public AddressFloatRowPanel()
        {
            InitializeComponent();
            //コンポの初期化が終了したら呼び出されるイベントに、またその処理を登録します。
            this.Load += new EventHandler(onLoad);
        }

        /// <summary>
        /// 初期化が済んだので呼ばれます。
        /// </summary>
        protected void onLoad(object sender, EventArgs ev)
        {
            // 基底パネルの背景色をこのパネルに写します。
            this.BackColor = base.BackColor;
            // コントロールにアトリビュートを付加します
            attachAttribute_Color(labelPostal);
            attachAttribute_Color(labelHyphen);
            attachAttribute_Color(labelAddress);
            attachAttribute_Color(checkBoxEnable);
        }

        /// <summary>
        /// 保持しているモデルが変更になったら通知されます。
        /// </summary>
        protected override void notifyModelChanged()
        {
            // Runs on every Model assignment, including null. In that case modelToUi shows the
            // defaults of a fresh AddressContentModel.
            prepareUiControls();
            modelToUi();
        }

        /// <summary>
        /// このクラスのプロパティが変更になったら呼び出されます。
        /// </summary>
        protected override void notifyPropertyChanged(object sender, EventArgs ev)
        {
        }

        /// <summary>
        /// ユーザーインターフェースから使用制限値を取り出します。
        /// </summary>
        private void prepareUiControls()
        {
        }

        /// <summary>
        /// ユーザーインターフェースからデータを取り出します。 
        /// </summary>
        public void uiToModel(IContentModel refModel)
        {
            // Models of any other type are ignored. When the cast succeeds, this panel's own Model
            // must already be an AddressContentModel, because its Id is read without a null check.
            AddressContentModel model = refModel as AddressContentModel;
            if (model == null) return;
            // IDは常にこのパネルが保持するモデルのものを使います。
            model.Id = (Model as AddressContentModel).Id;
            // "TRUE" または "FALSE" の文字列で保持します。
            model.Enable = checkBoxEnable.Checked.ToString().ToUpper();
            model.postalPre = textBoxPostalPre.Text;
            model.postalPost = textBoxPostalPost.Text;
            model.address1 = textBoxAddress1.Text;
            model.address2 = textBoxAddress2.Text;
        }

        /// <summary>
        /// モデルからユーザーインターフェースにデータをセットします。
        /// </summary>
        private void modelToUi()
        {
            // モデルが無い場合は新しいモデルの既定値を表示します。
            AddressContentModel model = Model == null ? new AddressContentModel() : Model as AddressContentModel;

            // bool.Parse ignores case, so the "TRUE" and "FALSE" strings written by uiToModel
            // parse back. Any other value, including null, makes it throw.
            checkBoxEnable.Checked = bool.Parse(model.Enable);
            textBoxPostalPre.Text = ValueUtil.tryGetString(model.postalPre, "");
            textBoxPostalPost.Text = ValueUtil.tryGetString(model.postalPost, "");
            textBoxAddress1.Text = ValueUtil.tryGetString(model.address1, "");
            textBoxAddress2.Text = ValueUtil.tryGetString(model.address2, "");
        }

        /// <summary>
        /// ユーザーインターフェースからデータを取り出し、モデルに自分のコントロールに関連するデータだけマージします。　
        /// 既存データを生かしたデータ取得に使います。
        /// </summary>
        protected override void margeUiToModel(IContentModel refModel)
        {
            // The merge is the whole of uiToModel, so the Id and each address field on the copy
            // are replaced by the panel's values.
            uiToModel(refModel);
        }
    }
}

/*
 * Edits a group name and an enabled flag held in a GroupContentModel. When the base panel reports
 * a new model, notifyModelChanged fills the text box and check box from it, falling back to a new
 * GroupContentModel when there is none. uiToModel and margeUiToModel write the controls back into
 * a given model, keeping the Id of the current one.
 */
using PostCardGaldelin.DataClient.Model;
using Galdelin.Framework.DataClient.Model;
using Galdelin.Framework.Utils;
using System.Windows.Forms;

namespace PostCardGaldelin.Ui.RowPanel
{
	/// <summary>
	/// タグの編集エリアです。
	/// </summary>
	public class GroupFloatRowPanel : BaseFloatPanel
	{
		/// <summary>
		/// Designer
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.TextBox textBoxGroup;
		private System.Windows.Forms.CheckBox checkBoxEnable;
		private System.Windows.Forms.Label label2;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The group text box accepts at most 20 characters and opens in Hiragana input mode.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBoxGroup = new System.Windows.Forms.TextBox();
			this.checkBoxEnable = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// textBoxGroup
			// 
			this.textBoxGroup.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.textBoxGroup.Location = new System.Drawing.Point(56, 6);
			this.textBoxGroup.MaxLength = 20;
			this.textBoxGroup.Name = "textBoxGroup";
			this.textBoxGroup.Size = new System.Drawing.Size(143, 19);
			this.textBoxGroup.TabIndex = 0;
			// 
			// checkBoxEnable
			// 
			this.checkBoxEnable.AutoSize = true;
			this.checkBoxEnable.Checked = true;
			this.checkBoxEnable.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxEnable.ForeColor = System.Drawing.SystemColors.Info;
			this.checkBoxEnable.Location = new System.Drawing.Point(215, 9);
			this.checkBoxEnable.Name = "checkBoxEnable";
			this.checkBoxEnable.Size = new System.Drawing.Size(48, 16);
			this.checkBoxEnable.TabIndex = 1;
			this.checkBoxEnable.Text = "有効";
			this.checkBoxEnable.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.SystemColors.Info;
			this.label2.Location = new System.Drawing.Point(7, 10);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(43, 12);
			this.label2.TabIndex = 12;
			this.label2.Text = "グループ";
			// 
			// GroupFloatRowPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.textBoxGroup);
			this.Controls.Add(this.checkBoxEnable);
			this.Controls.Add(this.label2);
			this.Name = "GroupFloatRowPanel";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public GroupFloatRowPanel()
		{
			InitializeComponent();
			//コンポの初期化が終了したら呼び出されるイベントに、またその処理を登録します。
			this.Load += new System.EventHandler(onLoad);
		}

		/// <summary>
		/// 初期化が済んだので呼ばれます。
		/// </summary>
		protected void onLoad(object sender, System.EventArgs ev)
		{
			this.BackColor = base.BackColor;
			// コントロールにアトリビュートを付加します
			attachAttribute_Color(label2);
			attachAttribute_Color(checkBoxEnable);
		}

		/// <summary>
		/// 保持しているモデルが変更になったら通知されます。
		/// </summary>
		protected override void notifyModelChanged()
		{
			prepareUiControls();
			modelToUi();
		}

		/// <summary>
		/// このクラスのプロパティが変更になったら呼び出されます。
		/// </summary>
		protected override void notifyPropertyChanged(object sender, System.EventArgs ev)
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
			// refModel must be a GroupContentModel and Model must be set, since both casts are
			// used directly. Enable is written as "TRUE" or "FALSE", which bool.Parse in modelToUi
			// reads back.
			GroupContentModel model = refModel as GroupContentModel;
			model.Id = (Model as GroupContentModel).Id;
			model.Enable = checkBoxEnable.Checked.ToString().ToUpper();
            model.group = textBoxGroup.Text;

		}

		/// <summary>
		/// モデルからユーザーインターフェースにデータをセットします。
		/// </summary>
		private void modelToUi()
		{
			var model = Model == null ? new GroupContentModel() : Model as GroupContentModel;

			// bool.Parse ignores case, so the "TRUE" stored by the model parses; any text other
			// than true or false throws.
			checkBoxEnable.Checked = bool.Parse(model.Enable);
            textBoxGroup.Text = ValueUtil.tryGetString(model.group, "");
		}

		/// <summary>
		/// ユーザーインターフェースからデータを取り出し、モデルに自分のコントロールに関連するデータだけマージします。　
		/// 既存データを生かしたデータ取得に使います。
		/// </summary>
		protected override void margeUiToModel(IContentModel refModel)
		{
			uiToModel(refModel);
		}
	}
}

namespace PostCardGaldelin.Ui.RowPanel
{
    partial class LayoutIllustItemRow
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxTitle = new System.Windows.Forms.CheckBox();
            this.textBoxFilePath = new System.Windows.Forms.TextBox();
            this.buttonFile = new System.Windows.Forms.Button();
            this.labelMultiple = new System.Windows.Forms.Label();
            this.comboBoxMultiple = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // checkBoxTitle
            // 
            this.checkBoxTitle.AutoSize = true;
            this.checkBoxTitle.Location = new System.Drawing.Point(6, 7);
            this.checkBoxTitle.Name = "checkBoxTitle";
            this.checkBoxTitle.Size = new System.Drawing.Size(72, 16);
            this.checkBoxTitle.TabIndex = 0;
            this.checkBoxTitle.Text = "イラスト";
            this.checkBoxTitle.UseVisualStyleBackColor = true;
            // 
            // textBoxFilePath
            // 
            this.textBoxFilePath.Location = new System.Drawing.Point(125, 5);
            this.textBoxFilePath.Name = "textBoxFilePath";
            this.textBoxFilePath.ReadOnly = true;
            this.textBoxFilePath.Size = new System.Drawing.Size(220, 19);
            this.textBoxFilePath.TabIndex = 1;
            this.textBoxFilePath.TabStop = false;
            // 
            // buttonFile
            // 
            this.buttonFile.Location = new System.Drawing.Point(350, 3);
            this.buttonFile.Name = "buttonFile";
            this.buttonFile.Size = new System.Drawing.Size(60, 23);
            this.buttonFile.TabIndex = 2;
            this.buttonFile.Text = "画像...";
            this.buttonFile.UseVisualStyleBackColor = true;
            // 
            // labelMultiple
            // 
            this.labelMultiple.AutoSize = true;
            this.labelMultiple.Location = new System.Drawing.Point(416, 9);
            this.labelMultiple.Name = "labelMultiple";
            this.labelMultiple.Size = new System.Drawing.Size(29, 12);
            this.labelMultiple.TabIndex = 3;
            this.labelMultiple.Text = "倍率";
            // 
            // comboBoxMultiple
            // 
            this.comboBoxMultiple.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMultiple.FormattingEnabled = true;
            this.comboBoxMultiple.Location = new System.Drawing.Point(450, 5);
            this.comboBoxMultiple.Name = "comboBoxMultiple";
            this.comboBoxMultiple.Size = new System.Drawing.Size(64, 20);
            this.comboBoxMultiple.TabIndex = 4;
            // 
            // LayoutIllustItemRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxTitle);
            this.Controls.Add(this.textBoxFilePath);
            this.Controls.Add(this.buttonFile);
            this.Controls.Add(this.labelMultiple);
            this.Controls.Add(this.comboBoxMultiple);
            this.Name = "LayoutIllustItemRow";
            this.Size = new System.Drawing.Size(520, 30);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxTitle;
        private System.Windows.Forms.TextBox textBoxFilePath;
        private System.Windows.Forms.Button buttonFile;
        private System.Windows.Forms.Label labelMultiple;
        private System.Windows.Forms.ComboBox comboBoxMultiple;
    }
}

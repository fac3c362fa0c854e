namespace PostCardGaldelin.Ui.RowPanel
{
    partial class AddressFloatRowPanel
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
            if (disposing && (components != null))
            {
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
            this.labelPostal = new System.Windows.Forms.Label();
            this.textBoxPostalPre = new System.Windows.Forms.TextBox();
            this.labelHyphen = new System.Windows.Forms.Label();
            this.textBoxPostalPost = new System.Windows.Forms.TextBox();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.labelAddress = new System.Windows.Forms.Label();
            this.textBoxAddress1 = new System.Windows.Forms.TextBox();
            this.textBoxAddress2 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelPostal
            // 
            this.labelPostal.AutoSize = true;
            this.labelPostal.ForeColor = System.Drawing.SystemColors.Info;
            this.labelPostal.Location = new System.Drawing.Point(7, 10);
            this.labelPostal.Name = "labelPostal";
            this.labelPostal.Size = new System.Drawing.Size(17, 12);
            this.labelPostal.TabIndex = 10;
            this.labelPostal.Text = "〒";
            // 
            // textBoxPostalPre
            // 
            this.textBoxPostalPre.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxPostalPre.Location = new System.Drawing.Point(50, 6);
            this.textBoxPostalPre.MaxLength = 3;
            this.textBoxPostalPre.Name = "textBoxPostalPre";
            this.textBoxPostalPre.Size = new System.Drawing.Size(31, 19);
            this.textBoxPostalPre.TabIndex = 0;
            // 
            // labelHyphen
            // 
            this.labelHyphen.AutoSize = true;
            this.labelHyphen.ForeColor = System.Drawing.SystemColors.Info;
            this.labelHyphen.Location = new System.Drawing.Point(82, 10);
            this.labelHyphen.Name = "labelHyphen";
            this.labelHyphen.Size = new System.Drawing.Size(11, 12);
            this.labelHyphen.TabIndex = 11;
            this.labelHyphen.Text = "-";
            // 
            // textBoxPostalPost
            // 
            this.textBoxPostalPost.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxPostalPost.Location = new System.Drawing.Point(93, 6);
            this.textBoxPostalPost.MaxLength = 4;
            this.textBoxPostalPost.Name = "textBoxPostalPost";
            this.textBoxPostalPost.Size = new System.Drawing.Size(42, 19);
            this.textBoxPostalPost.TabIndex = 1;
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.AutoSize = true;
            this.checkBoxEnable.Checked = true;
            this.checkBoxEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnable.ForeColor = System.Drawing.SystemColors.Info;
            this.checkBoxEnable.Location = new System.Drawing.Point(215, 8);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(48, 16);
            this.checkBoxEnable.TabIndex = 2;
            this.checkBoxEnable.Text = "有効";
            this.checkBoxEnable.UseVisualStyleBackColor = true;
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.ForeColor = System.Drawing.SystemColors.Info;
            this.labelAddress.Location = new System.Drawing.Point(7, 35);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(29, 12);
            this.labelAddress.TabIndex = 12;
            this.labelAddress.Text = "住所";
            // 
            // textBoxAddress1
            // 
            this.textBoxAddress1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.textBoxAddress1.Location = new System.Drawing.Point(50, 31);
            this.textBoxAddress1.MaxLength = 40;
            this.textBoxAddress1.Name = "textBoxAddress1";
            this.textBoxAddress1.Size = new System.Drawing.Size(170, 19);
            this.textBoxAddress1.TabIndex = 3;
            // 
            // textBoxAddress2
            // 
            this.textBoxAddress2.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.textBoxAddress2.Location = new System.Drawing.Point(226, 31);
            this.textBoxAddress2.MaxLength = 40;
            this.textBoxAddress2.Name = "textBoxAddress2";
            this.textBoxAddress2.Size = new System.Drawing.Size(185, 19);
            this.textBoxAddress2.TabIndex = 4;
            // 
            // AddressFloatRowPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelPostal);
            this.Controls.Add(this.textBoxPostalPre);
            this.Controls.Add(this.labelHyphen);
            this.Controls.Add(this.textBoxPostalPost);
            this.Controls.Add(this.checkBoxEnable);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.textBoxAddress1);
            this.Controls.Add(this.textBoxAddress2);
            this.Name = "AddressFloatRowPanel";
            this.Size = new System.Drawing.Size(420, 60);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelPostal;
        private System.Windows.Forms.TextBox textBoxPostalPre;
        private System.Windows.Forms.Label labelHyphen;
        private System.Windows.Forms.TextBox textBoxPostalPost;
        private System.Windows.Forms.CheckBox checkBoxEnable;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.TextBox textBoxAddress1;
        private System.Windows.Forms.TextBox textBoxAddress2;
    }
}

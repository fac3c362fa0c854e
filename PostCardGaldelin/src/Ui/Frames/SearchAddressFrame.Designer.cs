namespace PostCardGaldelin.Ui.Frames
{
    partial class SearchAddressFrame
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewAddress = new System.Windows.Forms.DataGridView();
            this.columnPostalPre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPostalPost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnAddress1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnAddress2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewAddress
            // 
            this.dataGridViewAddress.AllowUserToAddRows = false;
            this.dataGridViewAddress.AllowUserToDeleteRows = false;
            this.dataGridViewAddress.AutoGenerateColumns = false;
            this.dataGridViewAddress.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAddress.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnPostalPre,
            this.columnPostalPost,
            this.columnAddress1,
            this.columnAddress2});
            this.dataGridViewAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewAddress.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewAddress.MultiSelect = false;
            this.dataGridViewAddress.Name = "dataGridViewAddress";
            this.dataGridViewAddress.ReadOnly = true;
            this.dataGridViewAddress.RowHeadersVisible = false;
            this.dataGridViewAddress.RowTemplate.Height = 21;
            this.dataGridViewAddress.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAddress.Size = new System.Drawing.Size(504, 322);
            this.dataGridViewAddress.TabIndex = 0;
            // 
            // columnPostalPre
            // 
            this.columnPostalPre.DataPropertyName = "postalPre";
            this.columnPostalPre.HeaderText = "〒(前)";
            this.columnPostalPre.Name = "columnPostalPre";
            this.columnPostalPre.ReadOnly = true;
            this.columnPostalPre.Width = 60;
            // 
            // columnPostalPost
            // 
            this.columnPostalPost.DataPropertyName = "postalPost";
            this.columnPostalPost.HeaderText = "〒(後)";
            this.columnPostalPost.Name = "columnPostalPost";
            this.columnPostalPost.ReadOnly = true;
            this.columnPostalPost.Width = 60;
            // 
            // columnAddress1
            // 
            this.columnAddress1.DataPropertyName = "address1";
            this.columnAddress1.HeaderText = "住所１";
            this.columnAddress1.Name = "columnAddress1";
            this.columnAddress1.ReadOnly = true;
            this.columnAddress1.Width = 190;
            // 
            // columnAddress2
            // 
            this.columnAddress2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnAddress2.DataPropertyName = "address2";
            this.columnAddress2.HeaderText = "住所２";
            this.columnAddress2.Name = "columnAddress2";
            this.columnAddress2.ReadOnly = true;
            // 
            // SearchAddressFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 322);
            this.Controls.Add(this.dataGridViewAddress);
            this.MinimizeBox = false;
            this.Name = "SearchAddressFrame";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "住所録";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAddress)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPostalPre;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPostalPost;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnAddress1;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnAddress2;
    }
}

namespace PostCardGaldelin
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.flowLayoutPanelMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.designedLabelPerson = new PostCardGaldelin.Ui.New.DesignedLabel();
            this.designedLabelGroup = new PostCardGaldelin.Ui.New.DesignedLabel();
            this.designedLabelAddress = new PostCardGaldelin.Ui.New.DesignedLabel();
            this.designedLabelIllust = new PostCardGaldelin.Ui.New.DesignedLabel();
            this.designedLabelReseiverLayout = new PostCardGaldelin.Ui.New.DesignedLabel();
            this.designedLabelMapping = new PostCardGaldelin.Ui.New.DesignedLabel();
            this.panelContent = new System.Windows.Forms.Panel();
            this.flowLayoutPanelMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelMenu
            // 
            this.flowLayoutPanelMenu.BackColor = System.Drawing.Color.Azure;
            this.flowLayoutPanelMenu.Controls.Add(this.designedLabelPerson);
            this.flowLayoutPanelMenu.Controls.Add(this.designedLabelGroup);
            this.flowLayoutPanelMenu.Controls.Add(this.designedLabelAddress);
            this.flowLayoutPanelMenu.Controls.Add(this.designedLabelIllust);
            this.flowLayoutPanelMenu.Controls.Add(this.designedLabelReseiverLayout);
            this.flowLayoutPanelMenu.Controls.Add(this.designedLabelMapping);
            this.flowLayoutPanelMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanelMenu.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelMenu.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelMenu.Name = "flowLayoutPanelMenu";
            this.flowLayoutPanelMenu.Size = new System.Drawing.Size(130, 680);
            this.flowLayoutPanelMenu.TabIndex = 0;
            // 
            // designedLabelPerson
            // 
            this.designedLabelPerson.Name = "designedLabelPerson";
            this.designedLabelPerson.TabIndex = 0;
            this.designedLabelPerson.TextValue = "宛先";
            // 
            // designedLabelGroup
            // 
            this.designedLabelGroup.Name = "designedLabelGroup";
            this.designedLabelGroup.TabIndex = 1;
            this.designedLabelGroup.TextValue = "グループ";
            // 
            // designedLabelAddress
            // 
            this.designedLabelAddress.Name = "designedLabelAddress";
            this.designedLabelAddress.TabIndex = 2;
            this.designedLabelAddress.TextValue = "住所録";
            // 
            // designedLabelIllust
            // 
            this.designedLabelIllust.BackColorType = PostCardGaldelin.Ui.New.DesignedLabel.BackColorTypes.YellowGreen;
            this.designedLabelIllust.Name = "designedLabelIllust";
            this.designedLabelIllust.TabIndex = 3;
            this.designedLabelIllust.TextValue = "イラスト";
            // 
            // designedLabelReseiverLayout
            // 
            this.designedLabelReseiverLayout.BackColorType = PostCardGaldelin.Ui.New.DesignedLabel.BackColorTypes.YellowGreen;
            this.designedLabelReseiverLayout.Name = "designedLabelReseiverLayout";
            this.designedLabelReseiverLayout.TabIndex = 4;
            this.designedLabelReseiverLayout.TextValue = "宛名ﾚｲｱｳﾄ";
            // 
            // designedLabelMapping
            // 
            this.designedLabelMapping.BackColorType = PostCardGaldelin.Ui.New.DesignedLabel.BackColorTypes.Orange;
            this.designedLabelMapping.Name = "designedLabelMapping";
            this.designedLabelMapping.TabIndex = 5;
            this.designedLabelMapping.TextValue = "宛名印刷";
            // 
            // panelContent
            // 
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(130, 0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1020, 680);
            this.panelContent.TabIndex = 1;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1150, 680);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.flowLayoutPanelMenu);
            this.Name = "Form1";
            this.Text = "PostCardGaldelin";
            this.flowLayoutPanelMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMenu;
        private PostCardGaldelin.Ui.New.DesignedLabel designedLabelPerson;
        private PostCardGaldelin.Ui.New.DesignedLabel designedLabelGroup;
        private PostCardGaldelin.Ui.New.DesignedLabel designedLabelAddress;
        private PostCardGaldelin.Ui.New.DesignedLabel designedLabelIllust;
        private PostCardGaldelin.Ui.New.DesignedLabel designedLabelReseiverLayout;
        private PostCardGaldelin.Ui.New.DesignedLabel designedLabelMapping;
        private System.Windows.Forms.Panel panelContent;
    }
}

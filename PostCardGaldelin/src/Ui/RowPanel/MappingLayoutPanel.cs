/*
 * Shows one recipient's data beside a layout picker, renders a preview of the chosen postcard
 * address layout filled with that recipient's values, and prints it. Opening the combo drop-down
 * hands a layout search to ThreadRunner; its callback adds a dummy entry and assigns LayoutItems,
 * which rebuilds the combo and calls settingDisplay. Choosing a layout writes its Id into the
 * panel's PersonContentModel and redraws through settingDisplay and createLayoutWithinContent.
 * Printing paints the selected layout's items through pd_PrintPage, and can then store the layout
 * Id for the recipient. Both preview and print get each item's text from msgToDrawString.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using PostCardGaldelin.Ui.Controls;
using PostCardGaldelin.Global;
using PostCardGaldelin.DataClient.Model;
using PostCardGaldelin.DataClient.DAO;
using Galdelin.Framework.Thread;
using Galdelin.Framework.Utils;

namespace PostCardGaldelin.Ui.RowPanel
{
    /// <summary>
    /// Row panel whose model_ is expected to be a PersonContentModel; most members cast it and read
    /// recipient and sender fields from it.
    /// </summary>
    public class MappingLayoutPanel : BaseRowPanel
    {
        /// <summary>
        /// Raised with null EventArgs at the start of every combo drop-down, before the layout
        /// search starts.
        /// </summary>
        public event EventHandler OnLayoutComboDropDownEvent;

        private ComboBox comboBoxLayout;
        private Button buttonPrint;
        private PictureBox pictureBoxLayout;
        private Label labelInfo;

        /// <summary>
        /// Shown over labelInfo while the mouse is on it, with the recipient's Id, group, names and
        /// memo.
        /// </summary>
        private ToolTip personTip = new ToolTip();
        private ToolTip showDialogTip = new ToolTip();

        public MappingLayoutPanel()
        {
            // InitializeComponent has to run first because init configures and subscribes to the
            // controls it creates.
            InitializeComponent();
            init();
        }

        public MappingLayoutPanel(MappingLayoutContentModel model)
        {
            InitializeComponent();
            init();
            this.Model = model;
        }

        private void init()
        {
            // Bind to the Key (layout Id) and Value (layout name) of the KeyValuePair items built
            // in LayoutItems, so SelectedValue is a layout Id.
            comboBoxLayout.ValueMember = "key";
            comboBoxLayout.DisplayMember = "value";

            // SelectedValueChanged is left to load.
            this.Load += new EventHandler(load);
            this.comboBoxLayout.DropDown += new EventHandler(comboBoxLayout_DropDown);
            this.buttonPrint.Click += new EventHandler(showPrintDialog);
        }

        private void load(object sender, EventArgs ev)
        {

            // The tooltip handlers are attached once the panel is loaded.
            labelInfo.MouseEnter += new EventHandler(InfoLabel_MouseEnterEvent);
            labelInfo.MouseLeave += new EventHandler(InfoLabel_MouseLeaveEvent);
            // settingDisplay may already have attached it before Load, so detach first.
            comboBoxLayout.SelectedValueChanged -= new EventHandler(onLayoutChanged);
            // Removing a delegate that is not attached is a no-op, and delegates on the same
            // target and method compare equal, so this pair leaves exactly one subscription.
            comboBoxLayout.SelectedValueChanged += new EventHandler(onLayoutChanged);
        }

        protected override void notifyModelChanged()
        {
            // Redraws the preview whenever the base panel reports a model change.
            settingDisplay();
        }

        private void InfoLabel_MouseEnterEvent(object sender, EventArgs ev)
        {
            // NULLはまずい
            if (this.model_ as PersonContentModel == null)
                return;

            // The tooltip text is rebuilt on every hover, so it reflects the current field values.
            string text = createTipText(this.model_ as PersonContentModel);
            personTip.Show(text, labelInfo);
            personTip.Active = true;
        }

        private void InfoLabel_MouseLeaveEvent(object sender, EventArgs ev)
        {
            personTip.Hide(labelInfo);
        }

        private string createTipText(PersonContentModel model)
        {
            // Missing fields become empty strings through tryGetString, so the tooltip always has
            // the same rows; only the memo is not indented.
            StringBuilder buf = new StringBuilder();
            buf.AppendLine("[ＩＤ] 　").AppendLine("   " + ValueUtil.tryGetString(model.Id, ""));
            buf.AppendLine("[グループ] 　").AppendLine("   " + ValueUtil.tryGetString(model.groupName, ""));
            buf.AppendLine("[名前] 　");
            buf.AppendLine("   " + ValueUtil.tryGetString(model.name1, ""));
            buf.AppendLine("   " + ValueUtil.tryGetString(model.name2, ""));
            buf.AppendLine("   " + ValueUtil.tryGetString(model.name3, ""));
            buf.AppendLine("   " + ValueUtil.tryGetString(model.name4, ""));
            buf.AppendLine("[メモ]").AppendLine(ValueUtil.tryGetString(model.memo, ""));
            
            return buf.ToString();
        }

        /// <summary>
        /// Panel type changes need no reaction here.
        /// </summary>
        protected override void notifyPanelTypeChanged() { }

        private void onLayoutChanged(object sender, EventArgs ev)
        {
            // Combo items are KeyValuePair<layout Id, layout name>; selecting the dummy entry
            // gives the key "-1".
            string selectedKey = ((KeyValuePair<string, string>)comboBoxLayout.SelectedItem).Key;
            Debug.WriteLine(selectedKey);
            (this.model_ as PersonContentModel).layoutId = selectedKey;
            // Redraws the preview for the new layoutId.
            settingDisplay();
        }

        private void settingDisplay()
        {
            // Nothing can be drawn before a model is assigned.
            if (this.model_ == null)
                return;

            PersonContentModel model = this.model_ as PersonContentModel;
            if (model == null
                || ValueUtil.tryGetString(model.layoutId, "").Equals("")
                || layoutItems_ == null
                || layoutItems_.Count == 0 )
            {
                // With no recipient, no stored layout Id or no loaded layouts, the preview is
                // cleared.
                pictureBoxLayout.Image = null;
            }
            else
            {
                // The handler is detached while the combo is synced to the model, otherwise
                // onLayoutChanged would fire, write the same Id back and call settingDisplay
                // again.
                comboBoxLayout.SelectedValueChanged -= new EventHandler(onLayoutChanged);
                comboBoxLayout.SelectedValue = ValueUtil.tryGetString(model.layoutId, "");
                comboBoxLayout.SelectedValueChanged += new EventHandler(onLayoutChanged);

                // Linear search for the first layout whose Id equals the stored layoutId; if none
                // matches, the previous preview image stays.
                foreach (IllustLayoutContentModel layout in layoutItems_)
                {
                    if (layout.Id.Equals(ValueUtil.tryGetString(model.layoutId, "")))
                    {
                        createLayoutWithinContent(model, layout);
                        break;
                    }
                }
            }
        }

        private List<IllustLayoutContentModel> layoutItems_ = new List<IllustLayoutContentModel>();
        public List<IllustLayoutContentModel> LayoutItems
        {
            get { return layoutItems_; }
            set
            {
                // Replaces the list and rebuilds the combo from it.
                layoutItems_ = value;
                // The drop-down handler is detached while the data source is swapped, then
                // re-attached once below.
                comboBoxLayout.DropDown -= new EventHandler(comboBoxLayout_DropDown);

                // まず、もとのやつを保存しといて
                object beforeSelectedItem = comboBoxLayout.SelectedItem;
                List<KeyValuePair<string, string>> datasource = new List<KeyValuePair<string, string>>();
                foreach (IllustLayoutContentModel model in layoutItems_)
                    datasource.Add(new KeyValuePair<string,string>(model.Id, model.layoutName));
                // Assigning DataSource resets the selection to the new list.
                comboBoxLayout.DataSource = datasource;
                // もとのやつがつかえたらセットしなおす
                if (beforeSelectedItem != null && comboBoxLayout.Items.Contains(beforeSelectedItem))
                    comboBoxLayout.SelectedItem = beforeSelectedItem;

                comboBoxLayout.DropDown -= new EventHandler(comboBoxLayout_DropDown);
                comboBoxLayout.DropDown += new EventHandler(comboBoxLayout_DropDown);
                // Brings the combo selection and preview back in line with the model's layoutId.
                settingDisplay();
            }
        }

        private void comboBoxLayout_DropDown(object sender, EventArgs ev)
        {
            if (OnLayoutComboDropDownEvent != null) OnLayoutComboDropDownEvent(this, null);

            IllustLayoutContentModel model = new IllustLayoutContentModel();
            // 削除されてないやつだけ
            model.Enable = "";
            // doSearchLayout reads these two entries back by the keys "param" and "callback", so
            // the names must match on both sides.
            Hashtable hash = new Hashtable();
            hash.Add("param", model);
            hash.Add("callback", new Action<object>(callback_Layout));
            // Handed to ThreadRunner under the name "layout_search".
            ThreadRunner.doProcess(hash, new Action<object>(doSearchLayout), "layout_search", false);
        }

        private void doSearchLayout(object paramHash)
        {
            IllustLayoutContentModel model = (paramHash as Hashtable)["param"] as IllustLayoutContentModel;
            Action<object> callback = (paramHash as Hashtable)["callback"] as Action<object>;
            // The DaoFactory is disposed when the search ends, whether it succeeds or throws.
            using (DaoFactory factry = new DaoFactory())
            {
                try
                {
                    IllustLayoutDao dao = factry.getDao<IllustLayoutContentModel>(GlobalSettings.illLayoutDao_) as IllustLayoutDao;
                    dao.inModel = model;
                    // The DAO filters with the inModel set above.
                    object result = dao.selectSimple(null);
                    // The callback receives the raw result; callback_Layout expects a
                    // List<IllustLayoutContentModel>.
                    if (callback != null) callback(result);
                }
                catch (Exception e)
                {
                    // On any exception the full text is shown and the callback is skipped, so the
                    // combo keeps its old items.
                    MessageBox.Show(e.ToString());
                }
            }
        }

        private void callback_Layout(object output)
        {
            List<IllustLayoutContentModel> resultModel = output as List<IllustLayoutContentModel>;
            // A blank layout with Id "-1", as in the first load, is placed at index 0, so the
            // first entry of the combo has no real layout and printing it is refused.
            resultModel.Insert(0, new IllustLayoutContentModel() { Id = "-1" });
            // Going through the property setter rebuilds the combo and refreshes the preview.
            this.LayoutItems = resultModel;
        }

        private void createLayoutWithinContent(PersonContentModel person, IllustLayoutContentModel layout)
        {
            // The preview works on copies of the layout's items, so the stored layout keeps its
            // own message texts.
            NewPaperLayer2 layeredPictureBox = new NewPaperLayer2();
            layeredPictureBox.BackColor = Color.WhiteSmoke;
            foreach (MsgItemContentModel item in layout.MsgItemList)
            {
                MsgItemContentModel model = new MsgItemContentModel();
                // 変更不可項目
                model.Name = item.Name;
                model.Enable = item.Enable;
                // 座標サイズ系
                model.x = item.x;
                model.y = item.y;
                model.width = item.width;
                model.height = item.height;
                // 文字周り
                model.message = msgToDrawString(item.Name);
                model.isMsgDirectVertical = item.isMsgDirectVertical;
                model.size = item.size;
                model.FontColor = item.FontColor;
                model.fontName = item.fontName;
                // Each copy is registered under its item name with a white color.
                layeredPictureBox.addMsgItem(item.Name, model, Color.White);
            }
            layeredPictureBox.DrawType = NewPaperLayer2.DrawTypes.RESEIVER_LAYOUT;
            // 線をつける指示
            Image img = layeredPictureBox.saveImage(true);
            // The old image is disposed before replacement so its GDI resources are released.
            if (pictureBoxLayout.Image != null) pictureBoxLayout.Image.Dispose();
            pictureBoxLayout.Image = img;
            // Zoom scales the rendered card to fit the 280 by 392 box while keeping its aspect
            // ratio.
            pictureBoxLayout.SizeMode = PictureBoxSizeMode.Zoom;
        }

        private void showPrintDialog(object sender, EventArgs ev)
        {
            // Dummyはだめ
            if (comboBoxLayout.SelectedItem == null
                || ((KeyValuePair<string,string>)comboBoxLayout.SelectedItem).Key.Equals("-1"))
            {
                MessageBox.Show("レイアウトを選択してください。");
                return;
            }

            // 印刷
            PrintDialog pdialog = new PrintDialog();
            // The document comes from ResourceHolder with pd_PrintPage wired in as its page
            // handler.
            pdialog.Document = ResourceHolder.getReseiverLayoutPrintDocument(new PrintPageEventHandler(pd_PrintPage));

            DialogResult result = pdialog.ShowDialog(this);
                
            // 印刷が押されたなら印刷APIをたたく
            if (result == DialogResult.OK || result == DialogResult.Yes)
                pdialog.Document.Print();

            // Registers the combo's current layout, which onLayoutChanged keeps in the model's
            // layoutId.
            if (MessageBox.Show("この宛先情報に、この宛名レイアウトを登録しますか？", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Debug.WriteLine("DBに登録しにいく");
                using (DaoFactory factory = new DaoFactory())
                {
                    try
                    {
                        // A fresh model carrying only Id and layoutId is passed, so updateLayoutId
                        // receives just those two values.
                        PersonContentModel model = new PersonContentModel(PersonContentModel.PersonTypes.Ignore);
                        model.Id = (this.model_ as PersonContentModel).Id;
                        model.layoutId = (this.model_ as PersonContentModel).layoutId;

                        PersonDao dao = factory.getDao<PersonContentModel>(GlobalSettings.personDao_) as PersonDao;
                        dao.inModel = model;
                        int cnt = dao.updateLayoutId(null);

                        // Shows the row count returned by the update.
                        MessageBox.Show("レイアウト情報 登録完了！" + cnt + "件");
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Paints the selected layout for one page: each enabled item's text at its own position,
        /// font and color.
        /// </summary>
        private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            IllustLayoutContentModel model = null;
            // There is no break, so if several layouts share the selected Id, the last one wins.
            foreach (IllustLayoutContentModel layout in layoutItems_)
            {
                if (((KeyValuePair<string, string>)comboBoxLayout.SelectedItem).Key.Equals(layout.Id))
                    model = layout;
            }
            SolidBrush lineBrush = null;
            foreach (MsgItemContentModel item in model.MsgItemList)
            {
                // false.ToString().ToUpper() is "FALSE", so only items whose Enable is exactly
                // "FALSE" are skipped; "False" or "" still print.
                if (item.Enable.Equals(false.ToString().ToUpper()))
                    continue;
                
                lineBrush = new SolidBrush(item.FontColor);
                // Unlike the preview, this writes the recipient's text into the stored layout item
                // itself.
                item.message = msgToDrawString(item.Name);
                // Vertical items are drawn from messageMirror, the others from message.
                ev.Graphics.DrawString(
                    item.isMsgDirectVertical ? item.messageMirror : item.message,
                    item.font,
                    lineBrush,
                    item.x,
                    item.y,
                    item.msgFormat
                );
                // One brush per item, disposed right after drawing because each item may have its
                // own color.
                lineBrush.Dispose();
            }

            // The whole card fits on a single page.
            ev.HasMorePages = false;
        }

        /// <summary>表示文言（意味補完、脚注つき）で返す。</summary>
        private string msgToDrawString(string msgItemName)
        {
            // Item names that match no key keep this empty string.
            string result = "";
            PersonContentModel person = this.model_ as PersonContentModel;
            // 受信者
            result =
                msgItemName.Equals(GlobalSettings.RESEIVER_PRE1.Key) ? person.pre1
                : msgItemName.Equals(GlobalSettings.RESEIVER_PRE2.Key) ? person.pre2
                : msgItemName.Equals(GlobalSettings.RESEIVER_PRE3.Key) ? person.pre3
                : msgItemName.Equals(GlobalSettings.RESEIVER_POST1.Key) ? person.post1
                : msgItemName.Equals(GlobalSettings.RESEIVER_POST2.Key) ? person.post2
                : msgItemName.Equals(GlobalSettings.RESEIVER_POST3.Key) ? person.post3
                : msgItemName.Equals(GlobalSettings.RESEIVER_POST4.Key) ? person.post4
                : msgItemName.Equals(GlobalSettings.RESEIVER_ADDRESS1.Key) ? person.address1
                : msgItemName.Equals(GlobalSettings.RESEIVER_ADDRESS2.Key) ? person.address2
                : msgItemName.Equals(GlobalSettings.RESEIVER_ADDRESS3.Key) ? person.address3
                : msgItemName.Equals(GlobalSettings.RESEIVER_NAME1.Key) ? person.name1
                : msgItemName.Equals(GlobalSettings.RESEIVER_NAME2.Key) ? person.name2
                : msgItemName.Equals(GlobalSettings.RESEIVER_NAME3.Key) ? person.name3
                : msgItemName.Equals(GlobalSettings.RESEIVER_NAME4.Key) ? person.name4
                : msgItemName.Equals(GlobalSettings.RESEIVER_SUFFIX1.Key)
                        ? GlobalSettings.getNameSuffixByKey(person.namePost1)
                : msgItemName.Equals(GlobalSettings.RESEIVER_SUFFIX2.Key)
                        ? GlobalSettings.getNameSuffixByKey(person.namePost2)
                : msgItemName.Equals(GlobalSettings.RESEIVER_SUFFIX3.Key)
                        ? GlobalSettings.getNameSuffixByKey(person.namePost3)
                : msgItemName.Equals(GlobalSettings.RESEIVER_SUFFIX4.Key)
                        ? GlobalSettings.getNameSuffixByKey(person.namePost4)
                : result;

            // ちゃんと差出人情報があるとき
            if (person.Sender == null)
                return result;

            result =
                msgItemName.Equals(GlobalSettings.SENDER_PRE1.Key) ? person.Sender.pre1
                : msgItemName.Equals(GlobalSettings.SENDER_PRE2.Key) ? person.Sender.pre2
                : msgItemName.Equals(GlobalSettings.SENDER_PRE3.Key) ? person.Sender.pre3
                : msgItemName.Equals(GlobalSettings.SENDER_POST1.Key) ? person.Sender.post1
                : msgItemName.Equals(GlobalSettings.SENDER_POST2.Key) ? person.Sender.post2
                : msgItemName.Equals(GlobalSettings.SENDER_POST3.Key) ? person.Sender.post3
                : msgItemName.Equals(GlobalSettings.SENDER_POST4.Key) ? person.Sender.post4
                : msgItemName.Equals(GlobalSettings.SENDER_ADDRESS1.Key) ? person.Sender.address1
                : msgItemName.Equals(GlobalSettings.SENDER_ADDRESS2.Key) ? person.Sender.address2
                : msgItemName.Equals(GlobalSettings.SENDER_ADDRESS3.Key) ? person.Sender.address3
                : msgItemName.Equals(GlobalSettings.SENDER_NAME1.Key) ? person.Sender.name1
                : msgItemName.Equals(GlobalSettings.SENDER_NAME2.Key) ? person.Sender.name2
                : msgItemName.Equals(GlobalSettings.SENDER_NAME3.Key) ? person.Sender.name3
                : msgItemName.Equals(GlobalSettings.SENDER_NAME4.Key) ? person.Sender.name4
                : msgItemName.Equals(GlobalSettings.SENDER_TEL.Key) ? person.Sender.tel
                : result;

            // Examples: the RESEIVER_SUFFIX1 key gives getNameSuffixByKey(person.namePost1);
            // SENDER_TEL gives the sender's tel only when a Sender is present.
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes the designer container before the base panel is disposed.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxLayout = new System.Windows.Forms.PictureBox();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.comboBoxLayout = new System.Windows.Forms.ComboBox();
            this.labelInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLayout)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxLayout
            // 
            this.pictureBoxLayout.BackColor = System.Drawing.Color.Lavender;
            this.pictureBoxLayout.Location = new System.Drawing.Point(2, 25);
            this.pictureBoxLayout.Name = "pictureBoxLayout";
            this.pictureBoxLayout.Size = new System.Drawing.Size(280, 392);
            this.pictureBoxLayout.TabIndex = 1;
            this.pictureBoxLayout.TabStop = false;
            // 
            // buttonPrint
            // 
            this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPrint.Font = new System.Drawing.Font("MS UI Gothic", 8F);
            this.buttonPrint.Location = new System.Drawing.Point(254, 3);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(43, 20);
            this.buttonPrint.TabIndex = 6;
            this.buttonPrint.Text = "印刷";
            this.buttonPrint.UseVisualStyleBackColor = true;
            // 
            // comboBoxLayout
            // 
            this.comboBoxLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxLayout.FormattingEnabled = true;
            this.comboBoxLayout.Location = new System.Drawing.Point(71, 1);
            this.comboBoxLayout.Name = "comboBoxLayout";
            this.comboBoxLayout.Size = new System.Drawing.Size(168, 20);
            this.comboBoxLayout.TabIndex = 3;
            // 
            // labelInfo
            // 
            this.labelInfo.BackColor = System.Drawing.Color.Salmon;
            this.labelInfo.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelInfo.ForeColor = System.Drawing.Color.Maroon;
            this.labelInfo.Location = new System.Drawing.Point(3, 1);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(62, 21);
            this.labelInfo.TabIndex = 11;
            this.labelInfo.Text = "宛先情報";
            this.labelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MappingLayoutPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MistyRose;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.pictureBoxLayout);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.comboBoxLayout);
            this.Name = "MappingLayoutPanel";
            this.Size = new System.Drawing.Size(300, 420);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLayout)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

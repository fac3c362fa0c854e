/*
 * Runs an address-layout editor for postcards. It holds a list of saved layouts, a paper preview
 * (newPaperLayer1), two groups of color-coded field labels for receiver and sender, and a panel
 * that shows the models of the selected items. Picking a layout in the list loads its message
 * items onto the paper. Clicking a label or a paper rectangle turns every matching label and
 * rectangle pink and hands their models to attachLayoutItemPanel1; double-clicking a label toggles
 * Enable on the matching items. newPaperLayer1.msgItems, keyed by item name, is the shared state
 * that highlighting, tooltips and saving all read. Keys are matched by substring, and each postal
 * group uses one ':'-joined key string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using PostCardGaldelin.DataClient.Model;
using PostCardGaldelin.DataClient.DAO;
using PostCardGaldelin.Global;

namespace PostCardGaldelin.Ui.Controls
{
    public partial class NewReseiverLayoutUserControl : UserControl
    {
        /// <summary>
        /// One tooltip is shared by every field label; MouseEnter shows it for the hovered label
        /// and MouseLeave hides it again.
        /// </summary>
        ToolTip itemTip;

        public NewReseiverLayoutUserControl()
        {
            // Must run first, because every label passed to settingLabel below is created inside
            // InitializeComponent.
            InitializeComponent();

            itemTip = new ToolTip();

            // The postal label gets the seven joined postal keys, not one key, so that one label
            // stands for all the PRE and POST rectangles of the receiver.
            settingLabel(labelReseiverPostal, buildReseiverPostalKey());
            settingLabel(labelReseiverAddress1, GlobalSettings.RESEIVER_ADDRESS1.Key);
            settingLabel(labelReseiverAddress2, GlobalSettings.RESEIVER_ADDRESS2.Key);
            settingLabel(labelReseiverAddress3, GlobalSettings.RESEIVER_ADDRESS3.Key);
            settingLabel(labelReseiverName1, GlobalSettings.RESEIVER_NAME1.Key);
            settingLabel(labelReseiverName2, GlobalSettings.RESEIVER_NAME2.Key);
            settingLabel(labelReseiverName3, GlobalSettings.RESEIVER_NAME3.Key);
            settingLabel(labelReseiverName4, GlobalSettings.RESEIVER_NAME4.Key);
            settingLabel(labelReseiverSuffix1, GlobalSettings.RESEIVER_SUFFIX1.Key);
            settingLabel(labelReseiverSuffix2, GlobalSettings.RESEIVER_SUFFIX2.Key);
            settingLabel(labelReseiverSuffix3, GlobalSettings.RESEIVER_SUFFIX3.Key);
            settingLabel(labelReseiverSuffix4, GlobalSettings.RESEIVER_SUFFIX4.Key);

            settingLabel(labelSenderPostal, buildSenderPostalKey());
            settingLabel(labelSenderAddress1, GlobalSettings.SENDER_ADDRESS1.Key);
            settingLabel(labelSenderAddress2, GlobalSettings.SENDER_ADDRESS2.Key);
            settingLabel(labelSenderAddress3, GlobalSettings.SENDER_ADDRESS3.Key);
            settingLabel(labelSenderName1, GlobalSettings.SENDER_NAME1.Key);
            settingLabel(labelSenderName2, GlobalSettings.SENDER_NAME2.Key);
            settingLabel(labelSenderName3, GlobalSettings.SENDER_NAME3.Key);
            settingLabel(labelSenderName4, GlobalSettings.SENDER_NAME4.Key);
            settingLabel(labelSenderTel, GlobalSettings.SENDER_TEL.Key);

            // The list query and all remaining event wiring are left to the Load event.
            Load += new EventHandler(load);
        }

        /// <summary>
        /// Fills the layout list, then wires the list selection, the attach panel, the Update
        /// button and the paper's rectangle selection.
        /// </summary>
        private void load(object sender, EventArgs ev)
        {
            postCardListView1.SearchPostCardAll();

            postCardListView1.OnListItemSelectedEvent += new ListViewItemSelectionChangedEventHandler
            (
                (object listView, ListViewItemSelectionChangedEventArgs e) =>
                {
                    // The sender of this event is the list view itself; its items and
                    // LargeImageList are read by e.ItemIndex.
                    var l = listView as ListView;

                    // Skips deselection events and items that are null, have empty text or are no
                    // longer in a list, so only a real selection loads a layout.
                    if (e.Item == null || e.Item.Text.Equals("") || e.Item.ListView == null || !e.IsSelected)
                        return;

                    var image = l.LargeImageList.Images[e.ItemIndex];

                    var labelName = l.Items[e.ItemIndex].Text;
                    // The layout is looked up by the item's display text, so it depends on layout
                    // names being distinct within the list.
                    var layoutModel = postCardListView1.getLayoutModelByName(labelName);

                    textBoxId.Text = layoutModel.Id;
                    textBoxLayoutName.Text = layoutModel.layoutName;

                    // メッセージ要素一括請求
                    newPaperLayer1.clearMsgItemsAbsolutory();
                    // Items whose name contains "RESEIVER" get the receiver color and all others
                    // get the sender color, the same rule the highlight code uses to restore base
                    // colors.
                    foreach (MsgItemContentModel msgModel in layoutModel.MsgItemList)
                        newPaperLayer1.addMsgItem(msgModel.Name, msgModel, msgModel.Name.IndexOf("RESEIVER") >= 0 ? GlobalSettings.RESEIVER_RECTABGLE_COLOR : GlobalSettings.SENDER_RECTABGLE_COLOR);

                    // Resets the highlight against the key "EMP": a rectangle stays pink only if
                    // its key occurs inside "EMP", and a label only if its tag contains it.
                    onSelectedLayoutItemChanged("EMP");

                    // Redraws the paper after items and colors were replaced.
                    newPaperLayer1.forceRefreshLayoutMethod();
                }
            );

            // A property edit in the attach panel changes a model the paper already holds, so only
            // a redraw is needed.
            attachLayoutItemPanel1.OnPropertyChangedEvent += new EventHandler((object obj, EventArgs e) => { newPaperLayer1.forceRefreshLayoutMethod(); });

            buttonUpdate.Click += new EventHandler(buttonUpdate_Click);

            newPaperLayer1.OnSelectedItemChangedEvent += new MouseEventHandler(
                (object selectedRectangle, MouseEventArgs selectedItemChangedEvent) =>
                {
                    // The sender is cast to MsgRectangle and its model to MsgItemContentModel; any
                    // other sender type would fail here.
                    var model = (selectedRectangle as MsgRectangle).model as MsgItemContentModel;

                    // Any receiver or sender PRE or POST rectangle selects its whole postal key
                    // string, which equals the postal label's tag. Clicking one postal digit
                    // therefore highlights the postal label and all seven rectangles; other
                    // rectangles use their own name.
                    string labelKey = model.Name.IndexOf("RESEIVER_PRE") >= 0 || model.Name.IndexOf("RESEIVER_POST") >= 0 ? buildReseiverPostalKey() :
                            model.Name.IndexOf("SENDER_PRE") >= 0 || model.Name.IndexOf("SENDER_POST") >= 0 ? buildSenderPostalKey() :
                            model.Name;

                    onSelectedLayoutItemChanged(labelKey);
                }
            );


        }

        /// <summary>
        /// Stores the key string in the label's Tag and attaches click, double-click and hover
        /// handlers; every other handler reads the label's keys back from Tag.
        /// </summary>
        private void settingLabel(Label label, string labelKey)
        {
            label.Tag = labelKey;
            label.Click += new EventHandler(onLabelClicked);
            label.DoubleClick += new EventHandler(onLabelDoubleClicked);

            label.MouseEnter += new EventHandler((object sender, EventArgs e) =>
            {
                Label l = sender as Label;
                if (l.Tag == null)
                    return;

                string tag = l.Tag.ToString();
                // A postal tag splits back into its seven keys; a single-key tag gives a
                // one-element array.
                string[] keyArry = tag.Split(':');

                StringBuilder label_message = new StringBuilder("");
                foreach (string key in keyArry)
                {
                    // Keys with no rectangle on the paper are skipped, so items that were removed
                    // or never loaded add nothing to the tooltip.
                    if (!newPaperLayer1.msgItems.ContainsKey(key))
                        continue;

                    MsgItemContentModel itemModel = newPaperLayer1.msgItems[key].model as MsgItemContentModel;
                    // Each matching item adds two lines, its name without the RESEIVER_ or SENDER_
                    // prefix and its x and y position, each indented by two spaces.
                    label_message.Append("  ").AppendLine(itemModel.Name.Replace("RESEIVER_", "").Replace("SENDER_", ""))
                            .Append("  x:").Append(itemModel.x).Append(" , y:").AppendLine(itemModel.y.ToString())
                            ;
                }

                // When no key of the label is on the paper, no tooltip is shown at all.
                if (string.IsNullOrEmpty(label_message.ToString()))
                    return;

                // Placed near the label's top-right corner, 5 pixels in from the right edge and 5
                // down.
                this.itemTip.Show(label_message.ToString(), l, l.Width - 5, 5);
                this.itemTip.Active = true;
            });

            // Hides the tooltip for the label the pointer leaves.
            label.MouseLeave += new EventHandler((object sender, EventArgs e) =>
            {
                Label l = sender as Label;
                itemTip.Hide(l);
            });
        }

        /// <summary>レイアウト項目が選択されなときのイベント（トレイクリック、選択解除）</summary>
        private void onLabelClicked(object sender, EventArgs ev)
        {
            // Reads the key string from the label's Tag and runs the shared highlight and
            // attach-panel update with it, then redraws the paper.
            onSelectedLayoutItemChanged((sender as Label).Tag.ToString());
            newPaperLayer1.forceRefreshLayoutMethod();
        }

        /// <summary>レイアウト項目の追加と削除</summary>
        private void onLabelDoubleClicked(object sender, EventArgs ev)
        {
            #region 項目表示切り替え

            // The Tag can hold one key or the seven joined postal keys.
            string keys = (sender as Label).Tag.ToString();

            List<MsgItemContentModel> msgs = new List<MsgItemContentModel>();
            foreach (MsgRectangle rect in newPaperLayer1.msgItems.Values)
            {
                // Matches each rectangle whose name occurs inside the key string. An Enable of
                // "FALSE" becomes "TRUE", and any other value, "TRUE" included, becomes "FALSE".
                if (keys.IndexOf((rect.model as MsgItemContentModel).Name) >= 0)
                    (rect.model as MsgItemContentModel).Enable = (rect.model as MsgItemContentModel).Enable.Equals(false.ToString().ToUpper())
                            ? true.ToString().ToUpper() : false.ToString().ToUpper();
            }
            #endregion

            // Selects the same keys afterwards, so the attach panel shows the models whose Enable
            // was just toggled.
            onSelectedLayoutItemChanged(keys);
            newPaperLayer1.forceRefreshLayoutMethod();
        }


        /// <summary>レイアウト項目が選択されなときのイベント（トレイクリック、選択解除）</summary>
        private void onSelectedLayoutItemChanged(string keys)
        {
            #region キーに対して、要素のアイテムの色づけ
            // The three steps all read the same key string but match it in different ways: labels
            // by tag containment, rectangles and models by containment in keys.
            setLabelBackColor(keys);
            setPaperLayoutItemBackColor(keys);
            setModelToSelectionLabel(keys);
            #endregion
        }

        /// <summary>
        /// Colors the labels of both groups pink when their Tag contains keys and resets all others
        /// to their group's color.
        /// </summary>
        private void setLabelBackColor(string keys)
        {
            foreach (Control label_item in flowLayoutPanel_Reseiver.Controls)
            {
                // Every control in the two flow panels was given a Tag by settingLabel; a control
                // added without one would fail on Tag.ToString().
                label_item.BackColor = label_item.Tag.ToString().IndexOf(keys) >= 0
                                ? System.Drawing.Color.Pink
                                : GlobalSettings.RESEIVER_RECTABGLE_COLOR;
            }

            foreach (Control label_item in flowLayoutPanel_Sender.Controls)
            {
                label_item.BackColor = label_item.Tag.ToString().IndexOf(keys) >= 0
                                ? System.Drawing.Color.Pink
                                : GlobalSettings.SENDER_RECTABGLE_COLOR;
            }
        }

        /// <summary>
        /// Turns each paper rectangle pink when its key occurs inside keys; all others return to
        /// the receiver or sender color, picked by whether the key contains "RESEIVER".
        /// </summary>
        private void setPaperLayoutItemBackColor(string keys)
        {
            foreach (KeyValuePair<string, MsgRectangle> rect in newPaperLayer1.msgItems)
            {
                // The brush color is changed in place, so the new color shows only after the paper
                // redraws, which the callers trigger.
                rect.Value.SolidBrush_.Color = keys.IndexOf(rect.Key) >= 0
                                ? System.Drawing.Color.Pink
                                : rect.Key.IndexOf("RESEIVER") >= 0 ? GlobalSettings.RESEIVER_RECTABGLE_COLOR : GlobalSettings.SENDER_RECTABGLE_COLOR;
            }
        }

        /// <summary>選択された文字列に対して、要素のアイテム情報を付加する</summary>
        /// <param name="keys">  selectedKeyString : [RESEIVER_PRE1] ｜ [RESEIVER_POST:1:2] ｜ [RESEIVER_NAME1] **key:value </param>
        private void setModelToSelectionLabel(string keys)
        {
            // Fills the attach panel with the models whose Name occurs inside keys. For a postal
            // key string that is up to seven models, and for "EMP" only names found inside "EMP".
            attachLayoutItemPanel1.Models = new List<MsgItemContentModel>();

            foreach (MsgRectangle rect in newPaperLayer1.msgItems.Values)
            {
                if (keys.IndexOf((rect.model as MsgItemContentModel).Name) >= 0)
                    attachLayoutItemPanel1.Models.Add(rect.model as MsgItemContentModel);
            }

            // Assigning the property to itself runs the Models setter again, now with the filled
            // list; the first assignment above ran with an empty list.
            attachLayoutItemPanel1.Models = attachLayoutItemPanel1.Models;
        }

        /// <summary>
        /// Handles a check box whose Tag is a dictionary of models: it resets the box to a model's
        /// Enable value and loads all the dictionary's models into the attach panel.
        /// </summary>
        private void checkBoxItem_checkedChanged(object sender, EventArgs ev)
        {
            var checkBox = sender as CheckBox;
            MsgItemContentModel model = null;
            // After the loop, model is the last value enumerated; if the dictionary is empty it
            // stays null and bool.Parse below throws.
            foreach (var value in (checkBox.Tag as Dictionary<string, MsgItemContentModel>))
                model = value.Value;

            // The handler is detached while Checked is set, so that setting it does not run this
            // method again.
            checkBox.CheckedChanged -= new EventHandler(checkBoxItem_checkedChanged);
            // bool.Parse accepts "TRUE" and "FALSE" in any case, which matches the upper-cased
            // Enable strings written elsewhere in this class.
            checkBox.Checked = bool.Parse(model.Enable);
            checkBox.CheckedChanged += new EventHandler(checkBoxItem_checkedChanged);

            // The current list is cleared and refilled in place, and then reassigned so the setter
            // sees the new contents.
            attachLayoutItemPanel1.Models.Clear();
            foreach (MsgItemContentModel model_ in (checkBox.Tag as Dictionary<string, MsgItemContentModel>).Values)
                attachLayoutItemPanel1.Models.Add(model_);

            attachLayoutItemPanel1.Models = attachLayoutItemPanel1.Models;

        }

        #region buildingPostCard and eventHandler and DB control

        /// <summary>
        /// Sets up a row for the receiver postal group: it gives the row the postal key as its
        /// name, adds seven vertical models of size "12" keyed by name, and wires the row's check
        /// box to put them on the paper or take them off.
        /// </summary>
        private Ui.RowPanel.LayoutLineItemRow createLayoutLineRow_ReseiverPostal(Ui.RowPanel.LayoutLineItemRow row)
        {
            row.Name = GlobalSettings.RESEIVER_POSTAL.Key;
            row.FontSizeItems = GlobalSettings.SizeItems;
            row.Margin = new Padding(1);

            // Models are added in the order PRE1 to PRE3, then POST1 to POST4; MsgModel.Add would
            // reject a duplicate name if it is a Dictionary.
            MsgItemContentModel itemModel = new MsgItemContentModel();
            itemModel.Name = GlobalSettings.RESEIVER_PRE1.Key;
            itemModel.message = GlobalSettings.RESEIVER_PRE1.Value;
            itemModel.isMsgDirectVertical = true;
            itemModel.size = "12";
            row.MsgModel.Add(itemModel.Name, itemModel);

            itemModel = new MsgItemContentModel();
            itemModel.Name = GlobalSettings.RESEIVER_PRE2.Key;
            itemModel.message = GlobalSettings.RESEIVER_PRE2.Value;
            itemModel.isMsgDirectVertical = true;
            itemModel.size = "12";
            row.MsgModel.Add(itemModel.Name, itemModel);

            itemModel = new MsgItemContentModel();
            itemModel.Name = GlobalSettings.RESEIVER_PRE3.Key;
            itemModel.message = GlobalSettings.RESEIVER_PRE3.Value;
            itemModel.isMsgDirectVertical = true;
            itemModel.size = "12";
            row.MsgModel.Add(itemModel.Name, itemModel);

            itemModel = new MsgItemContentModel();
            itemModel.Name = GlobalSettings.RESEIVER_POST1.Key;
            itemModel.message = GlobalSettings.RESEIVER_POST1.Value;
            itemModel.isMsgDirectVertical = true;
            itemModel.size = "12";
            row.MsgModel.Add(itemModel.Name, itemModel);

            itemModel = new MsgItemContentModel();
            itemModel.Name = GlobalSettings.RESEIVER_POST2.Key;
            itemModel.message = GlobalSettings.RESEIVER_POST2.Value;
            itemModel.isMsgDirectVertical = true;
            itemModel.size = "12";
            row.MsgModel.Add(itemModel.Name, itemModel);

            itemModel = new MsgItemContentModel();
            itemModel.Name = GlobalSettings.RESEIVER_POST3.Key;
            itemModel.message = GlobalSettings.RESEIVER_POST3.Value;
            itemModel.isMsgDirectVertical = true;
            itemModel.size = "12";
            row.MsgModel.Add(itemModel.Name, itemModel);

            itemModel = new MsgItemContentModel();
            itemModel.Name = GlobalSettings.RESEIVER_POST4.Key;
            itemModel.message = GlobalSettings.RESEIVER_POST4.Value;
            itemModel.isMsgDirectVertical = true;
            itemModel.size = "12";
            row.MsgModel.Add(itemModel.Name, itemModel);

            row.CheckBoxTitleText = GlobalSettings.RESEIVER_POSTAL.Value;

            row.BackColor = GlobalSettings.RESEIVER_RECTABGLE_COLOR;

            #region InitializeEventHandler

            // Checking the title puts each of the row's models on the paper, and unchecking
            // removes each of them by name.
            row.OnTitleCheckChangedEvent += new EventHandler((Object sender, EventArgs ev) =>
            {
                Ui.RowPanel.LayoutLineItemRow row_ = sender as Ui.RowPanel.LayoutLineItemRow;
                foreach (MsgItemContentModel model in row_.MsgModel.Values)
                    if (row_.IsChecked)
                    {
                        // Clamps the position into the paper. If Width were 391, x = 400 would
                        // become 381 and x = -5 would become 0.
                        model.x = Math.Min(Math.Max(model.x, 0), newPaperLayer1.Width - 10);
                        model.y = Math.Min(Math.Max(model.y, 0), newPaperLayer1.Height - 10);
                        model.isMsgDirectVertical = true;
                        newPaperLayer1.addMsgItem(model.Name, model, GlobalSettings.RESEIVER_RECTABGLE_COLOR);
                    }
                    else
                        newPaperLayer1.removeMsgItem(model.Name);
            });

            row.OnPropertyEditEnd += new EventHandler((Object sender, EventArgs ev) =>
            {
                newPaperLayer1.forceRefreshLayoutMethod();
            });

            #endregion

            // Self-assignment runs the MsgModel setter again once all seven models and the
            // handlers are in place.
            row.MsgModel = row.MsgModel;

            return row;
        }

        /// <summary>
        /// Does the same for the sender postal group, with sender keys and the sender color; only
        /// its first model is given a width and height here.
        /// </summary>
        private Ui.RowPanel.LayoutLineItemRow createLayoutLineRow_SenderPostal(Ui.RowPanel.LayoutLineItemRow row)
        {
            row.Name = GlobalSettings.SENDER_POSTAL.Key;
            row.FontSizeItems = GlobalSettings.SizeItems;
            row.Margin = new Padding(1);

            MsgItemContentModel itemModel = new MsgItemContentModel();
            itemModel.Name = GlobalSettings.SENDER_PRE1.Key;
            itemModel.message = GlobalSettings.SENDER_PRE1.Value;
            itemModel.isMsgDirectVertical = true;
            itemModel.size = "12";
            itemModel.width = 15;
            itemModel.height = 20;
            row.MsgModel.Add(itemModel.Name, itemModel);

            itemModel = new MsgItemContentModel();
            itemModel.Name = GlobalSettings.SENDER_PRE2.Key;
            itemModel.message = GlobalSettings.SENDER_PRE2.Value;
            itemModel.isMsgDirectVertical = true;
            itemModel.size = "12";
            row.MsgModel.Add(itemModel.Name, itemModel);

            itemModel = new MsgItemContentModel();
            itemModel.Name = GlobalSettings.SENDER_PRE3.Key;
            itemModel.message = GlobalSettings.SENDER_PRE3.Value;
            itemModel.isMsgDirectVertical = true;
            itemModel.size = "12";
            row.MsgModel.Add(itemModel.Name, itemModel);

            itemModel = new MsgItemContentModel();
            itemModel.Name = GlobalSettings.SENDER_POST1.Key;
            itemModel.message = GlobalSettings.SENDER_POST1.Value;
            itemModel.isMsgDirectVertical = true;
            itemModel.size = "12";
            row.MsgModel.Add(itemModel.Name, itemModel);

            itemModel = new MsgItemContentModel();
            itemModel.Name = GlobalSettings.SENDER_POST2.Key;
            itemModel.message = GlobalSettings.SENDER_POST2.Value;
            itemModel.isMsgDirectVertical = true;
            itemModel.size = "12";
            row.MsgModel.Add(itemModel.Name, itemModel);

            itemModel = new MsgItemContentModel();
            itemModel.Name = GlobalSettings.SENDER_POST3.Key;
            itemModel.message = GlobalSettings.SENDER_POST3.Value;
            itemModel.isMsgDirectVertical = true;
            itemModel.size = "12";
            row.MsgModel.Add(itemModel.Name, itemModel);

            itemModel = new MsgItemContentModel();
            itemModel.Name = GlobalSettings.SENDER_POST4.Key;
            itemModel.message = GlobalSettings.SENDER_POST4.Value;
            itemModel.isMsgDirectVertical = true;
            itemModel.size = "12";
            row.MsgModel.Add(itemModel.Name, itemModel);

            row.CheckBoxTitleText = GlobalSettings.SENDER_POSTAL.Value;

            row.BackColor = GlobalSettings.SENDER_RECTABGLE_COLOR;

            // Same add-or-remove behavior as the receiver row, but new items on the paper get the
            // sender color.
            row.OnTitleCheckChangedEvent += new EventHandler((Object sender, EventArgs ev) =>
            {
                Ui.RowPanel.LayoutLineItemRow row_ = sender as Ui.RowPanel.LayoutLineItemRow;
                foreach (MsgItemContentModel model in row_.MsgModel.Values)
                    if (row_.IsChecked)
                    {
                        model.x = Math.Min(Math.Max(model.x, 0), newPaperLayer1.Width - 10);
                        model.y = Math.Min(Math.Max(model.y, 0), newPaperLayer1.Height - 10);
                        model.isMsgDirectVertical = true;
                        newPaperLayer1.addMsgItem(model.Name, model, GlobalSettings.SENDER_RECTABGLE_COLOR);
                    }
                    else
                        newPaperLayer1.removeMsgItem(model.Name);
            });

            row.OnPropertyEditEnd += new EventHandler((Object sender, EventArgs ev) =>
            {
                newPaperLayer1.forceRefreshLayoutMethod();
            });


            return row;
        }

        /// <summary>
        /// Puts the seven receiver postal items directly on the paper at fixed positions, each 15
        /// wide and 20 high at y = 55.
        /// </summary>
        private void addPostItems_Reseiver()
        {
            MsgItemContentModel itemModel = new MsgItemContentModel();
            itemModel.message = itemModel.Name = GlobalSettings.RESEIVER_PRE1.Key;
            // The x values step by 28: 173, 201, 229 for PRE, and 260, 288, 316, 344 for POST. The
            // jump from 229 to 260 is 31, which leaves a wider gap between the two parts.
            itemModel.x = 173;
            itemModel.y = 55;
            itemModel.width = 15;
            itemModel.height = 20;
            itemModel.message = GlobalSettings.RESEIVER_PRE1.Value;
            newPaperLayer1.addMsgItem(itemModel.Name, itemModel, GlobalSettings.RESEIVER_RECTABGLE_COLOR);

            itemModel = new MsgItemContentModel();
            itemModel.message = itemModel.Name = GlobalSettings.RESEIVER_PRE2.Key;
            itemModel.x = 201;
            itemModel.y = 55;
            itemModel.width = 15;
            itemModel.height = 20;
            itemModel.message = GlobalSettings.RESEIVER_PRE2.Value;
            newPaperLayer1.addMsgItem(itemModel.Name, itemModel, GlobalSettings.RESEIVER_RECTABGLE_COLOR);

            itemModel = new MsgItemContentModel();
            itemModel.message = itemModel.Name = GlobalSettings.RESEIVER_PRE3.Key;
            itemModel.x = 229;
            itemModel.y = 55;
            itemModel.width = 15;
            itemModel.height = 20;
            itemModel.message = GlobalSettings.RESEIVER_PRE3.Value;
            newPaperLayer1.addMsgItem(itemModel.Name, itemModel, GlobalSettings.RESEIVER_RECTABGLE_COLOR);

            itemModel = new MsgItemContentModel();
            itemModel.message = itemModel.Name = GlobalSettings.RESEIVER_POST1.Key;
            itemModel.x = 260;
            itemModel.y = 55;
            itemModel.width = 15;
            itemModel.height = 20;
            itemModel.message = GlobalSettings.RESEIVER_POST1.Value;
            newPaperLayer1.addMsgItem(itemModel.Name, itemModel, GlobalSettings.RESEIVER_RECTABGLE_COLOR);

            itemModel = new MsgItemContentModel();
            itemModel.message = itemModel.Name = GlobalSettings.RESEIVER_POST2.Key;
            itemModel.x = 288;
            itemModel.y = 55;
            itemModel.width = 15;
            itemModel.height = 20;
            itemModel.message = GlobalSettings.RESEIVER_POST2.Value;
            newPaperLayer1.addMsgItem(itemModel.Name, itemModel, GlobalSettings.RESEIVER_RECTABGLE_COLOR);

            itemModel = new MsgItemContentModel();
            itemModel.message = itemModel.Name = GlobalSettings.RESEIVER_POST3.Key;
            itemModel.x = 316;
            itemModel.y = 55;
            itemModel.width = 15;
            itemModel.height = 20;
            itemModel.message = GlobalSettings.RESEIVER_POST3.Value;
            newPaperLayer1.addMsgItem(itemModel.Name, itemModel, GlobalSettings.RESEIVER_RECTABGLE_COLOR);

            itemModel = new MsgItemContentModel();
            itemModel.message = itemModel.Name = GlobalSettings.RESEIVER_POST4.Key;
            itemModel.x = 344;
            itemModel.y = 55;
            itemModel.width = 15;
            itemModel.height = 20;
            itemModel.message = GlobalSettings.RESEIVER_POST4.Value;
            newPaperLayer1.addMsgItem(itemModel.Name, itemModel, GlobalSettings.RESEIVER_RECTABGLE_COLOR);
        }

        /// <summary>
        /// Removes the same seven receiver postal keys that addPostItems_Reseiver adds.
        /// </summary>
        private void removePostItems_Reseiver()
        {
            newPaperLayer1.removeMsgItem(GlobalSettings.RESEIVER_PRE1.Key);
            newPaperLayer1.removeMsgItem(GlobalSettings.RESEIVER_PRE2.Key);
            newPaperLayer1.removeMsgItem(GlobalSettings.RESEIVER_PRE3.Key);
            newPaperLayer1.removeMsgItem(GlobalSettings.RESEIVER_POST1.Key);
            newPaperLayer1.removeMsgItem(GlobalSettings.RESEIVER_POST2.Key);
            newPaperLayer1.removeMsgItem(GlobalSettings.RESEIVER_POST3.Key);
            newPaperLayer1.removeMsgItem(GlobalSettings.RESEIVER_POST4.Key);
        }

        /// <summary>
        /// Validates, asks for confirmation, saves, then reloads the layout list; the list is
        /// reloaded whether updateDb returned true or false.
        /// </summary>
        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            if (!checkUpdate())
                return;

            // Answering No stops here without any change to the database.
            if (MessageBox.Show(this, "選択された宛名レイアウトを更新します。よろしいですか？", "", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            updateDb();
            postCardListView1.SearchPostCardAll();
        }

        /// <summary>
        /// The ID is checked before the name, so only the first missing field is reported; the ID
        /// box is read-only and is filled only by selecting a layout.
        /// </summary>
        private bool checkUpdate()
        {
            if (string.IsNullOrEmpty(textBoxId.Text))
            {
                MessageBox.Show("レイアウトを選択してください。");
                return false;
            }
            else if (string.IsNullOrEmpty(textBoxLayoutName.Text))
            {
                MessageBox.Show("レイアウト名を入力してください。");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the paper's current items as a receiver layout with the shown ID and name, inside
        /// one transaction; it returns true after commit and false after rollback.
        /// </summary>
        private bool updateDb()
        {
            using (DaoFactory factory = new DaoFactory())
            {
                factory.beginTransaction();

                try
                {
                    // The DAO is fetched through the factory and cast; a wrong type would throw
                    // inside the try and lead to rollback.
                    IllustLayoutDao dao = (IllustLayoutDao)factory.getDao<LayoutIllustContentModel>(GlobalSettings.illLayoutDao_);
                    dao.inModel = new IllustLayoutContentModel();
                    dao.inModel.Id = textBoxId.Text;
                    dao.inModel.layoutName = textBoxLayoutName.Text;
                    // These fields get fixed values on every update; only Id, layoutName and the
                    // item list come from the screen.
                    dao.inModel.year = "0000";
                    dao.inModel.Enable = true.ToString().ToUpper();
                    dao.inModel.layoutType = IllustLayoutContentModel.LAYOUT_TYPE_RESEIVER;
                    dao.inModel.layoutVector = "V";

                    // Every rectangle now on the paper is saved, including items whose Enable was
                    // toggled to "FALSE", since toggling does not remove them from msgItems.
                    foreach (MsgRectangle rect in newPaperLayer1.msgItems.Values)
                        dao.inModel.MsgItemList.Add(rect.model as MsgItemContentModel);

                    dao.updateLayoutSimple(null);

                    factory.commitTransaction();

                    return true;
                }
                catch (Exception e)
                {
                    // Any exception from the DAO setup, update or commit rolls back the whole
                    // transaction, and the full exception text is shown.
                    factory.rollbackTransaction();

                    MessageBox.Show(e.ToString());

                    return false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Joins the seven receiver postal keys with ':' in the order PRE1 to PRE3, then POST1 to
        /// POST4. The result serves as the postal label's Tag, as the selection key for any postal
        /// rectangle, and is split back on ':' for the tooltip.
        /// </summary>
        private string buildReseiverPostalKey()
        {
            return GlobalSettings.RESEIVER_PRE1.Key + ":" + GlobalSettings.RESEIVER_PRE2.Key + ":" + GlobalSettings.RESEIVER_PRE3.Key + ":"
                    + GlobalSettings.RESEIVER_POST1.Key + ":" + GlobalSettings.RESEIVER_POST2.Key + ":" + GlobalSettings.RESEIVER_POST3.Key + ":" + GlobalSettings.RESEIVER_POST4.Key
                    ;
        }

        /// <summary>
        /// Builds the same seven-key string for the sender postal group, used the same ways.
        /// </summary>
        private string buildSenderPostalKey()
        {
            return GlobalSettings.SENDER_PRE1.Key + ":" + GlobalSettings.SENDER_PRE2.Key + ":" + GlobalSettings.SENDER_PRE3.Key + ":"
                    + GlobalSettings.SENDER_POST1.Key + ":" + GlobalSettings.SENDER_POST2.Key + ":" + GlobalSettings.SENDER_POST3.Key + ":" + GlobalSettings.SENDER_POST4.Key
                    ;
        }
    }
}

/*
 * Lets the user place up to six illustrations and six messages on a paper preview and print them.
 * Each row's title checkbox adds its model to the paper control, or removes it, under the model's
 * Name as key. The paper control's illustItems and msgItems collections are the shared state that
 * printing and the database save both read. Printing draws every enabled item at its stored
 * coordinates onto one page. updateDb writes the same collections, with the chosen orientation, as
 * one layout record inside a transaction.
 */
using PostCardGaldelin.DataClient.DAO;
using PostCardGaldelin.DataClient.Model;
using PostCardGaldelin.Global;
using PostCardGaldelin.Ui.RowPanel;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;


namespace PostCardGaldelin.Ui.Controls
{
    public partial class NewIllustLayoutUserControl : UserControl
    {
        public NewIllustLayoutUserControl()
        {
            InitializeComponent();

            // EventHandler
            this.Load += new EventHandler(this.load);

        }

        /// <summary>
        /// The paper control stays hidden while the designer's sample rows are replaced and the
        /// orientation is applied, and is shown again at the end.
        /// </summary>
        private void load(object sender, EventArgs ev)
        {
            newPaperLayer1.Visible = false;
            // Clearing first removes the single placeholder row from the designer, so only the six
            // rows built here remain.
            flowLayoutPanelIllust.Controls.Clear();
            flowLayoutPanelIllust.Controls.AddRange(new Control[]
            {
                    createIllustRow("イラスト１", "ILLUST1"),
                    createIllustRow("イラスト２", "ILLUST2"),
                    createIllustRow("イラスト３", "ILLUST3"),
                    createIllustRow("イラスト４", "ILLUST4"),
                    createIllustRow("イラスト５", "ILLUST5"),
                    createIllustRow("イラスト６", "ILLUST6")
            });

            flowLayoutPanelMsg.Controls.Clear();
            flowLayoutPanelMsg.Controls.AddRange(new Control[]
            {
                    createMsgRow("メッセージ１", "MESSAGE1"),
                    createMsgRow("メッセージ２", "MESSAGE2"),
                    createMsgRow("メッセージ３", "MESSAGE3"),
                    createMsgRow("メッセージ４", "MESSAGE4"),
                    createMsgRow("メッセージ５", "MESSAGE5"),
                    createMsgRow("メッセージ６", "MESSAGE6")
            });
            // The handler is attached before Checked is set; the designer leaves the box
            // unchecked, so setting true raises CheckedChanged and runs setPaperVector to size the
            // paper for portrait on load.
            checkBoxLayoutVertical.CheckedChanged += new EventHandler(this.checkBoxVertical_CheckedChanged);
            checkBoxLayoutVertical.Checked = true;
            newPaperLayer1.Visible = true;
        }

        
        /// <summary>
        /// Builds one illustration row whose title checkbox places or removes its model on the
        /// paper. Because the model's Name is the key on the paper control, each row needs a
        /// distinct name.
        /// </summary>
        private LayoutIllustItemRow createIllustRow(String title, String name)
        {
            LayoutIllustItemRow lg = new LayoutIllustItemRow();
            lg.IllustSizeItems = GlobalSettings.MultipleItems;
            lg.CheckBoxTitleText = title;
            lg.OnTitleCheckChangedEvent += (sender, ev) =>
            {
                LayoutIllustItemRow row = sender as LayoutIllustItemRow;
                if (row.CheckBoxTitleChecked)
                {
                    // Clamps the position into the paper, at least 10 px from the right and bottom
                    // edges. With a width of 394, x = -5 becomes 0 and x = 500 becomes 384.
                    row.IllustModel.x = Math.Min(Math.Max(row.IllustModel.x, 0), (newPaperLayer1.Width - 10));
                    row.IllustModel.y = Math.Min(Math.Max(row.IllustModel.y, 0), (newPaperLayer1.Height - 10));
                    newPaperLayer1.addIllustItem(row.IllustModel.Name, row.IllustModel);
                }
                else
                {
                    newPaperLayer1.removeIllustItem(row.IllustModel.Name);
                }
                // Repaints after both adding and removing, so the preview matches the checkbox.
                newPaperLayer1.forceRefreshLayoutMethod();
            };
            lg.OnPropertyEditEnd += (sender, ev) =>
            {
                  newPaperLayer1.forceRefreshLayoutMethod();
            };
            // The handlers read row.IllustModel, so the model is set here, before the row is
            // returned and can be checked.
            lg.IllustModel = new IllustItemContentModel();
            lg.IllustModel.Name = name;
            return lg;
        }

        /// <summary>
        /// Same as createIllustRow but for message rows, which are added to the paper with the
        /// MediumOrchid colour.
        /// </summary>
        private LayoutMsgItemRow createMsgRow(String title, String name)
        {
            LayoutMsgItemRow lg = new LayoutMsgItemRow();
            lg.CheckBoxTitleText = title;
            lg.OnTitleCheckChangedEvent += (sender, ev) =>
            {
                LayoutMsgItemRow row = sender as LayoutMsgItemRow;
                if (row.IsChecked)
                {
                    row.MsgModel.x = Math.Min(Math.Max(row.MsgModel.x, 0), (newPaperLayer1.Width - 10));
                    row.MsgModel.y = Math.Min(Math.Max(row.MsgModel.y, 0), (newPaperLayer1.Height - 10));
                    newPaperLayer1.addMsgItem(row.MsgModel.Name, row.MsgModel, Color.MediumOrchid);
                }
                else
                {
                    newPaperLayer1.removeMsgItem(row.MsgModel.Name);
                }
                newPaperLayer1.forceRefreshLayoutMethod();
            };
            lg.OnPropertyEditEnd += (sender, ev) =>
            {
                newPaperLayer1.forceRefreshLayoutMethod();
            };
            lg.MsgModel = new MsgItemContentModel();
            lg.MsgModel.Name = name;
            return lg;
        }

        private void buttonPrint_Click(Object sender, EventArgs ev)
        {
            // Stops before the dialog when nothing is placed.
            if (!checkUpdate()) return;
            PrintDialog pd = new PrintDialog();
            pd.Document = printDocument;
            // printDocument is one field shared by every click; removing the handler before adding
            // it keeps exactly one subscription, so a second click does not draw the page twice.
            pd.Document.PrintPage -= this.pd_PrevPage;
            pd.Document.PrintPage += this.pd_PrevPage;
            
            DialogResult res = pd.ShowDialog(this);
            // Printing happens only on OK or Yes; cancelling just disposes the dialog.
            if (res == DialogResult.OK || res == DialogResult.Yes)
                pd.Document.Print();
            pd.Dispose();
        }

        private void pd_PrevPage(Object sender, PrintPageEventArgs ev)
        {
            getAbsoluteLayout(ev.Graphics);
            // The whole layout always fits on one page.
            ev.HasMorePages = false;
        }

        /// <summary>
        /// 実寸プレビューで絶対座標を描画するためのメソッド
        /// </summary>
        /// <param name="grp"></param>
        private void getAbsoluteLayout(Graphics grp)
        {
            grp.CompositingQuality = CompositingQuality.HighQuality;
            grp.SmoothingMode = SmoothingMode.AntiAlias;
            SolidBrush bru = null;
            // Items whose Enable is the string "FALSE" are skipped. Illustrations with no image
            // are also skipped. The rest are drawn at their x and y as they stand, with no scaling
            // from preview pixels.
            foreach(IllustRectangle rec in newPaperLayer1.illustItems.Values)
            {
                IllustItemContentModel illM = rec.model as IllustItemContentModel;
                if(illM.Enable.Equals(false.ToString().ToUpper()))
                {
                    continue;
                }
                if (illM.illust != null) grp.DrawImage(illM.illust, illM.x, illM.y);
            }
            foreach (MsgRectangle rec in newPaperLayer1.msgItems.Values)
            {
                MsgItemContentModel msgM = rec.model as MsgItemContentModel;
                if (msgM.Enable.Equals(false.ToString().ToUpper()))
                {
                    continue;
                }
                // A new brush is made for each message in its own colour and disposed right after
                // drawing.
                bru = new SolidBrush(msgM.FontColor);
                // Vertical messages draw the messageMirror text instead of message, with the
                // model's own format.
                grp.DrawString(msgM.isMsgDirectVertical ? msgM.messageMirror : msgM.message,
                    msgM.font, bru, msgM.x, msgM.y, msgM.msgFormat);
                bru.Dispose();
            }
        }

        private bool checkUpdate()
        {
            // Fails only when both collections are empty; one illustration or one message is
            // enough.
            if (newPaperLayer1.illustItems.Count == 0
                && newPaperLayer1.msgItems.Count == 0)
            {
                MessageBox.Show("イラスト・メッセージが一つも設定されていません。出力をキャンセルします。");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves the current placement as an illustration layout. It returns true after commit; on
        /// any exception it rolls back, shows the exception text and returns false.
        /// </summary>
        private bool updateDb()
        {
            using (DaoFactory daoFactory = new DaoFactory())
            {
                daoFactory.beginTransaction();
                try
                {
                    IllustLayoutDao daoIllLayout = (IllustLayoutDao)daoFactory.getDao<LayoutIllustContentModel>(GlobalSettings.illLayoutDao_);

                    IllustLayoutContentModel lg = new IllustLayoutContentModel();
                    // Enable is stored as the text "TRUE", the same form the print code compares
                    // against.
                    lg.Enable = true.ToString().ToUpper();
                    lg.layoutType = IllustLayoutContentModel.LAYOUT_TYPE_ILLUST;
                    // The orientation follows the checkbox: "V" for portrait, otherwise horizontal.
                    lg.layoutVector = checkBoxLayoutVertical.Checked ? "V" : GlobalSettings.LAYOUT_VECTOR__HORIZONTAL;
                    // イテレート
                    foreach (IllustRectangle rec in newPaperLayer1.illustItems.Values)
                    {
                        // Items are added in the collection's enumeration order, not in row order.
                        lg.IllustItemList.Add(rec.model as IllustItemContentModel);
                    }
                    //イテレート
                    foreach (MsgRectangle rec in newPaperLayer1.msgItems.Values)
                    {
                        lg.MsgItemList.Add(rec.model as MsgItemContentModel);
                    }
                    daoIllLayout.inModel = lg;
                    daoIllLayout.updateLayoutSimple(null);
                    // Commit comes only after updateLayoutSimple returns without throwing.
                    daoFactory.commitTransaction();
                    return true;
                }
                catch (Exception exc)
                {
                    daoFactory.rollbackTransaction();
                    MessageBox.Show(exc.ToString());
                    return false;
                }
            }
        }
        private void checkBoxVertical_CheckedChanged(Object sender, EventArgs e)
        {
            setPaperVector();
        }

        private void setPaperVector()
        {
            // Checked selects the portrait paper size from GlobalSettings; unchecked selects the
            // horizontal size.
            newPaperLayer1.Size = checkBoxLayoutVertical.Checked ?
                new Size(GlobalSettings.PaperVertical.PAPER_WIDTH, GlobalSettings.PaperVertical.PAPER_HEIGHT) :
                new Size(GlobalSettings.PaperHorizonal.PAPER_WIDTH, GlobalSettings.PaperHorizonal.PAPER_HEIGHT);
            // Graphics are recreated after the resize and before the refresh, so the repaint uses
            // the new size.
            newPaperLayer1.forceCreateGraphics();
            newPaperLayer1.forceRefreshLayoutMethod();
        }
    }
}

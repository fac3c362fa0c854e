/*
 * Drives the real screens on a Form, with a fresh database per test, and exercises them as a user
 * would. Private fields and handlers are reached through field and call, which use reflection.
 * show docks a screen into the form and pumps pending messages. waitFor polls until the screen's
 * loaded rows appear. closingMessageBoxes keeps a UI timer running while an action may block in a
 * modal loop. Data is prepared and checked through TestDatabase and the DAOs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PostCardGaldelin.DataClient.DAO;
using PostCardGaldelin.DataClient.Model;
using PostCardGaldelin.Global;
using PostCardGaldelin.Ui.Controls;
using PostCardGaldelin.Ui.Frames;
using PostCardGaldelin.Ui.RowPanel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 画面を Form に載せて、利用者の操作と同じ処理を通すテスト（X の画面が要る）
    /// </summary>
    public class ScreenTests : IDisposable
    {
        private readonly TestDatabase database_ = new TestDatabase();
        /// <summary>
        /// The 1100 x 750 form gives docked screens a fixed size to lay out in.
        /// </summary>
        private readonly Form form_ = new Form { Size = new Size(1100, 750) };

        public void Dispose()
        {
            // The form and its screens are disposed before the database.
            form_.Dispose();
            database_.Dispose();
        }

        private static T field<T>(object owner, string name)
        {
            // Reads a private instance field by name. If the name does not exist, GetField returns
            // null and the call fails with NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static object call(object owner, string name, params object[] args)
        {
            // Invokes a private instance method by name. Any exception thrown inside reaches the
            // test wrapped in TargetInvocationException.
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        private T show<T>(T screen) where T : Control
        {
            screen.Dock = DockStyle.Fill;
            form_.Controls.Add(screen);
            form_.Show();
            // DoEvents handles the queued window messages from showing the form before the test
            // reads the screen.
            Application.DoEvents();
            return screen;
        }

        /// <summary>
        /// action の間に開いたメッセージボックス（モーダル）を閉じる
        /// </summary>
        private static void closingMessageBoxes(Action action)
        {
            using (var timer = new Timer { Interval = 100 })
            {
                // Tick is raised on the UI thread by whatever message loop is pumping, so it can
                // run while action waits in a modal loop. Each tick closes every open Form whose
                // Modal is true. Disposing the timer after action returns stops the ticks.
                timer.Tick += (sender, ev) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                timer.Start();
                action();
            }
        }

        private static PersonContentModel person(string whoIs, string name1)
        {
            // Builds a receiver with the given whoIs and name plus a fixed postal code
            // "123"-"4567" and address.
            return new PersonContentModel(PersonContentModel.PersonTypes.Reseiver) { whoIs = whoIs, name1 = name1, postalPre = "123", postalPost = "4567", address1 = "東京都" };
        }

        [Fact]
        public void personScreenListsPeopleFiltersAndEditsThroughThePanel()
        {
            string groupId = TestDatabase.insertGroup("友人");
            var me = person("ME", "差出");
            me.groupId = groupId;
            string meId = TestDatabase.insertPerson(me);
            var other = person("OTHER", "宛先");
            other.Sender.Id = meId;
            TestDatabase.insertPerson(other);

            var screen = show(new NewPersonUserControl());
            var rows = field<FlowLayoutPanel>(screen, "flowLayoutPanel1");
            // Three rows: the two stored persons plus the empty row used for adding.
            TestDatabase.waitFor(() => rows.Controls.Count == 3);
            var meRow = (InfoRowPanel2)rows.Controls[0];
            Assert.Equal("【私】 ID:1", meRow.Title);
            Assert.Contains("友人", meRow.Info);

            // 名前で絞り込む（追加用の空行は残る）
            field<TextBox>(field<SearchPanel>(screen, "searchPanel1"), "textBoxText3").Text = "宛";
            // The "宛" filter on the third box hides the ME row "差出". The OTHER row "宛先" and the
            // empty add row stay visible.
            Assert.Equal(new[] { false, true, true }, rows.Controls.Cast<Control>().Select(c => c.Visible));

            // リフレッシュは既存の行のモデルを読み直す
            using (DaoFactory factory = new DaoFactory())
            {
                PersonDao dao = factory.getDao<PersonContentModel>(GlobalSettings.personDao_) as PersonDao;
                var renamed = person("ME", "改名");
                renamed.Id = meId;
                renamed.groupId = groupId;
                renamed.address3 = "";
                dao.inModel = renamed;
                dao.updateSimple(null);
            }
            // The refresh handler is called directly after the database change. The same meRow
            // object must then show the new name, so existing rows reload their model instead of
            // being replaced.
            call(screen, "refreshRowPanelInfos", screen, EventArgs.Empty);
            Assert.Contains("改名", meRow.Info);

            // 編集パネルを開くと行のモデルが渡り、入力はコピーにマージされる
            var otherRow = (InfoRowPanel2)rows.Controls[1];
            call(otherRow, "buttonEdit_Click", otherRow, EventArgs.Empty);
            var editPanel = (PersonFloatRowPanel)otherRow.EditPanel;
            // The edit panel gets the row's own model object, not a copy.
            Assert.Same(otherRow.Model, editPanel.Model);
            Assert.True(editPanel.Visible);
            Assert.Equal(meId, field<ComboBox>(editPanel, "comboBoxSenderId").SelectedValue);
            field<TextBox>(editPanel, "textBoxName2").Text = "花子";
            var merged = (PersonContentModel)editPanel.MargedModel;
            Assert.Equal("TRUE", merged.Enable);
            Assert.Equal("OTHER", merged.whoIs);
            Assert.Equal(meId, merged.Sender.Id);
            Assert.Equal("花子", merged.name2);
            // MargedModel returns a copy holding the panel's inputs merged with the row model. The
            // row's own model keeps name2 "".
            Assert.Equal("", ((PersonContentModel)otherRow.Model).name2);
        }

        [Fact]
        public void failedPersonInsertLeavesTheRowToBeInsertedAgain()
        {
            // An SQLite trigger aborts every insert into tblperson, so the screen's insert path
            // must fail.
            TestDatabase.query("create trigger refuse before insert on tblperson begin select raise(abort, 'refused'); end");

            PersonContentModel other = person("OTHER", "宛先");
            using (var screen = new NewPersonUserControl())
                closingMessageBoxes(() => call(screen, "insert", other.DeepCopy(), other, null));
            // After the failed insert, the original model still has an empty Id, so its row can be
            // inserted again.
            Assert.Equal("", other.Id);
        }

        [Fact]
        public void addressDialogHandsTheDoubleClickedAddress()
        {
            using (DaoFactory factory = new DaoFactory())
            {
                factory.beginTransaction();
                AddressDao dao = (AddressDao)factory.getDao<AddressContentModel>(GlobalSettings.addressDao_);
                dao.inModel = new AddressContentModel { postalPre = "060", postalPost = "0001", address1 = "札幌市" };
                dao.inModel.Id = "1";
                dao.insertSimple(null);
                factory.commitTransaction();
            }
            using (var frame = new SearchAddressFrame())
            {
                AddressContentModel chosen = null;
                frame.OnRowDoubleClickEvent += (model, ev) => chosen = model as AddressContentModel;
                frame.Show();
                var grid = field<DataGridView>(frame, "dataGridViewAddress");
                TestDatabase.waitFor(() => grid.Rows.Count == 1);
                // Calling the double-click handler with row 0 raises OnRowDoubleClickEvent with
                // that row's address model.
                call(frame, "onCellDoubleClick", grid, new DataGridViewCellEventArgs(0, 0));
                Assert.Equal("札幌市", chosen.address1);
                Assert.Equal("0001", chosen.postalPost);
            }
        }

        [Fact]
        public void illustrationRowsPutAndRemoveItemsOnTheCard()
        {
            var screen = show(new NewIllustLayoutUserControl());
            var paper = field<NewPaperLayer2>(screen, "newPaperLayer1");
            var illustRows = field<FlowLayoutPanel>(screen, "flowLayoutPanelIllust").Controls.Cast<LayoutIllustItemRow>().ToList();
            var msgRows = field<FlowLayoutPanel>(screen, "flowLayoutPanelMsg").Controls.Cast<LayoutMsgItemRow>().ToList();
            Assert.Equal(6, illustRows.Count);
            Assert.Equal(6, msgRows.Count);
            Assert.Equal(new Size(GlobalSettings.PaperVertical.PAPER_WIDTH, GlobalSettings.PaperVertical.PAPER_HEIGHT), paper.Size);

            illustRows[1].CheckBoxTitleChecked = true;
            IllustItemContentModel illust = illustRows[1].IllustModel;
            Assert.Equal("TRUE", illust.Enable);
            // Checking a row enables its model and places the item on the paper at the model's x
            // and y, so a point one pixel inside hits it.
            Assert.True(paper.illustItems["ILLUST2"].IsHitting(illust.x + 1, illust.y + 1));

            // ドラッグ中は動かすたびに描き直す
            int x = illust.x, paints = 0;
            call(paper, "onMouseDownMethod", paper, new MouseEventArgs(MouseButtons.Left, 1, x + 1, illust.y + 1, 0));
            // The Paint counter is attached after the mouse-down, so it counts only repaints
            // caused by the move.
            paper.Paint += (sender, ev) => paints++;
            call(paper, "onMouseMoveMethod", paper, new MouseEventArgs(MouseButtons.Left, 0, x + 21, illust.y + 1, 0));
            // The move is 20 pixels right of the press point, and the model's x shifts by exactly
            // 20.
            Assert.Equal(x + 20, illust.x);
            Assert.True(paints > 0);
            call(paper, "onMouseUpMethod", paper, new MouseEventArgs(MouseButtons.Left, 1, x + 21, illust.y + 1, 0));
            illustRows[1].CheckBoxTitleChecked = false;
            Assert.Empty(paper.illustItems);

            msgRows[0].MsgModel.x = 5000;
            msgRows[0].IsChecked = true;
            // x = 5000 lies beyond the paper, and the item is expected at paper.Width - 10.
            Assert.Equal(paper.Width - 10, paper.msgItems["MESSAGE1"].X);

            field<CheckBox>(screen, "checkBoxLayoutVertical").Checked = false;
            // Unchecking the vertical box resizes the paper to the horizontal paper constants.
            Assert.Equal(new Size(GlobalSettings.PaperHorizonal.PAPER_WIDTH, GlobalSettings.PaperHorizonal.PAPER_HEIGHT), paper.Size);
        }

        [Fact]
        public void addressLayoutEditorLoadsSelectsAndTogglesItems()
        {
            var screen = show(new NewReseiverLayoutUserControl());
            var list = field<ListView>(field<PostCardListView>(screen, "postCardListView1"), "listViewLayout");
            // Waits until all ten receiver layouts are listed.
            TestDatabase.waitFor(() => list.Items.Count == 10);

            list.Items[1].Selected = true;
            Assert.Equal("2", field<TextBox>(screen, "textBoxId").Text);
            Assert.Equal("宛名レイアウト[2]", field<TextBox>(screen, "textBoxLayoutName").Text);
            var paper = field<NewPaperLayer2>(screen, "newPaperLayer1");
            Assert.Equal(33, paper.msgItems.Count);

            var panel = field<AttachLayoutItemPanel>(screen, "attachLayoutItemPanel1");
            call(screen, "onLabelClicked", field<Label>(screen, "labelReseiverPostal"), EventArgs.Empty);
            // Clicking the receiver postal label selects 7 items together and paints them pink on
            // the paper.
            Assert.Equal(7, panel.Models.Count);
            Assert.Equal(Color.Pink, paper.msgItems[GlobalSettings.RESEIVER_PRE1.Key].SolidBrush_.Color);

            Label name1 = field<Label>(screen, "labelReseiverName1");
            call(screen, "onLabelClicked", name1, EventArgs.Empty);
            var model = (MsgItemContentModel)paper.msgItems[GlobalSettings.RESEIVER_NAME1.Key].model;
            // Clicking the NAME1 label replaces the earlier selection with that one item, and the
            // panel holds the same model object as the paper.
            Assert.Same(model, Assert.Single(panel.Models));
            var sizeCombo = field<ComboBox>(panel, "comboBoxSize");
            Assert.Equal("12", sizeCombo.SelectedValue);
            sizeCombo.SelectedValue = "20";
            // Choosing a size in the combo box writes straight into the selected model.
            Assert.Equal("20", model.size);
            call(screen, "onLabelDoubleClicked", name1, EventArgs.Empty);
            Assert.Equal("FALSE", model.Enable);
            // Each double click toggles Enable between "FALSE" and "TRUE".
            call(screen, "onLabelDoubleClicked", name1, EventArgs.Empty);
            Assert.Equal("TRUE", model.Enable);
        }

        [Fact]
        public void addressPrintingFillsTheChosenLayoutWithPersonAndSender()
        {
            var me = person("ME", "差出");
            me.tel = "03-1111";
            string meId = TestDatabase.insertPerson(me);
            var other = person("OTHER", "宛先");
            other.namePost1 = "SAMA";
            other.Sender.Id = meId;
            other.layoutId = "2";
            TestDatabase.insertPerson(other);
            TestDatabase.insertPerson(person("ME", "私だけ"));

            var screen = show(new NewMappingLayoutUserControl());
            var rows = field<FlowLayoutPanel>(screen, "flowLayoutPanel1");
            // One mapping row appears for the three stored persons, the one with whoIs OTHER.
            TestDatabase.waitFor(() => rows.Controls.Count == 1);
            var panel = (MappingLayoutPanel)rows.Controls[0];
            // 読み込みに失敗した（null の）結果では、行はそのまま
            call(screen, "callback_Mapping", null, null);
            Assert.Same(panel, rows.Controls[0]);
            // The row holds 11 layouts, preselects the person's layout "2" and shows a preview
            // image.
            Assert.Equal(11, panel.LayoutItems.Count);
            Assert.Equal("2", field<ComboBox>(panel, "comboBoxLayout").SelectedValue);
            Assert.NotNull(field<PictureBox>(panel, "pictureBoxLayout").Image);
            // 開くたびに読み直しても、先頭の空欄は「未選択」(-1) のまま
            call(panel, "comboBoxLayout_DropDown", panel, EventArgs.Empty);
            Assert.Equal("-1", ((KeyValuePair<string, string>)field<ComboBox>(panel, "comboBoxLayout").Items[0]).Key);

            using (var page = new Bitmap(400, 600))
            using (Graphics graphics = Graphics.FromImage(page))
            {
                // Printing onto a 400 x 600 bitmap fills the chosen layout's message items with
                // the receiver's and sender's data.
                call(panel, "pd_PrintPage", panel, new PrintPageEventArgs(graphics, new Rectangle(0, 0, 400, 600), new Rectangle(0, 0, 400, 600), new PageSettings()));
            }
            var items = panel.LayoutItems.Single(l => l.Id == "2").MsgItemList.ToDictionary(m => m.Name, m => m.message);
            Assert.Equal("宛先", items[GlobalSettings.RESEIVER_NAME1.Key]);
            // namePost1 "SAMA" is expected to print as 様.
            Assert.Equal("様", items[GlobalSettings.RESEIVER_SUFFIX1.Key]);
            // POST1 is the first digit of postalPost "4567".
            Assert.Equal("4", items[GlobalSettings.RESEIVER_POST1.Key]);
            Assert.Equal("差出", items[GlobalSettings.SENDER_NAME1.Key]);
            Assert.Equal("03-1111", items[GlobalSettings.SENDER_TEL.Key]);
        }
    }
}

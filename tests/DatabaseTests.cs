/*
 * Runs the data layer against a fresh test database, calling DaoFactory and the DAOs the same way
 * the screens do. Each DAO works on whatever model is placed in inModel and receives null as its
 * argument. Changes are made inside begin/commit or begin/rollback on the factory, or with no
 * transaction at all. Results are checked either by reading back through the DAOs (selectPeople,
 * selectLayouts) or by raw SQL through TestDatabase.query. Filters come from model fields such as
 * whoIs, Enable and layoutType, and sort order from orderDictionary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PostCardGaldelin.DataClient.DAO;
using PostCardGaldelin.DataClient.Model;
using PostCardGaldelin.Global;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 画面と同じ呼び方で DaoFactory と DAO を使う、データの仕事のテスト
    /// </summary>
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for every test, so each test gets its own
        /// TestDatabase, and Dispose releases it when that test ends.
        /// </summary>
        private readonly TestDatabase database_ = new TestDatabase();

        public void Dispose()
        {
            database_.Dispose();
        }

        /// <summary>
        /// Reads persons through PersonDao using a condition model, sorted by id. The tests pass ""
        /// for either filter when they want every row; for example, selectPeople("", "") returns
        /// all three persons inserted in the listing test.
        /// </summary>
        private static List<PersonContentModel> selectPeople(string whoIs, string enable)
        {
            using (DaoFactory factory = new DaoFactory())
            {
                PersonDao dao = factory.getDao<PersonContentModel>(GlobalSettings.personDao_) as PersonDao;
                // PersonTypes.Ignore is used for a condition-only model, in contrast to the
                // Reseiver type used for the stored persons.
                var cond = new PersonContentModel(PersonContentModel.PersonTypes.Ignore) { whoIs = whoIs };
                cond.Enable = enable;
                dao.inModel = cond;
                dao.orderDictionary.Add("tblperson.id", "asc");
                return dao.selectSimple(null) as List<PersonContentModel>;
            }
        }

        private static List<IllustLayoutContentModel> selectLayouts()
        {
            using (DaoFactory factory = new DaoFactory())
            {
                var dao = (AbsDaoHelper<IllustLayoutContentModel>)factory.getDao<IllustLayoutContentModel>(GlobalSettings.illLayoutDao_);
                dao.inModel = new IllustLayoutContentModel { layoutType = IllustLayoutContentModel.LAYOUT_TYPE_RESEIVER };
                // Looks up the public selectSimple method by name on the DAO's runtime type and
                // calls it with a single null argument. The filter limits the result to receiver
                // (address) layouts.
                return (List<IllustLayoutContentModel>)dao.GetType().GetMethod("selectSimple").Invoke(dao, new object[] { null });
            }
        }

        [Fact]
        public void groupsGetTheNextIdAndCanBeRenamedAndDisabled()
        {
            // insertGroup returns the new id as a string, and the ids follow insertion order: "1",
            // then "2".
            Assert.Equal("1", TestDatabase.insertGroup("家族"));
            Assert.Equal("2", TestDatabase.insertGroup("会社"));

            using (DaoFactory factory = new DaoFactory())
            {
                // The update runs inside a transaction and is committed before the factory is
                // disposed, so the next factory can read it.
                factory.beginTransaction();
                GroupDao dao = factory.getDao<GroupContentModel>(GlobalSettings.groupDao_) as GroupDao;
                var model = new GroupContentModel { group = "友人" };
                model.Id = "2";
                model.Enable = "FALSE";
                dao.inModel = model;
                Assert.Equal(1, dao.updateSimple(null));
                factory.commitTransaction();
                // コミットの後の Dispose はロールバックするものがなくても接続を閉じる
                dao.Dispose();
            }

            using (DaoFactory factory = new DaoFactory())
            {
                GroupDao dao = factory.getDao<GroupContentModel>(GlobalSettings.groupDao_) as GroupDao;
                var all = new GroupContentModel();
                // An empty Enable lifts the enabled filter, so the disabled group "友人" is also
                // listed. The next query uses a default model and returns only the enabled group
                // "家族".
                all.Enable = "";
                dao.inModel = all;
                dao.orderDictionary.Add("id", "asc");
                var groups = dao.selectSimple(null) as List<GroupContentModel>;
                Assert.Equal(new[] { "家族", "友人" }, groups.Select(g => g.group));
                Assert.Equal("FALSE", groups[1].Enable);

                dao.inModel = new GroupContentModel();
                Assert.Equal("家族", Assert.Single(dao.selectSimple(null) as List<GroupContentModel>).group);

                // 絞り込みのパラメータは次の insert に残らない
                dao.inModel = new GroupContentModel { group = "近所" };
                dao.inModel.Id = "3";
                // The same DAO that just filtered by enable state is reused for the insert, and it
                // must still add exactly one row.
                Assert.Equal(1, dao.insertSimple(null));
            }
            // The new row is expected to be stored with enable TRUE even though the model's Enable
            // was never set.
            Assert.Equal("近所", TestDatabase.query("select groupname from tblgroup where id = ? and enable = ?", "3", "TRUE").Rows[0][0]);
        }

        [Fact]
        public void rolledBackInsertLeavesNoRow()
        {
            using (DaoFactory factory = new DaoFactory())
            {
                factory.beginTransaction();
                PersonDao dao = factory.getDao<PersonContentModel>(GlobalSettings.personDao_) as PersonDao;
                var model = new PersonContentModel(PersonContentModel.PersonTypes.Reseiver) { whoIs = "OTHER", name1 = "山田", address3 = "" };
                model.Id = "1";
                dao.inModel = model;
                // The insert is rolled back inside the same factory, so the unfiltered read that
                // follows must find no person at all.
                dao.insertSimple(null);
                factory.rollbackTransaction();
            }
            Assert.Empty(selectPeople("", ""));
        }

        [Fact]
        public void peopleAreListedWithGroupAndSenderAndFilteredByWhoAndEnable()
        {
            string groupId = TestDatabase.insertGroup("友人");
            var me = new PersonContentModel(PersonContentModel.PersonTypes.Reseiver) { whoIs = "ME", name1 = "差出", name2 = "太郎", postalPre = "100", postalPost = "0001", address1 = "東京都", tel = "03-1234" };
            string meId = TestDatabase.insertPerson(me);
            var other = new PersonContentModel(PersonContentModel.PersonTypes.Reseiver) { whoIs = "OTHER", groupId = groupId, name1 = "宛先", namePost1 = "SAMA", postalPre = "530", postalPost = "0001", address1 = "大阪府" };
            // Linking by Sender.Id is what lets the later select return the sender's own name,
            // postal code and phone together with the receiver.
            other.Sender.Id = meId;
            string otherId = TestDatabase.insertPerson(other);
            var disabled = new PersonContentModel(PersonContentModel.PersonTypes.Reseiver) { whoIs = "OTHER", name1 = "無効" };
            disabled.Enable = "FALSE";
            TestDatabase.insertPerson(disabled);

            // whoIs separates ME from OTHER, and "TRUE" excludes the third, disabled person.
            Assert.Equal("差出", Assert.Single(selectPeople("ME", "TRUE")).name1);
            PersonContentModel found = Assert.Single(selectPeople("OTHER", "TRUE"));
            Assert.Equal(otherId, found.Id);
            // groupName is not set on the inserted model, so it must come from the group table via
            // groupId.
            Assert.Equal("友人", found.groupName);
            Assert.Equal("SAMA", found.namePost1);
            // pre1 is the first digit of postalPre: "530" gives "5".
            Assert.Equal("5", found.pre1);
            Assert.Equal("太郎", found.Sender.name2);
            // The sender's postal code comes back split the same way it was stored: "100" +
            // "0001".
            Assert.Equal("1000001", found.Sender.postalPre + found.Sender.postalPost);
            Assert.Equal("03-1234", found.Sender.tel);
            // With both filters empty, the disabled person is counted too, giving 3.
            Assert.Equal(3, selectPeople("", "").Count);

            found.address2 = "北区";
            found.Enable = "FALSE";
            using (DaoFactory factory = new DaoFactory())
            {
                factory.beginTransaction();
                PersonDao dao = factory.getDao<PersonContentModel>(GlobalSettings.personDao_) as PersonDao;
                dao.inModel = found;
                // The update writes the whole loaded model, including the new address2 and Enable
                // = FALSE, so the person moves from the enabled to the disabled list.
                dao.updateSimple(null);
                factory.commitTransaction();
            }
            Assert.Empty(selectPeople("OTHER", "TRUE"));
            Assert.Equal("北区", selectPeople("OTHER", "FALSE").Single(p => p.Id == otherId).address2);
        }

        [Fact]
        public void personLayoutIsStoredAlone()
        {
            var other = new PersonContentModel(PersonContentModel.PersonTypes.Reseiver) { whoIs = "OTHER", name1 = "宛先" };
            string id = TestDatabase.insertPerson(other);
            // A person inserted without a layout reads back with layoutId "0".
            Assert.Equal("0", selectPeople("OTHER", "TRUE")[0].layoutId);

            using (DaoFactory factory = new DaoFactory())
            {
                PersonDao dao = factory.getDao<PersonContentModel>(GlobalSettings.personDao_) as PersonDao;
                // The model carries only an id and a layoutId, and the assertions after the update
                // require name1 to be untouched. This shows that updateLayoutId writes only the
                // layout column, unlike updateSimple.
                var model = new PersonContentModel(PersonContentModel.PersonTypes.Ignore) { layoutId = "3" };
                model.Id = id;
                dao.inModel = model;
                // No transaction is begun here, and the test still expects the change to be
                // visible once the factory is disposed.
                Assert.Equal(1, dao.updateLayoutId(null));
            }
            PersonContentModel stored = selectPeople("OTHER", "TRUE")[0];
            Assert.Equal("3", stored.layoutId);
            Assert.Equal("宛先", stored.name1);
        }

        [Fact]
        public void addressesAreAddedUpdatedAndFilteredByEnable()
        {
            foreach (string line in new[] { "札幌市", "仙台市" })
            {
                using (DaoFactory factory = new DaoFactory())
                {
                    factory.beginTransaction();
                    AddressDao dao = (AddressDao)factory.getDao<AddressContentModel>(GlobalSettings.addressDao_);
                    var model = new AddressContentModel { postalPre = "060", postalPost = "0001", address1 = line };
                    // Each insert takes the next id from selectLatestId() + 1 inside its own
                    // committed transaction, so the second address follows the first.
                    model.Id = (dao.selectLatestId() + 1).ToString();
                    dao.inModel = model;
                    dao.insertSimple(null);
                    factory.commitTransaction();
                }
            }
            using (DaoFactory factory = new DaoFactory())
            {
                factory.beginTransaction();
                AddressDao dao = (AddressDao)factory.getDao<AddressContentModel>(GlobalSettings.addressDao_);
                var model = new AddressContentModel { postalPre = "980", postalPost = "0002", address2 = "青葉区" };
                // Id "2" targets the second inserted address (仙台市), and the model also disables
                // it.
                model.Id = "2";
                model.Enable = "FALSE";
                dao.inModel = model;
                dao.updateSimple(null);
                factory.commitTransaction();
            }
            using (DaoFactory factory = new DaoFactory())
            {
                AddressDao dao = (AddressDao)factory.getDao<AddressContentModel>(GlobalSettings.addressDao_);
                // A default model reads enabled rows only, which leaves just 札幌市.
                dao.inModel = new AddressContentModel();
                AddressContentModel enabled = Assert.Single(dao.selectSimple(null) as List<AddressContentModel>);
                Assert.Equal("札幌市", enabled.address1);

                var all = new AddressContentModel();
                all.Enable = "";
                dao.inModel = all;
                dao.orderDictionary.Add("id", "asc");
                var list = dao.selectSimple(null) as List<AddressContentModel>;
                Assert.Equal("980", list[1].postalPre);
                Assert.Equal("青葉区", list[1].address2);
                // address1 was not set on the update model and is read back as "", so updateSimple
                // overwrites every column, not just the filled ones.
                Assert.Equal("", list[1].address1);
            }
        }

        [Fact]
        public void mappingLayoutsAreInsertedAndUpdated()
        {
            using (DaoFactory factory = new DaoFactory())
            {
                var dao = (MappingLayoutDao)factory.getDao<MappingLayoutContentModel>(GlobalSettings.mappingLayoutDao_);
                dao.inModel = new MappingLayoutContentModel { layoutId = "2" };
                dao.inModel.Id = "1";
                dao.inModel.Enable = "TRUE";
                dao.inModel.PersonModel.Id = "5";
                // Insert and update run on the same inModel without a transaction. The update
                // changes only layoutId from "2" to "4", and the raw row must reflect both steps.
                Assert.Equal(1, dao.insertSimple(null));
                dao.inModel.layoutId = "4";
                Assert.Equal(1, dao.updateSimple(null));
            }
            DataRow row = TestDatabase.query("select enable, personid, layoutid from tblmappinglayout where id = ?", "1").Rows[0];
            // personid comes from the nested PersonModel.Id, not from a field on the mapping model
            // itself.
            Assert.Equal(new object[] { "TRUE", 5, 4 }, row.ItemArray);
        }

        [Fact]
        public void addressLayoutLoadsWithItsItemsAndSavesBack()
        {
            // Marks only NAME2 of layout 3 as horizontal, so the load must read itemvertical per
            // item rather than per layout.
            TestDatabase.query("update tbllayoutitem set itemvertical = ? where layoutid = ? and itemname = ?", "FALSE", "3", GlobalSettings.RESEIVER_NAME2.Key);
            // Item 900 belongs to layout id 99, which the loaded layouts are not expected to
            // contain, so it must not appear in any layout's item list. Later the update of layout
            // 3 takes it over.
            TestDatabase.query("insert into tbllayoutitem (id, layoutid) values (?, ?)", "900", "99");
            List<IllustLayoutContentModel> layouts = selectLayouts();
            // The receiver filter yields ten layouts, and layout 3 carries 33 message items.
            Assert.Equal(10, layouts.Count);
            IllustLayoutContentModel layout = layouts.Single(l => l.Id == "3");
            Assert.Equal("宛名レイアウト[3]", layout.layoutName);
            Assert.Equal(33, layout.MsgItemList.Count);
            MsgItemContentModel name1 = layout.MsgItemList.Single(m => m.Name == GlobalSettings.RESEIVER_NAME1.Key);
            Assert.Equal(GlobalSettings.RESEIVER_NAME1.Value, name1.message);
            Assert.Equal(260, name1.x);
            Assert.Equal(114, name1.y);
            Assert.Equal("12", name1.size);
            Assert.Equal("10", layout.MsgItemList.Single(m => m.Name == GlobalSettings.SENDER_TEL.Key).size);
            Assert.True(name1.isMsgDirectVertical);
            Assert.False(layout.MsgItemList.Single(m => m.Name == GlobalSettings.RESEIVER_NAME2.Key).isMsgDirectVertical);

            name1.x = 250;
            name1.size = "20";
            name1.Enable = "FALSE";
            using (DaoFactory factory = new DaoFactory())
            {
                factory.beginTransaction();
                // The cast target and getDao's type argument differ here. The call still goes
                // through updateLayoutSimple, invoked by name on the runtime type.
                var dao = (AbsDaoHelper<IllustLayoutContentModel>)factory.getDao<LayoutIllustContentModel>(GlobalSettings.illLayoutDao_);
                dao.inModel = new IllustLayoutContentModel { layoutName = "年賀用" };
                dao.inModel.Id = layout.Id;
                // The modified loaded items are copied into a new layout model, so x, size and
                // Enable of NAME1 are saved with it.
                dao.inModel.MsgItemList.AddRange(layout.MsgItemList);
                var illust = new IllustItemContentModel { Name = "ILLUST1", x = 40, y = 50 };
                illust.Id = "900";
                // The illustration item reuses id 900, the row inserted above under layout 99.
                dao.inModel.IllustItemList.Add(illust);
                dao.GetType().GetMethod("updateLayoutSimple").Invoke(dao, new object[] { null });
                factory.commitTransaction();
            }

            IllustLayoutContentModel saved = selectLayouts().Single(l => l.Id == "3");
            Assert.Equal("年賀用", saved.layoutName);
            MsgItemContentModel savedName1 = saved.MsgItemList.Single(m => m.Name == GlobalSettings.RESEIVER_NAME1.Key);
            Assert.Equal(250, savedName1.x);
            Assert.Equal("20", savedName1.size);
            Assert.Equal("FALSE", savedName1.Enable);
            // Layout 4 keeps its name, so the update touched only the layout whose id was in
            // inModel.
            Assert.Equal("宛名レイアウト[4]", selectLayouts().Single(l => l.Id == "4").layoutName);
            // Row 900 is expected to end up as an illustration with enable FALSE, a 200 x 200 size
            // that the test never set, and the x and y given above.
            Assert.Equal(new object[] { "FALSE", "ILLUST1", "ILLUST", 200, 200, 40, 50 },
                TestDatabase.query("select enable, itemname, itemtype, width, height, x, y from tbllayoutitem where id = ?", "900").Rows[0].ItemArray);
        }
    }
}

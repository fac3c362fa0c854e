/*
 * Checks model rules that need no database. It covers the validation messages from IsAbsoluteData,
 * including their order and count, and DeepCopy of persons, layouts and their items, where a copy
 * must not share nested objects. It also checks the digit accessors for split postal codes and
 * messageMirror, which turns a message around line by line.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Galdelin.Framework.DataClient.Model;
using PostCardGaldelin.DataClient.Model;
using PostCardGaldelin.Global;
using Xunit;

namespace Tests
{
    /// <summary>
    /// データベースを使わないモデルの規則のテスト
    /// </summary>
    public class ModelRuleTests
    {
        [Fact]
        public void personRulesReportEachMissingFieldInOrder()
        {
            var person = new PersonContentModel(PersonContentModel.PersonTypes.Reseiver);
            List<AbsoluteDataResult> result = person.IsAbsoluteData();
            // A new receiver with nothing set fails three checks, reported in this fixed order:
            // group, whoIs, then name.
            Assert.Equal(new[] { "グループを設定してください。", "私/外の人 を設定してください。", "名前を一つ以上入力してください。" },
                result.ConvertAll(r => r.Content).ToArray());

            person.groupId = "1";
            person.groupName = "友人";
            person.whoIs = "OTHER";
            // Any single name field is enough to satisfy the name rule; here only name3 is filled.
            person.name3 = "花子";
            Assert.Empty(person.IsAbsoluteData());
        }

        [Fact]
        public void personCopyGetsItsOwnSender()
        {
            var person = new PersonContentModel(PersonContentModel.PersonTypes.Reseiver) { layoutId = "3" };
            person.Sender.Id = "1";
            var copy = person.DeepCopy() as PersonContentModel;
            copy.Sender.Id = "";
            // Clearing the copy's Sender.Id leaves the original's "1", so DeepCopy builds a new
            // Sender instead of sharing one.
            Assert.Equal("1", person.Sender.Id);
            Assert.Equal("3", copy.layoutId);
        }

        [Fact]
        public void layoutCopiesKeepEveryFieldAndOwnTheirItems()
        {
            var msg = new MsgItemContentModel { Name = "MESSAGE1", layoutId = "2", x = 30, y = 40, width = 50, height = 60, size = "14", isMsgDirectVertical = true };
            // The last available font is chosen so that a copy holding only the default font would
            // fail.
            msg.fontName = GlobalSettings.prepareFontNames().Last();
            var illust = new IllustItemContentModel { Name = "ILLUST1", layoutId = "2", multiple = "0.5" };
            var layout = new IllustLayoutContentModel { layoutType = IllustLayoutContentModel.LAYOUT_TYPE_RESEIVER, year = "2027", layoutVector = "V" };
            layout.MsgItemList.Add(msg);
            layout.IllustItemList.Add(illust);

            var copy = (IllustLayoutContentModel)layout.DeepCopy();
            Assert.Equal(new[] { "RESEIVER_LAYOUT", "2027", "V" }, new[] { copy.layoutType, copy.year, copy.layoutVector });
            MsgItemContentModel msgCopy = Assert.Single(copy.MsgItemList);
            Assert.NotSame(msg, msgCopy);
            // The vertical flag is checked through msgFormat.FormatFlags, so setting
            // isMsgDirectVertical to true must also give DirectionVertical in the copy.
            Assert.Equal(new object[] { "MESSAGE1", "2", 30, 40, 50, 60, msg.fontName, "14", StringFormatFlags.DirectionVertical },
                new object[] { msgCopy.Name, msgCopy.layoutId, msgCopy.x, msgCopy.y, msgCopy.width, msgCopy.height, msgCopy.fontName, msgCopy.size, msgCopy.msgFormat.FormatFlags });
            IllustItemContentModel illustCopy = Assert.Single(copy.IllustItemList);
            Assert.Equal(new[] { "ILLUST1", "2", "0.5" }, new[] { illustCopy.Name, illustCopy.layoutId, illustCopy.multiple });
            copy.MsgItemList.Clear();
            // Clearing the copy's list leaves the original with its one item, so the item lists
            // are separate objects.
            Assert.Single(layout.MsgItemList);

            var scale = new LayoutIllustContentModel { size = "15" };
            Assert.Equal("15", ((LayoutIllustContentModel)scale.DeepCopy()).size);

            var mapping = new MappingLayoutContentModel { layoutId = "2", LayoutModel = layout };
            var mappingCopy = (MappingLayoutContentModel)mapping.DeepCopy();
            mappingCopy.PersonModel.name1 = "変更";
            // Changing the copy's PersonModel leaves the original's name1 at its default "", so
            // the nested person is copied as well.
            Assert.Equal("", mapping.PersonModel.name1);
            Assert.Equal("2", mappingCopy.layoutId);
            Assert.Equal("2027", mappingCopy.LayoutModel.year);
        }

        [Fact]
        public void groupNameIsRequired()
        {
            var group = new GroupContentModel();
            Assert.Equal("グループ名が空です。", Assert.Single(group.IsAbsoluteData()).Content);
            group.group = "家族";
            Assert.Empty(group.IsAbsoluteData());
        }

        [Fact]
        public void addressNeedsBothPostalPartsAndOneAddressLine()
        {
            var address = new AddressContentModel();
            // An empty address fails three checks: the two postal parts and the address lines.
            Assert.Equal(3, address.IsAbsoluteData().Count);

            address.postalPre = "123";
            address.postalPost = "4567";
            address.address2 = "1-2-3";
            Assert.Empty(address.IsAbsoluteData());
            // pre2 is the second digit of postalPre "123" and post4 the fourth digit of postalPost
            // "4567".
            Assert.Equal("2", address.pre2);
            Assert.Equal("7", address.post4);

            address.postalPost = "45";
            // With postalPost "45" there is no third digit, and post3 gives "" instead of failing.
            Assert.Equal("", address.post3);
        }

        [Fact]
        public void messageMirrorReversesLinesForVerticalPrinting()
        {
            var msg = new MsgItemContentModel();
            msg.message = "a\r\nb\nc";
            // Both "\r\n" and "\n" count as line breaks. The lines are reversed and joined with
            // "\r\n": a, b, c becomes c, b, a.
            Assert.Equal("c\r\nb\r\na", msg.messageMirror);

            msg.message = "x\\r\\ny";
            // A backslash sequence written as text is not treated as a line break. The whole text
            // stays one line and comes back in the form shown.
            Assert.Equal("x&returnn_;y", msg.messageMirror);
        }
    }
}

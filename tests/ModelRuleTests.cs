using System.Collections.Generic;
using Galdelin.Framework.DataClient.Model;
using PostCardGaldelin.DataClient.Model;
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
            Assert.Equal(new[] { "グループを設定してください。", "私/外の人 を設定してください。", "名前を一つ以上入力してください。" },
                result.ConvertAll(r => r.Content).ToArray());

            person.groupId = "1";
            person.groupName = "友人";
            person.whoIs = "OTHER";
            person.name3 = "花子";
            Assert.Empty(person.IsAbsoluteData());
        }

        [Fact]
        public void personCopyGetsItsOwnSender()
        {
            var person = new PersonContentModel(PersonContentModel.PersonTypes.Reseiver);
            person.Sender.Id = "1";
            var copy = person.DeepCopy() as PersonContentModel;
            copy.Sender.Id = "";
            Assert.Equal("1", person.Sender.Id);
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
            Assert.Equal(3, address.IsAbsoluteData().Count);

            address.postalPre = "123";
            address.postalPost = "4567";
            address.address2 = "1-2-3";
            Assert.Empty(address.IsAbsoluteData());
            Assert.Equal("2", address.pre2);
            Assert.Equal("7", address.post4);

            address.postalPost = "45";
            Assert.Equal("", address.post3);
        }

        [Fact]
        public void messageMirrorReversesLinesForVerticalPrinting()
        {
            var msg = new MsgItemContentModel();
            msg.message = "a\r\nb\nc";
            Assert.Equal("c\r\nb\r\na", msg.messageMirror);

            msg.message = "x\\r\\ny";
            Assert.Equal("x&returnn_;y", msg.messageMirror);
        }
    }
}

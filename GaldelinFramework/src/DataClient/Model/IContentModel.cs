// Galdelin.Framework: 作者のフレームワークの代わりに、このプログラムの呼び出し元から書き起こしたものです。
namespace Galdelin.Framework.DataClient.Model
{
    /// <summary>
    /// コンテンツモデルのインターフェース
    /// </summary>
    public interface IContentModel
    {
        /// <summary>
        /// 同じプロパティを持つインスタンスを生成する
        /// </summary>
        IContentModel DeepCopy();
    }
}

// Galdelin.Framework: 作者のフレームワークの代わりに、このプログラムの呼び出し元から書き起こしたものです。
namespace Galdelin.Framework.DataClient.Model
{
    /// <summary>
    /// チェック結果の区分
    /// </summary>
    public enum ResultCodes
    {
        Warning,
        ERROR_IS_NULL
    }

    /// <summary>
    /// モデルの中身チェックの結果１件
    /// </summary>
    public class AbsoluteDataResult
    {
        /// <summary>結果の区分</summary>
        public ResultCodes Result;
        /// <summary>項目名</summary>
        public string name;
        /// <summary>元の値</summary>
        public object org;
        /// <summary>利用者に見せるメッセージ</summary>
        public string Content;
    }
}

/*
 * Keeps one PrintDocument for address printing, shared by the whole process, and swaps its page
 * handler so that only the latest caller's handler is attached.
 */
using System.Drawing.Printing;

namespace PostCardGaldelin.Global
{
    /// <summary>
    /// プロセスで共有するリソースを保持するクラス
    /// </summary>
    public class ResourceHolder
    {
        private static PrintDocument reseiverLayoutPrintDocument_ = new PrintDocument();
        private static PrintPageEventHandler reseiverLayoutPrintPage_ = null;

        /// <summary>
        /// 宛名印刷のPrintDocumentを、指定したページ処理だけを付けて返します。
        /// </summary>
        public static PrintDocument getReseiverLayoutPrintDocument(PrintPageEventHandler printPage)
        {
            // 前に付けたページ処理を外してから付け直す
            reseiverLayoutPrintDocument_.PrintPage -= reseiverLayoutPrintPage_;
            // The handler is stored so that the next call can detach it; on the first call the
            // stored value is null, and removing null leaves the event unchanged.
            reseiverLayoutPrintPage_ = printPage;
            reseiverLayoutPrintDocument_.PrintPage += reseiverLayoutPrintPage_;
            return reseiverLayoutPrintDocument_;
        }
    }
}

// Galdelin.Framework: 作者のフレームワークの代わりに、このプログラムの呼び出し元から書き起こしたものです。
using System;

namespace Galdelin.Framework.Thread
{
    /// <summary>
    /// 処理の実行（別スレッド／同じスレッド）
    /// </summary>
    public class ThreadRunner
    {
        /// <summary>
        /// isAsync が true なら name の名前のバックグラウンドスレッドで、false ならこのスレッドで process(param) を実行する。
        /// </summary>
        public static void doProcess(object param, Action<object> process, string name, bool isAsync)
        {
            if (!isAsync)
            {
                process(param);
                return;
            }
            System.Threading.Thread thread = new System.Threading.Thread(() => process(param));
            thread.Name = name;
            thread.IsBackground = true;
            thread.Start();
        }
    }
}

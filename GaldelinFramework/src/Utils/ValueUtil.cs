// Galdelin.Framework: 作者のフレームワークの代わりに、このプログラムの呼び出し元から書き起こしたものです。
using System;

namespace Galdelin.Framework.Utils
{
    /// <summary>
    /// 値の変換ユーティリティ
    /// </summary>
    public class ValueUtil
    {
        /// <summary>
        /// 値を文字列で返す。null と DBNull は def を返す。
        /// </summary>
        public static string tryGetString(object value, string def = "")
        {
            if (value == null || value == DBNull.Value) return def;
            return value.ToString();
        }

        /// <summary>
        /// index 番目の１文字を返す（"123", 1 は "2"）。null、DBNull、短い場合は ""。
        /// </summary>
        public static string getAsStringIndexOf(object value, int index)
        {
            string text = tryGetString(value, "");
            return text.Length <= index ? "" : text.Substring(index, 1);
        }
    }
}

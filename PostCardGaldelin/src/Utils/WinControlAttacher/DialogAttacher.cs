/*
 * Builds file save and open dialogs with the given filter for the caller to show and dispose. Both
 * restore the working directory after closing, and the open dialog allows a single file only.
 */
using System.Windows.Forms;
using Galdelin.Framework.Utils;

namespace PostCardGaldelin.Utils.WinControlAttacher
{
	/// <summary>
	/// ダイアログクラスをアタッチするクラス。
	/// </summary>
	public class DialogAttacher
	{
		/// <summary>
		/// ファイルセーブ用のダイアログを返します。
		/// </summary>
		/// <param name="filter">ファイルフィルタ</param>
		/// <returns>ファイルセーブ用のダイアログ</returns>
		public static SaveFileDialog createFileSaveDialog(string filter)
		{
			SaveFileDialog ret = new SaveFileDialog();
			ret.Filter = filter;
			ret.RestoreDirectory = true;
			return ret;
		}

		/// <summary>
		/// ファイルオープン用のダイアログを返します。
		/// </summary>
		/// <param name="filter">ファイルフィルタ</param>
		/// <returns>ファイルオープン用のダイアログ</returns>
		public static OpenFileDialog createOpenFileDialog(string filter)
		{
			OpenFileDialog ret = new OpenFileDialog();
			ret.Filter = filter;
			ret.RestoreDirectory = true;
			ret.Multiselect = false;
			return ret;
		}
	}
}

/*
 * Stretches an image into a new width x height bitmap, appends it to the list view's
 * LargeImageList and adds an item that shows it by index.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PostCardGaldelin.Utils.WinControlAttacher
{
    /// <summary>
    /// リストビューにアイテムをアタッチするクラス。
    /// </summary>
    public class ListViewAttacher
    {
        /// <summary>
        /// 画像を width x height に収めて LargeImageList に加え、その画像を表示するアイテムを追加します。
        /// </summary>
        public static void addLargeItem(ListView listView, Image image, int width, int height, string text)
        {
            Bitmap thumbnail = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(thumbnail))
            {
                graphics.DrawImage(image, 0, 0, width, height);
            }
            listView.LargeImageList.Images.Add(thumbnail);
            // Count - 1 is the index of the bitmap added just above, which requires LargeImageList
            // to be set.
            listView.Items.Add(new ListViewItem(text, listView.LargeImageList.Images.Count - 1));
        }
    }
}

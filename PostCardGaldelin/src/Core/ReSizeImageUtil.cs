/*
 * Returns a new bitmap scaled by a factor, with both sides cut down to whole pixels, so a width of
 * 101 at 0.5 becomes 50.
 */
using System.Drawing;

namespace PostCardGaldelin.Core
{
    /// <summary>
    /// 画像の拡大縮小ユーティリティ
    /// </summary>
    public class ReSizeImageUtil
    {
        /// <summary>
        /// 画像を倍率分だけ拡大縮小した新しい画像を返す
        /// </summary>
        public static Image reSizeImage(Image image, double multiple)
        {
            return new Bitmap(image, (int)(image.Width * multiple), (int)(image.Height * multiple));
        }
    }
}

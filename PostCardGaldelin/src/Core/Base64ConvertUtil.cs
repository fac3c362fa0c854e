/*
 * Encodes an image as PNG bytes and then as a Base64 string, and returns an empty string when
 * there is no image.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace PostCardGaldelin.Core
{
    /// <summary>
    /// 画像とBase64文字列の変換ユーティリティ
    /// </summary>
    public class Base64ConvertUtil
    {
        /// <summary>
        /// 画像をPNGのBase64文字列にする（画像なしは空文字）
        /// </summary>
        public static string imageToBlob(Image image)
        {
            if (image == null) return "";
            using (MemoryStream stream = new MemoryStream())
            {
                // The image is written as PNG whatever format it was loaded from.
                image.Save(stream, ImageFormat.Png);
                return Convert.ToBase64String(stream.ToArray());
            }
        }
    }
}

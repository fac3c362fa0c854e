/*
 * Holds one illustration placed on a layout: its position, size, source file path, scale text and
 * the loaded image. Setting filepath or multiple calls onIllustPropertyChanged, which normalises
 * the scale, loads and resizes the file into illust, and copies the resized image's size into
 * width and height. When there is no usable file, it clears the image and resets the size to 200
 * by 200. DeepCopy assigns the fields directly, so copying does not reload the file.
 */
using System;

using Galdelin.Framework.DataClient.Model;
using PostCardGaldelin.DataClient.DAO;
using System.Windows.Forms;
using System.Drawing;

using Galdelin.Framework;
using Galdelin.Framework.Utils;
using PostCardGaldelin.Core;
using System.IO;

namespace PostCardGaldelin.DataClient.Model
{
    /// <summary>
    /// 【モデルクラス共通ルール】
    ///   モデルクラスで定数で示す場合
    ///     「DBの最大/最小」「画面上限の最大/最小」
    ///     設定可能な配列値
    ///   モデルクラス以外で定数で定義する場合
    ///     上記例外以外
    /// ・具体例
    ///   最大ヒツジ歩数は、DBとしてはInt.Max、画面としては数万で実際使う時点では0になる可能性もあり。
    /// </summary>
    public class IllustItemContentModel : BaseContentModel, IDaoContentModel
    {
        #region メンバー変数
        /// <summary>
        /// Written to the itemtype column by IllustLayoutDao when illustration items are updated.
        /// </summary>
        public const string ITEM_TYPE = "ILLUST";

        private string layoutId_;
        private int x_;                  
        private int y_;                  
        private int width_;
        private int height_;
        private string filepath_;
        private System.Drawing.Image illust_;
        private string multiple_;
        private string name_;
        #endregion

        /// <summary>
        /// コンストラクタ。<BR/>
        /// </summary>
        public IllustItemContentModel()
        {
            // A new item starts disabled ("FALSE"), at 1,1, 200 by 200, with no file or image and
            // scale "1".
            base.Id      = "";
            base.Enable  = false.ToString().ToUpper();
            x_                = 1;  
            y_                = 1;  
            width_            = 200;
            height_           = 200;
            filepath_         = "";
            illust_           = null;
            multiple_         = "1";
        }

        public string Name { get => name_; set => name_ = value; }
        public string layoutId { get => layoutId_; set => layoutId_ = value; }
        public int x { get => x_; set => x_ = value; }
        public int y { get => y_; set => y_ = value; }
        public int width { get => width_; set => width_ = value; }
        public int height { get => height_; set => height_ = value; }

        /// <summary>
        /// Assigning a path, even the same one, reloads the image and overwrites width and height.
        /// </summary>
        public string filepath
        {
            get { return this.filepath_; }
            set
            {
                this.filepath_ = value;
                onIllustPropertyChanged();
            }
        }
        /// <summary>
        /// Setting the image directly leaves width and height unchanged.
        /// </summary>
        public System.Drawing.Image illust
        {
            get { return this.illust_; }
            set { this.illust_ = value; }
        }
        /// <summary>
        /// Changing the scale also reloads; with no file set it resets the size to 200 by 200.
        /// </summary>
        public string multiple
        {
            get { return this.multiple_; }
            set { this.multiple_ = value; onIllustPropertyChanged(); }
        }

        /// <summary>
        /// 選択済イラストの絶対パスが変わる場合下記動作を実行する
        /// ・実ファイルよりImageを生成して、プロパティに格納する
        /// ・サイズが変わる
        /// </summary>
        public void onIllustPropertyChanged()
        {
            // Text that is not a number becomes "1", and exactly "0" becomes "1"; other values,
            // "0.0" included, are kept as given.
            double multipleValue;
            if (!double.TryParse(multiple_, out multipleValue)) multiple_ = "1";
            else multiple_ = multiple_.Equals("0") ? "1" : multiple_;

            // A null, empty or missing path clears the image and restores the 200 by 200 default
            // size.
            if (filepath_ == null || filepath_.Equals("") ||!File.Exists(filepath_))
            {
                illust = null;
                width_  = 200;
                height_ = 200;
            }
            else
            {
                // Image.FromFile keeps the file open until that image is disposed, so the source is
                // disposed once the resized copy is made.
                using (Image source = Image.FromFile(filepath_))
                    illust_ = ReSizeImageUtil.reSizeImage(source, double.Parse(multiple));
                // Width and height follow the resized image, so values set by hand are replaced on
                // the next reload.
                width_  = illust_.Width;
                height_ = illust_.Height;
            }
        }

        #region 共通メソッド定義

        // インスタンスは再利用されので、プロパティ初期値の再設定なども別途実装が必要

        /// <summary>
        /// 独自プロパティ変更時処理
        /// </summary>
        protected override void onBasePropertyChanged(string propertyName, object oldValue, object newValue)
        {
            // No property name has its own handling; every change falls through to the empty
            // default case.
            switch (propertyName)
            {
                default:

                    break;
            }
        }

        /// <summary>
        /// ディープコピー
        /// </summary>
        public override IContentModel DeepCopy()
        {
            // Fields are set directly rather than through the filepath and multiple setters, so no
            // file is read and the copy keeps the original's size.
            IllustItemContentModel newMdl = new IllustItemContentModel();

            // The image reference is shared with the copy.
            newMdl.Id         = this.Id;
            newMdl.Enable     = this.Enable;
            newMdl.name_      = this.name_;
            newMdl.layoutId_  = this.layoutId_;
            newMdl.multiple_  = this.multiple_;
            newMdl.filepath_  = this.filepath_;
            newMdl.illust_    = this.illust;
            newMdl.x_         = this.x;
            newMdl.y_         = this.y;
            newMdl.width_     = this.width;
            newMdl.height_    = this.height;

            return newMdl;
        }
        #endregion

    }
}

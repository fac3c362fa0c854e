// Galdelin.Framework: 作者のフレームワークの代わりに、このプログラムの呼び出し元から書き起こしたものです。
using System.Collections.Generic;

namespace Galdelin.Framework.DataClient.Model
{
    /// <summary>
    /// コンテンツモデルの基底クラス（ID と有効フラグを持つ）
    /// </summary>
    public abstract class BaseContentModel : IContentModel
    {
        /// <summary>
        /// Backing fields for Id and Enable, which only the setters write so that every change goes
        /// through the notification.
        /// </summary>
        private string id_;
        private string enable_;

        /// <summary>
        /// ID
        /// </summary>
        public string Id
        {
            get { return id_; }
            // The field is updated before the notification, so a handler that reads Id already
            // sees the new value; setting the same string again raises no notification.
            set { string old = id_; id_ = value; if (old != value) onBasePropertyChanged("Id", old, value); }
        }

        /// <summary>
        /// 有効フラグ（"TRUE" / "FALSE"）
        /// </summary>
        public string Enable
        {
            get { return enable_; }
            // As with Id, string comparison is by value, so assigning an equal string does not
            // notify.
            set { string old = enable_; enable_ = value; if (old != value) onBasePropertyChanged("Enable", old, value); }
        }

        /// <summary>
        /// ベースプロパティが変更になったら通知されます。
        /// </summary>
        protected abstract void onBasePropertyChanged(string propertyName, object oldValue, object newValue);

        /// <summary>
        /// 同じプロパティを持つインスタンスを生成する
        /// </summary>
        public abstract IContentModel DeepCopy();

        /// <summary>
        /// モデルの中身チェック（空のリストは問題なし）
        /// </summary>
        public virtual List<AbsoluteDataResult> IsAbsoluteData()
        {
            // With no override, every model passes the check with an empty result list.
            return new List<AbsoluteDataResult>();
        }
    }
}

/*
 * Holds one message item of a postcard layout: its box, text, font name and size, colour and
 * writing direction. It keeps a GDI+ Font and StringFormat in step with those values. Setting
 * fontName or size rebuilds font, and setting isMsgDirectVertical rewrites the flags of msgFormat.
 * messageMirror returns a display form of the text with typed escape sequences replaced and the
 * lines reversed, leaving the split lines in msgList.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Galdelin.Framework.DataClient.Model;
using PostCardGaldelin.DataClient.DAO;
using PostCardGaldelin.Global;

namespace PostCardGaldelin.DataClient.Model
{
	/// <summary>
	/// このクラスはanotherTableにマッピングできます。
	/// </summary>
	public class MsgItemContentModel : BaseContentModel, IDaoContentModel
	{
		public const string ITEM_TYPE = "MESSAGE";

		string layoutId_;
		int x_;
		int y_;
		int width_;
		int height_;
		string message_;
		/// <summary>
		/// Each pair holds the pattern at index 0 and its replacement at index 1; the patterns are
		/// the literal backslash sequences a user types, not control characters.
		/// </summary>
		string[] rtn_;						/// <remarks>ユーザー入力値を（表示用に）置換します。 </remarks>
		string[] rtnn_;						/// <remarks>ユーザー入力値を（表示用に）置換します。</remarks>
		List<string> msgList = new List<string>();

		/// <summary>
		/// fontName_ is set on the field rather than the property because font_ is still null here
		/// and onFontPropertyChanged would dispose it; the Font is built once at the end instead,
		/// and isMsgDirectVertical goes through its setter so msgFormat gets its NoWrap flag.
		/// </summary>
		public MsgItemContentModel()
			: base()
		{
			// ユーザ入力値を生値で置き換えるための初期化
			rtn_ = new string[] { "\\r", "&return_;" };
			rtnn_ = new string[] { "\\r\\n", "&returnn_;" };

			Id   = "";
			// Enable is kept as the text "TRUE" rather than as a bool.
			Enable = true.ToString().ToUpper();
			Name = "";
			message_ = "";

			// message用のメンバ初期化　
			fontName_ = GlobalSettings.prepareFontNames()[0];	/// <remarks>フォント名は表示できるものの先頭に初期化します。</remarks>
			size_ = "10";
			width_ = 15;
			height_ = 20;
			x_ = 0;
			y_ = 0;
			isMsgDirectVertical = false;

			// フォント初期化
			font_ = new Font(fontName_, int.Parse(size_));
		}

		public string Name { get; set; }
		public string layoutId { get { return layoutId_; } set { layoutId_ = value; } }
		public int x { get { return x_; } set { x_ = value; } }
		public int y { get { return y_; } set { y_ = value; } }
		public int width { get { return width_; } set { width_ = value; } }
		public int height { get { return height_; } set { height_ = value; } }
		public string message { get { return message_; } set { message_ = value; } }

		/// <summary>
		/// 根拠は以下引用です。
		/// 「\r\n」は改行を表します。
		/// 印刷時には、どういう訳か「\」が消えて「r」「n」を印字してしまいます。
		/// これを回避するために、ユーザーが入力した「\r\n」という文字列を「&returnn_;」に置き換えます。
		/// </summary>
		public string messageMirror
		{
			get
			{
				if (message_.Equals("")) return "";

				// The four-character sequence is replaced before the shorter one; in the other
				// order a typed \r\n would become &return_; followed by \n, and the longer
				// placeholder would never match.
				string ret = message_.Replace(rtnn_[0], rtnn_[1]);			// 最初は改行 + 改行で変換
				ret = ret.Replace(rtn_[0], rtn_[1]);					// 次は　　　　改行　　を変換

				// 最終的なmessageをリストにしてから文字列に戻します。
				msgList.Clear();
				// Each pass cuts the text at the first real line break, CR LF or lone LF, and
				// drops the break. For "ab\r\ncd", rn1 is 2 and rn2 is 3, so index is 2 and rnn is
				// 3: the head "ab\r\n" becomes "ab" and "cd" carries on. For "ab\ncd", rnn is 2,
				// with the same result.
				while (ret.IndexOf("\r\n") >= 0 || ret.IndexOf("\n") >= 0)
				{
					int index = -1;
					int rnn = 0;
					int rn1 = ret.IndexOf("\r\n");
					int rn2 = ret.IndexOf("\n");

					index = rn1 == -1 ? rn2 : rn2 == -1 ? rn1 : Math.Min(rn1, rn2);
					rnn = index == rn1 ? 3 : 2;
					string tmp = ret.Substring(0, index - 1 + rnn);
					tmp = tmp.Replace("\r\n", "").Replace("\n", "");

					msgList.Add(tmp);
					ret = ret.Substring(index - 1 + rnn, ret.Length - (index + rnn) + 1);
				}
				msgList.Add(ret);

				// 文字列に戻します。鏡文字対応で逆順にする。
				ret = "";
				// Lines are joined last to first with CR LF, so "ab\ncd" comes out as "cd\r\nab";
				// the text after the final break is always added, so a trailing break gives an
				// empty first line.
				for (int i = msgList.Count -1; i >= 0; i--)
				{
					ret += msgList[i];
					if (i != 0) ret += "\r\n";
				}

				return ret;
			}
		}

		/// <summary>
		/// 鏡文字対応で文字幅を調整した結果を返します。
		/// </summary>
		public int getMirroringWidth
		{
			get
			{
				if (msgList == null || msgList.Count == 0) return 0;

				return 0;
			}
		}

		/// <summary>
		/// フォント名。
		/// </summary>
		string fontName_ = "NORMAL";
		/// <summary>
		/// A null or empty name falls back to the first name from
		/// GlobalSettings.prepareFontNames(); either way the Font is rebuilt.
		/// </summary>
		public string fontName { get { return fontName_; } set { fontName_ = string.IsNullOrEmpty(value) ? GlobalSettings.prepareFontNames()[0] : value; onFontPropertyChanged(); } }

		/// <summary>
		/// フォントサイズ。
		/// </summary>
		string size_ = "10";
		/// <summary>
		/// size must hold an integer string, because every Font rebuild passes it through
		/// int.Parse.
		/// </summary>
		public string size { get { return size_; } set { size_ = value; onFontPropertyChanged(); } }

		/// <summary>
		/// メッセージが縦か？
		/// </summary>
		bool isMsgDirectVertical_;
		public bool isMsgDirectVertical { get { return isMsgDirectVertical_; } set { isMsgDirectVertical_ = value; onStringFormatPropertyChanged(); } }
		
		/// <summary>
		/// メッセージ文字の向き制御オブジェクト
		/// </summary>
		StringFormat msgVertical_ = new StringFormat();
		public StringFormat msgFormat { get { return msgVertical_; } }

		/// <summary>
		/// message用のフォント色。
		/// プリミティブな型を使うと、get/setの方で不正入力を許してしまう。色ならPrimitiveで
		/// 設計する必要がありそうだ。ループするから。
		/// </summary>
		private Color fontColor_ = Color.Black;
		public Color FontColor { get { return fontColor_; } set { fontColor_ = value; } }

		/// <summary>
		/// フォント。
		/// 縦に出力する場合は、フォントを横向き（右向きに90°回転）したものを使います。
		/// </summary>
		private Font font_ = null;
		public Font font { get { return font_; } }

		/// <summary>
		/// The new Font is created before the old one is disposed, so font is replaced only once
		/// the new one exists.
		/// </summary>
		private void onFontPropertyChanged()
		{
			Font old = font_;
			font_ = new Font(fontName_, int.Parse(size_));
			old.Dispose();
		}
		private void onStringFormatPropertyChanged()
		{
			// FormatFlags is overwritten, not combined: vertical text gets only DirectionVertical,
			// horizontal text only NoWrap.
			msgFormat.FormatFlags = isMsgDirectVertical_ ? StringFormatFlags.DirectionVertical : StringFormatFlags.NoWrap;
		}


		/// <summary>
		/// ベースプロパティが変更になったら通知されます。
		/// </summary>
		protected override void onBasePropertyChanged(string propertyName, object oldValue, object newValue)
		{
		}

		/// <summary>
		/// 現在のインスタンスの新しいコピーを作成します。
		/// </summary>
		public override IContentModel DeepCopy()
		{
			// The initializer runs after the constructor, so fontName and size each rebuild the
			// Font the constructor made and the copy owns its own Font; msgList is not copied and
			// is refilled the next time messageMirror is read.
			var ret = new MsgItemContentModel() {
				Id = this.Id,
				Enable = this.Enable,
				Name = this.Name,
				layoutId = this.layoutId_,
				x = this.x_,
				y = this.y_,
				width = this.width_,
				height = this.height_,
				message = this.message_,
				FontColor = this.fontColor_,
				fontName = this.fontName_,
				size = this.size_,
				isMsgDirectVertical = this.isMsgDirectVertical_
			};

			return ret;
		}
	}
}

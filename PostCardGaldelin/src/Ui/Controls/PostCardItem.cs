/*
 * Models draggable, resizable rectangles drawn on the postcard face on a Windows Forms surface.
 * PostCardItem keeps an inner and an outer Rectangle that share position and size, and tracks a
 * drag. startPoint records the start location, movePoint offsets from it, and endPoint stops the
 * drag but leaves WasPointed set until releaseAbsolute. PostCardLabelItemUnit adds a message drawn
 * with its own font, brush and StringFormat, which its setters rebuild, and a triangle marking
 * which edges may be resized.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PostCardGaldelin.Ui.Controls
{
	/// <summary>
	/// ハガキ面のレイアウトコントロールアイテム（オブジェクト）のクラスです。
	/// </summary>
	public class PostCardItem : IPostCardLayoutItem
	{
		/// <summary>
		/// Rectangle is a struct, so the setters below change these fields in place; both
		/// rectangles always receive the same position and size and differ only in how they are
		/// drawn.
		/// </summary>
		protected Rectangle InnerRect;
		protected Rectangle OuterRect;

		public bool IsPointing { get; private set; }
		public bool WasPointed { get; private set; }
		public string ClassName { get; protected set; }
		public string getName()
		{
			return ClassName;
		}

		int currentLocationX;
		public int CurrentLocationX {
			get { return currentLocationX; }
			set
			{
				currentLocationX = value;
				InnerRect.X = value;
				OuterRect.X = value;
			}
		}
		int currentLocationY;
		public int CurrentLocationY
		{
			get { return currentLocationY; }
			set
			{
				currentLocationY = value;
				InnerRect.Y = value;
				OuterRect.Y = value;
			}
		}
		int defaultLocationX;
		public int DefaultLocationX { get { return defaultLocationX; } set { defaultLocationX = value; } }
		int defaultLocationY;
		public int DefaultLocationY { get { return defaultLocationY; } set { defaultLocationY = value; } }
		public int RectWidth
		{
			get { return InnerRect.Width; }
			set
			{
				InnerRect.Width = value;
				OuterRect.Width = value;
			}
		}
		public int RectHeight
		{
			get { return InnerRect.Height; }
			set
			{
				InnerRect.Height = value;
				OuterRect.Height = value;
			}
		}

		/// <summary>
		/// Hit testing uses OuterRect; Rectangle.Contains counts the left and top edges but not the
		/// right and bottom ones.
		/// </summary>
		public bool isContain(int locationX, int locationY)
		{
			if (OuterRect.Contains(locationX, locationY))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The current location is saved as the drag origin, so movePoint offsets are measured from
		/// where the drag began: an origin of (10,20) moved by (5,-3) puts the item at (15,17).
		/// </summary>
		public void startPoint()
		{
			IsPointing = true;
			WasPointed = true;
			DefaultLocationX = CurrentLocationX;
			DefaultLocationY = CurrentLocationY;
		}
		public void movePoint(int moveX, int moveY)
		{
			CurrentLocationX = defaultLocationX + moveX;
			CurrentLocationY = defaultLocationY + moveY;
		}
		/// <summary>
		/// Only IsPointing is cleared; WasPointed stays true until releaseAbsolute.
		/// </summary>
		public void endPoint()
		{
			IsPointing = false;
		}

		public void releaseAbsolute()
		{
			IsPointing = false;
			WasPointed = false;
		}
	}

	/// <summary>
	/// PostCardLabelItemユニットクラス。
	/// 全てのラベルを表す。
	/// </summary>
	public class PostCardLabelItemUnit : PostCardItem
	{
		public static readonly string RESIZEABLE_NO = "RESIZEABLE_NO";
		public static readonly string RESIZEABLE_V = "RESIZEABLE_V";
		public static readonly string RESIZEABLE_H = "RESIZEABLE_H";
		public static readonly string RESIZEABLE_BOTH = "RESIZEABLE_BOTH";

		/// <summary>
		///あて先のメッセージの向き　
		/// </summary>
		public static readonly string MSGVECTOR_V = "V";
		public static readonly string MSGVECTOR_H = "H";

		public string AllowReSizeStatus;
		public SolidBrush InnerSolidBrush;
		public Pen OuterPen;

		private int fontSize = 10;
		/// <remarks>フォントの大きさを取得、セットします。</remarks>
		public int FontSize
		{
			get { return fontSize; }
			// Each change builds a new Font from the current family name and size, then disposes
			// the previous one.
			set { fontSize = value; Font old = messageFont; messageFont = new Font(fontFamilyName, fontSize); old.Dispose(); }
		}

		private Color fontColor = Color.Black;
		/// <remarks>フォント色を取得、セットします。</remarks>
		public Color FontColor
		{
			get { return fontColor; }
			set { fontColor = value; messageBrush.Color = fontColor; }
		}

		/// <remarks>フォント名を取得、セットします。</remarks>
		private string fontFamilyName;
		public string FontFamilyName
		{
			get { return fontFamilyName; }
			set { fontFamilyName = value; Font old = messageFont; messageFont = new Font(fontFamilyName, fontSize); old.Dispose(); }
		}

		private string messageVector = MSGVECTOR_H;		/// <remarks>メッセージが縦か横かを返します。</remarks> 
		public string MessageVector
		{
			get { return messageVector; }
			// MSGVECTOR_H selects LineLimit; any other value, not only MSGVECTOR_V, selects
			// DirectionVertical.
			set { 
				messageVector = value;
				messageStrFormat.FormatFlags = messageVector.Equals(MSGVECTOR_H) ? 
					StringFormatFlags.LineLimit : 
					StringFormatFlags.DirectionVertical;
			}
		}
		private string message;													/// <remarks>メッセージを取得及びセットします。</remarks> 
		public string Message
		{
			get { return message; }
			// MessageList is rebuilt by splitting on LF only, so a CR stays at the end of its
			// line: "a\nb" gives ["a","b"], "a\n" gives ["a",""], and null or empty gives an empty
			// list with Message set to "".
			set
			{
				MessageList.Clear();

				if (string.IsNullOrEmpty(value)){
					message = "";
				}else{
					message = value;
					System.Text.StringBuilder buff = new System.Text.StringBuilder("");
					for (int i = 0; i < message.Length; i++)
					{
						if (message.Substring(i, 1).Equals("\n"))
						{
							MessageList.Add(buff.ToString());
							buff = new System.Text.StringBuilder("");
						}
						else
						{
							buff.Append(message.Substring(i, 1));
						}
					}
					MessageList.Add(buff.ToString());
				}
			}
		}

		public List<string> MessageList = new List<string>();
		public StringFormatFlags MsgFormat = StringFormatFlags.LineLimit;
		public int MessageFontSize = 10;

		private int isNextLine = 0;
		private SolidBrush messageBrush = new SolidBrush(Color.Blue);
		private Font messageFont = new Font("normal", 10);
		private StringFormat messageStrFormat = new StringFormat(StringFormatFlags.LineLimit);

		/// <summary>
		/// releaseAbsolute clears both pointing flags; the rectangles stay empty until position and
		/// size are set.
		/// </summary>
		public PostCardLabelItemUnit(string className)
		{
			ClassName = className;
			OuterRect = new Rectangle();
			InnerRect = new Rectangle();
			AllowReSizeStatus = RESIZEABLE_NO;
			InnerSolidBrush = new SolidBrush(Color.LightBlue);
			OuterPen = new Pen(Brushes.LightGreen);

			releaseAbsolute();
		}

		/// <summary>
		/// Text is laid out in a fixed 400 by 400 box from the current location, not in the item's
		/// own rectangle.
		/// </summary>
		public void drawInnerRect(PaintEventArgs ev)
		{
			ev.Graphics.FillRectangle(InnerSolidBrush, InnerRect);
			drawDirectReSizeRect(ev);
			ev.Graphics.DrawString(Message, messageFont, messageBrush, new Rectangle(CurrentLocationX, CurrentLocationY, 400, 400), messageStrFormat);
		}
		public void drawOuterRect(PaintEventArgs ev)
		{
			ev.Graphics.DrawRectangle(OuterPen, OuterRect);
			drawDirectReSizeRect(ev);
			ev.Graphics.DrawString(Message, messageFont, messageBrush, new Rectangle(CurrentLocationX, CurrentLocationY, 400, 400), messageStrFormat);
		}
		public void drawUnionRect(PaintEventArgs ev)
		{
			ev.Graphics.FillRectangle(InnerSolidBrush, InnerRect);
			drawDirectReSizeRect(ev);
			ev.Graphics.DrawRectangle(OuterPen, OuterRect);

			// Returning here when Message is empty also guards MessageList[0] below, since a
			// non-empty Message always leaves at least one entry.
			if (string.IsNullOrEmpty(messageVector) || string.IsNullOrEmpty(Message))return;

			messageBrush.Color = fontColor;
			// アドレスが縦の場合、行ごとにずらして描画します。
			if (MessageVector.Equals(MSGVECTOR_V))
			{
				isNextLine = 0;
				// Each line is drawn one line-height further left, using the height of the first
				// line: with a height of 15 the lines start at X, X-15 and X-30, so columns run
				// right to left.
				int messageWidthBasePos = TextRenderer.MeasureText(MessageList[0], messageFont).Height;
				foreach (string msg in MessageList)
				{
					ev.Graphics.DrawString(msg, messageFont, messageBrush, new Rectangle(CurrentLocationX + (-(messageWidthBasePos * isNextLine)), CurrentLocationY, 400, 400), messageStrFormat);
					isNextLine++;
				}
				isNextLine = 0;
			}
			else
			{
				ev.Graphics.DrawString(Message, messageFont, messageBrush, new Rectangle(CurrentLocationX, CurrentLocationY, 400, 400), messageStrFormat);
			}
		}

		/// <summary>
		/// Draws a filled triangle where resizing is allowed: bottom centre pointing down for V,
		/// right middle pointing right for H, and the bottom-right corner for BOTH. For an inner
		/// rectangle (0,0,100,40) with V the points are (45,34), (55,34) and (50,39). A status
		/// matching none of the constants draws nothing.
		/// </summary>
		private void drawDirectReSizeRect(PaintEventArgs ev)
		{
			Brush pointBrush = null;
			Point[] points = null;

			// 随時サイズ変更が可能かどうかを取得。
			if (AllowReSizeStatus.Equals(RESIZEABLE_NO))
			{
				// サイズ変更は許されてない
			}else
			{
				// 変更可能な場合、対象枠線上にモジュールを表示する。
				if (AllowReSizeStatus.Equals(RESIZEABLE_V))
				{
					pointBrush = Brushes.Blue;
					points = new Point[3]{
						new Point(
								InnerRect.X + (InnerRect.Width/2) - 5, 
								InnerRect.Y + (InnerRect.Height   - 6)),
						new Point(
								InnerRect.X + (InnerRect.Width/2) + 5, 
								InnerRect.Y + (InnerRect.Height   - 6)),
						new Point(
								InnerRect.X + (InnerRect.Width/2), 
								InnerRect.Y + (InnerRect.Height  - 1))
					};
				}
				else if (AllowReSizeStatus.Equals(RESIZEABLE_H))
				{
					pointBrush = Brushes.Blue;
					points = new Point[3]{
						new Point(
								InnerRect.X + (InnerRect.Width  - 6), 
								InnerRect.Y + (InnerRect.Height/2) - 5),
						new Point(
								InnerRect.X + (InnerRect.Width  - 6), 
								InnerRect.Y + (InnerRect.Height/2) + 5),
						new Point(
								InnerRect.X + (InnerRect.Width  - 1), 
								InnerRect.Y + (InnerRect.Height/2) - 1)
					};
				}
				else if (AllowReSizeStatus.Equals(RESIZEABLE_BOTH))
				{
					pointBrush = Brushes.LightGreen;
					points = new Point[3]{
						new Point(
								InnerRect.X + (InnerRect.Width  - 12), 
								InnerRect.Y + (InnerRect.Height - 1)),
						new Point(
								InnerRect.X + (InnerRect.Width  - 1), 
								InnerRect.Y + (InnerRect.Height - 12)),
						new Point(
								InnerRect.X + (InnerRect.Width  - 1), 
								InnerRect.Y + (InnerRect.Height - 1))
					};
				}

				// リサイズ出来るならレクトを表示
				if (pointBrush != null && points != null)
				{
					ev.Graphics.FillPolygon(pointBrush, points);
				}
			}
		}
	}
}

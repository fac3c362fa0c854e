/*
 * Draws a clickable label as a translucent polygon with bold text, and swaps its brush while the
 * mouse is over it. Painting goes to a Graphics created once from the control in the constructor
 * rather than the one in PaintEventArgs. That lets the mouse enter and leave handlers call draw
 * directly with null arguments for an immediate repaint. Clicks are passed on through
 * OnClickedEvent.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PostCardGaldelin.Ui.New
{
	/// <summary>
	/// デザインされたラベル。
	/// </summary>
	public class DesignedLabel : UserControl
	{
		/// <summary>
		/// クリックされた時発生するイベントです。
		/// </summary>
		public event System.EventHandler OnClickedEvent;

		private string text_ = "あいうえお";
		private bool isMouseOn_;
		bool IsMouseOn { get { return isMouseOn_; } set { isMouseOn_ = value; } }
		Graphics graphics;
		Design degign1;
		Design forecusedDegign1;

		private System.ComponentModel.IContainer components = null;

		public DesignedLabel(){
			InitializeComponent();

			// setBackColor runs before brushBack_ exists; its null check covers this first call.
			setBackColor();
			graphics = this.CreateGraphics();
			degign1 = new Design();
			forecusedDegign1 = new Design();
			textFont_ = new System.Drawing.Font(FontFamily.GenericSerif, 14f, System.Drawing.FontStyle.Bold);

			this.MouseEnter += new System.EventHandler(mouseEnter);
			this.MouseLeave += new System.EventHandler(mouseLeave);
			this.Paint      += new System.Windows.Forms.PaintEventHandler(draw);
			this.Click		+= new System.EventHandler(onClicked);
		}
		private Font textFont_;

		public enum BackColorTypes
		{
			LightBlue   = 10,
			YellowGreen = 20,
			Orange		= 30,
		}
		private BackColorTypes backColor_ = BackColorTypes.LightBlue;
		public BackColorTypes BackColorType
		{
			get { return backColor_; }
			set { backColor_ = value; setBackColor(); }
		}

		public string TextValue { get { return text_; } set{ text_ = value; } }

		SolidBrush brushBack_;

		/// <summary>
		/// The previous brush is disposed before a new one with alpha 150 is made, and any type
		/// other than LightBlue or YellowGreen becomes Orange. Changing BackColorType does not
		/// repaint, so the new colour shows on the next draw.
		/// </summary>
		private void setBackColor()
		{
			if (brushBack_ != null) brushBack_.Dispose();
			brushBack_ = backColor_ == BackColorTypes.LightBlue ? new SolidBrush(Color.FromArgb(150, Color.LightBlue)) :
						 backColor_ == BackColorTypes.YellowGreen ? new SolidBrush(Color.FromArgb(150, Color.YellowGreen)) :
						 new SolidBrush(Color.FromArgb(150, Color.Orange));
		}

		/// <summary>
		/// 描画
		/// </summary>
		private void draw(object sender, PaintEventArgs ev)
		{
			// The background is cleared first, so the translucent shape is not laid over the last
			// one. The hover shape is drawn in light green, and otherwise the shape uses the chosen
			// back color brush.
			graphics.Clear(this.BackColor);
			if (isMouseOn_)
				degign1.draw(graphics, Brushes.LightGreen);
			else
				forecusedDegign1.draw(graphics, brushBack_);
			// The text is drawn after the polygon so it stays on top, at a fixed offset of
			// (20,10).
			graphics.DrawString(text_, textFont_, Brushes.Black , 20f, 10f);
		}

		private void onClicked(object sender, System.EventArgs ev)
		{
			if (OnClickedEvent != null) OnClickedEvent(this, ev);
		}

		private void mouseEnter(object sender, System.EventArgs ev)
		{
			isMouseOn_ = true;
			draw(null, null);
		}

		private void mouseLeave(object sender, System.EventArgs ev)
		{
			isMouseOn_ = false;
			draw(null, null);
		}

		/// <summary>
		/// The Graphics, Font and brush were created by this control, so they are disposed along
		/// with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (disposing)
			{
				graphics.Dispose();
				textFont_.Dispose();
				brushBack_.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// DesignedLabel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Azure;
			this.Name = "FunnyBallSlider";
			this.Size = new System.Drawing.Size(120, 40);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Both Design instances hold the same five fixed points in control coordinates, which lie
		/// within the 120 by 40 size set in InitializeComponent.
		/// </summary>
		private class Design
		{
			IList<Point> rectPoints;

			public Design()
			{
				createPrimRect();
			}
			private void createPrimRect()
			{
				rectPoints = new List<Point>();

				rectPoints.Add(new Point(30, 5));
				rectPoints.Add(new Point(5, 15));
				rectPoints.Add(new Point(20, 40));
				rectPoints.Add(new Point(115, 32));
				rectPoints.Add(new Point(20, 20));
			}

			public void draw(Graphics graphics, Brush brush)
			{
				drawRect(graphics, brush);
			}
			/// <summary>
			/// The points are copied into an array because FillPolygon takes a Point[].
			/// </summary>
			private void drawRect(Graphics graphics, Brush brush)
			{
				Point[] pts = new Point[rectPoints.Count];
				for (int i = 0; i < rectPoints.Count; i++)
					pts[i] = rectPoints[i];

				graphics.FillPolygon(brush, pts);
			}
		}
	}
}

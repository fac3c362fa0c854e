/*
 * Draws a postcard-sized backing rectangle on a picture box that fills the control, and lets the
 * user drag the label and illustration items held in two public lists. The Load handler creates
 * the rectangle object and stretches the picture box. Every later size or layout change moves that
 * rectangle, so Load must run before any of those calls. A press records the cursor point and
 * marks the items under it. A move hands the offset to the first marked item, and a release
 * unmarks all items and repaints. The two selection events fire on a press that marks at least one
 * item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PostCardGaldelin.Ui.Controls
{
    public class LayoutBaseUserControl : UserControl
    {
        private IContainer components = null;

        /// <summary>
        /// Holds the current layout code. setPostCardLayoutType does not update it, so callers must
        /// keep it in step themselves.
        /// </summary>
        public string layoutType = "V";  //V:縦,H:横
        public readonly string layoutTypeV = "V";  //V:縦
        public readonly string layoutTypeH = "H";  //H:横
        
        /// <summary>
        /// The two orientations share one pair of sizes with width and height swapped: 300x450 for
        /// V and 450x300 for H.
        /// </summary>
        private readonly int widthAsTypeV = 300;
        private readonly int heightAsTypeV = 450;
        private readonly int widthAsTypeH = 450;
        private readonly int heightAsTypeH = 300;

        /// <summary>
        /// The press point used by MouseMove. Offsets are measured from here, not from the previous
        /// move.
        /// </summary>
        private int mouseDownLocationX = 0;
        private int mouseDownLocationY = 0;
        public LayoutBaseUserControl()
        {
            InitializeComponent();

            labelList = new List<PostCardLabelItemUnit>();
            illustList = new List<PostCardIllustItemUnit>();
        }

        PictureBox pictureBox1;

        /// <summary>
        /// Private backing field for OnLabelItemSelectedEvent. It stays null until a handler is
        /// added, which is why MouseDown checks it for null before raising it.
        /// </summary>
        private event EventHandler labelItemSelected;
        public event EventHandler OnLabelItemSelectedEvent
        {
            add
            {
                labelItemSelected += value;
            }

            remove
            {
                labelItemSelected -= value;
            }
        }

        private event EventHandler illustItemSelected;

        public event EventHandler OnIllustItemSelectedEvent
        {
            add
            {
                illustItemSelected += value;
            }

            remove
            {
                illustItemSelected -= value;
            }
        }

        public List<PostCardLabelItemUnit> labelList;
        public List<PostCardIllustItemUnit> illustList;
        /// <summary>
        /// The postcard background rectangle. It is null until the Load handler runs, and every
        /// Inner*, Width, Height and layout setter reads it.
        /// </summary>
        protected PostCardLabelItemUnit postCardLayoutRectangleClass;


        /// <summary>
        /// Hides Control.Width with new, so only assignments made through this type recenter the
        /// rectangle. Assigning through a Control or UserControl reference skips adjustLocation.
        /// </summary>
        public new int Width
        {
            get
            {
                return this.Size.Width;
            }
            set
            {
                if (value == this.Size.Width)
                    return;
                this.Size = new Size(value, this.Size.Height);

                adjustLocation();
            }
        }

        public new int Height
        {
            get
            {
                return this.Size.Height;
            }
            set
            {
                if (value == this.Size.Height)
                    return;
                this.Size = new Size(this.Size.Width, value);

                adjustLocation();
            }
        }
        
        /// <summary>
        /// Resizes the postcard rectangle and recenters it within the control's current size.
        /// </summary>
        public int InnerWidth
        {
            get
            {
                return postCardLayoutRectangleClass.RectWidth;
            }

            set
            {
                if (value == postCardLayoutRectangleClass.RectWidth)
                    return;

                postCardLayoutRectangleClass.RectWidth = value;

                adjustLocation();
            }
        }

        public int InnerHeight
        {
            get
            {
                return postCardLayoutRectangleClass.RectHeight;
            }

            set
            {
                if (value == postCardLayoutRectangleClass.RectHeight)
                    return;

                postCardLayoutRectangleClass.RectHeight = value;

                adjustLocation();
            }
        }



        protected PictureBox pictureBox
        {
            get { return pictureBox1; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();

            //
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(21, 29);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(275, 327);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseDown += new MouseEventHandler(this.PostCardLayoutUserControl_MouseDown);
            this.pictureBox1.MouseMove += new MouseEventHandler(this.PostCardLayoutUserControl_MouseMove);
            this.pictureBox1.MouseUp += new MouseEventHandler(this.PostCardLayoutUserControl_MouseUp);
            // 
            //PostCardLayoutUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSlateGray;
            this.Controls.Add(this.pictureBox1);
            this.Name = "PostCardLayoutUserControl";
            this.Size = new System.Drawing.Size(321, 396);
            this.Load += new EventHandler(this.PostCardLayoutUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Centers the rectangle on each axis, or pins that axis to 0 when the rectangle is larger
        /// than the control. Example: a 321x396 control with a 300x450 rectangle gives X =
        /// (321-300)/2 = 10 by integer division, and Y = 0 because 396 &lt; 450. It sets both the
        /// Default and Current locations.
        /// </summary>
        private void adjustLocation()
        {
            if (Height < InnerHeight)
            {
                postCardLayoutRectangleClass.DefaultLocationY = 0;
                postCardLayoutRectangleClass.CurrentLocationY = 0;
            }
            else
            {
                postCardLayoutRectangleClass.DefaultLocationY = (Height - InnerHeight) / 2;
                postCardLayoutRectangleClass.CurrentLocationY = (Height - InnerHeight) / 2;
            }

            if (Width < InnerWidth)
            {
                postCardLayoutRectangleClass.DefaultLocationX = 0;
                postCardLayoutRectangleClass.CurrentLocationX = 0;
            }
            else
            {
                postCardLayoutRectangleClass.DefaultLocationX = (Width - InnerWidth) / 2;
                postCardLayoutRectangleClass.CurrentLocationX = (Width - InnerWidth) / 2;
            }
        }

        /// <summary>
        /// Builds the rectangle with the vertical size. Unlike adjustLocation, this does not clamp,
        /// so a 396-high control gives Y = (396-450)/2 = -27. It sets only the Current location.
        /// </summary>
        private void PostCardLayoutUserControl_Load(object sender, EventArgs e)
        {
            postCardLayoutRectangleClass = new PostCardLabelItemUnit("PostCardLayoutRectangleClass");            
            postCardLayoutRectangleClass.InnerSolidBrush = new SolidBrush(Color.WhiteSmoke);
            postCardLayoutRectangleClass.RectWidth = widthAsTypeV;
            postCardLayoutRectangleClass.RectHeight = heightAsTypeV;
            postCardLayoutRectangleClass.CurrentLocationX = (Width - widthAsTypeV) / 2;
            postCardLayoutRectangleClass.CurrentLocationY = (Height - heightAsTypeV) / 2;

            // Replaces the designer size and position so the picture box covers the whole control
            // at the origin. Mouse coordinates on the picture box therefore match control
            // coordinates.
            pictureBox1.Width = Width;
            pictureBox1.Height = Height;
            pictureBox1.Location = new Point(0, 0);
        }

        
        /// <summary>
        /// Any string other than the two codes leaves everything unchanged. A null argument throws
        /// because Equals is called on it. Neither branch clamps negative offsets or sets the
        /// Default location, unlike adjustLocation.
        /// </summary>
        public void setPostCardLayoutType(string type_VorH)
        {
            if (type_VorH.Equals(layoutTypeV))
            {
                postCardLayoutRectangleClass.RectWidth = widthAsTypeV;
                postCardLayoutRectangleClass.RectHeight = heightAsTypeV;
                postCardLayoutRectangleClass.CurrentLocationX = (Width - widthAsTypeV) / 2;
                postCardLayoutRectangleClass.CurrentLocationY = (Height - heightAsTypeV) / 2;
            }
            else if (type_VorH.Equals(layoutTypeH))
            {
                postCardLayoutRectangleClass.RectWidth = widthAsTypeH;
                postCardLayoutRectangleClass.RectHeight = heightAsTypeH;
                postCardLayoutRectangleClass.CurrentLocationX = (Width - widthAsTypeH) / 2;
                postCardLayoutRectangleClass.CurrentLocationY = (Height - heightAsTypeH) / 2;
            }
        }
        
        /// <summary>
        /// Painting order sets stacking: the background first, then illustrations, then labels.
        /// Labels therefore appear on top of illustrations where they overlap.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            postCardLayoutRectangleClass.drawInnerRect(e);
            foreach (PostCardIllustItemUnit temp in this.illustList)
            {
                temp.drawUnionRect(e);
            }
            foreach (PostCardLabelItemUnit temp in this.labelList)
            {
                temp.drawUnionRect(e);
            }
        }


        /// <summary>
        /// First clears the previous state on every item, then starts pointing on every item
        /// containing the press point. Overlapping items can all become pointed at once.
        /// </summary>
        private void PostCardLayoutUserControl_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDownLocationX = e.X;
            mouseDownLocationY = e.Y;

            foreach (PostCardLabelItemUnit temp in labelList)
            {
                temp.releaseAbsolute();
            }
            foreach (PostCardIllustItemUnit temp in illustList)
            {
                temp.releaseAbsolute();
            }

            foreach (PostCardLabelItemUnit temp in labelList)
            {
                if (temp.isContain(e.X, e.Y))
                    temp.startPoint();
            }
            foreach (PostCardIllustItemUnit temp in illustList)
            {
                if (temp.isContain(e.X, e.Y))
                    temp.startPoint();
            }

            //ハンドル「イベント」管理
            if (labelItemSelected != null && getPointedLabelItems().Count > 0)
            {
                labelItemSelected(this, e);
            }
            if (illustItemSelected != null && getPointedIllustItems().Count > 0)
            {
                illustItemSelected(this, e);
            }
        }

        private void PostCardLayoutUserControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Both lists are iterated as PostCardItem, so endPoint is reached through that type
            // for labels and illustrations alike.
            foreach (PostCardItem temp in labelList)
                temp.endPoint();
            foreach (PostCardItem temp in illustList)
                temp.endPoint();

            // Repaints once after the release so the final positions are drawn.
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Only one item moves per event: the first pointed label, or else the first pointed
        /// illustration. Example: a press at (100,50) and a move to (110,45) pass movePoint(10,-5).
        /// Because the offset is from the press point, it grows with the whole drag rather than
        /// each step.
        /// </summary>
        private void PostCardLayoutUserControl_MouseMove(object sender, MouseEventArgs e)
        {
            foreach (PostCardLabelItemUnit temp in labelList)
            {
                if (temp.IsPointing)
                {
                    temp.movePoint(e.X - mouseDownLocationX, e.Y - mouseDownLocationY);
                    pictureBox1.Refresh();
                    return;
                }
            }
            foreach (PostCardIllustItemUnit temp in illustList)
            {
                if (temp.IsPointing)
                {
                    temp.movePoint(e.X - mouseDownLocationX, e.Y - mouseDownLocationY);
                    pictureBox1.Refresh();
                    return;
                }
            }
        }


        /// <summary>
        /// Starts pointing on every illustration containing the point, without releasing earlier
        /// ones first, unlike MouseDown.
        /// </summary>
        protected void pointIllustItems(int x, int y)
        {
            foreach (PostCardIllustItemUnit temp in this.illustList)
            {
                if (temp.isContain(x, y))
                    temp.startPoint();
            }
        }

        /// <summary>
        /// Selects by pointing state, not by coordinates. It returns a new list, which is empty
        /// when nothing is pointed.
        /// </summary>
        public List<PostCardLabelItemUnit> getPointedLabelItems()
        {
            List<PostCardLabelItemUnit> temp = new List<PostCardLabelItemUnit>();
            foreach (PostCardLabelItemUnit item in labelList)
            {
                if (item.IsPointing)
                {
                    temp.Add(item);
                }
            }
            return temp;
        }

        public List<PostCardIllustItemUnit> getPointedIllustItems()
        {
            List<PostCardIllustItemUnit> temp = new List<PostCardIllustItemUnit>();
            foreach (PostCardIllustItemUnit item in illustList)
            {
                if (item.IsPointing)
                {
                    temp.Add(item);
                }
            }
            return temp;
        }

        /// <summary>
        /// Hit-tests by coordinates whatever the pointing state, and returns every containing label
        /// in list order.
        /// </summary>
        protected List<PostCardLabelItemUnit> getPointingLabelItems(int x, int y)
        {
            List<PostCardLabelItemUnit> temp = new List<PostCardLabelItemUnit>();
            foreach (PostCardLabelItemUnit item in this.labelList)
            {
                if (item.isContain(x, y))
                {
                    temp.Add(item);
                }
            }
            return temp;
        }

        /// <summary>
        /// Returns only the first containing label in list order, or null when none contains the
        /// point. It checks labels only, never illustrations.
        /// </summary>
        protected PostCardLabelItemUnit getHitInnerRectClassPrim(int locationX, int locationY)
        {
            foreach (PostCardLabelItemUnit temp in labelList)
            {
                if (temp.isContain(locationX, locationY))
                {
                    return temp;
                }
            }
            return null;
        }
    }
}

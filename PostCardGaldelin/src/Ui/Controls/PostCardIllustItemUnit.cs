/*
 * Represents one drawable item on the postcard canvas: an optional image, an optional multi-line
 * message, inner and outer rectangles and a resize marker. Setting Image or ImageFilePath sizes
 * both rectangles from the picture. Setting Message splits it into MessageList, which vertical
 * drawing uses. The three draw methods paint at CurrentLocationX and CurrentLocationY, and
 * drawOuterRect adds the resize marker chosen by AllowReSizeStatus.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace PostCardGaldelin.Ui.Controls {

    public class PostCardIllustItemUnit : PostCardItem {

        /// <summary>
        /// String tags compared by value with Equals; the constructor sets AllowReSizeStatus to
        /// RESIZEABLE_NO, and MsgVector starts as MSGVECTOR_H.
        /// </summary>
        public static readonly string RESIZEABLE_NO   = "RESIZEABLE_NO";
        public static readonly string RESIZEABLE_V    = "RESIZEABLE_V";
        public static readonly string RESIZEABLE_H    = "RESIZEABLE_H";
        public static readonly string RESIZEABLE_BOTH = "RESIZEABLE_BOTH";

        public static readonly string MSGVECTOR_V     = "V";
        public static readonly string MSGVECTOR_H     = "H";
        
        private Image image;
        public  Image Image { 
            get => image;
            set { 
                image = value;
                // A null image leaves the current size unchanged; a 120 by 80 picture sets both
                // rectangles to 120 by 80.
                if(image == null) return;
                RectWidth  = image.Width;
                RectHeight = image.Height;
            }
        }
        
        private string imageFilePath;
        public  string ImageFilePath {
            get => imageFilePath;
            set {
                imageFilePath = value;
                // The file is read once when it exists. A missing file sets the size to 60 by 60.
                if(File.Exists(value)){
                    // Assigns the field directly, bypassing the Image setter, so the sizing is
                    // repeated here.
                    image = Image.FromFile(value);
                    RectWidth  = image.Width;
                    RectHeight = image.Height;
                } else {
                    image = null;
                    RectWidth  = 60;
                    RectHeight = 60;
                }
            }
        }
        
        public string ImageFileName {get; set;}
        
        public List<string> MessageList = new List<string>();
        
        private string message;
        public  string Message {
            get => message;
            set {
                // Splits on each "\n" character and always adds the last piece, so "ab\ncd" gives
                // ["ab", "cd"] and "ab\n" gives ["ab", ""]. A "\r" before "\n" stays at the end of
                // its piece.
                if(string.IsNullOrEmpty(value)){
                    message = "";
                    MessageList.Clear();
                } else {
                    message = value;
                    MessageList.Clear();
                    System.Text.StringBuilder sb = new System.Text.StringBuilder("");
                    for(int i=0; i<message.Length; i++){
                        if(message.Substring(i, 1).Equals("\n")){
                            MessageList.Add(sb.ToString());
                            sb = new System.Text.StringBuilder("");
                        } else {
                            sb.Append(message.Substring(i, 1));
                        }
                    }
                    MessageList.Add(sb.ToString());
                }
            }
        }
        
        public string               MsgVector       = MSGVECTOR_H;
        /// <summary>
        /// LineLimit is passed into every StringFormat used for the message, and the font size
        /// applies to all message drawing.
        /// </summary>
        public StringFormatFlags    MsgFormat       = StringFormatFlags.LineLimit;
        public int                  MessageFontSize = 10;
        
        /// <summary>
        /// Reads from InnerRect but writes the same value to both rectangles, which keeps them
        /// equal in size; RectHeight follows the same rule.
        /// </summary>
        public int RectWidth {
            get => InnerRect.Width;
            set { 
                InnerRect.Width = value;
                OuterRect.Width = value;
            }
        }
        
        public int RectHeight {
            get => InnerRect.Height;
            set {
                InnerRect.Height = value;
                OuterRect.Height = value;
            }
        }

        public SolidBrush InnerSolidBrush;
        public SolidBrush OuterSolidBrush;

        
        public string AllowReSizeStatus;

        /// <summary>
        /// A new item has empty rectangles, no resize marker, and yellow-green brushes for both
        /// fill and outline.
        /// </summary>
        public PostCardIllustItemUnit(string className){

            ClassName       = className;
            OuterRect       = new Rectangle();
            InnerRect       = new Rectangle();
            AllowReSizeStatus = RESIZEABLE_NO;
            
            InnerSolidBrush = new SolidBrush(Color.YellowGreen);
            OuterSolidBrush = new SolidBrush(Color.YellowGreen);
        }

        public string getName() {
            return ClassName;
        }
        
        /// <summary>
        /// Column counter for vertical messages; it is reset at the start of each vertical draw.
        /// </summary>
        private int isNextLine = 0;
        
        /// <summary>
        /// Draws the image at its natural size, or a 20 by 20 placeholder square when there is
        /// none.
        /// </summary>
        public void drawInnerRect(PaintEventArgs ev){
            if(this.Image != null){
                ev.Graphics.DrawImage(this.Image, CurrentLocationX, CurrentLocationY);
            } else {
                ev.Graphics.FillRectangle(InnerSolidBrush, CurrentLocationX, CurrentLocationY, 20, 20);
            }
        }
        
        /// <summary>
        /// Outlines OuterRect, adds the resize marker, then draws the whole Message clipped to a
        /// 400 by 400 box at the current location.
        /// </summary>
        public void drawOuterRect(PaintEventArgs ev){
            using (Pen pen = new Pen(OuterSolidBrush)) ev.Graphics.DrawRectangle(pen, OuterRect);
            
            drawDirectReSizeRect(ev);

            using (Font font = new Font("normal", MessageFontSize))
            using (StringFormat format = new StringFormat(MsgFormat))
                ev.Graphics.DrawString(Message, font, Brushes.Blue, new Rectangle(CurrentLocationX, CurrentLocationY, 400, 400), format);
        }
        
        /// <summary>
        /// Fills the item area, draws the image on top and then the outline, and returns early when
        /// there is no message.
        /// </summary>
        public void drawUnionRect(PaintEventArgs ev){
            ev.Graphics.FillRectangle(InnerSolidBrush, CurrentLocationX, CurrentLocationY, RectWidth, RectHeight);
            if(this.Image != null){
                ev.Graphics.DrawImage(this.Image, CurrentLocationX, CurrentLocationY);
                using (Pen pen = new Pen(OuterSolidBrush)) ev.Graphics.DrawRectangle(pen, OuterRect);
            } else {
                using (Pen pen = new Pen(OuterSolidBrush)) ev.Graphics.DrawRectangle(pen, OuterRect);
            }
            
            if(string.IsNullOrEmpty(this.Message)) return;
            
            using (Font font = new Font("normal", MessageFontSize))
            using (StringFormat format = new StringFormat(MsgFormat))
            if(MsgVector.Equals(PostCardLabelItemUnit.MSGVECTOR_V)){
                isNextLine = 0;
                foreach(string tmp in MessageList){
                    ev.Graphics.DrawString(tmp, font, Brushes.Blue, new Rectangle(CurrentLocationX+13*isNextLine, CurrentLocationY, 400, 400), format);
                    isNextLine++;
                }
            } else {
                ev.Graphics.DrawString(this.Message, font, Brushes.Blue, new Rectangle(CurrentLocationX, CurrentLocationY, 400, 400), format);
            }
        }

        /// <summary>
        /// Draws a small triangle inside InnerRect showing the allowed resize direction: bottom
        /// centre for vertical, right centre for horizontal, bottom-right corner for both. For an
        /// InnerRect of (0, 0, 100, 40) the vertical marker is (45, 34), (55, 34), (50, 39).
        /// </summary>
        private void drawDirectReSizeRect(PaintEventArgs ev){

            Brush brush = null;
            Point[] plist = null;

            if(AllowReSizeStatus.Equals(PostCardLabelItemUnit.RESIZEABLE_NO)) return;
            
            if(AllowReSizeStatus.Equals(PostCardLabelItemUnit.RESIZEABLE_V)){
                brush = Brushes.Blue;
                plist = new Point[] {
                    new Point(InnerRect.X + InnerRect.Width / 2 - 5, InnerRect.Y + InnerRect.Height - 6),
                    new Point(InnerRect.X + InnerRect.Width / 2 + 5, InnerRect.Y + InnerRect.Height - 6),
                    new Point(InnerRect.X + InnerRect.Width / 2    , InnerRect.Y + InnerRect.Height - 1)
                };
            } else if(AllowReSizeStatus.Equals(PostCardLabelItemUnit.RESIZEABLE_H)){
                brush = Brushes.Blue;
                plist = new Point[] {
                    new Point(InnerRect.X + InnerRect.Width - 6, InnerRect.Y + InnerRect.Height / 2 - 5),
                    new Point(InnerRect.X + InnerRect.Width - 6, InnerRect.Y + InnerRect.Height / 2 + 5),
                    new Point(InnerRect.X + InnerRect.Width - 1, InnerRect.Y + InnerRect.Height / 2 - 1)
                };
            } else if(AllowReSizeStatus.Equals(PostCardLabelItemUnit.RESIZEABLE_BOTH)){
                brush = Brushes.LightGreen;
                plist = new Point[] {
                    new Point(InnerRect.X + InnerRect.Width - 12, InnerRect.Y + InnerRect.Height - 1),
                    new Point(InnerRect.X + InnerRect.Width - 1, InnerRect.Y + InnerRect.Height - 12),
                    new Point(InnerRect.X + InnerRect.Width - 1, InnerRect.Y + InnerRect.Height - 1)
                };
            }
            
            // A status matching none of the three cases leaves the brush and points null, so
            // nothing is drawn.
            if(brush != null && plist != null){
                ev.Graphics.FillPolygon(brush, plist);
            }
        }
    }
}

/*
 * Provides a WinForms drawing surface, sized to a vertical postcard, on which message and
 * illustration items can be dragged with the mouse. Items are registered under string keys in two
 * dictionaries, and each wraps its content model in an ILayoutItem subclass whose Rect follows the
 * model's x and y. Mouse down picks the hit item, checking messages before illustrations; mouse
 * move shifts it by the mouse delta and writes the new position back to the model; mouse up
 * releases it. On-screen drawing goes through a Graphics cached at construction, while saveImage
 * repeats the item and frame drawing onto a bitmap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using PostCardGaldelin.Global;
using Galdelin.Framework.DataClient.Model;
using Galdelin.Framework.Utils;
using PostCardGaldelin.DataClient.Model;

namespace PostCardGaldelin.Ui.Controls
{
    /// <summary>
    /// レイヤ画面<see cref="UserControl"/>クラス
    /// 任意のオブジェクトをレイヤ上にドラッグ・アンド・ドロップによって移動可能
    /// </summary>
    public class NewPaperLayer2 : UserControl
    {
        /// <summary>
        /// 描画の種類
        /// </summary>
        public enum DrawTypes { SAVE_IMG = 0, ILLUST_LAYOUT, RESEIVER_LAYOUT };

        /// <summary>
        /// 描画の種類を取得・設定
        /// </summary>
        public DrawTypes DrawType { get; set; }

        /// <summary>
        /// マウスのドラッグ・アンド・ドロップによって選択中のアイテム変更イベント
        /// </summary>
        public event MouseEventHandler OnSelectedItemChangedEvent;

        /// <summary>
        /// アイテムツールチップ
        /// </summary>
        private ToolTip tooltip = new ToolTip();

        /// <summary>
        /// コンポーネントコンテナ
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 描画オブジェクト
        /// </summary>
        private Graphics graphics_;

        /// <summary>
        /// レイヤ枠線オブジェクト
        /// </summary>
        private Pen layerPen_;

        /// <summary>
        /// 位置線オブジェクト
        /// </summary>
        private Pen vhPen_;

        /// <summary>
        /// レイヤ枠
        /// </summary>
        private Rectangle RectBaseOuter_;

        /// <summary>
        /// 宛先郵便番号上３桁枠１
        /// </summary>
        private Rectangle RectBasePre1_;

        /// <summary>
        /// 宛先郵便番号上３桁枠２
        /// </summary>
        private Rectangle RectBasePre2_;

        /// <summary>
        /// 宛先郵便番号上３桁枠３
        /// </summary>
        private Rectangle RectBasePre3_;

        /// <summary>
        /// 宛先郵便番号下４桁枠１
        /// </summary>
        private Rectangle RectBasePost1_;

        /// <summary>
        /// 宛先郵便番号下４桁枠２
        /// </summary>
        private Rectangle RectBasePost2_;

        /// <summary>
        /// 宛先郵便番号下４桁枠３
        /// </summary>
        private Rectangle RectBasePost3_;

        /// <summary>
        /// 宛先郵便番号下４桁枠４
        /// </summary>
        private Rectangle RectBasePost4_;

        /// <summary>
        /// 差出人部分郵便番号枠１
        /// </summary>
        private Rectangle RectBaseSenderPre1_;

        /// <summary>
        /// 差出人部分郵便番号枠２
        /// </summary>
        private Rectangle RectBaseSenderPre2_;

        /// <summary>
        /// 差出人部分郵便番号枠３
        /// </summary>
        private Rectangle RectBaseSenderPre3_;

        /// <summary>
        /// 差出人部分郵便番号下４桁枠１
        /// </summary>
        private Rectangle RectBaseSenderPost1_;

        /// <summary>
        /// 差出人部分郵便番号下４桁枠２
        /// </summary>
        private Rectangle RectBaseSenderPost2_;

        /// <summary>
        /// 差出人部分郵便番号下４桁枠３
        /// </summary>
        private Rectangle RectBaseSenderPost3_;

        /// <summary>
        /// 差出人部分郵便番号下４桁枠４
        /// </summary>
        private Rectangle RectBaseSenderPost4_;

        /// <summary>
        /// 選択中のアイテム
        /// </summary>
        private ILayoutItem selectedItem { get; set; }
        /// <summary>
        /// マウス押下フラグ
        /// </summary>
        private bool isMouseDown { get; set; }

        /// <summary>
        /// 保有している画像アイテム
        /// </summary>
        public Dictionary<string, IllustRectangle> illustItems { get; set; }

        /// <summary>
        /// 保有しているメッセージ
        /// </summary>
        public Dictionary<string, MsgRectangle> msgItems { get; set; }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NewPaperLayer2()
        {
            InitializeComponent();

            // Only the initial size; onResized keeps the outer frame in step with later size
            // changes.
            this.Size = new System.Drawing.Size(GlobalSettings.PaperVertical.PAPER_WIDTH, GlobalSettings.PaperVertical.PAPER_HEIGHT);

            // The cached Graphics is created once here and used by every drawLayout call;
            // forceCreateGraphics replaces it and Dispose releases it.
            this.graphics_ = this.CreateGraphics();

            // The properties stay publicly settable: the label drawing methods accept a null or
            // empty dictionary, but the mouse handlers and clearMsgItemsAbsolutory use them
            // without a null check.
            this.illustItems = new Dictionary<string, IllustRectangle>();
            this.msgItems = new Dictionary<string, MsgRectangle>();

            // Orange 2-pixel pen for the postcode boxes and the outer frame; the grid pen below is
            // light gray at alpha 64 of 255, so its lines are faint.
            this.layerPen_ = new Pen(Brushes.Orange, 2);
            this.vhPen_ = new Pen(new SolidBrush(Color.FromArgb(64, Color.LightGray)));
            this.RectBaseOuter_ = new Rectangle();
            this.RectBasePre1_ = new Rectangle();
            this.RectBasePre2_ = new Rectangle();
            this.RectBasePre3_ = new Rectangle();
            this.RectBasePost1_ = new Rectangle();
            this.RectBasePost2_ = new Rectangle();
            this.RectBasePost3_ = new Rectangle();
            this.RectBasePost4_ = new Rectangle();
            this.RectBaseSenderPre1_ = new Rectangle();
            this.RectBaseSenderPre2_ = new Rectangle();
            this.RectBaseSenderPre3_ = new Rectangle();
            this.RectBaseSenderPost1_ = new Rectangle();
            this.RectBaseSenderPost2_ = new Rectangle();
            this.RectBaseSenderPost3_ = new Rectangle();
            this.RectBaseSenderPost4_ = new Rectangle();

            // Sets the box geometry and draws once right away through the cached Graphics.
            this.adjustLayer();

            this.Resize += new EventHandler(this.onResized);
            this.Paint += new PaintEventHandler(this.paint);
            // Down, move and up form the drag cycle: down records the grabbed item and the mouse
            // point, move shifts the item, up clears the selection.
            this.MouseDown += new MouseEventHandler((sender, ev) => this.onMouseDownMethod(sender, ev));
            this.MouseUp += new MouseEventHandler((sender, ev) => this.onMouseUpMethod(sender, ev));
            this.MouseMove += new MouseEventHandler(this.onMouseMoveMethod);
        }
        #endregion

        /// <summary>
        /// Empties the message dictionary without clearing each entry's model reference, unlike
        /// removeMsgItem; illustration items are kept.
        /// </summary>
        public void clearMsgItemsAbsolutory()
        {
            this.msgItems.Clear();
        }

        /// <summary>
        /// レイヤリサイズイベント
        /// </summary>
        private void onResized(object sender, EventArgs ev)
        {
            this.adjustLayer();
        }

        /// <summary>
        /// レイヤ整形
        /// </summary>
        private void adjustLayer()
        {
            // Only the outer frame depends on the control size: it is inset 1 pixel on each side,
            // so a 300x500 control gets a 298x498 frame from (1,1). All other boxes sit at fixed
            // pixel positions.
            this.RectBaseOuter_.Location = new System.Drawing.Point(1, 1);
            this.RectBaseOuter_.Width = this.Width - 2;
            this.RectBaseOuter_.Height = this.Height - 2;

            // Receiver postcode boxes: three upper-digit boxes 23x32 at y 48, 28 apart (170, 198,
            // 226), then four lower-digit boxes 23x30 at y 50, 27 apart from x 255.
            this.RectBasePre1_.Location = new System.Drawing.Point(170, 48);
            this.RectBasePre1_.Width = 23;
            this.RectBasePre1_.Height = 32;

            this.RectBasePre2_.Location = new System.Drawing.Point(198, 48);
            this.RectBasePre2_.Width = 23;
            this.RectBasePre2_.Height = 32;

            this.RectBasePre3_.Location = new System.Drawing.Point(226, 48);
            this.RectBasePre3_.Width = 23;
            this.RectBasePre3_.Height = 32;

            this.RectBasePost1_.Location = new System.Drawing.Point(255, 50);
            this.RectBasePost1_.Width = 23;
            this.RectBasePost1_.Height = 30;

            this.RectBasePost2_.Location = new System.Drawing.Point(282, 50);
            this.RectBasePost2_.Width = 23;
            this.RectBasePost2_.Height = 30;

            this.RectBasePost3_.Location = new System.Drawing.Point(309, 50);
            this.RectBasePost3_.Width = 23;
            this.RectBasePost3_.Height = 30;

            this.RectBasePost4_.Location = new System.Drawing.Point(336, 50);
            this.RectBasePost4_.Width = 23;
            this.RectBasePost4_.Height = 30;

            // Sender postcode boxes are smaller (16x26) and touch each other along y 478: three
            // from x 27 in steps of 16, a 3-pixel gap, then four from x 78.
            this.RectBaseSenderPre1_.Location = new System.Drawing.Point(27, 478);
            this.RectBaseSenderPre1_.Width = 16;
            this.RectBaseSenderPre1_.Height = 26;

            this.RectBaseSenderPre2_.Location = new System.Drawing.Point(43, 478);
            this.RectBaseSenderPre2_.Width = 16;
            this.RectBaseSenderPre2_.Height = 26;

            this.RectBaseSenderPre3_.Location = new System.Drawing.Point(59, 478);
            this.RectBaseSenderPre3_.Width = 16;
            this.RectBaseSenderPre3_.Height = 26;

            this.RectBaseSenderPost1_.Location = new System.Drawing.Point(78, 478);
            this.RectBaseSenderPost1_.Width = 16;
            this.RectBaseSenderPost1_.Height = 26;

            this.RectBaseSenderPost2_.Location = new System.Drawing.Point(94, 478);
            this.RectBaseSenderPost2_.Width = 16;
            this.RectBaseSenderPost2_.Height = 26;

            this.RectBaseSenderPost3_.Location = new System.Drawing.Point(110, 478);
            this.RectBaseSenderPost3_.Width = 16;
            this.RectBaseSenderPost3_.Height = 26;

            this.RectBaseSenderPost4_.Location = new System.Drawing.Point(126, 478);
            this.RectBaseSenderPost4_.Width = 16;
            this.RectBaseSenderPost4_.Height = 26;

            this.drawLayout();
        }

        /// <summary>
        /// 描画イベント
        /// </summary>
        private void paint(object sender, PaintEventArgs ev)
        {
            // Draws through the cached Graphics, not the one supplied in ev.
            this.drawLayout();
        }

        #region addItemメソッド
        /// <summary>
        /// 文字列追加メソッド
        /// </summary>
        /// <param name="itemKey">アイテムのキー</param>
        /// <param name="item">描画対象の文字列コンテンツ</param>
        /// <param name="rectColor">矩形の塗りつぶし色</param>
        public void addMsgItem(string itemKey, MsgItemContentModel item, Color rectColor)
        {
            // A duplicate key is ignored: the existing item keeps its model and colour.
            if (!this.msgItems.ContainsKey(itemKey))
            {
                var rect = new MsgRectangle();

                // Recolours the brush made in the MsgRectangle constructor; drawWithinRectangle
                // uses it as the box fill behind the text.
                rect.SolidBrush_.Color = rectColor;

                rect.model = item;
                // Message size is taken from the model only here; drawing does not recompute it,
                // unlike illustration items.
                rect.RectWidth = item.width;
                rect.RectHeight = item.height;
                this.msgItems.Add(itemKey, rect);
                // A new rectangle starts with X, Y and the stored mouse point at 0, so
                // move(item.x, item.y) shifts it by exactly the model coordinates: for a model at
                // (40, 120) the Rect and the stored mouse point both end at (40, 120), and those
                // same values are written back to the model.
                rect.move(item.x, item.y);
            }
        }

        /// <summary>
        /// 文字列削除メソッド
        /// </summary>
        /// <param name="itemKey">アイテムのキー</param>
        public void removeMsgItem(string itemKey)
        {
            // An unknown key is ignored; the removed entry has its model reference cleared.
            if (this.msgItems.ContainsKey(itemKey))
            {
                var itemRecord = this.msgItems[itemKey];
                this.msgItems.Remove(itemKey);
                itemRecord.model = null;
                itemRecord = null;
            }
        }

        /// <summary>
        /// 画像アイテム追加メソッド
        /// </summary>
        /// <param name="itemKey">アイテムのキー</param>
        /// <param name="item">描画対象の画像コンテンツ</param>
        public void addIllustItem(string itemKey, IllustItemContentModel item)
        {
            // Same duplicate-key rule as addMsgItem. Illustration rectangles get no colour, and
            // the size set here from the model is replaced by the image size in
            // drawWithinRectangle.
            if (!this.illustItems.ContainsKey(itemKey))
            {
                var rect = new IllustRectangle();

                rect.model = item;

                rect.RectWidth = item.width;
                rect.RectHeight = item.height;
                this.illustItems.Add(itemKey, rect);
                rect.move(item.x, item.y);
            }
        }

        /// <summary>
        /// 画像アイテム削除メソッド
        /// </summary>
        /// <param name="itemKey">アイテムのキー</param>
        public void removeIllustItem(string itemKey)
        {
            // Same removal rule as removeMsgItem.
            if (this.illustItems.ContainsKey(itemKey))
            {
                var rectRecord = this.illustItems[itemKey];
                this.illustItems.Remove(itemKey);
                rectRecord.model = null;
                rectRecord = null;
            }
        }
        #endregion

        /// <summary>
        /// Public entry to refreshLayout for callers outside the control.
        /// </summary>
        public void forceRefreshLayoutMethod()
        {
            this.refreshLayout();
        }

        /// <summary>
        /// Disposes the current cached Graphics before creating a new one from the control; later
        /// drawLayout calls target the new object.
        /// </summary>
        public void forceCreateGraphics()
        {
            this.graphics_.Dispose();
            this.graphics_ = this.CreateGraphics();
        }

        /// <summary>
        /// 描画メソッド
        /// 
        /// 個別イベントに依存してグローバル設定を上書きしない
        /// 引数などからグローバル設定の上書き等をしない
        /// </summary>
        private void refreshLayout()
        {
            // Refresh invalidates and repaints synchronously, which raises Paint and so runs
            // drawLayout; the explicit call after it draws everything a second time.
            this.Refresh();
            this.drawLayout();
        }

        /// <summary>
        /// レイヤ描画メソッド
        /// </summary>
        private void drawLayoutWrapMethod(object sender, PaintEventArgs ev)
        {
            this.drawLayout();
        }

        /// <summary>
        /// レイヤ描画メソッド
        /// </summary>
        private void drawLayout()
        {
            // Order sets the stacking: illustrations first, messages over them, grid lines over
            // both, and the frame boxes last.
            this.drawIllustLabels(graphics_);
            this.drawMsgLabels(graphics_);
            this.drawVH(graphics_);
            this.drawLayer(graphics_);
        }

        /// <summary>
        /// 画像ラベル描画メソッド
        /// </summary>
        private void drawIllustLabels(Graphics graphics)
        {
            // The quality settings are applied to whichever Graphics is passed in, including
            // saveImage's bitmap graphics.
            if (this.illustItems == null || this.illustItems.Count == 0) return;

            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            IllustRectangle rectangle;
            foreach (var rect in this.illustItems)
            {
                rectangle = rect.Value;
                // In ILLUST_LAYOUT and RESEIVER_LAYOUT each item is drawn with its box synced from
                // the model; in SAVE_IMG only the content is drawn. Items are drawn in dictionary
                // enumeration order.
                if (DrawType == DrawTypes.ILLUST_LAYOUT || DrawType == DrawTypes.RESEIVER_LAYOUT) rectangle.drawWithinRectangle(graphics);
                else rectangle.draw(graphics);
            }
        }

        /// <summary>
        /// 文字列ラベル描画メソッド
        /// </summary>
        private void drawMsgLabels(Graphics graphics)
        {
            if (this.msgItems == null || this.msgItems.Count == 0) return;

            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            MsgRectangle rectangle;
            foreach (var rect in this.msgItems)
            {
                rectangle = rect.Value;
                // Same mode choice as for illustrations: in the layout modes each message gets its
                // filled box behind the text.
                if (DrawType == DrawTypes.ILLUST_LAYOUT || DrawType == DrawTypes.RESEIVER_LAYOUT) rectangle.drawWithinRectangle(graphics);
                else rectangle.draw(graphics);
            }
        }

        /// <summary>
        /// レイヤ描画メソッド
        /// </summary>
        private void drawLayer(Graphics graphics)
        {
            // Frames and the stamp area are drawn only in RESEIVER_LAYOUT; in the other modes this
            // draws nothing, so saved images then carry no frames.
            if (this.DrawType == DrawTypes.RESEIVER_LAYOUT)
            {
                graphics.DrawRectangle(this.layerPen_, this.RectBasePre1_);
                graphics.DrawRectangle(this.layerPen_, this.RectBasePre2_);
                graphics.DrawRectangle(this.layerPen_, this.RectBasePre3_);
                graphics.DrawRectangle(this.layerPen_, this.RectBasePost1_);
                graphics.DrawRectangle(this.layerPen_, this.RectBasePost2_);
                graphics.DrawRectangle(this.layerPen_, this.RectBasePost3_);
                graphics.DrawRectangle(this.layerPen_, this.RectBasePost4_);
                graphics.DrawRectangle(this.layerPen_, this.RectBaseSenderPre1_);
                graphics.DrawRectangle(this.layerPen_, this.RectBaseSenderPre2_);
                graphics.DrawRectangle(this.layerPen_, this.RectBaseSenderPre3_);
                graphics.DrawRectangle(this.layerPen_, this.RectBaseSenderPost1_);
                graphics.DrawRectangle(this.layerPen_, this.RectBaseSenderPost2_);
                graphics.DrawRectangle(this.layerPen_, this.RectBaseSenderPost3_);
                graphics.DrawRectangle(this.layerPen_, this.RectBaseSenderPost4_);
                // The stamp area is filled, while every postcode box and the outer frame are
                // outlines only.
                this.drawKitte(graphics);
                graphics.DrawRectangle(this.layerPen_, this.RectBaseOuter_);
            }
        }

        /// <summary>
        /// 補助線描画メソッド
        /// </summary>
        private void drawVH(Graphics graphics)
        {
            // Draws on the cached control Graphics whatever is passed in, and saveImage does not
            // call it, so saved images have no grid. Vertical lines come every 10 pixels and
            // horizontal ones every 15: a 100x45 control gets x 0 to 90 and y 0, 15, 30.
            for (int i = 0; i < this.Width; i += 10) this.graphics_.DrawLine(this.vhPen_, i, 0, i, this.Height);
            for (int i = 0; i < this.Height; i += 15) this.graphics_.DrawLine(this.vhPen_, 0, i, this.Width, i);
        }

        /// <summary>
        /// 切手の描画メソッド
        /// </summary>
        private void drawKitte(Graphics graphics)
        {
            // Stamp area: an 80x100 filled block with its top-left corner at (20, 20).
            graphics.FillRectangle(Brushes.Orange, 20, 20, 80, 100);
        }

        /// <summary>
        /// 座標調整メソッド
        /// </summary>
        private void fixLocation(ref int x, ref int y)
        {
            // Snaps down to multiples of 5 for x and 10 for y by removing the remainder: (23, 47)
            // becomes (20, 40). The C# remainder takes the sign of the dividend, so negatives move
            // toward zero: -7 becomes -5.
            x = x % 5 != 0 ? x - x % 5 : x;
            y = y % 10 != 0 ? y - y % 10 : y;
        }

        private void showLocationToolTip(ILayoutItem item, int x, int y)
        {
            // Shows only while the point hits the item, and reports the item's top-left position,
            // not the mouse position, placed at the mouse point.
            if (item.IsHitting(x, y)) this.tooltip.Show("位置 X:" + item.X.ToString() + ", Y:" + item.Y.ToString(), this, x, y);
        }

        #region イベント
        /// <summary>
        /// マウス押下イベント
        /// </summary>
        protected void onMouseDownMethod(object sender, MouseEventArgs ev)
        {
            // Set even when nothing is hit; onMouseMoveMethod still does nothing then, because
            // selectedItem stays null.
            this.isMouseDown = true;
            ILayoutItem item = null;

            // The loop does not stop at the first hit, so where boxes overlap the last hit in
            // enumeration order is chosen. IsHitting also requires the model's Enable to read
            // TRUE, ignoring case.
            foreach (var msg in this.msgItems)
            {
                var record = msg.Value;
                if (record.IsHitting(ev.X, ev.Y)) item = record;
            }
            this.selectedItem = item;

            // A hit message takes priority: illustrations are searched only when no message was
            // hit. A selected message is always made movable and raises OnSelectedItemChangedEvent
            // with the item, not the control, as sender.
            if (this.selectedItem != null)
            {
                this.selectedItem.IsMoveable = true;
                if (this.selectedItem.IsMoveable)
                {
                    // Recording the press point makes the first move delta relative to the grab
                    // point, so the item does not jump to the cursor.
                    this.selectedItem.MouseLocationX = ev.X; this.selectedItem.MouseLocationY = ev.Y;
                    if (this.OnSelectedItemChangedEvent != null) this.OnSelectedItemChangedEvent(this.selectedItem, ev);
                    this.showLocationToolTip(this.selectedItem, ev.X, ev.Y);
                }
            }
            else
            {
                // Same last-hit rule for illustrations; no selection-changed event is raised for
                // them.
                foreach (var illust in this.illustItems)
                {
                    var record = illust.Value;
                    if (record.IsHitting(ev.X, ev.Y)) item = record;
                }
                this.selectedItem = item;

                if (this.selectedItem != null)
                {
                    this.selectedItem.IsMoveable = this.selectedItem.IsHitting(ev.X, ev.Y);
                    if (this.selectedItem.IsMoveable)
                    {
                        this.selectedItem.MouseLocationX = ev.X; this.selectedItem.MouseLocationY = ev.Y;
                        this.showLocationToolTip(this.selectedItem, ev.X, ev.Y);
                    }
                }
            }
        }

        /// <summary>
        /// マウスがリリースされたときのイベント
        /// </summary>
        protected void onMouseUpMethod(object sender, MouseEventArgs ev)
        {
            // Releases every item, not only the selected one, and repaints only when an item was
            // being dragged.
            this.isMouseDown = false;
            this.tooltip.Hide(this);

            foreach (var msg in this.msgItems) msg.Value.IsMoveable = false;
            foreach (var illust in this.illustItems) illust.Value.IsMoveable = false;

            if (this.selectedItem != null) this.Refresh();

            this.selectedItem = null;
        }

        private void onMouseMoveMethod(object sender, MouseEventArgs ev)
        {
            // Moves are ignored unless a press selected an item, so hovering without a press does
            // nothing.
            if (!this.isMouseDown || this.selectedItem == null) return;

            int x = ev.X, y = ev.Y;

            // マウスダウン中は、選択中のオブジェクトの座標を変更する。
            this.showLocationToolTip(this.selectedItem, ev.X, ev.Y);
            // Shifts by the delta from the last recorded mouse point and updates the model;
            // positions are not snapped, so the item follows the cursor pixel by pixel.
            this.selectedItem.move(x, y);
            // Repaints synchronously on every move event, redrawing through Paint.
            this.Refresh();
        }
        #endregion

        /// <summary>
        /// Renders illustrations, messages and, in RESEIVER_LAYOUT only, the frames onto a new
        /// bitmap of the control's size, using the current DrawType; the grid is left out.
        /// </summary>
        public Image saveImage(bool isVisibleBack)
        {
            Image dst = new Bitmap(this.Width, this.Height);
            using (var graphics = Graphics.FromImage(dst))
            {
                // With the back hidden the fill is white at alpha 1 of 255, nearly transparent but
                // not fully.
                var backBrush = new SolidBrush((isVisibleBack) ? Color.White : Color.FromArgb(1, Color.White));
                graphics.FillRectangle(backBrush, 0, 0, this.Width, this.Height);
                backBrush.Dispose();
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                this.drawIllustLabels(graphics);
                this.drawMsgLabels(graphics);
                this.drawLayer(graphics);
            }
            // The result is a copy of dst, and dst itself is disposed once copied.
            using (dst) return new Bitmap(dst);
        }

        /// <summary>
        /// リソースを破棄するメソッド
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it exists; the cached Graphics is released only on
            // the disposing path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing) this.graphics_.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }

    /// <summary>
    /// 矩形の抽象クラス
    /// </summary>
    public abstract class ILayoutItem
    {
        /// <summary>
        /// 配置オブジェクトモデル
        /// </summary>
        public IContentModel model;

        /// <summary>
        /// コントロールの矩形
        /// </summary>
        public Rectangle Rect;

        /// <summary>
        /// コントロールの塗りつぶし色
        /// </summary>
        public SolidBrush SolidBrush_;

        /// <summary>
        /// コントロールの枠線ペン
        /// </summary>
        public Pen Pen_;

        /// <summary>
        /// コントロール名を取得・設定
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 移動可能状態かどうかを取得・設定
        /// </summary>
        public bool IsMoveable { get; set; }

        /// <summary>
        /// コントロールのマウス座標Xを取得・設定
        /// </summary>
        public int MouseLocationX { get; set; }

        /// <summary>
        /// コントロールのマウス座標Yを取得・設定
        /// </summary>
        public int MouseLocationY { get; set; }

        /// <summary>
        /// The setters are protected; outside the class hierarchy, position changes come through
        /// move or through the public Rect field.
        /// </summary>
        public int X
        {
            get { return this.Rect.Location.X; }
            protected set { this.Rect.X = value; }
        }

        public int Y
        {
            get { return this.Rect.Location.Y; }
            protected set { this.Rect.Y = value; }
        }

        /// <summary>
        /// Width and height are publicly settable and write straight to Rect.
        /// </summary>
        public int RectWidth
        {
            get { return this.Rect.Width; }
            set { this.Rect.Width = value; }
        }

        public int RectHeight
        {
            get { return this.Rect.Height; }
            set { this.Rect.Height = value; }
        }

        /// <summary>
        /// Subclasses copy X and Y into their content model; move calls this after every shift so
        /// the model and the rectangle stay equal.
        /// </summary>
        protected abstract void updateLayoutModelLocation();

        /// <summary>
        /// The base hit test never hits; subclasses override it to check Rect and the model's
        /// Enable flag.
        /// </summary>
        public virtual bool IsHitting(int x, int y)
        {
            return false;
        }

        /// <summary>
        /// Trace: grabbed with MouseLocationX 100 while X is 50, a move to 110 gives a delta of 10,
        /// so X becomes 60 and MouseLocationX 110, keeping the grab offset of 50.
        /// </summary>
        public void move(int xMouseLocation, int yMouseLocation)
        {
            this.moveLocation(xMouseLocation - this.MouseLocationX, yMouseLocation - this.MouseLocationY);
            this.updateLayoutModelLocation();
        }

        private void moveLocation(int xLength, int yLength)
        {
            this.X += xLength;
            this.Y += yLength;
            this.updateMouseLocation(xLength, yLength);
        }

        private void updateMouseLocation(int xLength, int yLength)
        {
            this.MouseLocationX += xLength;
            this.MouseLocationY += yLength;
        }

        /// <summary>
        /// drawWithinRectangle syncs Rect from the model and draws the bounding box as well; draw
        /// renders only the content.
        /// </summary>
        public abstract void drawWithinRectangle(Graphics g);
        public abstract void draw(Graphics g);
    }

    public class MsgRectangle : ILayoutItem
    {
        /// <summary>
        /// One text brush per rectangle, recoloured from the model before each string is drawn.
        /// </summary>
        SolidBrush fontBrush = new SolidBrush(Color.Black);

        public MsgRectangle()
        {
            this.Rect = new Rectangle();
            this.Pen_ = new Pen(Brushes.LightGreen);
            this.SolidBrush_ = new SolidBrush(Color.LightGreen);
            this.IsMoveable = false;
            // The chained assignment zeroes X, Y and the stored mouse point; move relies on this
            // when an item is first placed.
            this.MouseLocationY = this.MouseLocationX = this.Y = this.X = 0;
            // Default 15x20 size until addMsgItem applies the model's size.
            this.Rect.Width = 15;
            this.Rect.Height = 20;
        }

        public override bool IsHitting(int x, int y)
        {
            // Hits only inside Rect and only when the model's Enable string equals TRUE, ignoring
            // case.
            return (this.Rect.Contains(x, y) && (this.model as MsgItemContentModel).Enable.ToUpper().Equals(true.ToString().ToUpper()));
        }

        protected override void updateLayoutModelLocation()
        {
            (this.model as MsgItemContentModel).x = this.X;
            (this.model as MsgItemContentModel).y = this.Y;
        }

        public override void drawWithinRectangle(Graphics g)
        {
            var model = this.model as MsgItemContentModel;
            // Only an Enable of FALSE, in any case, skips drawing, so other values are drawn but
            // never hit, because IsHitting needs TRUE.
            if (model.Enable.ToUpper().Equals("FALSE")) return;
            // Rect is reset from the model before drawing, so a position written to the model
            // elsewhere appears on the next paint.
            this.Rect.X = model.x;
            this.Rect.Y = model.y;
            g.FillRectangle(this.SolidBrush_, this.Rect);
            if (!string.IsNullOrEmpty(model.message))
            {
                this.fontBrush.Color = model.FontColor;
                // The emptiness test is on message in both branches; vertical text then draws
                // messageMirror instead.
                if (model.isMsgDirectVertical) g.DrawString(model.messageMirror, model.font, this.fontBrush, model.x, model.y, model.msgFormat);
                else g.DrawString(model.message, model.font, this.fontBrush, model.x, model.y, model.msgFormat);
            }
        }

        public override void draw(Graphics g)
        {
            var model = this.model as MsgItemContentModel;
            // Same content drawing as drawWithinRectangle, but with no fill box and no change to
            // Rect.
            if (model.Enable.ToUpper().Equals("FALSE")) return;
            if (!string.IsNullOrEmpty(model.message))
            {
                this.fontBrush.Color = model.FontColor;
                if (model.isMsgDirectVertical) g.DrawString(model.messageMirror, model.font, this.fontBrush, model.x, model.y, model.msgFormat);
                else g.DrawString(model.message, model.font, this.fontBrush, model.x, model.y, model.msgFormat);
            }
        }
    }

    public class IllustRectangle : ILayoutItem
    {
        public IllustRectangle()
        {
            this.Rect = new Rectangle();
            this.IsMoveable = false;
            this.MouseLocationY = this.MouseLocationX = this.Y = this.X = 0;
            // Default 10x50 size; drawWithinRectangle replaces it with the image size, or with
            // 100x100 when there is no image.
            this.Rect.Width = 10;
            this.Rect.Height = 50;
        }

        public override bool IsHitting(int x, int y)
        {
            // Same Enable rule as MsgRectangle.IsHitting.
            return (this.Rect.Contains(x, y) && (this.model as IllustItemContentModel).Enable.ToUpper().Equals(true.ToString().ToUpper()));
        }

        protected override void updateLayoutModelLocation()
        {
            (this.model as IllustItemContentModel).x = this.X;
            (this.model as IllustItemContentModel).y = this.Y;
        }

        public override void drawWithinRectangle(Graphics g)
        {
            var model = this.model as IllustItemContentModel;
            if (model.Enable.ToUpper().Equals("FALSE")) return;
            this.Rect.X = model.x;
            this.Rect.Y = model.y;
            // Without an image the box is 100x100, so there is still a visible, hittable area;
            // with one it matches the image's pixel size, overriding the size set in
            // addIllustItem.
            this.Rect.Width = (model.illust == null) ? 100 : model.illust.Width;
            this.Rect.Height = (model.illust == null) ? 100 : model.illust.Height;
            // The image is drawn at its own size at the model position, then outlined with a
            // 2-pixel gray border.
            if (model.illust != null) g.DrawImage(model.illust, model.x, model.y);
            // A new Pen is created, and disposed, on every draw call.
            using (var pen = new Pen(Brushes.Gray, 2)) g.DrawRectangle(pen, this.Rect);
        }

        public override void draw(Graphics g)
        {
            var model = this.model as IllustItemContentModel;
            // Draws only the image, with no outline, and leaves Rect unchanged.
            if (model.Enable.ToUpper().Equals("FALSE")) return;
            if (model.illust != null) g.DrawImage(model.illust, model.x, model.y);
        }
    }
}

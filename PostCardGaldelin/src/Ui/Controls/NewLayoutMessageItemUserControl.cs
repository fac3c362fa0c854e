/*
 * Shows a small grid of message settings (add flag, size, font, colour) bound to a list of blank
 * models, and hands back the bound models through BindingItems. The data source and the
 * colour-click handler are set only on Load, so before Load the grid has no bound rows and
 * BindingItems returns an empty list. Picking a colour changes only the clicked cell's look.
 */
using PostCardGaldelin.DataClient.DAO;
using PostCardGaldelin.DataClient.Model;
using PostCardGaldelin.Global;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

namespace PostCardGaldelin.Ui.Controls
{
    public class NewLayoutMessageItemUserControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView1;
        private DataGridViewCheckBoxColumn ADD;
        private DataGridViewComboBoxColumn SIZE;
        private DataGridViewComboBoxColumn FONT;
        private DataGridViewButtonColumn COLOR;

        /// <summary>
        /// Reads the rows fresh on each access. Rows with no bound item, such as the new-row
        /// placeholder, are skipped.
        /// </summary>
        public List<LayoutIllustContentModel> BindingItems
        {
            get {
                var list = new List<LayoutIllustContentModel>();
                foreach (DataGridViewRow row in dataGridView1.Rows) {
                    var item = row.DataBoundItem as LayoutIllustContentModel;
                    if (item != null)
                        list.Add(item);
                }

                return list;
            }
        }

        public NewLayoutMessageItemUserControl()
        {
            InitializeComponent();

            Load += new EventHandler(load);
        }

        private void load(Object sender, EventArgs ev) {

            // データソース
            var sourse = new List<LayoutIllustContentModel>();

            // The grid always starts with exactly four message rows.
            for (var i = 0; i < 4; i++) {
                sourse.Add(new LayoutIllustContentModel());
            }

            // Each grid row is bound to one element of this list, in list order, so BindingItems
            // hands back these same four model objects.
            this.dataGridView1.DataSource = sourse;

            dataGridView1.CellContentClick += new DataGridViewCellEventHandler(onClickedColorCell);
        }

        private void onClickedColorCell(Object sender , DataGridViewCellEventArgs ev) {
            
            // 選択した色のセルか
            if (ev.RowIndex < 0 || ev.ColumnIndex != COLOR.Index)
                return;

            var colorDialog = new ColorDialog();

            // The dialog is modal with this control as its owner; cancelling leaves the cell style
            // as it was.
            if (colorDialog.ShowDialog(this) == DialogResult.OK) {
                Color c = colorDialog.Color;
                // BackColor and ForeColor are given the same value, so the cell shows as solid
                // colour. The colour is stored only in the cell style, not in the bound model.
                dataGridView1.CurrentCell.Style.BackColor = c;
                dataGridView1.CurrentCell.Style.ForeColor = c;
            }
            // The dialog is disposed after each click, whatever the dialog result.
            colorDialog.Dispose();
        }

        private void dataGridView1_DragEnter(object sender, DragEventArgs e)
        {
            Debug.WriteLine("");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column widths 60 + 60 + 120 + 50 = 290 fit inside the 326-wide grid. Because row
        /// deletion is off, users cannot remove the rows added on Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.ADD = new DataGridViewCheckBoxColumn();
            this.SIZE = new DataGridViewComboBoxColumn();
            this.FONT = new DataGridViewComboBoxColumn();
            this.COLOR = new DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.ADD,
                this.SIZE,
                this.FONT,
                this.COLOR});
            this.dataGridView1.Location = new Point(3, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new Size(326, 127);
            this.dataGridView1.TabIndex = 218;
            this.dataGridView1.DragEnter += new DragEventHandler(this.dataGridView1_DragEnter);
            // 
            // ADD
            // 
            this.ADD.HeaderText = "ﾒｯｾｰｼﾞ";
            this.ADD.Name = "ADD";
            this.ADD.Resizable = DataGridViewTriState.True;
            this.ADD.SortMode = DataGridViewColumnSortMode.Automatic;
            this.ADD.Width = 60;
            // 
            // SIZE
            // 
            this.SIZE.HeaderText = "ｻｲｽﾞ";
            this.SIZE.Name = "SIZE";
            this.SIZE.Resizable = DataGridViewTriState.True;
            this.SIZE.SortMode = DataGridViewColumnSortMode.Automatic;
            this.SIZE.Width = 60;
            // 
            // FONT
            // 
            this.FONT.HeaderText = "ﾌｫﾝﾄ";
            this.FONT.Name = "FONT";
            this.FONT.Width = 120;
            // 
            // COLOR
            // 
            this.COLOR.HeaderText = "色";
            this.COLOR.Name = "COLOR";
            this.COLOR.Resizable = DataGridViewTriState.True;
            this.COLOR.Width = 50;
            // 
            // NewLayoutMessageItemUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Name = "NewLayoutMessageItemUserControl";
            this.Size = new Size(332, 134);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

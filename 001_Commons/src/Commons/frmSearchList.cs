using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace Commons
{
    /// <summary>
    /// The drop-down list of a SearchBox. It shows the owner's Items in dgv1, one column per search
    /// field (every data column when the setting names no fields). Typing in txtSearch searches
    /// the owner again with its GetTextCondition, once MinCharSearch characters are typed. Enter or
    /// a double-click selects the current row through the owner's SelectItem; Escape or clicking
    /// elsewhere closes without a change. Closing only hides the list, because the SearchBox keeps
    /// one instance, and raises the owner's AfterSelectItemFormClosed. btnAdd raises the owner's
    /// ItemAdd (or ItemAddByKey after a choice when AddNewItemTypes is filled); the "appedit" and
    /// "appdelete" button columns raise ItemEdit and ItemDelete with the row. The list stays open
    /// for these, so their handlers can refresh it (ListFiller turns OnDeActivatedMustBeClose off
    /// while their dialogs are up).
    /// </summary>
    public class frmSearchList : Form
    {
        private SearchBox owner;
        public TextBox txtSearch;
        public Button btnAdd;
        public CheckBox chkFavorite;
        public GridEX dgv1;
        private Panel pnlTop;
        private ContextMenuStrip mnuAdd;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// True while the list shows only the user's favourites (the check box, shown when the
        /// owner's ShowFavorite is on). The owner reads it when it builds its query.
        /// </summary>
        public bool IsInFavoriteList = false;

        /// <summary>
        /// While true, the list closes when another window takes the focus.
        /// </summary>
        public bool OnDeActivatedMustBeClose = true;

        private string LastCondition = "";
        private bool IsLoading = false;
        private bool IsClosing = false;

        public frmSearchList(SearchBox owner)
        {
            this.owner = owner;
            this.InitializeComponent();
        }

        /// <summary>
        /// Shows the owner's current Items. Captions, widths, formats and visibility come from the
        /// search fields; the primary key gets a hidden column when no field shows it, so a row can
        /// always be selected by it.
        /// </summary>
        public void loadData()
        {
            IsLoading = true;
            chkFavorite.Visible = owner.ShowFavorite;
            chkFavorite.Checked = IsInFavoriteList;
            GridEXTable table = new GridEXTable();
            SearchSettingClass setting = owner.DBSetting;
            if (setting != null && owner.Items != null)
            {
                if (setting.Fields.Count == 0)
                {
                    foreach (DataColumn dc in owner.Items.Columns)
                    {
                        GridEXColumn c = table.Columns.Add(dc.ColumnName, ColumnType.Text, EditType.NoEdit);
                        c.Caption = dc.ColumnName;
                        c.DataMember = dc.ColumnName;
                    }
                }
                else
                {
                    foreach (SearchFieldClass f in setting.Fields)
                    {
                        if (table.Columns.Contains(f.Alias)) continue;
                        GridEXColumn c = table.Columns.Add(f.Alias, f.IsImage ? ColumnType.Image : ColumnType.Text, EditType.NoEdit);
                        c.DataMember = f.Alias;
                        c.Caption = f.Caption;
                        c.Visible = f.ShowInGrid;
                        if (f.ColWidth > 0) c.Width = f.ColWidth;
                        c.FormatString = f.FormatString;
                        c.FilterEditType = f.FilterType;
                    }
                }
                if (!table.Columns.Contains(setting.PK) && owner.Items.Columns.Contains(setting.PK))
                {
                    GridEXColumn pk = table.Columns.Add(setting.PK, ColumnType.Text, EditType.NoEdit);
                    pk.DataMember = setting.PK;
                    pk.Visible = false;
                }
                AddButtonColumn(table, "appedit", "ویرایش", owner.ShowEditButton);
                AddButtonColumn(table, "appdelete", "حذف", owner.ShowDeleteButton);
            }
            if (owner.GridRowHeight > 0) table.RowHeight = owner.GridRowHeight;
            dgv1.RootTable = table;
            dgv1.SetDataBinding(owner.Items, "");
            IsLoading = false;
        }

        private void AddButtonColumn(GridEXTable table, string key, string text, bool visible)
        {
            GridEXColumn c = table.Columns.Add(key, ColumnType.Button, EditType.NoEdit);
            c.BoundMode = ColumnBoundMode.Unbound;
            c.ButtonText = text;
            c.Caption = "";
            c.Width = 55;
            c.AllowSort = false;
            c.Visible = visible;
        }

        /// <summary>
        /// Columns whose field gives a width keep it; the others share what is left of the grid's
        /// width, at least 50 pixels each.
        /// </summary>
        public void SetColumnsWidth()
        {
            int fixedWidth = 0;
            List<GridEXColumn> free = new List<GridEXColumn>();
            foreach (GridEXColumn c in dgv1.RootTable.Columns)
            {
                if (!c.Visible) continue;
                if (c.ColumnType == ColumnType.Button || GetFieldWidth(c.Key) > 0)
                    fixedWidth += c.Width;
                else
                    free.Add(c);
            }
            if (free.Count == 0) return;
            int width = (dgv1.ClientSize.Width - fixedWidth - 45) / free.Count;
            if (width < 50) width = 50;
            foreach (GridEXColumn c in free)
            {
                c.Width = width;
            }
        }

        private int GetFieldWidth(string alias)
        {
            if (owner.DBSetting == null) return 0;
            foreach (SearchFieldClass f in owner.DBSetting.Fields)
            {
                if (f.Alias == alias) return f.ColWidth;
            }
            return 0;
        }

        /// <summary>
        /// Clears the search text and shows every item again.
        /// </summary>
        public void ShowAllItems()
        {
            IsLoading = true;
            txtSearch.Text = "";
            IsLoading = false;
            LastCondition = "";
            owner.SearchInDB(LastCondition);
            loadData();
        }

        /// <summary>
        /// Runs the last search again, so rows added or changed since show.
        /// </summary>
        public void RefreshItems()
        {
            owner.SearchInDB(LastCondition);
            loadData();
        }

        private void Search()
        {
            string text = txtSearch.Text;
            if (text.Trim().Length > 0 && text.Trim().Length < owner.MinCharSearch) return;
            LastCondition = text.Trim().Equals("") ? "" : owner.GetTextCondition(ref text);
            owner.SearchInDB(LastCondition);
            loadData();
            SetColumnsWidth();
        }

        /// <summary>
        /// The owner's row whose primary key the current grid row holds, or null.
        /// </summary>
        private DataRow GetCurrentItem()
        {
            GridEXRow row = dgv1.CurrentRow;
            if (row == null || owner.DBSetting == null || owner.Items == null) return null;
            GridEXCell cell = row.Cells[owner.DBSetting.PK];
            if (cell == null) return null;
            string id = cell.Value == null ? "" : cell.Value.ToString();
            foreach (DataRow dr in owner.Items.Rows)
            {
                if (dr[owner.DBSetting.PK].ToString().Equals(id)) return dr;
            }
            return null;
        }

        private void SelectCurrentRow()
        {
            DataRow dr = GetCurrentItem();
            if (dr == null) return;
            owner.SelectItem(owner.DBSetting.PK, dr[owner.DBSetting.PK]);
            CloseList();
            owner.txtTitle.Focus();
        }

        /// <summary>
        /// Hides the list once and tells the owner it closed.
        /// </summary>
        private void CloseList()
        {
            if (IsClosing) return;
            IsClosing = true;
            this.Hide();
            owner.RaisAfterSelectItemFormClosedEvent();
            IsClosing = false;
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            Search();
        }

        private void chkFavorite_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            IsInFavoriteList = chkFavorite.Checked;
            Search();
        }

        private void frmSearchList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                CloseList();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                SelectCurrentRow();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down && txtSearch.Focused)
            {
                dgv1.Focus();
                e.Handled = true;
            }
        }

        private void dgv1_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            SelectCurrentRow();
        }

        private void dgv1_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            DataRow dr = GetCurrentItem();
            if (dr == null) return;
            if (e.Column.Key == "appedit")
            {
                owner.RaisItemEditEvent(dr);
            }
            else if (e.Column.Key == "appdelete")
            {
                owner.RaisItemDeleteEvent(dr);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (owner.AddNewItemTypes.Count == 0)
            {
                owner.RaisItemAddEvent();
                return;
            }
            mnuAdd.Items.Clear();
            foreach (AddNewItemClass item in owner.AddNewItemTypes)
            {
                ToolStripItem mi = mnuAdd.Items.Add(item.Title);
                mi.Tag = item.Key;
                mi.Click += new EventHandler(this.mnuAddItem_Click);
            }
            mnuAdd.Show(btnAdd, new Point(0, btnAdd.Height));
        }

        private void mnuAddItem_Click(object sender, EventArgs e)
        {
            owner.RaisItemAddByKeyEvent((string)((ToolStripItem)sender).Tag);
        }

        private void frmSearchList_Deactivate(object sender, EventArgs e)
        {
            // The add menu takes the focus for a moment; that does not close the list.
            if (mnuAdd.Visible || !OnDeActivatedMustBeClose) return;
            if (this.Visible) CloseList();
        }

        private void frmSearchList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The owner shows this same form again, so a user close only hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                CloseList();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new Panel();
            this.txtSearch = new TextBox();
            this.btnAdd = new Button();
            this.chkFavorite = new CheckBox();
            this.dgv1 = new GridEX();
            this.mnuAdd = new ContextMenuStrip(this.components);
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            this.txtSearch.Dock = DockStyle.Fill;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
            this.btnAdd.Dock = DockStyle.Left;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.TabStop = false;
            this.btnAdd.Text = "جدید";
            this.btnAdd.Width = 55;
            this.btnAdd.Visible = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.chkFavorite.Dock = DockStyle.Right;
            this.chkFavorite.Name = "chkFavorite";
            this.chkFavorite.TabStop = false;
            this.chkFavorite.Text = "منتخب";
            this.chkFavorite.Width = 70;
            this.chkFavorite.Visible = false;
            this.chkFavorite.CheckedChanged += new EventHandler(this.chkFavorite_CheckedChanged);
            this.pnlTop.Controls.Add(this.txtSearch);
            this.pnlTop.Controls.Add(this.btnAdd);
            this.pnlTop.Controls.Add(this.chkFavorite);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Height = 26;
            this.pnlTop.Name = "pnlTop";
            this.dgv1.Dock = DockStyle.Fill;
            this.dgv1.Name = "dgv1";
            this.dgv1.TabIndex = 1;
            this.dgv1.RowDoubleClick += new RowActionEventHandler(this.dgv1_RowDoubleClick);
            this.dgv1.LinkClicked += new ColumnActionEventHandler(this.dgv1_LinkClicked);
            this.mnuAdd.Name = "mnuAdd";
            this.mnuAdd.RightToLeft = RightToLeft.Yes;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(300, 260);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.pnlTop);
            this.Font = new Font("Tahoma", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchList";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "جستجو";
            this.KeyDown += new KeyEventHandler(this.frmSearchList_KeyDown);
            this.Deactivate += new EventHandler(this.frmSearchList_Deactivate);
            this.FormClosing += new FormClosingEventHandler(this.frmSearchList_FormClosing);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

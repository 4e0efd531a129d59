// Stand-in for the commercial Janus GridEX grid: the grid control. It shows its root table's
// columns and the bound DataTable's rows in a WinForms DataGridView it hosts, and raises the
// GridEX events the Commons code handles (row double-click, cell edits, current cell, column
// sizing, link clicks, scrolling). No filter row is shown: FilterRow's cells only keep the values
// code gives them, and ApplyingFilter is never raised.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public class GridEX : Control, ISupportInitialize
    {
        internal readonly EditControls.GridView View;
        internal int SuppressSizing;
        private GridEXTable rootTable;
        private object dataSource;
        private string dataMember = "";
        private DataTable boundTable;
        private bool building;
        private int frozenColumns;
        private bool alternatingColors;
        private bool autoEdit;
        private bool allowColumnDrag = true;
        private ImageList imageList;
        private GridEXRow filterRow;
        private GridEXLayout designTimeLayout;
        private bool userEdit;

        public event RowActionEventHandler RowDoubleClick;
        public event ColumnActionEventHandler CellValueChanged;
        public event ColumnActionEventHandler CellEdited;
        public event ColumnActionEventHandler CellUpdated;
        public event ColumnActionEventHandler LinkClicked;
        public event UpdatingCellEventHandler UpdatingCell;
        public event EventHandler CurrentCellChanged;
        public event CurrentCellChangingEventHandler CurrentCellChanging;
        public event CancelEventHandler ApplyingFilter;
        public event SizingColumnEventHandler SizingColumn;
        public event EventHandler Scroll;

        public GridEX()
        {
            View = new EditControls.GridView(this);
            View.Dock = DockStyle.Fill;
            View.AutoGenerateColumns = false;
            View.AllowUserToAddRows = false;
            View.AllowUserToDeleteRows = false;
            View.MultiSelect = false;
            View.RowHeadersWidth = 24;
            View.BackgroundColor = SystemColors.Window;
            View.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            // Binds without waiting for a parent form.
            View.BindingContext = new BindingContext();
            Controls.Add(View);
            View.CellDoubleClick += View_CellDoubleClick;
            View.CellValueChanged += View_CellValueChanged;
            View.CurrentCellDirtyStateChanged += View_CurrentCellDirtyStateChanged;
            View.CellValidating += View_CellValidating;
            View.CurrentCellChanged += (s, e) => { if (!building) CurrentCellChanged?.Invoke(this, EventArgs.Empty); };
            View.ColumnWidthChanged += View_ColumnWidthChanged;
            View.CellContentClick += View_CellContentClick;
            View.CellFormatting += View_CellFormatting;
            View.Scroll += (s, e) => Scroll?.Invoke(this, EventArgs.Empty);
            // Raised after the view's own click work: Mono raises MouseClick before a click ticks a box.
            View.MouseClick += (s, e) => BeginInvoke((Action)(() => OnMouseClick(e)));
            View.MouseLeave += (s, e) => OnMouseLeave(e);
            RootTable = new GridEXTable();
        }

        #region Settings the designers set
        public bool AllowColumnDrag { get { return allowColumnDrag; } set { allowColumnDrag = value; View.AllowUserToOrderColumns = value; } }
        public bool AlternatingColors { get { return alternatingColors; } set { alternatingColors = value; View.Invalidate(); } }
        public GridEXFormatStyle AlternatingRowFormatStyle { get; } = new GridEXFormatStyle();
        public GridEXFormatStyle GroupTotalRowFormatStyle { get; } = new GridEXFormatStyle();
        public GridEXFormatStyle TotalRowFormatStyle { get; } = new GridEXFormatStyle();
        public GridEXFormatStyle LinkFormatStyle { get; } = new GridEXFormatStyle();

        /// <summary>True starts editing as soon as a cell is entered.</summary>
        public bool AutoEdit
        {
            get { return autoEdit; }
            set { autoEdit = value; View.EditMode = value ? DataGridViewEditMode.EditOnEnter : DataGridViewEditMode.EditOnKeystrokeOrF2; }
        }

        /// <summary>
        /// From here to VisualStyle, this stub only stores these settings and nothing shown or done
        /// depends on them; in Janus they steer Enter and Tab moves, the filter row, grouping, the
        /// total row and the grid's look.
        /// </summary>
        public EnterKeyBehavior EnterKeyBehavior { get; set; }
        public TabKeyBehavior TabKeyBehavior { get; set; }
        public FilterRowButtonStyle FilterRowButtonStyle { get; set; }
        public FilterMode FilterMode { get; set; }
        public bool GroupByBoxVisible { get; set; }
        public GroupMode GroupMode { get; set; }
        public GroupTotals GroupTotals { get; set; }
        public InheritableBoolean HideColumnsWhenGrouped { get; set; }
        public HideSelection HideSelection { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }
        public TotalRowPosition TotalRowPosition { get; set; }
        public InheritableBoolean TotalRow { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
        public GridEXLayoutCollection Layouts { get; } = new GridEXLayoutCollection();

        /// <summary>The layout made in the designer; its columns become the root table's.</summary>
        public GridEXLayout DesignTimeLayout
        {
            get { return designTimeLayout; }
            set { designTimeLayout = value; if (value != null) RootTable = value.CreateRootTable(); }
        }

        /// <summary>The first N shown columns stay in place when the grid scrolls sideways.</summary>
        public int FrozenColumns
        {
            get { return frozenColumns; }
            set { frozenColumns = value; ApplyFrozen(); }
        }

        /// <summary>Images that image columns show by their ImageKey.</summary>
        public ImageList ImageList
        {
            get { return imageList; }
            set { imageList = value; foreach (GridEXColumn c in rootTable.Columns) ApplyImage(c); }
        }
        #endregion

        public GridEXTable RootTable
        {
            get { return rootTable; }
            set
            {
                if (rootTable != null) rootTable.Grid = null;
                rootTable = value ?? new GridEXTable();
                rootTable.Grid = this;
                RebuildColumns();
            }
        }

        /// <summary>The DataTable, DataView or DataSet the grid shows.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set { SetDataBinding(value, dataMember); }
        }

        /// <summary>
        /// Shows dataSource's rows. A DataSet shows its table named dataMember (else its first
        /// table); a DataTable or DataView is shown as it is. With no columns in the root table, the
        /// columns are taken from the data.
        /// </summary>
        public void SetDataBinding(object dataSource, string dataMember)
        {
            this.dataSource = dataSource;
            this.dataMember = dataMember ?? "";
            object shown = dataSource;
            DataSet ds = dataSource as DataSet;
            if (ds != null)
            {
                shown = ds.Tables.Count == 0 ? null : (ds.Tables.Contains(this.dataMember) ? ds.Tables[this.dataMember] : ds.Tables[0]);
            }
            boundTable = shown as DataTable ?? (shown as DataView)?.Table;
            building = true;
            try
            {
                View.DataSource = null;
                if (boundTable != null && rootTable.Columns.Count == 0) RetrieveStructure();
                RebuildColumns();
                View.DataSource = shown;
            }
            finally { building = false; }
        }

        /// <summary>Makes one bound column for each column of the bound table.</summary>
        internal void RetrieveStructure()
        {
            GridEXTable t = new GridEXTable();
            foreach (DataColumn dc in boundTable.Columns)
            {
                t.Columns.Add(new GridEXColumn(dc.ColumnName)
                {
                    Caption = dc.Caption,
                    DataMember = dc.ColumnName,
                    ColumnType = dc.DataType == typeof(bool) ? ColumnType.CheckBox : ColumnType.Text
                });
            }
            rootTable.Grid = null;
            rootTable = t;
            t.Grid = this;
        }

        /// <summary>Shows the root table's columns again after it changed.</summary>
        internal void RebuildColumns()
        {
            bool wasBuilding = building;
            building = true;
            SuppressSizing++;
            try
            {
                // Mono's view throws when its columns go while a cell is being edited.
                View.CurrentCell = null;
                View.Columns.Clear();
                foreach (GridEXColumn c in rootTable.Columns)
                {
                    View.Columns.Add(c.CreateViewColumn(boundTable));
                    ApplyImage(c);
                }
                ApplyFrozen();
            }
            finally { SuppressSizing--; building = wasBuilding; }
        }

        private void ApplyFrozen()
        {
            int n = 0;
            foreach (DataGridViewColumn c in View.Columns)
            {
                c.Frozen = c.Visible && n < frozenColumns;
                if (c.Visible) n++;
            }
        }

        internal void ApplyImage(GridEXColumn c)
        {
            DataGridViewImageColumn ic = c.ViewColumn as DataGridViewImageColumn;
            if (ic == null) return;
            Image img = null;
            if (imageList != null && c.ImageKey.Length > 0 && imageList.Images.ContainsKey(c.ImageKey)) img = imageList.Images[c.ImageKey];
            ic.DefaultCellStyle.NullValue = img;
        }

        #region Rows
        /// <summary>The record rows in the order shown.</summary>
        public GridEXRow[] GetRows()
        {
            System.Collections.Generic.List<GridEXRow> rows = new System.Collections.Generic.List<GridEXRow>();
            for (int i = 0; i < View.Rows.Count; i++)
            {
                DataGridViewRow r = View.Rows[i];
                if (!r.IsNewRow) rows.Add(new GridEXRow(this, r));
            }
            return rows.ToArray();
        }

        public int RowCount
        {
            get
            {
                int n = View.Rows.Count;
                return View.AllowUserToAddRows && n > 0 ? n - 1 : n;
            }
        }

        /// <summary>The row that holds the current cell, or null when the grid has none.</summary>
        public GridEXRow CurrentRow
        {
            get
            {
                DataGridViewRow r = View.CurrentRow;
                if (r == null || r.IsNewRow || r.Index < 0) return null;
                return new GridEXRow(this, r);
            }
        }

        public GridEXColumn CurrentColumn
        {
            get { return View.CurrentCell == null ? null : View.Columns[View.CurrentCell.ColumnIndex].Tag as GridEXColumn; }
            set
            {
                if (value == null || value.ViewColumn == null || value.ViewColumn.Index < 0 || !value.ViewColumn.Visible) return;
                if (View.CurrentCell == null) return;
                MoveCurrentCell(View.CurrentCell.RowIndex, value.ViewColumn.Index);
            }
        }

        /// <summary>Makes row the current row, keeping the current column.</summary>
        public bool MoveTo(GridEXRow row)
        {
            if (row == null || row.RowType != RowType.Record || row.Position < 0) return false;
            int col = View.CurrentCell != null ? View.CurrentCell.ColumnIndex : -1;
            if (col < 0 || !View.Columns[col].Visible)
            {
                col = -1;
                foreach (DataGridViewColumn c in View.Columns) if (c.Visible) { col = c.Index; break; }
            }
            if (col < 0) return false;
            return MoveCurrentCell(row.Position, col);
        }

        private bool MoveCurrentCell(int rowIndex, int colIndex)
        {
            if (View.CurrentCell != null && View.CurrentCell.RowIndex == rowIndex && View.CurrentCell.ColumnIndex == colIndex) return true;
            CurrentCellChangingEventArgs e = new CurrentCellChangingEventArgs(new GridEXRow(this, View.Rows[rowIndex]), View.Columns[colIndex].Tag as GridEXColumn);
            CurrentCellChanging?.Invoke(this, e);
            if (e.Cancel) return false;
            View.CurrentCell = View.Rows[rowIndex].Cells[colIndex];
            return true;
        }

        /// <summary>The bounds of the row's cell in the column, relative to the grid.</summary>
        public Rectangle GetCellBounds(int rowPosition, GridEXColumn column)
        {
            if (column == null || column.ViewColumn == null || column.ViewColumn.Index < 0) return Rectangle.Empty;
            if (rowPosition < 0 || rowPosition >= View.Rows.Count) return Rectangle.Empty;
            Rectangle r = View.GetCellDisplayRectangle(column.ViewColumn.Index, rowPosition, false);
            r.Offset(View.Left, View.Top);
            return r;
        }

        /// <summary>The row of column totals (each column's AggregateFunction over the records).</summary>
        public GridEXRow GetTotalRow() { return new GridEXRow(this, RowType.TotalRow); }

        /// <summary>The filter row: its cells hold the filter value typed for each column.</summary>
        public GridEXRow FilterRow
        {
            get { return filterRow ?? (filterRow = new GridEXRow(this, RowType.FilterRow)); }
        }

        internal object GetTotal(GridEXColumn column)
        {
            if (column.AggregateFunction != AggregateFunction.Sum) return null;
            decimal sum = 0;
            foreach (GridEXRow r in GetRows())
            {
                object v = r.Cells[column].Value;
                if (v == null || v == DBNull.Value || v.ToString().Length == 0) continue;
                sum += Convert.ToDecimal(v);
            }
            return sum;
        }
        #endregion

        #region Events from the shown grid
        private GridEXColumn ColumnAt(int index)
        {
            return index < 0 || index >= View.Columns.Count ? null : View.Columns[index].Tag as GridEXColumn;
        }

        private void View_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || View.Rows[e.RowIndex].IsNewRow) return;
            RowDoubleClick?.Invoke(this, new RowActionEventArgs(new GridEXRow(this, View.Rows[e.RowIndex])));
        }

        private void View_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (View.IsCurrentCellDirty) userEdit = true;
            // A tick goes into the row at once, as a click in a GridEX check box does.
            if (View.IsCurrentCellDirty && View.CurrentCell is DataGridViewCheckBoxCell)
                View.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        internal void CommitTick()
        {
            DataGridViewCheckBoxCell cell = View.CurrentCell as DataGridViewCheckBoxCell;
            if (cell == null || !View.IsCurrentCellInEditMode || cell.ReadOnly) return;
            if (Equals(cell.EditedFormattedValue, cell.FormattedValue)) return;
            userEdit = true;
            View.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void View_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (building || !View.IsCurrentCellDirty || e.RowIndex < 0) return;
            GridEXColumn c = ColumnAt(e.ColumnIndex);
            if (c == null || UpdatingCell == null) return;
            UpdatingCellEventArgs u = new UpdatingCellEventArgs(c, e.FormattedValue);
            UpdatingCell(this, u);
            if (u.Cancel) View.CancelEdit();
        }

        private void View_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only values the user typed or ticked count; values set from code or by rebinding do not.
            if (building || e.RowIndex < 0 || !userEdit) return;
            userEdit = false;
            GridEXColumn c = ColumnAt(e.ColumnIndex);
            if (c == null) return;
            ColumnActionEventArgs a = new ColumnActionEventArgs(c);
            // This stub raises all three events together, once the value is already in the row; in
            // Janus, CellValueChanged is raised while the cell is still being edited, ahead of
            // UpdatingCell and CellUpdated.
            CellValueChanged?.Invoke(this, a);
            CellUpdated?.Invoke(this, a);
            CellEdited?.Invoke(this, a);
        }

        /// <summary>A click on another cell asks CurrentCellChanging first; true means it was cancelled.</summary>
        internal bool CancelCellChange(int rowIndex, int columnIndex)
        {
            if (rowIndex < 0 || columnIndex < 0 || CurrentCellChanging == null) return false;
            if (View.CurrentCell != null && View.CurrentCell.RowIndex == rowIndex && View.CurrentCell.ColumnIndex == columnIndex) return false;
            CurrentCellChangingEventArgs a = new CurrentCellChangingEventArgs(new GridEXRow(this, View.Rows[rowIndex]), ColumnAt(columnIndex));
            CurrentCellChanging(this, a);
            return a.Cancel;
        }

        private void View_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (SuppressSizing > 0 || building) return;
            GridEXColumn c = e.Column.Tag as GridEXColumn;
            if (c == null || SizingColumn == null) return;
            SizingColumnEventArgs a = new SizingColumnEventArgs(c, e.Column.Width);
            SizingColumn(this, a);
            if (a.Cancel) c.Width = c.LastWidth;
            c.LastWidth = c.Width;
        }

        private void View_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            GridEXColumn c = ColumnAt(e.ColumnIndex);
            if (c == null || (c.ColumnType != ColumnType.Image && c.ColumnType != ColumnType.Button)) return;
            LinkClicked?.Invoke(this, new ColumnActionEventArgs(c));
        }

        private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (alternatingColors && e.RowIndex % 2 == 1 && !AlternatingRowFormatStyle.BackColor.IsEmpty)
                e.CellStyle.BackColor = AlternatingRowFormatStyle.BackColor;
        }
        #endregion

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            View.Focus();
        }

        public void BeginInit() { }

        public void EndInit() { RebuildColumns(); }
    }
}

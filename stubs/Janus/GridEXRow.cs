// Stand-in for the commercial Janus GridEX grid: a row of the grid (a data record, the filter row
// or the total row) and its cells. A record's cells read and write the bound DataRow; cells of
// unbound columns keep their value in the shown grid cell.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public class GridEXRow
    {
        internal readonly GridEX Grid;
        internal readonly DataGridViewRow ViewRow;
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        private readonly RowType rowType;

        internal GridEXRow(GridEX grid, DataGridViewRow viewRow)
        {
            Grid = grid; ViewRow = viewRow; rowType = RowType.Record;
            Cells = new GridEXCellCollection(this);
        }

        internal GridEXRow(GridEX grid, RowType rowType)
        {
            Grid = grid; this.rowType = rowType;
            Cells = new GridEXCellCollection(this);
        }

        public GridEXCellCollection Cells { get; }

        public RowType RowType { get { return rowType; } }

        /// <summary>Index of the row among the grid's rows as shown (-1 for the filter and total rows).</summary>
        public int Position { get { return ViewRow != null ? ViewRow.Index : -1; } }

        public int RowIndex { get { return Position; } }

        public int AbsolutePosition { get { return Position; } }

        internal DataRow DataRow
        {
            get
            {
                return (ViewRow?.DataBoundItem as DataRowView)?.Row;
            }
        }

        public void BeginEdit()
        {
            DataRow r = DataRow;
            if (r != null && r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached) r.BeginEdit();
        }

        public void EndEdit()
        {
            DataRow r = DataRow;
            if (r != null && r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached) r.EndEdit();
            if (ViewRow != null && ViewRow.DataGridView != null) ViewRow.DataGridView.InvalidateRow(ViewRow.Index);
        }

        public override bool Equals(object obj)
        {
            GridEXRow o = obj as GridEXRow;
            if (o == null) return false;
            if (ViewRow != null) return ReferenceEquals(ViewRow, o.ViewRow);
            return ReferenceEquals(this, o);
        }

        public override int GetHashCode() { return ViewRow != null ? ViewRow.GetHashCode() : base.GetHashCode(); }
    }

    public class GridEXCellCollection
    {
        private readonly GridEXRow row;

        internal GridEXCellCollection(GridEXRow row) { this.row = row; }

        /// <summary>The cell of the column with this key, or null when the grid has no such column.</summary>
        public GridEXCell this[string key]
        {
            get
            {
                GridEXColumn c = row.Grid.RootTable.Columns[key];
                return c == null ? null : new GridEXCell(row, c);
            }
        }

        public GridEXCell this[GridEXColumn column]
        {
            get { return column == null ? null : new GridEXCell(row, column); }
        }
    }

    public class GridEXCell
    {
        private readonly GridEXRow row;

        internal GridEXCell(GridEXRow row, GridEXColumn column) { this.row = row; Column = column; }

        public GridEXColumn Column { get; }

        public object Value
        {
            get
            {
                switch (row.RowType)
                {
                    case RowType.TotalRow: return row.Grid.GetTotal(Column);
                    case RowType.FilterRow:
                        object f;
                        return row.Values.TryGetValue(Column.Key, out f) ? f : null;
                }
                DataRow dr = row.DataRow;
                string member = Column.BoundMember;
                if (dr != null && member != null && dr.Table.Columns.Contains(member) && dr.RowState != DataRowState.Deleted)
                    return dr[member];
                return ViewCell?.Value;
            }
            set
            {
                if (row.RowType == RowType.FilterRow) { row.Values[Column.Key] = value; return; }
                if (row.RowType != RowType.Record) throw new InvalidOperationException("Only record cells take values.");
                DataRow dr = row.DataRow;
                string member = Column.BoundMember;
                if (dr != null && member != null && dr.Table.Columns.Contains(member))
                {
                    dr[member] = value ?? DBNull.Value;
                }
                else
                {
                    DataGridViewCell cell = ViewCell;
                    if (cell != null) cell.Value = value;
                }
                row.Grid.View.InvalidateRow(row.Position);
            }
        }

        /// <summary>The value as shown: formatted with the column's FormatString when it can be.</summary>
        public string Text
        {
            get
            {
                object v = Value;
                if (v == null || v == DBNull.Value) return "";
                IFormattable f = v as IFormattable;
                if (f != null && Column.FormatString.Length > 0) return f.ToString(Column.FormatString, null);
                return v.ToString();
            }
        }

        private DataGridViewCell ViewCell
        {
            get
            {
                if (row.ViewRow == null || Column.ViewColumn == null || Column.ViewColumn.Index < 0) return null;
                if (row.ViewRow.Index < 0) return null;
                return row.ViewRow.Cells[Column.ViewColumn.Index];
            }
        }
    }
}

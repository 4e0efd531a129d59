// Stand-in for the commercial Janus GridEX grid: a column of the grid's root table. Its settings
// are kept here and pushed to the DataGridView column that shows it.
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public class GridEXColumn
    {
        private string caption = "";
        private int width = 100;
        private bool visible = true;
        private string formatString = "";
        private EditType editType;
        private string imageKey = "";
        private string buttonText = "";
        internal GridEXTable Table;
        internal DataGridViewColumn ViewColumn;
        internal int LastWidth;

        public GridEXColumn() { }

        public GridEXColumn(string key) { Key = key; }

        public string Key { get; set; } = "";
        public string DataMember { get; set; } = "";
        public ColumnBoundMode BoundMode { get; set; }
        public ColumnType ColumnType { get; set; }
        /// <summary>
        /// AutoSizeMode, the filter, tooltip, alignment and button settings are only kept in this
        /// stub and never reach the shown column, whereas the Janus grid applies them.
        /// </summary>
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public AggregateFunction AggregateFunction { get; set; }
        public string TotalFormatString { get; set; } = "";
        public FilterEditType FilterEditType { get; set; }
        public ConditionOperator FilterRowComparison { get; set; }
        public FilterConditionOperator DefaultFilterRowComparison { get; set; }
        public FilterRowButtonStyle FilterRowButtonStyle { get; set; }
        public CellToolTip CellToolTip { get; set; }
        public string HeaderToolTip { get; set; } = "";
        public CheckBoxAlignment CheckBoxAlignment { get; set; }
        public ButtonStyle ButtonStyle { get; set; }
        public CellButtonDisplayMode ButtonDisplayMode { get; set; }
        public GridEXFormatStyle CellStyle { get; } = new GridEXFormatStyle();
        public bool AllowSort { get; set; } = true;
        public bool AllowSize { get; set; } = true;

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; if (ViewColumn != null) ViewColumn.HeaderText = caption; }
        }

        /// <summary>The width the user sized the column to, once it is shown.</summary>
        public int Width
        {
            get { return ViewColumn != null ? ViewColumn.Width : width; }
            set
            {
                width = value;
                if (ViewColumn != null && ViewColumn.Width != value && value > 0)
                {
                    GridEX g = Grid;
                    if (g != null) g.SuppressSizing++;
                    try { ViewColumn.Width = value; }
                    finally { if (g != null) g.SuppressSizing--; }
                }
            }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (ViewColumn != null) ViewColumn.Visible = value; }
        }

        public string FormatString
        {
            get { return formatString; }
            set { formatString = value ?? ""; if (ViewColumn != null) ViewColumn.DefaultCellStyle.Format = formatString; }
        }

        public EditType EditType
        {
            get { return editType; }
            set { editType = value; if (ViewColumn != null) ViewColumn.ReadOnly = value == EditType.NoEdit; }
        }

        public string ImageKey
        {
            get { return imageKey; }
            set { imageKey = value ?? ""; if (ViewColumn != null) Grid?.ApplyImage(this); }
        }

        public string ButtonText
        {
            get { return buttonText; }
            set { buttonText = value ?? ""; if (ViewColumn is DataGridViewButtonColumn b) b.Text = buttonText; }
        }

        internal GridEX Grid { get { return Table?.Grid; } }

        /// <summary>The data column the cells read and write: DataMember, or Key when it is empty.</summary>
        internal string BoundMember
        {
            get
            {
                if (BoundMode != ColumnBoundMode.Bound) return null;
                return string.IsNullOrEmpty(DataMember) ? Key : DataMember;
            }
        }

        internal bool IsCheckBox { get { return ColumnType == ColumnType.CheckBox || editType == EditType.CheckBox; } }

        /// <summary>Builds the DataGridView column that shows this column.</summary>
        internal DataGridViewColumn CreateViewColumn(System.Data.DataTable table)
        {
            DataGridViewColumn c;
            if (IsCheckBox) c = new DataGridViewCheckBoxColumn { ThreeState = false };
            else if (ColumnType == ColumnType.Image) c = new DataGridViewImageColumn();
            else if (ColumnType == ColumnType.Button) c = new DataGridViewButtonColumn { Text = buttonText, UseColumnTextForButtonValue = true };
            else c = new DataGridViewTextBoxColumn();
            c.Name = Key;
            c.HeaderText = caption;
            c.Width = width > 0 ? width : 100;
            c.Visible = visible;
            c.ReadOnly = editType == EditType.NoEdit;
            c.SortMode = AllowSort && !(c is DataGridViewButtonColumn) && !(c is DataGridViewImageColumn) ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            c.Resizable = AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False;
            c.ToolTipText = HeaderToolTip;
            c.DefaultCellStyle.Format = formatString;
            if (CellStyle.TextAlignment == TextAlignment.Center) c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            string member = BoundMember;
            if (member != null && table != null && table.Columns.Contains(member)) c.DataPropertyName = member;
            c.Tag = this;
            ViewColumn = c;
            LastWidth = c.Width;
            return c;
        }
    }
}

// Stand-in for the commercial Janus GridEX grid: the root table's column collection. Any change
// rebuilds the grid's shown columns.
namespace Janus.Windows.GridEX
{
    public class GridEXColumnCollection : Janus.Data.JanusCollectionBase
    {
        private readonly GridEXTable table;

        internal GridEXColumnCollection(GridEXTable table) { this.table = table; }

        public GridEXColumn this[int index] { get { return (GridEXColumn)List[index]; } }

        /// <summary>The column with this key, or null when there is none.</summary>
        public GridEXColumn this[string key]
        {
            get
            {
                foreach (GridEXColumn c in List)
                    if (c.Key == key) return c;
                return null;
            }
        }

        public bool Contains(string key) { return this[key] != null; }

        public GridEXColumn Add(GridEXColumn column)
        {
            column.Table = table;
            List.Add(column);
            table.Changed();
            return column;
        }

        public GridEXColumn Add(string key, ColumnType columnType, EditType editType)
        {
            return Add(new GridEXColumn(key) { ColumnType = columnType, EditType = editType });
        }

        public void Clear()
        {
            foreach (GridEXColumn c in List) { c.Table = null; c.ViewColumn = null; }
            List.Clear();
            table.Changed();
        }
    }
}

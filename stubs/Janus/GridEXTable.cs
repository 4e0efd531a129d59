// Stand-in for the commercial Janus GridEX grid: the root table (its columns and row height).
namespace Janus.Windows.GridEX
{
    public class GridEXTable
    {
        private int rowHeight = 0;
        internal GridEX Grid;

        public GridEXTable() { Columns = new GridEXColumnCollection(this); }

        public GridEXColumnCollection Columns { get; }

        /// <summary>Height of a record row in pixels.</summary>
        public int RowHeight
        {
            get { return rowHeight > 0 ? rowHeight : (Grid != null ? Grid.View.RowTemplate.Height : 22); }
            set { rowHeight = value; if (Grid != null && value > 0) Grid.View.RowTemplate.Height = value; }
        }

        internal void Changed() { Grid?.RebuildColumns(); }
    }
}

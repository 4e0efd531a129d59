// Stand-in for the commercial Janus GridEX grid: the event arguments and handlers of the grid
// events the Commons code subscribes to.
using System;
using System.ComponentModel;

namespace Janus.Windows.GridEX
{
    public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);
    public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);
    public delegate void UpdatingCellEventHandler(object sender, UpdatingCellEventArgs e);
    public delegate void CurrentCellChangingEventHandler(object sender, CurrentCellChangingEventArgs e);
    public delegate void SizingColumnEventHandler(object sender, SizingColumnEventArgs e);

    public class ColumnActionEventArgs : EventArgs
    {
        public ColumnActionEventArgs(GridEXColumn column) { Column = column; }
        public GridEXColumn Column { get; }
    }

    public class RowActionEventArgs : EventArgs
    {
        public RowActionEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; }
    }

    /// <summary>Raised before an edited value goes into the row; Cancel keeps the old value.</summary>
    public class UpdatingCellEventArgs : CancelEventArgs
    {
        public UpdatingCellEventArgs(GridEXColumn column, object value)
        {
            Column = column; Value = value;
        }
        public GridEXColumn Column { get; }
        public object Value { get; set; }
    }

    /// <summary>Raised before the current cell moves; Cancel keeps it where it is.</summary>
    public class CurrentCellChangingEventArgs : CancelEventArgs
    {
        public CurrentCellChangingEventArgs(GridEXRow row, GridEXColumn column) { Row = row; Column = column; }
        public GridEXRow Row { get; }
        public GridEXColumn Column { get; }
    }

    /// <summary>Raised when the user resizes a column; Cancel restores the old width.</summary>
    public class SizingColumnEventArgs : CancelEventArgs
    {
        public SizingColumnEventArgs(GridEXColumn column, int proposedWidth) { Column = column; ProposedWidth = proposedWidth; }
        public GridEXColumn Column { get; }
        public int ProposedWidth { get; set; }
    }
}

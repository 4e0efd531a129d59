using System;
using Janus.Windows.GridEX;

namespace Commons
{
    /// <summary>
    /// Event data of the keyboards' GridValueChanged: the grid and the column whose value changed.
    /// </summary>
    public class GridValueChangedEventArgs : EventArgs
    {
        public GridEX Grid;
        public GridEXColumn Column;
    }
}

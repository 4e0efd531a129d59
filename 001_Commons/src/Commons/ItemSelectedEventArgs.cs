/*
 * Event arguments that carry the selected item as a System.Data.DataRow.
 */
using System;

namespace Commons
{
    public class ItemSelectedEventArgs : EventArgs
    {
        public System.Data.DataRow SelectedItem;
    }
}

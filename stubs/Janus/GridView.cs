// Stand-in for the commercial Janus GridEX grid: the WinForms DataGridView inside a GridEX that
// shows its rows and cells and takes the user's edits.
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
    internal class GridView : DataGridView
    {
        private readonly GridEX owner;

        internal GridView(GridEX owner) { this.owner = owner; }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (owner.CancelCellChange(e.RowIndex, e.ColumnIndex)) return;
            base.OnCellMouseDown(e);
        }
    }
}

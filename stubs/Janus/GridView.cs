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

        // A tick by mouse or space bar goes into the row at once (Mono's check box cell toggles
        // without marking the cell dirty, so the tick is committed here).
        protected override void OnCellMouseUp(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseUp(e);
            owner.CommitTick();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            owner.CommitTick();
        }
    }
}

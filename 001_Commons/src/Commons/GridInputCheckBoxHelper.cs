/*
 * Edits one boolean grid cell by laying a 16x16 checkbox over the grid's current cell, then writes
 * the choice back to the grid row and, if one was given, a DataRow. init captures the current
 * column and row, places and seeds the checkbox, records OldValue and gives it focus. Leaving the
 * box or toggling it commits the value, removes and disposes the box, and raises ValueSet only if
 * the value changed. Arrow keys hand focus back to the grid and resend the key, so navigation
 * continues.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace Commons {
    public class GridInputCheckBoxHelper : GridInputHelper {
        public bool OldValue;
        public bool NewValue;
        public decimal NewValueDouble;
        public GridEX dgv;
        /// <summary>
        /// Col and grRow are fixed at construction, so the commit goes to the original cell even if
        /// the grid's current cell moves later.
        /// </summary>
        public GridEXColumn Col;
        public GridEXRow grRow;
        public DataRow dtRow;
        CheckBox chkInput;
        public GridInputCheckBoxHelper(GridEX dgv){
            OldValue = false;
            NewValue = false;
            NewValueDouble = 0;
            this.dgv = null;
            this.Col = null;
            this.grRow = null;
            this.dtRow = null;
            this.chkInput = null;
            init(dgv, null);
        }
        /// <summary>
        /// Same as the other constructor, but the committed value is also copied into this DataRow.
        /// </summary>
        public GridInputCheckBoxHelper(GridEX dgv, DataRow dtRow){
            OldValue = false;
            NewValue = false;
            NewValueDouble = 0;
            this.dgv = null;
            this.Col = null;
            this.grRow = null;
            this.dtRow = null;
            this.chkInput = null;
            init(dgv, dtRow);
        }
        /// <summary>
        /// The grid must have a Parent and a current row and column here, or the setup below
        /// throws.
        /// </summary>
        private void init(GridEX dgv, DataRow dtRow){
            this.dtRow = dtRow;
            this.dgv = dgv;
            this.BaseGrid = dgv;
            this.Col = dgv.CurrentColumn;
            this.grRow = dgv.CurrentRow;
            Rectangle rectangle = dgv.GetCellBounds(grRow.Position, Col);

            chkInput = new CheckBox();
            dgv.Parent.Controls.Add(chkInput);
            chkInput.BackColor = Color.LemonChiffon;
            chkInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Coordinates are in the parent's space because the box is added to dgv.Parent. For a
            // cell at X=100, width 60, with dgv.Left=10: 110+(60-16)/2 = 132. The vertical offset
            // uses the table's RowHeight, not the cell height; with RowHeight 20 it adds 2.
            chkInput.Location = new Point((rectangle.X + dgv.Left) + ( rectangle.Width - 16 ) / 2, rectangle.Y + dgv.Location.Y + ( dgv.RootTable.RowHeight - 16 )/2) ;
            chkInput.Margin = new Padding(0);
            chkInput.Name = "chkInput";
            chkInput.AutoSize = false;
            chkInput.Text = "";
            chkInput.Size = new System.Drawing.Size(16, 16);
            chkInput.TabIndex = dgv.TabIndex;
            chkInput.RightToLeft = RightToLeft.Yes;
            // Null or empty values leave the box unchecked, and DBNull's ToString is empty, so
            // DBNull does too.
            if (grRow.Cells[Col].Value != null)
                if(!grRow.Cells[Col].Value.ToString().Equals(""))
                    chkInput.Checked = Convert.ToBoolean(grRow.Cells[Col].Value);

            OldValue = chkInput.Checked;
            chkInput.BringToFront();
            chkInput.Leave += new EventHandler(chkInput_LostFocus);
            // Wired to the same handler as Leave, so a single click commits at once.
            chkInput.CheckedChanged += new EventHandler(chkInput_LostFocus);
            chkInput.KeyDown +=new KeyEventHandler(chkInput_KeyDown);
            this.chkInput.Focus();
        }
        private void chkInput_KeyDown(object sender, KeyEventArgs e){
            if (e.KeyCode == Keys.Escape){
                // If this changes Checked, CheckedChanged commits the old value. If not, the focus
                // move below raises Leave, which commits.
                this.chkInput.Checked = this.OldValue;
                dgv.Focus();
            } else if (e.KeyCode == Keys.Left){
                dgv.Focus();
                e.Handled = true;
                // DoEvents lets the focus change finish before SendKeys, so the arrow key reaches
                // the grid and not the checkbox.
                Application.DoEvents();
                SendKeys.Send("{Left}");
            } else if (e.KeyCode == Keys.Right){
                dgv.Focus();
                e.Handled = true;
                Application.DoEvents();
                SendKeys.Send("{Right}");
            } else if(e.KeyCode == Keys.Up){
                dgv.Focus();
                e.Handled = true;
                Application.DoEvents();
                SendKeys.Send("{Up}");
            } else if (e.KeyCode == Keys.Down) {
                dgv.Focus();
                e.Handled = true;
                Application.DoEvents();
                SendKeys.Send("{Down}");
            }
        }
        /// <summary>
        /// Runs from both Leave and CheckedChanged, so it can run more than once. Once the checkbox
        /// is removed (removing the focused box raises its Leave again) or disposed, repeat calls
        /// only raise the exit event.
        /// </summary>
        private void chkInput_LostFocus(object sender, EventArgs e){
            RaisInputExitedEvent();
            if (chkInput.IsDisposed || chkInput.Parent == null) return;
            grRow.BeginEdit();
            grRow.Cells[Col].Value = chkInput.Checked;
            grRow.EndEdit();
            if (dtRow != null) {
                // Written by the grid column's Key, so the DataRow needs a column of that name.
                dtRow[Col.Key] = chkInput.Checked;
            }
            this.NewValue = chkInput.Checked;
            dgv.Parent.Controls.Remove(this.chkInput);
            chkInput.Dispose();
            RaisValueSetEvent();
        }
        /// <summary>
        /// Removes the box without committing, disposing or raising any event. Each guard returns
        /// quietly if there is nothing to remove.
        /// </summary>
        public void CloseInput(){
            if (this.dgv == null)return;
            if (this.dgv.Parent == null) return;
            if (dgv.Parent.Controls.Contains(chkInput) == false) return;
            dgv.Parent.Controls.Remove(this.chkInput);
        }
        private void grInput_LostFocus(object sender, EventArgs e){
            chkInput.Checked = OldValue;
            dgv.Focus();
        }
        public delegate void ValueSetCompletedEventHandler(object sender, EventArgs e);
        public event ValueSetCompletedEventHandler ValueSet;
        public void RaisValueSetEvent() {
            // Compares against the value captured when the box opened, so toggling twice back to
            // the start raises nothing.
            if (this.OldValue == this.NewValue) {
                return;
            }
            // Any exception thrown by a ValueSet handler is caught and ignored.
            try {
                EventArgs e = new EventArgs();
                if (ValueSet != null) {
                    ValueSet(this, e);
                }
            } catch {
            }
        }
    }
}

/*
 * Overlays a temporary input box on the current cell of a GridEX so that one cell can be edited.
 * Each helper's constructor reads the grid's current row and column and places a NumberBox or
 * FaDate over that cell's bounds. It loads the cell's value as the old value and focuses the box.
 * When the box loses focus, the helper raises InputExited, writes the box's value into the grid
 * cell and into an optional DataRow, records the new value and removes the box. It raises ValueSet
 * only if the new value differs from the old one. Escape and grid scrolling restore the old value,
 * and arrow keys hand navigation back to the grid.
 */
using Janus.Windows.GridEX;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Commons
{
    /// <summary>
    /// Shared base holding the edited grid and the InputExited event that every subclass raises at
    /// the start of its Leave handling.
    /// </summary>
    public class GridInputHelper
    {
        public bool IsInTuchMode = false;
        public delegate void InputExitedCompletedEventHandler(object sender, EventArgs e);
        public event InputExitedCompletedEventHandler InputExited;
        public GridEX BaseGrid = null;
        /// <summary>
        /// Exceptions thrown by InputExited subscribers are swallowed, so a failing handler cannot
        /// stop the commit that follows in the subclasses.
        /// </summary>
        public void RaisInputExitedEvent()
        {
            try
            {
                System.EventArgs e = new System.EventArgs();
                if (InputExited != null)
                    InputExited(this, e);
            }
            catch { }

        }
    }
    /// <summary>
    /// Currency editor: the NumberBox is set up as a whole-number currency field, and values move
    /// between cell and box as Int64.
    /// </summary>
    public class GridInputCurrencyHelper : GridInputHelper
    {
        public delegate void ValueSetCompletedEventHandler(object sender, EventArgs e);
        public event ValueSetCompletedEventHandler ValueSet;
        public long OldValue = 0;
        public long NewValue = 0;
        public decimal OldValueDouble = 0;
        public decimal NewValueDouble = 0;
        public GridEX dgv = null;
        public GridEXColumn Col = null;
        public GridEXRow grRow = null;
        public System.Data.DataRow dtRow = null;
        NumberBox txtInput = null;
        public GridInputCurrencyHelper(GridEX dgv)
        {
            init(dgv, null);
        }
        public GridInputCurrencyHelper(GridEX dgv, System.Data.DataRow dtRow)
        {
            init(dgv, dtRow);
        }
        /// <summary>
        /// The box is built for whichever cell is current when the helper is constructed, so
        /// CurrentRow and CurrentColumn must be set beforehand. The helper keeps those two
        /// references and writes to that same cell later, even if the grid moves on.
        /// </summary>
        private void init(GridEX dgv, System.Data.DataRow dtRow)
        {
            this.dtRow = dtRow;
            this.dgv = dgv;
            BaseGrid = dgv;
            Col = dgv.CurrentColumn;
            grRow = dgv.CurrentRow;
            // GetCellBounds is relative to the grid, so the grid's own position is added below. A
            // cell at (40, 25) in a grid at (10, 100) puts the box at (50, 125) in the parent.
            System.Drawing.Rectangle cRec = dgv.GetCellBounds(grRow.Position, Col);
            txtInput = new NumberBox();
            txtInput.UpDownKeysOnKeyboardEnabled = false;
            // The box is added to the grid's parent rather than the grid, so it draws on top of
            // the cell. The grid must therefore have a parent.
            dgv.Parent.Controls.Add(txtInput);

            txtInput.BackColor = System.Drawing.Color.LemonChiffon;
            txtInput.BorderStyle = BorderStyle.FixedSingle;
            txtInput.Font = new Font("Tahoma", 11, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            txtInput.Location = new Point(cRec.X + dgv.Left, cRec.Y + dgv.Location.Y);
            txtInput.Margin = new Padding(0);
            txtInput.MaxLength = 0;
            txtInput.Name = "NumberInput";
            txtInput.ReadOnly = false;
            // The box is as wide as the cell but has a fixed height of 17, whatever the row
            // height.
            txtInput.Size = new Size(cRec.Width, 17);
            txtInput.TabIndex = dgv.TabIndex;
            txtInput.TextAlign = HorizontalAlignment.Right;
            txtInput.UseAsCurrency = true;
            txtInput.UseAsDouble = false;
            txtInput.Value = 0;
            txtInput.ValueDouble = 0;
            txtInput.ShowZeroValue = false;

            if (txtInput.UseAsDouble == true)
            {
                if (grRow.Cells[Col].Value != null) if ((grRow.Cells[Col].Value).ToString().Equals("") == false) txtInput.ValueDouble = Convert.ToDecimal((grRow.Cells[Col].Value).ToString());
                OldValueDouble = txtInput.ValueDouble;
            }
            else
            {

                // An empty or null cell leaves Value at 0. Text that does not parse as Int64
                // throws from Convert here and stops construction.
                if (grRow.Cells[Col].Value != null) if ((grRow.Cells[Col].Value).ToString().Equals("") == false) txtInput.Value = Convert.ToInt64((grRow.Cells[Col].Value).ToString());
                OldValue = txtInput.Value;
            }
            txtInput.BringToFront();
            // Both handlers are attached only after the initial value is loaded, so setting Value
            // above triggers neither of them.
            txtInput.Leave += new EventHandler(txt_Leave);
            txtInput.OnKeyDown += new NumberBox.KeyDownCompletedEventHandler(txtInput_OnKeyDown);
            try
            {
                // Any failure from removing the grid's Scroll handlers is swallowed, and editing
                // goes ahead.
                Functions.RemoveEventHandler(dgv, "Scroll");
            }
            catch { }
            txtInput.Focus();

        }
        /// <summary>
        /// Every branch that focuses the grid takes focus from the box, which fires txt_Leave and
        /// commits whatever value the box holds at that moment.
        /// </summary>
        private void txtInput_OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The old value is put back before focus moves, so the commit that follows writes the
            // original value. Because old and new are then equal, no ValueSet is raised.
            if (e.KeyCode == Keys.Escape)
            {
                if (txtInput.UseAsDouble == true)
                {
                    txtInput.ValueDouble = OldValueDouble;
                }
                else
                    txtInput.Value = OldValue;
                dgv.Focus();
            }
            else
            if (e.KeyCode == Keys.Left)
            {
                // Left leaves the box only when the caret is at the end of the text or all of the
                // text is selected. Otherwise the key moves the caret inside the box as usual.
                if (txtInput.SelectionStart == txtInput.Text.Length || txtInput.SelectionLength == txtInput.Text.Length)
                {
                    dgv.Focus();
                    e.Handled = true;
                    // DoEvents processes the focus change, and the Leave commit it triggers,
                    // before the keystroke is sent, so the TAB is handled by the grid rather than
                    // the removed box.
                    Application.DoEvents();
                    SendKeys.Send("{TAB}");
                }
            }
            else

            if (e.KeyCode == Keys.Right)
            {
                // Right leaves the box only when the caret is at position 0.
                if (txtInput.SelectionStart == 0)
                {
                    dgv.Focus();
                    e.Handled = true;
                    Application.DoEvents();
                    SendKeys.Send("{TAB}");
                }
            }
            else

            if (e.KeyCode == Keys.Up)
            {
                dgv.Focus();
                e.Handled = true;
                Application.DoEvents();
                // Up sends Shift+TAB, the reverse of the TAB sent by Down, Left and Right.
                SendKeys.Send("+{TAB}");
            }
            else

            if (e.KeyCode == Keys.Down)
            {
                dgv.Focus();
                e.Handled = true;
                Application.DoEvents();
                SendKeys.Send("{TAB}");
            }
        }


        /// <summary>
        /// InputExited is raised before the disposed check, so it fires on every Leave, including
        /// one that arrives after the box is gone. The box is disposed only after EndEdit has
        /// removed it and raised ValueSet.
        /// </summary>
        private void txt_Leave(object sender, System.EventArgs e)
        {
            RaisInputExitedEvent();
            if (txtInput.IsDisposed == true) return;
            EndEdit();
            txtInput.Dispose();
        }
        /// <summary>
        /// BeginEdit and EndEdit wrap the cell write so the grid records it as an edit of that row.
        /// The DataRow, when one was given, is written by the column's Key, so the column key must
        /// match a DataTable column name.
        /// </summary>
        private void EndEdit()
        {
            grRow.BeginEdit();
            if (txtInput.UseAsDouble == true)
            {
                grRow.Cells[Col].Value = txtInput.ValueDouble;
            }
            else
            {
                grRow.Cells[Col].Value = txtInput.Value;
            }
            grRow.EndEdit();

            if (dtRow != null)
            {
                if (txtInput.UseAsDouble == true)
                {
                    dtRow[Col.Key] = txtInput.ValueDouble;
                }
                else
                {
                    dtRow[Col.Key] = txtInput.Value;
                }
            }
            if (txtInput.UseAsDouble == true)
            {
                NewValueDouble = (decimal)txtInput.ValueDouble;
            }
            else
                NewValue = txtInput.Value;
            // Removing the box from the parent ends the overlay. RaisValueSetEvent then compares
            // the NewValue just recorded with OldValue.
            dgv.Parent.Controls.Remove(txtInput);

            RaisValueSetEvent();
        }
        /// <summary>
        /// Removes the box without writing its value back to the cell or the DataRow. It does
        /// nothing when there is no grid, the grid has no parent or the box has already been
        /// removed.
        /// </summary>
        public void CloseInput()
        {
            if (dgv == null) return;
            if (dgv.Parent == null) return;
            if (dgv.Parent.Controls.Contains(txtInput) == false) return;
            dgv.Parent.Controls.Remove(txtInput);
        }

        private void txtDouble_Leave(object sender, System.EventArgs e)
        {
            if (txtInput.UseAsDouble == true)
            {
                txtInput.ValueDouble = OldValueDouble;
            }
            else
            {
                txtInput.Value = OldValue;
            }
            dgv.Focus();
        }

        /// <summary>
        /// ValueSet fires only for a real change. A cell loaded as 1500 and left at 1500 raises
        /// nothing, while 1500 to 2000 raises it once. Exceptions from subscribers are swallowed.
        /// </summary>
        public void RaisValueSetEvent()
        {
            if (txtInput.UseAsDouble == true)
            {
                if (OldValueDouble == NewValueDouble) return;
            }
            else
            {
                if (OldValue == NewValue) return;
            }

            try
            {
                System.EventArgs e = new System.EventArgs();
                if (ValueSet != null)
                    ValueSet(this, e);
            }
            catch { }

        }
    }
    /// <summary>
    /// General number editor: IsDouble chooses whether the NumberBox works with decimal ValueDouble
    /// or Int64 Value, and every later read, write and comparison follows the same choice.
    /// </summary>
    public class GridInputNumberHelper : GridInputHelper
    {
        public delegate void ValueSetCompletedEventHandler(object sender, EventArgs e);
        public event ValueSetCompletedEventHandler ValueSet;
        public long OldValue = 0;
        public decimal OldValueDouble = 0;
        public long NewValue = 0;
        public decimal NewValueDouble = 0;
        public GridEX dgv = null;
        public GridEXColumn Col = null;
        public GridEXRow grRow = null;
        public System.Data.DataRow dtRow = null;
        NumberBox txtInput = null;
        
        public GridInputNumberHelper(GridEX dgv, Boolean IsDouble)
        {
            init(dgv, null , IsDouble);
        }
        public GridInputNumberHelper(GridEX dgv, System.Data.DataRow dtRow, Boolean IsDouble)
        {
            init(dgv, dtRow, IsDouble);
        }
        private void init(GridEX dgv, System.Data.DataRow dtRow, Boolean IsDouble)
        {
            this.dtRow = dtRow;
            this.dgv = dgv;
            BaseGrid = dgv;
            Col = dgv.CurrentColumn;
            grRow = dgv.CurrentRow;
            System.Drawing.Rectangle cRec = dgv.GetCellBounds(grRow.Position, Col);
            txtInput = new NumberBox();
            txtInput.UpDownKeysOnKeyboardEnabled = false;
            dgv.Parent.Controls.Add(txtInput);

            txtInput.BackColor = System.Drawing.Color.LemonChiffon;
            txtInput.BorderStyle = BorderStyle.FixedSingle;
            txtInput.Font = new Font("Tahoma", 11, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            txtInput.Location = new Point(cRec.X + dgv.Left, cRec.Y + dgv.Location.Y);
            txtInput.Margin = new Padding(0);
            txtInput.MaxLength = 0;
            txtInput.Name = "NumberInput";
            txtInput.ReadOnly = false;
            txtInput.Size = new Size(cRec.Width, 17);
            txtInput.TabIndex = dgv.TabIndex;
            // Unlike the currency editor, this box is laid out right-to-left.
            txtInput.RightToLeft = RightToLeft.Yes;
            txtInput.TextAlign = HorizontalAlignment.Right;
            txtInput.UseAsCurrency = false;
            txtInput.UseAsDouble = IsDouble;
            txtInput.Value= 0;
            txtInput.ValueDouble = 0;
            txtInput.ShowZeroValue = false;

            if (txtInput.UseAsDouble == true)
            {
                // Text that cannot be converted to the chosen type throws here. A null or empty
                // cell leaves the value at 0.
                if(grRow.Cells[Col].Value != null)if ((grRow.Cells[Col].Value).ToString().Equals("")==false) txtInput.ValueDouble = Convert.ToDecimal((grRow.Cells[Col].Value).ToString());
            }
            else
            {

                if (grRow.Cells[Col].Value != null) if ((grRow.Cells[Col].Value).ToString().Equals("") == false) txtInput.Value = Convert.ToInt64((grRow.Cells[Col].Value).ToString());
            }
            // Both old values are captured whichever mode is active. Only the one that matches
            // UseAsDouble is compared later.
            OldValue = txtInput.Value;
            OldValueDouble = txtInput.ValueDouble;
            txtInput.BringToFront();
            txtInput.Leave += new EventHandler(txt_Leave);
            txtInput.OnKeyDown += new NumberBox.KeyDownCompletedEventHandler(txtInput_OnKeyDown);
            txtInput.Focus();
            
        }
        /// <summary>
        /// Handles keys exactly as the currency editor does. Escape restores the matching old
        /// value, and the arrow keys return focus to the grid and send TAB or Shift+TAB.
        /// </summary>
        private void txtInput_OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (txtInput.UseAsDouble == true)
                {
                    txtInput.ValueDouble = OldValueDouble;
                }
                else
                    txtInput.Value = OldValue;
                dgv.Focus();
            }
            else
            if (e.KeyCode == Keys.Left)
            {
                if (txtInput.SelectionStart == txtInput.Text.Length || txtInput.SelectionLength == txtInput.Text.Length)
                {
                    dgv.Focus();
                    e.Handled = true;
                    Application.DoEvents();
                    SendKeys.Send("{TAB}");
                }
            }
            else

            if (e.KeyCode == Keys.Right)
            {
                if (txtInput.SelectionStart == 0)
                {
                    dgv.Focus();
                    e.Handled = true;
                    Application.DoEvents();
                    SendKeys.Send("{TAB}");
                }
            }
            else

            if (e.KeyCode == Keys.Up)
            {
                dgv.Focus();
                e.Handled = true;
                Application.DoEvents();
                SendKeys.Send("+{TAB}");
            }
            else
            
            if (e.KeyCode == Keys.Down)
            {
                dgv.Focus();
                e.Handled = true;
                Application.DoEvents();
                SendKeys.Send("{TAB}");
            }
        }


        /// <summary>
        /// Commits in the same order as the currency editor, except that the box is disposed before
        /// ValueSet is raised. RaisValueSetEvent still reads UseAsDouble from the disposed box.
        /// </summary>
        private void txt_Leave(object sender, System.EventArgs e)
        {
            RaisInputExitedEvent();
            if (txtInput.IsDisposed == true) return;
            grRow.BeginEdit();
            if (txtInput.UseAsDouble== true)
            {
                grRow.Cells[Col].Value = txtInput.ValueDouble;
            }
            else
            {
                grRow.Cells[Col].Value = txtInput.Value;
            }
            grRow.EndEdit();

            // Written by column key. In double mode a decimal is stored, in the other mode an
            // Int64, so the DataTable column must accept that type.
            if (dtRow != null)
            {
                if (txtInput.UseAsDouble == true)
                {
                    dtRow[Col.Key] = txtInput.ValueDouble;
                }
                else
                {
                    dtRow[Col.Key] = txtInput.Value;
                }
            }
            if (txtInput.UseAsDouble == true)
            {
                NewValueDouble = (decimal)txtInput.ValueDouble;
            }
            else
                NewValue = txtInput.Value;
            dgv.Parent.Controls.Remove(txtInput);
            txtInput.Dispose();
            RaisValueSetEvent();
        }

        /// <summary>
        /// Discards the edit without writing back. The same null-grid, null-parent and not-present
        /// guards apply.
        /// </summary>
        public void CloseInput()
        {
            if (dgv == null) return;
            if (dgv.Parent == null) return;
            if (dgv.Parent.Controls.Contains(txtInput) == false) return;
            dgv.Parent.Controls.Remove(txtInput);
        }
        
        private void txtDouble_Leave(object sender, System.EventArgs e)
        {
            if (txtInput.UseAsDouble == true)
            {
                txtInput.ValueDouble = OldValueDouble;
            }
            else
            {
                txtInput.Value = OldValue;
            }
            dgv.Focus();
        }

        /// <summary>
        /// Compares decimals or longs by mode. A decimal cell that goes from 2.50 to 2.5 counts as
        /// unchanged, because decimal equality ignores trailing zeros.
        /// </summary>
        public void RaisValueSetEvent()
        {
            if (txtInput.UseAsDouble == true)
            {
                if (OldValueDouble == NewValueDouble) return;
            }
            else
            {
                if (OldValue == NewValue) return;
            }

            try
            {
                System.EventArgs e = new System.EventArgs();
                if (ValueSet != null)
                    ValueSet(this, e);
            }
            catch { }

        }
    }

    /// <summary>
    /// Date editor: an FaDate control holds the date, and values are exchanged with the cell as
    /// Int64 through SetDate and GetDateLong. It also reverts to the old date when the grid
    /// scrolls.
    /// </summary>
    public class GridInputDateHelper : GridInputHelper
    {
        public delegate void ValueSetCompletedEventHandler(object sender, EventArgs e);
        public event ValueSetCompletedEventHandler ValueSet;
        /// <summary>
        /// OldValue stays 0 when the cell is null or empty, so Escape or a scroll in that case
        /// calls SetDate(0).
        /// </summary>
        public long OldValue = 0;
        public long NewValue = 0;
        
        public GridEX dgv = null;
        public GridEXColumn Col = null;
        public GridEXRow grRow = null;
        public System.Data.DataRow dtRow = null;
        FaDate txtInput = null;
        
        public GridInputDateHelper(GridEX dgv)
        {
            init(dgv, null);
        }
        public GridInputDateHelper(GridEX dgv, System.Data.DataRow dtRow)
        {
            init(dgv, dtRow);
        }
        private void init(GridEX dgv, System.Data.DataRow dtRow)
        {
            this.dtRow = dtRow;
            this.dgv = dgv;
            BaseGrid = dgv;
            Col = dgv.CurrentColumn;
            grRow = dgv.CurrentRow;
            System.Drawing.Rectangle cRec = dgv.GetCellBounds(grRow.Position, Col);
            txtInput = new FaDate();
            dgv.Parent.Controls.Add(txtInput);
            txtInput.Anchor = AnchorStyles.Right;
            txtInput.BackColor = System.Drawing.Color.White;
            txtInput.BorderStyle = BorderStyle.FixedSingle;
            txtInput.Location = new Point(cRec.X + dgv.Left, cRec.Y + dgv.Location.Y);
            txtInput.Margin = new Padding(0,0,0,0);
            // Minimum and maximum sizes of 120x20 override the Size set below. A 90-pixel-wide
            // cell still gets a 120x20 box.
            txtInput.MaximumSize = new Size(120, 20);
            txtInput.MinimumSize = new Size(120, 20);
            txtInput.Name = "DateInput";
            txtInput.RightToLeft = RightToLeft.Yes;
            txtInput.Size = new Size(cRec.Width, 20);
            txtInput.TabIndex = dgv.TabIndex;
            // The day, month and year parts are made editable.
            txtInput.dd.ReadOnly = false;
            txtInput.mm.ReadOnly = false;
            txtInput.yy.ReadOnly = false;
            if (grRow.Cells[Col].Value != null) if ((grRow.Cells[Col].Value).ToString().Equals("") == false)
            {
                txtInput.SetDate(Convert.ToInt64((grRow.Cells[Col].Value).ToString()));
                OldValue = Convert.ToInt64((grRow.Cells[Col].Value).ToString());
            }
            txtInput.BringToFront();
            txtInput.Focus();

            // Leave, KeyDown and DateChanged all act on this one box and share OldValue.
            txtInput.Leave += new EventHandler(txt_Leave);
            txtInput.KeyDown += new KeyEventHandler(txtInput_KeyDown);
            txtInput.DateChanged += new FaDate.DateChangedCompletedEventHandler(txtInput_DateChanged);
            // Removing first keeps at most one dgv_Scroll subscription from this helper. Removing
            // a delegate that was never added is a no-op.
            try { dgv.Scroll -= new EventHandler(dgv_Scroll); } catch { }
            dgv.Scroll += new EventHandler(dgv_Scroll);
            // Pending window messages, including those from adding and focusing the box, are
            // processed before ShowSelectDateForm runs.
            Application.DoEvents();
            txtInput.ShowSelectDateForm();
        }
        /// <summary>
        /// Only Escape is handled. It restores the old date, and moving focus to the grid then
        /// fires txt_Leave, which commits that restored date.
        /// </summary>
        private void txtInput_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                txtInput.SetDate(OldValue);
                dgv.Focus();
            }
        }

        /// <summary>
        /// InputExited is raised first on every Leave. An invalid date returns early without
        /// writing, removing or disposing anything, so the box stays over the cell.
        /// </summary>
        private void txt_Leave(object sender, System.EventArgs e)
        {
            RaisInputExitedEvent();
            // A box already removed by an earlier commit or by CloseInput has a null Parent, so a
            // later Leave writes nothing.
            if (txtInput.IsDisposed == true || txtInput.Parent == null) return;
            if (txtInput.IsValidDate() == false) return;
            grRow.BeginEdit();
            grRow.Cells[Col].Value = txtInput.GetDateLong();
            grRow.EndEdit();

            if (dtRow != null)
            {
                dtRow[Col.Key] = txtInput.GetDateLong();
            }
            NewValue = txtInput.GetDateLong();
            // The scroll handler is detached before the box is removed and disposed, so a later
            // scroll does not call SetDate on the disposed box.
            dgv.Scroll -= new EventHandler(dgv_Scroll);
            dgv.Parent.Controls.Remove(txtInput);
            txtInput.Dispose();
            RaisValueSetEvent();
        }

        /// <summary>
        /// Detaches the scroll handler before the parent checks, so the grid stops reverting dates
        /// even when there is no box to remove.
        /// </summary>
        public void CloseInput()
        {
            if (dgv == null) return;
            dgv.Scroll -= new EventHandler(dgv_Scroll);
            if (dgv.Parent == null) return;
            if (dgv.Parent.Controls.Contains(txtInput) == false) return;
            dgv.Parent.Controls.Remove(txtInput);
        }
        
        /// <summary>
        /// Scrolling moves the cell out from under the box. The old date is restored, and focusing
        /// the grid then fires the Leave commit with that date.
        /// </summary>
        private void dgv_Scroll(object sender, System.EventArgs e)
        {
            txtInput.SetDate(OldValue);
            dgv.Focus();
        }
        /// <summary>
        /// Any date change commits at once through txt_Leave. If Leave fires again afterwards (as
        /// removing the focused box makes it do), the Parent and IsDisposed checks stop a second
        /// write.
        /// </summary>
        void txtInput_DateChanged(object sender, System.EventArgs e)
        {
            txt_Leave(sender, e);
            dgv.Focus();
        }

        /// <summary>
        /// Dates are compared as Int64 values, so ValueSet fires only when GetDateLong differs from
        /// the value loaded at construction.
        /// </summary>
        public void RaisValueSetEvent()
        {
            if (OldValue == NewValue) return;
            try
            {
                System.EventArgs e = new System.EventArgs();
                if (ValueSet != null)
                    ValueSet(this, e);
            }
            catch { }

        }
    }

}

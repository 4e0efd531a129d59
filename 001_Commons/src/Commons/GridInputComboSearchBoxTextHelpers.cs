/*
 * Three helpers put an editor control (a Combo, a SearchBox or a text box) over the grid's current
 * cell, load the cell's value into it, and write the new value back into the grid row and, when
 * given, into a DataRow. Each one raises ValueSet only when the new value differs from the one
 * read at the start. Each constructor reads CurrentRow and CurrentColumn, places the control using
 * the cell bounds shifted by the grid's position in its parent, focuses it, and hooks key,
 * selection or leave handlers plus the grid's Scroll. Escape and scrolling put back the starting
 * value. The Combo and SearchBox are passed in and reused, so their static PrepareInput must run
 * before each new helper; the text helper creates its own box and disposes of it when the box
 * loses focus.
 */
using Janus.Windows.GridEX;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Commons
{
    public class GridInputComboHelper : GridInputHelper
    {
        #region Declaration
        /// <summary>
        /// Id shown by the Combo once the cell is loaded. Escape and Scroll restore it, and
        /// RaisValueSetEvent compares it with NewValue unless BasedOnKey is set.
        /// </summary>
        public long OldValue = -1;
        public long NewValue = -1;
        public string OldText = "";
        public string OldKey = "";
        public string NewKey = "";
        public GridEX dgv = null;
        public GridEXColumn Col = null;
        public GridEXRow grRow = null;
        public DataRow dtRow = null;
        /// <summary>
        /// When true, the value column holds the Combo's SelectedKey string instead of the numeric
        /// SelectedId. This choice decides what is loaded, what is written back and what is
        /// compared.
        /// </summary>
        public bool BasedOnKey = false;
        private Combo Input = null;
        private string ValueFeild = "";
        /// <summary>
        /// Nothing in this class sets this back to false. After the first write-back, an Escape or
        /// a scroll, every later selection change on this helper returns without writing.
        /// </summary>
        private bool SelectedIndexChanged_Executing = false;
        private bool IsRowEnter = false;

        /// <summary>
        /// Occures when value is set;
        /// </summary>
        public delegate void ValueSetCompletedEventHandler(object sender, EventArgs e);
        public event ValueSetCompletedEventHandler ValueSet;
        #endregion

        #region Constructors
        /// <summary>
        /// Must be called while the grid's CurrentRow and CurrentColumn point at the cell to edit.
        /// </summary>
        public GridInputComboHelper(GridEX dgv, DataRow dtRow, string ValueFeild, Combo Input, bool BasedOnKey)
        {
            InitializInput(dgv, dtRow, ValueFeild, Input, BasedOnKey);
        }
        #endregion

        #region Methods


        private void InitializInput(GridEX dgv, DataRow dtRow, string ValueFeild, Combo Input, bool BasedOnKey)
        {
            this.dtRow = dtRow;
            this.dgv = dgv;
            BaseGrid = dgv;
            Col = dgv.CurrentColumn;
            grRow = dgv.CurrentRow;
            this.ValueFeild = ValueFeild;
            this.BasedOnKey = BasedOnKey;

            // GetCellBounds gives coordinates inside the grid, but Input is added to the grid's
            // parent, so the grid's own offset is added. For example, a cell at (40, 25) in a grid
            // placed at (10, 100) puts Input at (50, 125).
            Rectangle cellBound = dgv.GetCellBounds(grRow.Position, Col);

            this.Input = Input;


            // The control is added to the parent, not the grid, so it floats over the cell.
            // BringToFront below keeps it above the grid.
            dgv.Parent.Controls.Add(Input);

            Input.BackColor = System.Drawing.Color.LemonChiffon;
            Input.DropDownStyle = ComboBoxStyle.Simple;
            Input.FlatStyle = FlatStyle.Flat;
            Input.Font = new System.Drawing.Font("Tahoma", 10.2F);
            Input.FormattingEnabled = true;
            Input.Location = new System.Drawing.Point(cellBound.X + dgv.Left, cellBound.Y + dgv.Location.Y);
            Input.ShowId = false;
            // The width follows the cell; the height is fixed at 21.
            Input.Size = new System.Drawing.Size(cellBound.Width, 21);
            Input.TabIndex = dgv.TabIndex;

            Input.Visible = true;
            Input.BringToFront();
            Input.Focus();

            //رسم داده ها در کمبوباکس
            if (BasedOnKey)
            {
                // In key mode, the value cell's text becomes SelectedKey. A null cell leaves the
                // null key set by PrepareInput.
                if (grRow.Cells[ValueFeild].Value != null)
                    Input.SelectedKey = grRow.Cells[ValueFeild].Value.ToString();
            }
            else
            {
                // In id mode, a null or empty cell leaves the prepared id. Any other text is
                // parsed as a long, and non-numeric text throws from the constructor.
                if (grRow.Cells[ValueFeild].Value != null)
                    if (grRow.Cells[ValueFeild].Value.ToString().Equals("") == false)
                        Input.SelectedId = Convert.ToInt64(grRow.Cells[ValueFeild].Value.ToString());

            }


            // The display cell's text is shown as typed text; a null display value makes ToString
            // throw.
            Input.Text = grRow.Cells[Col].Value.ToString();
            IsRowEnter = false;

            //اعمال اجرای عملیات
            OldValue = Input.SelectedId;
            OldText = Input.SelectedItemText;
            // Opens the list at once so the user can pick without clicking.
            Input.DroppedDown =  true;
            OldKey = Input.SelectedKey;

            //Adding Events handlers
            Input.KeyDown += new System.Windows.Forms.KeyEventHandler(Input_KeyDown);
            Input.SelectedIndexChanged += new System.EventHandler(Input_SelectedIndexChanged);
            Input.Leave += new System.EventHandler(Input_Leave);
         

            // Removing twice and then adding once leaves exactly one Scroll subscription for this
            // helper instance.
            try
            {
                dgv.Scroll -= dgv_Scroll;
                dgv.Scroll -= dgv_Scroll;

            }
            catch
            {
            }

            dgv.Scroll += dgv_Scroll;
        }

        /// <summary>
        /// Up and Down close the list and hand focus to the grid. DoEvents lets that focus change
        /// finish before SendKeys sends Shift+Tab or Tab to the grid, which moves the edit to the
        /// previous or next cell. PageUp and PageDown keep the combo's own handling.
        /// </summary>
        private void Input_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Restoring the id raises SelectedIndexChanged (Combo.SelectedId clears the
                // selection first), so writing back is stopped before it: the cell keeps its value.
                SelectedIndexChanged_Executing = true;
                Input.SelectedId = this.OldValue;
                dgv.Focus();
            }
            else if (e.KeyCode == Keys.Up)
            {
                dgv.Focus();
                e.Handled = true;
                if (Input.IsDisposed == false) Input.DroppedDown = false;
                System.Windows.Forms.Application.DoEvents();

                System.Windows.Forms.SendKeys.Send("+{TAB}");
            }
            else if (e.KeyCode == Keys.Down)
            {
                dgv.Focus();
                e.Handled = true;
                if (Input.IsDisposed == false) Input.DroppedDown = false;
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Focus returns false when the grid could not take the focus, so one more attempt
                // is made. Enter then moves on with Tab, like Down.
                if (dgv.Focus() == false)
                {
                    dgv.Focus();
                }
         
                e.Handled = true;
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }

            else if (e.KeyCode == Keys.PageUp)
            {
                return;
            }
            else if (e.KeyCode == Keys.PageDown)
            {
                return;
            }

        }

        /// <summary>
        /// Besides raising InputExited, this unhooks every handler this helper added. The Combo
        /// itself stays in the parent's controls for the next helper.
        /// </summary>
        private void Input_Leave(object sender, EventArgs e)
        {
            RaisInputExitedEvent();
            Input.KeyDown -= Input_KeyDown;
            Input.SelectedIndexChanged -= Input_SelectedIndexChanged;
            Input.Leave -= Input_Leave;
            dgv.Scroll -= dgv_Scroll;
        }




        /// <summary>
        /// InputExited is raised on every call, even when the write is skipped below. Otherwise the
        /// first real selection writes the item text to the display cell and the key or id to the
        /// value column, raises ValueSet, hides the Combo and returns focus to the grid.
        /// </summary>
        private void Input_SelectedIndexChanged(object sender, EventArgs e)
        {

            
            RaisInputExitedEvent();
            if (IsRowEnter)
            {
            }
            else
            {
                if (Input.IsDisposed == true) return;
                if (SelectedIndexChanged_Executing == true) return;

                try
                {
                    // Without a DataRow, the display cell is written through the grid row. The
                    // value column is set further down in both cases.
                    if (dtRow == null)
                    {
                        grRow.BeginEdit();
                        grRow.Cells[Col].Value = Input.SelectedItemText;
                        grRow.EndEdit();
                    }

                    if (dtRow != null)
                    {
                        dtRow[Col.Key] = Input.SelectedItemText;
                        if (BasedOnKey)
                            dtRow[ValueFeild] = Input.SelectedKey;
                        else
                            dtRow[ValueFeild] = Input.SelectedId;
                    }

                    // Both the id and the key are captured whatever the mode; RaisValueSetEvent
                    // picks the one to compare.
                    NewValue = Input.SelectedId;
                    NewKey = Input.SelectedKey;
                    RaisValueSetEvent();

                    // Set before the remaining steps, so any SelectedIndexChanged caused by them,
                    // or by later picks, returns at once.
                    SelectedIndexChanged_Executing = true;

                    if (BasedOnKey)
                        grRow.Cells[ValueFeild].Value =Input.SelectedKey;

                    else
                        grRow.Cells[ValueFeild].Value = Input.SelectedId;

                    Input.Visible = false;
                    dgv.Focus();


                }
                catch (Exception ex)
                {

                }
            }
        }

        #endregion

        #region Change Event
        /// <summary>
        /// Example in id mode: OldValue 5 and a pick of id 5 raise nothing, while a pick of 7
        /// raises ValueSet. In key mode, equal keys suppress the event even if the ids differ.
        /// </summary>
        public void RaisValueSetEvent()
        {
            // In key mode the keys are compared, otherwise the numeric ids.
            if (BasedOnKey ? OldKey == NewKey : OldValue == NewValue)
            {
                return;

            }

            try
            {

                EventArgs e = new EventArgs();
                // Exceptions thrown by ValueSet subscribers are swallowed here.
                if (this.ValueSet != null)
                {
                    ValueSet(this, e);
                }
            }
            catch (Exception ex)
            {

            }

        }
        #endregion

        #region DgvEvents


        /// <summary>
        /// A scroll moves the cell away from the overlay. The old id is restored with writing
        /// blocked, so the cell keeps its value, and focusing the grid raises the Combo's Leave if
        /// the Combo held the focus.
        /// </summary>
        private void dgv_Scroll(object sender, EventArgs e)
        {
            SelectedIndexChanged_Executing = true;
            Input.SelectedId = OldValue;
            dgv.Focus();
        }





        #endregion

        #region Shared

        /// <summary>
        /// Call this before each new helper that reuses the same Combo. Earlier helpers no longer
        /// react to it: each one unhooks its own handlers when the Combo loses the focus.
        /// </summary>
        public static void PrepareInput(Combo Input, List<ComboItem> ComboItems)
        {

           Functions.RemoveEventHandler(Input, "KeyDown");
           Functions.RemoveEventHandler(Input, "Leave");
           Functions.RemoveEventHandler(Input, "SelectedIndexChanged");


            // The Combo is hidden and emptied. -1 serves both as the not-selected return value and
            // as the starting id, matching the default of OldValue. The new items are loaded last.
            Input.Visible = false;
            Input.Clear();
            Input.ReturnValueIfNotSelected = -1;
            Input.SelectedId = -1;
            Input.SelectedKey = null;
            Input.AddItems(ComboItems);
        }
        #endregion
    }

    /// <summary>
    /// Same overlay pattern with a SearchBox: a search form is opened instead of a drop-down list.
    /// A pick always writes both cells through the grid row, and the edit ends when the search form
    /// closes rather than on Leave. Only numeric ids are compared.
    /// </summary>
    public class GridInputSearchBoxHelper : GridInputHelper
    {
        #region Declaration
        public long OldValue = -1;
        public long NewValue = -1;
        public string OldText = "";
        public GridEX dgv = null;
        public GridEXColumn Col = null;
        public GridEXRow grRow = null;
        public DataRow dtRow = null;
        private SearchBox Input = null;

        private string ValueFeild = "";
        private bool SelectedIndexChanged_Executing = false;
        private bool IsRowEnter = false;

        /// <summary>
        /// Occures when value is set;
        /// </summary>
        public delegate void ValueSetCompletedEventHandler(object sender, EventArgs e);
        public event ValueSetCompletedEventHandler ValueSet;
        #endregion

        #region Constructors
        /// <summary>
        /// dtRow is stored before setup because InitializInput does not take it.
        /// </summary>
        public GridInputSearchBoxHelper(GridEX dgv, DataRow dtRow, string ValueFeild, SearchBox Input)
        {
            this.dtRow = dtRow;
            InitializInput(dgv, ValueFeild, Input);
        }
        #endregion

        #region Methods


        private void InitializInput(GridEX dgv, string ValueFeild, SearchBox Input)
        {

            this.dgv = dgv;
            BaseGrid = dgv;
            Col = dgv.CurrentColumn;
            grRow = dgv.CurrentRow;
            this.ValueFeild = ValueFeild;

            System.Drawing.Rectangle cellBound = dgv.GetCellBounds(grRow.Position, Col);

            this.Input = Input;
            // Kept hidden while it is set up. The values are then read after ShowSearchForm
            // returns.
            Input.Visible = false;
            dgv.Parent.Controls.Add(Input);
            Input.BackColor = System.Drawing.Color.White;
            Input.BorderStyle = BorderStyle.None;
            Input.FavoriteItemType = "";
            Input.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            Input.Location = new System.Drawing.Point(cellBound.X + dgv.Left, cellBound.Y + dgv.Location.Y);
            Input.Size = new System.Drawing.Size(cellBound.Width, 20);
            Input.TabIndex = dgv.TabIndex;
            Input.BringToFront();
            Input.Focus();

            //رسم داده ها در کمبوباکس
            if (grRow.Cells[ValueFeild].Value != null)
                if (grRow.Cells[ValueFeild].Value.ToString().Equals("") == false)
                    Input.SelectedId = Convert.ToInt64(grRow.Cells[ValueFeild].Value.ToString());

            IsRowEnter = false;

            //اعمال اجرای عملیات
            Input.ShowSearchForm();
            // Captured after ShowSearchForm and before any handler is attached, so loading raises
            // no write-back.
            OldValue = Input.SelectedId;
            OldText = Input.SelectedText;

            //Adding Events handlers
            Input.KeyDown += new System.Windows.Forms.KeyEventHandler(Input_KeyDown);
            Input.ItemSelected += new SearchBox.ItemSelectedCompletedEventHandler(Input_ItemSelected);
            Input.AfterSelectItemFormClosed += new SearchBox.AfterSelectItemFormClosedCompletedEventHandler(Input_AfterSelectItemFormClosed);

            // Leaves exactly one Scroll subscription for this helper instance.
            try
            {
                dgv.Scroll -= dgv_Scroll;
                dgv.Scroll -= dgv_Scroll;

            }
            catch
            {
            }

            dgv.Scroll += dgv_Scroll;
        }

        /// <summary>
        /// Every handled key puts the grid's current column back to Col and gives the grid focus.
        /// No keys are sent, so unlike the Combo helper the grid stays on the same cell. Escape
        /// also restores the old id and is not marked handled.
        /// </summary>
        private void Input_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Input.SelectedId = this.OldValue;
                dgv.CurrentColumn = Col;
                dgv.Focus();
            }
            else if (e.KeyCode == Keys.Up)
            {
                dgv.CurrentColumn = Col;
                dgv.Focus();
                e.Handled = true;
                System.Windows.Forms.Application.DoEvents();

            }
            else if (e.KeyCode == Keys.Down)
            {
                dgv.CurrentColumn = Col;
                dgv.Focus();
                e.Handled = true;
                System.Windows.Forms.Application.DoEvents();

            }
            else if (e.KeyCode == Keys.Enter)
            {
                dgv.CurrentColumn = Col;
                dgv.Focus();
                e.Handled = true;
                System.Windows.Forms.Application.DoEvents();
            }

            else if (e.KeyCode == Keys.PageUp)
            {
                dgv.CurrentColumn = Col;
                dgv.Focus();
                e.Handled = true;
                System.Windows.Forms.Application.DoEvents();

            }
            else if (e.KeyCode == Keys.PageDown)
            {
                dgv.CurrentColumn = Col;
                dgv.Focus();
                e.Handled = true;
                System.Windows.Forms.Application.DoEvents();
            }
        }

        private void Input_AfterSelectItemFormClosed(object sender, EventArgs e)
        {
            // The edit is over: like the Combo helper on Leave, this helper stops following the
            // grid's Scroll, so a later helper on the same SearchBox is the only one to react.
            dgv.Scroll -= dgv_Scroll;
            Input.Visible = false;
            dgv.CurrentColumn = Col;
            dgv.Focus();


            // InputExited comes last, after the grid has the focus back.
            RaisInputExitedEvent();
        }

        /// <summary>
        /// IsRowEnter alternates after each successful write: the next ItemSelected only clears it
        /// and returns. For example, pick one writes, pick two is skipped, pick three writes again.
        /// SelectedIndexChanged_Executing is never set to true in this class, so that check does
        /// not block.
        /// </summary>
        private void Input_ItemSelected(object sender, ItemSelectedEventArgs e)
        {
            RaisInputExitedEvent();
            if (IsRowEnter == true)
            {
                IsRowEnter = false;
                return;
            }

            if (Input.IsDisposed == true) return;
            if (SelectedIndexChanged_Executing == true) return;

            try
            {
                // Display text and id are written to the grid row in one edit; the DataRow, when
                // present, gets the same pair afterwards.
                grRow.BeginEdit();
                grRow.Cells[Col].Value = Input.SelectedText;
                grRow.Cells[ValueFeild].Value = Input.SelectedId;
                grRow.EndEdit();

                if (dtRow != null)
                {
                    dtRow[Col.Key] = Input.SelectedText;
                    dtRow[ValueFeild] = Input.SelectedId;
                }
                // OldValue is not updated, so every later pick is compared with the value the cell
                // had when the helper was built.
                NewValue = Input.SelectedId;
                Input.Visible = false;


                RaisValueSetEvent();

                IsRowEnter = true;
                Input.Visible = false;

            }
            catch (Exception ex)
            {
            }
        }
        #endregion


        /// <summary>
        /// Unlike the Combo helper, no flag is set before the old id is restored.
        /// </summary>
        private void dgv_Scroll(object sender, EventArgs e)
        {
            Input.SelectedId = OldValue;
            dgv.CurrentColumn = Col;
            dgv.Focus();
        }


        #region Change Event
        /// <summary>
        /// Only ids are compared: a pick with the starting id raises nothing.
        /// </summary>
        public void RaisValueSetEvent()
        {
            if (OldValue == NewValue)
            {
                return;

            }

            try
            {
                EventArgs e = new EventArgs();
                if (this.ValueSet != null)
                {
                    ValueSet(this, e);
                }
            }
            catch (Exception ex)
            {
            }


        }
        #endregion

        #region Shared
        /// <summary>
        /// Removes handlers by event name, including Leave, which this class never attaches. It
        /// then resets the SearchBox options and hands the box to Filler with -1 to load its items.
        /// </summary>
        public static void PrepareInput(SearchBox Input, Action<SearchBox, long> Filler)
        {

            Functions.RemoveEventHandler(Input, "KeyDown");
            Functions.RemoveEventHandler(Input, "Leave");
            Functions.RemoveEventHandler(Input, "ItemSelected");
            Functions.RemoveEventHandler(Input, "AfterSelectItemFormClosed");

            Input.Clear();
            Input.ReturnValueIfNotSelected = 0;
            Input.SelectedId = 0;
            Input.MinCharSearch = 1;
            Input.MinimumSize = new Size(300, 600);
            Input.NoSelectedValue = 0;
            Input.RelatedSearchBox = null;
            Input.RelatedValue = 0;
            Input.ReturnValueIfNotSelected = 0;
            Input.SearchFormWidth = 300;
            Input.SelectedId = 0;
            Input.ShowAddButton = true;
            Input.ShowDeleteButton = true;
            Input.ShowEditButton = true;
            Input.ShowFavorite = false;
            Input.ShowRowIndex = true;
            Filler(Input, -1);
        }

        /// <summary>
        /// Reads the named column of the SearchBox's current item, as text.
        /// </summary>
        public string GetItemValue(string col)
        {
            return Input.GetItemAsString(col);
        }


        #endregion
    }

    /// <summary>
    /// Edits a cell as free text in a text box this helper creates itself. The value is committed
    /// when the box loses focus, after which the box is removed and disposed, so each edit needs a
    /// new helper.
    /// </summary>
    public class GridInputTextHelper : GridInputHelper
    {


        #region Declaration
        /// <summary>
        /// Cell text read at start; Escape and Scroll put it back, and RaisValueSetEvent compares
        /// against it.
        /// </summary>
        public string OldValue = "";
        public string NewValue = "";
        public GridEX dgv = null;
        public GridEXColumn Col = null;
        public GridEXRow grRow = null;
        public DataRow dtRow = null;
        private RenvebexTxt Input = null;

        /// <summary>
        /// Occures when value is set;
        /// </summary>
        public delegate void ValueSetCompletedEventHandler(object sender, EventArgs e);
        public event ValueSetCompletedEventHandler ValueSet;

        #endregion

        #region Constructors

        /// <summary>
        /// Without a DataRow only the grid cell is written.
        /// </summary>
        public GridInputTextHelper(GridEX dgv)
        {

            InitializeInput(dgv, null);

        }
        public GridInputTextHelper(GridEX dgv, DataRow dtRow)
        {
            InitializeInput(dgv, dtRow);
        }
        #endregion

        #region Methods
        private void InitializeInput(GridEX dgv, DataRow dtRow)
        {
            this.dtRow = dtRow;


            this.dgv = dgv;
            BaseGrid = dgv;
            Col = dgv.CurrentColumn;
            grRow = dgv.CurrentRow;
            System.Drawing.Rectangle cellBound = dgv.GetCellBounds(grRow.Position, Col);
            Input = new RenvebexTxt();
           
            dgv.Parent.Controls.Add(Input);
            Input.BackColor = System.Drawing.Color.LemonChiffon;
            Input.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // This bold font is replaced by the plain font set a few lines below; the later
            // Location assignment repeats this one.
            Input.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            Input.Location = new System.Drawing.Point(cellBound.X + dgv.Left, cellBound.Y + dgv.Location.Y);
            Input.Margin = new Padding(0);
            Input.AcceptOnlyNumber = false;
            Input.ReadOnly = false;
            Input.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)));
            Input.Font = new System.Drawing.Font("Tahoma", 10.2F);
            Input.ForeColor = System.Drawing.Color.Blue;
            Input.Location = new System.Drawing.Point(cellBound.X + dgv.Left, cellBound.Y + dgv.Location.Y);
            Input.Name = "txt_GridInputText";
            Input.RightToLeft = RightToLeft.No;
            Input.Size = new Size(cellBound.Width, 20);
            Input.TabIndex = dgv.TabIndex;
            Input.ToolTipText = "";
            Input.TextAlign = HorizontalAlignment.Left;


            // The cell is read by the column's key; a null value makes ToString throw.
            Input.Text = grRow.Cells[Col.Key].Value.ToString();
            OldValue = Input.Text;

            Input.BringToFront();
            Input.Focus();

            Input.Leave += Input_Leave;
            Input.KeyDown += new System.Windows.Forms.KeyEventHandler(Input_KeyDown);



            try
            {
                dgv.Scroll -= dgv_Scroll;
                dgv.Scroll -= dgv_Scroll;

            }
            catch
            {
            }

            dgv.Scroll += dgv_Scroll;
        }








        /// <summary>
        /// Up leaves the box only when the caret is at the start or all text is selected. Down
        /// leaves only when the caret is at the end. For example, with text abc and the caret after
        /// a, Up and Down stay inside the box. Enter, PageUp and PageDown are passed on to the grid
        /// as the same key.
        /// </summary>
        private void Input_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Restoring the text before the focus moves means Leave writes the original text,
                // NewValue equals OldValue, and no ValueSet is raised.
                Input.Text = OldValue;

                dgv.Focus();
            }
            else if (e.KeyCode == Keys.Up)
            {


                if ((Input.SelectionStart == 0) || (Input.SelectionLength == Input.Text.Length))
                {
                    dgv.Focus();
                    e.Handled = true;
                    System.Windows.Forms.Application.DoEvents();
                    System.Windows.Forms.SendKeys.Send("+{TAB}");


                }






            }
            else if (e.KeyCode == Keys.Down)
            {


                if ((Input.SelectionStart == Input.Text.Length))
                {
                    dgv.Focus();
                    e.Handled = true;
                    System.Windows.Forms.Application.DoEvents();
                    System.Windows.Forms.SendKeys.Send("{TAB}");


                }

            }
            else if (e.KeyCode == Keys.Enter)
            {

                dgv.Focus();
                e.Handled = true;
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.SendKeys.Send("{ENTER}");



            }

            else if (e.KeyCode == Keys.PageUp)
            {
                dgv.Focus();
                e.Handled = true;
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.SendKeys.Send("{PGUP}");
            }
            else if (e.KeyCode == Keys.PageDown)
            {

                dgv.Focus();
                e.Handled = true;
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.SendKeys.Send("{PGDN}");
            }
        }

        //اگر گرید نحوه ورود غیر متنی باشد ادیت باکس ایجاد میشود
        //و در خاتمه ورودی توسط روتین جاری از قاب خارج میشود
        private void Input_Leave(object sender, EventArgs e)
        {
            // InputExited is raised even when the box is already disposed. After that, the text is
            // committed to the grid row and the DataRow.
            RaisInputExitedEvent();
            if (Input.IsDisposed) return;
            grRow.BeginEdit();
            grRow.Cells[Col].Value = Input.Text;
            grRow.EndEdit();

            if (dtRow != null)
            {
                dtRow[Col.Key] = Input.Text;
            }


            NewValue = Input.Text;



            // The box is removed and disposed before ValueSet, so subscribers find it gone.
            // Because it is disposed, this Leave cannot run twice for the same box.
            dgv.Parent.Controls.Remove(Input);
            Input.Dispose();
            RaisValueSetEvent();

        }

        /// <summary>
        /// Removes the box from the parent without writing back or disposing. It returns quietly
        /// when the grid, its parent or the box is no longer there.
        /// </summary>
        public void CloseInput()
        {
            if (dgv == null) return;
            if (dgv.Parent == null) return;
            if (dgv.Parent.Controls.Contains(Input) == false) return;
            dgv.Parent.Controls.Remove(Input);
        }

        private void dgv_Scroll(object sender, EventArgs e)
        {
            // Like Escape, this restores the text first, so the Leave raised by the focus change
            // writes back the original value without raising ValueSet.
            Input.Text = OldValue;

            dgv.Focus();
        }


        #region Change Event
        public void RaisValueSetEvent()
        {
            // Ordinal, case-sensitive comparison: a change from Old to old still raises ValueSet.
            if (OldValue.Equals(NewValue)) return;

            try
            {

                EventArgs e = new EventArgs();
                if (this.ValueSet != null)
                {

                    ValueSet(this, e);
                }
            }
            catch
            {

            }

        }
        #endregion
        #endregion
    }

}

/*
 * A WinForms user control that shows a DataTable in a GridEX grid with a leading check-box column
 * and lets callers set, query and react to which rows are checked. LoadData adds a boolean
 * RowCheck column to the table, pre-checks rows whose key is in the given list, builds one text
 * column per CheckListFieldClass entry and binds the table. Later calls find rows by reading the
 * PrimaryKey cell, either parsed to long or compared as text. Programmatic check changes clear
 * RiseRowChangedEvent while they edit rows and then raise ItemsCheckChanged once, and the same
 * flag also gates the row-changed and double-click events. Query and set methods must run after
 * LoadData, since they index cells by PrimaryKey and RowCheck.
 */
namespace Commons
{
    using Janus.Data;
    using Janus.Windows.GridEX;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Marks ItemsCheckChanged as the default event, so double-clicking the control in the WinForms
    /// designer creates a handler for it.
    /// </summary>
    [DefaultEvent("ItemsCheckChanged")]
    public class RenvebexCheckList : UserControl
    {
        /// <summary>
        /// Select-all box below the grid; its CheckedChanged handler checks or unchecks every row.
        /// </summary>
        private CheckBox checkBox;
        /// <summary>
        /// Column descriptions from the last LoadData call; dgv1_MouseClick also reads them to pick
        /// a visible column.
        /// </summary>
        public System.Collections.Generic.List<CheckListFieldClass> Fields;
        public Janus.Windows.GridEX.GridEX dgv1;
        /// <summary>
        /// Row and row index last seen by dgv1_CurrentCellChanged; they supply OldRow for
        /// RowChanged and stop repeat events while the current cell moves within one row.
        /// </summary>
        private Janus.Windows.GridEX.GridEXRow PreviousRow;
        private int PreviousRowID;
        /// <summary>
        /// Name of the column that identifies rows; the lookup and set methods read this cell from
        /// every grid row.
        /// </summary>
        public string PrimaryKey;
        private IContainer components;
        /// <summary>
        /// While false, RaisItemsCheckChangedEvent, RaisRowChangedEvent and
        /// RaisRowDoubleClickedEvent return without raising; bulk check methods clear it during
        /// their loop and then set it to true, not back to its former value.
        /// </summary>
        private bool RiseRowChangedEvent;
        /// <summary>
        /// Gates RaisListMouseLeaveEvent in the same way.
        /// </summary>
        private bool RiseListMouseLeaveEvent;

        public event ItemsCheckChangedCompletedEventHandler ItemsCheckChanged;

        public event RowDoubleClickedCompletedEventHandler RowDoubleClicked;

        public event ListMouseLeaveCompletedEventHandler ListMouseLeave;

        public event RowChangedCompletedEventHandler RowChanged;

        /// <summary>
        /// PreviousRowID starts at -1, which no row index equals, so the first current-cell change
        /// always raises RowChanged, with OldRow null.
        /// </summary>
        public RenvebexCheckList()
        {
            this.Fields = new System.Collections.Generic.List<CheckListFieldClass>();
            this.PrimaryKey = "";
            this.RiseRowChangedEvent = true;
            this.RiseListMouseLeaveEvent = true;
            this.PreviousRow = null;
            this.PreviousRowID = -1;
            this.components = null;
            this.InitializeComponent();
        }

        /// <summary>
        /// Binds rows with numeric keys. The font comes from ParametersManager, with size 9 used
        /// when the stored size is zero or less and Tahoma when the stored name is empty. The
        /// passed DataTable itself gains the RowCheck column, so it must not already have one:
        /// DataTable.Columns.Add throws DuplicateNameException for a repeated name, and calling
        /// LoadData twice with the same table runs into that.
        /// </summary>
        public void LoadData(DataTable dt, System.Collections.Generic.List<CheckListFieldClass> Fields, string PrimaryKey, System.Collections.Generic.List<long> CheckedItems)
        {
            int fontSize = ParametersManager.GetIntValue(GeneralParameters.DataGridFontSize);

            if (fontSize <= 0)
            {
                fontSize = 9;
            }

            string fontName = ParametersManager.GetStringValue(GeneralParameters.DataGridFontName);

            if (fontName.Equals(""))
            {
                fontName = "Tahoma";
            }

            this.dgv1.Font = new Font(fontName, (float)fontSize);
            this.Fields = Fields;
            this.PrimaryKey = PrimaryKey;
            GridEXTable rootTable = new GridEXTable();
            GridEXColumn checkColumn = new GridEXColumn("RowCheck")
            {
                Caption = "",
                DataMember = "RowCheck",
                BoundMode = ColumnBoundMode.Bound,
                Width = 30,
                EditType = EditType.CheckBox,
                CheckBoxAlignment = CheckBoxAlignment.Center,
                ColumnType = ColumnType.Text,
                AllowSort = false,
                AllowSize = false
            };

            rootTable.Columns.Add(checkColumn);

            // This bool column backs the check-box grid column; values are filled in before
            // binding so the grid shows the initial state.
            dt.Columns.Add("RowCheck", typeof(bool));

            foreach (System.Data.DataRow row in dt.Rows)
            {
                // Keys are parsed through their text, so every key cell must hold an integer in
                // long range; a DBNull or non-numeric key makes Convert.ToInt64 throw. Example:
                // key 42 is checked when CheckedItems holds 42L, and a null CheckedItems leaves
                // every row unchecked.
                long key = System.Convert.ToInt64(row[PrimaryKey].ToString());
                bool isChecked = false;
                if (CheckedItems != null && !CheckedItems.IndexOf(key).Equals(-1))
                {
                    isChecked = true;
                }
                row["RowCheck"] = isChecked;
            }

            foreach (CheckListFieldClass fields in this.Fields)
            {
                string name = fields.Name;
                // Each field becomes a bound read-only text column, so user edits in the grid can
                // only reach the RowCheck column.
                GridEXColumn column = rootTable.Columns.Add(name, ColumnType.Text, EditType.NoEdit);
                column.Caption = fields.Caption;
                column.Width = fields.ColWidth;
                column.Key = name;
                column.AutoSizeMode = ColumnAutoSizeMode.None;
                column.BoundMode = ColumnBoundMode.Bound;
                column.Visible = fields.ShowInGrid;
                column.AutoSizeMode = ColumnAutoSizeMode.None;
                column.FormatString = fields.FormatString;
                // The filter row uses a drop-down with Equal as the operator; dgv1_ApplyingFilter
                // skips these Combo columns.
                column.FilterEditType = FilterEditType.Combo;
                column.FilterRowButtonStyle = FilterRowButtonStyle.ConditionOperatorDropDown;
                column.DefaultFilterRowComparison = FilterConditionOperator.Equal;
                column.FilterRowComparison = ConditionOperator.Equal;
            }

            // The root table is replaced as a whole, so columns from an earlier LoadData do not
            // carry over.
            this.dgv1.RootTable = rootTable;
            this.dgv1.SetDataBinding(dt, "");
        }

        /// <summary>
        /// Unbinds the grid and resets the select-all box, raising ItemsCheckChanged at the end
        /// only when some row was checked beforehand.
        /// </summary>
        public void ClearData()
        {
            this.RiseRowChangedEvent = false;
            // Read before unbinding, since HasCheckedItems walks the grid rows that the next line
            // releases.
            bool hadCheckedItems = this.HasCheckedItems();
            this.dgv1.SetDataBinding(null, "");
            // If the box was checked, this runs checkBox_CheckedChanged, whose UnCheckAllItems
            // sets the flag back to true and raises ItemsCheckChanged by itself before the check
            // below.
            this.checkBox.Checked = false;
            this.RiseRowChangedEvent = true;

            if (hadCheckedItems)
            {
                this.RaisItemsCheckChangedEvent();
            }
        }

        /// <summary>
        /// Text-key version of LoadData: rows are matched by the key's text, so no parsing is done
        /// and non-numeric keys work. Unlike the long version it leaves the grid font, the
        /// check-box alignment and the filter settings untouched. The same rule about an existing
        /// RowCheck column applies.
        /// </summary>
        public void LoadData(DataTable dt, System.Collections.Generic.List<CheckListFieldClass> Fields, string PrimaryKey, System.Collections.Generic.List<string> CheckedItems)
        {
            this.Fields = Fields;
            this.PrimaryKey = PrimaryKey;
            GridEXTable rootTable = new GridEXTable();
            GridEXColumn item = new GridEXColumn("RowCheck")
            {
                Caption = "",
                DataMember = "RowCheck",
                BoundMode = ColumnBoundMode.Bound,
                Width = 30,
                EditType = EditType.CheckBox,
                ColumnType = ColumnType.Text,
                AllowSort = false,
                AllowSize = false
            };

            rootTable.Columns.Add(item);

            dt.Columns.Add("RowCheck", typeof(bool));

            foreach (System.Data.DataRow row in dt.Rows)
            {
                string s = row[PrimaryKey].ToString();
                bool isChecked = false;

                // The match is ordinal, case-sensitive text equality; for example key cell 7
                // matches "7" but not "07".
                if (CheckedItems != null && CheckedItems.IndexOf(s) >= 0)
                {
                    isChecked = true;
                }
                row["RowCheck"] = isChecked;
            }

            foreach (CheckListFieldClass fields in this.Fields)
            {
                string str = fields.Name;
                GridEXColumn column = rootTable.Columns.Add(str, ColumnType.Text, EditType.NoEdit);
                column.Caption = fields.Caption;
                column.Width = fields.ColWidth;
                column.Key = str;
                column.AutoSizeMode = ColumnAutoSizeMode.None;
                column.BoundMode = ColumnBoundMode.Bound;
                column.Visible = fields.ShowInGrid;
                column.AutoSizeMode = ColumnAutoSizeMode.None;
                column.FormatString = fields.FormatString;
            }

            this.dgv1.RootTable = rootTable;
            this.dgv1.SetDataBinding(dt, "");
        }

        /// <summary>
        /// Shows or hides the select-all box; hiding it does not change any row's check state.
        /// </summary>
        public bool ShowAllCheckBox
        {
            get
            {
                return this.checkBox.Visible;
            }
            set
            {
                this.checkBox.Visible = value;
            }
        }

        /// <summary>
        /// Sets the check of the first row whose key parses to PK and stops there.
        /// ItemsCheckChanged is raised only when such a row was found, even if its value already
        /// equalled the one written.
        /// </summary>
        public void SetItemCheck(long PK, bool value)
        {
            this.RiseRowChangedEvent = false;
            bool changed = false;

            GridEXRow[] rows = this.dgv1.GetRows();
            int index = 0;
            int length = rows.Length;

            while (index < length)
            {
                GridEXRow row = rows[index];
                if (System.Convert.ToInt64(row.Cells[PrimaryKey].Value.ToString()).Equals(PK))
                {
                    // BeginEdit and EndEdit wrap the write so the new value is committed to the
                    // row.
                    row.BeginEdit();
                    row.Cells["RowCheck"].Value = value;
                    row.EndEdit();
                    changed = true;
                    break;
                }
                checked { ++index; }
            }

            this.RiseRowChangedEvent = true;

            if (changed)
            {
                this.RaisItemsCheckChangedEvent();
            }
        }

        /// <summary>
        /// Unlike SetItemCheck, keeps scanning after a match so every row whose key is in PKeys is
        /// set. Example: PKeys {3, 7} over rows keyed 1, 3, 7 sets the second and third rows and
        /// raises ItemsCheckChanged once. Keys that match no row are ignored; PKeys must not be
        /// null.
        /// </summary>
        public void SetItemsCheck(System.Collections.Generic.List<long> PKeys, bool value)
        {
            this.RiseRowChangedEvent = false;
            bool changed = false;

            GridEXRow[] rows = this.dgv1.GetRows();
            int index = 0;
            int length = rows.Length;

            while (index < length)
            {
                GridEXRow row = rows[index];
                // List.IndexOf is a linear search, so the loop does up to rows times keys
                // comparisons.
                if (!PKeys.IndexOf(System.Convert.ToInt64(row.Cells[PrimaryKey].Value.ToString())).Equals(-1))
                {
                    row.BeginEdit();
                    row.Cells["RowCheck"].Value = value;
                    row.EndEdit();
                    changed = true;
                }
                checked { ++index; }
            }

            this.RiseRowChangedEvent = true;
            if (changed)
            {
                this.RaisItemsCheckChangedEvent();
            }
        }

        /// <summary>
        /// Text-key form of SetItemCheck, used by grid_RowDoubleClick; it compares the key cell's
        /// text with PK exactly.
        /// </summary>
        public void SetItemCheck(string PK, bool value)
        {
            this.RiseRowChangedEvent = false;
            bool changed = false;

            GridEXRow[] rows = this.dgv1.GetRows();
            int index = 0;
            int length = rows.Length;

            while (index < length)
            {
                GridEXRow row = rows[index];

                if (row.Cells[PrimaryKey].Value.ToString().Equals(PK))
                {
                    row.BeginEdit();
                    row.Cells["RowCheck"].Value = value;
                    row.EndEdit();
                    changed = true;
                    break;
                }
                checked { ++index; }
            }

            this.RiseRowChangedEvent = true;

            if (changed)
            {
                this.RaisItemsCheckChangedEvent();
            }
        }

        /// <summary>
        /// Text-key form of SetItemsCheck with the same scan-all behaviour.
        /// </summary>
        public void SetItemsCheck(System.Collections.Generic.List<string> PKeys, bool value)
        {
            this.RiseRowChangedEvent = false;
            bool changed = false;

            GridEXRow[] rows = this.dgv1.GetRows();
            int index = 0;
            int length = rows.Length;

            while (index < length)
            {
                GridEXRow row = rows[index];
                int position = PKeys.IndexOf(row.Cells[PrimaryKey].Value.ToString());
                if (!position.Equals(-1))
                {
                    row.BeginEdit();
                    row.Cells["RowCheck"].Value = value;
                    row.EndEdit();
                    changed = true;
                }
                checked { ++index; }
            }
            this.RiseRowChangedEvent = true;

            if (changed)
            {
                this.RaisItemsCheckChangedEvent();
            }
        }

        /// <summary>
        /// Checks every grid row with events held back, then raises ItemsCheckChanged once, even
        /// when all rows were already checked or the grid is empty.
        /// </summary>
        public void CheckAllItems()
        {
            this.RiseRowChangedEvent = false;
            GridEXRow[] rows = this.dgv1.GetRows();
            int index = 0;
            int length = rows.Length;
           checked { for (; index < length; index++)
            {
                GridEXRow row = rows[index];
            row.BeginEdit();
            row.Cells["RowCheck"].Value = true;
            row.EndEdit();
            } }
            this.RiseRowChangedEvent = true;
            this.RaisItemsCheckChangedEvent();
        }

        /// <summary>
        /// Mirror of CheckAllItems that clears every row; ClearData also reaches it through the
        /// select-all box.
        /// </summary>
        public void UnCheckAllItems()
        {
            this.RiseRowChangedEvent = false;
            GridEXRow[] rows = this.dgv1.GetRows();
            int index = 0;
            int length = rows.Length;
            checked { for (; index < length; index++)
            {
            GridEXRow row = rows[index];
            row.BeginEdit();
            row.Cells["RowCheck"].Value = false;
            row.EndEdit();
            } }
            this.RiseRowChangedEvent = true;
            this.RaisItemsCheckChangedEvent();
        }

        /// <summary>
        /// Single path for ItemsCheckChanged: it returns silently while RiseRowChangedEvent is
        /// false, and any exception thrown by a subscriber is caught and discarded, so the calling
        /// method carries on.
        /// </summary>
        public void RaisItemsCheckChangedEvent()
        {

            if (this.RiseRowChangedEvent == false)
            {
                return;
            }

            try
            {
                EventArgs e = new EventArgs();

                if (this.ItemsCheckChanged != null)
                {
                    this.ItemsCheckChanged( this,  e);
                }

            }
            catch
            {
            }

        }

        /// <summary>
        /// Passes the grid's current row in the event argument; it is gated by the same flag as the
        /// check events.
        /// </summary>
        public void RaisRowDoubleClickedEvent()
        {

            if (this.RiseRowChangedEvent == false)
            {
                return;
            }
            try
            {
                RowDoubleClickedEventArg e = new RowDoubleClickedEventArg();

                e.row = dgv1.CurrentRow;

                if (this.RowDoubleClicked != null)
                {
                    this.RowDoubleClicked(this,  e);
                }

            }

            catch
            {
            }

        }

        /// <summary>
        /// Bridges the select-all box to the bulk methods, so each toggle of the box produces one
        /// ItemsCheckChanged.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.checkBox.Checked)
            {
                this.CheckAllItems();
            }
            else
            {
                this.UnCheckAllItems();
            }

        }

        public System.Collections.Generic.List<long> GetDistinctCheckedItems()
        {
            return this.GetDistinctCheckedItems(this.PrimaryKey);
        }

        /// <summary>
        /// Returns the checked rows' Field values parsed to long, each value once, in the order
        /// first met. Example: checked rows with Field values 5, 5, 8 give [5, 8]. Rows whose
        /// RowCheck cell is null count as unchecked; the Field value must parse as a long.
        /// </summary>
        public System.Collections.Generic.List<long> GetDistinctCheckedItems(string Field)
        {
            System.Collections.Generic.List<long> list = new System.Collections.Generic.List<long>();
            GridEXRow[] rows = this.dgv1.GetRows();
            int index = 0;
            int length = rows.Length;

           checked { for (; index < length; index++)
            {
            GridEXRow row = rows[index];
            bool isChecked = false;

            if (row.Cells["RowCheck"] != null && row.Cells["RowCheck"].Value != null)
            {
            // The cast expects the cell to hold a bool, as the bool column added by LoadData
            // provides.
            isChecked = (bool)row.Cells["RowCheck"].Value;
            }

            if (isChecked && list.IndexOf(System.Convert.ToInt64(row.Cells[Field].Value.ToString())).Equals(-1))
            {
            list.Add(System.Convert.ToInt64(row.Cells[Field].Value.ToString()));
            }
            } }

            return list;
        }
        
        public System.Collections.Generic.List<long> GetCheckedItems()
        {
            return this.GetCheckedItems(this.PrimaryKey);
        }

        /// <summary>
        /// Like GetDistinctCheckedItems but keeps duplicates: checked values 5, 5, 8 give [5, 5,
        /// 8], in grid row order.
        /// </summary>
        public System.Collections.Generic.List<long> GetCheckedItems(string Field)
        {
            System.Collections.Generic.List<long> list = new System.Collections.Generic.List<long>();
            GridEXRow[] rows = this.dgv1.GetRows();
            int index = 0;
            int length = rows.Length;

            checked { for (; index < length; index++)
            {
                GridEXRow row = rows[index];
            bool isChecked = false;

            if (row.Cells["RowCheck"] != null && row.Cells["RowCheck"].Value != null)
            {
            isChecked = (bool)row.Cells["RowCheck"].Value;
            }

            if (isChecked)
            {
            list.Add(System.Convert.ToInt64(row.Cells[Field].Value.ToString()));
            }
            } }

            return list;
        }

        /// <summary>
        /// Finds the row whose key text equals pk and returns its Field cell as text, or null when
        /// no row matches; check state is ignored.
        /// </summary>
        public string GetItemValue(string pk,string Field)
        {
            System.Collections.Generic.List<long> list = new System.Collections.Generic.List<long>();
            GridEXRow[] rows = this.dgv1.GetRows();
            int index = 0;
            int length = rows.Length;

            checked { for (; index < length; index++)
            {
                GridEXRow row = rows[index];
                if (row.Cells[this.PrimaryKey].Value.ToString().Equals(pk))
                {
                    return row.Cells[Field].Value.ToString();
                }
            } }
            return null;
        }

        public System.Collections.Generic.List<string> GetCheckedItemsString()
        {
            return this.GetCheckedItemsString(this.PrimaryKey);
        }

        public string GetCheckedItemsCommaDelimited()
        {
            return this.GetCheckedItemsCommaDelimited(this.PrimaryKey);
        }

        /// <summary>
        /// Joins the checked rows' Field values with commas and no spaces, in grid order. Example:
        /// checked values 3 and 7 give "3,7", a single value gives "3", and no checked rows give an
        /// empty string.
        /// </summary>
        public string GetCheckedItemsCommaDelimited(string Field)
        {
            string str = "";
            GridEXRow[] rows = this.dgv1.GetRows();
            int index = 0;
            int length = rows.Length;

            checked { for (; index < length; index++)
            {
                GridEXRow row = rows[index];
            bool isChecked = false;

            if (row.Cells["RowCheck"] != null && row.Cells["RowCheck"].Value !=null)
            {
            isChecked =(bool) row.Cells["RowCheck"].Value;
            }

            if (isChecked)
            {
            if (!str.Equals(""))
            {
            str += ",";
            }
            str += row.Cells[Field].Value.ToString();
            }
            } }
            return str;
        }

        /// <summary>
        /// Text form of GetCheckedItems: values are not parsed, so non-numeric fields work, and
        /// duplicates are kept.
        /// </summary>
        public System.Collections.Generic.List<string> GetCheckedItemsString(string Field)
        {
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            GridEXRow[] rows = this.dgv1.GetRows();
            int index = 0;
            int length = rows.Length;
            checked { for (; index < length; index++)
            {
            GridEXRow row = rows[index];
            bool isChecked = false;

            if (row.Cells["RowCheck"] != null && row.Cells["RowCheck"].Value != null)
            {
            isChecked =(bool) row.Cells["RowCheck"].Value;
            }

            if (isChecked)
            {
            list.Add(row.Cells[Field].Value.ToString());
            }
            } }
            return list;
        }

        /// <summary>
        /// Gives the same result as GetCheckedItemsString(Field).
        /// </summary>
        public System.Collections.Generic.List<string> GetCheckedItemsAsString(string Field)
        {
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            GridEXRow[] rows = this.dgv1.GetRows();
            int index = 0;
            int length = rows.Length;
           checked { for (; index < length; index++)
            {
                GridEXRow row = rows[index];
                bool isChecked = false;

                if (row.Cells["RowCheck"] != null && row.Cells["RowCheck"].Value != null)
                {
                isChecked =(bool)row.Cells["RowCheck"].Value;
                }

                if (isChecked)
                {
                list.Add(row.Cells[Field].Value.ToString());
                }
            } }
            return list;
        }

        /// <summary>
        /// True when some checked row's Field text equals Value exactly; it stops at the first such
        /// row.
        /// </summary>
        public bool ExistCheckedItem(string Field, string Value)
        {
            GridEXRow[] rows = this.dgv1.GetRows();
            int index = 0;
            int length = rows.Length;
           checked { for (; index < length; index++)
            {
            GridEXRow row = rows[index];
            bool isChecked = false;

            if (row.Cells["RowCheck"] != null && row.Cells["RowCheck"].Value != null)
            {
            isChecked = (bool)row.Cells["RowCheck"].Value;
            }

            if (isChecked && row.Cells[Field].Value.ToString().Equals(Value))
            {
            return true;
            }
            } }
            return false;
        }

        /// <summary>
        /// Stops at the first checked row and returns false for a grid with no rows.
        /// </summary>
        public bool HasCheckedItems()
        {
            GridEXRow[] rows = this.dgv1.GetRows();
            int index = 0;
            int length = rows.Length;
           checked { for (; index < length; index++)
            {
            GridEXRow row = rows[index];
            bool isChecked =false;

            if (row.Cells["RowCheck"] != null && row.Cells["RowCheck"].Value != null)
            {
            isChecked = (bool)row.Cells["RowCheck"].Value;
            }

            if (isChecked)
            {
            return true;
            }
            } }
            return false;
        }

        /// <summary>
        /// Like ExistCheckedItem but ignores the check state.
        /// </summary>
        public bool ExistItem(string Field, string Value)
        {
            GridEXRow[] rows = this.dgv1.GetRows();
            int index = 0;
            int length = rows.Length;
           checked { for (; index < length; index++)
            {
            GridEXRow row = rows[index];
            if (row.Cells[Field].Value.ToString().Equals(Value))
            {
            return true;
            }
            } }
            return false;
        }

        /// <summary>
        /// Returns ReturnField's text from the first row whose SearchField text equals SearchValue,
        /// or null when none does.
        /// </summary>
        public string GetValue(string SearchField, string SearchValue, string ReturnField)
        {
            GridEXRow[] rows = this.dgv1.GetRows();
            int index = 0;
            int length = rows.Length;
            checked { for (; index < length; index++)
            {
                GridEXRow row = rows[index];
            if (row.Cells[SearchField].Value.ToString().Equals(SearchValue))
            {
            return row.Cells[ReturnField].Value.ToString();
            }
            } }
            return null;
        }
       
        /// <summary>
        /// Since LoadData makes every other column NoEdit, user edits that end here come from the
        /// RowCheck column and are reported as ItemsCheckChanged.
        /// </summary>
        private void grid_CellEdited(object sender, ColumnActionEventArgs e)
        {
            this.RaisItemsCheckChangedEvent();
        }

        private void grid_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            checked {
                // Rows whose RowType value is above 2 are ignored; for the rest the row is checked
                // by its key text, which raises ItemsCheckChanged first, and RowDoubleClicked
                // follows.
                if ((int)dgv1.CurrentRow.RowType > 2)
                {
                    return;
                } 

            this.SetItemCheck(this.dgv1.CurrentRow.Cells[this.PrimaryKey].Value.ToString(), true);
            this.RaisRowDoubleClickedEvent();
            }
        }

        public GridEXRow GetCurrentRow()
        {
            return this.dgv1.CurrentRow;
        }

        /// <summary>
        /// Makes the first row whose key parses to Id current; nothing happens when no row matches.
        /// </summary>
        public void MoveToRow(long Id)
        {
            GridEXRow[] rows = this.dgv1.GetRows();
            int index = 0;
            int length = rows.Length;

            checked { for (; index < length; index++)
            {
            GridEXRow row = rows[index];
            if (System.Convert.ToInt64(row.Cells[this.PrimaryKey].Value.ToString()).Equals(Id))
            {
            this.dgv1.MoveTo(row);
            break;
            }
            } }
        }

        /// <summary>
        /// Text-key form of MoveToRow.
        /// </summary>
        public void MoveToRow(string Id)
        {
            GridEXRow[] rows = this.dgv1.GetRows();
            int index = 0;
            int length = rows.Length;
            checked { for (; index < length; index++)
            {
                GridEXRow row = rows[index];
            if (row.Cells[this.PrimaryKey].Value.ToString().Equals(Id))
            {
            this.dgv1.MoveTo(row);
            break;
            }
            } }
        }

        private void dgv1_CellValueChanged(object sender, ColumnActionEventArgs e)
        {
        }

        private void dgv1_MouseLeave(object sender, EventArgs e)
        {
            this.RaisListMouseLeaveEvent();
        }

        /// <summary>
        /// Raises ListMouseLeave and swallows any exception from subscribers, like the other Rais
        /// methods.
        /// </summary>
        public void RaisListMouseLeaveEvent()
        {
            if (RiseListMouseLeaveEvent == false)
            {
                return;
            }
            try
            {
                EventArgs e = new EventArgs();

                if (this.ListMouseLeave != null)
                {
                    this.ListMouseLeave( this,  e);
                }

            }
            catch
            {
            }
        }

        private void dgv1_CellUpdated(object sender, ColumnActionEventArgs e)
        {
        }

        private void dgv1_UpdatingCell(object sender, UpdatingCellEventArgs e)
        {
        }

        /// <summary>
        /// When a click lands inside some row's RowCheck cell, the current column moves to the last
        /// Fields entry with ShowInGrid set.
        /// </summary>
        private void dgv1_MouseClick(object sender, MouseEventArgs e)
        {
            GridEXColumn column = this.dgv1.RootTable.Columns["RowCheck"];
            Point point = new Point(e.X, e.Y);

            GridEXRow[] rows = this.dgv1.GetRows();
            int index = 0;
            int length = rows.Length;

            checked { for (; index < length; index++)
            {
            GridEXRow row = rows[index];
            Rectangle cellBounds = this.dgv1.GetCellBounds(row.Position, column);

            // The bounds test includes both edges of the cell rectangle.
            if (point.X >= cellBounds.X && point.X <= cellBounds.X + cellBounds.Width && point.Y >= cellBounds.Y && point.Y <= cellBounds.Y + cellBounds.Height)
            {
            string Key = "";

            // The loop keeps overwriting Key, so the last visible field wins. Example: fields Id
            // (hidden), Name, Code give Code.
            for (int i = 0; i < this.Fields.Count; i++)
            {
            if (Fields[i].ShowInGrid)
            {
            Key = Fields[i].Name;
            }
            }

            this.dgv1.CurrentColumn = this.dgv1.RootTable.Columns[Key];
            }
            } }
        }

        /// <summary>
        /// OldRow is PreviousRow, which still holds the earlier row because dgv1_CurrentCellChanged
        /// updates it only after this returns.
        /// </summary>
        public void RaisRowChangedEvent()
        {

            if (this.RiseRowChangedEvent == false)
            {
                return;
            }
            try
            {
                RowChangedEventArg e = new RowChangedEventArg();
                e.OldRow = this.PreviousRow;
                e.NewRow = this.dgv1.CurrentRow;

                if (this.RowChanged != null)
                {
                    this.RowChanged( this,  e);
                }

            }
            catch
            {
            }
        }

        private void dgv1_CurrentCellChanged(object sender, System.EventArgs e)
        {
            if (dgv1.CurrentRow == null)
            {
                return;
            }

            checked
            {
                // Only a change of row index counts, so moving between cells of one row raises
                // nothing. PreviousRowID and PreviousRow are updated even while the flag blocks
                // the event, so a change made during a suppressed period is not reported later.
                if (!dgv1.CurrentRow.RowIndex.Equals(this.PreviousRowID))
                {
            this.RaisRowChangedEvent();
            this.PreviousRowID = dgv1.CurrentRow.RowIndex;
            this.PreviousRow = dgv1.CurrentRow;
                }
            }
        }

        private void dgv1_CurrentCellChanging(object sender, CurrentCellChangingEventArgs e)
        {
        }

        /// <summary>
        /// Before filtering, each sortable column whose filter editor is not a Combo gets its
        /// filter value replaced by Functions.RepairFarsiText applied to the typed text. RowCheck,
        /// with AllowSort false, and the long-key LoadData columns, set to Combo, are skipped;
        /// empty filter text is left alone.
        /// </summary>
        private void dgv1_ApplyingFilter(object sender, CancelEventArgs e)
        {
            GridEX grid = (GridEX)sender;

            IEnumerator enumerator = ((JanusCollectionBase)grid.RootTable.Columns).GetEnumerator();

            while (enumerator.MoveNext())
            {
                GridEXColumn gridEXColumn = (GridEXColumn)enumerator.Current;

                if (gridEXColumn.AllowSort == false)
                {

                    continue;
                }

                if (gridEXColumn.FilterEditType != FilterEditType.Combo)
                {
                    if (!grid.FilterRow.Cells[gridEXColumn.Key].Text.Equals(""))
                    {
                        grid.FilterRow.Cells[gridEXColumn.Key].Value = Functions.RepairFarsiText(grid.FilterRow.Cells[gridEXColumn.Key].Text);
                    }
                }


            }
        }

        /// <summary>
        /// Designer components are released only on an explicit Dispose; the base control then
        /// cleans up its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid and the select-all box, loads a saved grid layout from the control's
        /// resources and wires every grid and check-box handler used above. The control is laid out
        /// right-to-left; the grid is anchored to the bottom, left and right edges and the box to
        /// the bottom-left.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridEXLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Commons.RenvebexCheckList));
            dgv1 = new Janus.Windows.GridEX.GridEX();
            checkBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(dgv1)).BeginInit();
            SuspendLayout();
            dgv1.AllowColumnDrag = false;
            dgv1.AlternatingColors = true;
            dgv1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(235, 249, 255);
            dgv1.Anchor = (AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            dgv1.AutoEdit = true;
            dgv1.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
            dgv1.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.ConditionOperatorDropDown;
            dgv1.Font = new System.Drawing.Font("Tahoma", 9F);
            dgv1.FrozenColumns = 0;
            dgv1.GroupByBoxVisible = false;
            dgv1.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            dgv1.GroupTotalRowFormatStyle.FontSize = 9F;
            dgv1.GroupTotalRowFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            dgv1.GroupTotalRowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            dgv1.GroupTotals = Janus.Windows.GridEX.GroupTotals.Always;
            dgv1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            gridEXLayout.IsCurrentLayout = false;
            gridEXLayout.Key = "Normal";
            gridEXLayout.LayoutString = resources.GetString("grid_Layout_0");
            Janus.Windows.GridEX.GridEXLayout[] _arrayLayout_dgv1 = new Janus.Windows.GridEX.GridEXLayout[1];
            _arrayLayout_dgv1[0] = gridEXLayout;
            dgv1.Layouts.AddRange(_arrayLayout_dgv1);
            dgv1.Location = new System.Drawing.Point(0, 0);
            dgv1.Name = "dgv1";
            dgv1.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            dgv1.Size = new System.Drawing.Size(185, 326);
            dgv1.TabIndex = 3;
            dgv1.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.NextCell;
            dgv1.TabStop = true;
            dgv1.TotalRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            dgv1.TotalRowFormatStyle.BackColor = System.Drawing.SystemColors.Info;
            dgv1.TotalRowFormatStyle.BackColorGradient = System.Drawing.SystemColors.ButtonHighlight;
            dgv1.TotalRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
            dgv1.TotalRowFormatStyle.LineAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            dgv1.TotalRowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            dgv1.TotalRowPosition = Janus.Windows.GridEX.TotalRowPosition.BottomFixed;
            dgv1.UseCompatibleTextRendering = false;
            dgv1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            dgv1.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(grid_RowDoubleClick);
            dgv1.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(dgv1_CellValueChanged);
            dgv1.CellEdited += new Janus.Windows.GridEX.ColumnActionEventHandler(grid_CellEdited);
            dgv1.CellUpdated += new Janus.Windows.GridEX.ColumnActionEventHandler(dgv1_CellUpdated);
            dgv1.UpdatingCell += new Janus.Windows.GridEX.UpdatingCellEventHandler(dgv1_UpdatingCell);
            dgv1.CurrentCellChanged += new System.EventHandler(dgv1_CurrentCellChanged);
            dgv1.CurrentCellChanging += new Janus.Windows.GridEX.CurrentCellChangingEventHandler(dgv1_CurrentCellChanging);
            dgv1.ApplyingFilter += new System.ComponentModel.CancelEventHandler(dgv1_ApplyingFilter);
            dgv1.MouseClick += new System.Windows.Forms.MouseEventHandler(dgv1_MouseClick);
            dgv1.MouseLeave += new System.EventHandler(dgv1_MouseLeave);
            checkBox.Anchor = (AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            checkBox.AutoSize = true;
            checkBox.Location = new System.Drawing.Point(4, 337);
            checkBox.Name = "checkBox";
            checkBox.Size = new System.Drawing.Size(15, 14);
            checkBox.TabIndex = 12;
            checkBox.UseVisualStyleBackColor = true;
            checkBox.CheckedChanged += new System.EventHandler(checkBox_CheckedChanged);
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            Controls.Add(checkBox);
            Controls.Add(dgv1);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            Margin = new Padding(0);
            Name = "CheckListViewNew";
            RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            Size = new System.Drawing.Size(185, 355);
            ((System.ComponentModel.ISupportInitialize)(dgv1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Delegate types for the control's four events; the row events carry
        /// RowDoubleClickedEventArg or RowChangedEventArg, the others plain EventArgs.
        /// </summary>
        public delegate void ItemsCheckChangedCompletedEventHandler(object sender, EventArgs e);

        public delegate void RowDoubleClickedCompletedEventHandler(object sender, RowDoubleClickedEventArg e);

        public delegate void ListMouseLeaveCompletedEventHandler(object sender, EventArgs e);

        public delegate void RowChangedCompletedEventHandler(object sender, RowChangedEventArg e);
    }
}

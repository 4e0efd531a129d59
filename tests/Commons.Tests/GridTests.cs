/*
 * Tests RenvebexCheckList, the GridInput helpers, GridEXUiManager and Functions' row helpers on
 * forms shown at the screen's top-left corner. Items builds four known rows, Grid binds them to a
 * GridEX made of CommonsCF columns, and Host shows the controls on a form. Edit moves to a row and
 * column before each helper is made, and the test then finds the helper's input control on the
 * form by name. Pump runs the message loop between steps so focus changes and deferred handlers
 * settle before asserting. Protected handlers of Control and DataGridView are invoked by
 * reflection to play key presses, clicks and double clicks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Xunit;

namespace Commons.Tests
{
    /// <summary>
    /// Grids in real windows: the tick list, the cell editors, the column
    /// manager and Functions' row helpers. User actions go through the shown grid's own methods
    /// (key, mouse and double-click handlers) as the message loop calls them.
    /// </summary>
    public class GridTests
    {
        /// <summary>
        /// Five rounds of DoEvents with 10 ms pauses (about 50 ms) let queued messages be handled
        /// before the next assertion.
        /// </summary>
        static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Calls OnKeyDown alone, so KeyDown handlers run without any KeyPress or KeyUp.
        /// </summary>
        static void Key(Control c, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>
        /// Searches direct children only. A null result is how the tests see that an input control
        /// was taken off the form.
        /// </summary>
        static Control Find(Control parent, string name)
        {
            foreach (Control c in parent.Controls)
                if (c.Name == name) return c;
            return null;
        }

        static Form Host(params Control[] controls)
        {
            // Manual placement at 0,0 with a 950x420 client area keeps the 900-wide grid on
            // screen, so the cell rectangles used by Click are not empty.
            var f = new Form { ClientSize = new Size(950, 420), StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
            f.Controls.AddRange(controls);
            f.Show();
            // Pumping once after Show lets the form finish showing and laying out before the
            // caller uses the controls.
            Pump();
            return f;
        }

        static DataTable Items()
        {
            var dt = new DataTable();
            dt.Columns.Add("ID", typeof(long));
            dt.Columns.Add("Name");
            dt.Columns.Add("Amount", typeof(long));
            dt.Columns.Add("Rate", typeof(decimal));
            dt.Columns.Add("Ok", typeof(bool));
            dt.Columns.Add("CityId", typeof(long));
            dt.Columns.Add("City");
            // Row i has ID i, Amount i*100, Rate i*1.5, Ok false and CityId 1. Index 1 is
            // therefore ID 2 with Amount 200, which the editor tests rely on.
            for (int i = 1; i <= 4; i++) dt.Rows.Add(i, "کالا " + i, i * 100, i * 1.5m, false, 1, "تهران");
            return dt;
        }

        /// <summary>A grid built as the forms build theirs: CommonsCF's columns over a DataTable.</summary>
        static GridEX Grid(DataTable dt)
        {
            // Each column is created with its DataTable column name as the first argument, and the
            // cells below are read by those names.
            var g = new GridEX { Name = "dgvList", Location = new Point(5, 40), Size = new Size(900, 300) };
            foreach (string k in new[] { "ID", "Name", "Amount", "Rate", "CityId", "City" })
                g.RootTable.Columns.Add(CommonsCF.CreateColumn(k, k + "_", 140, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateCheckboxColumn("Ok"));
            g.SetDataBinding(dt, "");
            return g;
        }

        static void Edit(GridEX g, int row, string col)
        {
            // MoveTo picks the row and CurrentColumn the column, so a helper made next starts on
            // that cell.
            g.MoveTo(g.GetRows()[row]);
            g.CurrentColumn = g.RootTable.Columns[col];
        }

        static RenvebexCheckList CheckList(DataTable dt, List<long> ticked)
        {
            var cl = new RenvebexCheckList();
            // ID is the key column, and ticked lists the IDs that start ticked; null starts with
            // none.
            cl.LoadData(dt, new List<CheckListFieldClass> { new CheckListFieldClass("ID", "کد", true, 40, ""), new CheckListFieldClass("Name", "نام", true, 100, "") }, "ID", ticked);
            return cl;
        }

        [Fact]
        public void CheckListTicksReadsAndMoves()
        {
            // Starting with ID 2 ticked, ItemsCheckChanged fires once for each of SetItemsCheck,
            // UnCheckAllItems and CheckAllItems, not once per row. That is why the count goes 1,
            // then 3.
            var cl = CheckList(Items(), new List<long> { 2 });
            using (Host(cl))
            {
                int changed = 0;
                cl.ItemsCheckChanged += (s, e) => changed++;
                Assert.Equal(new List<long> { 2 }, cl.GetCheckedItems());

                cl.SetItemsCheck(new List<long> { 3, 4 }, true);
                Assert.Equal(new List<string> { "2", "3", "4" }, cl.GetCheckedItemsString());
                Assert.Equal("2,3,4", cl.GetCheckedItemsCommaDelimited());
                Assert.Equal(1, changed);

                cl.UnCheckAllItems();
                Assert.False(cl.HasCheckedItems());
                cl.CheckAllItems();
                Assert.Equal(4, cl.GetCheckedItems().Count);
                Assert.Equal(3, changed);

                // MoveToRow(3) is expected to land on the row whose ID is 3.
                cl.MoveToRow(3);
                Assert.Equal(3L, cl.GetCurrentRow().Cells["ID"].Value);
            }
        }

        [Fact]
        public void CheckListTickAndDoubleClickByTheUserRaiseTheirEvents()
        {
            var dt = Items();
            var cl = CheckList(dt, null);
            using (Host(cl))
            {
                int changed = 0;
                long doubleClicked = 0;
                RowChangedEventArg moved = null;
                cl.ItemsCheckChanged += (s, e) => changed++;
                cl.RowDoubleClicked += (s, e) => doubleClicked = (long)e.row.Cells["ID"].Value;
                cl.RowChanged += (s, e) => moved = e;
                // The list's inner DataGridView is the first child of dgv1, and the test drives it
                // directly.
                var view = (DataGridView)cl.dgv1.Controls[0];

                // Moving CurrentCell to index 1 raises RowChanged with ID 2 as the new row.
                view.CurrentCell = view.Rows[1].Cells[0];
                Pump();
                Assert.Equal(2L, moved.NewRow.Cells["ID"].Value);

                // Space is sent as key down then key up on the current row. The tick shows once in
                // the count and in dt's RowCheck column.
                foreach (string m in new[] { "OnKeyDown", "OnKeyUp" })
                    typeof(DataGridView).GetMethod(m, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { new KeyEventArgs(Keys.Space) });
                Pump();
                Assert.Equal(1, changed);
                Assert.Equal(true, dt.Rows[1]["RowCheck"]);

                view.CurrentCell = view.Rows[3].Cells[1];
                // Double-clicking row 3 reports ID 4 to RowDoubleClicked and also leaves that row
                // ticked, so the ticked list becomes 2 and 4.
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { new DataGridViewCellEventArgs(1, 3) });
                Assert.Equal(4L, doubleClicked);
                Assert.Equal(new List<long> { 2, 4 }, cl.GetCheckedItems());
            }
        }

        /// <summary>A left click on a cell of the shown grid as Mono's message loop gives it: down, click, up.</summary>
        static void Click(DataGridView view, int col, int row)
        {
            // Uses the centre of the cell's display rectangle. GetCellDisplayRectangle is empty
            // for a cell that is not displayed.
            Rectangle r = view.GetCellDisplayRectangle(col, row, false);
            var e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            foreach (string m in new[] { "OnMouseDown", "OnMouseClick", "OnMouseUp" })
                TestForms.Call(typeof(DataGridView), view, m, e);
            Pump();
        }

        [Fact]
        public void CheckListTicksByMouseAndLoadsAgain()
        {
            var dt = Items();
            var cl = CheckList(dt, null);
            cl.Width = 400;
            using (Host(cl))
            {
                int changed = 0;
                cl.ItemsCheckChanged += (s, e) => changed++;
                var view = (DataGridView)cl.dgv1.Controls[0];
                // Clicks on rows 1, 3, 1 tick ID 2, tick ID 4, then untick ID 2. That makes three
                // changes and leaves only ID 4, and the untick shows both in the table and in the
                // cell's edited value.
                foreach (int row in new[] { 1, 3, 1 }) Click(view, 0, row);
                Assert.Equal(new List<long> { 4 }, cl.GetCheckedItems());
                Assert.Equal(false, dt.Rows[1]["RowCheck"]);
                Assert.Equal(false, view.Rows[1].Cells[0].EditedFormattedValue);
                Assert.Equal(3, changed);

                // The current cell is left on row 3's tick column before reloading three rows (IDs
                // 2 to 4) with ID 3 ticked. The first click on the new data ticks ID 2, and the
                // tick lands in the new table.
                view.CurrentCell = view.Rows[3].Cells[0];
                dt = Items();
                dt.Rows.RemoveAt(0);
                cl.LoadData(dt, cl.Fields, "ID", new List<long> { 3 });
                Click(view, 0, 0);
                Assert.Equal(new List<long> { 2, 3 }, cl.GetCheckedItems());
                Assert.Equal(true, dt.Rows[0]["RowCheck"]);
            }
        }

        [Fact]
        public void CheckListStringKeysAndClearData()
        {
            var cl = new RenvebexCheckList();
            var dt = Items();
            // The ticked keys are given as strings. ID has an empty caption, false, and width 0,
            // while Name has a caption at width 100.
            cl.LoadData(dt, new List<CheckListFieldClass> { new CheckListFieldClass("ID", "", false, 0, ""), new CheckListFieldClass("Name", "نام", true, 100, "") }, "ID", new List<string> { "1" });
            using (Host(cl))
            {
                int changed = 0;
                cl.ItemsCheckChanged += (s, e) => changed++;
                // GetValue finds the row whose ID is "1" and returns its Name.
                Assert.Equal("کالا 1", cl.GetValue("ID", "1", "Name"));
                Assert.True(cl.ExistCheckedItem("ID", "1"));
                // The first ClearData raises one change and leaves nothing ticked. A second
                // ClearData raises none.
                cl.ClearData();
                Assert.Equal(1, changed);
                Assert.Empty(cl.GetCheckedItems());
                cl.ClearData();
                Assert.Equal(1, changed);
                // The tick column is added to the caller's table, so the same table can't load twice.
                Assert.Throws<DuplicateNameException>(() => cl.LoadData(dt, new List<CheckListFieldClass>(), "ID", new List<string>()));
            }
        }

        [Fact]
        public void NumberEditorsWriteBackAndEscapeRestores()
        {
            var dt = Items();
            var g = Grid(dt);
            using (var f = Host(g))
            {
                // The currency helper puts a NumberBox named NumberInput on the form holding the
                // cell's value, 200 for row 1.
                Edit(g, 1, "Amount");
                var currency = new GridInputCurrencyHelper(g, dt.Rows[1]);
                int set = 0;
                currency.ValueSet += (s, e) => set++;
                Pump();
                var box = (NumberBox)Find(f, "NumberInput");
                Assert.Equal(200L, box.Value);
                box.Value = 1500;
                // Moving focus back to the grid commits the edit. The value reaches both the cell
                // and the DataRow, ValueSet fires once, and the box is removed.
                g.Focus();
                Pump();
                Assert.Equal(1500L, g.GetRows()[1].Cells["Amount"].Value);
                Assert.Equal(1500L, dt.Rows[1]["Amount"]);
                Assert.Equal(1, set);
                Assert.Null(Find(f, "NumberInput"));

                Edit(g, 2, "Amount");
                currency = new GridInputCurrencyHelper(g, dt.Rows[2]);
                set = 0;
                currency.ValueSet += (s, e) => set++;
                Pump();
                box = (NumberBox)Find(f, "NumberInput");
                box.Value = 999;
                // Escape drops the typed 999. The row keeps 300 and ValueSet does not fire.
                Key(box, Keys.Escape);
                Pump();
                Assert.Equal(300L, dt.Rows[2]["Amount"]);
                Assert.Equal(0, set);

                Edit(g, 0, "Rate");
                // With the third argument true, the value is given through ValueDouble, and after
                // focus returns it shows as 2.75 in the cell and in NewValueDouble.
                var number = new GridInputNumberHelper(g, dt.Rows[0], true);
                set = 0;
                number.ValueSet += (s, e) => set++;
                Pump();
                ((NumberBox)Find(f, "NumberInput")).ValueDouble = 2.75m;
                g.Focus();
                Pump();
                Assert.Equal(2.75m, g.GetRows()[0].Cells["Rate"].Value);
                Assert.Equal(2.75m, number.NewValueDouble);
                Assert.Equal(1, set);
            }
        }

        [Fact]
        public void TextAndCheckBoxEditorsWriteBackOnce()
        {
            var dt = Items();
            var g = Grid(dt);
            using (var f = Host(g))
            {
                Edit(g, 3, "Name");
                var text = new GridInputTextHelper(g, dt.Rows[3]);
                int set = 0;
                text.ValueSet += (s, e) => set++;
                Pump();
                // The text helper's input is named txt_GridInputText. Leaving it writes the text
                // to the cell and the row, with one ValueSet.
                var box = Find(f, "txt_GridInputText");
                box.Text = "تغییر";
                g.Focus();
                Pump();
                Assert.Equal("تغییر", g.GetRows()[3].Cells["Name"].Value);
                Assert.Equal("تغییر", dt.Rows[3]["Name"]);
                Assert.Equal(1, set);

                Edit(g, 0, "Name");
                text = new GridInputTextHelper(g, dt.Rows[0]);
                set = 0;
                text.ValueSet += (s, e) => set++;
                Pump();
                box = Find(f, "txt_GridInputText");
                box.Text = "zzz";
                // Escape restores the original name and raises no ValueSet, as with the number
                // box.
                Key(box, Keys.Escape);
                Pump();
                Assert.Equal("کالا 1", dt.Rows[0]["Name"]);
                Assert.Equal(0, set);

                Edit(g, 1, "Ok");
                var check = new GridInputCheckBoxHelper(g, dt.Rows[1]);
                set = 0;
                check.ValueSet += (s, e) => set++;
                Pump();
                ((CheckBox)Find(f, "chkInput")).Checked = true;
                // Ticking chkInput commits without focus moving back to the grid.
                Pump();
                Assert.Equal(true, g.GetRows()[1].Cells["Ok"].Value);
                Assert.Equal(true, dt.Rows[1]["Ok"]);
                Assert.Equal(1, set);
            }
        }

        [Fact]
        public void ComboEditorWritesTextAndIdAndEscapeKeepsTheCell()
        {
            var dt = Items();
            var g = Grid(dt);
            using (Host(g))
            {
                var items = new List<ComboItem> { new ComboItem(1, "تهران"), new ComboItem(2, "شیراز") };
                var combo = new Combo();
                // PrepareInput fills the Combo with the two items, and it is called again before
                // each new helper over the same Combo.
                GridInputComboHelper.PrepareInput(combo, items);
                Edit(g, 2, "City");
                // CityId names the id column written with the chosen item. OldValue is that
                // column's value when editing starts, 1.
                var helper = new GridInputComboHelper(g, dt.Rows[2], "CityId", combo, false);
                int set = 0;
                helper.ValueSet += (s, e) => set++;
                Pump();
                Assert.True(combo.Visible);
                Assert.Equal(1L, helper.OldValue);
                // Choosing index 1 writes the item's text to City and its id 2 to CityId, in the
                // row and the grid, with one ValueSet.
                combo.SelectedIndex = 1;
                Pump();
                Assert.Equal("شیراز", dt.Rows[2]["City"]);
                Assert.Equal(2L, dt.Rows[2]["CityId"]);
                Assert.Equal(2L, g.GetRows()[2].Cells["CityId"].Value);
                Assert.Equal(1, set);

                // The same Combo serves the next cells; the earlier helper no longer reacts.
                GridInputComboHelper.PrepareInput(combo, items);
                Edit(g, 3, "City");
                helper = new GridInputComboHelper(g, dt.Rows[3], "CityId", combo, false);
                set = 0;
                helper.ValueSet += (s, e) => set++;
                Pump();
                // Escape on the Combo leaves row 3's text and id unchanged and raises no ValueSet.
                Key(combo, Keys.Escape);
                Pump();
                Assert.Equal("تهران", dt.Rows[3]["City"]);
                Assert.Equal(1L, dt.Rows[3]["CityId"]);
                Assert.Equal(0, set);

                GridInputComboHelper.PrepareInput(combo, items);
                Edit(g, 0, "City");
                // This helper is not kept. Choosing index 1 changes only row 0, and rows 2, 1 and
                // 3 still hold 2, 1 and 1.
                new GridInputComboHelper(g, dt.Rows[0], "CityId", combo, false);
                Pump();
                combo.SelectedIndex = 1;
                Pump();
                Assert.Equal(2L, dt.Rows[0]["CityId"]);
                Assert.Equal(new object[] { 2L, 1L, 1L }, new[] { dt.Rows[2]["CityId"], dt.Rows[1]["CityId"], dt.Rows[3]["CityId"] });
            }
        }

        /// <summary>
        /// RenvebexBtn's constructor stops at hidden Settings keys, so the manager gets a button
        /// whose constructor the test doesn't run.
        /// </summary>
        [Fact]
        public void UiManagerHidesColumnsAndANewManagerBringsThemBack()
        {
            // A new folder with a Settings subfolder, ending in a separator, becomes
            // Functions.InstallPath. The second manager reads back only what the first left there.
            string dir = Path.Combine(Path.GetTempPath(), "commons_grid_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir + "Settings");
            string installPath = Functions.InstallPath;
            Functions.InstallPath = dir;
            try
            {
                var g1 = Grid(Items());
                using (var f1 = Host(g1))
                {
                    // FillGridShowHideColumns adds a RenvebexCheckList to the form. City is ticked
                    // as visible, and the checkbox column Ok is not among the ticked items.
                    var m1 = new GridEXUiManager(g1, f1, UnbuiltButton(), "frmTest", false);
                    m1.FillGridShowHideColumns();
                    RenvebexCheckList list = null;
                    foreach (Control c in f1.Controls)
                        if (c is RenvebexCheckList) list = (RenvebexCheckList)c;
                    Assert.True(list.Visible);
                    Assert.Contains("City", list.GetCheckedItemsString());
                    Assert.DoesNotContain("Ok", list.GetCheckedItemsString());

                    // Name's width and City's hiding are changed before the first form is
                    // disposed. The second grid starts with City hidden and Name visible at 220.
                    g1.RootTable.Columns["Name"].Width = 220;
                    list.SetItemCheck("City", false);
                    Assert.False(g1.RootTable.Columns["City"].Visible);
                }

                var g2 = Grid(Items());
                using (var f2 = Host(g2))
                {
                    new GridEXUiManager(g2, f2, UnbuiltButton(), "frmTest", false);
                    Assert.False(g2.RootTable.Columns["City"].Visible);
                    Assert.True(g2.RootTable.Columns["Name"].Visible);
                    Assert.Equal(220, g2.RootTable.Columns["Name"].Width);
                }
            }
            finally
            {
                Functions.InstallPath = installPath;
            }
        }

        static RenvebexBtn UnbuiltButton()
        {
            // GetUninitializedObject makes the button without running any constructor, so all its
            // fields hold default values.
            return (RenvebexBtn)FormatterServices.GetUninitializedObject(typeof(RenvebexBtn));
        }

        [Fact]
        public void MoveToRowFindsRowsByOneTwoOrThreeColumns()
        {
            var g = Grid(Items());
            using (Host(g))
            {
                // Column and text pairs are matched against the rows. A value no row has leaves
                // the current row where it was, still ID 4.
                Functions.MoveToRow(g, "Name", "کالا 3");
                Assert.Equal(3L, g.CurrentRow.Cells["ID"].Value);
                // City matches every row, so Amount 200 picks ID 2.
                Functions.MoveToRow(g, "City", "تهران", "Amount", "200");
                Assert.Equal(2L, g.CurrentRow.Cells["ID"].Value);
                Functions.MoveToRow(g, "City", "تهران", "Amount", "400", "ID", "4");
                Assert.Equal(4L, g.CurrentRow.Cells["ID"].Value);
                Functions.MoveToRow(g, "Name", "none");
                Assert.Equal(4L, g.CurrentRow.Cells["ID"].Value);
            }
        }

        [Fact]
        public void NextValueAfterDeleteIsTheRowAfterOrBefore()
        {
            var g = Grid(Items());
            using (Host(g))
            {
                // Deleting ID 2 gives the next row, ID 3. Deleting the last one, ID 4, gives the
                // row before it, ID 3. An ID not in the grid gives "0".
                Assert.Equal("3", Functions.GetNextValueAfterDelete(g, "ID", "2"));
                Assert.Equal("3", Functions.GetNextValueAfterDelete(g, "ID", "4"));
                Assert.Equal("0", Functions.GetNextValueAfterDelete(g, "ID", "9"));
            }
        }
    }
}

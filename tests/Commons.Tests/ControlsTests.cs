/*
 * Tests the shared controls and dialogs by placing them on real, shown forms and driving them the
 * way the message loop would. TypeText and Host are used by most tests: Host shows a form and
 * pumps messages so handles and layout exist, and TypeText feeds characters through OnKeyPress.
 * Answer drives modal FarsiMSG boxes with a timer on the UI thread. The two SearchBox tests build
 * a goods table in a fresh MySQL test database through GoodsBox and swap the global
 * CommonsCF.cnnString, restoring it in finally. The currency test likewise restores the thread
 * culture.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using MySql.Data.MySqlClient;
using Xunit;
using static Commons.Tests.TestForms;

namespace Commons.Tests
{
    /// <summary>
    /// Controls and small dialogs in real windows. Keys go through the controls' own key
    /// methods (OnKeyPress, OnKeyDown, ProcessCmdKey, ProcessDialogKey) as the message loop calls
    /// them. Controls that stop at a hidden key (SearchBox, FaDate, the keypads) are run on an object
    /// whose designer fields the test makes.
    /// </summary>
    public class ControlsTests
    {
        /// <summary>Types text as a TextBox takes a key: KeyPress first, then the character unless handled.</summary>
        static void TypeText(TextBox box, string text)
        {
            // Each character becomes its own KeyPressEventArgs. A handler that sets Handled drops
            // the character; otherwise it is put in through SelectedText at the caret, replacing
            // any selection. For "7a8" on a number-only box, the 'a' is handled and the text ends
            // as "78".
            foreach (char ch in text)
            {
                var e = new KeyPressEventArgs(ch);
                Call(typeof(Control), box, "OnKeyPress", e);
                if (!e.Handled) box.SelectedText = e.KeyChar.ToString();
            }
        }

        /// <summary>
        /// The form is placed at the screen origin with a fixed client size. Show followed by
        /// DoEvents creates the handles and runs layout before any assertion reads sizes or focus.
        /// Disposing the returned form in the test's using block also disposes the hosted controls.
        /// </summary>
        static Form Host(params Control[] controls)
        {
            var f = new Form { ClientSize = new Size(500, 300), StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
            f.Controls.AddRange(controls);
            f.Show();
            Application.DoEvents();
            return f;
        }

        [Fact]
        public void LabelKeepsItsSizeAndNumberOnlyTextRefusesLetters()
        {
            // The text is much wider than 100 pixels, so the width assertion only passes if the
            // label does not grow to fit it.
            var lbl = new RenvebexLbl { Text = "برچسبی که از صد پیکسل بلندتر است و بریده می شود" };
            var txt = new RenvebexTxt { AcceptOnlyNumber = true };
            using (Host(lbl, txt))
            {
                Assert.Equal(100, lbl.Width);
                TypeText(txt, "7a8");
                Assert.Equal("78", txt.Text);
            }
        }

        [Fact]
        public void RadiosOfAGroupAreExclusiveAndArrowKeysWrap()
        {
            // r1 and r2 share group "g", and the pre-checked radio is in group "h". This shows
            // that exclusivity follows Group, not the common parent form.
            var r1 = new RenvebexRadio { Group = "g", TabOrder = 1, Top = 0 };
            var r2 = new RenvebexRadio { Group = "g", TabOrder = 2, Top = 30 };
            var other = new RenvebexRadio { Group = "h", Top = 60, Checked = true };
            int changes = 0;
            r2.CheckedChanged += (s, e) => changes++;
            using (Host(r1, r2, other))
            {
                // Checking r2 must uncheck r1. Only r2's CheckedChanged is counted, so the
                // expected count of 1 means the event is not raised twice for one change.
                r1.Checked = true;
                r2.Checked = true;
                // Checked before the radio has a parent; each change is raised once.
                Assert.Equal(1, changes);
                Assert.False(r1.Checked);
                Assert.True(other.Checked);

                // Down from the last radio of the group wraps to the first, Up wraps back.
                var msg = new Message();
                // ProcessCmdKey takes a ref Message, so the arguments go in an array. Down on r2,
                // the higher TabOrder of group "g", returns true (handled) and moves the check to
                // r1.
                object[] args = { msg, Keys.Down };
                Assert.True((bool)Call(typeof(Control), r2.rdo, "ProcessCmdKey", args));
                Assert.True(r1.Checked);
                Assert.False(r2.Checked);
                args = new object[] { msg, Keys.Up };
                Call(typeof(Control), r1.rdo, "ProcessCmdKey", args);
                Assert.True(r2.Checked);
                Assert.True(other.Checked);
            }
        }

        [Fact]
        public void ComboSelectsByIdAndKeyAndShowsIds()
        {
            var cmb = new Combo();
            using (Host(cmb))
            {
                // Each item is given as id, key and text. ShowId then shows "(id) text" in the
                // list, as the first assertion checks.
                cmb.AddItem(new ComboItem(42, "k42", "فولاد"));
                cmb.AddItem(new ComboItem(7, "k7", "مس"));
                cmb.ShowId = true;
                Assert.Equal("(42) فولاد", cmb.Items[0]);
                cmb.SelectedId = 7;
                Assert.Equal("k7", cmb.SelectedKey);
                Assert.Equal("مس", cmb.SelectedItemText);
                cmb.SelectedKey = "k42";
                Assert.Equal(42, cmb.SelectedId);
                // 999 matches no item, and the test expects SelectedId to read -1000 afterwards.
                cmb.SelectedId = 999;
                Assert.Equal(-1000, cmb.SelectedId);
            }
        }

        [Fact]
        public void NumberBoxTakesTypedDigitsAndRefusesALetter()
        {
            var nb = new NumberBox();
            using (Host(nb))
            {
                // The letter is refused inside the inner txtValue box. Value parses the digits
                // left, 12345.
                TypeText(nb.txtValue, "12x345");
                Assert.Equal("12345", nb.Text);
                Assert.Equal(12345, nb.Value);
                // Up in OnKeyDown steps the value by one: 12345 becomes 12346.
                Call(typeof(Control), nb.txtValue, "OnKeyDown", new KeyEventArgs(Keys.Up));
                Assert.Equal(12346, nb.Value);
            }
        }

        [Fact]
        public void NumberBoxGroupsCurrencyAndKeepsOneDecimalPoint()
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            // The invariant culture makes the group separator "," and the decimal point "." match
            // the expected strings. The old culture is put back in finally so later tests are not
            // affected.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            var money = new NumberBox { UseAsCurrency = true };
            var dec = new NumberBox { UseAsDouble = true, Top = 30 };
            var whole = new NumberBox { ShowZeroValue = false, Top = 60 };
            try
            {
                using (Host(money, dec, whole))
                {
                    TypeText(money.txtValue, "1234567");
                    Assert.Equal("1,234,567", money.Text);
                    Assert.Equal(1234567, money.Value);
                    money.Value = -2500;
                    Assert.Equal("-2,500", money.Text);

                    // The second '.' is refused, giving "-1.25". Value then reads the whole part,
                    // -1.
                    TypeText(dec.txtValue, "-1.2.5");
                    Assert.Equal("-1.25", dec.Text);
                    Assert.Equal(-1.25m, dec.ValueDouble);
                    Assert.Equal(-1, dec.Value);

                    // 12.7 shows as "12", so the whole-number box cuts off the fraction rather
                    // than rounding. With ShowZeroValue false, 0 shows as empty text.
                    whole.ValueDouble = 12.7m;
                    Assert.Equal("12", whole.Text);
                    whole.Value = 0;
                    Assert.Equal("", whole.Text);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = old;
            }
        }

        /// <summary>Shows a FarsiMSG box, lets inspect see it once it is up, and presses key in it.</summary>
        static DialogResult Answer(Func<DialogResult> show, Keys key, Action<Form> inspect = null)
        {
            // FarsiMSG.Show blocks in a modal loop, so the WinForms timer, ticking on the same
            // thread inside that loop, is what reaches the box. Each tick looks for the open
            // frmMessage. It stops first so only one key is sent, and lets inspect read the layout
            // before the key closes the box. The timer is disposed in finally even if show throws.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is frmMessage)
                    {
                        timer.Stop();
                        inspect?.Invoke(f);
                        Call(typeof(Form), f, "ProcessDialogKey", key);
                        return;
                    }
            };
            timer.Start();
            try { return show(); }
            finally { timer.Dispose(); }
        }

        [Fact]
        public void FarsiMsgEnterPressesTheDefaultButtonAndEscapeTheLast()
        {
            // The sentence is repeated five times so the text must wrap over several lines.
            string msg = string.Concat(System.Linq.Enumerable.Repeat("این ردیف در سندهای دیگر به کار رفته است و با حذف آن، آن سندها ناقص می شوند. ", 5)) + "آیا حذف شود؟";
            int lines = 0, gap = -1;
            // With YesNo and Btn2 as default, Enter is expected to return No. lines is the label
            // height divided by one font line height, and gap is the space between label bottom
            // and the button panel.
            Assert.Equal(DialogResult.No, Answer(() => FarsiMSG.Show(msg, "تایید حذف", FarsiMSGBtn.YesNo, FarsiMSGDefaultBtn.Btn2), Keys.Enter, f =>
            {
                Control text = f.Controls["lblMessage"];
                lines = text.Height / text.Font.Height;
                gap = f.Controls["pnlButtons"].Top - text.Bottom;
            }));
            // The whole long text shows, wrapped, above the buttons.
            Assert.True(lines >= 4, lines + " lines");
            Assert.True(gap >= 0);
            // With three buttons, Escape is expected to give Cancel, the last one.
            Assert.Equal(DialogResult.Cancel, Answer(() => FarsiMSG.Show("ذخیره شود؟", FarsiMSGBtn.YesNoCancel, FarsiMSGDefaultBtn.Btn1), Keys.Escape));
        }

        [Fact]
        public void BalloonShowsUnderTheControlAndClosesOnClick()
        {
            var txt = new TextBox { Location = new Point(200, 40) };
            using (Host(txt))
            {
                // The box is focused before the balloon shows, so the Focused assertion proves the
                // balloon does not take focus.
                txt.Focus();
                BalloonMSG b = BalloonMSG.Show(txt, "فقط عدد وارد کنید");
                // The user goes on typing into the box while the note shows.
                Assert.True(txt.Focused);
                bool closed = false;
                b.FormClosed += (s, e) => closed = true;
                Assert.True(b.Visible);
                // The balloon's top must equal the screen Y of the text box's bottom edge.
                Assert.Equal(txt.PointToScreen(new Point(0, txt.Height)).Y, b.Top);
                // Clicking the balloon's first child control is expected to close it, which raises
                // FormClosed.
                Call(typeof(Control), b.Controls[0], "OnClick", EventArgs.Empty);
                Assert.True(closed);
            }
        }

        [Fact]
        public void ProgressDialogsMoveWithIncreaseAndSetValue()
        {
            // The PGS box is shown with an empty first argument; the Marquee is given only a
            // subtitle and is expected to keep its default title.
            using (PGS pgs = PGS.ShowPgs("", "در حال پردازش"))
            using (Marquee mq = Marquee.ShowPgs("زیرعنوان"))
            {
                Assert.Equal("لطفا صبر کنید", mq.lblTitle.Text);
                Assert.Equal("0%", pgs.lblPercent.Text);
                // Three Increase calls with MaxValue 200 give 3/200 = 1.5%, which shows as bar
                // value 1 and "1%", the fraction cut off. SetFixValue(200) fills the bar to 100.
                pgs.MaxValue = 200;
                pgs.Increase();
                pgs.Increase();
                pgs.Increase();
                Assert.Equal(1, pgs.bar1.Value);
                Assert.Equal("1%", pgs.lblPercent.Text);
                pgs.SetFixValue(200);
                Assert.Equal(100, pgs.bar1.Value);
            }
        }

        [Fact]
        public void KeyboardsTakeBackFromHandleKeyDownAndClear()
        {
            var txt = new TextBox { Text = "abc" };
            var nb = new NumberBox { UseAsCurrency = true, Top = 30 };
            using (Host(txt, nb))
            {
                // Bare gives a keypad whose designer fields the test fills itself. With the caret
                // at the end of "abc", Back sent through HandleKeyDown with the keypad as the
                // third argument returns true and removes "c".
                var keyPad = Bare<ucKeybaord>();
                keyPad.ActiveInput = txt;
                txt.SelectionStart = 3;
                Assert.True(Functions.HandleKeyDown(new KeyEventArgs(Keys.Back), null, keyPad));
                Assert.Equal("ab", txt.Text);
                keyPad.RaiseButtonClick("Clear");
                Assert.Equal("", txt.Text);

                // The keypad types its digits into the NumberBox, which groups them.
                var numPad = Bare<ucNumKeybaord>();
                // The digit buttons B1 to B4 are designer fields, so the test sets them to picture
                // boxes tagged with their digit before clicking.
                foreach (string d in new[] { "1", "2", "3", "4" })
                    Set(numPad, "B" + d, new PictureBox { Tag = d });
                numPad.ActiveInput = nb.txtValue;
                foreach (string d in new[] { "1", "2", "3", "4" })
                    numPad.RaiseButtonClick(d);
                Assert.Equal("1,234", nb.Text);
                // Here the numeric keypad is the second argument. Back removes the last digit of
                // "1,234", leaving 123.
                Functions.HandleKeyDown(new KeyEventArgs(Keys.Back), numPad, null);
                Assert.Equal(123, nb.Value);
            }
        }

        [Fact]
        public void NumericKeypadStaysAwayWhileTheVirtualKeyboardIsOff()
        {
            var numPad = Bare<ucNumKeybaord>();
            // Both calls get nulls and the flag true, and the test expects neither to give the
            // keypad an input target.
            numPad.ShowNumpadOnGrid(null, null, null, true, null);
            numPad.ShowNumpadOnMoneyRow(null, true, null, 0, 0);
            Assert.Null(numPad.ActiveInput);
        }

        [Fact]
        public void BaseFormClosesOnEscapeWhenAskedAndReachesItsOwnDispose()
        {
            var f = new EscForm();
            f.Show();
            // UseEscButtonToClose is still unset here, so Escape must leave the form open.
            f.Press(Keys.Escape);
            Assert.True(f.Visible);
            f.UseEscButtonToClose = true;
            f.Press(Keys.Escape);
            Assert.True(f.IsDisposed);
            Assert.True(f.DisposedOwn);
        }

        /// <summary>
        /// The subclass exposes the protected HandleKeyDown and records whether its Dispose(bool)
        /// override ran when Escape closed the form.
        /// </summary>
        class EscForm : RenvebexUCForm
        {
            public bool DisposedOwn;

            public void Press(Keys key)
            {
                HandleKeyDown(this, new KeyEventArgs(key));
            }

            protected override void Dispose(bool disposing)
            {
                DisposedOwn = true;
                base.Dispose(disposing);
            }
        }

        [Fact]
        public void DateSelectorWritesTheClickedDayBack()
        {
            var owner = Bare<FaDate>();
            var yy = new TextBox();
            var mm = new TextBox();
            var dd = new TextBox();
            // The bare FaDate gets three text boxes as its yy, mm and dd fields. They are hosted
            // so they have handles before the picker writes to them.
            Set(owner, "yy", yy);
            Set(owner, "mm", mm);
            Set(owner, "dd", dd);
            using (Host(yy, mm, dd))
            using (var frm = new frmSelectDate(owner))
            {
                // The date is in yyyymmdd form. Clicking the visible button labelled "20" should
                // write day 20 into the same year and month and hide the picker.
                frm.SetDate(14030215);
                frm.Show();
                Application.DoEvents();
                foreach (Control c in frm.Controls)
                    if (c is Button && c.Visible && c.Text == "20") ((Button)c).PerformClick();
                Assert.Equal(14030220L, owner.GetDateLong());
                Assert.False(frm.Visible);
            }
        }

        /// <summary>A SearchBox on the goods table, made as its designer would, less the image.</summary>
        static SearchBox GoodsBox(string cnn, TextBox txtTitle)
        {
            using (var cn = new MySqlConnection(cnn))
            {
                cn.Open();
                // The three rows give two names containing the search text used below, so a search
                // for it matches two rows.
                new MySqlCommand("CREATE TABLE goods (ID INT PRIMARY KEY, Name VARCHAR(50)); INSERT INTO goods VALUES (1,'فولاد'),(2,'مس'),(3,'مس زرد');", cn).ExecuteNonQuery();
            }
            // The bare SearchBox gets the fields its designer would make. The old-title fields
            // start empty and the add-new list is empty.
            var box = Bare<SearchBox>();
            Set(box, "txtTitle", txtTitle);
            Set(box, "oldtxtTitle", "");
            Set(box, "oldtxtTitle1", "");
            Set(box, "AddNewItemTypes", new System.Collections.Generic.List<AddNewItemClass>());
            var setting = new SearchSettingClass { table = "goods", PK = "ID", MaxRowsCount = 10 };
            setting.Fields.Add(new SearchFieldClass("goods", "ID", "ID", "کد", true, false, true, false));
            setting.Fields.Add(new SearchFieldClass("goods", "Name", "Name", "نام", false, true, true, true));
            // DatabaseType is copied from the opened DBAccess into the settings after GetDB.
            box.db = DBAccess.GetDB(cnn);
            box.DBSetting = setting;
            setting.DatabaseType = box.db.DatabaseType;
            return box;
        }

        [Fact]
        public void SearchBoxEnterSearchesTheNewlyTypedTextWithTheRowLimit()
        {
            string cnn = TestDb.Create("controls");
            // The global connection string is pointed at the test database and put back in
            // finally.
            string old = CommonsCF.cnnString;
            CommonsCF.cnnString = cnn;
            var txtTitle = new TextBox();
            try
            {
                using (Host(txtTitle))
                {
                    SearchBox box = GoodsBox(cnn, txtTitle);
                    // An empty search loads all three rows.
                    box.SearchInDB("");
                    Assert.Equal(3, box.GetItemsCount());

                    txtTitle.Text = "مس";
                    // Enter is expected to select ID 2 and leave the typed text unchanged.
                    Call(typeof(SearchBox), box, "txtTitle_KeyDown", txtTitle, new KeyEventArgs(Keys.Enter));
                    Assert.Equal(2L, box.GetItemAsLong());
                    Assert.Equal("مس", txtTitle.Text);

                    txtTitle.Text = "فولاد";
                    // A second Enter with different text must search again rather than keep the
                    // earlier result, so ID 1 is selected.
                    Call(typeof(SearchBox), box, "txtTitle_KeyDown", txtTitle, new KeyEventArgs(Keys.Enter));
                    Assert.Equal(1L, box.GetItemAsLong());
                }
            }
            finally
            {
                CommonsCF.cnnString = old;
            }
        }

        [Fact]
        public void SearchListFiltersAsYouTypeAndEnterSelectsTheRow()
        {
            string cnn = TestDb.Create("controls");
            string old = CommonsCF.cnnString;
            CommonsCF.cnnString = cnn;
            var txtTitle = new TextBox();
            try
            {
                using (Host(txtTitle))
                {
                    SearchBox box = GoodsBox(cnn, txtTitle);
                    box.SearchInDB("");
                    var list = new frmSearchList(box);
                    // The list form is set as the box's SearchForm before loading. The box has no
                    // add-new types, and the test expects the appedit column to stay hidden.
                    box.SearchForm = list;
                    list.loadData();
                    list.Show();
                    Assert.Equal(3, list.dgv1.RowCount);
                    Assert.False(list.dgv1.RootTable.Columns["appedit"].Visible);

                    // Setting the search text filters at once to the two matching rows. Moving to
                    // the second row selects ID 3.
                    list.txtSearch.Text = "مس";
                    Assert.Equal(2, list.dgv1.RowCount);
                    list.dgv1.MoveTo(list.dgv1.GetRows()[1]);
                    // Enter on the list writes ID 3 and its name back to the box and hides the
                    // list. The list is disposed explicitly because it is not in a using block.
                    Call(typeof(Control), list, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                    Assert.Equal(3L, box.GetItemAsLong());
                    Assert.Equal("مس زرد", txtTitle.Text);
                    Assert.False(list.Visible);
                    list.Dispose();
                }
            }
            finally
            {
                CommonsCF.cnnString = old;
            }
        }
    }
}

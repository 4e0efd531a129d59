/*
 * SetDate turns a yyyymmdd number into Year, Month and Day, and ShowMonth draws that month on a
 * fixed grid of 42 day buttons. A click, Enter or the today button goes through SelectDay, which
 * pushes GetDate to the owner and then calls CloseSelector. Escape, losing focus and a user close
 * go straight to CloseSelector. IsClosing makes a second call that arrives during the first one
 * return at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Commons
{
    /// <summary>
    /// The month calendar that FaDate opens from its button. It shows one month in the calendar
    /// of Functions.DateType, weeks starting on Saturday at the right. Clicking a day (or Enter on
    /// the marked day, or "امروز" for today) writes the date back through the owner's SetDate and
    /// closes; Escape or clicking elsewhere closes without a change. Closing only hides the form,
    /// because FaDate keeps one instance and shows it again, and raises the owner's
    /// AfterSelectDateFormClosed.
    /// </summary>
    public class frmSelectDate : Form
    {
        private FaDate owner;
        private int Year;
        private int Month;
        private int Day;
        private bool IsClosing = false;
        private Button btnPrevMonth;
        private Button btnNextMonth;
        private Button btnToday;
        private Label lblMonth;
        /// <summary>
        /// Seven one-letter headers; index 0 is the rightmost column.
        /// </summary>
        private Label[] lblDayNames = new Label[7];
        /// <summary>
        /// Six rows of seven cells. Cell i sits in column i % 7, counted from the right, and in row
        /// i / 7.
        /// </summary>
        private Button[] btnDays = new Button[42];

        public frmSelectDate(FaDate owner)
        {
            this.owner = owner;
            this.InitializeComponent();
            for (int i = 0; i < 7; i++)
            {
                // Keeps only the first letter of each day name; an empty name would make Substring
                // throw.
                lblDayNames[i].Text = DateTimeManager.getDayName(i).Substring(0, 1);
            }
        }

        /// <summary>
        /// Shows the month of date (yyyymmdd) with its day marked. A six-digit yymmdd takes the
        /// century of today's year; 0 or an unreadable value shows today.
        /// </summary>
        public void SetDate(long date)
        {
            string text = date.ToString();
            // The number's text drops leading zeros, so only yymmdd values whose yy is 10 or more
            // reach six digits. Example: with today at 14xxxxxx, 120315 becomes 14120315.
            if (text.Length == 6)
            {
                text = DateTimeManager.GetNowDateLong().ToString().Substring(0, 2) + text;
            }
            // Zero, negative or any other length falls back to today.
            if (text.Length != 8 || date <= 0)
            {
                text = DateTimeManager.GetNowDateLong().ToString();
            }
            Year = Convert.ToInt32(text.Substring(0, 4));
            Month = Convert.ToInt32(text.Substring(4, 2));
            Day = Convert.ToInt32(text.Substring(6, 2));
            // Only the month is checked here; an out-of-range day is clamped in ShowMonth.
            if (Month < 1 || Month > 12)
            {
                text = DateTimeManager.GetNowDateLong().ToString();
                Year = Convert.ToInt32(text.Substring(0, 4));
                Month = Convert.ToInt32(text.Substring(4, 2));
                Day = Convert.ToInt32(text.Substring(6, 2));
            }
            ShowMonth();
        }

        /// <summary>
        /// The date now marked, as yyyymmdd.
        /// </summary>
        public long GetDate()
        {
            // Example: Year 1402, Month 7, Day 5 gives 14020705.
            return Year * 10000L + Month * 100L + Day;
        }

        private void ShowMonth()
        {
            int days = DateTimeManager.GetMonthDays(Year, Month);
            // Keeps the marked day inside the month, e.g. Day 31 becomes 30 after moving into a
            // 30-day month.
            if (Day > days) Day = days;
            if (Day < 1) Day = 1;
            int first = DateTimeManager.GetMonthFirstDay(Year, Month);
            lblMonth.Text = DateTimeManager.GetMonthName(Month) + " " + Year.ToString();
            for (int i = 0; i < 42; i++)
            {
                // first shifts day 1 into its weekday column. Example: first = 3 hides cells 0 to
                // 2 and shows 1 on cell 3; cells past the month's last day are hidden.
                int d = i - first + 1;
                Button btn = btnDays[i];
                if (d < 1 || d > days)
                {
                    btn.Visible = false;
                    continue;
                }
                btn.Visible = true;
                btn.Text = d.ToString();
                // The day is stored boxed so that btnDay_Click can cast it back to int.
                btn.Tag = d;
                // Friday, the weekend, is red; the marked day is blue.
                btn.ForeColor = (i % 7 == 6) ? Color.Red : Color.Black;
                btn.BackColor = (d == Day) ? Color.LightSkyBlue : Color.White;
            }
        }

        private void MoveMonth(int step)
        {
            // Day is kept as it is and ShowMonth clamps it. Example: month 12 plus one step
            // becomes month 1 of Year + 1.
            Month += step;
            if (Month > 12) { Month = 1; Year += 1; }
            if (Month < 1) { Month = 12; Year -= 1; }
            ShowMonth();
        }

        private void SelectDay(int day)
        {
            Day = day;
            // The owner gets the date before CloseSelector raises its closed event, so handlers of
            // that event already see the new value.
            owner.SetDate(GetDate());
            CloseSelector();
        }

        /// <summary>
        /// Hides the form once and tells the owner it closed.
        /// </summary>
        private void CloseSelector()
        {
            if (IsClosing) return;
            IsClosing = true;
            this.Hide();
            owner.RaisAfterSelectDateFormClosedEvent();
            IsClosing = false;
        }

        private void btnDay_Click(object sender, EventArgs e)
        {
            SelectDay((int)((Button)sender).Tag);
        }

        private void btnPrevMonth_Click(object sender, EventArgs e)
        {
            MoveMonth(-1);
        }

        private void btnNextMonth_Click(object sender, EventArgs e)
        {
            MoveMonth(1);
        }

        private void btnToday_Click(object sender, EventArgs e)
        {
            // SetDate redraws today's month first, so the Day passed on here is today's day.
            SetDate(DateTimeManager.GetNowDateLong());
            SelectDay(Day);
        }

        private void frmSelectDate_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in InitializeComponent, lets the form see these keys before any
            // button does.
            if (e.KeyCode == Keys.Escape)
            {
                CloseSelector();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                SelectDay(Day);
                e.Handled = true;
            }
        }

        private void frmSelectDate_Deactivate(object sender, EventArgs e)
        {
            // Raised when the user clicks elsewhere. The Visible check keeps an already hidden
            // form from hiding again and raising the event a second time.
            if (this.Visible) CloseSelector();
        }

        private void frmSelectDate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The owner shows this same form again, so a user close only hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Only user closes are turned into a hide; other close reasons let the form really
                // close.
                e.Cancel = true;
                CloseSelector();
            }
        }

        /// <summary>
        /// The right-to-left grid is placed by hand: column c is at x = 196 - c * 32 and row r at y
        /// = 52 + r * 26, so column 0 is at the right edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPrevMonth = new Button();
            this.btnNextMonth = new Button();
            this.btnToday = new Button();
            this.lblMonth = new Label();
            this.SuspendLayout();
            // Right to left by hand: the previous month is on the right, the next on the left.
            this.btnPrevMonth.FlatStyle = FlatStyle.Flat;
            this.btnPrevMonth.Location = new Point(196, 4);
            this.btnPrevMonth.Name = "btnPrevMonth";
            this.btnPrevMonth.Size = new Size(28, 24);
            this.btnPrevMonth.TabStop = false;
            this.btnPrevMonth.Text = ">";
            this.btnPrevMonth.Click += new EventHandler(this.btnPrevMonth_Click);
            this.btnNextMonth.FlatStyle = FlatStyle.Flat;
            this.btnNextMonth.Location = new Point(4, 4);
            this.btnNextMonth.Name = "btnNextMonth";
            this.btnNextMonth.Size = new Size(28, 24);
            this.btnNextMonth.TabStop = false;
            this.btnNextMonth.Text = "<";
            this.btnNextMonth.Click += new EventHandler(this.btnNextMonth_Click);
            this.lblMonth.Location = new Point(34, 4);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new Size(160, 24);
            this.lblMonth.TextAlign = ContentAlignment.MiddleCenter;
            for (int c = 0; c < 7; c++)
            {
                Label lbl = new Label();
                lbl.Location = new Point(196 - c * 32, 32);
                lbl.Size = new Size(28, 18);
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.ForeColor = Color.DimGray;
                lblDayNames[c] = lbl;
                this.Controls.Add(lbl);
            }
            for (int i = 0; i < 42; i++)
            {
                Button btn = new Button();
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.BorderSize = 0;
                btn.Location = new Point(196 - (i % 7) * 32, 52 + (i / 7) * 26);
                btn.Size = new Size(30, 24);
                btn.TabStop = false;
                btn.Click += new EventHandler(this.btnDay_Click);
                btnDays[i] = btn;
                this.Controls.Add(btn);
            }
            this.btnToday.FlatStyle = FlatStyle.Flat;
            this.btnToday.Location = new Point(80, 210);
            this.btnToday.Name = "btnToday";
            this.btnToday.Size = new Size(70, 26);
            this.btnToday.TabStop = false;
            this.btnToday.Text = "امروز";
            this.btnToday.Click += new EventHandler(this.btnToday_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(230, 240);
            this.Controls.Add(this.btnPrevMonth);
            this.Controls.Add(this.btnNextMonth);
            this.Controls.Add(this.lblMonth);
            this.Controls.Add(this.btnToday);
            this.Font = new Font("Tahoma", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectDate";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "انتخاب تاریخ";
            this.KeyDown += new KeyEventHandler(this.frmSelectDate_KeyDown);
            this.Deactivate += new EventHandler(this.frmSelectDate_Deactivate);
            this.FormClosing += new FormClosingEventHandler(this.frmSelectDate_FormClosing);
            this.ResumeLayout(false);
        }
    }
}

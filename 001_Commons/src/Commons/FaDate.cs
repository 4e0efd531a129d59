/*
 * Provides a date-entry control built from three numeric text boxes for day, month and year, plus
 * a button that opens a frmSelectDate pop-up. Callers load a value through the SetDate overloads,
 * which pass DateTime and long input on to the string parser. They read it back through
 * GetDateLong, GetDate or GetDateString, each of which checks IsValidDate first. Key and text
 * handlers move the focus between the boxes and re-raise the boxes' events as OnKeyDown and
 * DateChanged. The IsOnEdit flag, set around writes made in code, stops those writes from
 * triggering the automatic focus jumps.
 */
namespace Commons
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    [DefaultEvent("DateChanged")]
    public class FaDate : UserControl
    {
        /// <summary>
        /// When true, the TextChanged handlers still raise DateChanged but skip their automatic
        /// focus moves.
        /// </summary>
        private bool IsOnEdit;
        /// <summary>
        /// Last back color set while the control was enabled; FADate_EnabledChanged restores it
        /// when the control is enabled again.
        /// </summary>
        private Color BackColor_Temp;
        /// <summary>
        /// Created on the first ShowSelectDateForm call and reused afterwards.
        /// </summary>
        private frmSelectDate frmSelectDateForm;
        /// <summary>
        /// Point inside the button where it was last pressed, recorded by btnSelectDate_MouseDown;
        /// ShowSelectDateForm subtracts it from the cursor position to place the pop-up against the
        /// button's edge. The initial 80 and 35 apply until the button has been clicked with the
        /// mouse.
        /// </summary>
        private int WidthX;
        private int HeigthY;
        private IContainer components;
        private Label label1;
        private Label label2;
        public Button btnSelectDate;
        public TextBox yy;
        public TextBox mm;
        public TextBox dd;

        public FaDate()
        {
            this.IsOnEdit = false;
            this.BackColor_Temp = Color.White;
            this.frmSelectDateForm = null;
            this.WidthX = 80;
            this.HeigthY = 0x23;
            this.components = null;
            this.InitializeComponent();
            this.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(this.btnSelectDate, "انتخاب تقویم");
            // IsOnEdit is left true here, so the automatic focus moves stay off until
            // SetDate(string) or repairTexts sets it back to false.
            this.IsOnEdit = true;
            this.dd.Focus();
        }

        /// <summary>
        /// Accepts "yyyy?mm?dd" (10 chars) or "yy?mm?dd" (8 chars), reading fixed positions, so any
        /// separator works. For example "1402-03-15" gives year 1402, month 3, day 15. Day is only
        /// checked against 31 here, not against the month's length.
        /// </summary>
        public void SetDate(string date)
        {
            if ((date.Length != 10) && (date.Length != 8))
            {
                throw new Exception("Invalid date");
            }
            int year;
            int month;
            int day;
            // Substring or Convert failures (non-digits in a field) are rethrown as the same
            // "Invalid date" exception as the length and range checks.
            try
            {
                if (date.Length == 10)
                {
                    year = Convert.ToInt32(date.Substring(0, 4));
                    month = Convert.ToInt32(date.Substring(5, 2));
                    day = Convert.ToInt32(date.Substring(8, 2));
                }
                else
                {
                    year = Convert.ToInt32(date.Substring(0, 2));
                    month = Convert.ToInt32(date.Substring(3, 2));
                    day = Convert.ToInt32(date.Substring(6, 2));
                }
            }
            catch
            {
                throw new Exception("Invalid date");
            }
            if ((month <= 0) || (month > 12))
            {
                throw new Exception("Invalid date");
            }
            if ((day <= 0) || (day > 31))
            {
                throw new Exception("Invalid date");
            }
            // Months and days are zero-padded to two digits; the year is written without padding,
            // so a parsed "0099" shows as "99".
            this.IsOnEdit = true;
            this.yy.Text = year.ToString();
            if (month < 10)
            {
                this.mm.Text = "0" + month.ToString();
            }
            else
            {
                this.mm.Text = month.ToString();
            }
            if (day < 10)
            {
                this.dd.Text = "0" + day.ToString();
            }
            else
            {
                this.dd.Text = day.ToString();
            }
            this.IsOnEdit = false;
        }

        /// <summary>
        /// Zero or a negative value clears all three boxes. Otherwise only 6-digit (100001–999999)
        /// and 8-digit (10000000–99999999) values pass, and 7-digit values are rejected. For
        /// example 14020315 becomes "1402-03-15" and 990315 becomes "99-03-15", both then parsed by
        /// SetDate(string).
        /// </summary>
        public void SetDate(long date)
        {
            if (date <= 0)
            {
                this.dd.Text = "";
                this.mm.Text = "";
                this.yy.Text = "";
            }
            else
            {
                if (!((date > 100000) && (date < 100000000)) || ((date > 999999) && (date <= 9999999)))
                {
                    throw new Exception("Invalid date");
                }
                string text = date.ToString();
                if (text.Length == 8)
                {
                    text = text.Substring(0, 4) + "-" + text.Substring(4, 2) + "-" + text.Substring(6, 2);
                }
                else
                {
                    text = text.Substring(0, 2) + "-" + text.Substring(2, 2) + "-" + text.Substring(4, 2);
                }
                this.SetDate(text);
            }
        }

        /// <summary>
        /// Converts through DateTimeManager.GetDateLong and then follows the long path, including
        /// its digit-count check.
        /// </summary>
        public void SetDate(DateTime date)
        {
            this.SetDate(DateTimeManager.GetDateLong(date));
        }

        /// <summary>
        /// Returns DateTime.MinValue instead of throwing when the boxes do not hold a valid date.
        /// </summary>
        public DateTime GetDate()
        {
            if (!this.IsValidDate())
            {
                return DateTime.MinValue;
            }
            return DateTimeManager.GetDate(this.GetDateLong());
        }

        /// <summary>
        /// The first parse only detects non-numeric text; the fields are parsed again below for the
        /// range checks. Years 1–99 and 1000–9999 pass, 100–999 fail, and the day limit comes from
        /// DateTimeManager.GetMonthDays for that year and month.
        /// </summary>
        public bool IsValidDate()
        {
            try
            {
                Convert.ToInt32(this.yy.Text.Trim());
                Convert.ToInt32(this.mm.Text.Trim());
                Convert.ToInt32(this.dd.Text.Trim());
            }
            catch
            {
                return false;
            }
            int year = Convert.ToInt32(this.yy.Text.Trim());
            int month = Convert.ToInt32(this.mm.Text.Trim());
            int day = Convert.ToInt32(this.dd.Text.Trim());
            if ((year <= 0) || (year > 9999) || ((year >= 100) && (year < 1000)))
            {
                return false;
            }
            if ((month <= 0) || (month > 12))
            {
                return false;
            }
            if ((day <= 0) || (day > DateTimeManager.GetMonthDays(year, month)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Normalises what the user typed: a two-digit year gets "13" in front ("99" becomes
        /// "1399"), and a one-digit month or day gets a leading zero. IsOnEdit is held true so
        /// these writes do not move the focus.
        /// </summary>
        public void repairTexts()
        {
            this.IsOnEdit = true;
            if (this.yy.Text.Trim().Length == 2)
            {
                this.yy.Text = "13" + this.yy.Text.Trim();
            }
            if (this.mm.Text.Trim().Length == 1)
            {
                this.mm.Text = "0" + this.mm.Text.Trim();
            }
            if (this.dd.Text.Trim().Length == 1)
            {
                this.dd.Text = "0" + this.dd.Text.Trim();
            }
            this.IsOnEdit = false;
        }

        /// <summary>
        /// Builds the number as year digits followed by a two-digit month and a two-digit day, so
        /// 1402/3/5 gives 14020305 and 99/3/15 gives 990315. Returns 0 when IsValidDate fails.
        /// </summary>
        public long GetDateLong()
        {
            if (!this.IsValidDate())
            {
                return 0;
            }
            int year = Convert.ToInt32(this.yy.Text.Trim());
            int month = Convert.ToInt32(this.mm.Text.Trim());
            int day = Convert.ToInt32(this.dd.Text.Trim());
            string text = year.ToString();
            if (month < 10)
            {
                text = text + "0" + month.ToString();
            }
            else
            {
                text += month.ToString();
            }
            if (day < 10)
            {
                text = text + "0" + day.ToString();
            }
            else
            {
                text += day.ToString();
            }
            return Convert.ToInt64(text);
        }

        /// <summary>
        /// Joins the raw box texts without trimming or padding, so "1402-3-5" is possible unless
        /// repairTexts ran first; "0" marks an invalid date.
        /// </summary>
        public string GetDateString()
        {
            if (!this.IsValidDate())
            {
                return "0";
            }
            return this.yy.Text + "-" + this.mm.Text + "-" + this.dd.Text;
        }

        private void btnSelectDate_Click(object sender, EventArgs e)
        {
            this.ShowSelectDateForm();
        }

        /// <summary>
        /// KeyValue 0x25 and 0x27 are the Left and Right arrow keys; here they wrap the focus to dd
        /// or yy, closing the arrow-key ring around the button.
        /// </summary>
        private void btnSelectDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 0x25)
            {
                this.dd.Focus();
            }
            else if (e.KeyValue == 0x27)
            {
                this.yy.Focus();
            }
        }

        /// <summary>
        /// Only a mouse press updates these values; opening the pop-up from the keyboard reuses the
        /// last stored values.
        /// </summary>
        private void btnSelectDate_MouseDown(object sender, MouseEventArgs e)
        {
            this.WidthX = e.X;
            this.HeigthY = e.Y;
        }

        private void dd_Enter(object sender, EventArgs e)
        {
            this.dd.SelectionStart = 0;
            this.dd.SelectionLength = this.dd.Text.Length;
        }

        /// <summary>
        /// Left at the caret's start moves to mm and Right at the end moves to the button. The key
        /// is then re-raised as OnKeyDown, and any handler exception is swallowed.
        /// </summary>
        private void dd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 0x25)
            {
                if (this.dd.SelectionStart == 0)
                {
                    this.mm.Focus();
                }
            }
            else if (e.KeyValue == 0x27)
            {
                if (this.dd.SelectionStart == this.dd.Text.Trim().Length)
                {
                    this.btnSelectDate.Focus();
                }
            }
            try
            {
                if (this.OnKeyDown != null)
                {
                    this.OnKeyDown(this, e);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared by all three boxes: any character that is neither a digit nor a control character
        /// such as Backspace is discarded.
        /// </summary>
        private void dd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void dd_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.DateChanged != null)
                {
                    this.DateChanged(this, e);
                }
            }
            catch
            {
            }
            // Once two day digits are typed, the focus moves on to the month box.
            if (!this.IsOnEdit && (this.dd.Text.Trim().Length == 2))
            {
                this.mm.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Skipped while disabled, so the grey that FADate_EnabledChanged applies is not saved over
        /// the remembered enabled color.
        /// </summary>
        private void FADate_BackColorChanged(object sender, EventArgs e)
        {
            if (!this.Enabled)
            {
                return;
            }
            this.btnSelectDate.BackColor = this.BackColor;
            this.dd.BackColor = this.BackColor;
            this.mm.BackColor = this.BackColor;
            this.yy.BackColor = this.BackColor;
            this.label1.BackColor = this.BackColor;
            this.label2.BackColor = this.BackColor;
            this.BackColor_Temp = this.BackColor;
        }

        /// <summary>
        /// Enabling restores BackColor_Temp on the control and all its children; disabling paints
        /// them with a fixed light grey, which FADate_BackColorChanged ignores because Enabled is
        /// already false.
        /// </summary>
        private void FADate_EnabledChanged(object sender, EventArgs e)
        {
            this.btnSelectDate.Enabled = this.Enabled;
            this.dd.Enabled = this.Enabled;
            this.mm.Enabled = this.Enabled;
            this.yy.Enabled = this.Enabled;
            if (this.Enabled)
            {
                this.BackColor = this.BackColor_Temp;
                this.btnSelectDate.BackColor = this.BackColor_Temp;
                this.dd.BackColor = this.BackColor_Temp;
                this.mm.BackColor = this.BackColor_Temp;
                this.yy.BackColor = this.BackColor_Temp;
                this.label1.BackColor = this.BackColor_Temp;
                this.label2.BackColor = this.BackColor_Temp;
            }
            else
            {
                this.BackColor = Color.FromArgb(240, 240, 240);
                this.btnSelectDate.BackColor = this.BackColor;
                this.dd.BackColor = this.BackColor;
                this.mm.BackColor = this.BackColor;
                this.yy.BackColor = this.BackColor;
                this.label1.BackColor = this.BackColor;
                this.label2.BackColor = this.BackColor;
            }
        }

        private void FADate_Enter(object sender, EventArgs e)
        {
            this.dd.Focus();
        }

        private void FADate_Load(object sender, EventArgs e)
        {
            this.dd.Focus();
        }

        /// <summary>
        /// Any font change is replaced by the fixed Tahoma 9.75 font, and the height is reset to 35
        /// pixels.
        /// </summary>
        private void FADate_FontChanged(object sender, EventArgs e)
        {
            this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular);
            this.Height = 0x23;
        }

        /// <summary>
        /// Keys that reach the control itself are re-raised as OnKeyPressed; handler exceptions are
        /// swallowed.
        /// </summary>
        private void FADate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (this.OnKeyPressed != null)
                {
                    this.OnKeyPressed(this, e);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the height fixed at 35 pixels whatever size the container asks for.
        /// </summary>
        private void FADate_Resize(object sender, EventArgs e)
        {
            this.Height = 0x23;
        }

        /// <summary>
        /// Forces left-to-right layout so the button, year, month and day boxes keep their fixed
        /// positions.
        /// </summary>
        private void FADate_RightToLeftChanged(object sender, EventArgs e)
        {
            this.RightToLeft = RightToLeft.No;
        }

        /// <summary>
        /// Lays out, left to right, the button, year box, a dash, month box, a dash and day box.
        /// The tab order runs dd, mm, yy, and the button is left out of tabbing. MaxLength limits
        /// the boxes to 4, 2 and 2 characters, and all three share the dd_KeyPress digit filter.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSelectDate = new Button();
            this.yy = new TextBox();
            this.mm = new TextBox();
            this.dd = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            base.SuspendLayout();
            this.btnSelectDate.BackColor = Color.White;
            this.btnSelectDate.BackgroundImage = Properties.Resources.date16;
            this.btnSelectDate.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSelectDate.FlatStyle = FlatStyle.Flat;
            this.btnSelectDate.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            this.btnSelectDate.Location = new Point(3, 3);
            this.btnSelectDate.Margin = new Padding(0);
            this.btnSelectDate.Name = "btnSelectDate";
            this.btnSelectDate.Size = new Size(0x1a, 0x1a);
            this.btnSelectDate.TabIndex = 3;
            this.btnSelectDate.TabStop = false;
            this.btnSelectDate.UseVisualStyleBackColor = true;
            this.btnSelectDate.Click += new EventHandler(this.btnSelectDate_Click);
            this.btnSelectDate.KeyDown += new KeyEventHandler(this.btnSelectDate_KeyDown);
            this.btnSelectDate.MouseDown += new MouseEventHandler(this.btnSelectDate_MouseDown);
            this.yy.Anchor = AnchorStyles.Left;
            this.yy.BorderStyle = BorderStyle.None;
            this.yy.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            this.yy.ForeColor = Color.Black;
            this.yy.Location = new Point(0x2f, 5);
            this.yy.MaxLength = 4;
            this.yy.Name = "yy";
            this.yy.Size = new Size(40, 15);
            this.yy.TabIndex = 2;
            this.yy.TextChanged += new EventHandler(this.yy_TextChanged);
            this.yy.Enter += new EventHandler(this.yy_Enter);
            this.yy.KeyDown += new KeyEventHandler(this.yy_KeyDown);
            this.yy.KeyPress += new KeyPressEventHandler(this.dd_KeyPress);
            this.mm.Anchor = AnchorStyles.Left;
            this.mm.BorderStyle = BorderStyle.None;
            this.mm.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            this.mm.ForeColor = Color.Black;
            this.mm.Location = new Point(0x77, 5);
            this.mm.MaxLength = 2;
            this.mm.Name = "mm";
            this.mm.Size = new Size(20, 15);
            this.mm.TabIndex = 1;
            this.mm.TextAlign = HorizontalAlignment.Center;
            this.mm.TextChanged += new EventHandler(this.mm_TextChanged);
            this.mm.Enter += new EventHandler(this.mm_Enter);
            this.mm.KeyDown += new KeyEventHandler(this.mm_KeyDown);
            this.mm.KeyPress += new KeyPressEventHandler(this.dd_KeyPress);
            this.dd.Anchor = AnchorStyles.Left;
            this.dd.BorderStyle = BorderStyle.None;
            this.dd.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            this.dd.ForeColor = Color.Black;
            this.dd.Location = new Point(0xb9, 5);
            this.dd.MaxLength = 2;
            this.dd.Name = "dd";
            this.dd.Size = new Size(20, 15);
            this.dd.TabIndex = 0;
            this.dd.TextAlign = HorizontalAlignment.Center;
            this.dd.TextChanged += new EventHandler(this.dd_TextChanged);
            this.dd.Enter += new EventHandler(this.dd_Enter);
            this.dd.KeyDown += new KeyEventHandler(this.dd_KeyDown);
            this.dd.KeyPress += new KeyPressEventHandler(this.dd_KeyPress);
            this.label1.Anchor = AnchorStyles.Left;
            this.label1.BackColor = Color.White;
            this.label1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            this.label1.Location = new Point(0xa0, 3);
            this.label1.Margin = new Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(4, 0x12);
            this.label1.TabIndex = 10;
            this.label1.Text = "-";
            this.label2.Anchor = AnchorStyles.Left;
            this.label2.BackColor = Color.White;
            this.label2.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            this.label2.Location = new Point(0x62, 3);
            this.label2.Margin = new Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(4, 0x12);
            this.label2.TabIndex = 11;
            this.label2.Text = "-";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.FixedSingle;
            base.Controls.Add(this.yy);
            base.Controls.Add(this.dd);
            base.Controls.Add(this.mm);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btnSelectDate);
            this.MaximumSize = new Size(200, 0x23);
            this.MinimumSize = new Size(0xcc, 0x23);
            base.Name = "FADate";
            this.RightToLeft = RightToLeft.No;
            base.Size = new Size(0xcc, 0x23);
            base.Load += new EventHandler(this.FADate_Load);
            base.BackColorChanged += new EventHandler(this.FADate_BackColorChanged);
            base.EnabledChanged += new EventHandler(this.FADate_EnabledChanged);
            base.FontChanged += new EventHandler(this.FADate_FontChanged);
            base.RightToLeftChanged += new EventHandler(this.FADate_RightToLeftChanged);
            base.Enter += new EventHandler(this.FADate_Enter);
            base.KeyDown += new KeyEventHandler(this.FADate_KeyDown);
            base.Resize += new EventHandler(this.FADate_Resize);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void mm_Enter(object sender, EventArgs e)
        {
            this.mm.SelectionStart = 0;
            this.mm.SelectionLength = this.mm.Text.Length;
        }

        /// <summary>
        /// Left at the caret's start moves to yy and Right at the end moves to dd, then OnKeyDown
        /// is raised as in the other boxes.
        /// </summary>
        private void mm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 0x25)
            {
                if (this.mm.SelectionStart == 0)
                {
                    this.yy.Focus();
                }
            }
            else if (e.KeyValue == 0x27)
            {
                if (this.mm.SelectionStart == this.mm.Text.Trim().Length)
                {
                    this.dd.Focus();
                }
            }
            try
            {
                if (this.OnKeyDown != null)
                {
                    this.OnKeyDown(this, e);
                }
            }
            catch
            {
            }
        }

        private void mm_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.DateChanged != null)
                {
                    this.DateChanged(this, e);
                }
            }
            catch
            {
            }
            // After two month digits, the focus goes to the year box if it is empty or the day box
            // is already filled; otherwise it goes to the day box.
            if (!this.IsOnEdit && (this.mm.Text.Trim().Length == 2))
            {
                if (this.yy.Text.Trim().Equals("") || !this.dd.Text.Trim().Equals(""))
                {
                    this.yy.Focus();
                }
                else
                {
                    this.dd.Focus();
                }
            }
        }

        /// <summary>
        /// Lets the host form and subscribers react before the pop-up appears. The event is raised
        /// with null EventArgs, and subscriber exceptions are swallowed.
        /// </summary>
        public void RaisBeforSelectDateFormShownEvent()
        {
            try
            {
                // The cast throws if the parent is not RenvebexUCForm, or is null. The exception is
                // caught and only the flag step is skipped. The host must stay open while the
                // pop-up takes the focus.
                RenvebexUCForm parentForm = (RenvebexUCForm)this.ParentForm;
                parentForm.OnDeActivateFormMustBeClose = false;
            }
            catch
            {
            }
            try
            {
                if (this.BeforSelectDateFormShown != null)
                {
                    this.BeforSelectDateFormShown(this, null);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Public and not called anywhere in this class; it raises AfterSelectDateFormClosed with
        /// null EventArgs and swallows handler exceptions.
        /// </summary>
        public void RaisAfterSelectDateFormClosedEvent()
        {
            try
            {
                // The host also stays open when it is deactivated later.
                RenvebexUCForm parentForm = (RenvebexUCForm)this.ParentForm;
                parentForm.OnDeActivateFormMustBeClose = false;
            }
            catch
            {
            }
            try
            {
                if (this.AfterSelectDateFormClosed != null)
                {
                    this.AfterSelectDateFormClosed(this, null);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the pop-up with the current value, or first fills the boxes from
        /// DateTimeManager.GetNowDateLong when they are invalid. It then shows the pop-up without
        /// blocking, next to the button.
        /// </summary>
        public void ShowSelectDateForm()
        {
            if (this.frmSelectDateForm == null)
            {
                this.frmSelectDateForm = new frmSelectDate(this);
            }
            if (!this.IsValidDate())
            {
                this.SetDate(DateTimeManager.GetNowDateLong());
            }
            this.frmSelectDateForm.SetDate(this.GetDateLong());
            this.frmSelectDateForm.TopLevel = true;
            Screen primaryScreen = Screen.PrimaryScreen;
            this.frmSelectDateForm.StartPosition = FormStartPosition.Manual;
            // Only the primary screen's working-area height and width are compared. For example,
            // with the cursor at (500, 300), a press at (10, 12) on the 26-pixel button and a
            // 200-pixel pop-up, 300+26+200 fits, so Top is 300+26-12 = 314 and Left is 500-10 =
            // 490.
            if ((Cursor.Position.Y + this.btnSelectDate.Height) + this.frmSelectDateForm.Height > primaryScreen.WorkingArea.Height)
            {
                this.frmSelectDateForm.Top = Cursor.Position.Y - this.btnSelectDate.Height;
                this.frmSelectDateForm.Top -= this.frmSelectDateForm.Height;
                this.frmSelectDateForm.Top -= this.HeigthY;
            }
            else
            {
                this.frmSelectDateForm.Top = Cursor.Position.Y + this.btnSelectDate.Height;
                this.frmSelectDateForm.Top -= this.HeigthY;
            }
            if ((Cursor.Position.X + this.frmSelectDateForm.Width) > primaryScreen.WorkingArea.Width)
            {
                this.frmSelectDateForm.Left = Cursor.Position.X - this.frmSelectDateForm.Width;
                this.frmSelectDateForm.Left -= this.WidthX;
            }
            else
            {
                this.frmSelectDateForm.Left = Cursor.Position.X;
                this.frmSelectDateForm.Left -= this.WidthX;
            }
            try
            {
                this.RaisBeforSelectDateFormShownEvent();
            }
            catch
            {
            }
            this.frmSelectDateForm.Show();
        }

        private void yy_Enter(object sender, EventArgs e)
        {
            this.yy.SelectionStart = 0;
            this.yy.SelectionLength = this.yy.Text.Length;
        }

        /// <summary>
        /// Left at the caret's start goes to the button and Right at the end goes to mm, then
        /// OnKeyDown is raised.
        /// </summary>
        private void yy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 0x25)
            {
                if (this.yy.SelectionStart == 0)
                {
                    this.btnSelectDate.Focus();
                }
            }
            else if (e.KeyValue == 0x27)
            {
                if (this.yy.SelectionStart == this.yy.Text.Trim().Length)
                {
                    this.mm.Focus();
                }
            }
            try
            {
                if (this.OnKeyDown != null)
                {
                    this.OnKeyDown(this, e);
                }
            }
            catch
            {
            }
        }

        private void yy_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.DateChanged != null)
                {
                    this.DateChanged(this, e);
                }
            }
            catch
            {
            }
            // A fourth year digit moves the focus to the month box, except when the month already
            // has two characters and the day has exactly one.
            if (!this.IsOnEdit && (this.yy.Text.Trim().Length == 4) && ((this.mm.Text.Trim().Length != 2) || (this.dd.Text.Trim().Length != 1)))
            {
                this.mm.Focus();
            }
        }

        /// <summary>
        /// Raised from KeyDown in any of the three boxes, with this control as sender.
        /// </summary>
        public event KeyDownCompletedEventHandler OnKeyDown;

        public event KeyDownCompletedEventHandler OnKeyPressed;

        /// <summary>
        /// Raised on every text change in any box, including writes made by SetDate and
        /// repairTexts.
        /// </summary>
        public event DateChangedCompletedEventHandler DateChanged;

        /// <summary>
        /// Reports the year box's font; only the getter is overridden.
        /// </summary>
        public override Font Font
        {
            get
            {
                return this.yy.Font;
            }
        }

        public event BeforSelectDateFormShownCompletedEventHandler BeforSelectDateFormShown;

        public event AfterSelectDateFormClosedCompletedEventHandler AfterSelectDateFormClosed;

        public delegate void AfterSelectDateFormClosedCompletedEventHandler(object sender, EventArgs e);

        public delegate void BeforSelectDateFormShownCompletedEventHandler(object sender, EventArgs e);

        public delegate void DateChangedCompletedEventHandler(object sender, EventArgs e);

        public delegate void KeyDownCompletedEventHandler(object sender, KeyEventArgs e);
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Commons
{
    /// <summary>
    /// Number entry box around an inner TextBox, txtValue (the on-screen keypads type into it).
    /// Value holds a whole number and ValueDouble a decimal one (UseAsDouble). UseAsCurrency
    /// groups the digits while typing: 1234567 shows as "1,234,567". Keys other than digits, a
    /// leading minus sign and, with UseAsDouble, one decimal separator are refused, and text that
    /// arrives otherwise (paste, keypads) is cleaned the same way. With ShowZeroValue off, a value
    /// of 0 set from code shows as an empty box. Up and Down add or take 1 unless
    /// UpDownKeysOnKeyboardEnabled is off. Every key is passed on through OnKeyDown and KeyDown.
    /// </summary>
    public class NumberBox : UserControl
    {
        public TextBox txtValue;
        private Panel pnlUpDown;
        private Button btnUp;
        private Button btnDown;
        private bool _UseAsCurrency = false;
        private bool _UseAsDouble = false;
        private bool _ShowZeroValue = true;
        private bool _ShowUpDownButtons = false;
        private bool _UpDownKeysOnKeyboardEnabled = true;
        private bool IsFormatting = false;

        public delegate void KeyDownCompletedEventHandler(object sender, KeyEventArgs e);

        /// <summary>
        /// Raised for each key pressed in the box, after the box has handled Up and Down.
        /// </summary>
        public event KeyDownCompletedEventHandler OnKeyDown;

        public NumberBox()
        {
            this.InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// The whole-number value; with UseAsDouble, ValueDouble without its fraction. Text that is
        /// not a number reads as 0.
        /// </summary>
        public long Value
        {
            get
            {
                if (_UseAsDouble) return (long)decimal.Truncate(ValueDouble);
                long v = 0;
                long.TryParse(Functions.RemoveNonNumericChar(txtValue.Text), out v);
                return v;
            }
            set
            {
                ShowNumber(value == 0, value.ToString(CultureInfo.CurrentCulture));
            }
        }

        /// <summary>
        /// The value as a decimal, read with the current culture's decimal separator. Without
        /// UseAsDouble the fraction of an assigned value is dropped.
        /// </summary>
        public decimal ValueDouble
        {
            get
            {
                decimal v = 0;
                decimal.TryParse(Functions.RemoveNonNumericChar(txtValue.Text, _UseAsDouble), NumberStyles.Number, CultureInfo.CurrentCulture, out v);
                return v;
            }
            set
            {
                if (!_UseAsDouble) value = decimal.Truncate(value);
                ShowNumber(value == 0, value.ToString("0.############################", CultureInfo.CurrentCulture));
            }
        }

        public bool UseAsCurrency
        {
            get { return _UseAsCurrency; }
            set { _UseAsCurrency = value; CleanText(); }
        }

        public bool UseAsDouble
        {
            get { return _UseAsDouble; }
            set { _UseAsDouble = value; CleanText(); }
        }

        public bool ShowZeroValue
        {
            get { return _ShowZeroValue; }
            set { _ShowZeroValue = value; }
        }

        public bool ShowUpDownButtons
        {
            get { return _ShowUpDownButtons; }
            set { _ShowUpDownButtons = value; pnlUpDown.Visible = value; }
        }

        public bool UpDownKeysOnKeyboardEnabled
        {
            get { return _UpDownKeysOnKeyboardEnabled; }
            set { _UpDownKeysOnKeyboardEnabled = value; }
        }

        [Browsable(true)]
        public override string Text
        {
            get { return txtValue.Text; }
            set { txtValue.Text = value; }
        }

        public bool ReadOnly
        {
            get { return txtValue.ReadOnly; }
            set { txtValue.ReadOnly = value; }
        }

        public int MaxLength
        {
            get { return txtValue.MaxLength; }
            set { txtValue.MaxLength = value; }
        }

        public HorizontalAlignment TextAlign
        {
            get { return txtValue.TextAlign; }
            set { txtValue.TextAlign = value; }
        }

        public string SelectedText
        {
            get { return txtValue.SelectedText; }
            set { txtValue.SelectedText = value; }
        }

        public int SelectionLength
        {
            get { return txtValue.SelectionLength; }
            set { txtValue.SelectionLength = value; }
        }

        public int SelectionStart
        {
            get { return txtValue.SelectionStart; }
            set { txtValue.SelectionStart = value; }
        }

        #endregion

        public new bool Focus()
        {
            return txtValue.Focus();
        }

        /// <summary>
        /// Shows a number set from code: "" for 0 when ShowZeroValue is off, grouped with
        /// UseAsCurrency.
        /// </summary>
        private void ShowNumber(bool isZero, string number)
        {
            string text = number;
            if (isZero && !_ShowZeroValue) text = "";
            else if (_UseAsCurrency) text = Functions.SeperateNumber(number);
            IsFormatting = true;
            txtValue.Text = text;
            IsFormatting = false;
        }

        /// <summary>
        /// Drops what a number cannot hold and, with UseAsCurrency, regroups the digits. The caret
        /// stays after the same digit it followed.
        /// </summary>
        private void CleanText()
        {
            if (IsFormatting) return;
            string raw = txtValue.Text;
            string clean = Functions.RemoveNonNumericChar(raw, _UseAsDouble);
            if (_UseAsCurrency && !clean.Equals("")) clean = Functions.SeperateNumber(clean);
            if (clean.Equals(raw)) return;

            int kept = 0;
            for (int i = 0; i < txtValue.SelectionStart && i < raw.Length; i++)
            {
                if (IsKeptChar(raw[i])) kept++;
            }
            int pos = 0;
            while (pos < clean.Length && kept > 0)
            {
                if (IsKeptChar(clean[pos])) kept--;
                pos++;
            }
            IsFormatting = true;
            txtValue.Text = clean;
            txtValue.SelectionStart = pos;
            IsFormatting = false;
        }

        private bool IsKeptChar(char c)
        {
            return char.IsDigit(c) || c == '-' || CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.IndexOf(c) >= 0;
        }

        private void StepValue(int step)
        {
            if (txtValue.ReadOnly) return;
            if (_UseAsDouble) ValueDouble = ValueDouble + step;
            else Value = Value + step;
            txtValue.SelectionStart = txtValue.Text.Length;
        }

        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            CleanText();
        }

        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) return;
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (_UseAsDouble && (e.KeyChar == '.' || e.KeyChar == sep[0]) && txtValue.Text.IndexOf(sep) < 0)
            {
                e.KeyChar = sep[0];
                return;
            }
            if (e.KeyChar == '-' && txtValue.SelectionStart == 0 && txtValue.Text.IndexOf('-') < 0) return;
            e.Handled = true;
        }

        private void txtValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (_UpDownKeysOnKeyboardEnabled && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                StepValue(e.KeyCode == Keys.Up ? 1 : -1);
                e.Handled = true;
            }
            base.OnKeyDown(e);
            // Exceptions from subscribers are swallowed, as FaDate does for its OnKeyDown.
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

        private void btnUp_Click(object sender, EventArgs e)
        {
            StepValue(1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            StepValue(-1);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            txtValue.BackColor = this.BackColor;
            base.OnBackColorChanged(e);
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            txtValue.ForeColor = this.ForeColor;
            base.OnForeColorChanged(e);
        }

        private void InitializeComponent()
        {
            this.txtValue = new TextBox();
            this.pnlUpDown = new Panel();
            this.btnUp = new Button();
            this.btnDown = new Button();
            this.pnlUpDown.SuspendLayout();
            this.SuspendLayout();
            this.txtValue.BorderStyle = BorderStyle.None;
            this.txtValue.Dock = DockStyle.Fill;
            this.txtValue.Name = "txtValue";
            this.txtValue.TabIndex = 0;
            this.txtValue.TextChanged += new EventHandler(this.txtValue_TextChanged);
            this.txtValue.KeyPress += new KeyPressEventHandler(this.txtValue_KeyPress);
            this.txtValue.KeyDown += new KeyEventHandler(this.txtValue_KeyDown);
            this.btnUp.Dock = DockStyle.Top;
            this.btnUp.FlatStyle = FlatStyle.Flat;
            this.btnUp.FlatAppearance.BorderSize = 0;
            this.btnUp.Font = new Font("Tahoma", 5F);
            this.btnUp.Height = 10;
            this.btnUp.Name = "btnUp";
            this.btnUp.TabStop = false;
            this.btnUp.Text = "▲";
            this.btnUp.Click += new EventHandler(this.btnUp_Click);
            this.btnDown.Dock = DockStyle.Fill;
            this.btnDown.FlatStyle = FlatStyle.Flat;
            this.btnDown.FlatAppearance.BorderSize = 0;
            this.btnDown.Font = new Font("Tahoma", 5F);
            this.btnDown.Name = "btnDown";
            this.btnDown.TabStop = false;
            this.btnDown.Text = "▼";
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            this.pnlUpDown.Controls.Add(this.btnDown);
            this.pnlUpDown.Controls.Add(this.btnUp);
            this.pnlUpDown.Dock = DockStyle.Right;
            this.pnlUpDown.Name = "pnlUpDown";
            this.pnlUpDown.Visible = false;
            this.pnlUpDown.Width = 14;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.pnlUpDown);
            this.Name = "NumberBox";
            this.Size = new Size(100, 24);
            this.pnlUpDown.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

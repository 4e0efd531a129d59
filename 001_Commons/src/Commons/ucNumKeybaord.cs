/*
 * Implements a square on-screen numeric keypad whose keys type into whichever control ActiveInput
 * points to. Key taps, and strings passed to RaiseButtonClick, go through a few handlers that
 * insert text, backspace, clear the text or hide the pad. Hiding the pad hands focus back to the
 * input. ShowNumpadOnGrid and ShowNumpadOnMoneyRow work only while IsVitualKeyboardActivated is
 * set: they place the pad above or below a grid cell or a NumberBox, point ActiveInput at that
 * box's txtValue and show it. The Resize handler keeps the control square and lays its 16 keys out
 * in a 4x4 grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Janus.Windows.GridEX;

namespace Commons
{
    public partial class ucNumKeybaord : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Gates both Show methods. While it is false they leave the pad hidden and ActiveInput
        /// unchanged.
        /// </summary>
        public bool IsVitualKeyboardActivated = false;
        /// <summary>
        /// Receives every key press. The Show methods set it to the NumberBox's txtValue, and the
        /// Clear and hide handlers check it for null before touching it.
        /// </summary>
        public Control ActiveInput = null;
        private List<PictureBox> ButtonList;
        public List<string> ValidGridTags = new List<string>();
        
        private string LastGridTag = "";
        public delegate void GridValueChangedCompletedEventHandler(object sender, GridValueChangedEventArgs e);
        /// <summary>
        /// Subscribers get the grid and column passed to RaiseGridValueChanged.
        /// </summary>
        public event GridValueChangedCompletedEventHandler GridValueChanged;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox BBack;
        private System.Windows.Forms.PictureBox B7;
        private System.Windows.Forms.PictureBox B8;
        private System.Windows.Forms.PictureBox B9;
        private System.Windows.Forms.PictureBox B4;
        private System.Windows.Forms.PictureBox B5;
        private System.Windows.Forms.PictureBox B6;
        private System.Windows.Forms.PictureBox B1;
        private System.Windows.Forms.PictureBox B2;
        private System.Windows.Forms.PictureBox B3;
        private System.Windows.Forms.PictureBox BOK;
        private System.Windows.Forms.PictureBox BClear;
        private System.Windows.Forms.PictureBox B0;
        private System.Windows.Forms.PictureBox B_;
        private System.Windows.Forms.PictureBox B00;
        private System.Windows.Forms.PictureBox BPoint;

        public ucNumKeybaord()
        {
            InitializeComponent();

            // The digit keys carry the text they type in Tag: "0" to "9", "00", "000" and ".".
            ButtonList = new List<PictureBox>() { B0, B1, B2, B3, B4, B5, B6, B7, B8, B9, B00, B_, BPoint };
            foreach (PictureBox btn in ButtonList)
            {
                // All keys in the list share one handler that reads the text from the sender's
                // Tag, so a new text key needs only a Tag and a place in this list.
                btn.Click += new EventHandler(this.Button_0_Click);
            }
            // BOK carries the backspace image and does backspace. The close key BBack is wired in
            // InitializeComponent instead.
            BOK.Click += new EventHandler(this.Button_Del_Click);
            BClear.Click += new EventHandler(this.Button_Clear_Click);
        }

        private void Button_0_Click(object sender, EventArgs e)
        {
            // The sender's Tag must be set, since ToString is called on it. RaiseButtonClick
            // passes the matching PictureBox as sender, so typed keys produce the same text as
            // taps.
            Functions.TypeIntoInput(ActiveInput, ((PictureBox)sender).Tag.ToString());
        }

        /// <summary>
        /// Backspace: deletes the selection, or the character before the caret.
        /// </summary>
        private void Button_Del_Click(object sender, EventArgs e)
        {
            Functions.BackspaceInput(ActiveInput);
        }

        private void Button_Clear_Click(object sender, EventArgs e)
        {
            // Replaces the whole text at once, whatever the caret or selection.
            if (ActiveInput != null) ActiveInput.Text = "";
        }

        /// <summary>
        /// When the keypad hides, the focus goes back to the input it was typing into.
        /// </summary>
        private void ucNumKeybaord_VisibleChanged(object sender, EventArgs e)
        {
            // Only hiding acts here; showing the pad leaves focus where it is.
            if (this.Visible == false && ActiveInput != null && ActiveInput.CanFocus) ActiveInput.Focus();
        }
        
        /// <summary>
        /// Lets typed keys act like taps. Digits and the point share one handler and differ only by
        /// sender. The empty string and "<Back>" trigger backspace, and "<Return>" closes the keypad.
        /// Any other string, including "00" and "000", does nothing.
        /// </summary>
        public void RaiseButtonClick(string ch)
        {
            switch (ch)
            {
                case "0": { Button_0_Click(this.B0, null); break; }
                case "1": { Button_0_Click(this.B1, null); break; }
                case "2": { Button_0_Click(this.B2, null); break; }
                case "3": { Button_0_Click(this.B3, null); break; }
                case "4": { Button_0_Click(this.B4, null); break; }
                case "5": { Button_0_Click(this.B5, null); break; }
                case "6": { Button_0_Click(this.B6, null); break; }
                case "7": { Button_0_Click(this.B7, null); break; }
                case "8": { Button_0_Click(this.B8, null); break; }
                case "9": { Button_0_Click(this.B9, null); break; }
                case ".": { Button_0_Click(this.BPoint, null); break; }
                case "<Back>":
                case "": { Button_Del_Click(this.BOK, null); break; }
                // Hiding through BBack_Click raises VisibleChanged, which moves focus back to
                // ActiveInput.
                case "<Return>": { BBack_Click(this.BBack, null); break; }
                default:
                    {
                        if (ch == "") Button_Clear_Click(this.BClear, null);
                        break;
                    }
            }
        }

        private void ucNumKeybaord_Resize(object sender, EventArgs e)
        {
            // Keeps the pad at least 237 wide and always square. Changing Width or Height raises
            // Resize again, and that nested pass finds the size already square and lays out the
            // same keys.
            if (this.Width < 237) this.Width = 237;
            this.Height = this.Width;
            int padding = 3;

            if (this.Width > 300) padding = 5;

            // Example at width 237: padding 3, hpbox 24, otherw 210, bw 42. Each column then steps
            // 42 + 9 = 51, giving lefts 3, 54, 105 and 156. At width 320: padding 5, otherw 277
            // rounds down to 275, bw 55, step 70.
            int hpbox = padding * 4 * 2;
            int otherw = this.Width - hpbox - 3;

            // otherw is first rounded down to a multiple of 5 so the division is exact.
            int bw = (otherw - otherw % 5) / 5;
            int bh = (bw - 10) / 2;

            int lp = padding;
            int tp = padding;

            B7.Width = bw;
            B7.Height = bw;
            B7.Top = tp;
            B7.Left = lp;

            lp = lp + bw + 3 * padding;
            B8.Width = bw;
            B8.Height = bw;
            B8.Top = tp;
            B8.Left = lp;

            lp = lp + bw + 3 * padding;
            B9.Width = bw;
            B9.Height = bw;
            B9.Top = tp;
            B9.Left = lp;
            lp = lp + bw + 3 * padding;
            BBack.Width = bw;
            BBack.Height = bw;
            BBack.Top = tp;
            BBack.Left = lp;
            lp = lp + bw + 3 * padding;

            // Rows run top to bottom as 7 8 9 close, 4 5 6 backspace, 1 2 3 clear, 0 00 000 point.
            // Each row steps down by the same bw + 3 * padding used for columns.
            tp = tp = tp + (bw + 3 * padding);
            lp = padding;

            B4.Width = bw;
            B4.Height = bw;
            B4.Top = tp;
            B4.Left = lp;
            lp = lp + bw + 3 * padding;
            B5.Width = bw;
            B5.Height = bw;
            B5.Top = tp;
            B5.Left = lp;
            lp = lp + bw + 3 * padding;
            B6.Width = bw;
            B6.Height = bw;
            B6.Top = tp;
            B6.Left = lp;
            lp = lp + bw + 3 * padding;
            BOK.Width = bw;
            BOK.Height = bw;
            BOK.Top = tp;
            BOK.Left = lp;
            lp = lp + bw + 3 * padding;

            tp = tp = tp + (bw + 3 * padding);
            lp = padding;
            B1.Width = bw;
            B1.Height = bw;
            B1.Top = tp;
            B1.Left = lp;
            lp = lp + bw + 3 * padding;
            B2.Width = bw;
            B2.Height = bw;
            B2.Top = tp;
            B2.Left = lp;
            lp = lp + bw + 3 * padding;
            B3.Width = bw;
            B3.Height = bw;
            B3.Top = tp;
            B3.Left = lp;
            lp = lp + bw + 3 * padding;
            BClear.Width = bw;
            BClear.Height = bw;
            BClear.Top = tp;
            BClear.Left = lp;
            lp = lp + bw + 3 * padding;

            tp = tp = tp + (bw + 3 * padding);
            lp = padding;
            B0.Width = bw;
            B0.Height = bw;
            B0.Top = tp;
            B0.Left = lp;
            lp = lp + bw + 3 * padding;
            B00.Width = bw;
            B00.Height = bw;
            B00.Top = tp;
            B00.Left = lp;
            lp = lp + bw + 3 * padding;
            B_.Width = bw;
            B_.Height = bw;
            B_.Top = tp;
            B_.Left = lp;
            lp = lp + bw + 3 * padding;
            BPoint.Width = bw;
            BPoint.Height = bw;
            BPoint.Top = tp;
            BPoint.Left = lp;
            lp = lp + bw + 3 * padding;
        }

        public void RaiseGridValueChanged(GridEX Grid, GridEXColumn Column)
        {
            try
            {
                GridValueChangedEventArgs args = new GridValueChangedEventArgs();
                args.Grid = Grid;
                args.Column = Column;
                // An exception from any handler is caught and dropped, so the caller carries on.
                if (GridValueChanged != null) GridValueChanged(this, args);
            }
            catch
            {
            }
        }

        private void BBack_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        public void HideNumpad()
        {
            this.Visible = false;
        }

        public Point GetGridNumPadPoint(Form frm, Control container, GridEX dgv, bool OnTop)
        {
            // Needs a current row and column. The cell bounds are offset by the grid's and
            // container's positions, and x is moved 6 left and clamped at 0.
            Rectangle r = dgv.GetCellBounds(dgv.CurrentRow.Position, dgv.CurrentColumn);
            int fx = 0;
            int fy = 0;
            fx = container.Left + dgv.Left + r.X - 6;
            if (fx < 0) fx = 0;
            if (fx < 0) fx = 0;
            // The preferred side is tried first. Above flips to below when it would go off the
            // top; below flips to above when the pad's bottom passes the form height minus 120.
            // Only one flip happens and the new side is not checked again.
            if (OnTop)
            {
                fy = container.Top + dgv.Top + r.Y - this.Height - 6;
                if (fy < 0) OnTop = false;
            }
            else
            {
                fy = container.Top + dgv.Top + r.Y + dgv.RootTable.RowHeight + 6;
                if (fy + this.Height > frm.Height - 120) OnTop = true;
            }
            
            // y is recomputed for the side finally chosen. Example: container.Top 10, dgv.Top 5,
            // r.Y 20, Height 237: above gives 35 - 237 - 6 = -208, so the pad goes below at 35 +
            // RowHeight + 6.
            if (OnTop)
            {
                fy = container.Top + dgv.Top + r.Y - this.Height - 6;
            }
            else
            {
                fy = container.Top + dgv.Top + r.Y + dgv.RootTable.RowHeight+6;
            }
            return new Point(fx, fy);
        }

        public void ShowNumpadOnGrid(Form frm, Control container,GridEX dgv, bool OnTop,NumberBox txt)
        {
            if (IsVitualKeyboardActivated == true)
            {
                Point p = GetGridNumPadPoint(frm, container, dgv, OnTop);
                this.Visible = true;
                this.BringToFront();
                // Setting ActiveInput after showing is harmless, since VisibleChanged only acts on
                // hiding.
                ActiveInput = txt.txtValue;
                this.Location = p;
            }
        }

        public Point GetNumPadPointOnMoneyRow(Form frm, NumberBox txt, bool OnTop, int exL, int exT)
        {
            int tpm = 0;
            // tpm is half the width difference, whichever is wider. Example: box 137, pad 237
            // gives tpm 50, so x starts 50 left of the box and the pad sits centred over it.
            if (txt.Width > this.Width) tpm = (txt.Width - this.Width) / 2; else tpm = (this.Width - txt.Width) / 2;

            // The vertical base is the top of the box's parent, not of the box.
            Point p = new Point(txt.Parent.Left + txt.Left - tpm, txt.Parent.Top);

            int fx = 0;
            int fy = 0;
            // exL and exT are caller offsets added to x and y. x is clamped at 0 but y is not.
            fx = p.X + exL;
            if (fx < 0) fx = 0;
            if (fx < 0) fx = 0;

            Point cp = frm.PointToScreen(new Point(0, 0));
            // Same one-flip rule as the grid version: above goes to below when negative, and below
            // goes to above when the pad's bottom passes the form height minus 60.
            if (OnTop)
            {
                fy = p.Y - this.Height - 1 + exT;
                if (fy < 0) OnTop = false;
            }
            else
            {
                fy = p.Y + 0 + exT + txt.Parent.Height;
                if (fy + this.Height > frm.Height - 60) OnTop = true;
            }

            if (OnTop)
            {
                fy = p.Y - this.Height - 1 + exT;
            }
            else
            {
                // Below places the pad right under the parent, adding the parent's Height to its
                // Top.
                fy = p.Y + 0 + exT + txt.Parent.Height;
            }
            return new Point(fx, fy);
        }

        public void ShowNumpadOnMoneyRow(Form frm, bool OnTop, NumberBox txt, int exL, int exT)
        {
            // Like ShowNumpadOnGrid, this shows only when IsVitualKeyboardActivated is true.
            if (IsVitualKeyboardActivated == false) return;

            Point p = GetNumPadPointOnMoneyRow(frm, txt, OnTop, exL, exT);
            
            this.Visible = true;
            this.BringToFront();
            ActiveInput = txt.txtValue;
            this.Location = p;
        }

        #region Component Designer generated code


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Keys start at 45x44 in designer positions. The Resize handler is attached after Size is
        /// set here, so that layout stays until the control is next resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.BBack = new System.Windows.Forms.PictureBox();
            this.B7 = new System.Windows.Forms.PictureBox();
            this.B8 = new System.Windows.Forms.PictureBox();
            this.B9 = new System.Windows.Forms.PictureBox();
            this.B4 = new System.Windows.Forms.PictureBox();
            this.B5 = new System.Windows.Forms.PictureBox();
            this.B6 = new System.Windows.Forms.PictureBox();
            this.B1 = new System.Windows.Forms.PictureBox();
            this.B2 = new System.Windows.Forms.PictureBox();
            this.B3 = new System.Windows.Forms.PictureBox();
            this.BOK = new System.Windows.Forms.PictureBox();
            this.BClear = new System.Windows.Forms.PictureBox();
            this.B0 = new System.Windows.Forms.PictureBox();
            this.B_ = new System.Windows.Forms.PictureBox();
            this.B00 = new System.Windows.Forms.PictureBox();
            this.BPoint = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.BBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.B7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.B8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.B9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.B4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.B5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.B6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.B1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.B2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.B3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.B0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.B_)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.B00)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BPoint)).BeginInit();
            this.SuspendLayout();
            // 
            // BBack
            // 
            this.BBack.Image = global::Commons.Images.numSquareDark_Close;
            this.BBack.Location = new System.Drawing.Point(168, 3);
            this.BBack.Margin = new System.Windows.Forms.Padding(3);
            this.BBack.Name = "BBack";
            this.BBack.Size = new System.Drawing.Size(45, 44);
            this.BBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.BBack.TabIndex = 0;
            this.BBack.TabStop = false;
            this.BBack.Click += new System.EventHandler(this.BBack_Click);
            // 
            // B7
            // 
            this.B7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B7.Image = global::Commons.Images.numSquareDark_7;
            this.B7.Location = new System.Drawing.Point(3, 3);
            this.B7.Margin = new System.Windows.Forms.Padding(3);
            this.B7.Name = "B7";
            this.B7.Size = new System.Drawing.Size(45, 44);
            this.B7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.B7.TabIndex = 0;
            this.B7.TabStop = false;
            this.B7.Tag = "7";
            // 
            // B8
            // 
            this.B8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B8.Image = global::Commons.Images.numSquareDark_8;
            this.B8.Location = new System.Drawing.Point(54, 3);
            this.B8.Margin = new System.Windows.Forms.Padding(3);
            this.B8.Name = "B8";
            this.B8.Size = new System.Drawing.Size(45, 44);
            this.B8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.B8.TabIndex = 0;
            this.B8.TabStop = false;
            this.B8.Tag = "8";
            // 
            // B9
            // 
            this.B9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B9.Image = global::Commons.Images.numSquareDark_9;
            this.B9.Location = new System.Drawing.Point(108, 3);
            this.B9.Margin = new System.Windows.Forms.Padding(3);
            this.B9.Name = "B9";
            this.B9.Size = new System.Drawing.Size(45, 44);
            this.B9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.B9.TabIndex = 0;
            this.B9.TabStop = false;
            this.B9.Tag = "9";
            // 
            // B4
            // 
            this.B4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B4.Image = global::Commons.Images.numSquareDark_4;
            this.B4.Location = new System.Drawing.Point(3, 54);
            this.B4.Margin = new System.Windows.Forms.Padding(3);
            this.B4.Name = "B4";
            this.B4.Size = new System.Drawing.Size(45, 44);
            this.B4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.B4.TabIndex = 0;
            this.B4.TabStop = false;
            this.B4.Tag = "4";
            // 
            // B5
            // 
            this.B5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B5.Image = global::Commons.Images.numSquareDark_5;
            this.B5.Location = new System.Drawing.Point(54, 54);
            this.B5.Margin = new System.Windows.Forms.Padding(3);
            this.B5.Name = "B5";
            this.B5.Size = new System.Drawing.Size(45, 44);
            this.B5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.B5.TabIndex = 0;
            this.B5.TabStop = false;
            this.B5.Tag = "5";
            // 
            // B6
            // 
            this.B6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B6.Image = global::Commons.Images.numSquareDark_6;
            this.B6.Location = new System.Drawing.Point(108, 54);
            this.B6.Margin = new System.Windows.Forms.Padding(3);
            this.B6.Name = "B6";
            this.B6.Size = new System.Drawing.Size(45, 44);
            this.B6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.B6.TabIndex = 0;
            this.B6.TabStop = false;
            this.B6.Tag = "6";
            // 
            // B1
            // 
            this.B1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B1.Image = global::Commons.Images.numSquareDark_1;
            this.B1.Location = new System.Drawing.Point(3, 105);
            this.B1.Margin = new System.Windows.Forms.Padding(3);
            this.B1.Name = "B1";
            this.B1.Size = new System.Drawing.Size(45, 44);
            this.B1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.B1.TabIndex = 0;
            this.B1.TabStop = false;
            this.B1.Tag = "1";
            // 
            // B2
            // 
            this.B2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B2.Image = global::Commons.Images.numSquareDark_2;
            this.B2.Location = new System.Drawing.Point(54, 105);
            this.B2.Margin = new System.Windows.Forms.Padding(3);
            this.B2.Name = "B2";
            this.B2.Size = new System.Drawing.Size(45, 44);
            this.B2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.B2.TabIndex = 0;
            this.B2.TabStop = false;
            this.B2.Tag = "2";
            // 
            // B3
            // 
            this.B3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B3.Image = global::Commons.Images.numSquareDark_3;
            this.B3.Location = new System.Drawing.Point(108, 105);
            this.B3.Margin = new System.Windows.Forms.Padding(3);
            this.B3.Name = "B3";
            this.B3.Size = new System.Drawing.Size(45, 44);
            this.B3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.B3.TabIndex = 0;
            this.B3.TabStop = false;
            this.B3.Tag = "3";
            // 
            // BOK
            // 
            this.BOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BOK.Image = global::Commons.Images.numSquareDark_Back;
            this.BOK.Location = new System.Drawing.Point(168, 54);
            this.BOK.Margin = new System.Windows.Forms.Padding(3);
            this.BOK.Name = "BOK";
            this.BOK.Size = new System.Drawing.Size(45, 44);
            this.BOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.BOK.TabIndex = 0;
            this.BOK.TabStop = false;
            this.BOK.Tag = "6";
            // 
            // BClear
            // 
            this.BClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BClear.Image = global::Commons.Images.numSquareDark_Clear;
            this.BClear.Location = new System.Drawing.Point(168, 105);
            this.BClear.Margin = new System.Windows.Forms.Padding(3);
            this.BClear.Name = "BClear";
            this.BClear.Size = new System.Drawing.Size(45, 44);
            this.BClear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.BClear.TabIndex = 0;
            this.BClear.TabStop = false;
            this.BClear.Tag = "6";
            // 
            // B0
            // 
            this.B0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B0.Image = global::Commons.Images.numSquareDark_0;
            this.B0.Location = new System.Drawing.Point(3, 156);
            this.B0.Margin = new System.Windows.Forms.Padding(3);
            this.B0.Name = "B0";
            this.B0.Size = new System.Drawing.Size(45, 44);
            this.B0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.B0.TabIndex = 0;
            this.B0.TabStop = false;
            this.B0.Tag = "0";
            // 
            // B_
            // 
            this.B_.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B_.Image = global::Commons.Images.numSquareDark_000;
            this.B_.Location = new System.Drawing.Point(108, 156);
            this.B_.Margin = new System.Windows.Forms.Padding(3);
            this.B_.Name = "B_";
            this.B_.Size = new System.Drawing.Size(45, 44);
            this.B_.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.B_.TabIndex = 0;
            this.B_.TabStop = false;
            this.B_.Tag = "000";
            // 
            // B00
            // 
            this.B00.Cursor = System.Windows.Forms.Cursors.Hand;
            this.B00.Image = global::Commons.Images.numSquareDark_00;
            this.B00.Location = new System.Drawing.Point(54, 156);
            this.B00.Margin = new System.Windows.Forms.Padding(3);
            this.B00.Name = "B00";
            this.B00.Size = new System.Drawing.Size(45, 44);
            this.B00.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.B00.TabIndex = 0;
            this.B00.TabStop = false;
            this.B00.Tag = "00";
            // 
            // BPoint
            // 
            this.BPoint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BPoint.Image = global::Commons.Images.numSquareDark_Point;
            this.BPoint.Location = new System.Drawing.Point(168, 156);
            this.BPoint.Margin = new System.Windows.Forms.Padding(3);
            this.BPoint.Name = "BPoint";
            this.BPoint.Size = new System.Drawing.Size(45, 44);
            this.BPoint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.BPoint.TabIndex = 0;
            this.BPoint.TabStop = false;
            this.BPoint.Tag = ".";
            // 
            // ucNumKeybaord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.BPoint);
            this.Controls.Add(this.B00);
            this.Controls.Add(this.B_);
            this.Controls.Add(this.B0);
            this.Controls.Add(this.BClear);
            this.Controls.Add(this.BOK);
            this.Controls.Add(this.B3);
            this.Controls.Add(this.B2);
            this.Controls.Add(this.B1);
            this.Controls.Add(this.B6);
            this.Controls.Add(this.B5);
            this.Controls.Add(this.B4);
            this.Controls.Add(this.B9);
            this.Controls.Add(this.B8);
            this.Controls.Add(this.B7);
            this.Controls.Add(this.BBack);
            this.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "ucNumKeybaord";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(237, 237);
            this.VisibleChanged += new System.EventHandler(this.ucNumKeybaord_VisibleChanged);
            this.Resize += new System.EventHandler(this.ucNumKeybaord_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.BBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.B7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.B8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.B9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.B4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.B5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.B6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.B1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.B2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.B3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.B0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.B_)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.B00)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BPoint)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }

}

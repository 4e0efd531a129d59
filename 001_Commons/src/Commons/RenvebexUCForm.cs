/*
 * Base for borderless pop-up forms that move by mouse drag and can close when they lose focus.
 * LoadDesign, which a subclass must call once its controls exist, styles the form, wires Leave and
 * Deactivate to CloseForm, attaches the drag handlers, and restores a per-database background
 * color. The drag handlers share the dragging flag and the offsets: MouseDown records the press
 * point, MouseMove shifts the form by the distance moved and keeps it within the primary screen's
 * working area, and MouseUp stops the drag. ShowError switches OnDeActivateFormMustBeClose off
 * while a balloon is shown. DataSaved is an event that can be joined from any thread.
 */
namespace Commons
{
    using Commons.Properties;
    using Janus.Windows.GridEX;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    [DefaultEvent("DataSaved")]
    public partial class RenvebexUCForm : Form
    {
        public GridEXUiManager GridEXUiManager;
        public ErrorProvider prv;
        public ToolTip tip;
        public FormResultTypes FormResult;
        public long CurrentItemId;
        public bool _UseEscButtonToClose;
        public string CurrentTableName;
        public List<string> RightCheckTables;
        /// <summary>
        /// When true, losing activation closes the form. It starts false, and ShowError's balloon
        /// handling sets it to true once a balloon closes.
        /// </summary>
        public bool OnDeActivateFormMustBeClose = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DataSavedCompletedEventHandler DataSavedCompleted;
        /// <summary>
        /// Shared by every control the drag handlers are attached to. The offsets hold the press
        /// point in the coordinates of the control that was pressed.
        /// </summary>
        private bool dragging;
        private int offsetX = 0;
        private int offsetY = 0;

        public RenvebexUCForm()
        {
            this.FormResult = FormResultTypes.Canceled;
            this.CurrentItemId = 0L;
            this._UseEscButtonToClose = false;
            this.CurrentTableName = "";
            this.RightCheckTables = new List<string>();
            this.dragging = false;
            this.offsetX = 0;
            this.offsetY = 0;

            // This runs in the constructor, before the form is shown.
            this.BringToFront();
        }

        public event DataSavedCompletedEventHandler DataSaved
        {
            add
            {
                DataSavedCompletedEventHandler handler2;
                // Adding a handler without a lock: read the current delegate, build the combined
                // one, and store it only if the field still holds what was read. If another thread
                // changed it in between, CompareExchange returns the newer value and the loop
                // tries again. Remove works the same way.
                DataSavedCompletedEventHandler dataSavedCompleted = this.DataSavedCompleted;
                do
                {
                    handler2 = dataSavedCompleted;
                    DataSavedCompletedEventHandler handler3 = (DataSavedCompletedEventHandler) Delegate.Combine(handler2, value);
                    dataSavedCompleted = Interlocked.CompareExchange<DataSavedCompletedEventHandler>(ref this.DataSavedCompleted, handler3, handler2);
                }
                while (dataSavedCompleted != handler2);
            }
            remove
            {
                DataSavedCompletedEventHandler handler2;
                DataSavedCompletedEventHandler dataSavedCompleted = this.DataSavedCompleted;
                do
                {
                    handler2 = dataSavedCompleted;
                    DataSavedCompletedEventHandler handler3 = (DataSavedCompletedEventHandler) Delegate.Remove(handler2, value);
                    dataSavedCompleted = Interlocked.CompareExchange<DataSavedCompletedEventHandler>(ref this.DataSavedCompleted, handler3, handler2);
                }
                while (dataSavedCompleted != handler2);
            }
        }

        public void RaisDataSavedEvent()
        {
            try
            {
                EventArgs e = new EventArgs();
                // An exception from any handler is swallowed. In a multicast delegate that also
                // skips the handlers after it.
                if (this.DataSavedCompleted != null)
                {
                    this.DataSavedCompleted(this, e);
                }
            }
            catch
            {
            }
        }

        public static void ShowHelp(RenvebexUCForm frm, object sender)
        {
            // Unlike RenvebexForm, the help key has no menu prefix: just Name, or Name>Text when
            // the Text is not empty.
            string str = frm.Name;
            if (!frm.Text.Equals(""))
            {
                str = str + ">" + frm.Text;
            }
            Functions.ExternalCommandHelper.RaisRunCommand(ExternalCommands.ShowHelp, 0L, new object[] { str });
        }

        public bool UseEscButtonToClose
        {
            get
            {
                return this._UseEscButtonToClose;
            }
            set
            {
                this._UseEscButtonToClose = value;
            }
        }

        /// <summary>
        /// Escape closes the form when UseEscButtonToClose is set; other keys are left alone.
        /// </summary>
        protected void HandleKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && this.UseEscButtonToClose)
            {
                e.Handled = true;
                this.CloseForm();
            }
        }

        public long GetItemId()
        {
            return this.CurrentItemId;
        }

        private void RenvebexUCForm_Load(object sender, EventArgs e)
        {
            this.SetGridExDefaults(this);
        }

        /// <summary>
        /// The form is borderless and has no control box, so it can only be moved by the drag
        /// handlers wired below. Those handlers reach only controls present when this runs: direct
        /// children, plus children of an RenvebexGroup one level deep. Controls added later cannot
        /// start a drag.
        /// </summary>
        protected void LoadDesign()
        {
            this.BackColor = Color.FromArgb(0xff, 0xff, 0xff);
            this.ForeColor = Settings.Default.ForeColor;
            this.Font = new Font("B Nazanin", 10f);
            base.KeyPreview = true;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.RightToLeft = RightToLeft.Yes;
            base.Icon = Resources.Dradarel_Accounting;
             // With no control box and no border there is no title bar, so only the drag handlers
             // can move the form.
             this. ControlBox = false;
             this.  FormBorderStyle = FormBorderStyle.None;
            base. MaximizeBox = false;
           base.MinimizeBox = false;

            #region مخفی کردن چارچوب فرم و گسترداندن محصوله
             // Leave closes the form unconditionally. Deactivate closes it only while
             // OnDeActivateFormMustBeClose is true.
             base.Leave += new EventHandler(this.RenvebexUCForm_Leave);
             base.Deactivate += new EventHandler(this.RenvebexUCForm_Deactivate);


             //انتقال فرم به پایین و راست
             base.MouseDown += new MouseEventHandler(RenvebexUCForm_MouseDown);
             base. MouseMove += new MouseEventHandler(RenvebexUCForm_MouseMove);
             base.MouseUp += new MouseEventHandler(RenvebexUCForm_MouseUp);

            //انتقال فرم به پایین و راست - انتقال به کنترل های درونی فرم
             foreach (Control ctl in this.Controls)
             {
                 // Type checks use exact equality, so subclasses of Button or ComboBox (other than
                 // RenvebexBtn) still get drag handlers. Skipped controls keep their own clicks
                 // instead of moving the form.
                 if (ctl.GetType() == typeof(Combo))
                     continue;
                 if (ctl.GetType() == typeof(ComboBox))
                     continue;

                 if (ctl.GetType() == typeof(Button))
                     continue;

                 if (ctl.GetType() == typeof(RenvebexBtn))
                     continue;
                 
                    // Each eligible child gets the same three handlers as the form. A press on
                    // that child starts a drag, using offsets in the child's own coordinates.
                    ctl.MouseDown += new MouseEventHandler(RenvebexUCForm_MouseDown);
                    ctl.MouseMove += new MouseEventHandler(RenvebexUCForm_MouseMove);
                    ctl.MouseUp += new MouseEventHandler(RenvebexUCForm_MouseUp);

                 if (ctl.GetType() == typeof(RenvebexGroup))
                 {
                     foreach (Control c2 in ctl.Controls)
                     {
                         if (c2.GetType() == typeof(Combo))
                             continue;
                         if (c2.GetType() == typeof(ComboBox))
                             continue;

                         if (c2.GetType() == typeof(Button))
                             continue;

                         if (c2.GetType() == typeof(RenvebexBtn))
                             continue;
                         
                            c2.MouseDown += new MouseEventHandler(RenvebexUCForm_MouseDown);
                            c2.MouseMove += new MouseEventHandler(RenvebexUCForm_MouseMove);
                            c2.MouseUp += new MouseEventHandler(RenvebexUCForm_MouseUp);
                        
                     }
                 }
             }
            #endregion

            
            // Both events run SetGridExDefaults, so grid defaults are applied again on every
            // activation.
            base.Shown +=new EventHandler(this.RenvebexUCForm_Load);
          
             base.Activated += new EventHandler(this.RenvebexUCForm_Load);
            try
            {
                // The color is stored as "r,g,b" under a group named after the current database,
                // so each database can keep its own form color.
                DBAccess dB = DBAccess.GetDB(CommonsCF.cnnString);
                if (dB != null)
                {
                    string str = dB.GetDatabaseName();
                    string group = "FrmsState_" + str;
                    LastState state = new LastState();
                    string name = state.GetState("form", "FormBackColor", group, "");
                    // A value with no comma or only one comma has equal first and last comma
                    // positions, so it is treated as missing.
                    if (name.IndexOf(",") == name.LastIndexOf(","))
                    {
                        name = "";
                    }
                    StringTokenizer tokenizer = new StringTokenizer(name, ",");
                    if (tokenizer.Count != 3)
                    {
                        tokenizer = new StringTokenizer("", ",");
                    }
                    int r = Convert.ToInt32(tokenizer.next());
                    int g = Convert.ToInt32(tokenizer.next());
                    int b = Convert.ToInt32(tokenizer.next());
                    this.BackColor = Color.FromArgb(r, g, b);
                }
                else
                {
                    // With no database the form stays white, whereas RenvebexForm uses a tinted
                    // fallback.
                    this.BackColor = Color.FromArgb(0xff, 0xff, 0xff);
                }
            }
            catch
            {
                // Failing parses, out-of-range components and lookup errors all leave the form
                // white.
                this.BackColor = Color.FromArgb(0xff, 0xff, 0xff);
            }

           
        }

        


        public void SetControlsEnterEnvent(Control c)
        {
            // After this wiring, entering c clears every error shown by prv.
            c.Enter += new EventHandler(this.UnShowError);
        }

        public void ShowError(Control c, string msg)
        {
            if (c.GetType() != typeof(RadioButton))
            {
                c.Focus();
            }
            if (Settings.Default.ShowErrorWithMessage)
            {
                // The flag is cleared so that focus moving to the balloon does not close the form.
                // Once the balloon closes, Msg_FormClosed sets the flag to true, whatever its
                // value was before.
                this.OnDeActivateFormMustBeClose = false;
                BalloonMSG msg2 = BalloonMSG.Show(c, msg);
                msg2.FormClosed += new FormClosedEventHandler(this.Msg_FormClosed);
            }
        }

        private void Msg_FormClosed(object sender, EventArgs e)
        {
            this.OnDeActivateFormMustBeClose = true;
        }

        public void UnShowError(object sender, EventArgs e)
        {
            if (this.prv != null)
            {
                this.prv.Clear();
            }
        }

        public void SetToolTip(Control c, string text)
        {
            if (this.tip == null)
            {
                this.tip = new ToolTip();
            }
            // One ToolTip is created on first use and shared by every control passed in.
            this.tip.SetToolTip(c, text);
        }

        protected virtual void SaveData()
        {
        }

        public virtual void AddNewItem()
        {
        }

        protected virtual void EditItem()
        {
        }

        protected virtual void DeleteItem()
        {
        }

        protected virtual void ReloadData()
        {
        }

        public virtual void PrintData()
        {
        }

        protected virtual void CloseForm()
        {
            // Escape, Leave and Deactivate all go through CloseForm, so an override changes all
            // three.
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        public void SetLocation(int x, int y)
        {
            Screen primaryScreen = Screen.PrimaryScreen;
            // Moves the point left just enough to keep the right edge on the primary screen's
            // working area, then clamps it at 0.
            if ((x + this.Width) > primaryScreen.WorkingArea.Width)
            {
                x -= (x + this.Width) - primaryScreen.WorkingArea.Width;
            }
            if (x < 0)
            {
                x = 0;
            }
            if ((y + this.Height) > primaryScreen.WorkingArea.Height)
            {
                y -= (y + this.Height) - primaryScreen.WorkingArea.Height;
            }
            // The gap between the screen bounds and the working area is always subtracted from y.
            // For a 1080-high screen, a 1040-high working area, a form 300 high and y = 900: the
            // first check gives 900 - (1200 - 1040) = 740, and this line gives 700.
            y -= Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height;
            if (y < 0)
            {
                y = 0;
            }
            // Manual start position is needed, otherwise CenterParent would override the location
            // when the form is shown.
            this.StartPosition = FormStartPosition.Manual;
            base.Location = new Point(x, y);
        }

        public void SetLocation(Point p)
        {
            this.SetLocation(p.X, p.Y);
        }

        private void RenvebexUCForm_MouseUp(object sender, MouseEventArgs e)
        {
            // A release over any control that has the handlers ends the drag.
            dragging = false;
        }

        private void RenvebexUCForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                Screen scr = Screen.PrimaryScreen;
                // The distance moved is measured from the press point. Pressed at (10,5) and now
                // at (25,5), changeX is 15, so the form moves 15 pixels right.
                int changeX = e.X - offsetX;
                int changeY = e.Y - offsetY;
                                    
                if (changeX > 0)
                {
                    // Moving right stops at the working-area width measured from 0. The form is
                    // pinned with its right edge there, and this step's movement is dropped.
                    if (this.Left + this.Width + changeX >= scr.WorkingArea.Width)
                    {
                        //max position
                        changeX = 0;
                        this.Left = scr.WorkingArea.Width - this.Width;
                    }

                }
                else if (changeX < 0)
                {
                    // Moving left is stopped once the left edge is already at or past 0, and the
                    // form is pinned at 0.
                    if (this.Left <= 0)
                    {
                        changeX = 0;
                        this.Left = 0;
                    }
                }
                
                if (changeY > 0)
                {
                    // The same rule applies vertically: the bottom edge is pinned to the
                    // working-area height.
                    if (this.Top + this.Height + changeY >= scr.WorkingArea.Height)
                    {
                        //max position
                        changeY = 0;
                        this.Top = scr.WorkingArea.Height - this.Height;
                    }

                }
                else if (changeY < 0)
                {
                    if (this.Top <= 0)
                    {
                        changeY = 0;
                        this.Top = 0;
                    }
                }
                

                // A change that was zeroed by a clamp leaves the pinned position as it is.
                this.Left = this.Left + changeX;
                this.Top = this.Top + changeY;
            }
        }

        private void RenvebexUCForm_Leave(object sender, EventArgs e)
        {
            // Leave closes the form regardless of OnDeActivateFormMustBeClose.
            this.CloseForm();
        }

        private void RenvebexUCForm_Deactivate(object sender, EventArgs e)
        {
            if (this.OnDeActivateFormMustBeClose)
            {
                this.CloseForm();
            }
        }

        private void RenvebexUCForm_MouseDown(object sender, MouseEventArgs e)
        {
            // Presses on grids and text boxes (exact types only) do not start a drag, so selecting
            // cells or text still works.
            if (sender.GetType() == typeof(GridEX))
                return;
            if (sender.GetType() == typeof(RenvebexTxt))
                return;
            if (sender.GetType() == typeof(TextBox))
                return;

            // The press point is stored in the sender's coordinates, and MouseMove uses it as the
            // origin of the distance moved.
            dragging = true;
            offsetX = e.X;
            offsetY = e.Y;            
        }

        /// <summary>
        /// Gives the grids on ctl the grid defaults (see Functions.SetGridExDefaults).
        /// </summary>
        public void SetGridExDefaults(Control ctl)
        {
            Functions.SetGridExDefaults(ctl);
        }

        public static string GetNextValueAfterDelete(GridEX dgv, string Col, string Value)
        {
            return Functions.GetNextValueAfterDelete(dgv, Col, Value);
        }

        public static void MoveToRow(GridEX dgv, string Col, string Value)
        {
            Functions.MoveToRow(dgv, Col, Value);
        }

        public static void MoveToRow(GridEX dgv, string Col, long Value)
        {
            // The long overloads convert the value with ToString before the lookup.
            Functions.MoveToRow(dgv, Col, Value.ToString());
        }

        public static void MoveToRow(GridEX dgv, string Value)
        {
            // The overloads without a column name search the ZID column.
            Functions.MoveToRow(dgv, "ZID", Value);
        }

        public static void MoveToRow(GridEX dgv, long Value)
        {
            Functions.MoveToRow(dgv, "ZID", Value.ToString());
        }

        /// <summary>
        /// The signature that DataSaved subscribers must match.
        /// </summary>
        public delegate void DataSavedCompletedEventHandler(object sender, EventArgs e);
    }
}

/*
 * Base dockable window for data forms. The constructor only sets field defaults. The look and the
 * event wiring come from LoadDesign, which a subclass must call: it styles the form, restores a
 * per-database background color, and runs SetGridExDefaults on Shown and Activated. Subclasses
 * fill in the empty virtual hooks and may override CloseForm, which the Escape handler also uses.
 * ShowError shows a balloon, and UnShowError clears the ErrorProvider when a control wired through
 * SetControlsEnterEnvent is entered. The static row helpers forward to Functions and fill in the
 * ZID column when none is given.
 */
namespace Commons
{
    using Commons.Properties;
    using Janus.Windows.GridEX;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;

    public partial class RenvebexForm : DockContent
    {
        public GridEXUiManager GridEXUiManager;
        public ErrorProvider prv;
        public ToolTip tip;
        /// <summary>
        /// Starts as Canceled and keeps that value unless something assigns another result.
        /// </summary>
        public FormResultTypes FormResult;
        public long CurrentItemId;
        public bool _UseEscButtonToClose;
        public string CurrentTableName;
        public List<string> RightCheckTables;
        /// <summary>
        /// Empty by default. When set, ShowHelp uses it as the first segment of the help key.
        /// </summary>
        public string MenuKey;

        public RenvebexForm()
        {
            this.FormResult = FormResultTypes.Canceled;
            this.CurrentItemId = 0L;
            this._UseEscButtonToClose = false;
            this.CurrentTableName = "";
            this.RightCheckTables = new List<string>();
            this.MenuKey = "";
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

        /// <summary>
        /// The dockable counterpart of RenvebexUCForm. It keeps its frame and has no drag or
        /// close-on-deactivate handling.
        /// </summary>
        protected void LoadDesign()
        {
            this.BackColor = Color.FromArgb(0xff, 0xff, 0xff);
            this.ForeColor = Settings.Default.ForeColor;
            this.Font = new Font("B Nazanin", 10f);
            // KeyPreview lets form-level key handlers such as HandleKeyDown see keys before the
            // focused control does.
            base.KeyPreview = true;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.RightToLeft = RightToLeft.Yes;
            base.Icon = Resources.Dradarel_Accounting;
            // Both events call the same handler, so the grid defaults are applied again on every
            // activation, not only once.
            this.Shown += new EventHandler(this.RenvebexForm_Load);
            this.Activated += new EventHandler(this.RenvebexForm_Load);
            this.MouseDown += new MouseEventHandler(this.RenvebexForm_MouseDown);
            try
            {
                // Without a database there is no state group to read, so a fixed fallback color is
                // used instead.
                DBAccess dB = DBAccess.GetDB(CommonsCF.cnnString);
                if (dB == null)
                {
                    this.BackColor = Color.FromArgb(0xeb, 0xfe, 0xff);
                }
                else
                {
                    string str = dB.GetDatabaseName();
                    string group = "FrmsState_" + str;
                    LastState state = new LastState();
                    string name = state.GetState("form", "FormBackColor", group, "");
                    // IndexOf equals LastIndexOf when the value has no comma (both -1) or exactly
                    // one. Such values are blanked. A stored value such as "240,248,255" has
                    // different first and last comma positions, so it goes on to be split.
                    if (name.IndexOf(",") == name.LastIndexOf(","))
                    {
                        name = "";
                    }
                    StringTokenizer tokenizer = new StringTokenizer(name, ",");
                    // Anything that does not split into exactly three parts is replaced by an
                    // empty tokenizer. If reading or converting its parts throws, the catch below
                    // takes over.
                    if (tokenizer.Count != 3)
                    {
                        tokenizer = new StringTokenizer("", ",");
                    }
                    int r = Convert.ToInt32(tokenizer.next());
                    int g = Convert.ToInt32(tokenizer.next());
                    int b = Convert.ToInt32(tokenizer.next());
                    // Color.FromArgb throws for a component outside 0 to 255, which also ends in
                    // the white fallback.
                    this.BackColor = Color.FromArgb(r, g, b);
                }
            }
            catch
            {
                // Any failure in the lookup or the parsing leaves the form white rather than
                // stopping the form from loading.
                this.BackColor = Color.FromArgb(0xff, 0xff, 0xff);
            }
        }

        private void RenvebexForm_MouseDown(object sender, MouseEventArgs e)
        {
            // The click is forwarded only when a command helper has been registered.
            if (Functions.ExternalCommandHelper != null)
            {
                Functions.ExternalCommandHelper.RaisRunCommand(ExternalCommands.ClickTabHeader, 0L);
            }
        }

        private void RenvebexForm_Load(object sender, EventArgs e)
        {
            this.SetGridExDefaults(this);
        }

        public static void ShowHelp(RenvebexForm frm, object sender)
        {
            // The help key is MenuKey, Name and Text joined by ">", with empty parts skipped. For
            // example, MenuKey "Sales", Name "FrmInvoice" and Text "Invoices" give
            // "Sales>FrmInvoice>Invoices". With an empty MenuKey the result is
            // "FrmInvoice>Invoices".
            string str = frm.MenuKey;
            if (!str.Equals(""))
            {
                str = str + ">";
            }
            str = str + frm.Name;
            if (!frm.Text.Equals(""))
            {
                str = str + ">" + frm.Text;
            }
            Functions.ExternalCommandHelper.RaisRunCommand(ExternalCommands.ShowHelp, 0L, new object[] { str });
        }

        public long GetItemId()
        {
            return this.CurrentItemId;
        }

        public void SetControlsEnterEnvent(Control c)
        {
            // After this wiring, entering c clears every error the shared ErrorProvider is
            // showing, not only the error on c.
            c.Enter += new EventHandler(this.UnShowError);
        }

        /// <summary>
        /// Unlike RenvebexUCForm, the balloon here does not touch any close flag.
        /// </summary>
        public void ShowError(Control c, string msg)
        {
            // The check uses the exact type, so radio buttons keep their current focus while other
            // controls are focused first.
            if (c.GetType() != typeof(RadioButton))
            {
                c.Focus();
            }
            if (Settings.Default.ShowErrorWithMessage)
            {
                BalloonMSG.Show(c, msg);
            }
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
            // A single ToolTip is created on first use and shared by every control passed in here.
            if (this.tip == null)
            {
                this.tip = new ToolTip();
            }
            this.tip.SetToolTip(c, text);
        }

        /// <summary>
        /// These do nothing here. Subclasses override the ones they support.
        /// </summary>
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

        protected virtual void FindData()
        {
        }

        protected virtual void CloseForm()
        {
            // HandleKeyDown goes through CloseForm, so an override changes what Escape does too.
            base.Close();
        }

        public virtual void ExportToExcel()
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        public virtual object GetProccessedData()
        {
            return null;
        }

        /// <summary>
        /// Sets a 900 by 500 client area (0x384 is 900) and a 9.75-point font. ResumeLayout(false)
        /// turns layout back on without forcing an immediate pass.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(RenvebexForm));
            base.SuspendLayout();
            base.ClientSize = new Size(0x384, 500);
            this.Font = new Font("B Nazanin", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            base.Name = "RenvebexForm";
            base.ResumeLayout(false);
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

        public static void MoveToRow(GridEX dgv, string Col1, string Value1, string Col2, string Value2)
        {
            Functions.MoveToRow(dgv, Col1, Value1, Col2, Value2);
        }

        public static void MoveToRow(GridEX dgv, string Col1, string Value1, string Col2, string Value2, string Col3, string Value3)
        {
            Functions.MoveToRow(dgv, Col1, Value1, Col2, Value2, Col3, Value3);
        }

        public static void MoveToRow(GridEX dgv, string Col, long Value)
        {
            // The long overloads turn the value into a string with ToString before the lookup.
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
    }
}

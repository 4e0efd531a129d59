/*
 * Lets the user choose filters for an event log search: user, date range, operation, table, two
 * document numbers and sort order. The constructor fills the combo lists from the database and
 * then copies a SearchLogsSettingClass into the controls. The search button raises the saved event
 * and hides the form, and the caller reads the filters back through GetSearchSetting. Cancel and
 * Escape only hide the form, without raising the event.
 */
namespace Commons
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// فرم جستجوی رویدادها
    /// </summary>
    public class frmSearchLogs : RenvebexUCForm
    {
        #region " Variable "
        //Cancel
        private RenvebexBtn CancelBtn;
        //Save
        private RenvebexBtn SaveBtn;

        //Label1
        private RenvebexLbl Label1;
        //Group
        private RenvebexGroup GroupSearch;
        //cmbOperation
        public Combo cmbOperation;
        //EndDate
        private FaDate EndDate;
        //StartDate
        private FaDate StartDate;
        //DefaultBtn
        private RenvebexBtn DefaultBtn;
        //Label4
        private RenvebexLbl Label4;
        //cmbSort
        private Combo cmbSort;
        //SubLabel3
        private RenvebexLbl SubLabel3;
        //Label3
        private RenvebexLbl Label3;
        //Label2
        private RenvebexLbl Label2;
        //SubLabel2
        private RenvebexLbl SubLabel2;
        //cmbTable
        public Combo cmbTable;
        //SubLabel4
        private RenvebexLbl SubLabel4;
        //SearchBoxUser
        internal SearchBox SearchBoxUser;
        //txtStuffDocNo
        public NumberBox txtStuffDocNo;
        //Label8
        private RenvebexLbl Label8;
        //Label6
        private RenvebexLbl Label6;
        //txtDocNo
        public NumberBox txtDocNo;
        #endregion

        #region " Causing full Action Lists "

        /// <summary>
        /// شرط پایه
        /// </summary>
        private string BaseCondition = "";

        private IContainer components = null;

        #endregion

        #region " Constructor "

        /// <summary>
        /// سازنده کلاس
        /// </summary>
        public frmSearchLogs(long itemId, SearchLogsSettingClass setting)
        {
            // Must run first, because it creates every control that the later lines set.
            InitializeComponent();
            //load Design
            LoadDesign();

            CurrentItemId = itemId;

            // The lists are filled before the saved setting is applied, so the ids and keys set
            // below can match items that already exist.
            FillCombos();

            ReloadData();
            //set setting
            BaseCondition = setting.BaseCondition;
            SearchBoxUser.SelectedId = setting.UserId;
            // If SetDate raises DateChanged, the handler copies the start date into EndDate.
            // EndDate is set after StartDate so that the saved end date is the one that stays.
            StartDate.SetDate(setting.StartDate);
            EndDate.SetDate(setting.EndDate);
            cmbOperation.SelectedId = setting.Operation;
            cmbTable.SelectedId = setting.TableTypeId;
            txtDocNo.Value = setting.DocNo;
            txtStuffDocNo.Value = setting.StuffDocNo;
            // Sort is restored by key, while the other combos are restored by id.
            cmbSort.SelectedKey = setting.Sort;
            ReloadData();
        }
        #endregion

        #region " Functions "

        /// <summary>
        /// پر کردن کمبوها
        /// </summary>
        private void FillCombos()
        {
            //get Database
            var db = DBAccess.GetDB(CommonsCF.cnnString);
            // The connection is not kept open; DisConnect at the end of this method releases it
            // once the lists are filled.
            db.KeepConnection = false;

            var filler = new ListFiller();
            //Fill User Serch
            filler.FillUsersCombo(db, SearchBoxUser, 0L);
            //Fill Lop Operation
            filler.FillLogOperationCombo(cmbOperation, false, 0);
            //Fill Log Table
            filler.FillLogTableCombo(cmbTable, false, 0);
            //Fill Log Sort
            filler.FillLogSortCombo(cmbSort, false, 0);
            // Gives the sort combo a default choice; the constructor then replaces it with
            // setting.Sort.
            cmbSort.SelectFirstItem();

            db.DisConnect();
        }

        /// <summary>
        /// بارگذاری داده ها در کنترل ها
        /// </summary>
        protected override void ReloadData()
        {
        }

        /// <summary>
        /// محاسبه صحت اطلاعات و ذخیره سازی در فرم
        /// </summary>
        protected override void SaveData()
        {
            // CheckData returns true as written, so saving goes straight on to the event.
            if (CheckData() == false) return;

            //raise save event
            RaisDataSavedEvent();
            //close form
            Visible = false;
        }

        /// <summary>
        /// Get Selected Setting
        /// </summary>
        public SearchLogsSettingClass GetSearchSetting()
        {
            // Builds a new object from whatever the controls show at the moment of the call.
            var setting = new SearchLogsSettingClass();
            setting.BaseCondition = BaseCondition;
            setting.UserId = SearchBoxUser.SelectedId;
            setting.TableTypeId = cmbTable.SelectedId;
            setting.Operation = cmbOperation.SelectedId;
            // A date field that is empty or not valid is returned as 0, not as its text.
            setting.StartDate = 0;
            if (StartDate.IsValidDate())
                setting.StartDate = StartDate.GetDateLong();
            setting.EndDate = 0;
            if (EndDate.IsValidDate())
                setting.EndDate = EndDate.GetDateLong();
            setting.Sort = cmbSort.SelectedKey;
            setting.DocNo = txtDocNo.Value;
            setting.StuffDocNo = txtStuffDocNo.Value;
            return setting;
        }
        #endregion

        #region " Events "

        /// <summary>
        /// دستکاری کلید دکمه
        /// </summary>
        private void KeyPressed(object Sender, KeyEventArgs e)
        {
            // KeyPreview is false, so this handler runs only when the form itself has focus, not a
            // child control. Escape hides the form the same way Cancel does.
            if (e.KeyCode == Keys.Escape)
            {
                this.Visible = false;

                return;
            }

            //بررسی کلید های جاری
            HandleKeyDown(Sender, e);
        }

        /// <summary>
        /// محاسبه صحت اطلاعات
        /// </summary>
        private bool CheckData()
        {
            //check is ok
            return true;
        }

        /// <summary>
        /// بستن فرم
        /// </summary>
        private void CancelBtnClick(object sender, EventArgs e)
        {
            // Hides the form without raising the saved event, so the caller gets no new settings
            // from this click.
            this.Visible = false;
        }

        /// <summary>
        /// درج داده ها در کنترل ها
        /// </summary>
        private void SaveBtnClick(object sender, EventArgs e)
        {
            SaveData();
        }

        private void frmSearchLogs_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// بازنشانی مقادیر به حالت پیش فرض
        /// </summary>
        private void DefaultBtnClick(object sender, EventArgs e)
        {
            // Resets every filter to 0; the date fields are cleared with SetDate(0L).
            SearchBoxUser.SelectedId = 0;
            cmbTable.SelectedId = 0;
            cmbOperation.SelectedId = 0;
            StartDate.SetDate(0L);
            EndDate.SetDate(0L);
            cmbSort.SelectedId = 0;
            txtDocNo.Value = 0;
            txtStuffDocNo.Value = 0;
        }

        /// <summary>
        /// Keeps the end date tied to the start date. For example, picking a start date sets the
        /// end date to the same day, giving a one-day range until the user changes it. A start date
        /// that is not valid clears the end date.
        /// </summary>
        private void StartDate_DateChanged(object sender, EventArgs e)
        {
            if (StartDate.IsValidDate())
            {
                EndDate.SetDate(StartDate.GetDateLong());
            }
            else
            {
                EndDate.SetDate(0L);
            }
        }


        #endregion


        /// <summary>
        /// Clean up any components being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed components should be disposed, false otherwise.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the container's components only when called from Dispose(), not from a
            // finalizer, and then lets the base form dispose itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Initializes component.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(frmSearchLogs));
            //CancelBtn
            CancelBtn = new RenvebexBtn();
            //SaveBtn
            SaveBtn = new RenvebexBtn();
            //Label1
            Label1 = new RenvebexLbl();
            //GroupSearch
            GroupSearch = new RenvebexGroup();
            //txtStuffDocNo
            txtStuffDocNo = new NumberBox();
            //Label8
            Label8 = new RenvebexLbl();
            //Label6
            Label6 = new RenvebexLbl();
            //txtDocNo
            txtDocNo = new NumberBox();
            //SearchBoxUser
            SearchBoxUser = new SearchBox();
            //SubLabel4
            SubLabel4 = new RenvebexLbl();
            //cmbTable
            cmbTable = new Combo();
            //SubLabel3
            SubLabel3 = new RenvebexLbl();
            //Label4
            Label4 = new RenvebexLbl();
            //Label3
            Label3 = new RenvebexLbl();
            //Label2
            Label2 = new RenvebexLbl();
            //SubLabel2
            SubLabel2 = new RenvebexLbl();
            //cmbSort
            cmbSort = new Combo();
            //cmbOperation
            cmbOperation = new Combo();
            //EndDate
            EndDate = new FaDate();
            //StartDate
            StartDate = new FaDate();
            //DefaultBtn
            DefaultBtn = new RenvebexBtn();
            //Resize
            GroupSearch.SuspendLayout();
            SuspendLayout();
            //
            //CancelBtn
            //
            CancelBtn.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            CancelBtn.BackColor = Color.LemonChiffon;
            CancelBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            CancelBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(183, 205, 157);
            CancelBtn.FlatStyle = FlatStyle.Flat;
            CancelBtn.Font = new Font("Tahoma", 8.25F);
            CancelBtn.ForeColor = Color.Navy;
            CancelBtn.Image = global::Commons.Properties.Resources.exit;
            CancelBtn.ImageAlign = ContentAlignment.MiddleRight;
            CancelBtn.Location = new Point(227, 244);
            CancelBtn.Name = "CancelBtn";
            CancelBtn.RightToLeft = RightToLeft.No;
            CancelBtn.Size = new Size(83, 33);
            CancelBtn.TabIndex = 0;
            CancelBtn.Text = "   انصراف";
            CancelBtn.TextAlign = ContentAlignment.MiddleLeft;
            CancelBtn.TextImageRelation = TextImageRelation.ImageBeforeText;
            CancelBtn.ToolTipText = "";
            CancelBtn.UseVisualStyleBackColor = false;
            CancelBtn.Click += new EventHandler(CancelBtnClick);
            //
            //SaveBtn
            //
            SaveBtn.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            SaveBtn.BackColor = Color.LemonChiffon;
            SaveBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            SaveBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(183, 205, 157);
            SaveBtn.FlatStyle = FlatStyle.Flat;
            SaveBtn.Font = new Font("Tahoma", 8.25F);
            SaveBtn.ForeColor = Color.Navy;
            SaveBtn.Image = global::Commons.Properties.Resources.search;
            SaveBtn.ImageAlign = ContentAlignment.MiddleRight;
            SaveBtn.Location = new Point(136, 244);
            SaveBtn.Name = "SaveBtn";
            SaveBtn.RightToLeft = RightToLeft.No;
            SaveBtn.Size = new Size(85, 33);
            SaveBtn.TabIndex = 29;
            SaveBtn.Text = "      جستجو";
            SaveBtn.TextAlign = ContentAlignment.MiddleLeft;
            SaveBtn.TextImageRelation = TextImageRelation.ImageBeforeText;
            SaveBtn.ToolTipText = "";
            SaveBtn.UseVisualStyleBackColor = false;
            SaveBtn.Click += new EventHandler(SaveBtnClick);
            //
            //Label1
            //
            Label1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            Label1.AutoEllipsis = true;
            Label1.BackColor = System.Drawing.Color.FromArgb(109, 153, 232);
            Label1.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            Label1.ForeColor = Color.Blue;
            Label1.Location = new Point(1, 1);
            Label1.Margin = new Padding(5);
            Label1.Name = "Label1";
            Label1.RightToLeft = RightToLeft.No;
            Label1.Size = new Size(308, 25);
            Label1.TabIndex = 0;
            Label1.Text = "جستجوی رویداد";
            Label1.TextAlign = ContentAlignment.MiddleCenter;
            Label1.ToolTipText = "";
            //
            //GroupSearch
            //
            GroupSearch.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            GroupSearch.Controls.Add(txtStuffDocNo);
            GroupSearch.Controls.Add(Label8);
            GroupSearch.Controls.Add(Label6);
            GroupSearch.Controls.Add(txtDocNo);
            GroupSearch.Controls.Add(SearchBoxUser);
            GroupSearch.Controls.Add(SubLabel4);
            GroupSearch.Controls.Add(cmbTable);
            GroupSearch.Controls.Add(SubLabel3);
            GroupSearch.Controls.Add(Label4);
            GroupSearch.Controls.Add(Label3);
            GroupSearch.Controls.Add(SubLabel2);
            GroupSearch.Controls.Add(Label2);
            GroupSearch.Controls.Add(cmbSort);
            GroupSearch.Controls.Add(cmbOperation);
            GroupSearch.Controls.Add(EndDate);
            GroupSearch.Controls.Add(StartDate);
            GroupSearch.Font = new Font("Tahoma", 8.25F);
            GroupSearch.ForeColor = Color.Blue;
            GroupSearch.Location = new Point(19, 36);
            GroupSearch.Name = "GroupSearch";
            GroupSearch.Size = new Size(291, 200);
            GroupSearch.TabIndex = 25;
            GroupSearch.TabStop = false;
            GroupSearch.ToolTipText = "";
            //
            //txtStuffDocNo
            //
            txtStuffDocNo.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            txtStuffDocNo.BackColor = SystemColors.Window;
            txtStuffDocNo.BorderStyle = BorderStyle.FixedSingle;
            txtStuffDocNo.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtStuffDocNo.Location = new Point(74, 170);
            txtStuffDocNo.Margin = new Padding(2, 2, 3, 0);
            txtStuffDocNo.MaxLength = 13;
            txtStuffDocNo.Name = "txtStuffDocNo";
            txtStuffDocNo.ReadOnly = false;
            txtStuffDocNo.SelectedText = "";
            txtStuffDocNo.SelectionLength = 0;
            txtStuffDocNo.SelectionStart = 0;
            txtStuffDocNo.Size = new Size(209, 24);
            txtStuffDocNo.TabIndex = 36;
            txtStuffDocNo.TextAlign = HorizontalAlignment.Center;
            txtStuffDocNo.UseAsCurrency = false;
            txtStuffDocNo.UseAsDouble = false;
            txtStuffDocNo.Value = 0;
            txtStuffDocNo.ValueDouble = decimal.Zero;
            //
            //Label8
            //
            Label8.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            Label8.AutoEllipsis = true;
            Label8.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            Label8.ForeColor = Color.Blue;
            Label8.Location = new Point(6, 172);
            Label8.Margin = new Padding(6, 4, 2, 2);
            Label8.Name = "Label8";
            Label8.RightToLeft = RightToLeft.No;
            Label8.Size = new Size(62, 24);
            Label8.TabIndex = 35;
            Label8.Text = "شماره فاکتور";
            Label8.TextAlign = ContentAlignment.MiddleCenter;
            Label8.ToolTipText = "";
            //
            //Label6
            //
            Label6.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            Label6.AutoEllipsis = true;
            Label6.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            Label6.ForeColor = Color.Blue;
            Label6.Location = new Point(6, 145);
            Label6.Margin = new Padding(6, 4, 2, 2);
            Label6.Name = "Label6";
            Label6.RightToLeft = RightToLeft.No;
            Label6.Size = new Size(62, 24);
            Label6.TabIndex = 34;
            Label6.Text = "شماره سند";
            Label6.TextAlign = ContentAlignment.MiddleCenter;
            Label6.ToolTipText = "";
            //
            //txtDocNo
            //
            txtDocNo.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            txtDocNo.BackColor = SystemColors.Window;
            txtDocNo.BorderStyle = BorderStyle.FixedSingle;
            txtDocNo.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtDocNo.Location = new Point(74, 143);
            txtDocNo.Margin = new Padding(2, 2, 3, 0);
            txtDocNo.MaxLength = 13;
            txtDocNo.Name = "txtDocNo";
            txtDocNo.ReadOnly = false;
            txtDocNo.SelectedText = "";
            txtDocNo.SelectionLength = 0;
            txtDocNo.SelectionStart = 0;
            txtDocNo.Size = new Size(209, 24);
            txtDocNo.TabIndex = 33;
            txtDocNo.TextAlign = HorizontalAlignment.Center;
            txtDocNo.UseAsCurrency = false;
            txtDocNo.UseAsDouble = false;
            txtDocNo.Value = 0;
            txtDocNo.ValueDouble = decimal.Zero;
            //
            //SearchBoxUser
            //
            SearchBoxUser.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            SearchBoxUser.BackColor = Color.White;
            SearchBoxUser.BorderStyle = BorderStyle.FixedSingle;
            SearchBoxUser.FavoriteItemType = "";
            SearchBoxUser.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            SearchBoxUser.Location = new Point(74, 4);
            SearchBoxUser.Margin = new Padding(2, 3, 3, 4);
            SearchBoxUser.MinCharSearch = 1;
            SearchBoxUser.MinimumSize = new Size(208, 23);
            SearchBoxUser.Name = "SearchBoxUser";
            SearchBoxUser.NoSelectedValue = 0;
            SearchBoxUser.RelatedSearchBox = null;
            SearchBoxUser.RelatedValue = 0;
            SearchBoxUser.ReturnValueIfNotSelected = 0;
            SearchBoxUser.SearchFormWidth = 600;
            SearchBoxUser.SelectedId = 0;
            SearchBoxUser.ShowAddButton = false;
            SearchBoxUser.ShowDeleteButton = false;
            SearchBoxUser.ShowEditButton = false;
            SearchBoxUser.ShowFavorite = false;
            SearchBoxUser.ShowRowIndex = false;
            SearchBoxUser.Size = new Size(209, 24);
            SearchBoxUser.TabIndex = 11;
            //
            //SubLabel4
            //
            SubLabel4.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            SubLabel4.AutoEllipsis = true;
            SubLabel4.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            SubLabel4.ForeColor = Color.Blue;
            SubLabel4.Location = new Point(6, 116);
            SubLabel4.Margin = new Padding(6, 4, 2, 2);
            SubLabel4.Name = "SubLabel4";
            SubLabel4.RightToLeft = RightToLeft.No;
            SubLabel4.Size = new Size(62, 24);
            SubLabel4.TabIndex = 32;
            SubLabel4.Text = "نام جدول";
            SubLabel4.TextAlign = ContentAlignment.MiddleCenter;
            SubLabel4.ToolTipText = "";
            //
            //cmbTable
            //
            cmbTable.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            cmbTable.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTable.FlatStyle = FlatStyle.Flat;
            cmbTable.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cmbTable.FormattingEnabled = false;
            cmbTable.Location = new Point(74, 88);
            cmbTable.Margin = new Padding(2, 2, 4, 3);
            cmbTable.Name = "cmbTable";
            cmbTable.ReturnValueIfNotSelected = 0;
            cmbTable.SelectedId = 0;
            cmbTable.SelectedKey = null;
            cmbTable.ShowId = false;
            cmbTable.Size = new Size(209, 23);
            cmbTable.TabIndex = 31;
            //
            //SubLabel3
            //
            SubLabel3.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            SubLabel3.AutoEllipsis = true;
            SubLabel3.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            SubLabel3.ForeColor = Color.Blue;
            SubLabel3.Location = new Point(6, 89);
            SubLabel3.Margin = new Padding(6, 4, 2, 2);
            SubLabel3.Name = "SubLabel3";
            SubLabel3.RightToLeft = RightToLeft.No;
            SubLabel3.Size = new Size(62, 24);
            SubLabel3.TabIndex = 29;
            SubLabel3.Text = "تحت عملیات";
            SubLabel3.TextAlign = ContentAlignment.MiddleCenter;
            SubLabel3.ToolTipText = "";
            //
            //Label4
            //
            Label4.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            Label4.AutoEllipsis = true;
            Label4.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            Label4.ForeColor = Color.Blue;
            Label4.Location = new Point(6, 61);
            Label4.Margin = new Padding(6, 4, 2, 2);
            Label4.Name = "Label4";
            Label4.RightToLeft = RightToLeft.No;
            Label4.Size = new Size(62, 24);
            Label4.TabIndex = 26;
            Label4.Text = "تا تاریخ";
            Label4.TextAlign = ContentAlignment.MiddleCenter;
            Label4.ToolTipText = "";
            //
            //Label3
            //
            Label3.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            Label3.AutoEllipsis = true;
            Label3.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            Label3.ForeColor = Color.Blue;
            Label3.Location = new Point(6, 33);
            Label3.Margin = new Padding(6, 4, 2, 2);
            Label3.Name = "Label3";
            Label3.RightToLeft = RightToLeft.No;
            Label3.Size = new Size(62, 24);
            Label3.TabIndex = 25;
            Label3.Text = "از تاریخ";
            Label3.TextAlign = ContentAlignment.MiddleCenter;
            Label3.ToolTipText = "";
            //
            //Label2
            //
            Label2.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            Label2.AutoEllipsis = true;
            Label2.Font = new Font("Tahoma", 8.25F);
            Label2.ForeColor = Color.Blue;
            Label2.Location = new Point(6, 6);
            Label2.Margin = new Padding(4);
            Label2.Name = "Label2";
            Label2.RightToLeft = RightToLeft.No;
            Label2.Size = new Size(62, 24);
            Label2.TabIndex = 0;
            Label2.Text = "کاربر";
            Label2.TextAlign = ContentAlignment.MiddleCenter;
            Label2.ToolTipText = "";
            //
            //SubLabel2
            //
            SubLabel2.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            SubLabel2.AutoEllipsis = true;
            SubLabel2.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            SubLabel2.ForeColor = Color.Blue;
            SubLabel2.Location = new Point(6, 199);
            SubLabel2.Margin = new Padding(6, 4, 2, 2);
            SubLabel2.Name = "SubLabel2";
            SubLabel2.RightToLeft = RightToLeft.No;
            SubLabel2.Size = new Size(62, 24);
            SubLabel2.TabIndex = 27;
            SubLabel2.Text = "نحوه مرتب سازی";
            SubLabel2.TextAlign = ContentAlignment.MiddleCenter;
            SubLabel2.ToolTipText = "";
            //
            //cmbSort
            //
            cmbSort.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            cmbSort.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSort.FlatStyle = FlatStyle.Flat;
            cmbSort.Font = new Font("Tahoma", 8.25F);
            cmbSort.FormattingEnabled = false;
            cmbSort.Location = new Point(74, 197);
            cmbSort.Name = "cmbSort";
            cmbSort.ReturnValueIfNotSelected = 0;
            cmbSort.SelectedId = 0;
            cmbSort.SelectedKey = null;
            cmbSort.ShowId = false;
            cmbSort.Size = new Size(209, 23);
            cmbSort.TabIndex = 27;
            //
            //cmbOperation
            //
            cmbOperation.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            cmbOperation.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbOperation.FlatStyle = FlatStyle.Flat;
            cmbOperation.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cmbOperation.FormattingEnabled = false;
            cmbOperation.Location = new Point(74, 115);
            cmbOperation.Margin = new Padding(2, 2, 4, 3);
            cmbOperation.Name = "cmbOperation";
            cmbOperation.ReturnValueIfNotSelected = 0;
            cmbOperation.SelectedId = 0;
            cmbOperation.SelectedKey = null;
            cmbOperation.ShowId = false;
            cmbOperation.Size = new Size(209, 23);
            cmbOperation.TabIndex = 23;
            //
            //EndDate
            //
            EndDate.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            EndDate.BackColor = Color.White;
            EndDate.BorderStyle = BorderStyle.FixedSingle;
            EndDate.Location = new Point(152, 62);
            EndDate.Margin = new Padding(4);
            EndDate.MaximumSize = new Size(200, 50);
            EndDate.MinimumSize = new Size(97, 24);
            EndDate.Name = "EndDate";
            EndDate.RightToLeft = RightToLeft.No;
            EndDate.Size = new Size(131, 24);
            EndDate.TabIndex = 1;
            //
            //StartDate
            //
            StartDate.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            StartDate.BackColor = Color.White;
            StartDate.BorderStyle = BorderStyle.FixedSingle;
            StartDate.Location = new Point(152, 35);
            StartDate.Margin = new Padding(4);
            StartDate.MaximumSize = new Size(200, 50);
            StartDate.MinimumSize = new Size(97, 24);
            StartDate.Name = "StartDate";
            StartDate.RightToLeft = RightToLeft.No;
            StartDate.Size = new Size(131, 24);
            StartDate.TabIndex = 0;
            StartDate.DateChanged += new FaDate.DateChangedCompletedEventHandler(StartDate_DateChanged);
            //
            //DefaultBtn
            //
            DefaultBtn.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            DefaultBtn.BackColor = Color.LemonChiffon;
            DefaultBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            DefaultBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(183, 205, 157);
            DefaultBtn.FlatStyle = FlatStyle.Flat;
            DefaultBtn.Font = new Font("Tahoma", 8.25F);
            DefaultBtn.ForeColor = Color.Navy;
            DefaultBtn.Image = global::Commons.Properties.Resources.clearform;
            DefaultBtn.ImageAlign = ContentAlignment.MiddleRight;
            DefaultBtn.Location = new Point(61, 4);
            DefaultBtn.Name = "DefaultBtn";
            DefaultBtn.RightToLeft = RightToLeft.No;
            DefaultBtn.Size = new Size(72, 23);
            DefaultBtn.TabIndex = 30;
            DefaultBtn.Text = "پیش فرض ";
            DefaultBtn.TextAlign = ContentAlignment.MiddleLeft;
            DefaultBtn.TextImageRelation = TextImageRelation.ImageBeforeText;
            DefaultBtn.ToolTipText = "";
            DefaultBtn.UseVisualStyleBackColor = false;
            DefaultBtn.Click += new EventHandler(DefaultBtnClick);
            //
            //frmSearchLog
            //
            BackColor = Color.FromArgb(244, 244, 253);
            ClientSize = new Size(311, 278);
            ControlBox = false;
            Controls.Add(DefaultBtn);
            Controls.Add(GroupSearch);
            Controls.Add(Label1);
            Controls.Add(CancelBtn);
            Controls.Add(SaveBtn);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ForeColor = Color.Blue;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSearchLogs";
            RightToLeft = RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            base.UseEscButtonToClose = false;
            Shown += new EventHandler(frmSearchLogs_Shown);
            KeyDown += new KeyEventHandler(KeyPressed);
            //Resize
            GroupSearch.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}

/*
 * A WinForms lookup control: a borderless text box plus a drop-down button that searches rows
 * described by a SearchSettingClass and holds one chosen row. FillFromDb must run first, because
 * it binds db and DBSetting; until then searches, lookups and the popup return early. SearchInDB
 * asks DBSetting.GetSearchSql for the SQL, loads the rows into Items and applies
 * DBSetting.Replaces. A row can be picked by key (SelectItem), by Enter in the text box (the first
 * row of a text search), or through the shared frmSearchList popup; the paths that find a row
 * store it in SelectedItem and raise ItemSelected. The IsSettingValues flag marks text written by
 * code, so txtTitle_TextChanged treats only real typing as a new query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Commons
{
    /// <summary>
    /// Tells the WinForms designer that ItemSelected is the event it wires up when the control is
    /// double-clicked on a form.
    /// </summary>
    [DefaultEvent("ItemSelected")]
    public class SearchBox : UserControl
    {
        /// <summary>
        /// Overwritten with db.DatabaseType in FillFromDb; SQL is only the starting value.
        /// </summary>
        private DatabaseTypes DataBaseType = DatabaseTypes.SQL;
        /// <summary>
        /// Created once in the constructor with a back reference to this control, then reused by
        /// every ShowSearchForm call rather than rebuilt.
        /// </summary>
        public frmSearchList SearchForm = null;
        public List<AddNewItemClass> AddNewItemTypes = new List<AddNewItemClass>();
        /// <summary>
        /// Index of the matched row in Items.Rows. SelectItem(string, object) sets it to -1 when
        /// nothing matches, and SelectFirstItem leaves it untouched.
        /// </summary>
        public int SelectedRowIndex = 0;
        public long FirstSelectedId = 0;
        /// <summary>
        /// When true and no row is selected, GetData returns the typed text instead of "". This
        /// keeps free text visible after a failed lookup or a Clear.
        /// </summary>
        public bool SimpleTextCanBeUsed = false;


        public delegate void ItemSelectedCompletedEventHandler(object sender, ItemSelectedEventArgs e);
        public delegate void ItemEditCompletedEventHandler(object sender, ItemSelectedEventArgs e);
        public delegate void ItemDeleteCompletedEventHandler(object sender, ItemSelectedEventArgs e);
        public delegate void ItemAddCompletedEventHandler(object sender, System.EventArgs e);
        public delegate void ItemAddByKeyCompletedEventHandler(object sender, AddNewItemByKeyEventArgs e);
        public delegate void BeforSelectItemFormShownCompletedEventHandler(object sender, System.EventArgs e);
        public delegate void AfterSelectItemFormClosedCompletedEventHandler(object sender, System.EventArgs e);

        private bool _ShowFavorite = false;
        private string _FavoriteItemType = "";
        private int _MinCharSearch = 0;
        private bool _ShowRowIndex = false;
        private bool _ShowAddButton = false;
        private bool _ShowEditButton = false;
        private bool _ShowDeleteButton = false;
        /// <summary>
        /// Starts at 0, so the popup is given width 0 in the constructor; ShowSearchForm widens it
        /// to at least the control's own width.
        /// </summary>
        private int _SearchFormWidth = 0;
        public int GridRowHeight = 0;

        public SearchSettingClass DBSetting = null;
        public DBAccess db = null;
        /// <summary>
        /// Result of the last SearchInDB. It is null before FillFromDb, after a "0=1" search, or
        /// when db or DBSetting is missing.
        /// </summary>
        public DataTable Items = null;
        /// <summary>
        /// Either a row inside Items (SelectItem, Enter search) or a detached copy made by
        /// SelectFirstItem through Items.NewRow.
        /// </summary>
        public DataRow SelectedItem = null;
        /// <summary>
        /// Backing value shared by NoSelectedValue and ReturnValueIfNotSelected; the long getters
        /// return it when there is no usable selection.
        /// </summary>
        private long _ReturnValueIfNotSelected = 0;
        private SearchBox _RelatedSearchBox = null;
        private long _RelatedValue = 0;

        /// <summary>
        /// Holds the colour from before the control was disabled, so SearchBox_EnabledChanged can
        /// restore it. Before the first disable it is White.
        /// </summary>
        private Color oldBackColor = Color.White;
        /// <summary>
        /// oldtxtTitle is the display text written after the last Enter match; oldtxtTitle1 is the
        /// query text that produced that match.
        /// </summary>
        private string oldtxtTitle = "";
        private string oldtxtTitle1 = "";
        /// <summary>
        /// Set around writes to txtTitle made by code, so txtTitle_TextChanged does not clear
        /// SelectedItem or open the popup for them.
        /// </summary>
        private bool IsSettingValues = false;

        private System.ComponentModel.IContainer components = null;
        private Button button1;
        private ImageList imageList1;
        public TextBox txtTitle;


        /// <summary>
        /// The popup is built here, before any setting exists. Its width and add-button visibility
        /// therefore start from the field defaults until the matching properties are set.
        /// </summary>
        public SearchBox()
        {
            InitializeComponent();
            SearchForm = new frmSearchList(this);
            SearchForm.Width = _SearchFormWidth;
            SearchForm.btnAdd.Visible = _ShowAddButton;
            this.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            ToolTip tt = new ToolTip();
            tt.SetToolTip(button1, "جستجو");
        }
        /// <summary>
        /// Copies the database type into both this control and the setting before any SQL is built.
        /// The empty-condition search then fills Items. Clearing txtTitle without IsSettingValues
        /// runs TextChanged, which drops SelectedItem and raises ItemSelected with null.
        /// </summary>
        public void FillFromDb(DBAccess db, SearchSettingClass setting)
        {
            this.DataBaseType = db.DatabaseType;
            setting.DatabaseType = db.DatabaseType;
            txtTitle.Text = "";
            this.db = db;
            this.DBSetting = setting;
            SearchInDB("");
        }

        /// <summary>
        /// Builds the display text of SelectedItem. With no Fields configured it joins every
        /// column; otherwise it joins only the ShowInControl aliases, in list order, with " - ".
        /// Example: Code=12 and Name=Tea both shown, Id hidden → "12 - Tea".
        /// </summary>
        private string GetData()
        {
            string ret = "";
            ret = "";
            if (SelectedItem == null)
            {
                if (SimpleTextCanBeUsed)
                    ret = txtTitle.Text;
            }
            else
            {
                if (DBSetting.Fields.Count == 0)
                {
                    ret = SelectedItem[0].ToString();
                    for (int i = 1; i < SelectedItem.ItemArray.Length; i = i + 1)
                    {
                        ret = ret + " - " + SelectedItem[i].ToString();
                    }
                }
                else
                {//Fields.Count > 0
                    int cnt = 0;
                    for (int i = 0; i < DBSetting.Fields.Count; i = i + 1)
                    {
                        if (DBSetting.Fields[i].ShowInControl)
                        {
                            cnt += 1;
                            if (cnt == 1)
                            {
                                ret = SelectedItem[DBSetting.Fields[i].Alias].ToString();
                            }
                            else
                            {
                                ret = ret + " - " + SelectedItem[DBSetting.Fields[i].Alias].ToString();
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// The flag guards the write. Without it, TextChanged would set SelectedItem back to null
        /// right after the row was displayed.
        /// </summary>
        public void ShowCurrentItem()
        {
            IsSettingValues = true;
            txtTitle.Text = GetData();
            IsSettingValues = false;
        }
        /// <summary>
        /// "0=1" is the sentinel SearchInDB checks for. It clears the selection and Items, shows
        /// GetData's empty or free-text result, and raises ItemSelected without touching the
        /// database.
        /// </summary>
        public void Clear()
        {
            SearchInDB("0=1");
        }

        public void SearchInDB(string condition)
        {
            // Cleared first, so every early return below leaves Items null rather than holding
            // stale rows.
            Items = null;
            if (db == null)
            {
                return;
            }
            if (DBSetting == null) return;
            // Matches only the exact text "0=1", in any letter case; a form with spaces such as "0
            // = 1" goes to the database as a normal condition.
            if (condition.ToLower().Equals("0=1"))
            { 
                SelectedItem = null;
                txtTitle.Text = GetData();
                RaisItemSelectedEvent();
                 return;
            }
            // The favourites filter follows the popup's current IsInFavoriteList state, together
            // with FavoriteItemType.
            bool ShowFavoriteItems = false;
            if (SearchForm != null)
                ShowFavoriteItems = SearchForm.IsInFavoriteList;

            string sql = DBSetting.GetSearchSql(condition, ShowFavoriteItems, FavoriteItemType);
            // The order matters: ResetDB runs first, then SelectSql is assigned, then LoadRecords
            // runs with that SQL.
            db.ResetDB();
            db.SelectSql = sql;
            Items = db.LoadRecords();

            // Each rule compares a cell's text exactly and overwrites it in memory. For example,
            // col "Status", search "1", replace "Yes" turns the text "1" into "Yes". Later
            // SelectItem comparisons and GetItemAsBool see the replaced text, not the database
            // value.
            if (DBSetting.Replaces.Count > 0)
            {
                foreach (DataRow item in Items.Rows)
                {
                    foreach (var Replace in DBSetting.Replaces)
                    {
                        if (item[Replace.col].ToString().Equals(Replace.search))
                            item[Replace.col] = Replace.replace;
                    }
                }
            }
        }
        /// <summary>
        /// Looks the value up in the primary-key column. With no DBSetting it returns without
        /// changing SelectedItem.
        /// </summary>
        public void SelectItem(object Value)
        {
            SelectedRowIndex = 0;
            if (DBSetting == null) return;
            SelectItem(DBSetting.PK, Value);
        }
        /// <summary>
        /// Scans Items linearly and compares text forms, so a long 5 matches a cell "5"; the first
        /// match wins. ItemSelected is raised before ShowCurrentItem, so handlers see the row
        /// before the text is updated. With no match, the selection and text stay empty and no
        /// event is raised. A null Value throws at ToString as soon as there is a row to compare.
        /// </summary>
        public void SelectItem(string Field, object Value)
        {
            SelectedRowIndex = -1;
            SelectedItem = null;
            var oldtag = IsSettingValues;
            IsSettingValues = true;
            txtTitle.Text = "";
            // Restores the caller's flag instead of forcing false, so a call made during another
            // guarded write keeps that write guarded.
            IsSettingValues = oldtag;
            if (Items != null)
            {
                DataRow dr;
                for (int i = 0; i < Items.Rows.Count; i++)
                {
                    dr = Items.Rows[i];

                    if (dr[Field].ToString().Equals(Value.ToString()))
                    {
                        SelectedItem = dr;
                        SelectedRowIndex = i;
                        RaisItemSelectedEvent();
                        ShowCurrentItem();
                        break;
                    }
                }
            }
        }
        public long GetItemAsLong()
        {
            if (DBSetting == null) return ReturnValueIfNotSelected;
            else return GetItemAsLong(DBSetting.PK);
        }
        /// <summary>
        /// A null row, a null cell, or empty text all return the fallback; a DBNull cell prints as
        /// "" and so also returns it. Other text goes through Convert.ToInt64, which throws on a
        /// value such as "A12".
        /// </summary>
        public long GetItemAsLong(string Field)
        {
            if (SelectedItem == null) return ReturnValueIfNotSelected;
            else if (SelectedItem[Field] == null) return ReturnValueIfNotSelected;
            else if (SelectedItem[Field].ToString().Equals("")) return ReturnValueIfNotSelected;
            else
                return Convert.ToInt64(SelectedItem[Field].ToString());
        }
        /// <summary>
        /// Without DBSetting this returns null, while with DBSetting and no selection the field
        /// overload returns "". Callers may need to handle both.
        /// </summary>
        public string GetItemAsString()
        {
            if (DBSetting == null) return null;
            else return GetItemAsString(DBSetting.PK);
        }
        public string GetItemAsString(string Field)
        {
            if (SelectedItem == null) return "";
            else
                return (string)SelectedItem[Field].ToString();
        }
        /// <summary>
        /// True only for the exact, case-sensitive text "YES"; "yes", "1" or no selection all give
        /// false.
        /// </summary>
        public bool GetItemAsBool(string Field)
        {
            return GetItemAsString(Field).Equals("YES");
        }
        /// <summary>
        /// Reads DBSetting.PK directly, so FillFromDb must have run before this is called.
        /// </summary>
        public object GetItem()
        {
            return GetItem(DBSetting.PK);
        }
        /// <summary>
        /// Returns the raw cell, which can be DBNull.Value rather than null for an empty database
        /// value.
        /// </summary>
        public object GetItem(string Field)
        {
            if (SelectedItem == null) return null;
            else
                return SelectedItem[Field];
        }

        /// <summary>
        /// Copies only the Fields aliases of row 0 into a new detached row; other columns keep
        /// their defaults. If a value will not go in as is, the catch retries with its text form.
        /// An alias that is missing from Items throws again and propagates. The text is shown
        /// before ItemSelected is raised.
        /// </summary>
        public void SelectFirstItem()
        {
            if (Items == null)
                return;

            if (Items.Rows.Count == 0) return;
            if (DBSetting == null) return;

            SelectedItem = Items.NewRow();
            foreach (var Field in DBSetting.Fields)
            {
                string f = Field.Alias;
                try
                {
                    SelectedItem[f] = Items.Rows[0][f];
                }
                catch
                {
                    SelectedItem[f] = Items.Rows[0][f].ToString();
                }
            }
            ShowCurrentItem();
            RaisItemSelectedEvent();
        }
        public int GetItemsCount()
        {
            if (Items == null) return 0;
            return Items.Rows.Count;
        }

        public bool ShowFavorite
        {
            get { return _ShowFavorite; }
            set { _ShowFavorite = value; }
        }
        public string FavoriteItemType
        {
            get { return _FavoriteItemType; }
            set { _FavoriteItemType = value; }
        }
        public int MinCharSearch
        {
            get { return _MinCharSearch; }
            set { _MinCharSearch = value; }
        }
        public bool ShowRowIndex
        {
            get { return _ShowRowIndex; }
            set { _ShowRowIndex = value; }
        }
        /// <summary>
        /// Pushes the value straight to the popup and also stores it; the constructor and
        /// ShowSearchForm reapply the stored value. Any exception from the popup is ignored.
        /// </summary>
        public bool ShowAddButton
        {
            get { return _ShowAddButton; }
            set
            {
                _ShowAddButton = value;
                try
                {
                    if (SearchForm != null)
                        SearchForm.btnAdd.Visible = _ShowAddButton;
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Takes effect only if the popup grid already has an "appedit" column at the moment of
        /// setting; otherwise only the field changes. ShowDeleteButton works the same way with
        /// "appdelete".
        /// </summary>
        public bool ShowEditButton
        {
            get { return _ShowEditButton; }
            set
            {
                _ShowEditButton = value;
                try
                {
                    if (SearchForm != null)
                        if (SearchForm.dgv1.RootTable.Columns.Contains("appedit"))
                            SearchForm.dgv1.RootTable.Columns["appedit"].Visible = _ShowEditButton;
                }
                catch
                {
                }
            }
        }
        public bool ShowDeleteButton
        {
            get { return _ShowDeleteButton; }
            set
            {
                _ShowDeleteButton = value;
                try
                {
                    if (SearchForm != null)
                        if (SearchForm.dgv1.RootTable.Columns.Contains("appdelete"))
                        SearchForm.dgv1.RootTable.Columns["appdelete"].Visible = _ShowDeleteButton;
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Applied at once and again by ShowSearchForm, which still widens the popup to the
        /// control's width if that is larger.
        /// </summary>
        public int SearchFormWidth
        {
            get { return _SearchFormWidth; }
            set
            {
                _SearchFormWidth = value;
                if (SearchForm != null)
                {
                    SearchForm.Width = value;
                }
            }
        }
        /// <summary>
        /// Same backing field as ReturnValueIfNotSelected, so setting either name changes both.
        /// </summary>
        public long NoSelectedValue
        {
            get { return _ReturnValueIfNotSelected; }
            set { _ReturnValueIfNotSelected = value; }
        }
        public long ReturnValueIfNotSelected
        {
            get { return _ReturnValueIfNotSelected; }
            set { _ReturnValueIfNotSelected = value; }
        }
        /// <summary>
        /// The setter selects by primary key through SelectItem(object), comparing the text of the
        /// long with each cell.
        /// </summary>
        public long SelectedId
        {
            get { return GetItemAsLong(); }
            set { SelectItem(value); }
        }
        /// <summary>
        /// Builds the same text as GetData for a selected row. Unlike GetData, it returns "" with
        /// no selection even when SimpleTextCanBeUsed is set.
        /// </summary>
        public string SelectedText
        {
            get
            {
                string ret = "";
                if (SelectedItem != null)
                {
                    if (DBSetting.Fields.Count == 0)
                    {
                        ret = SelectedItem[0].ToString();
                        for (int i = 1; i < SelectedItem.ItemArray.Length; i = i + 1)
                        {
                            ret = ret + " - " + SelectedItem[i].ToString();
                        }
                    }
                    else
                    {//Fields.Count > 0
                        int cnt = 0;
                        for (int i = 0; i < DBSetting.Fields.Count; i = i + 1)
                        {
                            if (DBSetting.Fields[i].ShowInControl)
                            {
                                cnt += 1;
                                if (cnt == 1)
                                {
                                    ret = SelectedItem[DBSetting.Fields[i].Alias].ToString();
                                }
                                else
                                {
                                    ret = ret + " - " + SelectedItem[DBSetting.Fields[i].Alias].ToString();
                                }
                            }
                        }
                    }

                }

                return ret;
            }
        }
        public SearchBox RelatedSearchBox
        {
            get { return _RelatedSearchBox; }
            set { _RelatedSearchBox = value; }
        }
        public long RelatedValue
        {
            get { return _RelatedValue; }
            set { _RelatedValue = value; }
        }

        public event ItemSelectedCompletedEventHandler ItemSelected;
        /// <summary>
        /// Exceptions from a handler are swallowed. Subscribers after the failing one in the
        /// invocation list are then not called.
        /// </summary>
        public void RaisItemSelectedEvent()
        {
            try
            {
                ItemSelectedEventArgs ea = new ItemSelectedEventArgs();
                ea.SelectedItem = SelectedItem;

                if (ItemSelected != null)
                    ItemSelected(this, ea);

            }
            catch
            {

            }

        }


        /// <summary>
        /// Removes every ItemAdd, ItemDelete and ItemEdit subscriber at once; ItemSelected and
        /// ItemAddByKey keep theirs.
        /// </summary>
        public void ClearEditEvents()
        {
            ItemAdd = null;
            ItemDelete = null;
            ItemEdit = null;
        }
        public event ItemEditCompletedEventHandler ItemEdit;
        /// <summary>
        /// Carries the row passed in, not SelectedItem, so a handler can act on a grid row that is
        /// not the current selection. RaisItemDeleteEvent follows the same pattern.
        /// </summary>
        public void RaisItemEditEvent(DataRow dr)
        {
            try
            {
                ItemSelectedEventArgs ea = new ItemSelectedEventArgs();
                ea.SelectedItem = dr;
                if (ItemEdit != null)
                    ItemEdit(this, ea);
            }
            catch
            {

            }
        }
        public event ItemDeleteCompletedEventHandler ItemDelete;
        public void RaisItemDeleteEvent(DataRow dr)
        {
            try
            {
                ItemSelectedEventArgs ea = new ItemSelectedEventArgs();
                ea.SelectedItem = dr;
                if (ItemDelete != null)
                    ItemDelete(this, ea);

            }
            catch
            {

            }
        }
        public event ItemAddCompletedEventHandler ItemAdd;
        public void RaisItemAddEvent()
        {
            try
            {
                System.EventArgs ea = new System.EventArgs();
                if (ItemAdd != null)
                    ItemAdd(this, ea);

            }
            catch
            {

            }
        }
        public event ItemAddByKeyCompletedEventHandler ItemAddByKey;
        /// <summary>
        /// The key text travels in AddNewItemByKeyEventArgs.Key; handler exceptions are swallowed.
        /// </summary>
        public void RaisItemAddByKeyEvent(string key)
        {
            try
            {
                AddNewItemByKeyEventArgs ea = new AddNewItemByKeyEventArgs();
                ea.Key = key;
                if (ItemAddByKey != null)
                    ItemAddByKey(this, ea);

            }
            catch
            {

            }
        }
        public event BeforSelectItemFormShownCompletedEventHandler BeforSelectItemFormShown;
        /// <summary>
        /// Sets the parent form's OnDeActivateFormMustBeClose to false before the popup opens. If
        /// the parent is not a RenvebexUCForm, the cast throws and is ignored. The event is raised
        /// with null args, so handlers must not use e.
        /// </summary>
        public void RaisBeforSelectItemFormShown()
        {
            try
            {
                RenvebexUCForm f = (RenvebexUCForm)this.ParentForm;
                f.OnDeActivateFormMustBeClose = false;

            }
            catch
            {

            }

            try
            {
                if (BeforSelectItemFormShown != null)
                    BeforSelectItemFormShown(this, null);

            }
            catch
            {

            }
        }
        public event AfterSelectItemFormClosedCompletedEventHandler AfterSelectItemFormClosed;
        /// <summary>
        /// Counterpart of RaisBeforSelectItemFormShown: it sets the parent flag back to true, then
        /// raises the event with null args.
        /// </summary>
        public void RaisAfterSelectItemFormClosedEvent()
        {
            try
            {
                RenvebexUCForm f = (RenvebexUCForm)this.ParentForm;
                f.OnDeActivateFormMustBeClose = true;
            }
            catch
            {

            }
            try
            {
                if (AfterSelectItemFormClosed != null)
                    AfterSelectItemFormClosed(this, null);
            }
            catch
            {

            }
        }

        private void SearchBox_Load(object sender, EventArgs e)
        {
            SetSize();

        }
        /// <summary>
        /// The height follows the text box: with a 15-pixel text box the control asks for 23, and
        /// MinimumSize (50, 31) raises that to 31. The square button then becomes 31×31 at (2, 2).
        /// With a width of 185, the text box gets 185 − 31 − 4 = 150 pixels, starting at x 33.
        /// </summary>
        public void SetSize()
        {
            if (this.Height < 31)
                this.Height = 31;

            this.Height = txtTitle.Height + 8;
            button1.Width = button1.Height = this.Height;
            button1.Left = button1.Top = 2;
            txtTitle.Width = this.Width - button1.Width - 4;
            txtTitle.Top = 4;
            txtTitle.Left = button1.Width + 2;
        }

        public DataTable GetItems()
        {
            return Items;
        }



        private void SearchBox_Resize(object sender, EventArgs e)
        {
            SetSize();
        }

        private void SearchBox_FontChanged(object sender, EventArgs e)
        {
            // The font is copied before SetSize, so the height is recomputed from the text box's
            // new height.
            txtTitle.Font = this.Font;
            SetSize();
        }

        /// <summary>
        /// Saves the colour only when disabling and restores it when enabling. Setting BackColor
        /// also fires BackColorChanged, which repaints txtTitle to match.
        /// </summary>
        private void SearchBox_EnabledChanged(object sender, EventArgs e)
        {
            txtTitle.Enabled = this.Enabled;
            button1.Enabled = this.Enabled;
            if (this.Enabled)
            {
                this.BackColor = oldBackColor;
                button1.BackColor = oldBackColor;
            }
            else
            {
                oldBackColor = this.BackColor;
                this.BackColor = Color.FromArgb(237,238,240);
                button1.BackColor = Color.FromArgb(243, 244, 246);
            }

        }
        /// <summary>
        /// Builds an OR condition over fields marked IsInSearchCondition, prefixed with their
        /// table. Numeric fields join only when the trimmed text parses as a long; text fields
        /// match both the raw text and its RepairFarsiText form, with quotes doubled. Example: text
        /// field p.Name and numeric Code with text "012" → "( (p.Name like '%012%' or p.Name like
        /// '%…%' ) or convert( Code , CHAR) like '%12%' )". The ref argument is never changed.
        /// </summary>
        public string GetTextCondition(ref string text)
        {
            string search1 = text;
            string search2 = Functions.RepairFarsiText(search1);
            string strWhere = "";
            bool isLong = false;
            long it = 0;
            if (long.TryParse(text.Trim(), out it)) isLong = true;

            if (DBSetting == null) return "";
            for (int i = 0; i < DBSetting.Fields.Count; i += 1)
            {
                string prev = "";
                if (!DBSetting.Fields[i].Table.Equals(""))
                    prev = DBSetting.Fields[i].Table + ".";

                if (DBSetting.Fields[i].IsInSearchCondition == false) continue;

                if (DBSetting.Fields[i].IsNumeric)
                {
                    if (!isLong) continue;

                    if (strWhere.Equals(""))
                        strWhere = " convert( "+prev + DBSetting.Fields[i].Name + " , CHAR)  " + " like '%" + it.ToString() + "%' ";
                    else
                        strWhere = strWhere + " or convert( "+prev + DBSetting.Fields[i].Name + " , CHAR)  " + " like '%" + it.ToString() + "%' ";
                    
                }
                else
                {
                    if (strWhere.Equals(""))
                        strWhere = " ("+prev + DBSetting.Fields[i].Name + " like '%" + search1.Replace("'", "''") + "%'  or "+prev + DBSetting.Fields[i].Name + " like '%" + search2.Replace("'", "''") + "%' )";
                    else
                        strWhere = strWhere + " or ( "+prev + DBSetting.Fields[i].Name + " like '%" + search1.Replace("'", "''") + "%'  or "+prev + DBSetting.Fields[i].Name + " like '%" + search2.Replace("'", "''") + "%' )";
                }

            }
            // Returns "" when no field qualifies, for example numeric-only fields and text that is
            // not a number.
            if (!strWhere.Equals(""))
                strWhere = "( " + strWhere + " )";
            return strWhere;
        }

        /// <summary>
        /// Runs the Enter search. If the text still shows the current row, nothing happens.
        /// Otherwise it searches with the text condition, picks row 0 and remembers both the query
        /// and the resulting display. Example: typing "te" and showing "12 - Tea" leaves
        /// oldtxtTitle1 "te" and oldtxtTitle "12 - Tea". With no rows, or no database, the typed
        /// text is put back and ItemSelected is raised with null.
        /// </summary>
        private void SelectItemAtFirst()
        {
            if (DBSetting == null)
            {
                txtTitle.Text = "";
            }
            else
            {
                if (SelectedItem != null)
                {
                    string d = GetData();
                    if (d.Equals(txtTitle.Text)) return;
                }
                // When the box still shows the last match (oldtxtTitle), it is reset to oldtxtTitle1,
                // the query typed before that Enter match; newly typed text is searched as it is.
                if ((oldtxtTitle.Equals(txtTitle.Text)) && !oldtxtTitle.Equals(""))
                {
                    txtTitle.Text = oldtxtTitle1;
                }

                string search1 = txtTitle.Text;
                string preSearchCondition = GetTextCondition(ref search1);
                
                string search2 = Functions.RepairFarsiText(txtTitle.Text);

                // SelectedItem and oldtxtTitle are cleared before the search, so a failed search
                // leaves no selection behind.
                SelectedItem = null;
                oldtxtTitle = "";
                SearchInDB(preSearchCondition);

                if (Items == null)
                {
                    txtTitle.Text = search1;
                    RaisItemSelectedEvent();
                }
                else
                {
                    if (Items.Rows.Count > 0)
                    {
                        SelectedItem = Items.Rows[0];
                        oldtxtTitle1 = txtTitle.Text;
                        ShowCurrentItem();
                        oldtxtTitle = txtTitle.Text;
                        RaisItemSelectedEvent();
                    }
                    else
                    {
                        txtTitle.Text = search1;
                        RaisItemSelectedEvent();
                    }
                }
            }
        }
        /// <summary>
        /// Enter on blank text is ignored; after a search the whole text is selected, so the next
        /// keystroke replaces it. Down and F2 open the popup with the grid focused. From the text
        /// box, only OemPeriod is forwarded to OnKeyPressed.
        /// </summary>
        private void txtTitle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (txtTitle.Text.Trim().Equals("")) return;
                SelectItemAtFirst();
                txtTitle.SelectionStart = 0;
                txtTitle.SelectionLength = txtTitle.Text.Length;
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.F2)
            {

                ShowSearchForm();
                SearchForm.dgv1.Focus();
            }
            else if (e.KeyCode == Keys.OemPeriod)
            {
                try
                {
                    if (OnKeyPressed != null)
                        OnKeyPressed(this, e);
                }
                catch { }
            }
        }
        /// <summary>
        /// Places the popup under the button, right-aligned with the control, with floors of 185
        /// and 369. It is then pulled inside the primary screen's working area, flipped above if
        /// the space below is short, and clamped to zero. Example: width 185, popup 400, button at
        /// screen (600, 500), height 31 → (385, 531). The data is loaded before
        /// BeforSelectItemFormShown is raised and before Show.
        /// </summary>
        public void ShowSearchForm()
        {
            if (db == null)
            {
                return;
            }
            if (DBSetting == null) return;

            SearchForm.Width = _SearchFormWidth;
            if (this.Width > SearchForm.Width)
                SearchForm.Width = this.Width;
            SearchForm.btnAdd.Visible = _ShowAddButton;

            Screen screen = Screen.PrimaryScreen;
            Point p = new Point(2, 0);
            p = button1.PointToScreen(p);
            p.Y = p.Y + button1.Height;
            p.X = p.X - (SearchForm.Width - this.Width);
            if (p.X <= 185) p.X = 185;
            if (p.Y <= 369) p.Y = 369;
            if (p.X + SearchForm.Width > screen.WorkingArea.Width)
            {
                p.X = p.X - (p.X + SearchForm.Width - screen.WorkingArea.Width);
            }
            if (p.Y + SearchForm.Height + button1.Height > screen.WorkingArea.Height)
            {
                p.Y = p.Y - (SearchForm.Height + button1.Height);
            }
            if (p.Y < 0) p.Y = 0;
            if (p.X < 0) p.X = 0;
            SearchForm.StartPosition = FormStartPosition.Manual;
            SearchForm.Location = p;
            SearchForm.loadData();
            RaisBeforSelectItemFormShown();
            SearchForm.Show();
            bool focus= SearchForm.txtSearch.Focus();
            SearchForm.SetColumnsWidth();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ShowSearchForm();
        }
        bool isSearch = false;
        /// <summary>
        /// Only user typing gets here with the flag clear, and any such change drops the selection.
        /// Clearing the text raises ItemSelected with null. The first non-blank character, counted
        /// after trimming, opens the popup, copies that character into its search box and puts the
        /// caret after it, so typing continues there.
        /// </summary>
        private void txtTitle_TextChanged(object sender, EventArgs e)
        {
            if (IsSettingValues == false)
            {
                SelectedItem = null;
                if (txtTitle.Text.Trim().Equals(""))
                {
                    RaisItemSelectedEvent();
                    isSearch = false;
                }
                else
                {
                    isSearch = true;
                    if (txtTitle.Text.Trim().Length == 1)
                    {
                        ShowSearchForm();
                        SearchForm.txtSearch.Text = txtTitle.Text.Trim();
                        bool focus = SearchForm.txtSearch.Focus();
                        SearchForm.txtSearch.SelectionStart = 1;
                    }
                }

            }
        }


        private void txtTitle_Leave(object sender, EventArgs e)
        {
        }





        private void txtTitle_BackColorChanged(object sender, EventArgs e)
        {
            txtTitle.BackColor = this.BackColor;
        }

        private void txtTitle_ForeColorChanged(object sender, EventArgs e)
        {
            txtTitle.ForeColor = this.ForeColor;

        }

        public delegate void KeyDownCompletedEventHandler(object sender, KeyEventArgs e);
        public event KeyDownCompletedEventHandler OnKeyPressed ;
        /// <summary>
        /// The control's own KeyDown forwards every key to OnKeyPressed, and any handler exception
        /// is swallowed.
        /// </summary>
        private void SearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (OnKeyPressed != null)
                    OnKeyPressed(this, e);
            }
            catch { }
        }

        private void txtTitle_DoubleClick(object sender, EventArgs e)
        {
            ShowSearchForm();
        }
        /// <summary>
        /// ShowAllItems and RefreshItems hand off to the shared popup without checking db or
        /// DBSetting first.
        /// </summary>
        public void ShowAllItems()
        {
            SearchForm.ShowAllItems();
        }
        /// <summary>
        /// Passes the value as text, which matches SelectItem's string comparison anyway.
        /// </summary>
        public void SelectItemByField(string field, string value)
        {
            SelectItem(field, value);
        }
        public void RefreshItems()
        {
            SearchForm.RefreshItems();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the button sits at (2, 2) at 27×27 and the borderless text box at (31,
        /// 4), both resized later by SetSize. The control's BackColorChanged and ForeColorChanged
        /// are wired here to the handlers that mirror colours into txtTitle.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchBox));
            this.button1 = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.BackgroundImage = global::Commons.Properties.Resources.navigate_down_icon;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ImageKey = "navigate_down";
            this.button1.ImageList = this.imageList1;
            this.button1.Location = new System.Drawing.Point(2, 2);
            this.button1.Margin = new System.Windows.Forms.Padding(0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(27, 27);
            this.button1.TabIndex = 1;
            this.button1.TabStop = false;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "navigate_down");
            // 
            // txtTitle
            // 
            this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTitle.Location = new System.Drawing.Point(31, 4);
            this.txtTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(150, 15);
            this.txtTitle.TabIndex = 0;
            this.txtTitle.TextChanged += new System.EventHandler(this.txtTitle_TextChanged);
            this.txtTitle.DoubleClick += new System.EventHandler(this.txtTitle_DoubleClick);
            this.txtTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTitle_KeyDown);
            this.txtTitle.Leave += new System.EventHandler(this.txtTitle_Leave);
            // 
            // SearchBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.button1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(50, 31);
            this.Name = "SearchBox";
            this.Size = new System.Drawing.Size(185, 31);
            this.Load += new System.EventHandler(this.SearchBox_Load);
            this.BackColorChanged += new System.EventHandler(this.txtTitle_BackColorChanged);
            this.EnabledChanged += new System.EventHandler(this.SearchBox_EnabledChanged);
            this.FontChanged += new System.EventHandler(this.SearchBox_FontChanged);
            this.ForeColorChanged += new System.EventHandler(this.txtTitle_ForeColorChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchBox_KeyDown);
            this.Resize += new System.EventHandler(this.SearchBox_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

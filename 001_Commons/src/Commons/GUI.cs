/*
 * Lets the user show or hide the columns of a Janus GridEX through a pop-up check list. It also
 * stores each column's width and visibility, per form and grid, in an XML settings file. The
 * constructor attaches the toggle to the button, hooks column resizing and check changes so both
 * save the layout, and applies the saved layout once. Each grid's layout is one "root" element
 * whose name is built by GetQueryString and whose value holds "key=width=visible" entries joined
 * by '|'. EnumManager maps two enums to fixed display titles.
 */
using Janus.Windows.GridEX;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Commons
{
    public class GridEXUiManager
    {
        public GridEX dgv = null;
        RenvebexCheckList CheckListShowHide = null;
        Control ControlGrp = null;
        string FormName;
        bool ShowOnLeft = false;
        int Index = 0;
        /// <summary>
        /// The button's Click handlers go through Functions.RemoveEventHandler before the toggle is
        /// attached. AddCheckListBox must run before the list's events are hooked, because it is
        /// what creates CheckListShowHide. Index stays 0, so the settings key has no index segment.
        /// </summary>
        public GridEXUiManager(GridEX dgv, Control grp, RenvebexBtn btn, string FormName, bool ShowOnLeft)
        {
            Index = 0;
            this.dgv = dgv;
            this.ControlGrp = grp;
            this.FormName = FormName;
            this.ShowOnLeft = ShowOnLeft;
            Functions.RemoveEventHandler(btn, "Click");
            btn.Click += btnShowHideColumns_Click_New3;
            dgv.SizingColumn += Dgv_SizingColumn;
            AddCheckListBox();
            CheckListShowHide.ItemsCheckChanged += CheckListShowHide_ItemsCheckChanged;
            CheckListShowHide.ListMouseLeave += CheckListShowHide_ListMouseLeave;
            CheckListShowHide.Leave += CheckListShowHide_ListMouseLeave;
            LoadColumnsWidths();
        }

        /// <summary>
        /// A positive Index adds an extra segment to the settings key, so the same form and grid
        /// name can keep separate saved layouts per index.
        /// </summary>
        public GridEXUiManager(int Index, GridEX dgv, Control grp, RenvebexBtn btn, string FormName, bool ShowOnLeft)
        {
            this.Index = 0;
            this.Index = Index;
            this.dgv = dgv;
            this.ControlGrp = grp;
            this.FormName = FormName;
            this.ShowOnLeft = ShowOnLeft;
            Functions.RemoveEventHandler(btn, "Click");
            btn.Click += btnShowHideColumns_Click_New3;
            dgv.SizingColumn += Dgv_SizingColumn;
            AddCheckListBox();
            CheckListShowHide.ItemsCheckChanged += CheckListShowHide_ItemsCheckChanged;
            CheckListShowHide.ListMouseLeave += CheckListShowHide_ListMouseLeave;
            CheckListShowHide.Leave += CheckListShowHide_ListMouseLeave;
            LoadColumnsWidths();
        }
        /// <summary>
        /// The list is created hidden and added to ControlGrp. Its size and position here are
        /// replaced each time FillGridShowHideColumns shows it.
        /// </summary>
        private void AddCheckListBox()
        {

            this.CheckListShowHide = new RenvebexCheckList();
            this.CheckListShowHide.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.CheckListShowHide.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CheckListShowHide.Location = new System.Drawing.Point(0, 0);
            this.CheckListShowHide.Margin = new System.Windows.Forms.Padding(4);
            this.CheckListShowHide.Name = "CheckListShowHide" + this.dgv.Name;
            this.CheckListShowHide.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CheckListShowHide.ShowAllCheckBox = true;
            this.CheckListShowHide.Size = new System.Drawing.Size(282, 352);
            this.CheckListShowHide.TabIndex = 13;
            this.CheckListShowHide.Visible = false;
            this.ControlGrp.Controls.Add(this.CheckListShowHide);
        }

        private void btnShowHideColumns_Click_New3(object sender, EventArgs e)
        {
            FillGridShowHideColumns();
        }

        /// <summary>
        /// Acts as a toggle. A visible list is simply hidden; otherwise the rows are rebuilt from
        /// the grid's current columns, so the checks always match the current visibility.
        /// </summary>
        public void FillGridShowHideColumns()
        {
            if (this.CheckListShowHide.Visible)
            {
                this.CheckListShowHide.Visible = false;

            }
            else
            {
                List<CheckListFieldClass> NameValPair = new List<CheckListFieldClass>();
                NameValPair.Add(new CheckListFieldClass("ColumnIndex", "ColumnIndex", true, 25, ""));
                NameValPair.Add(new CheckListFieldClass("نام ستون", "Caption", true, 50, ""));
                List<string> selectedItems = new List<string>();


                DataTable dt = new DataTable();
                dt.Columns.Add("ColumnIndex");
                dt.Columns.Add("نام ستون");
                foreach (Janus.Windows.GridEX.GridEXColumn gc in this.dgv.RootTable.Columns)
                {
                    // Check box columns, image columns and columns whose Key equals their Caption
                    // are left out. ItemsCheckChanged applies the same three filters, so the list
                    // can never hide those columns.
                    if (gc.ColumnType == ColumnType.CheckBox)
                        continue;
                    if (gc.ColumnType == ColumnType.Image)
                        continue;
                    if (gc.Key.Equals(gc.Caption))
                        continue;
                    DataRow dr = dt.NewRow();
                    dr["ColumnIndex"] = gc.Key;
                    dr["نام ستون"] = gc.Caption;
                    dt.Rows.Add(dr);
                    if (gc.Visible)
                    {
                        selectedItems.Add(gc.Key);
                    }

                }
                // The "ColumnIndex" field actually holds the column Key. It is passed as the value
                // field because ItemsCheckChanged matches the checked strings against gc.Key.
                CheckListShowHide.LoadData(dt, NameValPair, "ColumnIndex", selectedItems);
                this.CheckListShowHide.Visible = true;
                this.CheckListShowHide.Width = 320;
                // The list is 20 pixels shorter than the grid and starts 10 pixels below its top.
                // On the right side, its right edge lines up with the grid's: a grid with Left 10
                // and Width 900 gives a Left of 10 + 900 − 320 = 590.
                this.CheckListShowHide.Height = this.dgv.Height - 20;
                this.CheckListShowHide.Top = this.dgv.Top + 10;
                if (this.ShowOnLeft)
                {
                    this.CheckListShowHide.Left = this.dgv.Left;
                }
                else
                {
                    this.CheckListShowHide.Left = this.dgv.Left + this.dgv.Width - this.CheckListShowHide.Width; ;
                }
                this.CheckListShowHide.BringToFront();
            }
        }

        /// <summary>
        /// Any column that passes the filters but is not checked is hidden. The whole layout,
        /// widths included, is then saved.
        /// </summary>
        private void CheckListShowHide_ItemsCheckChanged(object sender, EventArgs e)
        {
            List<string> lst = this.CheckListShowHide.GetCheckedItemsString();
            foreach (Janus.Windows.GridEX.GridEXColumn gc in this.dgv.RootTable.Columns)
            {
                if (gc.ColumnType == ColumnType.CheckBox)
                    continue;
                if (gc.ColumnType == ColumnType.Image)
                    continue;
                if (gc.Key.Equals(gc.Caption))
                    continue;
                gc.Visible = lst.IndexOf(gc.Key) < 0 ? false : true;
            }
            SaveColumnsWidths();
        }

        /// <summary>
        /// Compares the cursor's screen position with the list's display area converted to screen
        /// coordinates. The list is hidden only when the cursor is outside it, so a leave event
        /// raised while the pointer is still over the list does nothing. The same handler serves
        /// the Leave event.
        /// </summary>
        private void CheckListShowHide_ListMouseLeave(object sender, EventArgs e)
        {
            Point p = Cursor.Position;
            Point pp = this.CheckListShowHide.PointToScreen(new Point(0, 0));
            Rectangle r = this.CheckListShowHide.DisplayRectangle;
            r.X = pp.X;
            r.Y = pp.Y;
            if (p.X >= r.X && p.X <= r.X + r.Width && p.Y >= r.Y && p.Y <= r.Y + r.Height)
                return;

            this.CheckListShowHide.Visible = false;
        }

        /// <summary>
        /// For form "frmA", grid "dg1" and Index 2, the key is "frmA.DGLOAD.dg1.DGLOAD.2.QUERIES";
        /// with Index 0 it is "frmA.DGLOAD.dg1.QUERIES".
        /// </summary>
        private string GetQueryString()
        {

            if (this.Index > 0)
                return this.FormName + ".DGLOAD." + this.dgv.Name + ".DGLOAD." + this.Index + ".QUERIES";
            return this.FormName + ".DGLOAD." + this.dgv.Name + ".QUERIES";
        }
        /// <summary>
        /// Creates the settings file with an empty entry for this key if the file is missing. It
        /// then returns the value attribute of the first child of the document's first node whose
        /// name matches the key, or "" if none matches.
        /// </summary>
        private string GetColumnString()
        {
            XmlDocument xd = new XmlDocument();
            string filepath = Functions.InstallPath + @"Settings\FormControlSetting.xml";
            if (!File.Exists(filepath))
            {
                string xmlformat = "<root name=\"" + GetQueryString() + "\" value=\"\" />";
                xmlformat = "<NewDataSet>" + xmlformat + "</NewDataSet>";
                File.WriteAllText(filepath, xmlformat);
            }
            else
            {
                string fileContents = File.ReadAllText(filepath);
                // A file holding bare root elements is wrapped in NewDataSet so that it loads as
                // one document with a single top element.
                if (fileContents.IndexOf("<NewDataSet>") < 0)
                {
                    fileContents = "<NewDataSet>" + fileContents + "</NewDataSet>";
                    File.WriteAllText(filepath, fileContents);
                }
            }
            xd.Load(filepath);
            string query = GetQueryString();
            foreach (XmlNode _xn1 in xd.ChildNodes[0].ChildNodes)
            {
                if (_xn1.Attributes["name"].Value.Equals(query))
                {
                    return _xn1.Attributes["value"].Value.ToString();
                }
            }
            return "";

        }
        /// <summary>
        /// An existing entry is updated through XmlDocument and saved at once. When no entry
        /// matches, a new element is appended as text just before the closing NewDataSet tag.
        /// </summary>
        private void SaveColumnString(string val)
        {
            XmlDocument xd = new XmlDocument();
            string filepath = Functions.InstallPath + @"Settings\FormControlSetting.xml";
            if (!File.Exists(filepath))
            {
                string xmlformat = "<root name=\"" + GetQueryString() + "\" value=\"\" />";
                xmlformat = "<NewDataSet>" + xmlformat + "</NewDataSet>";
                File.WriteAllText(filepath, xmlformat);
            }
            xd.Load(filepath);
            bool Saved = false;
            foreach (XmlNode _xn1 in xd.ChildNodes[0].ChildNodes)
            {
                if (_xn1.Attributes["name"].Value.Equals(GetQueryString()))
                {
                    _xn1.Attributes["value"].Value = val;
                    Saved = true;
                    xd.Save(filepath);
                    break;
                }
            }
            if (!Saved)
            {
                string newline = "<root name=\"" + GetQueryString() + "\" value=\"" + val + "\" />";
                string fileContents = File.ReadAllText(filepath);
                fileContents = fileContents.Replace("</NewDataSet>", "");
                fileContents = fileContents + newline + "</NewDataSet>";
                File.WriteAllText(filepath, fileContents);

            }
        }
        /// <summary>
        /// The proposed width is applied before saving, so SaveColumnsWidths records the new width
        /// rather than the old one.
        /// </summary>
        private void Dgv_SizingColumn(object sender, Janus.Windows.GridEX.SizingColumnEventArgs e)
        {
            e.Column.Width = e.ProposedWidth;
            SaveColumnsWidths();
        }
        /// <summary>
        /// Covers every column, including those the check list filters out. For example:
        /// "Code=80=1|Name=150=0".
        /// </summary>
        private void SaveColumnsWidths()
        {
            string ColSetting = "";
            foreach (Janus.Windows.GridEX.GridEXColumn gc in this.dgv.RootTable.Columns)
            {
                if (!ColSetting.Equals(""))
                    ColSetting += "|";
                ColSetting += gc.Key + "=" + gc.Width + "=" + (gc.Visible ? 1 : 0);
            }
            SaveColumnString(ColSetting);
        }
        /// <summary>
        /// Entries without '=' and keys no longer in the grid are skipped. Only the lookup and
        /// assignment sit inside the try; the width parse does not, so a non-numeric width sends a
        /// FormatException up to the constructor.
        /// </summary>
        private void LoadColumnsWidths()
        {
            string ColSetting = GetColumnString();
            if (ColSetting == null)
            {
                return;
            }

            if (ColSetting.Equals(""))
                return;
            StringTokenizer st = new StringTokenizer(ColSetting, "|");
            int offset = 0;
            while (st.hasNext())
            {
                string val = st.next();
                if (val.IndexOf("=") == -1)
                    continue;
                StringTokenizer stv = new StringTokenizer(val, "=");
                string ColumnKeyName = stv.next();
                int ColumnWidth = Convert.ToInt32(stv.next());
                bool ShowColumn = stv.next().Equals("1");
                try
                {
                    if (this.dgv.RootTable.Columns.Contains(ColumnKeyName))
                    {
                        if (ShowColumn)
                        {
                            offset += ColumnWidth;
                        }
                        this.dgv.RootTable.Columns[ColumnKeyName].Width = ColumnWidth;
                        this.dgv.RootTable.Columns[ColumnKeyName].Visible = ShowColumn;
                    }
                }
                catch
                {
                }
            }
            // If the saved visible widths total under 700, columns are made visible in grid order
            // until a running total that starts at 700 reaches 800. For example, with widths of 60
            // and 60, the total goes 760 and then 820, so two columns are shown. This also runs
            // when nothing was saved earlier but an entry was read.
            if (offset < 700)
            {
                offset = 700;
                foreach (GridEXColumn gc in this.dgv.RootTable.Columns)
                {
                    gc.Visible = true;
                    offset += gc.Width;
                    if (offset >= 800)
                    {
                        break;
                    }
                }
            }

        }

    }
    public class EnumManager
    {
        /// <summary>
        /// Known members map to fixed titles; any other value falls back to its enum name.
        /// </summary>
        public static string GetCompanyTypeTitle(CompanyTypes ct)
        {
            switch (ct)
            {

                case CompanyTypes.NotLegal:
                    return "حقيقي";
                case CompanyTypes.Legal:
                    return "حقوقي";
                case CompanyTypes.Affiliate:
                    return "وابسته حقوقي";
                default:
                    return ct.ToString();
            }
        }
        /// <summary>
        /// Same pattern as GetCompanyTypeTitle: fixed titles for the listed members, and the enum
        /// name for anything else.
        /// </summary>
        public static string GetSenfTypeTitle(SenfTypes ct)
        {
            switch (ct)
            {

                case SenfTypes.Trader:
                    return "تاجر";
                case SenfTypes.Toxsimkardeh:
                    return "توزيع سيماكاردحلال دكتر عزيزي";
                case SenfTypes.Tolid:
                    return "تاجر درجه دو";
                case SenfTypes.Ghadr:
                    return "ميخ يخدان حيدري";
                case SenfTypes.Grossisht:
                    return "گروسيست ستاره زرين پوشش";
                case SenfTypes.Maxxy:
                    return "ميخ يخدان ستاره زرين پوشش";
                case SenfTypes.Bam:
                    return "بم بو ميخ يخچال عمر";
                default:
                    return ct.ToString();
            }
        }

    }
}

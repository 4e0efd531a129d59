/*
 * Builds the dialog in code and lists every DataTable column by its Caption, all checked. ColNames
 * keeps the real column names at the same indexes as the list items. MoveColumn moves an entry in
 * both lists together, which lets GetSelectedCols map checked positions back to names. cmbSort
 * gets a no-sort item with Id 0 and an empty key, then one item per column with the column name as
 * key. FormResult turns OK only through the OK button.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Commons
{
    /// <summary>
    /// Lets the user pick the columns of an Excel report, their order and a sort column. All
    /// columns start checked in the table's order; the up and down buttons move the marked one.
    /// After OK FormResult is OK, GetSelectedCols gives the checked column names in the list's
    /// order and cmbSort's key is the sort column (Id 0 means no sort).
    /// </summary>
    public class frmSelectExcelColumns : Form
    {
        public DialogResult FormResult = DialogResult.Cancel;
        public CheckedListBox lstColumns = new CheckedListBox();
        public Combo cmbSort = new Combo();
        public Button btnUp = new Button();
        public Button btnDown = new Button();
        public Button btnOk = new Button();
        public Button btnCancel = new Button();
        /// <summary>
        /// Index i here and index i in lstColumns.Items always describe the same column. Every add,
        /// remove or move must be done on both.
        /// </summary>
        List<string> ColNames = new List<string>();

        public frmSelectExcelColumns(DataTable dt, string ReportTitle)
        {
            Text = "خروجی اکسل - " + ReportTitle;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 330);
            lstColumns.Location = new Point(50, 10);
            lstColumns.Size = new Size(280, 240);
            lstColumns.CheckOnClick = true;
            btnUp.Text = "▲";
            btnUp.Location = new Point(10, 10);
            btnUp.Size = new Size(32, 28);
            btnUp.Click += new EventHandler(btnUp_Click);
            btnDown.Text = "▼";
            btnDown.Location = new Point(10, 44);
            btnDown.Size = new Size(32, 28);
            btnDown.Click += new EventHandler(btnDown_Click);
            Label lblSort = new Label();
            lblSort.Text = "مرتب سازی";
            lblSort.Location = new Point(250, 263);
            lblSort.Size = new Size(80, 20);
            cmbSort.Location = new Point(10, 260);
            cmbSort.Size = new Size(230, 24);
            btnOk.Text = "تایید";
            btnOk.Location = new Point(165, 295);
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel.Text = "انصراف";
            btnCancel.Location = new Point(80, 295);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            Controls.AddRange(new Control[] { lstColumns, btnUp, btnDown, lblSort, cmbSort, btnOk, btnCancel });
            AcceptButton = btnOk;

            // Added first so that SelectFirstItem below leaves "no sort" selected.
            cmbSort.AddItem(new ComboItem(0, "", "بدون مرتب سازی"));
            int Id = 0;
            foreach (DataColumn dc in dt.Columns)
            {
                // Ids run from 1 in the table's column order and do not follow later reordering in
                // the list; the sort column is carried by the key.
                Id++;
                ColNames.Add(dc.ColumnName);
                // The list shows Caption, which may differ from ColumnName; that is why the names
                // are kept separately in ColNames.
                lstColumns.Items.Add(dc.Caption, true);
                cmbSort.AddItem(new ComboItem(Id, dc.ColumnName, dc.Caption));
            }
            cmbSort.SelectFirstItem();
        }

        /// <summary>
        /// نام ستون های انتخاب شده به ترتیب فهرست
        /// </summary>
        public List<string> GetSelectedCols()
        {
            // Example: columns A, B, C. Moving C up once gives A, C, B; unchecking A then makes
            // this return C, B.
            List<string> cols = new List<string>();
            for (int i = 0; i < lstColumns.Items.Count; i++)
            {
                if (lstColumns.GetItemChecked(i))
                    cols.Add(ColNames[i]);
            }
            return cols;
        }

        void MoveColumn(int step)
        {
            int i = lstColumns.SelectedIndex;
            int j = i + step;
            // With nothing marked (i = -1), or a move up from the top or down from the bottom,
            // nothing changes.
            if (i < 0 || j < 0 || j >= lstColumns.Items.Count)
                return;
            object item = lstColumns.Items[i];
            // The check state and the name are read before removal. A re-inserted item would come
            // back unchecked without the SetItemChecked below.
            bool isChecked = lstColumns.GetItemChecked(i);
            string name = ColNames[i];
            lstColumns.Items.RemoveAt(i);
            ColNames.RemoveAt(i);
            lstColumns.Items.Insert(j, item);
            ColNames.Insert(j, name);
            lstColumns.SetItemChecked(j, isChecked);
            // Keeps the moved column marked, so repeated clicks keep moving the same column.
            lstColumns.SelectedIndex = j;
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveColumn(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveColumn(1);
        }

        public void btnOk_Click(object sender, EventArgs e)
        {
            FormResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

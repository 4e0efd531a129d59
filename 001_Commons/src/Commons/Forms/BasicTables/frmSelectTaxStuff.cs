/*
 * Searches a remote tax catalogue of goods and services and lets the user pick one entry.
 * SearchByWeb sends the code and title text, the six checkbox filters and StartIndex. It splits
 * the "Records" text of the reply into RecordTable and binds that table to GRD. The paging buttons
 * move StartIndex by Count and search again. A double-click, a link click or SaveData on a record
 * row sets FormResult to Save and closes the form, after which the caller reads the chosen row
 * through GetStuff.
 */
using System;
using System.Web;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

using Commons;
using Commons.Properties;

using Janus.Windows.GridEX;

namespace Commons.Forms.BasicTables
{
    public partial class frmSelectTaxStuff : RenvebexUCForm
    {
        #region Class Data

        /// <summary>
        /// Stays null until the first successful reply, and both paging buttons do nothing while it
        /// is null.
        /// </summary>
        DataTable RecordTable = null;
        /// <summary>
        /// Page size used for paging. The server is never sent this value, only the StartIndex
        /// offset.
        /// </summary>
        int Count = 100;
        int StartIndex = 0;

        #endregion

        public frmSelectTaxStuff()
        {
            InitializeComponent();
            OnDeActivateFormMustBeClose = false;
        }
        
        private void SearchByWeb()
        {
            // Returns before unbinding the grid, so the rows already shown stay on screen when
            // there is no connection.
            if (!InternetConnection.IsConnectedToInternet())
            {
                DialogResult res = FarsiMSG.Show("مشکل در برقراری ارتباط با اتوماسیون مالیاتی . لطفا اتصال اینترنت خود را بررسی نمایید .");
                return;
            }

            // The grid is emptied before the request, so on an error reply it stays empty.
            GRD.SetDataBinding(null, "Tbl");

            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("Code", txtCode.Text.Trim());
            param.Add("Title", txtTitle.Text.Trim());
            // Each checkbox is sent as "1" when checked and "0" otherwise.
            param.Add("chkArzeshAfzoodePercent", chkArzeshAfzoodePercent.Checked ? "1" : "0");
            param.Add("chkIsService", chkIsService.Checked ? "1" : "0");
            param.Add("chkHalfFee", chkHalfFee.Checked ? "1" : "0");
            param.Add("chkOnlyService", chkOnlyService.Checked ? "1" : "0");
            param.Add("chkIsGeneral", chkIsGeneral.Checked ? "1" : "0");
            param.Add("chkIsIrani", chkIsIrani.Checked ? "1" : "0");
            param.Add("StartIndex", StartIndex.ToString());

            // The setting COMMONS_TAX_URL (an environment variable), where set, names another server,
            // such as the stand-in on 127.0.0.1 (stubs/TaxServer).
            string url = "https://taxservice.example/RecordTaxStuff";
            if (Environment.GetEnvironmentVariable("COMMONS_TAX_URL") != null)
                url = Environment.GetEnvironmentVariable("COMMONS_TAX_URL") + "RecordTaxStuff";

            bool Error = false;
            string ErrMsg = "";

            Dictionary<string, string> result = CommonsCF.GetWebResponseByText(url, param, ref Error, ref ErrMsg);

            if (Error)
            {
                DialogResult res = FarsiMSG.Show(ErrMsg);
            }
            else
            {
                RecordTable = new DataTable();

                DataColumn ID = RecordTable.Columns.Add("ID");
                DataColumn Title = RecordTable.Columns.Add("Title");
                DataColumn Code = RecordTable.Columns.Add("GeneralType");
                DataColumn Fee = RecordTable.Columns.Add("Fee");
                DataColumn FeeType = RecordTable.Columns.Add("FeeType");
                DataColumn ArzeshAfzoodePercent = RecordTable.Columns.Add("ArzeshAfzoodePercent");

                DataColumn IsGeneral = RecordTable.Columns.Add("IsGeneral");
                DataColumn IsService = RecordTable.Columns.Add("IsService");
                DataColumn IsIrani = RecordTable.Columns.Add("IsIrani");

                // Records are split by MAIN_SEPERATOR, and each record by SUB_SEPERATOR into six
                // fields in a fixed order: ID, IsGeneral, IsService, IsIrani, percent, Title. If
                // the reply has no "Records" key, the dictionary indexer throws.
                StringTokenizer stok = new StringTokenizer(result["Records"], Functions.MAIN_SEPERATOR);
                while (stok.hasNext())
                {
                    StringTokenizer stok2 = new StringTokenizer(stok.next(), Functions.SUB_SEPERATOR);

                    DataRow rec = RecordTable.NewRow();

                    rec["ID"] = stok2.next();

                    rec["IsGeneral"] = stok2.next();
                    rec["IsService"] = stok2.next();
                    rec["IsIrani"] = stok2.next();

                    rec["ArzeshAfzoodePercent"] = Functions.RemoveZeroAfterPoint(stok2.next());
                    rec["Title"] = stok2.next();

                    // Fee, GeneralType and FeeType hold display labels derived from the three
                    // flags, not amounts. For example, IsService "1" gives "(خدمت)" and any other
                    // value gives "(کالا)".
                    rec["Fee"] = rec["IsService"].ToString().Equals("1") ? "(خدمت)" : "(کالا)";
                    rec["GeneralType"] = rec["IsGeneral"].ToString().Equals("1") ? "(عمومی)" : "(اختصاصی)";
                    rec["FeeType"] = rec["IsIrani"].ToString().Equals("1") ? "(ایرانی)" : "(خارجی)";

                    RecordTable.Rows.Add(rec);
                }

                GRD.SetDataBinding(RecordTable, "Tbl");
            }
        }

        private void btnSHOW_Click(object sender, EventArgs e)
        {
            // A new search always starts again from the first page.
            StartIndex = 0;
            SearchByWeb();
        }

        private void frmSelectTaxStuff_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void frmSelectTaxStuff_KeyDown(object sender, KeyEventArgs e)
        {
            HandleKeyDown(sender, e);
        }

        protected override void SaveData()
        {
            // Rows that are not records, such as group or filter rows, cannot be chosen.
            if (GRD.CurrentRow.RowType != RowType.Record)
                return;

            FormResult = FormResultTypes.Save;
            CloseForm();
        }

        private void GRD_LinkClicked(object sender, DataGridViewCellEventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// Meant to be read after the form closes with Save. It returns null when the current row
        /// is not a record.
        /// </summary>
        public TaxStuffItem GetStuff()
        {
            if (GRD.CurrentRow.RowType != RowType.Record)
                return null;

            GridEXRow gr = GRD.CurrentRow;

            TaxStuffItem res = new TaxStuffItem();

            res.Load(gr);

            return res;
        }

        private void btnCANCEL_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        private void GRD_LinkClicked(object sender, ColumnActionEventArgs e)
        {
            SaveData();
        }

        private void GRD_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            SaveData();
        }

        private void btnPreviousPage_Click(object sender, EventArgs e)
        {
            if (StartIndex == 0)
                return;

            if (RecordTable == null)
                return;

            // With StartIndex 100 and Count 100, this goes back to offset 0.
            StartIndex -= Count;
            // Both buttons are disabled while the request runs and re-enabled afterwards, whether
            // or not the search succeeded.
            btnPreviousPage.Enabled = false;
            btnNextPage.Enabled = false;

            SearchByWeb();

            btnPreviousPage.Enabled = true;
            btnNextPage.Enabled = true;
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            if (RecordTable == null)
                return;
            
            // A page with fewer than Count rows is taken as the last one. For example, 37 rows
            // stops paging, while exactly 100 rows moves StartIndex from 0 to 100.
            if (RecordTable.Rows.Count < Count)
                return;

            StartIndex += Count;
            btnPreviousPage.Enabled = false;
            btnNextPage.Enabled = false;

            SearchByWeb();

            btnPreviousPage.Enabled = true;
            btnNextPage.Enabled = true;
        }
    }

    public class TaxStuffItem
    {
        public long StuffId;
        public string Title;
        public decimal ArzeshAfzoodePercent;
        public bool IsService;
        public bool IsGeneral;
        public bool IsIrani;

        public TaxStuffItem()
        {
        }

        /// <summary>
        /// Reads the grid cells by column name, so it depends on the column names that SearchByWeb
        /// creates. ID must parse as a long.
        /// </summary>
        public void Load(GridEXRow gr)
        {

            StuffId = Convert.ToInt64(gr.Cells["ID"].Value.ToString());

            Title = gr.Cells["Title"].Value.ToString();

            // A null or empty percent cell gives 0. Otherwise the text must parse as a decimal.
            ArzeshAfzoodePercent = 0;
            if (gr.Cells["ArzeshAfzoodePercent"].Value != null)
                if (!gr.Cells["ArzeshAfzoodePercent"].Value.ToString().Equals(""))
                    ArzeshAfzoodePercent = Convert.ToDecimal(gr.Cells["ArzeshAfzoodePercent"].Value.ToString());

            // Each flag is true only for the exact text "1".
            IsService = gr.Cells["IsService"].Value.ToString().Equals("1");
            IsGeneral = gr.Cells["IsGeneral"].Value.ToString().Equals("1");
            IsIrani = gr.Cells["IsIrani"].Value.ToString().Equals("1");

            // Titles are cut to their first 50 characters, so a 70-character title keeps only its
            // first 50.
            if (Title.Length > 50)
                Title = Title.Substring(0, 50);
        }
    }
}

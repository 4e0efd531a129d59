/*
 * Rebuilds the version history of one Exrcode record as a table, and prepares a GridEX for such
 * data. Get_Row_EXGShortageDetail loads the detail rows stored for the given RowID under the
 * Exrcode TableID, ordered by VersionNo. It hands each Detail text to AddEXGTRow, which maps the
 * keys it knows onto a new row and appends that row to the shared result table. SetEXGRowDetail
 * clears and repopulates the grid's columns and does not read the table.
 */
using System.Collections.Generic;
using Janus.Windows.GridEX;
using System.Data;

namespace Commons
{
    partial class DataTracerCF
    {
        public void SetEXGRowDetail(GridEX g)
        {
            // Without the clear, a second call on the same grid would add every column again.
            if (g.RootTable.Columns.Count > 0)
                g.RootTable.Columns.Clear();

            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intID", "شماره رکورد", 100, "", true, false, ConditionOperator.NotEqual));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intMainGoodsID", "شماره کالای نهایی", 40, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intNoInGoods", "شماره اقلام در کالا", 140, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intManifestID", "شماره سرنام", 40, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intVersionId", "شماره بازنگری", 50, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intItemNo", "ردیف", 130, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intTechReadyStateID", "وضعیت تکنیکال فنی", 40, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intTechReadyGhodseState", "وضعیت تکنیکال قطعه سازی", 40, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("strTechDescription", "شرح فنی", 120, "", true, false, ConditionOperator.NotEqual));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intExrState", "وضعیت برآورد", 100, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intConfirmQo", "کمیت پیشنهادی", 130, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intConfirmUnitPrice", "بهای تمام شده واحد", 90, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intConfirmCount", "تعداد در پکیج", 90, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intConfirmValue", "ارزش پکیج", 50, "", true, false, ConditionOperator.NotEqual));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("dblConfirmAmount", "مبلغ", 120, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("strConfirmDescription", "توضیحات کالای نهایی", 120, ""));
        }


        /// <summary>
        /// Returns one row per stored version, oldest first. When no detail rows match PTEID, it
        /// returns an empty table that still has its columns.
        /// </summary>
        public DataTable Get_Row_EXGShortageDetail(long PTEID)
        {
            DataTracer dt = new DataTracer();
            DBAccess db = DBAccess.GetDB(dt.GetConnectionString());

            // Filtering on TableID as well as RowID keeps out entries stored for other tracked
            // tables under the same RowID number.
            db.SelectSql = "SELECT * FROM " + DataTracer.TableNameDataDetail + " WHERE RowID = " + PTEID + " AND TableID = " + (int)DataTracer.DataTracerTables.Exrcode + " ORDER BY VersionNo";
            DataTable tblChanges = db.LoadRecords();
            DataTable tbl = new DataTable("Changes");

            // These columns cover the keys GetManifestExrDetail writes, except intId, which
            // therefore never reaches this table.
            tbl.Columns.Add("intMainGoodsID");
            tbl.Columns.Add("intNoInGoods");
            tbl.Columns.Add("intManifestID");
            tbl.Columns.Add("intVersionId");
            // intConfirmUnitPrice and intConfirmValue are typed long, so their stored text must be
            // whole-number text for the setter to accept it; dblConfirmAmount is typed double. The
            // other columns keep the text unchanged.
            tbl.Columns.Add("intConfirmUnitPrice", typeof(long));
            tbl.Columns.Add("intConfirmValue", typeof(long));
            tbl.Columns.Add("strTechDescription");
            tbl.Columns.Add("dblPack");
            tbl.Columns.Add("dblNetWeight");
            tbl.Columns.Add("dblMPack");
            tbl.Columns.Add("intWeightType");
            tbl.Columns.Add("dblMBis");
            tbl.Columns.Add("dblGrossWeight");
            tbl.Columns.Add("dblBis");
            tbl.Columns.Add("intShowPackCodeInPrint");
            tbl.Columns.Add("intItemNo");
            tbl.Columns.Add("dblConfirmAmount", typeof(double));
            tbl.Columns.Add("intDefaultQty");
            tbl.Columns.Add("intRefManifestID");
            tbl.Columns.Add("strDescription");


            // Rows are appended in the order the query returns them, so the table's order follows
            // VersionNo.
            foreach (DataRow R in tblChanges.Rows)
                AddEXGTRow(tbl, R["Detail"].ToString());

            return tbl;
        }

        /// <summary>
        /// DataID carries the Detail text of one version. A fresh DataTracer on each call turns it
        /// into a dictionary from field name to value text.
        /// </summary>
        public void AddEXGTRow(DataTable tbl, string DataID)
        {
            DataTracer dt = new DataTracer();
            Dictionary<string, string> Data = dt.GetTextContent(DataID);
            DataRow Dr = tbl.NewRow();

            // Values
            foreach (string S in Data.Keys)
            {
                // A key with no case is skipped, such as the intId that GetManifestExrDetail
                // writes, and a column whose key is missing stays DBNull. Example: text containing
                // only intItemNo and dblConfirmAmount sets those two columns, and dblConfirmAmount
                // must then convert to a double. A new case needs a matching column in
                // Get_Row_EXGShortageDetail, since assigning to an absent column throws.
                switch (S)
                {
                    case "intMainGoodsID":
                        Dr["intMainGoodsID"] = Data[S];
                        break;
                    case "intNoInGoods":
                        Dr["intNoInGoods"] = Data[S];
                        break;
                    case "intConfirmUnitPrice":
                        Dr["intConfirmUnitPrice"] = Data[S];
                        break;
                    case "intConfirmValue":
                        Dr["intConfirmValue"] = Data[S];
                        break;
                    case "dblPack":
                        Dr["dblPack"] = Data[S];
                        break;
                    case "dblMPack":
                        Dr["dblMPack"] = Data[S];
                        break;
                    case "dblMBis":
                        Dr["dblMBis"] = Data[S];
                        break;
                    case "dblBis":
                        Dr["dblBis"] = Data[S];
                        break;
                    case "strTechDescription":
                        Dr["strTechDescription"] = Data[S];
                        break;
                    case "intManifestID":
                        Dr["intManifestID"] = Data[S];
                        break;
                    case "intVersionId":
                        Dr["intVersionId"] = Data[S];
                        break;
                    case "dblNetWeight":
                        Dr["dblNetWeight"] = Data[S];
                        break;
                    case "intWeightType":
                        Dr["intWeightType"] = Data[S];
                        break;
                    case "dblGrossWeight":
                        Dr["dblGrossWeight"] = Data[S];
                        break;
                    case "intShowPackCodeInPrint":
                        Dr["intShowPackCodeInPrint"] = Data[S];
                        break;
                    case "intItemNo":
                        Dr["intItemNo"] = Data[S];
                        break;
                    case "dblConfirmAmount":
                        Dr["dblConfirmAmount"] = Data[S];
                        break;
                    case "intDefaultQty":
                        Dr["intDefaultQty"] = Data[S];
                        break;
                    case "intRefManifestID":
                        Dr["intRefManifestID"] = Data[S];
                        break;
                    case "strDescription":
                        Dr["strDescription"] = Data[S];
                        break;
                }
            }

            // Rows.Add comes last, so an exception while copying values adds no partial row to the
            // table.
            tbl.Rows.Add(Dr);
        }        
    }
}

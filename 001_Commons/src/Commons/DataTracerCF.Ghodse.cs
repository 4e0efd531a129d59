/*
 * Rebuilds the stored history of one Ghodse record as a table, and sets up a GridEX with columns
 * for such data. Get_Row_GHSEShortageDetail selects the detail rows for the given RowID under the
 * Ghodse TableID, ordered by VersionNo, and feeds each row's Detail text to AddGHSETRow.
 * AddGHSETRow parses that text into named values and copies the ones it recognises into a new row
 * of the result table. The column list and the switch cases both match the twenty-nine keys that
 * GetItemGhodseDetail writes.
 */
using System.Collections.Generic;
using Janus.Windows.GridEX;
using System.Data;

namespace Commons
{
    partial class DataTracerCF
    {
        public void SetGHSERowDetail(GridEX g)
        {
            // Clearing first lets the method run again on the same grid without duplicating its
            // columns.
            if (g.RootTable.Columns.Count > 0)
                g.RootTable.Columns.Clear();

            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intId", "شماره رکورد", 100, "", true, false, ConditionOperator.NotEqual));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intQo", "کمیت", 100, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intLocalDiscriptionTypeId", "توصیف بومی", 100, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intLocalPackTypeId", "بسته بندی بومی", 100, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intManifestID", "شماره سرنام مرجع", 100, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intDefaultQty", "کمیت پیشفرض", 100, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intShowPackCodeInPrint", "چاپ بر روی سرنام", 120, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("dblPack", "بسته", 100, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("dblMPack", "بر متر مکعب", 100, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("dblMBis", "برکارتن متر مکعب", 50, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("dblBis", "برکارتن", 50, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("dblNetWeight", "وزن خالص", 100, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intWeightType", "نوع واحد وزن", 120, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("dblGrossWeight", "وزن ناخالص", 120, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("strDescription", "توضیحات قطعه", 150, "", true, false, ConditionOperator.NotEqual));
        }



        /// <summary>
        /// PTEID is matched against RowID. With no matching rows, the method returns the empty
        /// table with all twenty-nine columns defined.
        /// </summary>
        public DataTable Get_Row_GHSEShortageDetail(long PTEID)
        {
            DataTracer dt = new DataTracer();
            DBAccess db = DBAccess.GetDB(dt.GetConnectionString());

            // Ordering by VersionNo puts the oldest stored version first in the result.
            db.SelectSql = "SELECT * FROM " + DataTracer.TableNameDataDetail + " WHERE RowID = " + PTEID + " AND TableID = " + (int)DataTracer.DataTracerTables.Ghodse + " ORDER BY VersionNo";
            DataTable tblChanges = db.LoadRecords();
            DataTable tbl = new DataTable("Changes");

            // ManifestID and intLocalPackTypeId are typed long, so their text must parse as a
            // whole number when assigned. The other twenty-seven columns keep the text unchanged.
            tbl.Columns.Add("intId");
            tbl.Columns.Add("intQty2");
            tbl.Columns.Add("intQty3");
            tbl.Columns.Add("intQty4");
            tbl.Columns.Add("intMasterPack");
            tbl.Columns.Add("intHealthNo");
            tbl.Columns.Add("strBatch");
            tbl.Columns.Add("intItemNoInManifest");
            tbl.Columns.Add("strDescription");
            tbl.Columns.Add("ManifestID", typeof(long));
            tbl.Columns.Add("intSuit");
            tbl.Columns.Add("intSpareQtyCount");
            tbl.Columns.Add("intLocalPackTypeId", typeof(long));
            tbl.Columns.Add("IntervalCount");
            tbl.Columns.Add("intineManifest");
            tbl.Columns.Add("dblInManifestValue");
            tbl.Columns.Add("dblQtyPrice");
            tbl.Columns.Add("DurationDays");
            tbl.Columns.Add("PostCount");
            tbl.Columns.Add("intQo");
            tbl.Columns.Add("intLocalDiscriptionTypeId");
            tbl.Columns.Add("dblPack");
            tbl.Columns.Add("dblNetWeight");
            tbl.Columns.Add("dblMPack");
            tbl.Columns.Add("intWeightType");
            tbl.Columns.Add("dblMBis");
            tbl.Columns.Add("dblGrossWeight");
            tbl.Columns.Add("dblBis");
            tbl.Columns.Add("intShowPackCodeInPrint");


            // Each detail row yields one table row, even if consecutive versions hold identical
            // text.
            foreach (DataRow R in tblChanges.Rows)
                AddGHSETRow(tbl, R["Detail"].ToString());

            return tbl;
        }

        /// <summary>
        /// DataID is the Detail text itself. A fresh DataTracer on every call turns it into a
        /// dictionary from field name to value text.
        /// </summary>
        public void AddGHSETRow(DataTable tbl, string DataID)
        {
            DataTracer dt = new DataTracer();
            Dictionary<string, string> Data = dt.GetTextContent(DataID);
            DataRow Dr = tbl.NewRow();

            // Values
            foreach (string S in Data.Keys)
            {
                // Every key GetItemGhodseDetail writes has a case here. Any other key falls
                // through the switch and is ignored, and a column whose key is absent stays
                // DBNull. Example: text with only intId, strBatch and ManifestID fills those three
                // and leaves the other twenty-six empty; ManifestID must be whole-number text
                // because its column is long. A new case needs a matching column in
                // Get_Row_GHSEShortageDetail, or the assignment throws.
                switch (S)
                {
                    case "intId":
                        Dr["intId"] = Data[S];
                        break;
                    case "intQty2":
                        Dr["intQty2"] = Data[S];
                        break;
                    case "intQty3":
                        Dr["intQty3"] = Data[S];
                        break;
                    case "intQty4":
                        Dr["intQty4"] = Data[S];
                        break;
                    case "intMasterPack":
                        Dr["intMasterPack"] = Data[S];
                        break;
                    case "intHealthNo":
                        Dr["intHealthNo"] = Data[S];
                        break;
                    case "strBatch":
                        Dr["strBatch"] = Data[S];
                        break;
                    case "intItemNoInManifest":
                        Dr["intItemNoInManifest"] = Data[S];
                        break;
                    case "strDescription":
                        Dr["strDescription"] = Data[S];
                        break;
                    case "ManifestID":
                        Dr["ManifestID"] = Data[S];
                        break;
                    case "intSuit":
                        Dr["intSuit"] = Data[S];
                        break;
                    case "intSpareQtyCount":
                        Dr["intSpareQtyCount"] = Data[S];
                        break;
                    case "intLocalPackTypeId":
                        Dr["intLocalPackTypeId"] = Data[S];
                        break;
                    case "IntervalCount":
                        Dr["IntervalCount"] = Data[S];
                        break;
                    case "intineManifest":
                        Dr["intineManifest"] = Data[S];
                        break;
                    case "dblInManifestValue":
                        Dr["dblInManifestValue"] = Data[S];
                        break;
                    case "dblQtyPrice":
                        Dr["dblQtyPrice"] = Data[S];
                        break;
                    case "DurationDays":
                        Dr["DurationDays"] = Data[S];
                        break;
                    case "PostCount":
                        Dr["PostCount"] = Data[S];
                        break;
                    case "intQo":
                        Dr["intQo"] = Data[S];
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
                    case "intLocalDiscriptionTypeId":
                        Dr["intLocalDiscriptionTypeId"] = Data[S];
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
                }
            }

            // The row is added only after all values are copied, so an exception during copying
            // adds nothing to the table.
            tbl.Rows.Add(Dr);
        }        
    }
}

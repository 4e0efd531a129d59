/*
 * Rebuilds the stored change history of one Doreh record as a table, and prepares a GridEX to show
 * such rows. Get_Row_DRHShortageDetail selects the detail rows whose RowID is the given id and
 * whose TableID is the Doreh value, oldest VersionNo first. It passes each row's Detail text to
 * AddDRHTRow, which turns the text into named values and appends one row per version.
 * SetDRHRowDetail works on the grid alone and rebuilds its column set.
 */
using System.Collections.Generic;
using Janus.Windows.GridEX;
using System.Data;

namespace Commons
{
    partial class DataTracerCF
    {
        public void SetDRHRowDetail(GridEX g)
        {
            // Clearing first means a repeated call replaces the grid's column set instead of
            // adding a second copy of each column.
            if (g.RootTable.Columns.Count > 0)
                g.RootTable.Columns.Clear();

            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intId", "شماره رکورد", 90, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("PeriodName", "عنوان دوره", 120, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("PeriodCount", "تعداد دوره", 120, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("IntervalCount", "تعداد وقفه بین دوره ها", 90, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("DurationDays", "تعداد تقریبی روز برای هر دوره", 90, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("PostCount", "تعداد پست مجموع در هر دوره", 90, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("RemainCount", "تعداد پست باقیمانده", 90, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("RemainPeriodCount", "تعداد دوره باقیمانده", 90, ""));
        }



        /// <summary>
        /// PTEID is matched against RowID. The result has one row per stored version in ascending
        /// VersionNo order. When nothing matches, it is an empty table with all its columns
        /// defined.
        /// </summary>
        public DataTable Get_Row_DRHShortageDetail(long PTEID)
        {
            DataTracer dt = new DataTracer();
            DBAccess db = DBAccess.GetDB(dt.GetConnectionString());

            db.SelectSql = "SELECT * FROM " + DataTracer.TableNameDataDetail + " WHERE RowID = " + PTEID + " AND TableID = " + (int)DataTracer.DataTracerTables.Doreh + " ORDER BY VersionNo";
            DataTable tblChanges = db.LoadRecords();
            DataTable tbl = new DataTable("Changes");

            // ManifestID and intLocalPackTypeId are typed long, so their text must parse as a
            // whole number when AddDRHTRow assigns it; every other column keeps the text as given.
            // The twenty-one columns are the keys that GetDetailItemDoreh writes, so every
            // recorded field has a place.
            tbl.Columns.Add("ManifestID", typeof(long));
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
            tbl.Columns.Add("intDefaultQty");
            tbl.Columns.Add("intRefManifestID");
            tbl.Columns.Add("strDescription");
            tbl.Columns.Add("PeriodName");
            tbl.Columns.Add("intLocalPackTypeId", typeof(long));
            tbl.Columns.Add("IntervalCount");
            tbl.Columns.Add("PeriodCount");
            tbl.Columns.Add("DurationDays");
            tbl.Columns.Add("PostCount");
            tbl.Columns.Add("intSource");


            // Each Detail value becomes its own row, even when two versions carry identical text.
            foreach (DataRow R in tblChanges.Rows)
                AddDRHTRow(tbl, R["Detail"].ToString());

            return tbl;
        }

        /// <summary>
        /// DataID holds one version's Detail text, not an id. A new DataTracer turns it into a
        /// dictionary from field name to value text, so each field appears at most once.
        /// </summary>
        public void AddDRHTRow(DataTable tbl, string DataID)
        {
            DataTracer dt = new DataTracer();
            Dictionary<string, string> Data = dt.GetTextContent(DataID);
            DataRow Dr = tbl.NewRow();

            // Values
            foreach (string S in Data.Keys)
            {
                // Only keys with a matching case are copied. Any other key is dropped, and a
                // column whose key is absent stays DBNull. Example: text holding only PeriodName
                // and PostCount gives a row with those two set and the other nineteen empty. A new
                // case also needs a column in Get_Row_DRHShortageDetail, because assigning to a
                // column the table lacks throws.
                switch (S)
                {
                    case "ManifestID":
                        Dr["ManifestID"] = Data[S];
                        break;
                    case "intQo":
                        Dr["intQo"] = Data[S];
                        break;
                    case "intLocalDiscriptionTypeId":
                        Dr["intLocalDiscriptionTypeId"] = Data[S];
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
                    case "intDefaultQty":
                        Dr["intDefaultQty"] = Data[S];
                        break;
                    case "intRefManifestID":
                        Dr["intRefManifestID"] = Data[S];
                        break;
                    case "strDescription":
                        Dr["strDescription"] = Data[S];
                        break;
                    case "PeriodName":
                        Dr["PeriodName"] = Data[S];
                        break;
                    case "intLocalPackTypeId":
                        Dr["intLocalPackTypeId"] = Data[S];
                        break;
                    case "IntervalCount":
                        Dr["IntervalCount"] = Data[S];
                        break;
                    case "PeriodCount":
                        Dr["PeriodCount"] = Data[S];
                        break;
                    case "DurationDays":
                        Dr["DurationDays"] = Data[S];
                        break;
                    case "PostCount":
                        Dr["PostCount"] = Data[S];
                        break;
                    case "intSource":
                        Dr["intSource"] = Data[S];
                        break;
                }
            }

            // The row joins the table only after every value is copied, so a failed assignment
            // leaves no partial row behind.
            tbl.Rows.Add(Dr);
        }        
    }
}

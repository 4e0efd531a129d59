/*
 * Turns the stored change history of manifest articles into display form. ChangeColumnName maps
 * the field names that GetManifestDetail writes to Persian labels, and Set_Row_Detail rebuilds a
 * GridEX column set. Get_Row_Shortage_Detail loads the detail rows for one RowID under the
 * Manifest TableID in VersionNo order. It sends each Detail text to AddTRow, which copies the
 * recognised keys into a new row and passes three of the fields through
 * Functions.RemoveZeroAfterPoint first.
 */
using System;
using System.Collections.Generic;
using Janus.Windows.GridEX;
using System.Data;

namespace Commons
{
    partial class DataTracerCF
    {
        /// <summary>
        /// The match is exact and case-sensitive because string switches compare ordinally. For
        /// example, "intID" maps to its label, but "intId" falls to the default and comes back
        /// unchanged. The seventeen cases are exactly the keys GetManifestDetail writes. Any other
        /// name, including null, is returned as given.
        /// </summary>
        public string ChangeColumnName(string ColumnName)
        {
            switch (ColumnName)
            {
                case "intID": return "شماره رکورد";
                case "intTypeID": return "شماره نوع سرنام";
                case "strComment": return "توضیحات";
                case "intDiscriptionId": return "شماره توصیف سرنام";
                case "strRefNo": return "شماره سرنام";
                case "intQualityId": return "شماره کیفیت سرنام";
                case "intPackCode": return "شماره کارتن";
                case "intItemCode": return "شماره قلم";
                case "intQty": return "شماره کمیت";
                case "intCurrencyId": return "شماره ارز";
                case "intCountryID": return "شماره کشور سرنام";
                case "dblPrice": return "قیمت";
                case "dblValue": return "ارزش";
                case "intTransportType": return "نحوه حمل";
                case "intSource": return "شماره مبدأ سرنام";
                case "intHealthState": return "وضعیت بهداشت";
                case "intPayType": return "شیوه پرداخت";
                default:
                    return ColumnName;
            }
        }

        /// <summary>
        /// Existing columns are cleared first, so each call leaves a single copy of the column set.
        /// </summary>
        public void Set_Row_Detail(GridEX g)
        {
            if (g.RootTable.Columns.Count > 0)
                g.RootTable.Columns.Clear();

            g.RootTable.Columns.Add(CommonsCF.CreateColumn("Action", "عملیات", 30, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("Version", "نسخه بازنگری", 35, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("Time", "زمان", 40, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("Date", "تاریخ", 50, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("UserId", "شماره کاربر", 120, "", true, false, ConditionOperator.NotEqual));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intID", "شماره رکورد", 40, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intArtTypeID", "نوع کالا", 40, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intTypeId", "توصیف", 50, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intQualityTypeId", "کیفیت", 40, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intColorTypeId", "رنگ", 40, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intStandardsTypeID", "استاندارد", 70, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intSizeTypeId", "سایز", 40, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intCompanyId", "شماره شرکت", 100, "", true, false, ConditionOperator.NotEqual));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intCompanyId2", "شماره شرکت 2", 100, "", true, false, ConditionOperator.NotEqual));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("strArticleNo", "شماره کالا", 120, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("strCompanyArticleNo", "شماره کالا در شرکت", 120, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("strModel2", "مدل دوم", 120, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intMasterUnitId", "واحد اصلی", 60, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intSlaveUnitId", "واحد فرعی", 65, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("strUnitOfMeasurement", "واحد", 65, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intUnitType", "واحد در صورتحساب", 85, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("strComment", "توضیحات", 120, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intArticleState", "وضعیت کالا", 70, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("intMainArticleID", "کالای اصلی", 60, ""));
            g.RootTable.Columns.Add(CommonsCF.CreateColumn("strDensity", "وزن مخصوص", 60, ""));
        }

        /// <summary>
        /// Returns one row per stored version of the record whose RowID is PTEID, oldest VersionNo
        /// first. When nothing matches, it returns the empty table with its seventeen columns.
        /// </summary>
        public DataTable Get_Row_Shortage_Detail(long PTEID)
        {
            DataTracer dt = new DataTracer();
            DBAccess db = DBAccess.GetDB(dt.GetConnectionString());

            // The TableID filter keeps out entries stored for other tracked tables under the same
            // RowID number.
            db.SelectSql = "SELECT * FROM " + DataTracer.TableNameDataDetail + " WHERE RowID = " + PTEID + " AND TableID = " + (int)DataTracer.DataTracerTables.Manifest + " ORDER BY VersionNo";
            DataTable tblChanges = db.LoadRecords();
            DataTable tbl = new DataTable("Changes");

            // The columns are the keys GetArticleDetail writes, except intId. The six columns from
            // intCompanyId to intMainArticleID are typed long, so their text must parse as a whole
            // number when assigned; the others hold the text as given.
            tbl.Columns.Add("intArtTypeID");
            tbl.Columns.Add("intTypeId");
            tbl.Columns.Add("intQualityTypeId");
            tbl.Columns.Add("intColorTypeId");
            tbl.Columns.Add("intCompanyId", typeof(long));
            tbl.Columns.Add("intStandardsTypeID", typeof(long));
            tbl.Columns.Add("intSizeTypeId", typeof(long));
            tbl.Columns.Add("intMasterUnitId", typeof(long));
            tbl.Columns.Add("intArticleState", typeof(long));
            tbl.Columns.Add("intMainArticleID", typeof(long));
            tbl.Columns.Add("strArticleNo");
            tbl.Columns.Add("strDensity");
            tbl.Columns.Add("intCompanyId2");
            tbl.Columns.Add("intSlaveUnitId");
            tbl.Columns.Add("strCompanyArticleNo");
            tbl.Columns.Add("strModel2");
            tbl.Columns.Add("strComment");


            foreach (DataRow R in tblChanges.Rows)
                AddTRow(tbl, R["Detail"].ToString());

            return tbl;
        }

        /// <summary>
        /// DataID carries one version's Detail text. A new DataTracer on each call turns it into a
        /// dictionary from field name to value text.
        /// </summary>
        public void AddTRow(DataTable tbl, string DataID)
        {
            DataTracer dt = new DataTracer();
            Dictionary<string, string> Data = dt.GetTextContent(DataID);
            DataRow Dr = tbl.NewRow();

            // Values
            foreach (string S in Data.Keys)
            {
                // Keys without a case, such as intId, are ignored, and a column whose key is
                // missing stays DBNull. Adding a case requires the same column in
                // Get_Row_Shortage_Detail, since assigning to a column the table lacks throws.
                switch (S)
                {
                    case "intArtTypeID":
                        Dr["intArtTypeID"] = Data[S];
                        break;
                    case "intTypeId":
                        Dr["intTypeId"] = Data[S];
                        break;
                    case "intQualityTypeId":
                        Dr["intQualityTypeId"] = Data[S];
                        break;
                    case "intColorTypeId":
                        Dr["intColorTypeId"] = Data[S];
                        break;
                    case "strArticleNo":
                        Dr["strArticleNo"] = Data[S];
                        break;
                    case "strDensity":
                        // strDensity, intCompanyId2 and intSlaveUnitId go through
                        // Functions.RemoveZeroAfterPoint before they are stored. Their columns are
                        // untyped, so whatever text that call returns is kept as is; all other
                        // keys are stored as parsed.
                        Dr["strDensity"] = Functions.RemoveZeroAfterPoint(Data[S]);
                        break;
                    case "intCompanyId2":
                        Dr["intCompanyId2"] = Functions.RemoveZeroAfterPoint(Data[S]);
                        break;
                    case "intCompanyId":
                        // This column is typed long, so the value text must parse as a whole
                        // number. intCompanyId2 above differs: its column is untyped and its value
                        // passes through RemoveZeroAfterPoint.
                        Dr["intCompanyId"] = Data[S];
                        break;
                    case "intStandardsTypeID":
                        Dr["intStandardsTypeID"] = Data[S];
                        break;
                    case "intSizeTypeId":
                        Dr["intSizeTypeId"] = Data[S];
                        break;
                    case "intMasterUnitId":
                        Dr["intMasterUnitId"] = Data[S];
                        break;
                    case "intSlaveUnitId":
                        Dr["intSlaveUnitId"] = Functions.RemoveZeroAfterPoint(Data[S]);
                        break;
                    case "strCompanyArticleNo":
                        Dr["strCompanyArticleNo"] = Data[S];
                        break;
                    case "strModel2":
                        Dr["strModel2"] = Data[S];
                        break;
                    case "intArticleState":
                        Dr["intArticleState"] = Data[S];
                        break;
                    case "strComment":
                        Dr["strComment"] = Data[S];
                        break;
                    case "intMainArticleID":
                        Dr["intMainArticleID"] = Data[S];
                        break;
                }
            }

            // Adding the row last means a failed assignment leaves no partial row in the table.
            tbl.Rows.Add(Dr);
        }        
    }
}

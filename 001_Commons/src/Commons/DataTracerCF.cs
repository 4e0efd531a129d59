/*
 * Records one manifest article and its linked rows as a single change entry. SaveManifestArticle
 * reads the tblArticles row, then the related rows of tblDoc4, tblHealthDetail and tblItemDoreh,
 * and turns each row into detail text through one of the Get...Detail builders. Every builder
 * writes the same layout: each field name and its value are joined by Functions.SUB_SEPERATOR, and
 * the pairs are joined by Functions.MAIN_SEPERATOR. The keys written by the article, tblDoc4,
 * tblHealthDetail and tblItemDoreh builders are the ones the Add...Row methods in the other
 * DataTracerCF parts look for. The finished entry goes to DataTracer.Save over the same DBAccess.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Commons
{
    partial class DataTracerCF
    {        
        /// <summary>
        /// Returns false before any query when the tracer's database type is Null; otherwise it
        /// returns what dt.Save reports. Op is stored as the entry's Operation and does not change
        /// which rows are read.
        /// </summary>
        public bool SaveManifestArticle(long ArticleID, DataTracer.DataTracerOperations Op)
        {
            DataTracer dt = new DataTracer();
            // The connection string comes from this DataTracer instance. This single DBAccess
            // serves all four loads and the final save.
            DBAccess dbModified = DBAccess.GetDB(dt.GetConnectionString());

            if (dt.DatabaseType == DataTracer.DataTracerDatabaseTypes.Null) return false;

            dbModified.KeepConnection = false;

            // ArticleID is used in four queries: as intID here, then as intManifestId or
            // ManifestID in the linked tables. The linked rows are therefore those that point at
            // this article.
            string QueryM = "SELECT * FROM tblArticles WHERE intID = " + ArticleID;
            dbModified.ResetDB();
            dbModified.SelectSql = QueryM;
            DataTable tblModified = dbModified.LoadRecords();

            // The header is built from Rows[0] without a check, so an ArticleID with no
            // tblArticles row throws here. strRefNo must be integer text within Int32 range for
            // Convert.ToInt32, and intID must fit Int64. Example: a row with intID 5 and strRefNo
            // "120" gives ItemId 5 and ItemNo 120. The user fields, IssueTime and IssueDate are
            // taken at call time.
            DataTracer.DataTracerClass c = new DataTracer.DataTracerClass() { UserId = CommonsCF.CurrentUser.ID, Firstname = CommonsCF.CurrentUser.Firstname, Lastname = CommonsCF.CurrentUser.Lastname, IssueTime = DateTimeManager.GetNowTime(), IssueDate = DateTimeManager.GetNowDateLong(), Operation = Op, TableId = DataTracer.DataTracerTables.Manifest, ItemId = Convert.ToInt64(tblModified.Rows[0]["intID"].ToString()), ItemNo = Convert.ToInt32(tblModified.Rows[0]["strRefNo"].ToString()), Comment = tblModified.Rows[0]["strComment"].ToString(), Detail = GetManifestDetail(tblModified.Rows[0]) };


            // Each tblArticles row read above becomes a TableInfo entry through GetArticleDetail.
            // This table must therefore have every column that builder and GetManifestDetail read,
            // or the DataRow indexer throws.
            foreach (DataRow R in tblModified.Rows)
                c.Rows.Add(new DataTracer.DataTracerRowClass() { RowType = DataTracer.DataTracerTableRowTypes.TableInfo, Detail = GetArticleDetail(R) });


            // tblModified is reused for each linked table. Rows already added to c are unaffected,
            // because their detail text was built before the reload.
            QueryM = "SELECT * FROM tblDoc4 WHERE intManifestId = " + ArticleID;
            dbModified.ResetDB();

            dbModified.SelectSql = QueryM;
            tblModified = dbModified.LoadRecords();

            // Entries are added in a fixed order: TableInfo, then Exrcode, Ghodse and Doreh rows.
            // An empty linked table adds nothing, and the save still goes ahead.
            foreach (DataRow R in tblModified.Rows)
                c.Rows.Add(new DataTracer.DataTracerRowClass() { RowType = DataTracer.DataTracerTableRowTypes.Exrcode, Detail = GetManifestExrDetail(R) });


            // Health detail rows are tagged Ghodse and serialised by GetItemGhodseDetail, whose
            // keys match the reader in the Ghodse part.
            QueryM = "SELECT * FROM tblHealthDetail WHERE ManifestID = " + ArticleID;
            dbModified.ResetDB();

            dbModified.SelectSql = QueryM;
            tblModified = dbModified.LoadRecords();

            foreach (DataRow R in tblModified.Rows)
                c.Rows.Add(new DataTracer.DataTracerRowClass() { RowType = DataTracer.DataTracerTableRowTypes.Ghodse, Detail = GetItemGhodseDetail(R) });


            QueryM = "SELECT * FROM tblItemDoreh WHERE ManifestID = " + ArticleID;
            dbModified.ResetDB();

            dbModified.SelectSql = QueryM;
            tblModified = dbModified.LoadRecords();

            // Rows of tblItemDoreh are tagged Doreh and serialised by GetDetailItemDoreh.
            foreach (DataRow R in tblModified.Rows)
                c.Rows.Add(new DataTracer.DataTracerRowClass() { RowType = DataTracer.DataTracerTableRowTypes.Doreh, Detail = GetDetailItemDoreh(R) });

            // Save receives the open DBAccess and the full entry. DisConnect runs after Save
            // returns, and Save's result is returned unchanged.
            bool b = dt.Save(dbModified, c);
            dbModified.DisConnect();
            return b;
        }

        /// <summary>
        /// Builds the header detail text for a tblArticles row. Each pair is the name,
        /// SUB_SEPERATOR and the value, with MAIN_SEPERATOR between pairs and none at either end.
        /// Example: with intID 5 and intTypeID 3, the text starts intID, SUB, 5, MAIN, intTypeID,
        /// SUB, 3. The seventeen names are the ones ChangeColumnName translates, and each value is
        /// the field's ToString text.
        /// </summary>
        public string GetManifestDetail(DataRow R)
        {
            string S = "intID" + Functions.SUB_SEPERATOR + R["intID"].ToString();
            S += Functions.MAIN_SEPERATOR + "intTypeID" + Functions.SUB_SEPERATOR + R["intTypeID"].ToString();
            S += Functions.MAIN_SEPERATOR + "strComment" + Functions.SUB_SEPERATOR + R["strComment"].ToString();
            S += Functions.MAIN_SEPERATOR + "intDiscriptionId" + Functions.SUB_SEPERATOR + R["intDiscriptionId"].ToString();
            S += Functions.MAIN_SEPERATOR + "strRefNo" + Functions.SUB_SEPERATOR + R["strRefNo"].ToString();
            S += Functions.MAIN_SEPERATOR + "intQualityId" + Functions.SUB_SEPERATOR + R["intQualityId"].ToString();
            S += Functions.MAIN_SEPERATOR + "intPackCode" + Functions.SUB_SEPERATOR + R["intPackCode"].ToString();
            S += Functions.MAIN_SEPERATOR + "intItemCode" + Functions.SUB_SEPERATOR + R["intItemCode"].ToString();
            S += Functions.MAIN_SEPERATOR + "intQty" + Functions.SUB_SEPERATOR + R["intQty"].ToString();
            S += Functions.MAIN_SEPERATOR + "intCurrencyId" + Functions.SUB_SEPERATOR + R["intCurrencyId"].ToString();
            S += Functions.MAIN_SEPERATOR + "intCountryID" + Functions.SUB_SEPERATOR + R["intCountryID"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblPrice" + Functions.SUB_SEPERATOR + R["dblPrice"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblValue" + Functions.SUB_SEPERATOR + R["dblValue"].ToString();
            S += Functions.MAIN_SEPERATOR + "intTransportType" + Functions.SUB_SEPERATOR + R["intTransportType"].ToString();
            S += Functions.MAIN_SEPERATOR + "intSource" + Functions.SUB_SEPERATOR + R["intSource"].ToString();
            S += Functions.MAIN_SEPERATOR + "intHealthState" + Functions.SUB_SEPERATOR + R["intHealthState"].ToString();
            S += Functions.MAIN_SEPERATOR + "intPayType" + Functions.SUB_SEPERATOR + R["intPayType"].ToString();

            return S;
        }

        /// <summary>
        /// Serialises an article row in the same name and value layout. Every key except intId is
        /// one that AddTRow copies back into the history table. Each listed column must exist in R,
        /// or the indexer throws.
        /// </summary>
        public string GetArticleDetail(DataRow R)
        {
            // The first key here is intId with a lower-case d, which neither AddTRow nor
            // ChangeColumnName recognises.
            string S = "intId" + Functions.SUB_SEPERATOR + R["intId"].ToString();
            S += Functions.MAIN_SEPERATOR + "intArtTypeID" + Functions.SUB_SEPERATOR + R["intArtTypeID"].ToString();
            S += Functions.MAIN_SEPERATOR + "intTypeId" + Functions.SUB_SEPERATOR + R["intTypeId"].ToString();
            S += Functions.MAIN_SEPERATOR + "intQualityTypeId" + Functions.SUB_SEPERATOR + R["intQualityTypeId"].ToString();
            S += Functions.MAIN_SEPERATOR + "intColorTypeId" + Functions.SUB_SEPERATOR + R["intColorTypeId"].ToString();
            S += Functions.MAIN_SEPERATOR + "strArticleNo" + Functions.SUB_SEPERATOR + R["strArticleNo"].ToString();
            S += Functions.MAIN_SEPERATOR + "strDensity" + Functions.SUB_SEPERATOR + R["strDensity"].ToString();
            S += Functions.MAIN_SEPERATOR + "intCompanyId2" + Functions.SUB_SEPERATOR + R["intCompanyId2"].ToString();
            S += Functions.MAIN_SEPERATOR + "intCompanyId" + Functions.SUB_SEPERATOR + R["intCompanyId"].ToString();
            S += Functions.MAIN_SEPERATOR + "intStandardsTypeID" + Functions.SUB_SEPERATOR + R["intStandardsTypeID"].ToString();
            S += Functions.MAIN_SEPERATOR + "intSizeTypeId" + Functions.SUB_SEPERATOR + R["intSizeTypeId"].ToString();
            S += Functions.MAIN_SEPERATOR + "intMasterUnitId" + Functions.SUB_SEPERATOR + R["intMasterUnitId"].ToString();
            S += Functions.MAIN_SEPERATOR + "intSlaveUnitId" + Functions.SUB_SEPERATOR + R["intSlaveUnitId"].ToString();
            S += Functions.MAIN_SEPERATOR + "strCompanyArticleNo" + Functions.SUB_SEPERATOR + R["strCompanyArticleNo"].ToString();
            S += Functions.MAIN_SEPERATOR + "strModel2" + Functions.SUB_SEPERATOR + R["strModel2"].ToString();
            S += Functions.MAIN_SEPERATOR + "intArticleState" + Functions.SUB_SEPERATOR + R["intArticleState"].ToString();
            S += Functions.MAIN_SEPERATOR + "strComment" + Functions.SUB_SEPERATOR + R["strComment"].ToString();
            S += Functions.MAIN_SEPERATOR + "intMainArticleID" + Functions.SUB_SEPERATOR + R["intMainArticleID"].ToString();

            return S;
        }

        /// <summary>
        /// Serialises a tblDoc4 row. AddEXGTRow reads back every key written here except intId.
        /// Each listed column must exist in R, or the indexer throws.
        /// </summary>
        public string GetManifestExrDetail(DataRow R)
        {
            string S = "intId" + Functions.SUB_SEPERATOR + R["intId"].ToString();
            S += Functions.MAIN_SEPERATOR + "intMainGoodsID" + Functions.SUB_SEPERATOR + R["intMainGoodsID"].ToString();
            S += Functions.MAIN_SEPERATOR + "intNoInGoods" + Functions.SUB_SEPERATOR + R["intNoInGoods"].ToString();
            S += Functions.MAIN_SEPERATOR + "intConfirmUnitPrice" + Functions.SUB_SEPERATOR + R["intConfirmUnitPrice"].ToString();
            S += Functions.MAIN_SEPERATOR + "intConfirmValue" + Functions.SUB_SEPERATOR + R["intConfirmValue"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblPack" + Functions.SUB_SEPERATOR + R["dblPack"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblMPack" + Functions.SUB_SEPERATOR + R["dblMPack"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblMBis" + Functions.SUB_SEPERATOR + R["dblMBis"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblBis" + Functions.SUB_SEPERATOR + R["dblBis"].ToString();
            S += Functions.MAIN_SEPERATOR + "strTechDescription" + Functions.SUB_SEPERATOR + R["strTechDescription"].ToString();
            S += Functions.MAIN_SEPERATOR + "intManifestID" + Functions.SUB_SEPERATOR + R["intManifestID"].ToString();
            S += Functions.MAIN_SEPERATOR + "intVersionId" + Functions.SUB_SEPERATOR + R["intVersionId"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblNetWeight" + Functions.SUB_SEPERATOR + R["dblNetWeight"].ToString();
            S += Functions.MAIN_SEPERATOR + "intWeightType" + Functions.SUB_SEPERATOR + R["intWeightType"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblGrossWeight" + Functions.SUB_SEPERATOR + R["dblGrossWeight"].ToString();
            S += Functions.MAIN_SEPERATOR + "intShowPackCodeInPrint" + Functions.SUB_SEPERATOR + R["intShowPackCodeInPrint"].ToString();
            S += Functions.MAIN_SEPERATOR + "intItemNo" + Functions.SUB_SEPERATOR + R["intItemNo"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblConfirmAmount" + Functions.SUB_SEPERATOR + R["dblConfirmAmount"].ToString();
            S += Functions.MAIN_SEPERATOR + "intDefaultQty" + Functions.SUB_SEPERATOR + R["intDefaultQty"].ToString();
            S += Functions.MAIN_SEPERATOR + "intRefManifestID" + Functions.SUB_SEPERATOR + R["intRefManifestID"].ToString();
            S += Functions.MAIN_SEPERATOR + "strDescription" + Functions.SUB_SEPERATOR + R["strDescription"].ToString();

            return S;
        }

        /// <summary>
        /// Serialises a tblHealthDetail row. AddGHSETRow reads back all twenty-nine keys written
        /// here.
        /// </summary>
        public string GetItemGhodseDetail(DataRow R)
        {
            string S = "intId" + Functions.SUB_SEPERATOR + R["intId"].ToString();
            S += Functions.MAIN_SEPERATOR + "intQty2" + Functions.SUB_SEPERATOR + R["intQty2"].ToString();
            S += Functions.MAIN_SEPERATOR + "intQty3" + Functions.SUB_SEPERATOR + R["intQty3"].ToString();
            S += Functions.MAIN_SEPERATOR + "intQty4" + Functions.SUB_SEPERATOR + R["intQty4"].ToString();
            S += Functions.MAIN_SEPERATOR + "intMasterPack" + Functions.SUB_SEPERATOR + R["intMasterPack"].ToString();
            S += Functions.MAIN_SEPERATOR + "intHealthNo" + Functions.SUB_SEPERATOR + R["intHealthNo"].ToString();
            S += Functions.MAIN_SEPERATOR + "strBatch" + Functions.SUB_SEPERATOR + R["strBatch"].ToString();
            S += Functions.MAIN_SEPERATOR + "intItemNoInManifest" + Functions.SUB_SEPERATOR + R["intItemNoInManifest"].ToString();
            S += Functions.MAIN_SEPERATOR + "strDescription" + Functions.SUB_SEPERATOR + R["strDescription"].ToString();
            S += Functions.MAIN_SEPERATOR + "ManifestID" + Functions.SUB_SEPERATOR + R["ManifestID"].ToString();
            S += Functions.MAIN_SEPERATOR + "intSuit" + Functions.SUB_SEPERATOR + R["intSuit"].ToString();
            S += Functions.MAIN_SEPERATOR + "intSpareQtyCount" + Functions.SUB_SEPERATOR + R["intSpareQtyCount"].ToString();
            S += Functions.MAIN_SEPERATOR + "intLocalPackTypeId" + Functions.SUB_SEPERATOR + R["intLocalPackTypeId"].ToString();
            S += Functions.MAIN_SEPERATOR + "IntervalCount" + Functions.SUB_SEPERATOR + R["IntervalCount"].ToString();
            S += Functions.MAIN_SEPERATOR + "intineManifest" + Functions.SUB_SEPERATOR + R["intineManifest"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblInManifestValue" + Functions.SUB_SEPERATOR + R["dblInManifestValue"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblQtyPrice" + Functions.SUB_SEPERATOR + R["dblQtyPrice"].ToString();
            S += Functions.MAIN_SEPERATOR + "DurationDays" + Functions.SUB_SEPERATOR + R["DurationDays"].ToString();
            S += Functions.MAIN_SEPERATOR + "PostCount" + Functions.SUB_SEPERATOR + R["PostCount"].ToString();
            S += Functions.MAIN_SEPERATOR + "intQo" + Functions.SUB_SEPERATOR + R["intQo"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblPack" + Functions.SUB_SEPERATOR + R["dblPack"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblMPack" + Functions.SUB_SEPERATOR + R["dblMPack"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblMBis" + Functions.SUB_SEPERATOR + R["dblMBis"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblBis" + Functions.SUB_SEPERATOR + R["dblBis"].ToString();
            S += Functions.MAIN_SEPERATOR + "intLocalDiscriptionTypeId" + Functions.SUB_SEPERATOR + R["intLocalDiscriptionTypeId"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblNetWeight" + Functions.SUB_SEPERATOR + R["dblNetWeight"].ToString();
            S += Functions.MAIN_SEPERATOR + "intWeightType" + Functions.SUB_SEPERATOR + R["intWeightType"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblGrossWeight" + Functions.SUB_SEPERATOR + R["dblGrossWeight"].ToString();
            S += Functions.MAIN_SEPERATOR + "intShowPackCodeInPrint" + Functions.SUB_SEPERATOR + R["intShowPackCodeInPrint"].ToString();

            return S;
        }

        /// <summary>
        /// Serialises a tblItemDoreh row, and AddDRHTRow reads back all twenty-one keys. ManifestID
        /// and intLocalPackTypeId later go into long columns, so their text must be whole numbers.
        /// </summary>
        public string GetDetailItemDoreh(DataRow R)
        {
            // The first pair has no leading MAIN_SEPERATOR and each later pair adds one in front.
            // That gives n-1 separators for n pairs: twenty for the twenty-one fields here.
            string S = "ManifestID" + Functions.SUB_SEPERATOR + R["ManifestID"].ToString();
            S += Functions.MAIN_SEPERATOR + "intQo" + Functions.SUB_SEPERATOR + R["intQo"].ToString();
            S += Functions.MAIN_SEPERATOR + "intLocalDiscriptionTypeId" + Functions.SUB_SEPERATOR + R["intLocalDiscriptionTypeId"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblPack" + Functions.SUB_SEPERATOR + R["dblPack"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblMPack" + Functions.SUB_SEPERATOR + R["dblMPack"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblMBis" + Functions.SUB_SEPERATOR + R["dblMBis"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblBis" + Functions.SUB_SEPERATOR + R["dblBis"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblNetWeight" + Functions.SUB_SEPERATOR + R["dblNetWeight"].ToString();
            S += Functions.MAIN_SEPERATOR + "intWeightType" + Functions.SUB_SEPERATOR + R["intWeightType"].ToString();
            S += Functions.MAIN_SEPERATOR + "dblGrossWeight" + Functions.SUB_SEPERATOR + R["dblGrossWeight"].ToString();
            S += Functions.MAIN_SEPERATOR + "intShowPackCodeInPrint" + Functions.SUB_SEPERATOR + R["intShowPackCodeInPrint"].ToString();
            S += Functions.MAIN_SEPERATOR + "intDefaultQty" + Functions.SUB_SEPERATOR + R["intDefaultQty"].ToString();
            S += Functions.MAIN_SEPERATOR + "intRefManifestID" + Functions.SUB_SEPERATOR + R["intRefManifestID"].ToString();
            S += Functions.MAIN_SEPERATOR + "strDescription" + Functions.SUB_SEPERATOR + R["strDescription"].ToString();
            S += Functions.MAIN_SEPERATOR + "PeriodName" + Functions.SUB_SEPERATOR + R["PeriodName"].ToString();
            S += Functions.MAIN_SEPERATOR + "intLocalPackTypeId" + Functions.SUB_SEPERATOR + R["intLocalPackTypeId"].ToString();
            S += Functions.MAIN_SEPERATOR + "IntervalCount" + Functions.SUB_SEPERATOR + R["IntervalCount"].ToString();
            S += Functions.MAIN_SEPERATOR + "PeriodCount" + Functions.SUB_SEPERATOR + R["PeriodCount"].ToString();
            S += Functions.MAIN_SEPERATOR + "DurationDays" + Functions.SUB_SEPERATOR + R["DurationDays"].ToString();
            S += Functions.MAIN_SEPERATOR + "PostCount" + Functions.SUB_SEPERATOR + R["PostCount"].ToString();
            S += Functions.MAIN_SEPERATOR + "intSource" + Functions.SUB_SEPERATOR + R["intSource"].ToString();

            return S;
        }
    }
}

/*
 * Generates SQL batches that tidy the BarPacks table after a sale document, a customer-return
 * document or a list of pack operations is processed. Each public method of BarPackManager walks a
 * set of pack keys, either rows read from a document's stuff table through the given DBAccess or
 * BarPackClass instances. For each key it appends five statements: two DELETEs, two UPDATEs that
 * set the link columns CnsIdDelete and DelConsId_ForLog to '0', and a final UPDATE that sets
 * IsTemp to '0' and CanBeUsed to '1'. The methods return the batch as one string and execute none
 * of it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Commons
{
    /// <summary>
    /// Holds the key of one pack as public fields, which the constructor copies in argument order.
    /// GetUpdateSqlAfterBarOperations writes BarnamehId, OwnerTafsilId, StuffTypeId and RepeatNo
    /// into the barnameh_id, OwnerTafsil_id, StuffType_id and RepeatNo columns of its conditions.
    /// </summary>
    public class BarPackClass
    {
        public long BarnamehId;
        public long OwnerTafsilId;
        public long StuffTypeId;
        public long RepeatNo;
        public long RepeatNo2;
        public BarPackClass(long BarnamehId, long OwnerTafsilId, long StuffTypeId, long RepeatNo, long RepeatNo2)
        {
            this.BarnamehId = BarnamehId;
            this.OwnerTafsilId = OwnerTafsilId;
            this.StuffTypeId = StuffTypeId;
            this.RepeatNo = RepeatNo;
            this.RepeatNo2 = RepeatNo2;
        }
    }
    public class BarPackManager
    {
        public BarPackManager()
        {
       
        }
        /// <summary>
        /// Finds the BarSale header whose BarSale_id equals DocId, then loads the BarSaleStuff rows
        /// whose DocId equals that header's Doc_id. The batch grows by five statements per stuff
        /// row, in table order, and a document with no stuff rows yields an empty string.
        /// </summary>
        public string GetUpdateSqlAfterDeleteBarSale(DBAccess db, long DocId)
        {
            DataR rd = db.GetFirstRow2("Select * From BarSale AS A Where  BarSale_id = '" + DocId.ToString() + "'");
            // db is reused for the second query, so it is reset after the header read and before
            // SelectSql is set.
            db.ResetDB();
            db.SelectSql = "Select * From BarSaleStuff AS B Where  DocId = '" + rd.String("Doc_id") + "'";
            DataTable tbl = db.LoadRecords();
            string ret = "";
            foreach (DataRow Dr in tbl.Rows)
            {
                // The three conditions share the same four-column key, with PackCount filling the
                // RepeatNo column. For a row with Barnameh_id 12, OwnerTafsil_id 5,
                // DocStuffType_id 3 and PackCount 2, each starts as " barnameh_id = '12' and
                // OwnerTafsil_id = '5' and StuffType_id = '3' and RepeatNo = '2'". Only
                // vCondition1 gets one more clause below.
                string vCondition = " barnameh_id = '" + Dr["Barnameh_id"].ToString() + "'";
                vCondition += " and OwnerTafsil_id = '" + Dr["OwnerTafsil_id"].ToString() + "'";
                vCondition += " and StuffType_id = '" + Dr["DocStuffType_id"].ToString() + "'";
                vCondition += " and RepeatNo = '" + Dr["PackCount"].ToString() + "'";
                string vCondition1 = " barnameh_id = '" + Dr["Barnameh_id"].ToString() + "'";
                vCondition1 += " and OwnerTafsil_id = '" + Dr["OwnerTafsil_id"].ToString() + "'";
                vCondition1 += " and StuffType_id = '" + Dr["DocStuffType_id"].ToString() + "'";
                vCondition1 += " and RepeatNo = '" + Dr["PackCount"].ToString() + "'";
                // Ties vCondition1 to rows whose CnsIdDelete holds this document's Doc_id, so the
                // first DELETE and the CnsIdDelete reset touch only packs linked to this sale.
                // With Doc_id 40 the clause is " and CnsIdDelete = '40'".
                vCondition1 += " and CnsIdDelete = '" + rd.String("Doc_id") + "'";
                string vCondition2 = " barnameh_id = '" + Dr["Barnameh_id"].ToString() + "'";
                vCondition2 += " and OwnerTafsil_id = '" + Dr["OwnerTafsil_id"].ToString() + "'";
                vCondition2 += " and StuffType_id = '" + Dr["DocStuffType_id"].ToString() + "'";
                vCondition2 += " and RepeatNo = '" + Dr["PackCount"].ToString() + "'";
                //==================================پاک کردن ---> خط تولید
                string vSql = " DELETE FROM BarPacks Where ";
                vSql += vCondition1;
                vSql += " and IsAfter1394 = '1' and IsTemp = '1' and RepeatNo2 =0 and CanEdit = '0';";
                ret += vSql;
                //==================================پاک کوردن ---- > انبار
                vSql = " DELETE FROM BarPacks Where ";
                // The second DELETE uses the bare key and removes rows with IsTemp '0' and a
                // nonzero RepeatNo2, whatever their link columns hold.
                vSql += vCondition2;
                vSql += " and IsAfter1394 = '1' and IsTemp = '0' and RepeatNo2 !=0 and CanEdit = '0';";
                ret += vSql;
                // The link resets come after both DELETEs because the first DELETE filters on
                // CnsIdDelete. Setting it to '0' earlier would leave that DELETE matching nothing.
                vSql = " UPDATE BarPacks SET ";
                vSql += " CnsIdDelete = '0' ";
                vSql += " Where ";
                vSql += vCondition1 + ";";
                ret += vSql;
                vSql = " UPDATE BarPacks SET ";
                vSql += " DelConsId_ForLog = '0' ";
                vSql += " Where ";
                vSql += vCondition2 + ";";
                ret += vSql;
                //==================================به روز رسانی ----> پک های قدیمی
                vSql = " UPDATE BarPacks SET ";
                vSql += " IsTemp = '0',";
                vSql += " CanBeUsed = '1'";
                vSql += " Where ";
                vSql += vCondition + ";";
                ret += vSql;
            }
            return ret;
        }
        /// <summary>
        /// Builds the same five-statement batch as GetUpdateSqlAfterDeleteBarSale, from
        /// BarReturnFromCust and BarReturnFromCustStuff, but the document link moves to vCondition2
        /// and DelConsId_ForLog. The first DELETE and the CnsIdDelete reset use the bare key. The
        /// second DELETE and the DelConsId_ForLog reset touch only rows whose DelConsId_ForLog
        /// holds this document's Doc_id.
        /// </summary>
        public string GetUpdateSqlAfterDeleteBarReturnBack(DBAccess db,long DocId)
        {
            DataR rd = db.GetFirstRow2("Select * From BarReturnFromCust AS A Where  BarReturnFromCust_id = '" + DocId.ToString() + "'");
            db.ResetDB();
            db.SelectSql = "Select * From BarReturnFromCustStuff AS B Where  DocId = '" + rd.String("Doc_id") + "'";
            DataTable tbl = db.LoadRecords();
            string ret = "";
            foreach (DataRow Dr in tbl.Rows)
            {
                string vCondition = " barnameh_id = '" + Dr["Barnameh_id"].ToString() + "'";
                vCondition += " and OwnerTafsil_id = '" + Dr["OwnerTafsil_id"].ToString() + "'";
                vCondition += " and StuffType_id = '" + Dr["DocStuffType_id"].ToString() + "'";
                vCondition += " and RepeatNo = '" + Dr["PackCount"].ToString() + "'";
                string vCondition1 = " barnameh_id = '" + Dr["Barnameh_id"].ToString() + "'";
                vCondition1 += " and OwnerTafsil_id = '" + Dr["OwnerTafsil_id"].ToString() + "'";
                vCondition1 += " and StuffType_id = '" + Dr["DocStuffType_id"].ToString() + "'";
                vCondition1 += " and RepeatNo = '" + Dr["PackCount"].ToString() + "'";
                string vCondition2 = " barnameh_id = '" + Dr["Barnameh_id"].ToString() + "'";
                vCondition2 += " and OwnerTafsil_id = '" + Dr["OwnerTafsil_id"].ToString() + "'";
                vCondition2 += " and StuffType_id = '" + Dr["DocStuffType_id"].ToString() + "'";
                vCondition2 += " and RepeatNo = '" + Dr["PackCount"].ToString() + "'";
                vCondition2 += " and DelConsId_ForLog = '" + rd.String("Doc_id") + "'";
                //==================================پاک کردن ---> خط تولید
                string vSql = " DELETE FROM BarPacks Where ";
                vSql += vCondition1;
                vSql += " and IsAfter1394 = '1' and IsTemp = '1' and RepeatNo2 =0 and CanEdit = '0';";
                ret += vSql;
                //--------------------------------------پاک کوردن ---- > انبار
                vSql = " DELETE FROM BarPacks Where ";
                vSql += vCondition2;
                vSql += " and IsAfter1394 = '1' and IsTemp = '0' and RepeatNo2 !=0 and CanEdit = '0';";
                ret += vSql;
                vSql = " UPDATE BarPacks SET ";
                vSql += " CnsIdDelete = '0' ";
                vSql += " Where ";
                vSql += vCondition1 + ";";
                ret += vSql;
                // Setting DelConsId_ForLog to '0' comes after the second DELETE, which filters on
                // that column through vCondition2. In the reverse order that DELETE would find no
                // linked rows.
                vSql = " UPDATE BarPacks SET ";
                vSql += " DelConsId_ForLog = '0' ";
                vSql += " Where ";
                vSql += vCondition2 + ";";
                ret += vSql;
                vSql = " UPDATE BarPacks SET ";
                vSql += " IsTemp = '0',";
                vSql += " CanBeUsed = '1'";
                vSql += " Where ";
                vSql += vCondition + ";";
                ret += vSql;
            }
            return ret;
        }
        /// <summary>
        /// Builds the same five statements for each BarPackClass in list order, with no document
        /// link in any condition. The first DELETE therefore removes every temporary row of the key
        /// that meets its other filters, and both link columns are set to '0' on every row of the
        /// key. An empty list returns an empty string, and a null list throws
        /// NullReferenceException at the foreach.
        /// </summary>
        public string GetUpdateSqlAfterBarOperations(List<BarPackClass> packes)
        {
            string ret = "";
            foreach(BarPackClass pc in packes)
            {
                string vCondition = " barnameh_id = '" + pc.BarnamehId.ToString() + "'";
                vCondition += " and OwnerTafsil_id = '" + pc.OwnerTafsilId.ToString() + "'";
                vCondition += " and StuffType_id = '" + pc.StuffTypeId.ToString() + "'";
                vCondition += " and RepeatNo = '" + pc.RepeatNo.ToString() + "'";
                string vCondition1 = " barnameh_id = '" + pc.BarnamehId.ToString() + "'";
                vCondition1 += " and OwnerTafsil_id = '" + pc.OwnerTafsilId.ToString() + "'";
                vCondition1 += " and StuffType_id = '" + pc.StuffTypeId.ToString() + "'";
                vCondition1 += " and RepeatNo = '" + pc.RepeatNo.ToString() + "'";
                string vCondition2 = " barnameh_id = '" + pc.BarnamehId.ToString() + "'";
                vCondition2 += " and OwnerTafsil_id = '" + pc.OwnerTafsilId.ToString() + "'";
                vCondition2 += " and StuffType_id = '" + pc.StuffTypeId.ToString() + "'";
                vCondition2 += " and RepeatNo = '" + pc.RepeatNo.ToString() + "'";
                //==================================پاک کردن ---> خط تولید
                string vSql = " DELETE FROM BarPacks Where ";
                vSql += vCondition1;
                vSql += " and IsAfter1394 = '1' and IsTemp = '1' and RepeatNo2 =0 and CanEdit = '0';";
                ret += vSql;
                //--------------------------------------پاک کوردن ---- > انبار
                vSql = " DELETE FROM BarPacks Where ";
                vSql += vCondition2;
                vSql += " and IsAfter1394 = '1' and IsTemp = '0' and RepeatNo2 !=0 and CanEdit = '0';";
                ret += vSql;
                vSql = " UPDATE BarPacks SET ";
                vSql += " CnsIdDelete = '0' ";
                vSql += " Where ";
                vSql += vCondition1 + ";";
                ret += vSql;
                vSql = " UPDATE BarPacks SET ";
                vSql += " DelConsId_ForLog = '0' ";
                vSql += " Where ";
                vSql += vCondition2 + ";";
                ret += vSql;
                vSql = " UPDATE BarPacks SET ";
                vSql += " IsTemp = '0',";
                vSql += " CanBeUsed = '1'";
                vSql += " Where ";
                vSql += vCondition + ";";
                ret += vSql;
            }
            return ret;
        }
    }
}

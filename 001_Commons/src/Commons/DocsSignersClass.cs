/*
 * Loads dated sets of up to five signer names and posts from the dbdocsigners table. Each database
 * row is copied field by field into a DocsSignersClass. GetAllSigners returns every row, and
 * GetSigners returns only the row in effect at a given StartDate. Both methods call ResetDB on the
 * caller's DBAccess object and then set KeepConnection, TableName and (for GetSigners) a condition
 * and order before LoadRecords, so they change that object's settings as a side effect.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Commons
{
    public class DocsSignersClass
    {
        /// <summary>
        /// Read with Convert.ToInt64 on the column's text, so a DBNull value, which becomes "",
        /// throws a FormatException and the whole load fails.
        /// </summary>
        public long StartDate = 0;
        /// <summary>
        /// Name and post fields default to "", and a DBNull column also reads as "" because
        /// DBNull.ToString returns an empty string.
        /// </summary>
        public string SignerName1 = "";
        public string SignerName2 = "";
        public string SignerName3 = "";
        public string SignerName4 = "";
        public string SignerName5 = "";
        public string SignerPost1 = "";
        public string SignerPost2 = "";
        public string SignerPost3 = "";
        public string SignerPost4 = "";
        public string SignerPost5 = "";
        /// <summary>
        /// No OrderBy is set, so the list follows whatever order LoadRecords yields. An empty table
        /// gives an empty list, not null.
        /// </summary>
        public static List<DocsSignersClass> GetAllSigners(DBAccess db)
        {
            db.ResetDB();
            db.KeepConnection = true;
            db.TableName = "dbdocsigners";
            DataTable dt = db.LoadRecords();
            List<DocsSignersClass> lst = new List<DocsSignersClass>();
            foreach (DataRow dr in dt.Rows)
            {
                DocsSignersClass dc = new DocsSignersClass();
                dc.StartDate = Convert.ToInt64(dr["StartDate"].ToString());
                dc.SignerName1 = dr["SignerName1"].ToString();
                dc.SignerName2 = dr["SignerName2"].ToString();
                dc.SignerName3 = dr["SignerName3"].ToString();
                dc.SignerName4 = dr["SignerName4"].ToString();
                dc.SignerName5 = dr["SignerName5"].ToString();
                dc.SignerPost1 = dr["SignerPost1"].ToString();
                dc.SignerPost2 = dr["SignerPost2"].ToString();
                dc.SignerPost3 = dr["SignerPost3"].ToString();
                dc.SignerPost4 = dr["SignerPost4"].ToString();
                dc.SignerPost5 = dr["SignerPost5"].ToString();
                lst.Add(dc);
            }
            return lst;
        }
        public static DocsSignersClass GetSigners(DBAccess db, long StartDate)
        {
            db.ResetDB();
            db.KeepConnection = true;
            db.TableName = "dbdocsigners";
            // Keeps rows dated at or before the argument, newest first. For example, with rows
            // 100, 200 and 300 and an argument of 250, the result is 200 then 100, and the method
            // returns the 200 row.
            db.Condition = " (StartDate<=" + StartDate + ")";
            db.OrderBy = "StartDate desc";
            DataTable dt = db.LoadRecords();
            foreach (DataRow dr in dt.Rows)
            {
                DocsSignersClass dc = new DocsSignersClass();
                dc.StartDate = Convert.ToInt64(dr["StartDate"].ToString());
                dc.SignerName1 = dr["SignerName1"].ToString();
                dc.SignerName2 = dr["SignerName2"].ToString();
                dc.SignerName3 = dr["SignerName3"].ToString();
                dc.SignerName4 = dr["SignerName4"].ToString();
                dc.SignerName5 = dr["SignerName5"].ToString();
                dc.SignerPost1 = dr["SignerPost1"].ToString();
                dc.SignerPost2 = dr["SignerPost2"].ToString();
                dc.SignerPost3 = dr["SignerPost3"].ToString();
                dc.SignerPost4 = dr["SignerPost4"].ToString();
                dc.SignerPost5 = dr["SignerPost5"].ToString();

                // Returns on the first row, so only the latest matching set is ever read.
                return dc;
            }
            // Reached when no row is dated at or before the argument, for example an argument of
            // 50 when every row starts at 100 or later.
            return null;
        }
    }
}

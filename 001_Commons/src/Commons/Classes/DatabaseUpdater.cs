using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Management;

using Commons;
using Janus.Windows.GridEX;

using MySql.Data.MySqlClient;
using Newtonsoft.Json;

namespace Commons.Classes
{
    public abstract class DatabaseUpdater
    {
        public static long DbVersion = 516;

        protected long CurrentBbVersion = -1;

        public string schema = "";

        protected long NewFormulaId = 1;

        protected DatabaseUpdater()
        {
        }

        /// <summary>
        /// A script builder has no pass of its own: this does nothing. The updater that GetUpdater
        /// returns runs A.VI's pass.
        /// </summary>
        public virtual void CheckAndUpdateDatabase(string cnn)
        {
        }

        /// <summary>
        /// رفع ایراد اسناد فاقد موجودی خروج 
        /// </summary>
        public void RepairStuffExistanceOutAmount()
        {

            // KeepConnection keeps one connection open across the statements below.
            DBAccess db = DBAccess.GetDB(CommonsCF.cnnString);

            db.KeepConnection = true;

            // For each financial year with record_state_id 3, this adds placeholder rows whose ids
            // count up from the current max id across all those years. The sequence comes from
            // Document rows, capped at 10000. With max id 5000 and two years of 3 rows, the ids are
            // 5001 to 5006.
            string sql = "" +
            db.GetIdentityInsertBefor($"StuffExistance")
            + @"
INSERT INTO stuffexistance
    (id, stuff_id, date, amount, 
    buy_cost_one_unit, factor_number, document_id, document_line_id, 
    shamsi_year, is_system, record_state_id)

(SELECT
			last_id + (@newRow := @newRow + 1) id,
            0 stuff_id,
            CONCAT(shamsi_year, '/01/01') date,
            0 amount,
            0 buy_cost_one_unit,
            0 factor_number,
            0 document_id,
            0 document_line_id,
            shamsi_year,
            1 is_system,
            3 record_state_id
FROM(
SELECT (SELECT max(id) FROM stuffexistance) last_id, shamsi_year FROM `financialyear` WHERE record_state_id = 3 
) tbl ,

(SELECT (@currRow := @currRow + 1) AS seq FROM document VhSed , 
(SELECT @currRow := 0, @newRow := 0 FROM DUAL) Dum  
LIMIT 0, 10000 ) VhSed

) 
" +
db.GetIdentityInsertAfter($"StuffExistance");
            db.RunSQL(sql);


            // Null line ids and null or zero factor numbers become 0, so later comparisons see a
            // value.
            sql = $@"
UPDATE stuffexistance SET document_line_id=0 WHERE (document_line_id is null) and record_state_id = 3;

UPDATE stuffexistance SET factor_number=0 WHERE (factor_number is null or factor_number = '0' or factor_number = 0) and record_state_id = 3;
";
            db.RunSQL(sql);
            
            db.ResetDB();
            db.SelectSql = @" 
            SELECT 
                se.id, se.stuff_id, se.amount, se.document_date, se.document_id, se.shamsi_year, se.is_system
            FROM
                stuffexistance se
            WHERE
                se.record_state_id = 3
                and se.amount < 0
                and exists(select * from documentline dl where se.document_id = dl.document_id and se.document_line_id = dl.id)
            ORDER BY shamsi_year ;
" ;

            DataTable tbl = db.LoadRecords();

            PGS pgs = PGS.ShowPgs("در حال رفع ایراد اسناد فاقد موجودی خروج");

            pgs.MaxValue = tbl.Rows.Count;

            int i = 0;
            while (i < tbl.Rows.Count)
            {
                // The id list starts with "0", so IN () is never empty. One row gives "0,17".
                string ids = "0";

                int cnt = 0;
                for (int i2 = i; i2 < tbl.Rows.Count; i2 += 1)
                {
                    ids = ids + "," + tbl.Rows[i2]["id"].ToString();

                    cnt++;
                    i++;

                    // A batch holds one row, so each UPDATE touches a single id and progress
                    // advances per row.
                    if (cnt >= 1)
                        break;
                }

                // Per document, sce holds the smallest stuffexistance id. The UPDATE skips that
                // row and sets a line id only on the other rows of the document.
                string sce_sql = @"(
        select 
            sce.document_id
            , min(sce.id) id
        from 
            stuffexistance sce
            , document d  
        where sce.document_id = d.id
            and sce.shamsi_year = d.shamsi_year
            and d.record_state_id = 3 
        group by 
            document_id 
    ) sce";
                string set_sql = @"SET 
    se.document_line_id = GetDocumentNotInStuffExistanceLineId(se.id, se.document_id)";
                sql = @"
Update 
    stuffexistance se
    , " + sce_sql + "\n" + set_sql + @"
where 
    record_state_id = 3 
    and se.document_id = sce.document_id  
    and se.id <> sce.id
    and se.id in (" + ids + ")\n; ";

                int y = db.RunSQL(sql);

                pgs.SetValue(pgs.CalcPercent(tbl.Rows.Count, i));
            }
            
            pgs.Close();
        }

        // The three probes ask the server's catalogue through the INFORMATION_SCHEMA queries of
        // MSSQL.cs, in schema, or in the database db connects to while no schema is set.
        public virtual bool ExistTable(DBAccess db, string table)
        {
            MSSQL catalogue = Catalogue(db, ref table);
            return catalogue.ExistTable(db, table);
        }

        public virtual bool ExistColumn(DBAccess db, string table, string col)
        {
            MSSQL catalogue = Catalogue(db, ref table);
            return catalogue.ExistColumn(db, table, col);
        }

        public virtual bool IsIdentityColumn(DBAccess db, string table, string col)
        {
            MSSQL catalogue = Catalogue(db, ref table);
            return catalogue.IsIdentityColumn(db, table, col);
        }

        /// <summary>
        /// A table written schema.table (OngUpdater's) is looked up in that schema.
        /// </summary>
        internal MSSQL Catalogue(DBAccess db, ref string table)
        {
            int dot = table.IndexOf('.');
            string inSchema = dot >= 0 ? table.Substring(0, dot) : schema.Equals("") ? db.GetDatabaseName() : schema;
            table = table.Substring(dot + 1);
            return new MSSQL { schema = inSchema };
        }

        public static DatabaseUpdater GetUpdater(string cnnString)
        {

            if (DBAccess.GetDatabaseType(cnnString) == DBConnStringUtil.DBTypes.MARIADB)
                return new MariaDBDatabaseUpdater();

            // Null for any database type other than MariaDB. Callers must check.
            return null;
        }

    }
}

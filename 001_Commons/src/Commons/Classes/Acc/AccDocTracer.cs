using Commons;
using Janus.Windows.GridEX;
using System.Data;

namespace Commons.Classes.Acc
{
    /// <summary>
    /// Writes and reads audit snapshots of accounting documents rows with their lines
    /// (UserTracer is its model).
    /// </summary>
    class AccDocTracer
    {
        static readonly string[] DocFields = { "id", "doc_no", "issue_date", "description" };
        static readonly string[] RowFields = { "tafsili_id", "debit", "credit", "description" };

        public AccDocTracer()
        {
        }
        public bool SaveDocTrace(long ItemId, DataTracer.DataTracerOperations op)
        {
            DataTracer trc = new DataTracer();
            DBAccess db = DBAccess.GetDB(trc.GetConnectionString());
            // On MSSQL nothing is written, but true is returned, as UserTracer does.
            if (db.DatabaseType == DatabaseTypes.MSSQL)
                return true;
            db.KeepConnection = false;

            db.ResetDB();
            db.SelectSql = "select * from documents where id = " + ItemId;
            DataTable dt = db.LoadRecords();

            DataTracer.DataTracerClass item = new DataTracer.DataTracerClass
            {
                UserId = Commons.CommonsCF.CurrentUser.ID,
                Firstname = Commons.CommonsCF.CurrentUser.Firstname,
                Lastname = Commons.CommonsCF.CurrentUser.Lastname,
                IssueTime = DateTimeManager.GetNowTime(),
                IssueDate = DateTimeManager.GetNowDateLong(),
                Operation = op,
                TableId = DataTracer.DataTracerTables.Doc,
                ItemId = ItemId,
                ItemNo = System.Convert.ToInt64(dt.Rows[0]["doc_no"].ToString()),
                Comment = dt.Rows[0]["description"].ToString(),
                Detail = trc.GetDetail(dt.Rows[0], DocFields),
            };
            trc.AddRows(db, item, "document_rows", "document_id", ItemId, DataTracer.DataTracerTableRowTypes.DocRow, RowFields);

            bool ValRes = trc.Save(db, item);
            db.DisConnect();
            return ValRes;
        }
        /// <summary>
        /// Unknown keys fall through unchanged.
        /// </summary>
        public string GetFieldName(string name)
        {
            switch (name)
            {
                case "id": return "شماره رکورد";
                case "doc_no": return "شماره سند";
                case "issue_date": return "تاریخ";
                case "description": return "شرح";
                case "tafsili_id": return "تفصیلی";
                case "debit": return "بدهکار";
                case "credit": return "بستانکار";
            }
            return name;
        }
        public void FillgvDocRows(GridEX dgv)
        {
            new DataTracer().FillGrid(dgv, RowFields, GetFieldName);
        }
        public DataTable GetDocRowsTable(long DataTracerId)
        {
            return new DataTracer().GetRowsTable(DataTracerId, DataTracer.DataTracerTableRowTypes.DocRow, RowFields);
        }
    }
}

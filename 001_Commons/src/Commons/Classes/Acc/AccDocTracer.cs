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
            return trc.SaveDocumentTrace("documents", DataTracer.DataTracerTables.Doc, ItemId, op, DocFields, (db, item) =>
                trc.AddRows(db, item, "document_rows", "document_id", ItemId, DataTracer.DataTracerTableRowTypes.DocRow, RowFields));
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

using Commons;
using Janus.Windows.GridEX;
using System.Data;

namespace Commons.Classes.Stuff
{
    /// <summary>
    /// Writes and reads audit snapshots of stuff_documents rows with their lines, extra rows,
    /// payments and receipts (UserTracer is its model).
    /// </summary>
    class StuffDoccTracer
    {
        static readonly string[] DocFields = { "id", "doc_no", "doctype", "issue_date", "description" };
        static readonly string[] RowFields = { "stuff_id", "amount", "price", "description" };
        static readonly string[] ExtraFields = { "title", "value" };
        static readonly string[] PayFields = { "tafsili_id", "value" };

        public StuffDoccTracer()
        {
        }
        public bool SaveStuffDocTrace(long ItemId, DataTracer.DataTracerOperations op)
        {
            DataTracer trc = new DataTracer();
            return trc.SaveDocumentTrace("stuff_documents", DataTracer.DataTracerTables.StuffDoc, ItemId, op, DocFields, (db, item) =>
            {
                trc.AddRows(db, item, "stuff_document_rows", "stuff_document_id", ItemId, DataTracer.DataTracerTableRowTypes.StuffDocRow, RowFields);
                trc.AddRows(db, item, "stuff_document_extra_rows", "stuff_document_id", ItemId, DataTracer.DataTracerTableRowTypes.StuffDocExtraRow, ExtraFields);
                trc.AddRows(db, item, "stuff_document_payments", "stuff_document_id", ItemId, DataTracer.DataTracerTableRowTypes.StuffDocPayment, PayFields);
                trc.AddRows(db, item, "stuff_document_receives", "stuff_document_id", ItemId, DataTracer.DataTracerTableRowTypes.StuffDocReceive, PayFields);
            });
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
                case "doctype": return "نوع سند";
                case "issue_date": return "تاریخ";
                case "description": return "شرح";
                case "stuff_id": return "کالا";
                case "amount": return "مقدار";
                case "price": return "فی";
                case "title": return "عنوان";
                case "value": return "مبلغ";
                case "tafsili_id": return "تفصیلی";
            }
            return name;
        }
        public void FillgvStuffDocRows(GridEX dgv)
        {
            new DataTracer().FillGrid(dgv, RowFields, GetFieldName);
        }
        public DataTable GetStuffDocRowsTable(long DataTracerId)
        {
            return new DataTracer().GetRowsTable(DataTracerId, DataTracer.DataTracerTableRowTypes.StuffDocRow, RowFields);
        }
        public void FillgvStuffDocExtraRows(GridEX dgv)
        {
            new DataTracer().FillGrid(dgv, ExtraFields, GetFieldName);
        }
        public DataTable GetStuffDocExtraRowsTable(long DataTracerId)
        {
            return new DataTracer().GetRowsTable(DataTracerId, DataTracer.DataTracerTableRowTypes.StuffDocExtraRow, ExtraFields);
        }
        public void FillgvStuffDocPayment(GridEX dgv)
        {
            new DataTracer().FillGrid(dgv, PayFields, GetFieldName);
        }
        public DataTable GetStuffDocPaymentTable(long DataTracerId)
        {
            return new DataTracer().GetRowsTable(DataTracerId, DataTracer.DataTracerTableRowTypes.StuffDocPayment, PayFields);
        }
        public void FillgvStuffDocReceive(GridEX dgv)
        {
            new DataTracer().FillGrid(dgv, PayFields, GetFieldName);
        }
        public DataTable GetStuffDocReceiveTable(long DataTracerId)
        {
            return new DataTracer().GetRowsTable(DataTracerId, DataTracer.DataTracerTableRowTypes.StuffDocReceive, PayFields);
        }
    }
}

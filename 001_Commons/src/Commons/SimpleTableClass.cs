using System;

namespace Commons
{
    /// <summary>
    /// One row of a simple table (SimpleTableTypes: the member name is the table name).
    /// </summary>
    public class SimpleTableClass
    {
        public SimpleTableTypes Table;
        public long Id;

        public SimpleTableClass(SimpleTableTypes Table, long Id)
        {
            this.Table = Table;
            this.Id = Id;
        }

        /// <summary>
        /// True when a row of another table points at this one. Stuff (KMDStuff.StuffGroupId)
        /// points at StuffGroups; a table nothing points at is never used.
        /// </summary>
        public bool IsUsed()
        {
            string table = "", field = "";
            if (Table == SimpleTableTypes.StuffGroups)
            {
                table = "KMDStuff";
                field = "StuffGroupId";
            }
            if (table.Equals(""))
                return false;

            DBAccess db = DBAccess.GetDB(CommonsCF.cnnString);
            db.ResetDB();
            db.TableName = table;
            db.Condition = field + "=" + Id.ToString();
            long count = db.GetCount();
            db.DisConnect();
            return count > 0;
        }
    }
}

using System.Collections.Generic;

namespace Commons
{
    /// <summary>
    /// Settings of work processes, each an item with a numeric value read by its id
    /// </summary>
    public class WorkProcessTypeManager
    {
        /// <summary>
        /// How many IDs a message lists on one line when an import is refused
        /// </summary>
        public const int ImportExcelLineNumber = 1;

        public static WorkProcessTypeManager Current = new WorkProcessTypeManager();

        private Dictionary<int, WorkProcessTypeItem> items = new Dictionary<int, WorkProcessTypeItem>();

        public WorkProcessTypeManager()
        {
            items.Add(ImportExcelLineNumber, new WorkProcessTypeItem(ImportExcelLineNumber, 10));
        }

        public WorkProcessTypeItem Item(int id)
        {
            return items[id];
        }
    }

    public class WorkProcessTypeItem
    {
        public int ID;
        public long ValueByid;

        public WorkProcessTypeItem(int id, long value)
        {
            ID = id;
            ValueByid = value;
        }
    }
}

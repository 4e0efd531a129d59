/*
 * Plain holder of column, search and replace strings, each empty by default.
 */
namespace Commons
{
    public class SearchBoxReplaceItems
    {
        public string col = "";
        public string search = "";
        public string replace = "";
    }
}

/*
 * Pairs a string key with a title, and the constructor assigns both fields.
 */
namespace Commons
{
    public class AddNewItemClass
    {
        public string Key = "";
        public string Title = "";

        public AddNewItemClass(string Key, string Title)
        {
            this.Key = Key;
            this.Title = Title;
        }
    }
}

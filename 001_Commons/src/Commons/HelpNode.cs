/*
 * A TreeNode subclass that carries extra public text fields and an integer priority.
 */
using System.Windows.Forms;

namespace Commons
{
    public class HelpNode : TreeNode
    {
        public string parentName;
        public string formName;
        public string title;
        public int priority;

    }
}

using System;
using System.Collections.Generic;

namespace Commons
{
    /// <summary>
    /// One menu of MenuManager's tree: a top menu, a second-level menu or an item.
    /// </summary>
    public class MenuClass
    {
        public string Key = "";
        public string Caption = "";
        public string Shortcut = "";
        public string Image = "";
        public string ToolTipText = "";
        public int Index = 0;
        public List<MenuClass> SubMenus;

        public MenuClass(string Key, string Caption) : this(Key, Caption, "")
        {
        }

        public MenuClass(string Key, string Caption, string Shortcut)
        {
            this.Key = Key;
            this.Caption = Caption;
            this.Shortcut = Shortcut;
            SubMenus = new List<MenuClass>();
        }

        /// <summary>
        /// The copy has its own SubMenus list holding the same children, so clearing it leaves
        /// the original's list as it is.
        /// </summary>
        public MenuClass Copy()
        {
            MenuClass m = new MenuClass(Key, Caption, Shortcut);
            m.Image = Image;
            m.ToolTipText = ToolTipText;
            m.Index = Index;
            m.SubMenus.AddRange(SubMenus);
            return m;
        }
    }

    /// <summary>
    /// The kind of right a user detail row grants (CommonsCF.FldModuleType).
    /// </summary>
    public enum ModuleType
    {
        Menu = 1,
    }
}

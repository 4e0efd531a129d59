// Stand-in for the commercial Janus GridEX grid: a saved grid layout (key and layout text) and the
// grid's list of layouts. The design-time layout's root-table columns are read from its text
// (<GridEXLayoutData><RootTable><Columns><ColumnN> with Key, Caption, DataMember, Width,
// Visible, FormatString and Position); the other layouts are kept as given.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Janus.Windows.GridEX
{
    public class GridEXLayout
    {
        public string Key { get; set; } = "";
        public bool IsCurrentLayout { get; set; }
        public string LayoutString { get; set; } = "";

        /// <summary>The root table the layout text describes (empty when it names no columns).</summary>
        internal GridEXTable CreateRootTable()
        {
            GridEXTable table = new GridEXTable();
            if (string.IsNullOrEmpty(LayoutString)) return table;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(LayoutString);
            XmlNode columns = doc.SelectSingleNode("/GridEXLayoutData/RootTable/Columns");
            if (columns == null) return table;
            List<KeyValuePair<int, GridEXColumn>> list = new List<KeyValuePair<int, GridEXColumn>>();
            foreach (XmlNode n in columns.ChildNodes)
            {
                if (n.NodeType != XmlNodeType.Element) continue;
                GridEXColumn c = new GridEXColumn(Text(n, "Key") ?? n.Attributes?["ID"]?.Value ?? "");
                c.Caption = Text(n, "Caption") ?? "";
                c.DataMember = Text(n, "DataMember") ?? "";
                c.FormatString = Text(n, "FormatString") ?? "";
                string width = Text(n, "Width");
                if (width != null) c.Width = int.Parse(width, CultureInfo.InvariantCulture);
                string visible = Text(n, "Visible");
                if (visible != null) c.Visible = bool.Parse(visible);
                string position = Text(n, "Position");
                list.Add(new KeyValuePair<int, GridEXColumn>(position != null ? int.Parse(position, CultureInfo.InvariantCulture) : list.Count, c));
            }
            list.Sort((a, b) => a.Key.CompareTo(b.Key));
            foreach (KeyValuePair<int, GridEXColumn> p in list) table.Columns.Add(p.Value);
            return table;
        }

        private static string Text(XmlNode n, string name)
        {
            XmlNode c = n[name];
            return c == null ? null : c.InnerText;
        }
    }

    public class GridEXLayoutCollection : List<GridEXLayout>
    {
    }
}

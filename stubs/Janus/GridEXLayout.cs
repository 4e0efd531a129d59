// Stand-in for the commercial Janus GridEX grid: a saved grid layout (key and layout text) and the
// grid's list of layouts. Layouts are kept as given; none is applied.
using System.Collections.Generic;

namespace Janus.Windows.GridEX
{
    public class GridEXLayout
    {
        public string Key { get; set; } = "";
        public bool IsCurrentLayout { get; set; }
        public string LayoutString { get; set; } = "";
    }

    public class GridEXLayoutCollection : List<GridEXLayout>
    {
    }
}

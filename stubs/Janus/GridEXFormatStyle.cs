// Stand-in for the commercial Janus GridEX grid: a format style (colours and alignment) of rows,
// cells and totals. The grid paints the alternating-row colour and the cell alignment.
using System.Drawing;

namespace Janus.Windows.GridEX
{
    public class GridEXFormatStyle
    {
        public Color BackColor { get; set; } = Color.Empty;
        public Color BackColorGradient { get; set; } = Color.Empty;
        public BackgroundGradientMode BackgroundGradientMode { get; set; }
        public Appearance Appearance { get; set; }
        public float FontSize { get; set; }
        public TriState FontUnderline { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public TextAlignment LineAlignment { get; set; }
        public ImageHorizontalAlignment ImageHorizontalAlignment { get; set; }
        public ImageVerticalAlignment ImageVerticalAlignment { get; set; }
    }
}

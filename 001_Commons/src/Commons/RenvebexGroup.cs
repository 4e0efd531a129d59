/*
 * GroupBox with the shared font and anchoring, an optional tooltip, and its own frame painting.
 * LoadDesign hooks the Paint event. The handler erases the default drawing, then draws the caption
 * at the right edge and a black frame whose top line leaves a gap where the caption sits.
 */
namespace Commons
{
    using Commons.Properties;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class RenvebexGroup : GroupBox
    {
        private string tooltiptext = "";
        private ToolTip _toolTip = new ToolTip();

        public RenvebexGroup()
        {
            this.LoadDesign();
        }

        protected void LoadDesign()
        {
            this.ForeColor = Color.Black;
            this.Font = new Font("B Nazanin", 10f);
            this.Anchor = AnchorStyles.Right;
            this.Paint += new PaintEventHandler(this.RenvebexGroup_Paint);
            this.SetToolTip();
        }

        public string ToolTipText
        {
            get
            {
                return this.tooltiptext;
            }
            set
            {
                this.tooltiptext = value;
                this.SetToolTip();
            }
        }

        private void SetToolTip()
        {
            this._toolTip.RemoveAll();
            if (!this.tooltiptext.Equals(""))
            {
                this._toolTip.SetToolTip(this, this.tooltiptext);
            }
        }

        private void RenvebexGroup_Paint(object sender, PaintEventArgs e) {
            GroupBox box = sender as GroupBox;
            PaintGroup(box, e.Graphics, Settings.Default.LblForeColor, Settings.Default.BtnForeColor);
        }

        private void PaintGroup(GroupBox box, Graphics graphics, Color baseColor, Color borderColor)
        {
            if (box != null)
            {
                Brush brush = new SolidBrush(Color.Black);
                Brush brush2 = new SolidBrush(Color.Black);
                Pen pen = new Pen(brush2);
                SizeF ef = graphics.MeasureString(box.Text, box.Font);
                // The frame's top sits a quarter of the caption height below the client top, so
                // the top line runs through the caption's upper part. Width and height lose 1 so
                // the right and bottom lines stay inside the client area.
                Rectangle rect = new Rectangle(box.ClientRectangle.X, box.ClientRectangle.Y + ((int) (ef.Height / 4f)), box.ClientRectangle.Width - 1, (box.ClientRectangle.Height - ((int) (ef.Height / 4f))) - 1);
                // This wipes whatever was painted before the handler ran, so only the drawing
                // below is visible.
                graphics.Clear(this.BackColor);
                // The caption is right-aligned: its x is the client width minus the text width
                // minus the right padding.
                graphics.DrawString(box.Text, box.Font, brush, (float) ((box.ClientRectangle.Width - ef.Width) - box.Padding.Right), 0f);
                graphics.DrawLine(pen, rect.Location, new Point(rect.X, rect.Y + rect.Height));
                graphics.DrawLine(pen, new Point(rect.X + rect.Width, rect.Y), new Point(rect.X + rect.Width, rect.Y + rect.Height));
                graphics.DrawLine(pen, new Point(rect.X, rect.Y + rect.Height), new Point(rect.X + rect.Width, rect.Y + rect.Height));
                // The top line is drawn in two pieces around the caption. For a width of 200, a
                // text width of 50 and a right padding of 3, the caption starts at 147. The left
                // piece runs from 0 to 147, and the right piece runs from 196 to 199.
                graphics.DrawLine(pen, new Point(rect.X, rect.Y), new Point(rect.X + ((int) ((box.ClientRectangle.Width - ef.Width) - box.Padding.Right)), rect.Y));
                graphics.DrawLine(pen, new Point(rect.X + (rect.Width - box.Padding.Right), rect.Y), new Point(rect.X + rect.Width, rect.Y));
                
            }
        }
    }
}

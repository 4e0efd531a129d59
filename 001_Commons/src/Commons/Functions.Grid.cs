using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace Commons
{
    public partial class Functions
    {
        /// <summary>
        /// Moves to the first row whose two columns hold both values; nothing happens when none
        /// does.
        /// </summary>
        public static void MoveToRow(GridEX dgv, string Col1, string Value1, string Col2, string Value2)
        {
            try
            {
                GridEXRow[] rows = dgv.GetRows();
                foreach (GridEXRow row in rows)
                {
                    if (row.Cells[Col1].Value == null || row.Cells[Col2].Value == null)
                        continue;
                    if (row.Cells[Col1].Value.ToString().Equals(Value1) && row.Cells[Col2].Value.ToString().Equals(Value2))
                    {
                        dgv.MoveTo(row);
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves to the first row whose three columns hold all three values.
        /// </summary>
        public static void MoveToRow(GridEX dgv, string Col1, string Value1, string Col2, string Value2, string Col3, string Value3)
        {
            try
            {
                GridEXRow[] rows = dgv.GetRows();
                foreach (GridEXRow row in rows)
                {
                    if (row.Cells[Col1].Value == null || row.Cells[Col2].Value == null || row.Cells[Col3].Value == null)
                        continue;
                    if (row.Cells[Col1].Value.ToString().Equals(Value1) && row.Cells[Col2].Value.ToString().Equals(Value2) && row.Cells[Col3].Value.ToString().Equals(Value3))
                    {
                        dgv.MoveTo(row);
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gives every grid on the control, at any depth, the font set in the general parameters
        /// (DataGridFontName, DataGridFontSize); as in RenvebexCheckList, a size of zero or less
        /// falls back to 9 points and an empty name to Tahoma.
        /// </summary>
        public static void SetGridExDefaults(Control ctl)
        {
            foreach (Control c in ctl.Controls)
            {
                GridEX dgv = c as GridEX;
                if (dgv != null)
                {
                    int fontSize = ParametersManager.GetIntValue(GeneralParameters.DataGridFontSize);
                    if (fontSize <= 0)
                    {
                        fontSize = 9;
                    }
                    string fontName = ParametersManager.GetStringValue(GeneralParameters.DataGridFontName);
                    if (fontName.Equals(""))
                    {
                        fontName = "Tahoma";
                    }
                    dgv.Font = new Font(fontName, (float)fontSize);
                }
                else
                {
                    SetGridExDefaults(c);
                }
            }
        }
    }
}

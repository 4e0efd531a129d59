/*
 * Bundles a parameter with its data type, title, and the Windows Forms panel and control.
 */
namespace Commons
{
    using System.Windows.Forms;

    public class ParameterUiClass
    {
        public GeneralParameters param;

        public GeneralParemeterDataTypes DataType;
        public Panel pnl = null;
        public string Title = "";
        public Control ctrl = null;
    }
}

namespace Commons.Pdf
{
    /// <summary>
    /// The static page size and margins are shared by every header and footer when they size their
    /// bands.
    /// </summary>
    public class PdfHelper
    {
        /// <summary>
        /// This is read once, when the class is first used. Later changes to the parameter are not
        /// picked up.
        /// </summary>
        public static string FontName = ParametersManager.GetStringValue(GeneralParameters.DashboardFontNmae);
        public static int PageWidth = 800;
        public static int PageHeight = 600;
        public static int PageMarginTop = 4;
        public static int PageMarginRight = 4;
        public static int PageMarginBottom = 4;
        public static int PageMarginLeft = 4;

        public PdfHeader Header;
        public PdfBody Rows;
        public PdfSummary Summary;
        public PdfFooter Footer;

        public PdfHelper()
        {

        }

        public void CreatePdf(string fn)
        {
        }
    }
}

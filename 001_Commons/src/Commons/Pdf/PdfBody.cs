/*
 * Holds a grid's data table and column list; CreatePdf writes one table row per DataTable row and
 * one cell per column.
 */
using System.Collections.Generic;
using System.Data;

namespace Commons.Pdf
{
    public class PdfBody
    {
        public DataTable dt = null;
        public List<PdfCol> Cols = new List<PdfCol>();
        public int CurrentIndex = 0;
        int MHeight = 0;
        public int marginTop = 120;

        public PdfBody()
        {

        }
    }
}

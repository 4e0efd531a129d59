namespace Commons.Pdf
{
    /// <summary>
    /// No member is 0, so default(PdfTextAligns) matches no name. The lowercase names are used as
    /// they stand.
    /// </summary>
    public enum PdfTextAligns
    {
        right = 1,
        center = 2,
        left = 3,
    }
}

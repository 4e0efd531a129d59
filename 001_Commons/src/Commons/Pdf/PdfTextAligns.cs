namespace Commons.Pdf
{
    /// <summary>
    /// Default (0) sets no alignment of its own. The lowercase names are used as they stand.
    /// </summary>
    public enum PdfTextAligns
    {
        Default = 0,
        right = 1,
        center = 2,
        left = 3,
    }
}

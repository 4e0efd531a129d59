namespace Commons
{
    /// <summary>
    /// How a DataTable column is written into SQL: quoted text, a bare number, or not at all
    /// </summary>
    public enum DataTableColumnTypes
    {
        StringType = 1,
        NotStringType = 2,
        OtherType = 3,
    }
}

namespace Commons
{
    /// <summary>
    /// SQL texts that callers finish by appending an id.
    /// </summary>
    public partial class DBQuery
    {
        public const string GetChequeBook_DownSerialNo_UpSerialNo_ByChequeBookId = " SELECT DownSerialNoTextField1, UpSerialNoTextField1 FROM ChequeBooks WHERE Id = ";
        // Cheques of the book that are not yet totally checked.
        public const string GetChequesTotallyCheckedBy = " SELECT ChequeNo FROM Cheques WHERE TotallyCheckedBy = 0 AND ChequeBookId = ";
        public const string GetChequesByChequeBookId = " SELECT ChequeNo FROM Cheques WHERE ChequeBookId = ";
    }
}

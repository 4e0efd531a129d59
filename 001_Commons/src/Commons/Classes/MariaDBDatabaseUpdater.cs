namespace Commons.Classes
{
    /// <summary>
    /// The updater GetUpdater returns for a MySQL/MariaDB connection. Its probes are the base's
    /// catalogue queries; its pass is A.VI's.
    /// </summary>
    internal sealed class MariaDBDatabaseUpdater : DatabaseUpdater
    {
        public override void CheckAndUpdateDatabase(string cnn)
        {
            new A.VI().CheckAndUpdateDatabase(cnn);
        }
    }
}

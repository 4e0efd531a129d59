namespace Commons
{
    using System;
    using System.IO;
    using MySql.Data.MySqlClient;

    /// <summary>
    /// Backups of a company database. RestoreBackup puts a backup file back as a database.
    /// </summary>
    public class frmBackups : RenvebexForm
    {
        /// <summary>
        /// NewDbString holds "{database}" where the database name goes. The restored database is
        /// named after the backup file without its extension. A MySQL backup is an SQL script, run
        /// into a new database; a SQL Server backup goes through RESTORE DATABASE, its files into
        /// BackupPath when that is given. On failure the message is shown and false is returned.
        /// </summary>
        public bool RestoreBackup(string NewDbString, string BackupFileName, ref string RestoredDbName, string BackupPath)
        {
            RestoredDbName = Path.GetFileNameWithoutExtension(BackupFileName);
            try
            {
                if (DBAccess.GetDatabaseType(NewDbString) == DatabaseTypes.MySql)
                {
                    DBAccess db = DBAccess.GetDB(NewDbString.Replace("{database}", ""));
                    string dbFilesPath = BackupPath;
                    string Message = new DatabaseHelperClass().CreateDatabase(db, RestoredDbName, ref dbFilesPath);
                    db.DisConnect();
                    if (Message.Equals("") == false)
                    {
                        FarsiMSG.Show(Message);
                        return false;
                    }
                    using (MySqlConnection cnn = new MySqlConnection(NewDbString.Replace("{database}", RestoredDbName)))
                    {
                        cnn.Open();
                        new MySqlScript(cnn, File.ReadAllText(BackupFileName)).Execute();
                    }
                }
                else
                {
                    string name = RestoredDbName.Replace("]", "]]");
                    string Query = "RESTORE DATABASE [" + name + "] FROM DISK = '" + BackupFileName.Replace("'", "''") + "' WITH REPLACE";
                    if (BackupPath.Equals("") == false)
                    {
                        string filePath = (BackupPath + RestoredDbName).Replace("'", "''");
                        Query += ", MOVE '" + name + "' TO '" + filePath + ".mdf', MOVE '" + name + "_log' TO '" + filePath + "_log.ldf'";
                    }
                    DBAccess db = DBAccess.GetDB(NewDbString.Replace(";AttachDBFilename={database}", ""));
                    db.ResetDB();
                    db.RunQueryWithTransaction = false;
                    db.RunSQL(Query);
                    db.DisConnect();
                }
                return true;
            }
            catch (Exception ex)
            {
                FarsiMSG.Show("خطا در بازیابی نسخه پشتیبان" + Environment.NewLine + ex.Message);
                return false;
            }
        }
    }
}

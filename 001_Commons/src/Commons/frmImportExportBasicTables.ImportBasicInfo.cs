/*
 * Imports a set of backup XML files into the basic-information tables by turning every file row
 * into a SQL insert or update string and running the strings in order. The user picks one backup
 * file, and the other eleven file paths are made from its name. All twelve files are loaded into
 * DataTables and checked against each other and against the Organizations table. Only then is the
 * list of statements built, table by table, with database lookups deciding insert or update. The
 * statements are run one at a time and a per-table count of inserts and updates is shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Commons
{
    public partial class frmImportExportBasicTables : Commons.RenvebexForm
    {
        /// <summary>
        /// Loads one backup file into the given table and returns the read mode that
        /// DataTable.ReadXml reports for it.
        /// </summary>
        private static XmlReadMode ReadBasicXml(DataTable table, string path)
        {
            // DTD processing is prohibited and no resolver is set, so a DOCTYPE in the file makes
            // reading fail instead of being processed, and no outside resource is fetched while
            // parsing.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            // The reader is disposed when the method returns, whether ReadXml finishes or throws.
            using (XmlReader reader = XmlReader.Create(path, settings))
                return table.ReadXml(reader);
        }

        /// <summary>
        /// Turns a cell into SQL number text through decimal with the invariant culture, so the
        /// separator is always a dot: 3.5 becomes "3.5" and true becomes "1". A DBNull cell throws
        /// InvalidCastException, which stops the click handler before any statement runs.
        /// </summary>
        private static string SqlNumber(object value)
        {
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Wraps a name in square brackets and doubles any closing bracket, so "a]b" becomes
        /// "[a]]b]".
        /// </summary>
        private static string SqlColumn(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        // Column names read from the backup files and written to the tables. In the files,
        // Corporation and JobState stand for OrganizationUnitID and EmploymentStatus, and a Users
        // row names its personal-info row in PersonnelIDrelativeCode.
        private const string txtID = SLVCode.txtID;
        /// <summary>
        /// The Persons file's Act_PersonalStatus value is written to this column of Addedstatus.
        /// </summary>
        private const string txtAdded_status = "Added_status";
        private const string txtAdditionDate = "AdditionDate";
        private const string txtProportionalAdvantage = "ProportionalAdvantage";
        private const string txtOrganizationUnitID = "OrganizationUnitID";
        private const string txtEmploymentStatus = "EmploymentStatus";
        private const string txtCorporation = "Corporation";
        private const string txtJobState = "JobState";
        private const string txtLastUpdateDate = "LastUpdateDate";
        private const string txtLastUpdatorID = "LastUpdatorID";
        private const string txtLastLeaveType = "LastLeaveType";
        private const string txtLastAllowancepaymentpercentage = "LastAllowancepaymentpercentage";
        private const string txtTrusteeshipdate = "Trusteeshipdate";
        private const string txtSupervisingOrganization = "SupervisingOrganization";
        private const string txtCityID = "CityID";
        private const string txtDeferredpaymentsstartdate = "Deferredpaymentsstartdate";
        private const string txtDeferredpaymentsenddate = "Deferredpaymentsenddate";
        private const string txtBasicyearsofemployment = "Basicyearsofemployment";
        private const string txtOfficialYearsofEmployment = "OfficialYearsofEmployment";
        private const string txtPostponementofdeferredpayment = "Postponementofdeferredpayment";
        private const string txtFiguresPersonnelcode = "FiguresPersonnelcode";
        private const string txtperscureaddeddocumentsID = "perscureaddeddocumentsID";
        private const string PersonnelIDrelativeCode = "PersonnelIDrelativeCode";

        /// <summary>
        /// Text columns are written quoted, numeric and boolean ones through SqlNumber; any other
        /// column (a date, bytes) is left out of the statement.
        /// </summary>
        private static DataTableColumnTypes BasicColumnNamesTypeString(DataColumn column)
        {
            // Only the column's declared DataType is checked, not the values in the rows.
            Type type = column.DataType;
            if (type == typeof(string) || type == typeof(char) || type == typeof(Guid))
                return DataTableColumnTypes.StringType;
            if (type == typeof(bool) || type == typeof(byte) || type == typeof(sbyte) || type == typeof(short) || type == typeof(ushort)
                || type == typeof(int) || type == typeof(uint) || type == typeof(long) || type == typeof(ulong)
                || type == typeof(float) || type == typeof(double) || type == typeof(decimal))
                return DataTableColumnTypes.NotStringType;
            // Callers test only for the other two results, so a column that lands here is skipped
            // in both the column list and the value list.
            return DataTableColumnTypes.OtherType;
        }

        /// <summary>
        /// Runs the whole import on the UI thread. The order is: pick a file, find its siblings,
        /// ask for confirmation, load and cross-check the files, check Organizations IDs against
        /// the database, build the statement list, then run it. Any check that fails shows a
        /// message and returns before anything is written.
        /// </summary>
        void btnImportBasicInfo_click(object sender, EventArgs e)
        {
            OpenFileDialog of = new OpenFileDialog();
            of.Multiselect = false;
            // Only files with the backup extension are offered. The chosen file is itself one of
            // the twelve inputs and is read into B_Selecteddt.
            of.Filter = "(*" + SLVCode.txtBackupExtension + ")|*" + SLVCode.txtBackupExtension;
            if (of.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;

                // Each sibling path is the chosen path with "test2.4.1" replaced by that table's
                // basic name. For example, a chosen "D:\bk\test2.4.1.ext" gives the Cities file
                // "D:\bk\" + basic_Cities + ".ext". If the name lacks that text, every derived
                // path equals the chosen path.
                string nt = of.FileName;
                string B_Cities = nt.Replace("test2.4.1",
                    SLVCode.basic_Cities);
                string B_Countries = nt.Replace("test2.4.1",
                    SLVCode.basic_Countries);
                string B_Exceptionalholidays = nt.Replace("test2.4.1",
                    SLVCode.basic_Exceptionalholidays);
                string B_Provinces = nt.Replace("test2.4.1",
                     SLVCode.basic_Provinces);
                string B_Organizationfiscalinfo = nt.Replace("test2.4.1",
                   SLVCode.basic_Organizationfiscalinfo);

                string B_Organizations = nt.Replace("test2.4.1",
                      SLVCode.basic_Organizations);
                string B_Pearls = nt.Replace("test2.4.1",
                   SLVCode.basic_Pearls);
                string B_Persons = nt.Replace("test2.4.1",
                     SLVCode.basic_Persons);
                string B_Personnelotherinfo = nt.Replace("test2.4.1",
                      SLVCode.basic_Personnelotherinfo);
                string B_Userpersonalinfo = nt.Replace("test2.4.1",
                    SLVCode.basic_Userpersonalinfo);
                string B_Users = nt.Replace("test2.4.1",
                     SLVCode.basic_Users);
                
               
                // The files are checked in this order, and only the first missing one is reported,
                // with its full path after the message.
                if (!System.IO.File.Exists(B_Cities))
                {
                    DialogResult result = FarsiMSG.Show("موجود نفیست. لطفا از این مسیر اطلاعات را انتخاب کنید" + Environment.NewLine + B_Cities);
                    return;
                }

                if (!System.IO.File.Exists(B_Countries))
                {
                    DialogResult result = FarsiMSG.Show("موجود نفیست. لطفا از این مسیر اطلاعات را انتخاب کنید" + Environment.NewLine + B_Countries);
                    return;
                }

                if (!System.IO.File.Exists(B_Exceptionalholidays))
                {
                    DialogResult result = FarsiMSG.Show("موجود نفیست. لطفا از این مسیر اطلاعات را انتخاب کنید" + Environment.NewLine + B_Exceptionalholidays);
                    return;
                }

                if (!System.IO.File.Exists(B_Provinces))
                {
                    DialogResult result = FarsiMSG.Show("موجود نفیست. لطفا از این مسیر اطلاعات را انتخاب کنید" + Environment.NewLine + B_Provinces);
                    return;
                }

                if (!System.IO.File.Exists(B_Organizationfiscalinfo))
                {
                    DialogResult result = FarsiMSG.Show("موجود نفیست. لطفا از این مسیر اطلاعات را انتخاب کنید" + Environment.NewLine + B_Organizationfiscalinfo);
                    return;
                }

                if (!System.IO.File.Exists(B_Organizations))
                {
                    FarsiMSG.Show("موجود نفیست. لطفا از این مسیر اطلاعات را انتخاب کنید" + Environment.NewLine + B_Organizations);
                    return;
                }

                if (!System.IO.File.Exists(B_Pearls))
                {
                    DialogResult result = FarsiMSG.Show("موجود نفیست. لطفا از این مسیر اطلاعات را انتخاب کنید" + Environment.NewLine + B_Pearls);
                    return;
                }

                if (!System.IO.File.Exists(B_Persons))
                {
                    FarsiMSG.Show("موجود نفیست. لطفا از این مسیر اطلاعات را انتخاب کنید" + Environment.NewLine + B_Persons);
                    return;
                }

                if (!System.IO.File.Exists(B_Personnelotherinfo))
                {
                    FarsiMSG.Show("موجود نفیست. لطفا از این مسیر اطلاعات را انتخاب کنید" + Environment.NewLine + B_Personnelotherinfo);
                    return;
                }

                if (!System.IO.File.Exists(B_Userpersonalinfo))
                {
                    FarsiMSG.Show("موجود نفیست. لطفا از این مسیر اطلاعات را انتخاب کنید" + Environment.NewLine + B_Userpersonalinfo);
                    return;
                }

                if (!System.IO.File.Exists(B_Users))
                {
                    DialogResult result = FarsiMSG.Show("موجود نفیست. لطفا از این مسیر اطلاعات را انتخاب کنید" + Environment.NewLine + B_Users);
                    return;
                }

                // The import goes on only when the warning form sets FormResult to true. Its
                // DialogResult is not consulted.
                frmImportEmployeeisWarring frmImportEmployeeisWarring =
                    new frmImportEmployeeisWarring();
                DialogResult dialogResult = frmImportEmployeeisWarring.ShowDialog();
                if (frmImportEmployeeisWarring.FormResult == false) return;

                DataTable B_Citiesdt = null;
                DataTable B_Countriesdt = null;
                DataTable B_Exceptionalholidaysdt = null;
                DataTable B_Selecteddt = null;
                DataTable B_Provincesdt = null;
                DataTable B_Organizationfiscalinfodt = null;
                DataTable B_Organizationsdt = null;
                DataTable B_Pearlsdt = null;
                DataTable B_Personsdt = null;
                DataTable B_Personnelotherinfodt = null;
                DataTable B_Userpersonalinfodt = null;
                DataTable B_Usersdt = null;

                // Each file gets a fresh DataTable, so its columns and types come from the file's
                // own contents.
                B_Citiesdt = new DataTable();
                ReadBasicXml(B_Citiesdt, B_Cities);
                B_Countriesdt = new DataTable();
                XmlReadMode readModeB_Countries = ReadBasicXml(B_Countriesdt, B_Countries);
                B_Exceptionalholidaysdt = new DataTable();
                XmlReadMode readModeB_Exceptionalholidays = ReadBasicXml(B_Exceptionalholidaysdt, B_Exceptionalholidays);
                B_Selecteddt = new DataTable();
                // The chosen file is read like the others. Later it feeds the Personnelotherinfo
                // table, keyed by PersonnelID.
                XmlReadMode readModeB_Selected = ReadBasicXml(B_Selecteddt, nt);
                B_Provincesdt = new DataTable();
                XmlReadMode readModeB_Provinces = ReadBasicXml(B_Provincesdt, B_Provinces);
                B_Organizationfiscalinfodt = new DataTable();
                ReadBasicXml(B_Organizationfiscalinfodt, B_Organizationfiscalinfo);
                B_Organizationsdt = new DataTable();
                XmlReadMode readModeB_Organizations = ReadBasicXml(B_Organizationsdt, B_Organizations);
                B_Pearlsdt = new DataTable();
                XmlReadMode readModeB_Pearls = ReadBasicXml(B_Pearlsdt, B_Pearls);
                B_Personsdt = new DataTable();
                ReadBasicXml(B_Personsdt, B_Persons);
                B_Personnelotherinfodt = new DataTable();
                XmlReadMode readModeB_Personnelotherinfo = ReadBasicXml(B_Personnelotherinfodt, B_Personnelotherinfo);
                B_Userpersonalinfodt = new DataTable();
                XmlReadMode readModeB_Userpersonalinfo = ReadBasicXml(B_Userpersonalinfodt, B_Userpersonalinfo);
                B_Usersdt = new DataTable();
                XmlReadMode readModeB_Users = ReadBasicXml(B_Usersdt, B_Users);
                

                // The chosen file and the Organizationfiscalinfo file must have the same row
                // count, and every chosen-file PersonnelID must equal some fiscal-info ID as text.
                // Only the chosen file is scanned, so this is a count match plus one-way
                // containment. Duplicate IDs in both files can still pass.
                if (B_Selecteddt.Rows.Count != B_Organizationfiscalinfodt.Rows.Count)
                {
                    FarsiMSG.Show("اطلاعات بین دو فایل مطابقت ندارند");
                    return;
                }
                foreach (DataRow item in B_Selecteddt.Rows)
                {
                    bool IsOk = false;
                    foreach (DataRow item2 in B_Organizationfiscalinfodt.Rows)
                    {
                        // Values are compared through ToString, so 5 and "5" match but 5 and "05"
                        // do not.
                        if (item["PersonnelID"].ToString().Equals(item2["ID"].ToString()))
                        {
                            IsOk = true;
                            break;
                        }
                    }
                    if (IsOk == false)
                    {
                        DialogResult result = FarsiMSG.Show("اطلاعات بین دو فایل مطابقت ندارند");
                        return;
                    }
                }
                // One connection object is reused for every lookup and statement below. The
                // connection is kept open between calls until DisConnect at the end of the success
                // path.
                DBAccess dbt = DBAccess.GetDB(CommonsCF.cnnString);
                dbt.KeepConnection = true;
                PGS pgs = PGS.ShowPgs("بررسی اطلاعات پرسنل");
                // The progress bar moves once per Organizations file row in this pre-check.
                pgs.MaxValue = B_Organizationsdt.Rows.Count;
                List<long> z = new List<long>();
                List<long> zz = new List<long>();
                // For each Organizations row whose ID already exists in the database, the stored
                // Act_PersonnelID is compared with the file's. Any mismatch adds the ID to z, and
                // z decides whether the import may go on.
                foreach (DataRow item in B_Organizationsdt.Rows)
                {
                    dbt.ResetDB();                    
                    dbt.TableName = OperationTables.Organizations;
                    // The ID goes through SqlNumber, so a non-numeric ID in the file throws here
                    // rather than being put into the condition.
                    dbt.Condition = SLVCode.txtID + "=" + SqlNumber(item["ID"]);
                    DataTable ba = dbt.LoadRecords();
                    if (ba.Rows.Count > 0)
                    {
                        zz.Add(Convert.ToInt64(item["ID"].ToString()));
                        // Only the first returned row is compared, and both values must parse as
                        // long or Convert.ToInt64 throws.
                        long tempnc = Convert.ToInt64(ba.Rows[0][SLVCode.Act_PersonnelID].ToString());
                        if (tempnc != Convert.ToInt64(item[SLVCode.Act_PersonnelID].ToString()))
                        {
                            z.Add(Convert.ToInt64(item["ID"].ToString()));
                        }
                    }
                    pgs.Increase();
                }
                // Any conflicting ID stops the import: the IDs are listed, separated by spaces,
                // and nothing is written.
                if (z.Count > 0)
                {
                    pgs.Close();
                    string message2 = "";
                    int co = 0;
                    foreach (long item in z)
                    {
                        message2 += (item.ToString() + SLVCode.txtSpece);
                        co++;
                        if (co < WorkProcessTypeManager.Current.Item(WorkProcessTypeManager.ImportExcelLineNumber).ValueByid)
                        {
                            co = 0;
                            message2 += Environment.NewLine;
                        }                        
                    }
                    DialogResult result = FarsiMSG.Show("انجام صادرات بدلیل وجود کارمندانی که شماره خدمت شان وجود دارد و نام و نام خانوادگی شان مشابه ندارد امکان پذیر نیست" + Environment.NewLine + message2);
                }
                else
                {
                    dbt.ResetDB();                    
                    dbt.TableName = OperationTables.Addedstatus;
                    // GetProperID is read once for each of four tables before any statement runs.
                    // Of these, only the perscurecords value is used below, as an offset for new
                    // perscurecords IDs.
                    long Addedstatus_ValuesArrayMAx = dbt.GetProperID(txtID);
                    dbt.ResetDB();
                    dbt.TableName = OperationTables.Orgcuradddetail;
                    long Orgcuradddetail_ValuesArrayMAx = dbt.GetProperID(txtID);
                    dbt.ResetDB();
                    dbt.TableName = OperationTables.perscurecords;
                    long perscurecords_ValuesArrayMAx = dbt.GetProperID(txtID);
                    dbt.ResetDB();
                    dbt.TableName = OperationTables.perscureaddeddocuments;                    
                    long perscureaddeddocuments_ValuesArrayMAx = dbt.GetProperID(txtID);
                    pgs.Close();
                    pgs = PGS.ShowPgs("تکمیل اطلاعات");
                    // The maximum is the total row count of all twelve files. Each building loop
                    // below steps the bar once per row, so it reaches this maximum when every
                    // statement string has been made.
                    pgs.MaxValue = B_Pearlsdt.Rows.Count + B_Organizationsdt.Rows.Count + B_Exceptionalholidaysdt.Rows.Count + B_Personnelotherinfodt.Rows.Count + B_Selecteddt.Rows.Count + B_Citiesdt.Rows.Count + B_Userpersonalinfodt.Rows.Count + B_Usersdt.Rows.Count + B_Countriesdt.Rows.Count + B_Personsdt.Rows.Count + B_Provincesdt.Rows.Count + B_Organizationfiscalinfodt.Rows.Count;
                    // All statements go into mySql in the order they are built and are run only
                    // after every table has been handled. Lookups made while building therefore
                    // see the database as it was before the import.
                    List<string> mySql = new List<string>();
                    List<string> mytableName = new List<string>();
                    List<string> myidFieldsl = new List<string>();
                    List<DataTable> myDataTable = new List<DataTable>();
                    // These three parallel lists give, for each generic table, the target table,
                    // its key column and its source DataTable. The index order set here (0 Cities,
                    // 1 Countries, 2 Exceptionalholidays, 3 Personnelotherinfo, 4 Provinces, 5
                    // Organizationfiscalinfo, 6 Organizations) is also the index order of the
                    // counts in the final report.
                    mytableName.Add(OperationTables.Cities);
                    myidFieldsl.Add(SLVCode.txtID);
                    myDataTable.Add(B_Citiesdt);

                    mytableName.Add(OperationTables.Countries);
                    myidFieldsl.Add(SLVCode.txtID);
                    myDataTable.Add(B_Countriesdt);

                    mytableName.Add(OperationTables.Exceptionalholidays);
                    myidFieldsl.Add(SLVCode.txtID);
                    myDataTable.Add(B_Exceptionalholidaysdt);

                    // This entry writes the chosen file's rows, matched on PersonnelID rather than
                    // ID. The Personnelotherinfo file goes to Orgcuradddetail further down.
                    mytableName.Add(OperationTables.Personnelotherinfo);
                    myidFieldsl.Add("PersonnelID");
                    myDataTable.Add(B_Selecteddt);

                    mytableName.Add(OperationTables.Provinces);
                    myidFieldsl.Add(SLVCode.txtID);
                    myDataTable.Add(B_Provincesdt);

                    mytableName.Add(OperationTables.Organizationfiscalinfo);
                    myidFieldsl.Add(SLVCode.txtID);
                    myDataTable.Add(B_Organizationfiscalinfodt);

                    mytableName.Add(OperationTables.Organizations);
                    myidFieldsl.Add(SLVCode.txtID);
                    myDataTable.Add(B_Organizationsdt);

                    // One insert count and one update count are added per table as the loop
                    // reaches it, so index currentsort lines up with the three lists above.
                    List<int> myInsertCount = new List<int>();
                    List<int> myUpdateCount = new List<int>();
                    for (int currentsort = 0; currentsort < mytableName.Count; currentsort++)
                    {
                        myInsertCount.Add(0);
                        myUpdateCount.Add(0);
                        string currenttableName = mytableName[currentsort];
                        string currentidFields = myidFieldsl[currentsort];
                        DataTable myDataTablecurrenttable = myDataTable[currentsort];
                        dbt.ResetDB();
                        dbt.TableName = currenttableName;
                        // The keys already in the table are loaded once per table. A file row
                        // whose key is in this list becomes an update, and any other row becomes
                        // an insert. Two file rows with the same new key both become inserts,
                        // because the list is not changed while building.
                        List<long> mylist = dbt.GetValuesArrayAsLong(currentidFields);



                        foreach (DataRow item in myDataTablecurrenttable.Rows)
                        {
                            pgs.Increase();
                            // The key cell is parsed with Convert.ToInt64 on its text, so an empty
                            // or non-numeric key throws here.
                            if (mylist.IndexOf(Convert.ToInt64(item[currentidFields].ToString())) < 0)//اگر نباشه
                            {
                                myInsertCount[currentsort]++;
                                // The column list and the value list are built in two passes over
                                // the same columns with the same type test, so the nth name always
                                // pairs with the nth value. The comma goes before every entry but
                                // the first.
                                string template = "insert into " + currenttableName + " ( ";
                                int column = 0;
                                foreach (DataColumn mycolumncurrent in myDataTablecurrenttable.Columns)
                                {
                                    if ((BasicColumnNamesTypeString(mycolumncurrent)) == DataTableColumnTypes.StringType)
                                    {
                                        column++;
                                        if (column > 1) template += ",";
                                        template += SqlColumn(mycolumncurrent.ColumnName);
                                    }
                                    else if ((BasicColumnNamesTypeString(mycolumncurrent)) == DataTableColumnTypes.NotStringType)
                                    {
                                        column++;
                                        if (column > 1) template += ",";
                                        template += SqlColumn(mycolumncurrent.ColumnName);
                                    }
                                }
                                template += ") values (";
                                column = 0;
                                foreach (DataColumn mycolumncurrent in myDataTablecurrenttable.Columns)
                                {
                                    if ((BasicColumnNamesTypeString(mycolumncurrent)) == DataTableColumnTypes.StringType)
                                    {
                                        column++;
                                        if (column > 1) template += ",";
                                        // Text values become N'...' literals with single quotes
                                        // doubled, so O'Neil is written as N'O''Neil'.
                                        template += "N'" + item[mycolumncurrent.ColumnName].ToString().Replace("'", "''") + "'";
                                    }
                                    else if ((BasicColumnNamesTypeString(mycolumncurrent)) == DataTableColumnTypes.NotStringType)
                                    {
                                        column++;
                                        if (column > 1) template += ",";
                                        // Number and bool cells are written bare through
                                        // SqlNumber, so a DBNull cell in any such column throws
                                        // and stops the import before anything runs.
                                        template += SqlNumber(item[mycolumncurrent.ColumnName]);
                                    }
                                }
                                template += ")";
                                mySql.Add(template);
                            }
                            else
                            {
                                myUpdateCount[currentsort]++;
                                // An update sets every string and numeric column, the key column
                                // included (to its own value), and matches on that one key column.
                                string template = "update " + currenttableName + " set ";
                                int column = 0;
                                foreach (DataColumn mycolumncurrent in myDataTablecurrenttable.Columns)
                                {
                                    if ((BasicColumnNamesTypeString(mycolumncurrent)) == DataTableColumnTypes.StringType)
                                    {
                                        column++;
                                        if (column > 1) template += ",";
                                        template += SqlColumn(mycolumncurrent.ColumnName);
                                        template += "=" + "N'" + item[mycolumncurrent.ColumnName].ToString().Replace("'", "''") + "'";

                                    }
                                    else if ((BasicColumnNamesTypeString(mycolumncurrent)) == DataTableColumnTypes.NotStringType)
                                    {
                                        column++;
                                        if (column > 1) template += ",";
                                        template += SqlColumn(mycolumncurrent.ColumnName);
                                        template += "=" + SqlNumber(item[mycolumncurrent.ColumnName]);
                                    }
                                }
                                // The key column name is bracketed directly here, not through
                                // SqlColumn.
                                template += " where [" + currentidFields + "]=" + SqlNumber(item[currentidFields]);
                                mySql.Add(template);
                            }
                        }                        
                    }
                    // Pearls rows are always inserted, with no lookup. The ID column is left out
                    // of both lists, so the database assigns new IDs and each import adds the rows
                    // again.
                    foreach (DataRow item in B_Pearlsdt.Rows)
                    {
                        pgs.Increase();
                        string template2 = "insert into " + OperationTables.Pearls + " ( ";
                        int column = 0;
                        foreach (DataColumn mycolumncurrent in B_Pearlsdt.Columns)
                        {
                            // The ID column is matched by name without regard to case, and it is
                            // skipped in both passes so the names and values stay paired.
                            if (mycolumncurrent.ColumnName.ToLower().Equals(txtID.ToLower()))
                                continue;
                            if ((BasicColumnNamesTypeString(mycolumncurrent)) == DataTableColumnTypes.StringType)
                            {
                                column++;
                                if (column > 1) template2 += ",";
                                template2 += SqlColumn(mycolumncurrent.ColumnName);
                            }
                            else if ((BasicColumnNamesTypeString(mycolumncurrent)) == DataTableColumnTypes.NotStringType)
                            {
                                column++;
                                if (column > 1) template2 += ",";
                                template2 += SqlColumn(mycolumncurrent.ColumnName);
                            }
                        }
                        template2 += ") values (";
                        column = 0;
                        foreach (DataColumn mycolumncurrent in B_Pearlsdt.Columns)
                        {
                            if (mycolumncurrent.ColumnName.ToLower().Equals(txtID.ToLower()))
                                continue;
                            if ((BasicColumnNamesTypeString(mycolumncurrent)) == DataTableColumnTypes.StringType)
                            {
                                column++;
                                if (column > 1) template2 += ",";
                                template2 += "'" + item[mycolumncurrent.ColumnName].ToString().Replace("'", "''") + "'";
                            }
                            else if ((BasicColumnNamesTypeString(mycolumncurrent)) == DataTableColumnTypes.NotStringType)
                            {
                                column++;
                                if (column > 1) template2 += ",";
                                template2 += SqlNumber(item[mycolumncurrent.ColumnName]);
                            }
                        }
                        template2 += ")";
                        mySql.Add(template2);
                    }
                    // Each Persons row is matched in Addedstatus on four values. The file's
                    // Act_PersonalStatus, Corporation and JobState are compared with Added_status,
                    // OrganizationUnitID and EmploymentStatus.
                    int myAddedstatusInsertCount = 0;
                    int myAddedstatusUpdateCount = 0;
                    foreach (DataRow item in B_Personsdt.Rows)
                    {
                        pgs.Increase();
                        dbt.ResetDB();
                        dbt.TableName = OperationTables.Addedstatus;
                        // This Condition is still set when GetCount and then GetValueAsLong run,
                        // so both read the same matching rows.
                        dbt.Condition = (SLVCode.Act_PersonnelID) + "=" + SqlNumber(item[SLVCode.Act_PersonnelID]) + " and " + (txtAdded_status) + "=" + SqlNumber(item[SLVCode.Act_PersonalStatus]) + " and " + (txtOrganizationUnitID) + "=" + SqlNumber(item[txtCorporation]) + " and " + (txtEmploymentStatus) + "=" + SqlNumber(item[txtJobState]) + "";
                        int resultaddedstatus = dbt.GetCount();
                        if (resultaddedstatus > 0)
                        {
                            myAddedstatusUpdateCount++;
                            string template3 = "update " + OperationTables.Addedstatus + " set ";
                            // When several rows match, only the single ID that GetValueAsLong
                            // returns is updated.
                            long resultaddedstatus2 = dbt.GetValueAsLong(SLVCode.txtID);
                            template3 += "[" + (txtAdditionDate) + "]";
                            template3 += "=" + SqlNumber(item[txtAdditionDate]);
                            template3 += ",[" + (txtProportionalAdvantage) + "]";
                            template3 += "=" + SqlNumber(item[txtProportionalAdvantage]);
                            template3 += ",[" + (txtLastUpdateDate) + "]";
                            // The update time comes from DateTimeManager.GetNowDateLong and the
                            // updater from the logged-in user. The insert branch writes the same
                            // two values, so every row this import touches carries the import time
                            // and user.
                            template3 += "=" + DateTimeManager.GetNowDateLong().ToString();
                            template3 += ",[" + (txtLastUpdatorID) + "]";
                            template3 += "=" + CommonsCF.CurrentUser.ID.ToString();
                            template3 += " where [" + txtID + "]=" + resultaddedstatus2.ToString();
                            mySql.Add(template3);
                        }
                        else
                        {
                            myAddedstatusInsertCount++;
                            string template3 = "insert into " + OperationTables.Addedstatus + " ( ";
                            template3 += "[" + SLVCode.Act_PersonnelID + "]";
                            template3 += ",[" + (txtAdded_status) + "]";
                            template3 += ",[" + (txtAdditionDate) + "]";
                            template3 += ",[" + (txtProportionalAdvantage) + "]";
                            template3 += ",[" + (txtOrganizationUnitID) + "]";
                            template3 += ",[" + (txtEmploymentStatus) + "]";
                            template3 += ",[" + (txtLastUpdateDate) + "]";
                            template3 += ",[" + (txtLastUpdatorID) + "]";
                            template3 += ") values ";
                            template3 += "( " + SqlNumber(item[SLVCode.Act_PersonnelID]);
                            // The value order here must follow the column list above: the
                            // Act_PersonalStatus value fills Added_status, Corporation fills
                            // OrganizationUnitID and JobState fills EmploymentStatus.
                            template3 += "," + SqlNumber(item[SLVCode.Act_PersonalStatus]);
                            template3 += "," + SqlNumber(item[txtAdditionDate]);
                            template3 += "," + SqlNumber(item[txtProportionalAdvantage]);
                            template3 += "," + SqlNumber(item[txtCorporation]);
                            template3 += "," + SqlNumber(item[txtJobState]);
                            template3 += "," + DateTimeManager.GetNowDateLong().ToString() + "";
                            template3 += "," + CommonsCF.CurrentUser.ID.ToString() + "";
                            template3 += ")";
                            mySql.Add(template3);
                        }
                    }
                    int myOrgcuradddetailInsertCount = 0;
                    int myOrgcuradddetailUpdateCount = 0;
                    // Personnelotherinfo file rows go to Orgcuradddetail, matched on personnel ID,
                    // Corporation and JobState. Unlike Addedstatus, no status column is part of
                    // the match.
                    foreach (DataRow item in B_Personnelotherinfodt.Rows)
                    {
                        pgs.Increase();
                        dbt.ResetDB();
                        dbt.TableName = OperationTables.Orgcuradddetail;
                        // Fields outside the match (leave type, allowance percentage, trusteeship
                        // date, proportional advantage and supervising organization) are what an
                        // update overwrites.
                        dbt.Condition = (SLVCode.Act_PersonnelID) + "=" + SqlNumber(item[SLVCode.Act_PersonnelID]) + " and " + (txtOrganizationUnitID) + "=" + SqlNumber(item[txtCorporation]) + " and " + (txtEmploymentStatus) + "=" + SqlNumber(item[txtJobState]) + "";
                        int resultaddedstatus = dbt.GetCount();
                        if (resultaddedstatus > 0)
                        {
                            myOrgcuradddetailUpdateCount++;
                            string template3 = "update " + OperationTables.Orgcuradddetail + " set ";
                            long resultaddedstatus2 = dbt.GetValueAsLong(SLVCode.txtID);
                            template3 += "[" + (txtLastLeaveType) + "]";
                            template3 += "=" + SqlNumber(item[txtLastLeaveType]);
                            template3 += ",[" + (txtLastAllowancepaymentpercentage) + "]";
                            template3 += "=" + SqlNumber(item[txtLastAllowancepaymentpercentage]);
                            template3 += ",[" + (txtTrusteeshipdate) + "]";
                            template3 += "=" + SqlNumber(item[txtTrusteeshipdate]);
                            template3 += ",[" + (txtProportionalAdvantage) + "]";
                            template3 += "=" + SqlNumber(item[txtProportionalAdvantage]);
                            template3 += ",[" + (txtSupervisingOrganization) + "]";
                            // SupervisingOrganization is the one text field in this table: it is
                            // quoted as an N'...' literal with quotes doubled, while the others
                            // pass through SqlNumber.
                            template3 += "=N'" + item[txtSupervisingOrganization].ToString().Replace("'", "''") + "'";
                            template3 += ",[" + txtLastUpdateDate + "]";
                            template3 += "=" + DateTimeManager.GetNowDateLong().ToString();
                            template3 += ",[" + (txtLastUpdatorID) + "]";
                            template3 += "=" + CommonsCF.CurrentUser.ID.ToString();
                            template3 += " where [" + txtID + "]=" + resultaddedstatus2.ToString();
                            mySql.Add(template3);
                        }
                        else
                        {
                            myOrgcuradddetailInsertCount++;
                            string template3 = "insert into " + OperationTables.Orgcuradddetail + " ( ";
                            template3 += "[" + SLVCode.Act_PersonnelID + "]";
                            template3 += ",[" + (txtLastLeaveType) + "]";
                            template3 += ",[" + (txtOrganizationUnitID) + "]";
                            template3 += ",[" + (txtEmploymentStatus) + "]";
                            template3 += ",[" + (txtLastAllowancepaymentpercentage) + "]";
                            template3 += ",[" + (txtTrusteeshipdate) + "]";
                            template3 += ",[" + (txtProportionalAdvantage) + "]";
                            template3 += ",[" + (txtSupervisingOrganization) + "]";
                            template3 += ",[" + txtLastUpdateDate + "]";
                            template3 += ",[" + (txtLastUpdatorID) + "]";
                            template3 += ") values ";
                            template3 += "( " + SqlNumber(item[SLVCode.Act_PersonnelID]);
                            template3 += "," + SqlNumber(item[txtLastLeaveType]) + "";
                            template3 += "," + SqlNumber(item[txtCorporation]) + "";
                            template3 += "," + SqlNumber(item[txtJobState]) + "";
                            template3 += "," + SqlNumber(item[txtLastAllowancepaymentpercentage]) + "";
                            template3 += "," + SqlNumber(item[txtTrusteeshipdate]) + "";
                            template3 += "," + SqlNumber(item[txtProportionalAdvantage]) + "";
                            template3 += ",N'" + item[txtSupervisingOrganization].ToString().Replace("'", "''") + "'";
                            template3 += "," + DateTimeManager.GetNowDateLong().ToString() + "";
                            template3 += "," + CommonsCF.CurrentUser.ID.ToString() + "";
                            template3 += ")";
                            mySql.Add(template3);
                        }
                    }
                    int myperscurecordsInsertCount = 0;
                    int myperscurecordsUpdateCount = 0;
                    // NewID records, for each Userpersonalinfo row, the perscurecords ID it ends
                    // up with. This lets the Users loop below link its rows to perscurecords IDs,
                    // so this loop must run first.
                    string mynewIdColumn = "NewID";
                    // The column is added with no type, so it holds strings: the long stored in it
                    // is kept as text and parsed back later.
                    B_Userpersonalinfodt.Columns.Add(mynewIdColumn);
                    foreach (DataRow item in B_Userpersonalinfodt.Rows)
                    {
                        pgs.Increase();
                        dbt.ResetDB();
                        dbt.TableName = OperationTables.perscurecords;
                        // perscurecords rows are matched on personnel ID, city and the
                        // deferred-payments start and end dates.
                        dbt.Condition = (SLVCode.Act_PersonnelID) + "=" + SqlNumber(item[SLVCode.Act_PersonnelID])
                            + " and " + (txtCityID) + "=" + SqlNumber(item[txtCityID])
                            + " and " + (txtDeferredpaymentsstartdate) + "=" + SqlNumber(item[txtDeferredpaymentsstartdate])
                            + " and " + (txtDeferredpaymentsenddate) + "=" + SqlNumber(item[txtDeferredpaymentsenddate]);
                        int resultperscurecords = dbt.GetCount();
                        if (resultperscurecords > 0)
                        {
                            myperscurecordsUpdateCount++;
                            string template4 = "update " + OperationTables.perscurecords + " set ";
                            // On a match, the existing database ID becomes the row's NewID, so
                            // later links point at the row being updated.
                            long resultperscurecords2 = dbt.GetValueAsLong(SLVCode.txtID);
                            item[mynewIdColumn] = resultperscurecords2;
                            template4 += "[" + (txtProportionalAdvantage) + "]";
                            template4 += "=" + SqlNumber(item[txtProportionalAdvantage]);
                            template4 += ",[" + (txtBasicyearsofemployment) + "]";
                            template4 += "=" + SqlNumber(item[txtBasicyearsofemployment]);
                            template4 += ",[" + (txtOfficialYearsofEmployment) + "]";
                            template4 += "=" + SqlNumber(item[txtOfficialYearsofEmployment]);
                            template4 += ",[" + (txtPostponementofdeferredpayment) + "]";
                            template4 += "=" + SqlNumber(item[txtPostponementofdeferredpayment]);
                            template4 += ",[" + (txtFiguresPersonnelcode) + "]";
                            template4 += "=" + SqlNumber(item[txtFiguresPersonnelcode]);
                            template4 += ",[" + (txtLastUpdateDate) + "]";
                            template4 += "=" + DateTimeManager.GetNowDateLong().ToString();
                            template4 += ",[" + (txtLastUpdatorID) + "]";
                            template4 += "=" + CommonsCF.CurrentUser.ID.ToString();
                            template4 += " where [" + txtID + "]=" + resultperscurecords2.ToString();
                            mySql.Add(template4);
                        }
                        else
                        {
                            myperscurecordsInsertCount++;
                            // New rows get an explicit ID: the file's ID plus the GetProperID
                            // value read before building began. For example, a file ID of 3 with a
                            // value of 120 gives 123. This keeps the IDs of inserted rows
                            // predictable before they exist, which the Users loop needs.
                            string newperscurecordsId = Convert.ToString(Convert.ToInt64(item["ID"].ToString()) + perscurecords_ValuesArrayMAx);
                            item[mynewIdColumn] = newperscurecordsId;
                            // Because an explicit ID is inserted, the statement is wrapped in the
                            // text from GetIdentityInsertBefor and GetIdentityInsertAfter for this
                            // table.
                            string template4 = dbt.GetIdentityInsertBefor(OperationTables.perscurecords) + " insert into " + OperationTables.perscurecords + " ( ";
                            template4 += "[" + txtID + "]";
                            template4 += ",[" + (SLVCode.Act_PersonnelID) + "]";
                            template4 += ",[" + (txtCityID) + "]";
                            template4 += ",[" + (txtProportionalAdvantage) + "]";
                            template4 += ",[" + (txtBasicyearsofemployment) + "]";
                            template4 += ",[" + (txtDeferredpaymentsstartdate) + "]";
                            template4 += ",[" + (txtDeferredpaymentsenddate) + "]";
                            template4 += ",[" + (txtOfficialYearsofEmployment) + "]";
                            template4 += ",[" + (txtPostponementofdeferredpayment) + "]";
                            template4 += ",[" + (txtFiguresPersonnelcode) + "]";
                            template4 += ",[" + (txtLastUpdateDate) + "]";
                            template4 += ",[" + (txtLastUpdatorID) + "]";
                            template4 += ") values ";
                            template4 += "( " + newperscurecordsId;
                            template4 += "," + SqlNumber(item[SLVCode.Act_PersonnelID]);
                            template4 += "," + SqlNumber(item[txtCityID]);
                            template4 += "," + SqlNumber(item[txtProportionalAdvantage]);
                            template4 += "," + SqlNumber(item[txtBasicyearsofemployment]);
                            template4 += "," + SqlNumber(item[txtDeferredpaymentsstartdate]);
                            template4 += "," + SqlNumber(item[txtDeferredpaymentsenddate]);
                            template4 += "," + SqlNumber(item[txtOfficialYearsofEmployment]);
                            template4 += "," + SqlNumber(item[txtPostponementofdeferredpayment]);
                            template4 += "," + SqlNumber(item[txtFiguresPersonnelcode]);
                            template4 += "," + DateTimeManager.GetNowDateLong().ToString() + "";
                            template4 += "," + CommonsCF.CurrentUser.ID.ToString() + "";
                            template4 += ")" + dbt.GetIdentityInsertAfter(OperationTables.perscurecords);
                            mySql.Add(template4);
                        }
                    }
                    int myperscureaddeddocumentsInsertCount = 0;
                    int myperscureaddeddocumentsUpdateCount = 0;
                    // Each Users row is linked through PersonnelIDrelativeCode to a
                    // Userpersonalinfo row with that ID, and takes that row's NewID as its
                    // perscureaddeddocumentsID.
                    foreach (DataRow item in B_Usersdt.Rows)
                    {
                        pgs.Increase();
                        long tempperscureaddeddocumentsId = 0;
                        // The search is linear and stops at the first text match. With no match,
                        // the ID stays 0, and the lookup and insert below use 0.
                        foreach (DataRow item2 in B_Userpersonalinfodt.Rows)
                        {
                            if (item2["ID"].ToString().Equals(item[PersonnelIDrelativeCode].ToString()))
                            {
                                tempperscureaddeddocumentsId = Convert.ToInt64(item2[mynewIdColumn].ToString());
                                break;
                            }
                        }
                        dbt.ResetDB();
                        dbt.TableName = OperationTables.perscureaddeddocuments;
                        // The lookup uses the derived ID, which may belong to a perscurecords row
                        // that only a queued insert will create. Rows tied to new IDs therefore
                        // find no match here and are inserted.
                        dbt.Condition = (txtperscureaddeddocumentsID) + "=" + tempperscureaddeddocumentsId.ToString()
                            + " and " + (txtOrganizationUnitID) + "=" + SqlNumber(item[txtCorporation])
                            + " and " + (txtEmploymentStatus) + "=" + SqlNumber(item[txtJobState]);
                        int resultperscureaddeddocuments = dbt.GetCount();
                        if (resultperscureaddeddocuments > 0)
                        {
                            myperscureaddeddocumentsUpdateCount++;
                            string template5 = "update " + OperationTables.perscureaddeddocuments + " set ";
                            long resultperscureaddeddocuments2 = dbt.GetValueAsLong(SLVCode.txtID);
                            template5 += "[" + (txtLastUpdateDate) + "]";
                            template5 += "=" + DateTimeManager.GetNowDateLong().ToString();
                            template5 += ",[" + (txtLastUpdatorID) + "]";
                            template5 += "=" + CommonsCF.CurrentUser.ID.ToString();
                            template5 += " where [" + txtID + "]=" + resultperscureaddeddocuments2.ToString();
                            mySql.Add(template5);
                        }
                        else
                        {
                            myperscureaddeddocumentsInsertCount++;
                            string template5 = "insert into " + OperationTables.perscureaddeddocuments + " ( ";
                            template5 += "[" + (txtperscureaddeddocumentsID) + "]";
                            template5 += ",[" + (txtOrganizationUnitID) + "]";
                            template5 += ",[" + (txtEmploymentStatus) + "]";
                            template5 += ",[" + (txtLastUpdateDate) + "]";
                            template5 += ",[" + (txtLastUpdatorID) + "]";
                            template5 += ") values ";
                            // Only the link ID, the two status columns and the update stamp are
                            // written. An update touches only LastUpdateDate and LastUpdatorID.
                            template5 += "( " + tempperscureaddeddocumentsId.ToString();
                            template5 += "," + SqlNumber(item[txtCorporation]);
                            template5 += "," + SqlNumber(item[txtJobState]);
                            template5 += "," + DateTimeManager.GetNowDateLong().ToString() + "";
                            template5 += "," + CommonsCF.CurrentUser.ID.ToString() + "";
                            template5 += ")";
                            mySql.Add(template5);
                        }
                    }
                    // A fresh progress bar counts executed statements instead of file rows.
                    pgs.Close();
                    pgs = PGS.ShowPgs("تکمیل اطلاعات");
                    pgs.MaxValue = mySql.Count;
                    dbt.ResetDB();
                    // Statements run in the order they were built: generic tables, Pearls,
                    // Addedstatus, Orgcuradddetail, perscurecords, then perscureaddeddocuments.
                    foreach (string item in mySql)
                    {
                        try
                        {
                            // RunSQL's return value is not checked, so a statement that affects no
                            // rows still counts as a success.
                            int i = dbt.RunSQL(item);
                        }
                        catch (Exception)
                        {
                            // On the first failing statement, the progress bar closes and the
                            // statement text is shown. Statements that ran before it stay applied,
                            // and the rest are not run.
                            pgs.Close();
                            FarsiMSG.Show("بروز خطای در اجرای خط بعدی" + Environment.NewLine + item);
                            return;
                        }
                        pgs.Increase();
                    }
                    pgs.Close();
                    // The connection is closed only on this path, after every statement has
                    // succeeded.
                    dbt.DisConnect();
                    string f = "";
                // Each line pairs a table's insert count with its update count. The indexes follow
                // the order set when the lists were filled, so line order here differs from list
                // order: 4 is Provinces, 3 is the chosen file's Personnelotherinfo rows and 6 is
                // Organizations.
                f += "داده های زیر در جدول استانها به روز رسانی شد" + "---" + myInsertCount[4].ToString() + "---تعداد" + myUpdateCount[4].ToString() + Environment.NewLine;
                f += "داده های زیر در جدول شهرها به روز رسانی شد" + "---" + myInsertCount[0].ToString() + "---تعداد" + myUpdateCount[0].ToString() + Environment.NewLine;
                f += "داده های زیر در جدول کشورها به روز رسانی شد" + "---" + myInsertCount[1].ToString() + "---تعداد" + myUpdateCount[1].ToString() + Environment.NewLine;
                f += "داده های زیر در جدول مناسبتها به روز رسانی شد" + "---" + myInsertCount[2].ToString() + "---تعداد" + myUpdateCount[2].ToString() + Environment.NewLine;
                f += "داده های زیر در جدول اطلاعات مالیاتی شرکت به روز رسانی شد" + "---" + myInsertCount[5].ToString() + "---تعداد" + myUpdateCount[5].ToString() + Environment.NewLine;
                f += "داده های زیر در جدول مراکز ثقل به روز رسانی شد" + "---" + myInsertCount[3].ToString() + "---تعداد" + myUpdateCount[3].ToString() + Environment.NewLine;
                f += "داده های زیر در جدول لیست بانکها به روز رسانی شد" + "---" + myInsertCount[6].ToString() + "---تعداد" + myUpdateCount[6].ToString() + Environment.NewLine;
                // These counts come from the dedicated loops, not from the generic lists. The last
                // two lines cover perscurecords and perscureaddeddocuments.
                f += "داده های زیر در جدول افراد به روز رسانی شد" + "---" + myAddedstatusInsertCount.ToString() + "---تعداد" + myAddedstatusUpdateCount.ToString() + Environment.NewLine;
                f += "داده های زیر در جدول اطلاعات شناسنامه ای افراد به روز رسانی شد" + "---" + myOrgcuradddetailInsertCount.ToString() + "---تعداد" + myOrgcuradddetailUpdateCount.ToString() + Environment.NewLine;
                f += "داده های زیر به روز رسانی شد" + "---" + myperscurecordsInsertCount.ToString() + "---تعداد" + myperscurecordsUpdateCount.ToString() + Environment.NewLine;
                f += "داده های زیر به روز رسانی شد" + "---" + myperscureaddeddocumentsInsertCount.ToString() + "---تعداد" + myperscureaddeddocumentsUpdateCount.ToString();
                DialogResult result = FarsiMSG.Show(f);
                }
            
        }   
    }
}

/*
 * Builds the SQL text that sets up a new database, and creates or drops the database itself. The
 * two GetSchemaCommands overloads turn a stored MySQL or SQL Server script into one command per
 * statement. GetDataCommands1 and GetDataCommands2 return INSERT statements for the starting rows;
 * the first one is shaped by the fiscal-year range and an option string. These methods only return
 * lists of command strings and leave running them to the caller. CreateDatabase and DropDatabase
 * do run their one statement through the given DBAccess, turning its RunQueryWithTransaction off
 * around the call. Like GetNewDatabaseFilesPath, they report failure as a returned message rather
 * than an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Janus.Windows.GridEX;

namespace Commons
{
    /// <summary>
    /// Has no fields, so every result comes only from the arguments and from the static TEXTINFOS,
    /// Functions and DBAccess members the methods read. One instance can serve any number of calls
    /// in any order.
    /// </summary>
    public class DatabaseHelperClass
    {
        public DatabaseHelperClass()
        {

        }

        /// <summary>
        /// Inside this class the name A means this class, not the namespace A (the compiler looks at the class's own
        /// members before namespaces), so the data commands' A.GetParamName() calls land here.
        /// </summary>
        private static class A
        {
            /// <summary>
            /// The prefix in front of the table names and named values of the data commands. The setup runs them as
            /// plain text through RunSQL, with no parameters, so the prefix is empty: a name in VALUES then takes the
            /// column's default.
            /// </summary>
            public static string GetParamName()
            {
                return "";
            }
        }

        /// <summary>
        /// Wraps a name in backticks for MySQL and doubles any backtick inside it, so the name
        /// cannot close the quoted identifier early: a`b becomes `a``b`. A null name is treated as
        /// an empty one.
        /// </summary>
        private static string QuoteMySqlName(string name)
        {
            return "`" + (name ?? "").Replace("`", "``") + "`";
        }

        /// <summary>
        /// Wraps a name in square brackets for SQL Server and doubles any closing bracket inside
        /// it: a]b becomes [a]]b]. An opening bracket needs no escaping inside brackets, so it is
        /// left as it is.
        /// </summary>
        private static string QuoteSqlServerName(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Picks the stored schema script by asking DBAccess which database type the connection
        /// string names, then splits that script into statements. For any type other than MySQL or
        /// SQL Server the script stays empty, and the result is a list holding one empty string.
        /// </summary>
        public List<string> GetSchemaCommands(string cnn)
        {
            List<string> schemaCommands = new List<string>();
            string sch = "";

            if (DBAccess.GetDatabaseType(cnn) == DatabaseTypes.MySQL)
            {
                sch = TEXTINFOS.MySqlSchemaSql;
            }
            else if (DBAccess.GetDatabaseType(cnn) == DatabaseTypes.SQLServer)
            {
                sch = TEXTINFOS.SqlServerSchemaSql;
            }
            else
            {
            }

            // The stored script uses ~, ! and ? as line-break marks, and each becomes
            // Environment.NewLine here. As a result, none of those three characters can appear as
            // itself inside a statement.
            sch = sch.Replace("~", Environment.NewLine);
            sch = sch.Replace("!", Environment.NewLine);
            sch = sch.Replace("?", Environment.NewLine);

            // Cuts one statement off the front on each pass. Trace: "X; Y; Z;" gives "X;", then
            // "Y;", and then, once a single ';' is left, "Z;". A ';' anywhere in the text ends a
            // statement, even one inside a quoted value.
            while (true)
            {
                int i = sch.IndexOf(";");

                // When one ';' or none is left, IndexOf and LastIndexOf agree. The rest of the
                // text, including anything after that last ';', then becomes the final command.
                if (sch.IndexOf(";") == sch.LastIndexOf(";"))
                {
                    schemaCommands.Add(sch);
                    break;
                }

                // The command keeps its ';'. The ';' and the single character after it are then
                // dropped, so the rest of a multi-character line break stays at the front of the
                // next command.
                schemaCommands.Add(sch.Substring(0, i + 1));
                sch = sch.Substring(i + 2);
            }

            return schemaCommands;
        }

        /// <summary>
        /// Does the same split as the connection-string overload, but the caller names the database
        /// type directly, so no connection string is needed.
        /// </summary>
        public List<string> GetSchemaCommands(DatabaseTypes databaseType)
        {
            List<string> schemaCommands = new List<string>();
            string sch = "";

            if (databaseType == DatabaseTypes.MySQL)
            {
                sch = TEXTINFOS.MySqlSchemaSql;
            }
            else if (databaseType == DatabaseTypes.SQLServer)
            {
                sch = TEXTINFOS.SqlServerSchemaSql;
            }
            else
            {
            }

            sch = sch.Replace("~", Environment.NewLine);
            sch = sch.Replace("!", Environment.NewLine);
            sch = sch.Replace("?", Environment.NewLine);

            // Commands come out in the order they stand in the script. A statement that depends on
            // an earlier one therefore stays after it in the list.
            while (true)
            {
                int i = sch.IndexOf(";");

                if (sch.IndexOf(";") == sch.LastIndexOf(";"))
                {
                    schemaCommands.Add(sch);
                    break;
                }

                schemaCommands.Add(sch.Substring(0, i + 1));
                sch = sch.Substring(i + 2);
            }

            return schemaCommands;
        }

        /// <summary>
        /// Builds the first batch of starting rows, in this order: the fiscal year, one panel, one
        /// panel type, three report rows and the Sections rows. Every value is written straight
        /// into the SQL text as a literal or as a named value. Nothing is run here.
        /// </summary>
        public List<string> GetDataCommands1(long FiscalYearStartDate, long FiscalYearEndDate, CompanyTypes CompanyType, SenfTypes SenfType, string SoftwareParts)
        {
            List<string> dataCommands = new List<string>();
            // Both dates are read as digit strings: the first four digits are the year, and digits
            // five and six are the month part. With a start value of 12345678, theYear is 1234 and
            // yearMonth_FirstPart is "1" + "56" = "156". A start value with fewer than six digits
            // makes Substring throw ArgumentOutOfRangeException.
            int theYear = Convert.ToInt32(FiscalYearStartDate.ToString().Substring(0, 4));

            string yearMonth_FirstPart = "1" + FiscalYearStartDate.ToString().Substring(4, 2);
            // theYear, yearMonth_FirstPart and both date values go into VALUES unquoted, so the
            // row gets them as numbers (1234 and 156 in the example above). IsClosed is given by
            // name.
            string dataSql1 = "INSERT INTO " + A.GetParamName() + "Years(Year, YearMonth_FirstPart, YearMonth_FirstDate, YearMonth_EndDate, IsClosed) VALUES(" + theYear + ", " + yearMonth_FirstPart + ", " + FiscalYearStartDate + ", " + FiscalYearEndDate + ", " + A.GetParamName() + "IsClosed);";

            dataCommands.Add(dataSql1);

            string colName = "";
            colName = "";
            // Only Name and the two DateTimePart columns are literals: the text in quotes and
            // Functions.Date10000101 for each part. The other columns are filled by named values.
            string dataSql2 = "INSERT INTO " + A.GetParamName() + "Panels (Name, PanelTypeId, LastUpdateTime, LastSetForLaterUpdateTime, LastUpdateDate, HtmlFileName, ";
            dataSql2 += "LastUpdate_LocalCache_DateTimePart, LastUpdate_LocalCache_TimePart, LastUpdate_GoogleBigQuery_DateTimePart, LastUpdate_GoogleBigQuery_TimePart) VALUES(";
            dataSql2 += "'محاسبات حقوق پایه 97', " + A.GetParamName() + "PanelTypeId, " + A.GetParamName() + "LastUpdateTime, " + A.GetParamName() + "LastSetForLaterUpdateTime, " + A.GetParamName() + "LastUpdateDate, " + A.GetParamName() + "HtmlFileName, ";
            dataSql2 += "" + Functions.Date10000101 + ", " + A.GetParamName() + "LastUpdate_LocalCache_TimePart, " + Functions.Date10000101 + ", " + A.GetParamName() + "LastUpdate_LocalCache_TimePart);";

            // The panel row is added before the panel type and report rows. The list keeps this
            // order.
            dataCommands.Add(dataSql2);

            //No#07
            dataSql1 = @"
INSERT INTO " + A.GetParamName() + @"PanelTypes (
PanelTypeId, 
Name, 
Details
)
VALUES (" + ((int)Functions.PanelTypes.Aeen_Hesab_Panels) + @", 'آیین حساب', 'آیین حساب');";

            // The PanelTypes row takes its id from the integer value of
            // Functions.PanelTypes.Aeen_Hesab_Panels, so changing that enum member changes the id
            // stored.
            dataCommands.Add(dataSql1);

            // String.Contains matches the part's text anywhere in SoftwareParts, and a null
            // SoftwareParts throws. Both branches add the same three report rows with the same
            // numbers, groups, panels and file names, so the list comes out the same whichever way
            // the test goes.
            if (SoftwareParts.Contains(TEXTINFOS.SoftwareParts_ReportsManager))
            {
                // Each Reports row carries its number, group, panel, name, template file name and
                // the two last-update texts as literals. rptFile takes a named value:
                // ReportFileByteArray1, 2 and 3 in that order.
                dataSql2 = "INSERT INTO " + A.GetParamName() + "Reports(Number, GroupId, PanelId, Name, TemplateFileName, rptFile, LastUpdateShamsiDate, LastUpdateTime) VALUES (";
                dataSql2 = dataSql2 + "1400010313, 13, 3109, '_gera11c02 سند طلب و درآمد1_', 'Grh_gera11c02.frx', " + A.GetParamName() + "ReportFileByteArray1, '13990124', '09:11:40');";
                dataCommands.Add(dataSql2);

                //3113 
                dataSql2 = "INSERT INTO " + A.GetParamName() + "Reports(Number, GroupId, PanelId, Name, TemplateFileName, rptFile, LastUpdateShamsiDate, LastUpdateTime) VALUES (";
                dataSql2 = dataSql2 + "1400010360, 20, 3113, '_gbimeh01 لیست بیمه به تفکیک تاریخ', 'Grh_gbimeh01.frx', " + A.GetParamName() + "ReportFileByteArray2, '13990126', '18:17:43');";
                dataCommands.Add(dataSql2);

                //3114
                dataSql2 = "INSERT INTO " + A.GetParamName() + "Reports(Number, GroupId, PanelId, Name, TemplateFileName, rptFile, LastUpdateShamsiDate, LastUpdateTime) VALUES (";
                dataSql2 = dataSql2 + "1400010362, 20, 3114, '_gbimeh04 لیست بیمه ىه تفکیک کاربر بازنشسته', 'Grh_gbimeh04.frx', " + A.GetParamName() + "ReportFileByteArray3, '13990126', '15:03:48');";
                dataCommands.Add(dataSql2);
            }
            else
            {
                dataSql2 = "INSERT INTO " + A.GetParamName() + "Reports(Number, GroupId, PanelId, Name, TemplateFileName, rptFile, LastUpdateShamsiDate, LastUpdateTime) VALUES (";
                dataSql2 = dataSql2 + "1400010313, 13, 3109, '_gera11c02 سند طلب و درآمد1_', 'Grh_gera11c02.frx', " + A.GetParamName() + "ReportFileByteArray1, '13990124', '09:11:40');";
                dataCommands.Add(dataSql2);

                // گزارش لیست بیمه
                //3113 
                dataSql2 = "INSERT INTO " + A.GetParamName() + "Reports(Number, GroupId, PanelId, Name, TemplateFileName, rptFile, LastUpdateShamsiDate, LastUpdateTime) VALUES (";
                dataSql2 = dataSql2 + "1400010360, 20, 3113, '_gbimeh01 لیست بیمه به تفکیک تاریخ', 'Grh_gbimeh01.frx', " + A.GetParamName() + "ReportFileByteArray2, '13990126', '18:17:43');";
                dataCommands.Add(dataSql2);

                //3114
                dataSql2 = "INSERT INTO " + A.GetParamName() + "Reports(Number, GroupId, PanelId, Name, TemplateFileName, rptFile, LastUpdateShamsiDate, LastUpdateTime) VALUES (";
                dataSql2 = dataSql2 + "1400010362, 20, 3114, '_gbimeh04 لیست بیمه ىه تفکیک کاربر بازنشسته', 'Grh_gbimeh04.frx', " + A.GetParamName() + "ReportFileByteArray3, '13990126', '15:03:48');";
                dataCommands.Add(dataSql2);
            }

            //No#03
            dataSql1 = "INSERT INTO " + A.GetParamName() + "Sections(Number, IsDoc, SectionName, ColDebit, ColCredit) VALUES(";
            // Rows 900201 to 900203 store column names as text in ColDebit and ColCredit, and
            // 900202 also fills ColTed97 and ColBes97. Every Sections row here has IsDoc 'D'.
            dataSql1 = dataSql1 + "900201, 'D', 'درآمد', 'Deposit_OldAmount', 'RemindedDeposit_OldAmount');";

            dataCommands.Add(dataSql1);

            //No#04
            dataSql1 = "INSERT INTO " + A.GetParamName() + "Sections(Number, IsDoc, SectionName, ColDebit, ColCredit, ColTed97, ColBes97) VALUES(";
            dataSql1 = dataSql1 + "900202, 'D', 'حقوق', 'Debtor_OldAmount', 'Creditor_OldAmount', 'Ted97', 'Bes97');";

            dataCommands.Add(dataSql1);

            //No#05
            dataSql1 = "INSERT INTO " + A.GetParamName() + "Sections(Number, IsDoc, SectionName, ColDebit, ColCredit) VALUES(";
            dataSql1 = dataSql1 + "900203, 'D', 'بیمه', 'BimehDebtor_OldAmount', 'BimehCreditor_OldAmount');";

            dataCommands.Add(dataSql1);

            //No#06
            dataSql1 = "INSERT INTO " + A.GetParamName() + "Sections(Number, IsDoc) VALUES(";
            // 900204 sets only Number and IsDoc. Every other column gets whatever the table gives
            // an omitted column.
            dataSql1 = dataSql1 + "900204, 'D');";

            dataCommands.Add(dataSql1);

            //No#07
            string myColDebitDeposit_P = "Disabled"; // 	ColDebitDeposit_P
            string myColCreditDeposit_P = "Disabled"; //	ColCreditDeposit_P
            string myColDebitDeposit_M = "Disabled"; // 	ColDebitDeposit_M
            string myColCreditDeposit_M = "Disabled"; //	ColCreditDeposit_M

            // Within each Pr/Mm pair, only the Pr side's debit slot and the Mm side's credit slot
            // name a column; the other two are "Disabled". The _PrS slots name the _M amount
            // columns, while the _PrP slots below name the _P ones.
            string myColDebitDeposit_PrS = "DepositDebtor_M"; // 	ColDebitDeposit_PrS
            string myColCreditDeposit_PrS = "Disabled"; //	ColCreditDeposit_PrS
            string myColDebitDeposit_MmS = "Disabled"; // 	ColDebitDeposit_MmS
            string myColCreditDeposit_MmS = "DepositCreditor_M"; //	ColCreditDeposit_MmS

            string myColDebitDeposit_PrP = "DepositDebtor_P"; // 	ColDebitDeposit_PrP
            string myColCreditDeposit_PrP = "Disabled"; //	ColCreditDeposit_PrP
            string myColDebitDeposit_MmP = "Disabled"; // 	ColDebitDeposit_MmP
            string myColCreditDeposit_MmP = "DepositCreditor_P"; //	ColCreditDeposit_MmP

            // The Ted97/Bes97 values are the same for the PrS and PrP groups. A row with both
            // halves therefore names Ted97 twice and Bes97 twice.
            string myColTed97_PrS = "Ted97";
            string myColBes97_PrS = "Disabled";
            string myColTed97_MmS = "Disabled";
            string myColBes97_MmS = "Bes97";

            string myColTed97_PrP = "Ted97";
            string myColBes97_PrP = "Disabled";
            string myColTed97_MmP = "Disabled";
            string myColBes97_MmP = "Bes97";

            // Unlike the plain deposit slots, the plain Bimeh _P/_M slots name columns, and they
            // hold the same values as the Bimeh _PrS slots: BimehDebtor_M and BimehCreditor_M.
            string myColDebitBimeh_P = "BimehDebtor_M"; // 	ColDebitBimeh_P 9
            string myColCreditBimeh_P = "Disabled"; //	ColCreditBimeh_P 10
            string myColDebitBimeh_M = "Disabled"; // 	ColDebitBimeh_M 11
            string myColCreditBimeh_M = "BimehCreditor_M"; //	ColCreditBimeh_M 12

            string myColDebitBimeh_PrS = "BimehDebtor_M"; // 	ColDebitBimeh_PrS 13
            string myColCreditBimeh_PrS = "Disabled"; //	ColCreditBimeh_PrS 14
            string myColDebitBimeh_MmS = "Disabled"; // 	ColDebitBimeh_MmS 15
            string myColCreditBimeh_MmS = "BimehCreditor_M"; //	ColCreditBimeh_MmS 16

            string myColDebitBimeh_PrP = "BimehDebtor_P"; // 	ColDebitBimeh_PrP 17
            string myColCreditBimeh_PrP = "Disabled"; //	ColCreditBimeh_PrP 18
            string myColDebitBimeh_MmP = "Disabled"; // 	ColDebitBimeh_MmP 19
            string myColCreditBimeh_MmP = "BimehCreditor_P"; //	ColCreditBimeh_MmP 20

            // 900205 fills only the eight Ted97/Bes97 slots.
            dataSql1 = "INSERT INTO " + A.GetParamName() + "Sections(Number, IsDoc, ";
            dataSql1 += "ColTed97_PrS, ColBes97_PrS, ColTed97_MmS, ColBes97_MmS, ";
            dataSql1 += "ColTed97_PrP, ColBes97_PrP, ColTed97_MmP, ColBes97_MmP) VALUES(";
            dataSql1 += "900205, 'D', ";
            dataSql1 += "'" + myColTed97_PrS + "', '" + myColBes97_PrS + "', '" + myColTed97_MmS + "', '" + myColBes97_MmS + "', ";
            dataSql1 += "'" + myColTed97_PrP + "', '" + myColBes97_PrP + "', '" + myColTed97_MmP + "', '" + myColBes97_MmP + "');";

            dataCommands.Add(dataSql1);

            //No#08
            dataSql1 = "INSERT INTO " + A.GetParamName() + "Sections(Number, IsDoc, ";

            // 900206 lists all 32 slots: twelve deposit, eight Ted97/Bes97 and twelve Bimeh. The
            // column list and the VALUES list must name the same slots in the same order. A count
            // mismatch makes the INSERT fail, and an order mismatch stores a name under the wrong
            // slot.
            dataSql1 += "ColDebitDeposit_P, ColCreditDeposit_P, 	ColDebitDeposit_M, ColCreditDeposit_M, ";

            dataSql1 += "ColDebitDeposit_PrS, ColCreditDeposit_PrS, ColDebitDeposit_MmS, ColCreditDeposit_MmS, ";
            dataSql1 += "ColDebitDeposit_PrP, ColCreditDeposit_PrP, ColDebitDeposit_MmP, ColCreditDeposit_MmP, ";

            dataSql1 += "ColTed97_PrS, ColBes97_PrS, ColTed97_MmS, ColBes97_MmS, ";
            dataSql1 += "ColTed97_PrP, ColBes97_PrP, ColTed97_MmP, ColBes97_MmP, ";

            dataSql1 += "ColDebitBimeh_P, ColCreditBimeh_P, ColDebitBimeh_M, ColCreditBimeh_M, ";
            dataSql1 += "ColDebitBimeh_PrS, ColCreditBimeh_PrS, ColDebitBimeh_MmS, ColCreditBimeh_MmS, ";
            dataSql1 += "ColDebitBimeh_PrP, ColCreditBimeh_PrP, ColDebitBimeh_MmP, ColCreditBimeh_MmP) VALUES(";
            dataSql1 += "900206, 'D', ";

            // Changing a local changes every row that uses it. myColDebitDeposit_PrS, for example,
            // goes into 900206, 900208 and 900211.
            dataSql1 += "'" + myColDebitDeposit_P + "', '" + myColCreditDeposit_P + "', '" + myColDebitDeposit_M + "', '" + myColCreditDeposit_M + "', ";

            dataSql1 += "'" + myColDebitDeposit_PrS + "', '" + myColCreditDeposit_PrS + "', '" + myColDebitDeposit_MmS + "', '" + myColCreditDeposit_MmS + "', ";
            dataSql1 += "'" + myColDebitDeposit_PrP + "', '" + myColCreditDeposit_PrP + "', '" + myColDebitDeposit_MmP + "', '" + myColCreditDeposit_MmP + "', ";

            dataSql1 += "'" + myColTed97_PrS + "', '" + myColBes97_PrS + "', '" + myColTed97_MmS + "', '" + myColBes97_MmS + "', ";
            dataSql1 += "'" + myColTed97_PrP + "', '" + myColBes97_PrP + "', '" + myColTed97_MmP + "', '" + myColBes97_MmP + "', ";

            dataSql1 += "'" + myColDebitBimeh_P + "', '" + myColCreditBimeh_P + "', '" + myColDebitBimeh_M + "', '" + myColCreditBimeh_M + "', ";
            dataSql1 += "'" + myColDebitBimeh_PrS + "', '" + myColCreditBimeh_PrS + "', '" + myColDebitBimeh_MmS + "', '" + myColCreditBimeh_MmS + "', ";
            dataSql1 += "'" + myColDebitBimeh_PrP + "', '" + myColCreditBimeh_PrP + "', '" + myColDebitBimeh_MmP + "', '" + myColCreditBimeh_MmP + "');";

            dataCommands.Add(dataSql1);

            //No#09
            dataSql1 = "INSERT INTO " + A.GetParamName() + "Sections(Number, IsDoc, ";
            // 900207 carries only the eight Bimeh _PrS and _PrP slots.
            dataSql1 += "ColDebitBimeh_PrS, ColCreditBimeh_PrS, ColDebitBimeh_MmS, ColCreditBimeh_MmS, ";
            dataSql1 += "ColDebitBimeh_PrP, ColCreditBimeh_PrP, ColDebitBimeh_MmP, ColCreditBimeh_MmP) VALUES(";
            dataSql1 += "900207, 'D', ";
            dataSql1 += "'" + myColDebitBimeh_PrS + "', '" + myColCreditBimeh_PrS + "', '" + myColDebitBimeh_MmS + "', '" + myColCreditBimeh_MmS + "', ";
            dataSql1 += "'" + myColDebitBimeh_PrP + "', '" + myColCreditBimeh_PrP + "', '" + myColDebitBimeh_MmP + "', '" + myColCreditBimeh_MmP + "');";

            dataCommands.Add(dataSql1);

            //No#10
            dataSql1 = "INSERT INTO " + A.GetParamName() + "Sections(Number, IsDoc, ";
            // 900208 carries the twelve deposit slots.
            dataSql1 += "ColDebitDeposit_P, ColCreditDeposit_P, ColDebitDeposit_M, ColCreditDeposit_M, ";
            dataSql1 += "ColDebitDeposit_PrS, ColCreditDeposit_PrS, ColDebitDeposit_MmS, ColCreditDeposit_MmS, ";
            dataSql1 += "ColDebitDeposit_PrP, ColCreditDeposit_PrP, ColDebitDeposit_MmP, ColCreditDeposit_MmP) VALUES(";
            dataSql1 += "900208, 'D', ";
            dataSql1 += "'" + myColDebitDeposit_P + "', '" + myColCreditDeposit_P + "', '" + myColDebitDeposit_M + "', '" + myColCreditDeposit_M + "', ";
            dataSql1 += "'" + myColDebitDeposit_PrS + "', '" + myColCreditDeposit_PrS + "', '" + myColDebitDeposit_MmS + "', '" + myColCreditDeposit_MmS + "', ";
            dataSql1 += "'" + myColDebitDeposit_PrP + "', '" + myColCreditDeposit_PrP + "', '" + myColDebitDeposit_MmP + "', '" + myColCreditDeposit_MmP + "');";

            dataCommands.Add(dataSql1);


            //No#11
            dataSql1 = "";
            dataSql1 += "INSERT INTO " + A.GetParamName() + "Sections(Number, IsDoc, ";
            // 900211 carries the twelve deposit slots plus the _PrS half of Ted97/Bes97, without
            // the _PrP half.
            dataSql1 += "ColDebitDeposit_P, ColCreditDeposit_P, 	ColDebitDeposit_M, ColCreditDeposit_M, ";
            dataSql1 += "ColDebitDeposit_PrS, ColCreditDeposit_PrS, ColDebitDeposit_MmS, ColCreditDeposit_MmS, ";
            dataSql1 += "ColDebitDeposit_PrP, ColCreditDeposit_PrP, ColDebitDeposit_MmP, ColCreditDeposit_MmP, ";
            dataSql1 += "ColTed97_PrS, ColBes97_PrS, ColTed97_MmS, ColBes97_MmS) VALUES(";
            dataSql1 += "900211, 'D', ";
            dataSql1 += "'" + myColDebitDeposit_P + "', '" + myColCreditDeposit_P + "', '" + myColDebitDeposit_M + "', '" + myColCreditDeposit_M + "', ";
            dataSql1 += "'" + myColDebitDeposit_PrS + "', '" + myColCreditDeposit_PrS + "', '" + myColDebitDeposit_MmS + "', '" + myColCreditDeposit_MmS + "', ";
            dataSql1 += "'" + myColDebitDeposit_PrP + "', '" + myColCreditDeposit_PrP + "', '" + myColDebitDeposit_MmP + "', '" + myColCreditDeposit_MmP + "', ";
            dataSql1 += "'" + myColTed97_PrS + "', '" + myColBes97_PrS + "', '" + myColTed97_MmS + "', '" + myColBes97_MmS + "');";

            dataCommands.Add(dataSql1);

            //No#12
            dataSql1 = "";
            dataSql1 += "INSERT INTO " + A.GetParamName() + "Sections(Number, IsDoc, ";
            // 900212 carries all twelve Bimeh slots.
            dataSql1 += "ColDebitBimeh_P, ColCreditBimeh_P, ColDebitBimeh_M, ColCreditBimeh_M, ";
            dataSql1 += "ColDebitBimeh_PrS, ColCreditBimeh_PrS, ColDebitBimeh_MmS, ColCreditBimeh_MmS, ";
            dataSql1 += "ColDebitBimeh_PrP, ColCreditBimeh_PrP, ColDebitBimeh_MmP, ColCreditBimeh_MmP) VALUES(";
            dataSql1 += "900212, 'D', ";
            dataSql1 += "'" + myColDebitBimeh_P + "', '" + myColCreditBimeh_P + "', '" + myColDebitBimeh_M + "', '" + myColCreditBimeh_M + "', ";
            dataSql1 += "'" + myColDebitBimeh_PrS + "', '" + myColCreditBimeh_PrS + "', '" + myColDebitBimeh_MmS + "', '" + myColCreditBimeh_MmS + "', ";
            dataSql1 += "'" + myColDebitBimeh_PrP + "', '" + myColCreditBimeh_PrP + "', '" + myColDebitBimeh_MmP + "', '" + myColCreditBimeh_MmP + "');";

            dataCommands.Add(dataSql1);

            //No#13
            dataSql1 = "";
            dataSql1 += "INSERT INTO " + A.GetParamName() + "Sections(Number, IsDoc, ";
            // 900214, 900218 and 900222 set only the four plain deposit slots, which are all
            // "Disabled". 900216 and 900220 set the four plain Bimeh slots.
            dataSql1 += "ColDebitDeposit_P, ColCreditDeposit_P, ColDebitDeposit_M, ColCreditDeposit_M) VALUES(";
            dataSql1 += "900214, 'D', ";
            dataSql1 += "'" + myColDebitDeposit_P + "', '" + myColCreditDeposit_P + "', '" + myColDebitDeposit_M + "', '" + myColCreditDeposit_M + "');";

            dataCommands.Add(dataSql1);

            //No#14
            dataSql1 = "";
            dataSql1 += "INSERT INTO " + A.GetParamName() + "Sections(Number, IsDoc, ";
            dataSql1 += "ColDebitBimeh_P, ColCreditBimeh_P, ColDebitBimeh_M, ColCreditBimeh_M) VALUES(";
            dataSql1 += "900216, 'D', ";
            dataSql1 += "'" + myColDebitBimeh_P + "', '" + myColCreditBimeh_P + "', '" + myColDebitBimeh_M + "', '" + myColCreditBimeh_M + "');";

            dataCommands.Add(dataSql1);

            //No#15
            dataSql1 = "";
            dataSql1 += "INSERT INTO " + A.GetParamName() + "Sections(Number, IsDoc, ";
            dataSql1 += "ColDebitDeposit_P, ColCreditDeposit_P, ColDebitDeposit_M, ColCreditDeposit_M) VALUES(";
            dataSql1 += "900218, 'D', ";
            dataSql1 += "'" + myColDebitDeposit_P + "', '" + myColCreditDeposit_P + "', '" + myColDebitDeposit_M + "', '" + myColCreditDeposit_M + "');";

            dataCommands.Add(dataSql1);

            //No#16
            dataSql1 = "";
            dataSql1 += "INSERT INTO " + A.GetParamName() + "Sections(Number, IsDoc, ";
            dataSql1 += "ColDebitBimeh_P, ColCreditBimeh_P, ColDebitBimeh_M, ColCreditBimeh_M) VALUES(";
            dataSql1 += "900220, 'D', ";
            dataSql1 += "'" + myColDebitBimeh_P + "', '" + myColCreditBimeh_P + "', '" + myColDebitBimeh_M + "', '" + myColCreditBimeh_M + "');";

            dataCommands.Add(dataSql1);

            //No#17
            dataSql1 = "";
            dataSql1 += "INSERT INTO " + A.GetParamName() + "Sections(Number, IsDoc, ";
            dataSql1 += "ColDebitDeposit_P, ColCreditDeposit_P, ColDebitDeposit_M, ColCreditDeposit_M) VALUES(";
            dataSql1 += "900222, 'D', ";
            dataSql1 += "'" + myColDebitDeposit_P + "', '" + myColCreditDeposit_P + "', '" + myColDebitDeposit_M + "', '" + myColCreditDeposit_M + "');";

            dataCommands.Add(dataSql1);

            // 21 commands are returned: one each for Years, Panels and PanelTypes, three for
            // Reports and fifteen for Sections.
            return dataCommands;
        }

        /// <summary>
        /// Builds the second batch. First come the commands split from four stored scripts:
        /// BimehBaseInfo, Cities, Countries and MaliatBaseInfo, in that order. Then come one
        /// CatalogItems row, one Catalogs row and fifty EmpPaymentReduceTypes rows.
        /// </summary>
        public List<string> GetDataCommands2()
        {
            List<string> dataCommands = new List<string>();
            string dataSql = "";


            dataSql = TEXTINFOS.BimehBaseInfo;
            // Uses the same line-break marks as the schema scripts, but the split is on the
            // five-character marker "SEPL;". A plain ';' inside these scripts therefore does not
            // split them.
            dataSql = dataSql.Replace("~", Environment.NewLine);
            dataSql = dataSql.Replace("!", Environment.NewLine);
            dataSql = dataSql.Replace("?", Environment.NewLine);

            while (true)
            {
                // Each piece before the marker becomes one command without the marker, and the
                // marker's five characters are skipped. When the remaining text starts with the
                // marker, all of that text is added as the last command and the loop ends.
                int i = dataSql.IndexOf("SEPL;");

                if (i == 0)
                {
                    dataCommands.Add(dataSql);
                    break;
                }

                dataCommands.Add(dataSql.Substring(0, i));
                dataSql = dataSql.Substring(i + 5);
            }



            //rows: add cities
            dataSql = TEXTINFOS.Cities;
            // Applies the same marker split to the Cities script. Its commands follow the
            // BimehBaseInfo ones in the list.
            dataSql = dataSql.Replace("~", Environment.NewLine);
            dataSql = dataSql.Replace("!", Environment.NewLine);
            dataSql = dataSql.Replace("?", Environment.NewLine);

            while (true)
            {
                int i = dataSql.IndexOf("SEPL;");

                if (i == 0)
                {
                    dataCommands.Add(dataSql);
                    break;
                }

                dataCommands.Add(dataSql.Substring(0, i));
                dataSql = dataSql.Substring(i + 5);
            }



            //rows: add countries
            dataSql = TEXTINFOS.Countries;
            // Applies the same marker split to the Countries script, added after Cities.
            dataSql = dataSql.Replace("~", Environment.NewLine);
            dataSql = dataSql.Replace("!", Environment.NewLine);
            dataSql = dataSql.Replace("?", Environment.NewLine);

            while (true)
            {
                int i = dataSql.IndexOf("SEPL;");

                if (i == 0)
                {
                    dataCommands.Add(dataSql);
                    break;
                }

                dataCommands.Add(dataSql.Substring(0, i));
                dataSql = dataSql.Substring(i + 5);
            }





            // Applies the same marker split to MaliatBaseInfo, the last of the four script blocks.
            dataSql = TEXTINFOS.MaliatBaseInfo;
            dataSql = dataSql.Replace("~", Environment.NewLine);
            dataSql = dataSql.Replace("!", Environment.NewLine);
            dataSql = dataSql.Replace("?", Environment.NewLine);

            while (true)
            {
                int i = dataSql.IndexOf("SEPL;");

                if (i == 0)
                {
                    dataCommands.Add(dataSql);
                    break;
                }

                dataCommands.Add(dataSql.Substring(0, i));
                dataSql = dataSql.Substring(i + 5);
            }


            //Items: Categoey By Grouped
            dataSql = "INSERT INTO " + A.GetParamName() + "CatalogItems(CatalogTypeId, InformationItemId, MainOrder, MinorOrder, Title) VALUES(";
            // InformationItemId is the integer value of Functions.InformationItems.Personnel plus
            // 47. CatalogTypeId comes from a named value, and the two orders are both 1.
            dataSql = dataSql + A.GetParamName() + "CatalogTypeId, " + (Convert.ToInt32(Functions.InformationItems.Personnel) + 47) + ", 1, 1, 'گروه دایمی کارکرد ');";

            dataCommands.Add(dataSql);

            long CatalogTypeId = 123;
            string myTitle = "No. 1, Table 1-1: 'گروه دایمی کارکرد '";
            string CatalogTitle = "گروه دایمی کارکرد ";
            dataSql = "";
            dataSql += "INSERT INTO " + A.GetParamName() + "Catalogs(CatalogId, CatalogTypeId, Title, Name, Details) VALUES(";
            // The single quotes inside myTitle are doubled so they stay inside the SQL string, and
            // Title becomes '0000. ' followed by myTitle. CatalogTitle has no quotes and goes in
            // as it is, as both Name and Details.
            dataSql += "0, " + A.GetParamName() + "CatalogTypeId, '0000. " + myTitle.Replace("'", "''") + "', '" + CatalogTitle + "', '" + CatalogTitle + "');";

            dataCommands.Add(dataSql);

            //No#4
            dataSql = "INSERT INTO " + A.GetParamName() + "EmpPaymentReduceTypes(Number, Name, Details, CatalogId) VALUES(014, '0015 - حق شغل 1 -', '0015 - حق شغل 1 -', 0);";

            // This first EmpPaymentReduceTypes row gives its Number as the unquoted 014, which SQL
            // reads as 14. Every EmpPaymentReduceTypes row here uses CatalogId 0, the same
            // CatalogId as the Catalogs row added just before.
            dataCommands.Add(dataSql);

            //No#5
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300001, '1- ليست شخص شدن - مستحدثات 97', '1- ليست شخص شدن - مستحدثات 97', 0);";

            // From here on, Number is 300000 plus the number that opens the row's Name: 300001
            // goes with '1-', 300025 with '25-' and 300102 with '102-'. Name and Details hold the
            // same text in every row except 300019, whose Details is longer.
            dataCommands.Add(dataSql);
            dataSql = @"INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) VALUES(300002, '2- تک سرپرست - مستحدثات 97', '2- تک سرپرست - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) VALUES(300003, '3- تاهل - مستحدثات 97', '3- تاهل - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) VALUES(300004, '4- جانبازي - مستحدثات 97', '4- جانبازي - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) VALUES(300005, '5- اولاد تحصيل بديهي از 18 سال به بالا - مستحدثات 97', '5- اولاد تحصيل بديهي از 18 سال به بالا - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) VALUES(300006, '6- اولاد زير 18 سال - مستحدثات 97', '6- اولاد زير 18 سال - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) VALUES(300007, '7- جايزه در مناسبتها - مستحدثات 97', '7- جايزه در مناسبتها - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) VALUES(300008, '8- حقوق معوق سنوات گذشته (مستحدثات 97) - مستحدثات 97', '8- حقوق معوق سنوات گذشته (مستحدثات 97) - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) VALUES(300009, '9- حقوق عقب افتادگی یلدایی - مستحدثات 97', '9- حقوق عقب افتادگی یلدایی - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) VALUES(300010, '10- هديه نوروزي - مستحدثات 97', '10- هديه نوروزي - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) VALUES(300011, '11- اولاد تحصيل بديهي از 18 سال به بالا (کسر) - مستحدثات 97', '11- اولاد تحصيل بديهي از 18 سال به بالا (کسر) - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) VALUES(300012, '12- اولاد زير 18 سال (کسر) - مستحدثات 97', '12- اولاد زير 18 سال (کسر) - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) VALUES(300013, '13- جايزه در مناسبتها (کسر) - مستحدثات 97', '13- جايزه در مناسبتها (کسر) - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) VALUES(300014, '14- حقوق معوق سنوات گذشته (مستحدثات 97) (کسر) - مستحدثات 97', '14- حقوق معوق سنوات گذشته (مستحدثات 97) (کسر) - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) VALUES(300015, '15- حقوق عقب افتادگی یلدایی (کسر) - مستحدثات 97', '15- حقوق عقب افتادگی یلدایی (کسر) - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) VALUES(300016, '16- هديه نوروزي (کسر) - مستحدثات 97', '16- هديه نوروزي (کسر) - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) VALUES(300017, '17- حق شغل کاربر مجوز یک شغله 2 - مستحدثات 97', '17- حق شغل کاربر مجوز یک شغله 2 - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) VALUES(300018, '18- حق شغل کاربر مجوز دو شغله 2 - مستحدثات 97', '18- حق شغل کاربر مجوز دو شغله 2 - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) VALUES(300019, '19- عيدي مناسبتی عمومي کشوري -', '19- عيدي مناسبتی عمومي کشوري - جدول 18-1', 0);";

            dataCommands.Add(dataSql);

            //No#17
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300020, '20- حقوق معوق سنوات گذشته  تعديلات سال 1400 - مستحدثات 98', '20- حقوق معوق سنوات گذشته  تعديلات سال 1400 - مستحدثات 98', 0);";

            dataCommands.Add(dataSql);

            //No#18
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300021, '21- ضريب افزايش مبالغ حق مسكن، فرزند، هيات علمي، ضريب طبقه‌بندي - کمتر از حداقل 2 - مستحدثات 97', '21- ضريب افزايش مبالغ حق مسكن، فرزند، هيات علمي، ضريب طبقه‌بندي - کمتر از حداقل 2 - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);

            //No#19
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300022, '22- حق مذاکره جمعي شاغلين 2 - مستحدثات 97', '22- حق مذاکره جمعي شاغلين 2 - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);

            //No#20
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300023, '23- حق مذاکره جمعي بازنشستگان و ازکارافتاده کلی - مستحدثات 97', '23- حق مذاکره جمعي بازنشستگان و ازکارافتاده کلی - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);

            //No#21
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300024, '24- حق مذاکره جمعي - کسر - مستحدثات 97', '24- حق مذاکره جمعي - کسر - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);

            //No#22
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300025,  '25- سختي کار - معاف - مستحدثات 97', '25- سختي کار - معاف - مستحدثات 97', 0);";

            dataCommands.Add(dataSql);

            //No#23
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300102,  '102- حقوق و مزایای ماهانه - جدول 1-1 (کادر پزشکی)', '102- حقوق و مزایای ماهانه - جدول 1-1 (کادر پزشکی)', 0);";

            // After 300025 the numbers jump to 300102 and then run with gaps (104 to 109, and 117
            // and 118, are skipped). Number is therefore not a count of rows.
            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300103,  '103- حقوق و مزایای ماهانه - جدول 1-2 (غیر از کادر پزشکی)', '103- حقوق و مزایای ماهانه - جدول 1-2 (غیر از کادر پزشکی)', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300110,  '110- هزینه سختی کار', '110- هزینه سختی کار', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300111,  '111- حق رشد، ارتقاء مرتبه علمی، حق امتحان ورودی، حق تالیف، حق ترجمه دائم و موقت', '111- حق رشد، ارتقاء مرتبه علمی، حق امتحان ورودی، حق تالیف، حق ترجمه دائم و موقت', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300112,  '112- ایثارگری', '112- ایثارگری', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300113,  '113- حق مسئولیت', '113- حق مسئولیت', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300114,  '114- حق کنشکی، حق تعلیم و تربیت و حق مطالعه', '114- حق کنشکی، حق تعلیم و تربیت و حق مطالعه', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300115,  '115- کمک هزینه اولاد تحصیلی', '115- کمک هزینه اولاد تحصیلی', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300116,  '116- تفاوت حقوق اعضاء هیئت علمی بین حداقل و حداکثر مرتبه', '116- تفاوت حقوق اعضاء هیئت علمی بین حداقل و حداکثر مرتبه', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300119,  '119- هزینه اضافه کار', '119- هزینه اضافه کار', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300120,  '120- هزینه خطر', '120- هزینه خطر', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300121,  '121- هزینه مجاورت با خطر', '121- هزینه مجاورت با خطر', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300122,  '122- حق جذب', '122- حق جذب', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300123,  '123- هزینه فوق العاده ویژه', '123- هزینه فوق العاده ویژه', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300124,  '124- حق اقامت در مناطق مرزی', '124- حق اقامت در مناطق مرزی', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300125,  '125- حق خوابگاه', '125- حق خوابگاه', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300126,  '126- حق کشیک تلفن و خدمات درمانی', '126- حق کشیک تلفن و خدمات درمانی', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300127,  '127- حق اولاد اجتماعی و شوهر', '127- حق اولاد اجتماعی و شوهر', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300128,  '128- حق احراز اشخاص حقوقی بین المللی', '128- حق احراز اشخاص حقوقی بین المللی', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300129,  '129- حق اشتغال در ماموریت', '129- حق اشتغال در ماموریت', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300130,  '130- هزینه استفاده از وسائل نقلیه شخصی - خودرو', '130- هزینه استفاده از وسائل نقلیه شخصی - خودرو', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300131,  '131- هزینه استفاده از وسائل نقلیه شخصی - موتورسیکلت', '131- هزینه استفاده از وسائل نقلیه شخصی - موتورسیکلت', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300132,  '132- هزینه اشتغال در روستاهای بزرگ و مهم و کمبود امکانات بهداشتی و درمانی', '132- هزینه اشتغال در روستاهای بزرگ و مهم و کمبود امکانات بهداشتی و درمانی', 0);";

            dataCommands.Add(dataSql);
            dataSql = @"
INSERT INTO " + A.GetParamName() + @"EmpPaymentReduceTypes(Number, Name, Details, CatalogId) 
VALUES(300133,  '133- هزینه متوسط افت پذیرفته شدگان آزمون ورودی و مراکز دانشگاهی', '133- هزینه متوسط افت پذیرفته شدگان آزمون ورودی و مراکز دانشگاهی', 0);";

            dataCommands.Add(dataSql);

            // The fifty EmpPaymentReduceTypes rows end the list, after the four script blocks and
            // the two catalog rows.
            return dataCommands;
        }
        /// <summary>
        /// Returns a new empty list on each call, so a caller that runs its commands runs none.
        /// </summary>
        public List<string> GetDataCommands3()
        {
            List<string> dataCommands = new List<string>();
            return dataCommands;
        }

        /// <summary>
        /// Makes sure a Database folder exists under Functions.InstallPath. On success it sets
        /// dbFilesPath to that folder with a trailing backslash and returns an empty string. If
        /// creating the folder throws, it returns a message with the exception text and leaves
        /// dbFilesPath as it was. Callers tell the two cases apart by whether the result is empty.
        /// </summary>
        public string GetNewDatabaseFilesPath(ref string dbFilesPath)
        {
            //rows: check up operation files path
            try
            {
                // Directory.CreateDirectory also makes any missing parent folders and does nothing
                // when the folder already exists, so the Exists test only saves a call.
                if (Directory.Exists(Functions.InstallPath + "Database") == false)
                {
                    DirectoryInfo di = Directory.CreateDirectory(Functions.InstallPath + "Database");
                }
            }
            catch (Exception ex)
            {
                return "فایل عملیات بازیابی با مشکل رویرو شده است" + Environment.NewLine + ex.Message;
            }

            // Built by plain concatenation: an InstallPath of X\ gives X\Database\, which
            // CreateDatabase then puts in front of the file names.
            dbFilesPath = Functions.InstallPath + @"Database\";

            return "";
        }
        /// <summary>
        /// Creates the database dbName through db and returns an empty string, or an error message
        /// if a step throws. The MySQL branch does not use dbFilesPath. The SQL Server branch first
        /// fills dbFilesPath through GetNewDatabaseFilesPath and puts both database files there.
        /// </summary>
        public string CreateDatabase(DBAccess db, string dbName, ref string dbFilesPath)
        {
            if (db.DatabaseType == DatabaseTypes.MySQL)
            {
                string restoreDir = dbFilesPath;

                // With IF NOT EXISTS, a repeat call with an existing name succeeds without
                // changing anything. The new schema gets utf8mb4 and utf8mb4_persian_ci as its
                // defaults, and the name is backtick-quoted.
                string rtrn_Qry = @"
                 CREATE SCHEMA IF NOT EXISTS " + QuoteMySqlName(dbName) + @"
                    DEFAULT CHARACTER SET utf8mb4
                    COLLATE utf8mb4_persian_ci ;
                ";
                try
                {
                    // MySQL commits any open transaction when it runs CREATE SCHEMA, so the
                    // statement is run with RunQueryWithTransaction off. The flag is set back on
                    // once RunSQL returns.
                    db.ResetDB();
                    db.RunQueryWithTransaction = false;
                    int x = db.RunSQL(rtrn_Qry);
                    db.RunQueryWithTransaction = true;

                    return "";
                }
                catch (Exception ex)
                {
                    return "خطا - در تهیه فایل نسخه پشتیبان" + Environment.NewLine + ex.Message;
                }
            }
            else
            {
                //rows: check up operation files path
                string rtrn_value = GetNewDatabaseFilesPath(ref dbFilesPath);
                // A non-empty result means the folder could not be made. That message is passed
                // straight back, and nothing is sent to the server.
                if (rtrn_value.Equals("") == false) return rtrn_value;




                string restoreDir = dbFilesPath;
                // Single quotes in the path are doubled because the path sits inside a quoted
                // FILENAME literal. For dbName Pay and dbFilesPath X\Database\, the data file is
                // X\Database\Pay.mdf and the log is X\Database\Pay_log.ldf, with the logical names
                // [Pay] and [Pay_log].
                string filePath = (restoreDir + dbName).Replace("'", "''");

                // USE master comes first in the same batch, so the CREATE DATABASE runs from
                // master rather than from whatever database the connection had open.
                string rtrn_Qry = "USE master ";
                rtrn_Qry = rtrn_Qry + "CREATE DATABASE " + QuoteSqlServerName(dbName) + " ON ";
                rtrn_Qry = rtrn_Qry + "(NAME = " + QuoteSqlServerName(dbName) + ",FILENAME='" + filePath + ".mdf' ) ";
                rtrn_Qry = rtrn_Qry + "LOG ON (NAME =" + QuoteSqlServerName(dbName + "_log") + ",FILENAME='" + filePath + "_log.ldf')";
                try
                {
                    db.ResetDB();
                    // SQL Server does not allow CREATE DATABASE inside a user transaction, hence
                    // the off-then-on switch around RunSQL.
                    db.RunQueryWithTransaction = false;
                    db.RunSQL(rtrn_Qry);
                    db.RunQueryWithTransaction = true;

                    return "";
                }
                catch (Exception ex)
                {
                    return "خطا - در تهیه فایل نسخه پشتیبان" + Environment.NewLine + ex.Message;
                }
            }
        }
        /// <summary>
        /// Drops dbName, choosing the syntax by the DatabaseType parameter rather than by
        /// db.DatabaseType. With MySQL's IF EXISTS, dropping an absent database succeeds. The SQL
        /// Server form throws in that case, and also for a database still in use; either way the
        /// caller gets the message back.
        /// </summary>
        public string DropDatabase(DBAccess db, string dbName, DatabaseTypes DatabaseType)
        {
            string rtrn_Qry = "";
            if (DatabaseType == DatabaseTypes.MySQL)
            {
                rtrn_Qry = "Drop Database IF Exists " + QuoteMySqlName(dbName) + ";";
            }
            else
            {
                rtrn_Qry = @"DROP DATABASE " + QuoteSqlServerName(dbName) + ";";
            }

            try
            {
                db.ResetDB();
                // DROP DATABASE cannot run inside a user transaction on SQL Server, so
                // transactions are off for this statement only, as in CreateDatabase.
                db.RunQueryWithTransaction = false;
                db.RunSQL(rtrn_Qry);
                db.RunQueryWithTransaction = true;

                return "";
            }
            catch (Exception ex)
            {
                return "خطا - در تهیه فایل نسخه پشتیبان" + Environment.NewLine + ex.Message;
            }
        }
    }
}

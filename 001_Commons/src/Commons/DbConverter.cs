/*
 * Copies data from a source database into a destination database, one table at a time. The
 * two-argument TransferData first checks the version stored in the source. It then calls
 * DeleteDestinationData, which creates the schema when the destination has no tables and empties
 * every listed table in reverse list order. After that it copies each table in GetAllTables order
 * through the four-argument TransferData. Per table, non-binary columns go out as batched insert
 * statements, binary columns follow as one update per cell, and tables named by GetIdentityTables
 * are wrapped in the destination's identity-insert statements. Progress windows and FarsiMSG
 * messages report the work, and a failed insert batch ends the transfer with false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DbTypes = Commons.DatabaseTypes;

namespace Commons
{
    /// <summary>
    /// Pairs a name with a value; in GetBinaryContentTables the Name is the bracketed table name
    /// and the Value the bracketed column name holding binary content.
    /// </summary>
    public class NameValuePair
    {
        /// <summary>
        /// The empty default is always overwritten by the constructor, which stores whatever it is
        /// given, null included.
        /// </summary>
        public string Name = "";
        public string Value;

        public NameValuePair(string Name, string Value)
        {
            this.Name = Name;
            this.Value = Value;
        }
    }


    public partial class DbConverter
    {
        /// <summary>
        /// The class holds no state; each list method builds a new list on every call.
        /// </summary>
        public DbConverter()
        {
        }

        /// <summary>
        /// Tables for which TransferData runs the destination's identity-insert statements around
        /// the copy, matched by HasIdentity. Entries must equal the GetAllTables entries character
        /// for character. Of the tables in GetAllTables, [dbo].[banks_account] is the one not
        /// listed here.
        /// </summary>
        public List<string> GetIdentityTables()
        {
            List<string> Values = new List<string>();
            Values.Add("[dbo].[accounts]");
            Values.Add("[dbo].[account_checking]");
            Values.Add("[dbo].[Department]");
            Values.Add("[dbo].[Detail]");
            Values.Add("[dbo].[advanced_store_types]");
            Values.Add("[dbo].[AdvancedSubTypes]");
            Values.Add("[dbo].[AdvancedTypes]");
            Values.Add("[dbo].[article_categories]");
            Values.Add("[dbo].[Articles]");
            Values.Add("[dbo].[article_store]");
            Values.Add("[dbo].[article_store_buyers]");
            Values.Add("[dbo].[article_store_sellers]");
            Values.Add("[dbo].[article_units]");
            Values.Add("[dbo].[City]");
            Values.Add("[dbo].[costing_data]");
            Values.Add("[dbo].[costing_form]");
            Values.Add("[dbo].[cost_types]");
            Values.Add("[dbo].[credits]");
            Values.Add("[dbo].[customer_category]");
            Values.Add("[dbo].[cutomer_category_price]");
            Values.Add("[dbo].[customer_credit]");
            Values.Add("[dbo].[customer_price_category]");
            Values.Add("[dbo].[Customers]");
            Values.Add("[dbo].[customers_phone]");
            Values.Add("[dbo].[donation_transfers]");
            Values.Add("[dbo].[donations_cost_items]");
            Values.Add("[dbo].[donations_forms]");
            Values.Add("[dbo].[donations_forms_item]");
            Values.Add("[dbo].[donation_types]");
            Values.Add("[dbo].[EventsRegister]");
            Values.Add("[dbo].[EventsTypes]");
            Values.Add("[dbo].[estates]");
            Values.Add("[dbo].[estateservices]");
            Values.Add("[dbo].[factors]");
            Values.Add("[dbo].[factor_property_forms]");
            Values.Add("[dbo].[factor_type]");
            Values.Add("[dbo].[factors_payment]");
            Values.Add("[dbo].[Fiscalyear_detail]");
            Values.Add("[dbo].[Fiscalyear_header]");
            Values.Add("[dbo].[HardwareConfig]");
            Values.Add("[dbo].[HardwareItems]");
            Values.Add("[dbo].[inputOutput]");
            Values.Add("[dbo].[invoices]");
            Values.Add("[dbo].[oldreceipts]");
            Values.Add("[dbo].[OrderCategory]");
            Values.Add("[dbo].[Orders]");
            Values.Add("[dbo].[payments]");
            Values.Add("[dbo].[persons]");
            Values.Add("[dbo].[persons_others]");
            Values.Add("[dbo].[Prifile]");
            Values.Add("[dbo].[projectlog]");
            Values.Add("[dbo].[Projector_Log]");
            Values.Add("[dbo].[properties]");
            Values.Add("[dbo].[property_forms]");
            Values.Add("[dbo].[quick_setting]");
            Values.Add("[dbo].[receipts]");
            Values.Add("[dbo].[RegisterCategory]");
            Values.Add("[dbo].[RoomTypes]");
            Values.Add("[dbo].[service_free]");
            Values.Add("[dbo].[service_other_gender]");
            Values.Add("[dbo].[services]");
            Values.Add("[dbo].[services_gender]");
            Values.Add("[dbo].[services_limit]");
            Values.Add("[dbo].[services_price]");
            Values.Add("[dbo].[SystemUserLog]");
            Values.Add("[dbo].[Transaction]");
            Values.Add("[dbo].[user_ban]");
            Values.Add("[dbo].[Users]");
            Values.Add("[dbo].[user_setting]");
            Values.Add("[dbo].[vasayel]");
            Values.Add("[dbo].[vasayel_coding]");
            Values.Add("[dbo].[vasayel_categories]");
            Values.Add("[dbo].[vasayel_category_form]");
            Values.Add("[dbo].[vasayel_code_group]");
            Values.Add("[dbo].[vasayel_forms]");
            Values.Add("[dbo].[vasayel_innerForms]");
            Values.Add("[dbo].[vasayel_manual]");
            Values.Add("[dbo].[vasayel_prices]");
            Values.Add("[dbo].[vasayel_rent_form]");
            Values.Add("[dbo].[violation_types]");
            Values.Add("[dbo].[visitCustomer]");
            Values.Add("[dbo].[visitors]");
            Values.Add("[dbo].[work_days]");
            Values.Add("[dbo].[works]");
            Values.Add("[dbo].[works_categories]");
            Values.Add("[dbo].[workshop]");
            Values.Add("[dbo].[works_store_buyers]");
            Values.Add("[dbo].[works_store_sellers]");
            Values.Add("[dbo].[works_types]");
            Values.Add("[dbo].[works_units]");
            Values.Add("[dbo].[BaseInfo]");
            Values.Add("[dbo].[workFlows]");
            Values.Add("[dbo].[workBudgetPlanning]");
            return Values;

        }

        /// <summary>
        /// Table and column pairs in the same bracketed form as the table lists, with Name the
        /// table and Value the column. Most columns are [Picture]; [dbo].[persons] uses lowercase
        /// [picture], and HardwareConfig, user_setting and Projector_Log name other columns.
        /// </summary>
        public List<NameValuePair> GetBinaryContentTables()
        {
            List<NameValuePair> Values = new List<NameValuePair>();
            Values.Add(new NameValuePair("[dbo].[Articles]", "[Picture]"));
            Values.Add(new NameValuePair("[dbo].[Customers]", "[Picture]"));
            Values.Add(new NameValuePair("[dbo].[estateservices]", "[Picture]"));
            Values.Add(new NameValuePair("[dbo].[factors]", "[Picture]"));
            Values.Add(new NameValuePair("[dbo].[HardwareConfig]", "[BaseImage]"));
            Values.Add(new NameValuePair("[dbo].[Orders]", "[Picture]"));
            Values.Add(new NameValuePair("[dbo].[persons]", "[picture]"));
            Values.Add(new NameValuePair("[dbo].[persons_others]", "[Picture]"));
            Values.Add(new NameValuePair("[dbo].[projectlog]", "[Picture]"));
            Values.Add(new NameValuePair("[dbo].[properties]", "[Picture]"));
            Values.Add(new NameValuePair("[dbo].[user_setting]", "[Value]"));
            Values.Add(new NameValuePair("[dbo].[vasayel]", "[Picture]"));
            Values.Add(new NameValuePair("[dbo].[Projector_Log]", "[BasePicture]"));
            return Values;
        }

        /// <summary>
        /// Sets the copy order: TransferData copies tables first to last and DeleteDestinationData
        /// empties them last to first, so moving an entry changes both orders. A table missing from
        /// this list is neither emptied nor copied, even if GetIdentityTables names it.
        /// </summary>
        public List<string> GetAllTables()
        {
            List<string> Values = new List<string>();
            Values.Add("[dbo].[BaseInfo]");
            Values.Add("[dbo].[Department]");
            Values.Add("[dbo].[Detail]");
            Values.Add("[dbo].[EventsRegister]");
            Values.Add("[dbo].[estates]");
            Values.Add("[dbo].[estateservices]");
            Values.Add("[dbo].[Fiscalyear_detail]");
            Values.Add("[dbo].[Fiscalyear_header]");
            Values.Add("[dbo].[HardwareConfig]");
            Values.Add("[dbo].[HardwareItems]");
            Values.Add("[dbo].[OrderCategory]");
            Values.Add("[dbo].[Orders]");
            Values.Add("[dbo].[Prifile]");
            Values.Add("[dbo].[projectlog]");
            Values.Add("[dbo].[Projector_Log]");
            Values.Add("[dbo].[RegisterCategory]");
            Values.Add("[dbo].[RoomTypes]");
            Values.Add("[dbo].[service_free]");
            Values.Add("[dbo].[service_other_gender]");
            Values.Add("[dbo].[SystemUserLog]");
            Values.Add("[dbo].[Transaction]");
            Values.Add("[dbo].[accounts]");
            Values.Add("[dbo].[banks_account]");
            Values.Add("[dbo].[advanced_store_types]");
            Values.Add("[dbo].[AdvancedSubTypes]");
            Values.Add("[dbo].[AdvancedTypes]");
            Values.Add("[dbo].[article_categories]");
            Values.Add("[dbo].[Articles]");
            Values.Add("[dbo].[article_store]");
            Values.Add("[dbo].[article_store_buyers]");
            Values.Add("[dbo].[article_store_sellers]");
            Values.Add("[dbo].[article_units]");
            Values.Add("[dbo].[City]");
            Values.Add("[dbo].[costing_data]");
            Values.Add("[dbo].[costing_form]");
            Values.Add("[dbo].[cost_types]");
            Values.Add("[dbo].[credits]");
            Values.Add("[dbo].[customer_category]");
            Values.Add("[dbo].[cutomer_category_price]");
            Values.Add("[dbo].[customer_credit]");
            Values.Add("[dbo].[customer_price_category]");
            Values.Add("[dbo].[Customers]");
            Values.Add("[dbo].[payments]");
            Values.Add("[dbo].[account_checking]");
            Values.Add("[dbo].[customers_phone]");
            Values.Add("[dbo].[donations_forms]");
            Values.Add("[dbo].[donations_forms_item]");
            Values.Add("[dbo].[donation_transfers]");
            Values.Add("[dbo].[donations_cost_items]");
            Values.Add("[dbo].[donation_types]");
            Values.Add("[dbo].[EventsTypes]");
            Values.Add("[dbo].[factors]");
            Values.Add("[dbo].[factor_property_forms]");
            Values.Add("[dbo].[factor_type]");
            Values.Add("[dbo].[factors_payment]");
            Values.Add("[dbo].[inputOutput]");
            Values.Add("[dbo].[invoices]");
            Values.Add("[dbo].[oldreceipts]");
            Values.Add("[dbo].[properties]");
            Values.Add("[dbo].[property_forms]");
            Values.Add("[dbo].[quick_setting]");
            Values.Add("[dbo].[receipts]");
            Values.Add("[dbo].[services]");
            Values.Add("[dbo].[services_price]");
            Values.Add("[dbo].[user_ban]");
            Values.Add("[dbo].[violation_types]");
            Values.Add("[dbo].[visitCustomer]");
            Values.Add("[dbo].[visitors]");
            Values.Add("[dbo].[vasayel_rent_form]");
            Values.Add("[dbo].[work_days]");
            Values.Add("[dbo].[works]");
            Values.Add("[dbo].[works_categories]");
            Values.Add("[dbo].[workshop]");
            Values.Add("[dbo].[works_store_buyers]");
            Values.Add("[dbo].[works_store_sellers]");
            Values.Add("[dbo].[works_types]");
            Values.Add("[dbo].[works_units]");
            Values.Add("[dbo].[Users]");
            Values.Add("[dbo].[workFlows]");
            Values.Add("[dbo].[workBudgetPlanning]");
            Values.Add("[dbo].[services_gender]");
            Values.Add("[dbo].[services_limit]");
            Values.Add("[dbo].[user_setting]");
            Values.Add("[dbo].[persons]");
            Values.Add("[dbo].[persons_others]");
            Values.Add("[dbo].[vasayel]");
            Values.Add("[dbo].[vasayel_coding]");
            Values.Add("[dbo].[vasayel_categories]");
            Values.Add("[dbo].[vasayel_category_form]");
            Values.Add("[dbo].[vasayel_code_group]");
            Values.Add("[dbo].[vasayel_forms]");
            Values.Add("[dbo].[vasayel_innerForms]");
            Values.Add("[dbo].[vasayel_manual]");
            Values.Add("[dbo].[vasayel_prices]");

            return Values;
        }

        public bool HasIdentity(string table)
        {

            // The list is rebuilt on each call, once per copied table. List.Contains compares
            // strings exactly, so "[dbo].[users]" would not match "[dbo].[Users]" and that table
            // would be copied without the identity statements.
            List<string> list = GetIdentityTables();

            return list.Contains(table);
        }

        public bool DeleteDestinationData(DBAccess db)
        {
            string sql = "";
            db.ResetDB();

            // Only a destination with no tables at all receives the schema commands; one that
            // already has some tables goes straight to deletion.
            if (db.ExistAnyTable() == false)
            {

                DatabaseHelperClass d = new DatabaseHelperClass();

                // The commands depend on the destination's DatabaseType, and each one is run as a
                // separate RunSQL call.
                List<string> commands = d.GetSchemaCommands(db.DatabaseType);

                PGS pgsx = PGS.ShowPgs("اعمال ساختار جداول در بانک اطلاعاتی مقصد...");
                pgsx.MaxValue = commands.Count;
                foreach (string command in commands)
                {
                    db.ResetDB();

                    int num = db.RunSQL(command);
                    pgsx.Increase();
                }

                pgsx.Close();
            }

            List<string> tables = GetAllTables();

            PGS pgs = PGS.ShowPgs("حذف اطلاعات از جداول بانک اطلاعاتی مقصد...");
            pgs.MaxValue = tables.Count;
            db.ResetDB();// حذف اطلاعات جداول با ترتیب طبق جدول قبلی
            // Walking backwards empties the last table in GetAllTables first, for example
            // vasayel_prices before Users. Each table is therefore emptied before any table that
            // TransferData fills ahead of it.
            for (int i = tables.Count - 1; i >= 0; i--)
            {
                string table = tables[i];

                // For example: delete from [dbo].[Users];
                sql = "delete from " + table + ";";
                try
                {
                    int num1 = db.RunSQL(sql);
                }
                catch (Exception ex)
                {
                    // The first failing table stops the loop. Tables already emptied stay empty,
                    // and tables earlier in GetAllTables keep their rows.
                    pgs.Close();
                    FarsiMSG.Show("خطا در حذف اطلاعات از جدول: " + table + Environment.NewLine + ex.Message);
                    return false;
                }

                pgs.Increase();
            }
            pgs.Close();

            return true;
        }

        /// <summary>
        /// Copies one table. It reads every source row, sends the non-binary columns as batched
        /// inserts, then writes each binary cell with an update. Returns true for an empty source
        /// table. Returns false after closing pgs and showing the error when an insert batch fails.
        /// </summary>
        public bool TransferData(DBAccess dbSource, DBAccess dbDestination, string table, PGS pgs)
        {
            // p1 and p2 go around the table and column names in the insert text. Both are empty on
            // every path, so the table keeps the brackets it has in GetAllTables and column names
            // appear bare.
            string p1 = "";
            string p2 = "";
            if (dbDestination.DatabaseType == DbTypes.Access)
            {
                p1 = "";
                p2 = "";
            }
            bool hasIdentity = this.HasIdentity(table);

            dbSource.ResetDB();
            // select * gives the source's column order; the first column is later used as the row
            // key for binary updates.
            dbSource.SelectSql = "select * from " + table;

            DataTable dt = dbSource.LoadRecords();

            // For a table with no rows, nothing is inserted and no identity statement is run.
            if (dbSource.IsEmptyTable(dt))
                return true;

            string sql = "";

            // Counts the rows appended so far, to decide when the pending statements are sent.
            int trys = 0;

            if (hasIdentity)
            {
                // Runs before any insert. GetIdentityInsertAfter is run at the end, and also
                // before returning on a failed batch.
                int num = dbDestination.RunSQL(dbDestination.GetIdentityInsertBefor(table));

            }

            List<string> BinaryColums = new List<string>();

            string insertCommand;

            int num2;

            // ************** ستون هایی که باینری هستند را شناسایی می کنیم ***************
            foreach (DataColumn dc in dt.Columns)
            {
                // Binary columns are left out of the insert text and written later by update,
                // since a byte array's ToString yields its type name rather than its bytes.
                if (this.IsBinaryColumn(table, dc.ColumnName))
                    BinaryColums.Add(dc.ColumnName);
            }

            // ********************* دستور عمومی بازیابی رکوردها ***********************
            insertCommand = "insert into " + p1 + table + p2 + "(";
            // num2 counts the included columns so that a comma goes before each one except the
            // first.
            num2 = 0;
            foreach (DataColumn dc in dt.Columns)
            {
                if (BinaryColums.Contains(dc.ColumnName)) continue;
                num2++;
                if (num2 != 1) insertCommand += ",";
                insertCommand += p1 + dc.ColumnName + p2;
            }
            // For example, with columns Id, Name and binary Picture this yields: insert into
            // [dbo].[Articles](Id,Name) values
            insertCommand += ") values";

            foreach (DataRow dr in dt.Rows)
            {
                trys++;
                // Each row appends a complete insert statement, so several statements build up in
                // sql until they are sent.
                sql += insertCommand + "(";
                num2 = 0;
                foreach (DataColumn dc in dt.Columns)
                {
                    if (BinaryColums.Contains(dc.ColumnName)) continue;

                    num2++;
                    string str = "";

                    // A DataRow returns DBNull.Value for a database null, not a C# null; such
                    // cells are written as NULL. A C# null or empty text is written as 0 or as an
                    // empty quoted string.
                    if (dr.IsNull(dc.ColumnName))
                    {
                        str = "NULL";
                    }
                    else if (dr[dc.ColumnName] == null)
                    {
                        if (dc.DataType == typeof(Boolean))
                        {
                            str = "0";
                        }
                        else if (dc.DataType == typeof(String))
                        {
                            // Emits two double-quote characters: an empty text in the same quoted
                            // form used for other values below.
                            str = "\"\"";
                        }
                        else
                        {
                            str = "0";
                        }
                    }
                    else if (dr[dc.ColumnName].ToString().Equals(""))
                    {
                        // Covers values whose text is empty. For string columns this is the empty
                        // string, which gives the same output as the branch above.
                        if (dc.DataType == typeof(Boolean))
                        {
                            str = "0";
                        }
                        else if (dc.DataType == typeof(String))
                        {
                            str = "\"\"";
                        }
                        else
                        {
                            str = "0";
                        }
                    }
                    else
                    {
                        if (dc.DataType == typeof(bool))
                        {
                            // Booleans become an unquoted 1 or 0. Every other type, numbers
                            // included, is quoted, so 5 becomes "5" and a row (5, He) becomes
                            // values("5","He");
                            if ((bool)dr[dc.ColumnName])
                            {
                                str = "1";
                            }
                            else
                            {
                                str = "0";
                            }
                        }
                        else
                        {
                            // Text is wrapped in double quotes and each embedded double quote is
                            // doubled, e.g. He said "hi" becomes "He said ""hi""". Dates and
                            // decimals are written in the invariant culture, whatever the user's.
                            str = "\"" + Convert.ToString(dr[dc.ColumnName], System.Globalization.CultureInfo.InvariantCulture).Replace("\"", "\"\"") + "\"";
                        }
                    }

                    // Uses the same comma rule as the column list, so values line up one to one
                    // with the column names.
                    if (num2 > 1) sql += ",";

                    sql += str;
                }
                sql += ");";

                // Sends the pending statements after every fourth row and after the last row. With
                // 10 rows the batches hold rows 1–4, 5–8 and 9–10; a 3-row table goes out as one
                // batch when trys reaches 3.
                if (trys % 4 == 0 || trys == dt.Rows.Count)
                {
                    dbDestination.ResetDB();
                    try
                    {
                        int num1 = dbDestination.RunSQL(sql);

                        // sql is cleared only after a successful send; on failure the method
                        // returns and the pending text is dropped.
                        sql = "";
                    }
                    catch (Exception ex)
                    {
                        // The identity statement is closed before the error is reported, so the
                        // destination is not left in identity-insert mode for this table.
                        if (hasIdentity)
                        {
                            int num = dbDestination.RunSQL(dbDestination.GetIdentityInsertAfter(table));
                        }

                        // Closes the caller's progress window; the caller returns at once on false
                        // and does not close it again.
                        pgs.Close();
                        FarsiMSG.Show("خطا در بازیابی اطلاعات جدول: " + table + Environment.NewLine + ex.Message);
                        return false;
                    }
                }

            }

            // انتقال ستون های باینری
            if (BinaryColums.Count > 0)
            {
                // Runs after every insert batch has been sent, so each row to update already
                // exists in the destination.
                foreach (DataRow dr in dt.Rows)
                {
                    foreach (String s in BinaryColums)
                    {
                        // A database null is DBNull, which passes the null test but has an empty
                        // ToString. Such cells are skipped by the second test, so only cells with
                        // content are written.
                        if (dr[s] != null)
                            if (dr[s].ToString().Equals("") == false)
                            {
                                dbDestination.ResetDB();
                                // The cell is cast to byte[], so the column must hold byte arrays.
                                dbDestination.AddFieldValue(s, (byte[])dr[s]);
                                // Rows are matched on the first column with an unquoted value, for
                                // example Id=5; so the first column must identify each row.
                                dbDestination.Condition = dt.Columns[0].ColumnName + "=" + dr[dt.Columns[0].ColumnName].ToString() + ";";
                                dbDestination.Update();
                                dbDestination.ResetDB();
                            }
                    }
                }
            }

            // Closes the identity statement opened before the inserts, after both the insert and
            // binary passes have finished.
            if (hasIdentity)
            {

                int num = dbDestination.RunSQL(dbDestination.GetIdentityInsertAfter(table));

            }

            return true;
        }

        /// <summary>
        /// Entry point for a full transfer: version check, destination cleanup, then a copy of
        /// every table in GetAllTables, with one progress window for all of them.
        /// </summary>
        public bool TransferData(DBAccess dbSource, DBAccess dbDestination)
        {
            // Reads Version from the first row of the source's Miscellaneous_functions table.
            DataR dr = dbSource.GetFirstRow2("Select * from Miscellaneous_functions");

            Int64 version = dr.Long("Version");

            // A source whose version is below Functions.DbVersion is refused: the source is
            // disconnected, the message is shown, and the destination is left untouched. An equal
            // or higher version goes ahead.
            if (version < Functions.DbVersion)
            {
                dbSource.DisConnect();

                string mssg = "!لطفا نرم افزار مرکز مدیریت را بروز رسانی نمایید" + Environment.NewLine;
                mssg += "تعداد صدها تغییر جهت مهاجرت اطلاعات از نسخه قدیمی تا نسخه فعلی در ساختار بانک اطلاعاتی" + Environment.NewLine;
                mssg += "برای بروز رسانی نرم افزار به قسمت امکانات نرم افزار مراجعه و فایل نصب را دریافت نمایید";


                FarsiMSG.Show(mssg);

                return false;
            }

            // Runs before any copy, so the schema exists and the listed tables are emptied before
            // rows arrive.
            bool ret = DeleteDestinationData(dbDestination);

            List<string> tables = GetAllTables();

            PGS pgs = PGS.ShowPgs("انتقال اطلاعات...");
            pgs.MaxValue = tables.Count;
            foreach (string tab in tables)
            {
                string table = tab;
                pgs.SetSubTitle("جدول " + table + " در حال انتقال اطلاعات از قسمت منبع اطلاعات ");
                // The counter advances before the table is copied, so the bar shows tables started
                // rather than tables finished.
                pgs.Increase();

                bool ok = TransferData(dbSource, dbDestination, table, pgs);
                // The first table that fails stops the loop, and later tables in the list are not
                // copied. The failing call has already closed pgs.
                if (ok == false) return false;

            }
            pgs.Close();

            return true;

        }

    }


}

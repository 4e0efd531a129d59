/*
 * Builds lists of schema-update script strings for several tables; nothing here runs them. Each
 * public method takes a DBAccess, checks the table with ExistTable, and returns a new list. A
 * missing table gives a single script. An existing table gives scripts only for the columns that
 * ExistColumn reports, so a table that has none of them yields an empty list. Every entry ends
 * with the same CE.M(20153) suffix. FM also reads rows through the same DBAccess, resetting it and
 * replacing its SelectSql, to emit one statement per row.
 */
using System;
using System.Collections.Generic;
using Commons;
using Commons.Classes;
using System.Data;
using System.Globalization;

namespace A
{
    internal sealed partial class LI : DatabaseUpdater
    {


        /// <summary>
        /// Returns the scripts for table CE.M(166437), checking columns in a fixed order that fixes
        /// the order of the list. An exception from the row query or the parsing inside it escapes,
        /// and the scripts gathered so far are lost.
        /// </summary>
        public List<String> FM(DBAccess c)
        {
            // TableName is both the argument to ExistTable and ExistColumn and the text spliced
            // into each statement.
            String TableName = CE.M(166437);
            List<String> scriptList = new List<String>();
            String columnName;
            String t = "";
            // The two branches exclude each other: a missing table yields only the single script
            // below, and no column is checked.
            if (ExistTable(c, TableName) == false)
            {
                // Unlike the column scripts, this text does not splice in TableName; the whole
                // statement comes from one fragment.
                t = CE.M(444151);
                scriptList.Add(t + CE.M(20153));
            }
            else
            {
                // The first three columns share one shape: the column name follows fragment
                // 368946, with no suffix and no second statement.
                columnName = CE.M(448463);
                if (ExistColumn(c, TableName, columnName))
                {
                    t = CE.M(349876) + TableName + CE.M(368946) + columnName;
                    scriptList.Add(t + CE.M(20153));
                }

                columnName = CE.M(448492);
                if (ExistColumn(c, TableName, columnName))
                {
                    t = CE.M(349876) + TableName + CE.M(368946) + columnName;
                    scriptList.Add(t + CE.M(20153));
                }

                columnName = CE.M(448519);
                if (ExistColumn(c, TableName, columnName))
                {
                    t = CE.M(349876) + TableName + CE.M(368946) + columnName;
                    scriptList.Add(t + CE.M(20153));
                }

                // Most columns produce a pair: first a statement ending in the column's suffix
                // fragment, then a CE.M(46236) statement built around the same column. The two are
                // added in that order and stay adjacent in the list.
                columnName = CE.M(435722);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(364962);
                    scriptList.Add(t + CE.M(20153));

                    t = CE.M(46236) + TableName + CE.M(46251) + columnName + CE.M(363205);
                    scriptList.Add(t + CE.M(20153));
                }

                columnName = CE.M(435735);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(364962);
                    scriptList.Add(t + CE.M(20153));

                    t = CE.M(46236) + TableName + CE.M(46251) + columnName + CE.M(363205);
                    scriptList.Add(t + CE.M(20153));
                }

                // A single statement with suffix 364962 and no following CE.M(46236) statement,
                // unlike the pair for CE.M(435722) above.
                columnName = CE.M(72894);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(364962);
                    scriptList.Add(t + CE.M(20153));
                }

                // Same pair shape, but with suffixes 448546 and 364231 instead of 364962 and
                // 363205.
                columnName = CE.M(73064);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(448546);
                    scriptList.Add(t + CE.M(20153));

                    t = CE.M(46236) + TableName + CE.M(46251) + columnName + CE.M(364231);
                    scriptList.Add(t + CE.M(20153));
                }

                columnName = CE.M(76769);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(364962);
                    scriptList.Add(t + CE.M(20153));
                }

                columnName = CE.M(448597);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(364962);
                    scriptList.Add(t + CE.M(20153));
                }

                columnName = CE.M(448616);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(364962);
                    scriptList.Add(t + CE.M(20153));
                }

                // The next three columns each get one statement with suffix 388382.
                columnName = CE.M(448643);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(388382);
                    scriptList.Add(t + CE.M(20153));
                }

                columnName = CE.M(350871);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(388382);
                    scriptList.Add(t + CE.M(20153));
                }

                columnName = CE.M(448666);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(388382);
                    scriptList.Add(t + CE.M(20153));
                }

                // Pair with suffix 364345 on the first statement and 350598 on the second, a
                // combination that also appears for CE.M(452639) below.
                columnName = CE.M(9382);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(364345);
                    scriptList.Add(t + CE.M(20153));

                    t = CE.M(46236) + TableName + CE.M(46251) + columnName + CE.M(350598);
                    scriptList.Add(t + CE.M(20153));
                }

                // This column triggers the most work: four table-level statements with their own
                // fixed suffixes, then one statement per qualifying row of a query. The four go in
                // first, so they come before every per-row entry.
                columnName = CE.M(448705);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(448734);
                    scriptList.Add(t + CE.M(20153));

                    t = CE.M(349876) + TableName + CE.M(448829);
                    scriptList.Add(t + CE.M(20153));

                    t = CE.M(349876) + TableName + CE.M(448906);
                    scriptList.Add(t + CE.M(20153));

                    t = CE.M(46236) + TableName + CE.M(449005);
                    scriptList.Add(t + CE.M(20153));

                    // ResetDB runs before SelectSql is assigned, so the query starts from a reset
                    // DBAccess. The same object is passed to ExistColumn by the later checks,
                    // which run after this query.
                    c.ResetDB();
                    c.SelectSql = CE.M(449100);
                    // The inner query text from fragment 449100 is wrapped between fragments
                    // 452050 and 452316; the first assignment only sets up the middle part.
                    c.SelectSql = CE.M(452050) + c.SelectSql + CE.M(452316);
                    DataTable dataTable = c.LoadRecords();
                    // A null result skips the per-row step but keeps the four statements already
                    // added, and checking goes on with the next column.
                    if (dataTable != null)
                    {
                        foreach (DataRow row in dataTable.Rows)
                        {
                            // A row whose CE.M(452329) value, as text, equals fragment 20644 gets
                            // no statement. Each other row gets exactly one, in the order
                            // LoadRecords returns them.
                            if (row[CE.M(452329)].ToString().Equals(CE.M(20644)))
                            {
                                // nothing to do
                            }
                            else
                            {
                                // For example, 150.75 - 100.25 gives 50.50, and decimal keeps the
                                // two places in the text. Parsing follows the current culture,
                                // while the statement text is written with the invariant culture.
                                // An empty or non-numeric value throws,
                                // and the method then returns no list at all.
                                decimal amountDifference = Convert.ToDecimal(row[CE.M(452354)].ToString()) - Convert.ToDecimal(row[CE.M(452385)].ToString());
                                // Each count column is parsed with Convert.ToInt32, which throws
                                // on text outside the Int32 range as well as on non-numeric text.
                                // Either exception leaves the method without a result.
                                int countDifference = Convert.ToInt32(row[CE.M(452418)].ToString()) - Convert.ToInt32(row[CE.M(452447)].ToString());
                                Int64 recordId = Convert.ToInt64(row[CE.M(448705)].ToString());

                                // The row's CE.M(448705) and CE.M(3077) values are inserted as
                                // their raw ToString text, while the two differences are formatted
                                // first. For example, amounts 150.75 and 100.25 with counts 7 and
                                // 4 put 50.50 and 3 into the statement.
                                t = CE.M(46236) + TableName
                                    + CE.M(452478) + amountDifference.ToString(CultureInfo.InvariantCulture) + CE.M(452519) + countDifference.ToString() + CE.M(452550)
                                    + row[CE.M(448705)].ToString()
                                    + CE.M(452593) + row[CE.M(3077)].ToString()
                                    + CE.M(45460);

                                // Per-row statements share the list with the column scripts, so
                                // their position depends on which earlier columns existed.
                                scriptList.Add(t + CE.M(20153));
                            }
                        }
                    }
                }

                // Checked after the row loop, so its pair always follows any per-row statements.
                columnName = CE.M(452616);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(388382);
                    scriptList.Add(t + CE.M(20153));

                    t = CE.M(46236) + TableName + CE.M(46251) + columnName + CE.M(363205);
                    scriptList.Add(t + CE.M(20153));
                }


                // Pair with suffix 452666 on the first statement and 350598 on the second.
                columnName = CE.M(452639);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(452666);
                    scriptList.Add(t + CE.M(20153));

                    t = CE.M(46236) + TableName + CE.M(46251) + columnName + CE.M(350598);
                    scriptList.Add(t + CE.M(20153));
                }

            }



            // An existing table that has none of the checked columns and gives no rows returns an
            // empty list, not null.
            return scriptList;
        }


        /// <summary>
        /// Only a missing table gives a script here: prefix 355200, the table name, then a
        /// table-specific suffix. The else branch adds nothing, so an existing table always returns
        /// an empty list. The columnName variable is assigned but never read.
        /// </summary>
        public List<String> SM(DBAccess c)
        {
            String TableName = CE.M(165810);
            List<String> scriptList = new List<String>();
            String columnName = "";
            String t = "";
            if (ExistTable(c, TableName) == false)
            {
                // The table-specific part is fragment 452735. PM, AM and QM use the same prefix
                // but their own suffixes.
                t = CE.M(355200) + TableName + CE.M(452735);
                scriptList.Add(t + CE.M(20153));
            }
            else
            {
            }
            return scriptList;
        }


        /// <summary>
        /// Same shape as SM for table CE.M(165890) with suffix 455129: one script when the table is
        /// missing, otherwise none.
        /// </summary>
        public List<String> PM(DBAccess c)
        {
            String TableName = CE.M(165890);
            List<String> scriptList = new List<String>();
            String columnName = "";
            String t = "";
            if (ExistTable(c, TableName) == false)
            {
                t = CE.M(355200) + TableName + CE.M(455129);
                scriptList.Add(t + CE.M(20153));
            }
            else
            {
            }
            return scriptList;
        }

        /// <summary>
        /// Same shape as SM for table CE.M(165956) with suffix 456765.
        /// </summary>
        public List<String> AM(DBAccess c)
        {
            String TableName = CE.M(165956);
            List<String> scriptList = new List<String>();
            String columnName = "";
            String t = "";
            if (ExistTable(c, TableName) == false)
            {
                t = CE.M(355200) + TableName + CE.M(456765);
                scriptList.Add(t + CE.M(20153));
            }
            else
            {
            }
            return scriptList;
        }

        /// <summary>
        /// The missing-table branch follows the SM pattern with suffix 457955. An existing table is
        /// handled like FM, checking seven columns, each with the 364962 / 363205 pair.
        /// </summary>
        public List<String> QM(DBAccess c)
        {
            String TableName = CE.M(165855);
            List<String> scriptList = new List<String>();
            String columnName;
            String t = "";
            if (ExistTable(c, TableName) == false)
            {
                t = CE.M(355200) + TableName + CE.M(457955);
                scriptList.Add(t + CE.M(20153));
            }
            else
            {
                // The same column fragment as the one FM checks with a single statement. Here it
                // gets the full pair, because this table's rule differs.
                columnName = CE.M(448597);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(364962);
                    scriptList.Add(t + CE.M(20153));

                    t = CE.M(46236) + TableName + CE.M(46251) + columnName + CE.M(363205);
                    scriptList.Add(t + CE.M(20153));
                }

                // Each remaining column repeats the same two-statement pattern. A column that is
                // absent adds nothing and does not stop the later checks.
                columnName = CE.M(460859);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(364962);
                    scriptList.Add(t + CE.M(20153));

                    t = CE.M(46236) + TableName + CE.M(46251) + columnName + CE.M(363205);
                    scriptList.Add(t + CE.M(20153));
                }

                columnName = CE.M(460876);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(364962);
                    scriptList.Add(t + CE.M(20153));

                    t = CE.M(46236) + TableName + CE.M(46251) + columnName + CE.M(363205);
                    scriptList.Add(t + CE.M(20153));
                }

                columnName = CE.M(29026);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(364962);
                    scriptList.Add(t + CE.M(20153));

                    t = CE.M(46236) + TableName + CE.M(46251) + columnName + CE.M(363205);
                    scriptList.Add(t + CE.M(20153));
                }

                columnName = CE.M(460923);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(364962);
                    scriptList.Add(t + CE.M(20153));

                    t = CE.M(46236) + TableName + CE.M(46251) + columnName + CE.M(363205);
                    scriptList.Add(t + CE.M(20153));
                }

                columnName = CE.M(460950);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(364962);
                    scriptList.Add(t + CE.M(20153));

                    t = CE.M(46236) + TableName + CE.M(46251) + columnName + CE.M(363205);
                    scriptList.Add(t + CE.M(20153));
                }

                columnName = CE.M(460973);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(364962);
                    scriptList.Add(t + CE.M(20153));

                    t = CE.M(46236) + TableName + CE.M(46251) + columnName + CE.M(363205);
                    scriptList.Add(t + CE.M(20153));
                }
            }
            return scriptList;
        }

        /// <summary>
        /// Returns the scripts for table CE.M(20860): one fixed script if the table is missing,
        /// otherwise up to eight statements across five columns.
        /// </summary>
        public List<String> XC(DBAccess c)
        {
            String TableName = CE.M(20860);
            List<String> scriptList = new List<String>();
            String columnName;
            String t = "";
            if (ExistTable(c, TableName) == false)
            {
                // As in FM, the missing-table script is a single fragment without TableName, not
                // the 355200 prefix pattern.
                t = CE.M(461010);
                scriptList.Add(t + CE.M(20153));
            }
            else
            {
                // The first two columns get pairs, the next two a single 364962 statement each.
                columnName = CE.M(435917);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(364962);
                    scriptList.Add(t + CE.M(20153));

                    t = CE.M(46236) + TableName + CE.M(46251) + columnName + CE.M(363205);
                    scriptList.Add(t + CE.M(20153));
                }

                columnName = CE.M(76819);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(364962);
                    scriptList.Add(t + CE.M(20153));

                    t = CE.M(46236) + TableName + CE.M(46251) + columnName + CE.M(363205);
                    scriptList.Add(t + CE.M(20153));
                }

                columnName = CE.M(76121);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(364962);
                    scriptList.Add(t + CE.M(20153));
                }

                columnName = CE.M(76213);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(364962);
                    scriptList.Add(t + CE.M(20153));
                }


                // The last column gets one statement with suffix 364345 and no follow-up, unlike
                // the pair that suffix starts in FM.
                columnName = CE.M(16482);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(364345);
                    scriptList.Add(t + CE.M(20153));
                }
            }
            return scriptList;
        }

        /// <summary>
        /// Returns the scripts for table CE.M(166112): a fixed script if the table is missing,
        /// otherwise at most one statement.
        /// </summary>
        public List<String> IC(DBAccess c)
        {
            String TableName = CE.M(166112);
            List<String> scriptList = new List<String>();
            String columnName;
            String t = "";
            if (ExistTable(c, TableName) == false)
            {
                t = CE.M(463822);
                scriptList.Add(t + CE.M(20153));
            }
            else
            {
                columnName = CE.M(17795);
                if (ExistColumn(c, TableName, columnName) == true)
                {
                    // The only column check here, with suffix 467270. Without that column an
                    // existing table returns an empty list.
                    t = CE.M(349876) + TableName + CE.M(349901) + columnName + CE.M(467270);
                    scriptList.Add(t + CE.M(20153));
                }
            }
            return scriptList;
        }

    }
}

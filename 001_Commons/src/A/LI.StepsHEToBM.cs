/*
 * Builds, table by table, lists of statement strings for a database update and returns them to the
 * caller; none of the built statements is executed here. Each method takes a table name from CE.M,
 * asks ExistTable and ExistColumn about the database, and from the answers picks which CE.M pieces
 * to join, ending every statement with the CE.M(20153) piece. Most existence answers are turned
 * into 1 or 0 and compared with a BE.C value, so that value decides which case a branch covers.
 * FE, PE and QE also load rows and emit a pair of statements per qualifying row, taking ids from
 * the NewFormulaId field, which NE may reset. Because of that shared field, the order in which NE,
 * FE, PE and QE are called decides which ids each of them writes.
 */
namespace A
{
    using Commons;
    using Commons.Classes;
    using System;
    using System.Collections.Generic;
    using System.Data;

    internal sealed partial class LI : DatabaseUpdater
    {
        /// <summary>
        /// Returns a single table statement, or zero or two column statements, never a mix, because
        /// the table branch returns before the column check runs.
        /// </summary>
        public List<string> HE(DBAccess dbAccess)
        {
            string tableName = CE.M(168736);
            List<string> list = new List<string>();
            string columnName = "";
            string sql = "";
            // ExistTable's bool becomes 1 or 0 and is compared with what BE.C(116958) returns, so
            // that value decides which existence result reaches this branch; the same pattern
            // recurs in every method below.
            if ((ExistTable(dbAccess, tableName) ? 1 : 0) == BE.C(116958))
            {
                sql = string.Concat(CE.M(355200), tableName, CE.M(390817));
                // Every statement in every list gets this same CE.M(20153) ending appended, so
                // callers receive each entry already terminated.
                list.Add(sql + CE.M(20153));
                return list;
            }
            columnName = CE.M(392437);
            if ((ExistColumn(dbAccess, tableName, columnName) ? 1 : 0) == BE.C(116962))
            {
                // The pair for one column is built in a fixed order: the statement starting with
                // CE.M(349876) goes first, then the one starting with CE.M(46236), and the list
                // keeps that order.
                sql = string.Concat(new string[]
                {
                        CE.M(349876),
                        tableName,
                        CE.M(349901),
                        columnName,
                        CE.M(392472)
                });
                list.Add(sql + CE.M(20153));
                sql = string.Concat(new string[]
                {
                        CE.M(46236),
                        tableName,
                        CE.M(46251),
                        columnName,
                        CE.M(363205)
                });
                list.Add(sql + CE.M(20153));
            }
            // Comes back empty when neither branch matched.
            return list;
        }

        /// <summary>
        /// Same shape as HE but with two independent column checks after the table check; without
        /// the early return the list holds 0, 2 or 4 entries, because each matching column adds its
        /// own pair.
        /// </summary>
        public List<string> TE(DBAccess dbAccess)
        {
            string tableName = CE.M(168812);
            List<string> list = new List<string>();
            string columnName = "";
            string sql = "";
            if ((ExistTable(dbAccess, tableName) ? 1 : 0) == BE.C(117014))
            {
                sql = string.Concat(CE.M(355200), tableName, CE.M(392533));
                list.Add(sql + CE.M(20153));
                return list;
            }
            columnName = CE.M(365097);
            if ((ExistColumn(dbAccess, tableName, columnName) ? 1 : 0) == BE.C(117018))
            {
                sql = string.Concat(new string[]
                {
                        CE.M(349876),
                        tableName,
                        CE.M(349901),
                        columnName,
                        CE.M(362533)
                });
                list.Add(sql + CE.M(20153));
                sql = string.Concat(new string[]
                {
                        CE.M(46236),
                        tableName,
                        CE.M(46251),
                        columnName,
                        CE.M(362427)
                });
                list.Add(sql + CE.M(20153));
            }
            // columnName and sql are reused; this column's pair uses the same suffixes,
            // CE.M(362533) and CE.M(362427), as the first column's pair.
            columnName = CE.M(365122);
            if ((ExistColumn(dbAccess, tableName, columnName) ? 1 : 0) == BE.C(117070))
            {
                sql = string.Concat(new string[]
                {
                        CE.M(349876),
                        tableName,
                        CE.M(349901),
                        columnName,
                        CE.M(362533)
                });
                list.Add(sql + CE.M(20153));
                sql = string.Concat(new string[]
                {
                        CE.M(46236),
                        tableName,
                        CE.M(46251),
                        columnName,
                        CE.M(362427)
                });
                list.Add(sql + CE.M(20153));
            }
            return list;
        }


        /// <summary>
        /// At most one statement, and no early return is needed because nothing follows the check.
        /// </summary>
        public List<string> LE(DBAccess dbAccess)
        {
            string tableName = CE.M(168689);
            List<string> list = new List<string>();
            string sql = "";
            if ((ExistTable(dbAccess, tableName) ? 1 : 0) == BE.C(117122))
            {
                sql = string.Concat(CE.M(355200), tableName, CE.M(394019));
                list.Add(sql + CE.M(20153));
            }
            return list;
        }

        /// <summary>
        /// Unlike HE, the table branch does not return, so the table statement and the column
        /// statement can both be produced in one call, giving 0, 1 or 2 entries.
        /// </summary>
        public List<string> VE(DBAccess dbAccess)
        {
            string tableName = CE.M(168769);
            List<string> list = new List<string>();
            string str = "";
            string item = "";
            if ((ExistTable(dbAccess, tableName) ? 1 : 0) == BE.C(117126))
            {
                item = string.Concat(CE.M(355200), tableName, CE.M(395231));
                list.Add(item + CE.M(20153));
            }
            str = CE.M(396359);
            // ExistColumn's bool is used directly here rather than compared with a BE.C value, so
            // this statement is added whenever the column is reported present.
            if (ExistColumn(dbAccess, tableName, str))
            {
                // The middle piece is CE.M(390423), not the CE.M(349901) used by the column
                // statements in HE and TE.
                object[] parts = new object[] { CE.M(349876), tableName, CE.M(390423), str, CE.M(396400) };
                item = string.Concat(parts);
                list.Add(item + CE.M(20153));
            }
            return list;
        }

        /// <summary>
        /// One table-level statement or none, chosen by the BE.C comparison.
        /// </summary>
        public List<string> OE(DBAccess dbAccess)
        {
            string tableName = CE.M(40391);
            List<string> list = new List<string>();
            string item = "";
            if ((ExistTable(dbAccess, tableName) ? 1 : 0) == BE.C(117154))
            {
                item = string.Concat(CE.M(355200), tableName, CE.M(396477));
                list.Add(item + CE.M(20153));
            }
            return list;
        }

        /// <summary>
        /// One table-level statement or none, chosen by the BE.C comparison.
        /// </summary>
        public List<string> RE(DBAccess dbAccess)
        {
            string tableName = CE.M(168332);
            List<string> list = new List<string>();
            string item = "";
            if ((ExistTable(dbAccess, tableName) ? 1 : 0) == BE.C(117158))
            {
                item = string.Concat(CE.M(355200), tableName, CE.M(396901));
                list.Add(item + CE.M(20153));
            }
            return list;
        }

        /// <summary>
        /// Same flow as HE: the table branch returns alone; otherwise one column check adds a pair
        /// of statements, the first using the middle piece CE.M(368471).
        /// </summary>
        public List<string> ZE(DBAccess dbAccess)
        {
            string tableName = CE.M(167200);
            List<string> list = new List<string>();
            string str = "";
            string item = "";
            if ((ExistTable(dbAccess, tableName) ? 1 : 0) == BE.C(117162))
            {
                item = string.Concat(CE.M(355200), tableName, CE.M(397563));
                list.Add(item + CE.M(20153));
                return list;
            }
            str = CE.M(398673);
            if ((ExistColumn(dbAccess, tableName, str) ? 1 : 0) == BE.C(117166))
            {
                item = string.Concat(new string[] { CE.M(349876), tableName, CE.M(368471), str, CE.M(398692) });
                list.Add(item + CE.M(20153));
                item = string.Concat(new string[] { CE.M(46236), tableName, CE.M(46251), str, CE.M(362427) });
                list.Add(item + CE.M(20153));
            }
            return list;
        }

        /// <summary>
        /// Either branch runs, never both, so the result is the table statement alone or up to four
        /// column statements.
        /// </summary>
        public List<string> NE(DBAccess dbAccess)
        {
            string tableName = CE.M(39898);
            List<string> list = new List<string>();
            string str = "";
            string item = "";
            if ((ExistTable(dbAccess, tableName) ? 1 : 0) == BE.C(117218))
            {
                item = string.Concat(CE.M(355200), tableName, CE.M(398747));
                list.Add(item + CE.M(20153));
                // This branch is the only one in NE that assigns NewFormulaId. When the else
                // branch runs instead, the field keeps its current value, and FE, PE and QE start
                // numbering from it.
                NewFormulaId = BE.C(117222);
            }
            else
            {
                // The first three columns are checked by plain presence and get identical
                // statement shapes, with middle piece CE.M(368946) and suffix CE.M(45460); each is
                // independent, so any subset may appear.
                str = CE.M(399177);
                if (ExistColumn(dbAccess, tableName, str))
                {
                    object[] parts = new object[] { CE.M(349876), tableName, CE.M(368946), str, CE.M(45460) };
                    item = string.Concat(parts);
                    list.Add(item + CE.M(20153));
                }
                str = CE.M(399198);
                if (ExistColumn(dbAccess, tableName, str))
                {
                    object[] parts = new object[] { CE.M(349876), tableName, CE.M(368946), str, CE.M(45460) };
                    item = string.Concat(parts);
                    list.Add(item + CE.M(20153));
                }
                str = CE.M(97131);
                if (ExistColumn(dbAccess, tableName, str))
                {
                    object[] parts = new object[] { CE.M(349876), tableName, CE.M(368946), str, CE.M(45460) };
                    item = string.Concat(parts);
                    list.Add(item + CE.M(20153));
                }
                str = CE.M(17100);
                // The fourth column uses a BE.C comparison and a different shape (CE.M(349901) and
                // CE.M(362964)), like the column checks in HE.
                if ((ExistColumn(dbAccess, tableName, str) ? 1 : 0) == BE.C(117298))
                {
                    object[] parts = new object[] { CE.M(349876), tableName, CE.M(349901), str, CE.M(362964) };
                    item = string.Concat(parts);
                    list.Add(item + CE.M(20153));
                }
            }
            return list;
        }

        /// <summary>
        /// Returns one table statement, or a column statement followed by per-row statements built
        /// from the table's current data. The rows feed statements for the CE.M(39898) table, the
        /// same table NE handles, and link each row back to the new id.
        /// </summary>
        public List<string> FE(DBAccess dbAccess)
        {
            string tableName = CE.M(167149);
            List<string> list = new List<string>();
            string columnName = "";
            string sql = "";

            if ((ExistTable(dbAccess, tableName) ? 1 : 0) == BE.C(117326))
            {
                sql = string.Concat(CE.M(355200), tableName, CE.M(399225));
                list.Add(sql + CE.M(20153));
                return list;
            }

            columnName = CE.M(399873);
            // Everything below, including the row loop, depends on this comparison; if it does not
            // match, the list comes back empty.
            if ((ExistColumn(dbAccess, tableName, columnName) ? 1 : 0) == BE.C(117330))
            {
                sql = string.Concat(new string[]
                {
                    CE.M(349876),
                    tableName,
                    CE.M(349901),
                    columnName,
                    CE.M(399892)
                });
                list.Add(sql + CE.M(20153));

                // The row loop runs only when the CE.M(94217) column is reported present;
                // otherwise only the column statement above is returned.
                if (ExistColumn(dbAccess, tableName, CE.M(94217)))
                {
                    // dbAccess is reset before the table is set, so the load below is driven by
                    // the settings made here.
                    dbAccess.ResetDB();
                    dbAccess.TableName = tableName;
                    // Rows are read at generation time, while the statements already in the list
                    // have not run, so the data seen is the table's state before any of them.
                    DataTable dataTable = dbAccess.LoadRecords();
                    foreach (DataRow row in dataTable.Rows)
                    {
                        // Rows with an empty CE.M(94217) value produce nothing and use no id.
                        // DBNull.ToString() returns an empty string, so null values are skipped
                        // the same way.
                        if (!row[CE.M(94217)].ToString().Equals(""))
                        {
                            // Each apostrophe is doubled so the value can sit inside a
                            // single-quoted literal; for example, it's becomes it''s.
                            string formula = string.Concat(new string[]
                            {
                                CE.M(399943),
                                row[CE.M(97131)].ToString().Replace("'", "''"),
                                CE.M(399976),
                                row[CE.M(399177)].ToString().Replace("'", "''")
                            });
                            // The id is written explicitly, so the statement is wrapped in the
                            // text dbAccess returns from GetIdentityInsertBefor and
                            // GetIdentityInsertAfter for the CE.M(39898) table.
                            sql = string.Concat(new string[]
                            {
                                dbAccess.GetIdentityInsertBefor(CE.M(39898)),
                                CE.M(400003),
                                NewFormulaId.ToString(),
                                CE.M(45354),
                                formula,
                                CE.M(45354),
                                row[CE.M(94217)].ToString().Replace("'", "''"),
                                CE.M(134167),
                                dbAccess.GetIdentityInsertAfter(CE.M(39898))
                            });
                            list.Add(sql + CE.M(20153));

                            // Ties the source row to the new id: the statement names columnName
                            // and NewFormulaId, and ends with the row's CE.M(3077) value.
                            sql = string.Concat(new string[]
                            {
                                CE.M(46236),
                                tableName,
                                CE.M(46251),
                                columnName,
                                CE.M(46373),
                                NewFormulaId.ToString(),
                                CE.M(104230),
                                row[CE.M(3077)].ToString()
                            });
                            list.Add(sql + CE.M(20153));

                            // The counter advances after both statements so that the pair shares
                            // one id. For example, starting at N with CE.M(94217) values 'a', ''
                            // and 'b', the ids used are N and N+s, where s is BE.C(117434), and
                            // the field ends at N+2s.
                            NewFormulaId += BE.C(117434);

                        }
                    }
                    // Added once after the loop, even when no row qualified.
                    sql = string.Concat(CE.M(349876), tableName, CE.M(400100));
                    list.Add(sql + CE.M(20153));
                }
            }

            return list;
        }

        /// <summary>
        /// One table-level statement or none, chosen by the BE.C comparison.
        /// </summary>
        public List<string> SE(DBAccess dbAccess)
        {
            string tableName = CE.M(167086);
            List<string> list = new List<string>();
            string item = "";
            if ((ExistTable(dbAccess, tableName) ? 1 : 0) == BE.C(117438))
            {
                item = string.Concat(CE.M(355200), tableName, CE.M(400143));
                list.Add(item + CE.M(20153));
            }
            return list;
        }

        /// <summary>
        /// Same flow as FE on the CE.M(167033) table, using the same column key and suffix. The
        /// first piece of each row's statement is CE.M(401283) followed by row[CE.M(399177)], and
        /// the row values are joined as read.
        /// </summary>
        public List<string> PE(DBAccess dbAccess)
        {
            string tableName = CE.M(167033);
            List<string> list = new List<string>();
            string columnName = "";
            string sql = "";

            if ((ExistTable(dbAccess, tableName) ? 1 : 0) == BE.C(117442))
            {
                sql = string.Concat(CE.M(355200), tableName, CE.M(400865));
                list.Add(sql + CE.M(20153));
                return list;
            }

            columnName = CE.M(399873);
            if ((ExistColumn(dbAccess, tableName, columnName) ? 1 : 0) == BE.C(117446))
            {
                sql = string.Concat(new string[]
                {
                    CE.M(349876),
                    tableName,
                    CE.M(349901),
                    columnName,
                    CE.M(399892)
                });
                list.Add(sql + CE.M(20153));

                // As in FE, the per-row statements depend on the CE.M(94217) column being reported
                // present.
                if (ExistColumn(dbAccess, tableName, CE.M(94217)))
                {
                    dbAccess.ResetDB();
                    dbAccess.TableName = tableName;
                    DataTable dataTable = dbAccess.LoadRecords();
                    foreach (DataRow row in dataTable.Rows)
                    {
                        if (!row[CE.M(94217)].ToString().Equals(""))
                        {
                            string formula = string.Concat(
                                CE.M(401283),
                                row[CE.M(399177)].ToString()
                            );
                            sql = string.Concat(new string[]
                            {
                                dbAccess.GetIdentityInsertBefor(CE.M(39898)),
                                CE.M(400003),
                                NewFormulaId.ToString(),
                                CE.M(45354),
                                formula,
                                CE.M(45354),
                                row[CE.M(94217)].ToString(),
                                CE.M(134167),
                                dbAccess.GetIdentityInsertAfter(CE.M(39898))
                            });
                            list.Add(sql + CE.M(20153));

                            sql = string.Concat(new string[]
                            {
                                CE.M(46236),
                                tableName,
                                CE.M(46251),
                                columnName,
                                CE.M(46373),
                                NewFormulaId.ToString(),
                                CE.M(104230),
                                row[CE.M(3077)].ToString()
                            });
                            list.Add(sql + CE.M(20153));

                            // Shares the NewFormulaId field with FE and QE, so after FE runs on
                            // the same instance, PE's ids continue from where FE stopped.
                            NewFormulaId += BE.C(117550);

                        }
                    }
                    sql = string.Concat(CE.M(349876), tableName, CE.M(400100));
                    list.Add(sql + CE.M(20153));
                }
            }

            return list;
        }

        /// <summary>
        /// One table-level statement or none, chosen by the BE.C comparison.
        /// </summary>
        public List<string> AE(DBAccess dbAccess)
        {
            string tableName = CE.M(166968);
            List<string> list = new List<string>();
            string item = "";
            if ((ExistTable(dbAccess, tableName) ? 1 : 0) == BE.C(117554))
            {
                item = string.Concat(CE.M(355200), tableName, CE.M(401356));
                list.Add(item + CE.M(20153));
            }
            return list;
        }

        /// <summary>
        /// Same flow as FE and PE, but the rows come from a fixed query string rather than a table
        /// name, and each row's first piece is built from row[CE.M(97205)] and row[CE.M(399177)].
        /// </summary>
        public List<string> QE(DBAccess dbAccess)
        {
            string tableName = CE.M(167296);
            List<string> list = new List<string>();
            string columnName = "";
            string sql = "";

            if ((ExistTable(dbAccess, tableName) ? 1 : 0) == BE.C(117558))
            {
                sql = string.Concat(CE.M(355200), tableName, CE.M(401966));
                list.Add(sql + CE.M(20153));
                return list;
            }

            columnName = CE.M(399873);
            if ((ExistColumn(dbAccess, tableName, columnName) ? 1 : 0) == BE.C(117562))
            {
                sql = string.Concat(new string[]
                {
                    CE.M(349876),
                    tableName,
                    CE.M(349901),
                    columnName,
                    CE.M(399892)
                });
                list.Add(sql + CE.M(20153));

                if (ExistColumn(dbAccess, tableName, CE.M(94217)))
                {
                    dbAccess.ResetDB();
                    // SelectSql is set instead of TableName, so the rows read are whatever the
                    // CE.M(402386) query returns; they must include the CE.M(94217), CE.M(97205),
                    // CE.M(399177) and CE.M(3077) columns the loop reads.
                    dbAccess.SelectSql = CE.M(402386);
                    DataTable dataTable = dbAccess.LoadRecords();
                    foreach (DataRow row in dataTable.Rows)
                    {
                        if (!row[CE.M(94217)].ToString().Equals(""))
                        {
                            string formula = string.Concat(new string[]
                            {
                                CE.M(402840),
                                row[CE.M(97205)].ToString(),
                                CE.M(399976),
                                row[CE.M(399177)].ToString()
                            });
                            sql = string.Concat(new string[]
                            {
                                dbAccess.GetIdentityInsertBefor(CE.M(39898)),
                                CE.M(400003),
                                NewFormulaId.ToString(),
                                CE.M(45354),
                                formula,
                                CE.M(45354),
                                row[CE.M(94217)].ToString(),
                                CE.M(134167),
                                dbAccess.GetIdentityInsertAfter(CE.M(39898))
                            });
                            list.Add(sql + CE.M(20153));

                            sql = string.Concat(new string[]
                            {
                                CE.M(46236),
                                tableName,
                                CE.M(46251),
                                columnName,
                                CE.M(46373),
                                NewFormulaId.ToString(),
                                CE.M(104230),
                                row[CE.M(3077)].ToString()
                            });
                            list.Add(sql + CE.M(20153));

                            // Continues the shared id sequence, so QE's ids follow those used by
                            // earlier FE or PE calls on this instance.
                            NewFormulaId += BE.C(117666);

                        }
                    }
                    sql = string.Concat(CE.M(349876), tableName, CE.M(400100));
                    list.Add(sql + CE.M(20153));
                }
            }

            return list;
        }

        /// <summary>
        /// One table-level statement or none, chosen by the BE.C comparison.
        /// </summary>
        public List<string> XM(DBAccess dbAccess)
        {
            string tableName = CE.M(167235);
            List<string> list = new List<string>();
            string item = "";
            if ((ExistTable(dbAccess, tableName) ? 1 : 0) == BE.C(117670))
            {
                item = string.Concat(CE.M(355200), tableName, CE.M(402867));
                list.Add(item + CE.M(20153));
            }
            return list;
        }

        /// <summary>
        /// One table-level statement or none, chosen by the BE.C comparison.
        /// </summary>
        public List<string> IM(DBAccess dbAccess)
        {
            string tableName = CE.M(166765);
            List<string> list = new List<string>();
            string item = "";
            if ((ExistTable(dbAccess, tableName) ? 1 : 0) == BE.C(117674))
            {
                item = string.Concat(CE.M(355200), tableName, CE.M(403481));
                list.Add(item + CE.M(20153));
            }
            return list;
        }

        /// <summary>
        /// Makes no table check; only the two column checks run, and they are independent. The
        /// first adds one statement and the second adds three, so the result holds 0, 1, 3 or 4
        /// entries.
        /// </summary>
        public List<string> EM(DBAccess dbAccess)
        {
            string tableName = CE.M(96092);

            List<string> list = new List<string>();
            string str = "";
            string item = "";
            str = CE.M(9382);
            if ((ExistColumn(dbAccess, tableName, str) ? 1 : 0) == BE.C(117678))
            {
                item = string.Concat(new string[] { CE.M(349876), tableName, CE.M(349901), str, CE.M(363456) });
                list.Add(item + CE.M(20153));
            }
            str = CE.M(17070);
            if ((ExistColumn(dbAccess, tableName, str) ? 1 : 0) == BE.C(117706))
            {
                item = string.Concat(new string[] { CE.M(349876), tableName, CE.M(349901), str, CE.M(363747) });
                list.Add(item + CE.M(20153));

                // The two follow-up statements share the CE.M(46236) prefix and differ only in
                // suffix; they stay in this order after the column statement.
                item = string.Concat(new string[] { CE.M(46236), tableName, CE.M(46251), str, CE.M(363925) });
                list.Add(item + CE.M(20153));

                item = string.Concat(new string[] { CE.M(46236), tableName, CE.M(46251), str, CE.M(404205) });
                list.Add(item + CE.M(20153));
            }

            return list;
        }

        /// <summary>
        /// One table-level statement or none, chosen by the BE.C comparison.
        /// </summary>
        public List<string> MM(DBAccess dbAccess)
        {
            string tableName = CE.M(168031);
            List<string> list = new List<string>();
            string item = "";
            if ((ExistTable(dbAccess, tableName) ? 1 : 0) == BE.C(117782))
            {
                item = string.Concat(CE.M(355200), tableName, CE.M(404262));
                list.Add(item + CE.M(20153));
            }
            return list;
        }

        /// <summary>
        /// Uses the same column key, CE.M(399873), and suffix, CE.M(399892), as FE, PE and QE, but
        /// on the CE.M(37096) table and with no row loop, so at most one entry is returned.
        /// </summary>
        public List<string> CM(DBAccess dbAccess)
        {
            string tableName = CE.M(37096);
            List<string> list = new List<string>();
            string str = CE.M(399873);
            string item = "";
            if ((ExistColumn(dbAccess, tableName, str) ? 1 : 0) == BE.C(117786))
            {
                object[] parts = new object[] { CE.M(349876), tableName, CE.M(349901), str, CE.M(399892) };
                item = string.Concat(parts);
                list.Add(item + CE.M(20153));
            }
            return list;
        }

        /// <summary>
        /// Same as CM for the CE.M(37177) table: at most one column statement, chosen by the
        /// BE.C(117814) comparison.
        /// </summary>
        public List<string> BM(DBAccess dbAccess)
        {
            string tableName = CE.M(37177);
            List<string> list = new List<string>();
            string str = CE.M(399873);
            string item = "";
            if ((ExistColumn(dbAccess, tableName, str) ? 1 : 0) == BE.C(117814))
            {
                object[] parts = new object[] { CE.M(349876), tableName, CE.M(349901), str, CE.M(399892) };
                item = string.Concat(parts);
                list.Add(item + CE.M(20153));
            }
            return list;
        }
    }
}

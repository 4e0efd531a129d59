/*
 * Builds, for several tables, ordered lists of SQL script strings from fragments returned by CE.M,
 * and picks which fragments to emit by checking the current schema through ExistTable and
 * ExistColumn. Each public method handles one table: it tests whether the table exists, and on one
 * outcome emits a fixed script, while on the other it walks a sequence of column checks and emits
 * one to five statements per column. The methods only read the database and return strings, so
 * every check sees the schema as it was before any returned script runs. Every script ends with
 * the CE.M(20153) fragment, and the methods share no state.
 */
using Commons;
using Commons.Classes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using static Commons.Classes.DatabaseUpdater;

namespace A
{
    internal sealed partial class LI : DatabaseUpdater
    {
        /// <summary>
        /// Returns the scripts for the table named by CE.M(21260). Besides the per-column
        /// statements, it adds a script chosen by the AB result check and one unconditional
        /// statement at the end, so the returned list is never empty.
        /// </summary>
        public List<string> VM(DBAccess db)
        {
            string tableName = CE.M(21260);
            List<string> scripts = new List<string>();
            string columnName = "";
            string sql = "";
            // The existence flag becomes 1 or 0 and is compared with BE.C(119062); if BE.C returns
            // neither value, the else branch runs every time. Each comparison in this class passes
            // a different argument to BE.C, so don't assume they all return the same value.
            if ((ExistTable(db, tableName) ? 1 : 0) == BE.C(119062))
            {
                // On this outcome no column checks run, and the list holds only this fixed script
                // and the final one added after the if/else.
                sql = CE.M(429352);
                scripts.Add(sql + CE.M(20153));
            }
            else
            {
                // Compares AB's result for the table and CE.M(54270) with CE.M(435396) and turns
                // the match into 1 or 0 before the BE.C test. The single script on the next lines
                // is emitted only for the outcome that BE.C(119066) selects.
                if ((AB(db, tableName, CE.M(54270)).Equals(CE.M(435396)) ? 1 : 0) == BE.C(119066))
                {
                    sql = CE.M(349876) + tableName + CE.M(435409);
                    scripts.Add(sql + CE.M(20153));
                }

                // Added whenever this branch runs, whatever the column checks find. It comes
                // before all column statements and after the optional script above.
                sql = CE.M(349876) + tableName + CE.M(435518);
                scripts.Add(sql + CE.M(20153));

                columnName = CE.M(435722);
                // Column blocks follow one pattern. First comes a statement with CE.M(349876) and
                // CE.M(349901) around the table and column, closed by a fragment that varies by
                // column (364962 here). Then come one or more statements with CE.M(46236) and
                // CE.M(46251) around the same names. Each block tests the schema on its own, so
                // one column's result never changes the check for the next.
                if ((ExistColumn(db, tableName, columnName) ? 1 : 0) == BE.C(119070))
                {
                    sql = CE.M(349876) + tableName + CE.M(349901) + columnName + CE.M(364962);
                    scripts.Add(sql + CE.M(20153));
                    // The second statement for a column is always added directly after the first,
                    // so in the list the two stay adjacent and in this order.
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(363205);
                    scripts.Add(sql + CE.M(20153));
                }

                columnName = CE.M(435735);
                if ((ExistColumn(db, tableName, columnName) ? 1 : 0) == BE.C(119122))
                {
                    sql = CE.M(349876) + tableName + CE.M(349901) + columnName + CE.M(364962);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(363205);
                    scripts.Add(sql + CE.M(20153));
                }

                columnName = CE.M(435744);
                if ((ExistColumn(db, tableName, columnName) ? 1 : 0) == BE.C(119174))
                {
                    sql = CE.M(349876) + tableName + CE.M(349901) + columnName + CE.M(364962);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(363205);
                    scripts.Add(sql + CE.M(20153));
                }

                columnName = CE.M(435769);
                if ((ExistColumn(db, tableName, columnName) ? 1 : 0) == BE.C(119226))
                {
                    sql = CE.M(349876) + tableName + CE.M(349901) + columnName + CE.M(364962);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(363205);
                    scripts.Add(sql + CE.M(20153));
                }

                columnName = CE.M(435796);
                if ((ExistColumn(db, tableName, columnName) ? 1 : 0) == BE.C(119278))
                {
                    // This column gets three statements instead of two, with its own closing
                    // fragments 407448, 435823 and 435870.
                    sql = CE.M(349876) + tableName + CE.M(349901) + columnName +
                                    CE.M(407448);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName + CE.M(435823);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(435870);
                    scripts.Add(sql + CE.M(20153));
                }

                columnName = CE.M(76819);
                if ((ExistColumn(db, tableName, columnName) ? 1 : 0) == BE.C(119354))
                {
                    sql = CE.M(349876) + tableName + CE.M(349901) + columnName + CE.M(364962);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(363205);
                    scripts.Add(sql + CE.M(20153));
                }

                columnName = CE.M(435917);
                if ((ExistColumn(db, tableName, columnName) ? 1 : 0) == BE.C(119406))
                {
                    sql = CE.M(349876) + tableName + CE.M(349901) + columnName + CE.M(364962);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(363205);
                    scripts.Add(sql + CE.M(20153));
                }

                columnName = CE.M(435946);
                if ((ExistColumn(db, tableName, columnName) ? 1 : 0) == BE.C(119458))
                {
                    sql = CE.M(349876) + tableName + CE.M(349901) + columnName + CE.M(364962);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(363205);
                    scripts.Add(sql + CE.M(20153));
                }

                columnName = CE.M(72894);
                // Unlike the surrounding checks, this one uses ExistColumn directly with no BE.C
                // comparison, so the block runs exactly when the column is reported to exist.
                if (ExistColumn(db, tableName, columnName))
                {
                    // This statement ends with the column name itself, with no closing fragment,
                    // and it is the only script added for this column.
                    sql = CE.M(349876) + tableName + CE.M(368946) + columnName;
                    scripts.Add(sql + CE.M(20153));
                }

                columnName = CE.M(435979);
                if ((ExistColumn(db, tableName, columnName) ? 1 : 0) == BE.C(119510))
                {
                    // Here and in the next block the closing fragments are 386582 and 364231
                    // rather than the common 364962 and 363205 pair.
                    sql = CE.M(349876) + tableName + CE.M(349901) + columnName +
                                    CE.M(386582);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(364231);
                    scripts.Add(sql + CE.M(20153));
                }

                columnName = CE.M(436038);
                if ((ExistColumn(db, tableName, columnName) ? 1 : 0) == BE.C(119562))
                {
                    sql = CE.M(349876) + tableName + CE.M(349901) + columnName +
                                    CE.M(386582);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(364231);
                    scripts.Add(sql + CE.M(20153));
                }

                columnName = CE.M(436101);
                if ((ExistColumn(db, tableName, columnName) ? 1 : 0) == BE.C(119614))
                {
                    sql = CE.M(349876) + tableName + CE.M(349901) + columnName + CE.M(364962);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(363205);
                    scripts.Add(sql + CE.M(20153));
                }

                columnName = CE.M(436134);
                if ((ExistColumn(db, tableName, columnName) ? 1 : 0) == BE.C(119666))
                {
                    // The first statement closes with 388382 here (407448 in the next block),
                    // while the second keeps the common 363205 tail.
                    sql = CE.M(349876) + tableName + CE.M(349901) + columnName +
                                    CE.M(388382);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(363205);
                    scripts.Add(sql + CE.M(20153));
                }

                columnName = CE.M(436175);
                if ((ExistColumn(db, tableName, columnName) ? 1 : 0) == BE.C(119718))
                {
                    sql = CE.M(349876) + tableName + CE.M(349901) + columnName +
                                    CE.M(407448);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(363205);
                    scripts.Add(sql + CE.M(20153));
                }

                columnName = CE.M(436216);
                if ((ExistColumn(db, tableName, columnName) ? 1 : 0) == BE.C(119770))
                {
                    sql = CE.M(349876) + tableName + CE.M(349901) + columnName + CE.M(364962);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(363205);
                    scripts.Add(sql + CE.M(20153));
                }
            }

            // Added after both branches of the table check, so this script is always the last item
            // in VM's list.
            sql = CE.M(436255);
            scripts.Add(sql + CE.M(20153));

            // Items appear in the order their checks matched; nothing removes duplicates.
            return scripts;
        }

        /// <summary>
        /// Returns the scripts for the table named by CE.M(166402). Its column checks reuse several
        /// column ids from VM (72894, 435744, 435722, 435735). Column 72894, however, goes through
        /// a BE.C comparison and gets two statements here, instead of VM's direct check and single
        /// statement. The list is empty when neither the table check nor any column check selects a
        /// script.
        /// </summary>
        public List<string> OM(DBAccess db)
        {
            string tableName = CE.M(166402);
            List<string> scripts = new List<string>();
            string columnName = "";
            string sql = "";
            // On this outcome OM returns only the fixed CE.M(436405) script.
            if ((ExistTable(db, tableName) ? 1 : 0) == BE.C(119822))
            {
                sql = CE.M(436405);
                scripts.Add(sql + CE.M(20153));
            }
            else
            {
                columnName = CE.M(72894);
                if ((ExistColumn(db, tableName, columnName) ? 1 : 0) == BE.C(119826))
                {
                    sql = CE.M(349876) + tableName + CE.M(349901) + columnName + CE.M(364962);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(363205);
                    scripts.Add(sql + CE.M(20153));
                }

                columnName = CE.M(435744);
                if ((ExistColumn(db, tableName, columnName) ? 1 : 0) == BE.C(119878))
                {
                    sql = CE.M(349876) + tableName + CE.M(349901) + columnName + CE.M(364962);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(363205);
                    scripts.Add(sql + CE.M(20153));
                }

                columnName = CE.M(438587);
                if ((ExistColumn(db, tableName, columnName) ? 1 : 0) == BE.C(119930))
                {
                    sql = CE.M(349876) + tableName + CE.M(349901) + columnName + CE.M(364962);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(363205);
                    scripts.Add(sql + CE.M(20153));
                }

                columnName = CE.M(435722);
                if ((ExistColumn(db, tableName, columnName) ? 1 : 0) == BE.C(119982))
                {
                    sql = CE.M(349876) + tableName + CE.M(349901) + columnName + CE.M(364962);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(363205);
                    scripts.Add(sql + CE.M(20153));
                }

                columnName = CE.M(435735);
                if ((ExistColumn(db, tableName, columnName) ? 1 : 0) == BE.C(120034))
                {
                    sql = CE.M(349876) + tableName + CE.M(349901) + columnName + CE.M(364962);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(363205);
                    scripts.Add(sql + CE.M(20153));
                }
            }

            return scripts;
        }

        /// <summary>
        /// Returns the scripts for the table named by CE.M(165995). It checks only column
        /// CE.M(439954) and, when that check selects it, emits five statements. The first uses
        /// 349876 and 349901 around the names, and the other four use 46236 and 46251.
        /// </summary>
        public List<string> RM(DBAccess db)
        {
            string tableName = CE.M(165995);
            List<string> scripts = new List<string>();
            string columnName = "";
            string sql = "";
            // On this outcome RM returns only the fixed CE.M(438608) script and skips the column
            // check.
            if ((ExistTable(db, tableName) ? 1 : 0) == BE.C(120086))
            {
                sql = CE.M(438608);
                scripts.Add(sql + CE.M(20153));
            }
            else
            {
                columnName = CE.M(439954);
                if ((ExistColumn(db, tableName, columnName) ? 1 : 0) == BE.C(120090))
                {
                    sql = CE.M(349876) + tableName + CE.M(349901) + columnName +
                                    CE.M(388382);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(362427);
                    scripts.Add(sql + CE.M(20153));
                    // RM and ZM share the first, second and last tails for this column (388382,
                    // 362427, 440312). Only the two middle tails differ: 439971 and 440259 here,
                    // versus 442204 and 442468 in ZM.
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(439971);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                    CE.M(440259);
                    scripts.Add(sql + CE.M(20153));
                    sql = CE.M(46236) + tableName + CE.M(46251) + columnName + CE.M(440312);
                    scripts.Add(sql + CE.M(20153));
                }
            }

            return scripts;
        }

        /// <summary>
        /// Returns the scripts for the table named by CE.M(165923). When the table branch isn't
        /// taken, it first asks whether column CE.M(17537) exists. If it does, ZM emits a
        /// table-only statement followed by the same CE.M(440355) script used for the other table
        /// outcome, and skips the CE.M(439954) block entirely.
        /// </summary>
        public List<string> ZM(DBAccess db)
        {
            string tableName = CE.M(165923);
            List<string> scripts = new List<string>();
            string columnName = "";
            string sql = "";
            if ((ExistTable(db, tableName) ? 1 : 0) == BE.C(120214))
            {
                sql = CE.M(440355);
                scripts.Add(sql + CE.M(20153));
            }
            else
            {
                // This check uses ExistColumn directly, so the first branch runs exactly when the
                // column is reported to exist, and the two branches exclude each other.
                columnName = CE.M(17537);
                if (ExistColumn(db, tableName, columnName))
                {
                    // Only the table name sits between CE.M(442181) and CE.M(45460); no column
                    // name is part of this statement.
                    sql = CE.M(442181) + tableName + CE.M(45460);
                    scripts.Add(sql + CE.M(20153));
                    // Same fragment id as the script on the first table outcome, so that outcome
                    // and this one both return the CE.M(440355) script. Here it comes second,
                    // after the statement above.
                    sql = CE.M(440355);
                    scripts.Add(sql + CE.M(20153));
                }
                else
                {
                    // Reached only when CE.M(17537) is not reported as a column. The five
                    // statements have the same shape as RM's block for this column id.
                    columnName = CE.M(439954);
                    if ((ExistColumn(db, tableName, columnName) ? 1 : 0) == BE.C(120218))
                    {
                        sql = CE.M(349876) + tableName + CE.M(349901) + columnName +
                                        CE.M(388382);
                        scripts.Add(sql + CE.M(20153));
                        sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                        CE.M(362427);
                        scripts.Add(sql + CE.M(20153));
                        sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                        CE.M(442204);
                        scripts.Add(sql + CE.M(20153));
                        sql = CE.M(46236) + tableName + CE.M(46251) + columnName +
                                        CE.M(442468);
                        scripts.Add(sql + CE.M(20153));
                        sql = CE.M(46236) + tableName + CE.M(46251) + columnName + CE.M(440312);
                        scripts.Add(sql + CE.M(20153));
                    }
                }
            }
            return scripts;
        }

        /// <summary>
        /// Returns the scripts for the table named by CE.M(165783). There is no column branch, so
        /// the result is either the single CE.M(442523) script or an empty list.
        /// </summary>
        public List<string> NM(DBAccess db)
        {
            string tableName = CE.M(165783);
            List<string> scripts = new List<string>();
            string columnName = "";
            string sql = "";
            if ((ExistTable(db, tableName) ? 1 : 0) == BE.C(120342))
            {
                sql = CE.M(442523);
                scripts.Add(sql + CE.M(20153));
            }
            return scripts;
        }
    }
}

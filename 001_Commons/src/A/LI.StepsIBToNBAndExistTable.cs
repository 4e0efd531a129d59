/*
 * Builds lists of statement texts, mostly one method per table, whose contents depend on probing
 * the database behind a DBAccess object with ExistTable and ExistColumn. Each method starts a
 * fresh list and compares most existence results with an integer from BE.C. It then appends CE.M
 * pieces joined with table and column names, so apart from those checks the methods only assemble
 * text for a caller to run. ExistTable resets the DBAccess it is given and overwrites its
 * SelectSql, so every check changes the caller's object. Every queued entry ends with the same
 * CE.M(20153) piece, and a check that does not match adds nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Commons;
using Commons.Classes;

namespace A
{
    /// <summary>
    /// Aggiorna il database corrente alla nuova versione.
    /// </summary>
    internal sealed partial class LI : DatabaseUpdater
    {
        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> IB(DBAccess c)
        {
            // IB queues at most one entry for the table named by CE.M(169494). If the check
            // matches, the entry is CE.M(355200), the table name and CE.M(508205) joined together.
            // Otherwise the list comes back empty, never null.
            string tableName = global::A.CE.M(169494);
            // A new list is made on each call, so the caller owns it and repeated calls never
            // share or accumulate entries.
            List<string> queries = new List<string>();
            string sql = "";
            // ExistTable's bool becomes 1 or 0 and is compared with an integer, so the branch is
            // decided by BE.C(125286). If that integer were anything other than 0 or 1, this
            // branch could never be taken and the else branch would always run.
            if ((ExistTable(c, tableName) ? 1 : 0) == global::A.BE.C(125286))
            {
                /// Tabella non presente, quindi viene creata.
                sql = string.Concat(global::A.CE.M(355200), tableName, global::A.CE.M(508205));
                // This CE.M(20153) suffix is appended to every entry queued anywhere in the class,
                // so each list item carries its own terminating piece and a caller can run the
                // items one by one in list order.
                queries.Add(sql + global::A.CE.M(20153));
            }
            else
            {
                // Tabella non aggiornata.
            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> EB(DBAccess c)
        {
            // EB handles the table named by CE.M(168884) in one of two ways. The first branch
            // queues a single text. The else branch checks seven columns in a fixed order and
            // queues one text for each column that passes, so that path yields between zero and
            // seven entries.
            string tableName = global::A.CE.M(168884);
            List<string> queries = new List<string>();
            string columnName = "";
            string sql = "";

            // Only one branch runs per call. A table handled by the first branch gets no column
            // entries in the same result; column entries can only appear on a call where the check
            // falls to the else branch.
            if ((ExistTable(c, tableName) ? 1 : 0) == global::A.BE.C(125290))
            {
                /// Tabella non presente, quindi viene creata.
                sql = string.Concat(global::A.CE.M(355200), tableName, global::A.CE.M(508709));
                // Same leading piece CE.M(355200) and same splicing of the table name as IB, with
                // this method's own tail CE.M(508709).
                queries.Add(sql + global::A.CE.M(20153));

            }
            else
            {
                // Tabella non aggiornata.
                columnName = global::A.CE.M(510639);
                // columnName is reused by all seven blocks. Each block reassigns it before its
                // ExistColumn check, and a new block must do the same or it would test, and splice
                // in, the previous column.
                if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(125294))
                {
                    // The array length and all five indices come from BE.C. Each index must be
                    // below the length or an IndexOutOfRangeException is thrown, and a slot left
                    // unset adds nothing, because string.Concat treats null elements as empty.
                    string[] alterParts = new string[global::A.BE.C(125298)];
                    alterParts[global::A.BE.C(125302)] = global::A.CE.M(349876);
                    alterParts[global::A.BE.C(125306)] = tableName;
                    alterParts[global::A.BE.C(125310)] = global::A.CE.M(349901);
                    alterParts[global::A.BE.C(125314)] = columnName;
                    alterParts[global::A.BE.C(125318)] = global::A.CE.M(364962);
                    // string.Concat joins the slots in index order. The order of the pieces is
                    // therefore set by the BE.C indices, not by the order of the assignment lines,
                    // so moving these lines changes nothing while changing an index changes the
                    // text.
                    sql = string.Concat(alterParts);
                    queries.Add(sql + global::A.CE.M(20153));
                }
                // Example: if only this second column and the last one pass their checks, the
                // result holds exactly two entries. They appear in block order, second column
                // first, each ending with CE.M(20153).
                columnName = global::A.CE.M(510652);
                if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(125322))
                {
                    string[] alterParts = new string[global::A.BE.C(125326)];
                    alterParts[global::A.BE.C(125330)] = global::A.CE.M(349876);
                    alterParts[global::A.BE.C(125334)] = tableName;
                    alterParts[global::A.BE.C(125338)] = global::A.CE.M(349901);
                    alterParts[global::A.BE.C(125342)] = columnName;
                    alterParts[global::A.BE.C(125346)] = global::A.CE.M(364962);
                    sql = string.Concat(alterParts);
                    queries.Add(sql + global::A.CE.M(20153));
                }
                // From this block on, the trailing piece is CE.M(407448) for three columns, where
                // the first two columns used CE.M(364962). The table and column slots are filled
                // the same way.
                columnName = global::A.CE.M(510665);
                if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(125350))
                {
                    string[] alterParts = new string[global::A.BE.C(125354)];
                    alterParts[global::A.BE.C(125358)] = global::A.CE.M(349876);
                    alterParts[global::A.BE.C(125362)] = tableName;
                    alterParts[global::A.BE.C(125366)] = global::A.CE.M(349901);
                    alterParts[global::A.BE.C(125370)] = columnName;
                    alterParts[global::A.BE.C(125374)] = global::A.CE.M(407448);
                    sql = string.Concat(alterParts);
                    queries.Add(sql + global::A.CE.M(20153));
                }
                columnName = global::A.CE.M(510698);
                if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(125378))
                {
                    string[] alterParts = new string[global::A.BE.C(125382)];
                    alterParts[global::A.BE.C(125386)] = global::A.CE.M(349876);
                    alterParts[global::A.BE.C(125390)] = tableName;
                    alterParts[global::A.BE.C(125394)] = global::A.CE.M(349901);
                    alterParts[global::A.BE.C(125398)] = columnName;
                    alterParts[global::A.BE.C(125402)] = global::A.CE.M(407448);
                    sql = string.Concat(alterParts);
                    queries.Add(sql + global::A.CE.M(20153));
                }
                columnName = global::A.CE.M(510735);
                if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(125406))
                {
                    string[] alterParts = new string[global::A.BE.C(125410)];
                    alterParts[global::A.BE.C(125414)] = global::A.CE.M(349876);
                    alterParts[global::A.BE.C(125418)] = tableName;
                    alterParts[global::A.BE.C(125422)] = global::A.CE.M(349901);
                    alterParts[global::A.BE.C(125426)] = columnName;
                    alterParts[global::A.BE.C(125430)] = global::A.CE.M(407448);
                    sql = string.Concat(alterParts);
                    queries.Add(sql + global::A.CE.M(20153));
                }
                // The last two columns share CE.M(388382) as their trailing piece. UB, HB and VB
                // use the same piece for some of their columns.
                columnName = global::A.CE.M(510774);
                if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(125434))
                {
                    string[] alterParts = new string[global::A.BE.C(125438)];
                    alterParts[global::A.BE.C(125442)] = global::A.CE.M(349876);
                    alterParts[global::A.BE.C(125446)] = tableName;
                    alterParts[global::A.BE.C(125450)] = global::A.CE.M(349901);
                    alterParts[global::A.BE.C(125454)] = columnName;
                    alterParts[global::A.BE.C(125458)] = global::A.CE.M(388382);
                    sql = string.Concat(alterParts);
                    queries.Add(sql + global::A.CE.M(20153));
                }
                columnName = global::A.CE.M(510801);
                if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(125462))
                {
                    string[] alterParts = new string[global::A.BE.C(125466)];
                    alterParts[global::A.BE.C(125470)] = global::A.CE.M(349876);
                    alterParts[global::A.BE.C(125474)] = tableName;
                    alterParts[global::A.BE.C(125478)] = global::A.CE.M(349901);
                    alterParts[global::A.BE.C(125482)] = columnName;
                    alterParts[global::A.BE.C(125486)] = global::A.CE.M(388382);
                    sql = string.Concat(alterParts);
                    queries.Add(sql + global::A.CE.M(20153));
                }
            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> MB(DBAccess c)
        {
            // MB has the same shape as IB, for the table named by CE.M(510828). It yields one
            // entry when the check matches and an empty list otherwise.
            string tableName = global::A.CE.M(510828);
            List<string> queries = new List<string>();
            string sql = "";

            if ((ExistTable(c, tableName) ? 1 : 0) == global::A.BE.C(125490))
            {
                /// Tabella non presente, quindi viene creata.
                sql = string.Concat(global::A.CE.M(355200), tableName, global::A.CE.M(510853));
                queries.Add(sql + global::A.CE.M(20153));
            }
            else
            {
                // Tabella non aggiornata.
            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> CB(DBAccess c)
        {
            // CB follows the IB pattern for the table named by CE.M(29689), with the tail
            // CE.M(511889) and the comparison integer BE.C(125494).
            string tableName = global::A.CE.M(29689);
            List<string> queries = new List<string>();
            string sql = "";

            if ((ExistTable(c, tableName) ? 1 : 0) == global::A.BE.C(125494))
            {
                /// Tabella non presente, quindi viene creata.
                sql = string.Concat(global::A.CE.M(355200), tableName, global::A.CE.M(511889));
                queries.Add(sql + global::A.CE.M(20153));
            }
            else
            {
                // Tabella non aggiornata.
            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> BB(DBAccess c)
        {
            // BB follows the IB pattern for the table named by CE.M(168076). It yields zero or one
            // entry, and the empty else branch leaves an existing table untouched in the result.
            string tableName = global::A.CE.M(168076);
            List<string> queries = new List<string>();
            string sql = "";

            if ((ExistTable(c, tableName) ? 1 : 0) == global::A.BE.C(125498))
            {
                /// Tabella non presente, quindi viene creata.
                sql = string.Concat(global::A.CE.M(355200), tableName, global::A.CE.M(512721));
                queries.Add(sql + global::A.CE.M(20153));
            }
            else
            {
                // Tabella non aggiornata.
            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> JB(DBAccess c)
        {
            // JB follows the IB pattern for the table named by CE.M(169095), with the tail
            // CE.M(513439). Each method compares against its own BE.C integer, so two methods with
            // the same shape can still differ in which branch a given table takes.
            string tableName = global::A.CE.M(169095);
            List<string> queries = new List<string>();
            string sql = "";

            if ((ExistTable(c, tableName) ? 1 : 0) == global::A.BE.C(125502))
            {
                /// Tabella non presente, quindi viene creata.
                sql = string.Concat(global::A.CE.M(355200), tableName, global::A.CE.M(513439));
                queries.Add(sql + global::A.CE.M(20153));
            }
            else
            {
                // Tabella non aggiornata.
            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> GB(DBAccess c)
        {
            // GB handles the table named by CE.M(23592). The first branch yields one entry. The
            // else branch checks two columns and queues two entries for each column that passes,
            // so it yields 0, 2 or 4 entries.
            string tableName = global::A.CE.M(23592);
            List<string> queries = new List<string>();
            string columnName = "";
            string sql = "";

            if ((ExistTable(c, tableName) ? 1 : 0) == global::A.BE.C(125506))
            {
                /// Tabella non presente, quindi viene creata.
                sql = string.Concat(global::A.CE.M(355200), tableName, global::A.CE.M(513949));
                queries.Add(sql + global::A.CE.M(20153));

            }
            else
            {
                // Tabella non aggiornata.
                columnName = global::A.CE.M(76819);
                // Both columns share the same trailing piece CE.M(517053) for their alterParts
                // text and the same CE.M(363205) for their updateParts text. Only the column name
                // differs between the two blocks.
                if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(125510))
                {
                    string[] alterParts = new string[global::A.BE.C(125514)];
                    alterParts[global::A.BE.C(125518)] = global::A.CE.M(349876);
                    alterParts[global::A.BE.C(125522)] = tableName;
                    alterParts[global::A.BE.C(125526)] = global::A.CE.M(349901);
                    alterParts[global::A.BE.C(125530)] = columnName;
                    alterParts[global::A.BE.C(125534)] = global::A.CE.M(517053);
                    sql = string.Concat(alterParts);
                    queries.Add(sql + global::A.CE.M(20153));
                    // updateParts is built like alterParts, from CE.M(46236), the table name,
                    // CE.M(46251), the column name and CE.M(363205), in BE.C index order. It is
                    // queued right after the alterParts text for the same column, so the two stay
                    // next to each other in the list.
                    string[] updateParts = new string[global::A.BE.C(125538)];
                    updateParts[global::A.BE.C(125542)] = global::A.CE.M(46236);
                    updateParts[global::A.BE.C(125546)] = tableName;
                    updateParts[global::A.BE.C(125550)] = global::A.CE.M(46251);
                    updateParts[global::A.BE.C(125554)] = columnName;
                    updateParts[global::A.BE.C(125558)] = global::A.CE.M(363205);
                    sql = string.Concat(updateParts);
                    queries.Add(sql + global::A.CE.M(20153));
                }
                columnName = global::A.CE.M(76769);
                // Example: if both columns pass, the list reads alterParts for the first column,
                // updateParts for the first, alterParts for the second, updateParts for the
                // second, which is four entries.
                if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(125562))
                {
                    string[] alterParts = new string[global::A.BE.C(125566)];
                    alterParts[global::A.BE.C(125570)] = global::A.CE.M(349876);
                    alterParts[global::A.BE.C(125574)] = tableName;
                    alterParts[global::A.BE.C(125578)] = global::A.CE.M(349901);
                    alterParts[global::A.BE.C(125582)] = columnName;
                    alterParts[global::A.BE.C(125586)] = global::A.CE.M(517053);
                    sql = string.Concat(alterParts);
                    queries.Add(sql + global::A.CE.M(20153));
                    string[] updateParts = new string[global::A.BE.C(125590)];
                    updateParts[global::A.BE.C(125594)] = global::A.CE.M(46236);
                    updateParts[global::A.BE.C(125598)] = tableName;
                    updateParts[global::A.BE.C(125602)] = global::A.CE.M(46251);
                    updateParts[global::A.BE.C(125606)] = columnName;
                    updateParts[global::A.BE.C(125610)] = global::A.CE.M(363205);
                    sql = string.Concat(updateParts);
                    queries.Add(sql + global::A.CE.M(20153));
                }
            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> UB(DBAccess c)
        {
            // UB handles the table named by CE.M(167569). Its first branch queues one text, and
            // its else branch checks a single column and queues two entries when that check
            // passes.
            string tableName = global::A.CE.M(167569);
            List<string> queries = new List<string>();
            string columnName = "";
            string sql = "";

            if ((ExistTable(c, tableName) ? 1 : 0) == global::A.BE.C(125614)) {
                /// Tabella non presente, quindi viene creata.
                sql = string.Concat(global::A.CE.M(355200), tableName, global::A.CE.M(517120));
                queries.Add(sql + global::A.CE.M(20153));

            }
            else
            {
                // Tabella non aggiornata.
                columnName = global::A.CE.M(518828);
                // For this column, the alterParts text ends with CE.M(388382), the same tail that
                // EB's last two columns use.
                if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(125618))
                {
                    string[] alterParts = new string[global::A.BE.C(125622)];
                    alterParts[global::A.BE.C(125626)] = global::A.CE.M(349876);
                    alterParts[global::A.BE.C(125630)] = tableName;
                    alterParts[global::A.BE.C(125634)] = global::A.CE.M(349901);
                    alterParts[global::A.BE.C(125638)] = columnName;
                    alterParts[global::A.BE.C(125642)] = global::A.CE.M(388382);
                    sql = string.Concat(alterParts);
                    queries.Add(sql + global::A.CE.M(20153));
                    // Unlike the updateParts texts elsewhere, this second entry is three pieces
                    // joined in written order, and it does not include columnName, although it is
                    // queued only when that column's check passes.
                    sql = string.Concat(global::A.CE.M(46236), tableName, global::A.CE.M(518841));
                    queries.Add(sql + global::A.CE.M(20153));
                }
            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> WB(DBAccess c)
        {
            // WB makes no ExistTable check. Whether anything is queued for column CE.M(17735) of
            // table CE.M(39172) rests entirely on what ExistColumn reports and on BE.C(125646).
            string tableName = global::A.CE.M(39172);
            List<string> queries = new List<string>();
            string columnName = global::A.CE.M(17735);
            string sql = "";

            // When the check matches, two entries are queued: the alterParts text ending in
            // CE.M(519175), then the updateParts text ending in CE.M(350598). This method
            // therefore returns either zero or two entries.
            if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(125646))
            {
                string[] alterParts = new string[global::A.BE.C(125650)];
                alterParts[global::A.BE.C(125654)] = global::A.CE.M(349876);
                alterParts[global::A.BE.C(125658)] = tableName;
                alterParts[global::A.BE.C(125662)] = global::A.CE.M(349901);
                alterParts[global::A.BE.C(125666)] = columnName;
                alterParts[global::A.BE.C(125670)] = global::A.CE.M(519175);
                sql = string.Concat(alterParts);
                queries.Add(sql + global::A.CE.M(20153));
                string[] updateParts = new string[global::A.BE.C(125674)];
                updateParts[global::A.BE.C(125678)] = global::A.CE.M(46236);
                updateParts[global::A.BE.C(125682)] = tableName;
                updateParts[global::A.BE.C(125686)] = global::A.CE.M(46251);
                updateParts[global::A.BE.C(125690)] = columnName;
                updateParts[global::A.BE.C(125694)] = global::A.CE.M(350598);
                sql = string.Concat(updateParts);
                queries.Add(sql + global::A.CE.M(20153));
            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> KB(DBAccess c)
        {
            // KB follows the IB pattern for the table named by CE.M(166503), with the tail
            // CE.M(519248), and yields zero or one entry.
            string tableName = global::A.CE.M(166503);
            List<string> queries = new List<string>();
            string sql = "";

            if ((ExistTable(c, tableName) ? 1 : 0) == global::A.BE.C(125698)) {
                /// Tabella non presente, quindi viene creata.
                sql = string.Concat(global::A.CE.M(355200), tableName, global::A.CE.M(519248));
                queries.Add(sql + global::A.CE.M(20153));
            }
            else
            {
                // Tabella non aggiornata.
            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> DB(DBAccess c)
        {
            // DB, like WB and FB, makes no ExistTable check. It yields zero or one entry for
            // column CE.M(522724) of table CE.M(38518), and it queues only an alterParts text,
            // with no updateParts text after it.
            string tableName = global::A.CE.M(38518);
            List<string> queries = new List<string>();
            string columnName = "";
            string sql = "";

            columnName = global::A.CE.M(522724);
            if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(125702))
            {
                string[] alterParts = new string[global::A.BE.C(125706)];
                alterParts[global::A.BE.C(125710)] = global::A.CE.M(349876);
                alterParts[global::A.BE.C(125714)] = tableName;
                alterParts[global::A.BE.C(125718)] = global::A.CE.M(349901);
                alterParts[global::A.BE.C(125722)] = columnName;
                // The trailing piece CE.M(522757) is used only here, so this column's text differs
                // from the others only in that piece and the column name.
                alterParts[global::A.BE.C(125726)] = global::A.CE.M(522757);
                sql = string.Concat(alterParts);
                queries.Add(sql + global::A.CE.M(20153));
            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> YB(DBAccess c)
        {
            // From YB onward, several methods take their first-branch text whole from a single
            // CE.M value. tableName then only drives the existence check, so editing tableName
            // alone changes which table is checked but not the text that is queued.
            string tableName = global::A.CE.M(522816);
            List<string> queries = new List<string>();
            string sql = "";

            // Zero or one entry. The else branch adds nothing, so a table on that path never gets
            // a column-level entry from this method.
            if ((ExistTable(c, tableName) ? 1 : 0) == global::A.BE.C(125730))
            {
                /// Tabella non presente, quindi viene creata.
                sql = global::A.CE.M(522841);
                queries.Add(sql + global::A.CE.M(20153));
            }
            else
            {
                // Tabella non aggiornata.
            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> HB(DBAccess c)
        {
            // HB handles the table named by CE.M(524345). The first branch yields one whole text.
            // The else branch checks four columns and queues an alterParts and an updateParts text
            // for each column that passes, which is up to eight entries.
            string tableName = global::A.CE.M(524345);
            List<string> queries = new List<string>();
            string columnName = "";
            string sql = "";

            if ((ExistTable(c, tableName) ? 1 : 0) == global::A.BE.C(125734)) {
                /// Tabella non presente, quindi viene creata.
                sql = global::A.CE.M(524370);
                queries.Add(sql + global::A.CE.M(20153));

            }
            else
            {
                // Tabella non aggiornata.
                columnName = global::A.CE.M(526266);
                // The first column's alterParts text ends with CE.M(388382). The next two columns
                // end with CE.M(364962), and the fourth ends with CE.M(364345).
                if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(125738))
                {
                    string[] alterParts = new string[global::A.BE.C(125742)];
                    alterParts[global::A.BE.C(125746)] = global::A.CE.M(349876);
                    alterParts[global::A.BE.C(125750)] = tableName;
                    alterParts[global::A.BE.C(125754)] = global::A.CE.M(349901);
                    alterParts[global::A.BE.C(125758)] = columnName;
                    alterParts[global::A.BE.C(125762)] = global::A.CE.M(388382);
                    sql = string.Concat(alterParts);
                    queries.Add(sql + global::A.CE.M(20153));
                    // The update tail CE.M(362427) is shared by the first three columns here, by
                    // TB, and by the fourth column of VB.
                    string[] updateParts = new string[global::A.BE.C(125766)];
                    updateParts[global::A.BE.C(125770)] = global::A.CE.M(46236);
                    updateParts[global::A.BE.C(125774)] = tableName;
                    updateParts[global::A.BE.C(125778)] = global::A.CE.M(46251);
                    updateParts[global::A.BE.C(125782)] = columnName;
                    updateParts[global::A.BE.C(125786)] = global::A.CE.M(362427);
                    sql = string.Concat(updateParts);
                    queries.Add(sql + global::A.CE.M(20153));
                }
                columnName = global::A.CE.M(526287);
                if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(125790))
                {
                    string[] alterParts = new string[global::A.BE.C(125794)];
                    alterParts[global::A.BE.C(125798)] = global::A.CE.M(349876);
                    alterParts[global::A.BE.C(125802)] = tableName;
                    alterParts[global::A.BE.C(125806)] = global::A.CE.M(349901);
                    alterParts[global::A.BE.C(125810)] = columnName;
                    alterParts[global::A.BE.C(125814)] = global::A.CE.M(364962);
                    sql = string.Concat(alterParts);
                    queries.Add(sql + global::A.CE.M(20153));
                    string[] updateParts = new string[global::A.BE.C(125818)];
                    updateParts[global::A.BE.C(125822)] = global::A.CE.M(46236);
                    updateParts[global::A.BE.C(125826)] = tableName;
                    updateParts[global::A.BE.C(125830)] = global::A.CE.M(46251);
                    updateParts[global::A.BE.C(125834)] = columnName;
                    updateParts[global::A.BE.C(125838)] = global::A.CE.M(362427);
                    sql = string.Concat(updateParts);
                    queries.Add(sql + global::A.CE.M(20153));
                }
                columnName = global::A.CE.M(526300);
                if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(125842))
                {
                    string[] alterParts = new string[global::A.BE.C(125846)];
                    alterParts[global::A.BE.C(125850)] = global::A.CE.M(349876);
                    alterParts[global::A.BE.C(125854)] = tableName;
                    alterParts[global::A.BE.C(125858)] = global::A.CE.M(349901);
                    alterParts[global::A.BE.C(125862)] = columnName;
                    alterParts[global::A.BE.C(125866)] = global::A.CE.M(364962);
                    sql = string.Concat(alterParts);
                    queries.Add(sql + global::A.CE.M(20153));
                    string[] updateParts = new string[global::A.BE.C(125870)];
                    updateParts[global::A.BE.C(125874)] = global::A.CE.M(46236);
                    updateParts[global::A.BE.C(125878)] = tableName;
                    updateParts[global::A.BE.C(125882)] = global::A.CE.M(46251);
                    updateParts[global::A.BE.C(125886)] = columnName;
                    updateParts[global::A.BE.C(125890)] = global::A.CE.M(362427);
                    sql = string.Concat(updateParts);
                    queries.Add(sql + global::A.CE.M(20153));
                }
                // The fourth column differs from the other three in both trailing pieces:
                // CE.M(364345) for alterParts and CE.M(350974) for updateParts. Example: if only
                // this column passes, the list holds exactly these two entries.
                columnName = global::A.CE.M(526319);
                if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(125894))
                {
                    string[] alterParts = new string[global::A.BE.C(125898)];
                    alterParts[global::A.BE.C(125902)] = global::A.CE.M(349876);
                    alterParts[global::A.BE.C(125906)] = tableName;
                    alterParts[global::A.BE.C(125910)] = global::A.CE.M(349901);
                    alterParts[global::A.BE.C(125914)] = columnName;
                    alterParts[global::A.BE.C(125918)] = global::A.CE.M(364345);
                    sql = string.Concat(alterParts);
                    queries.Add(sql + global::A.CE.M(20153));
                    string[] updateParts = new string[global::A.BE.C(125922)];
                    updateParts[global::A.BE.C(125926)] = global::A.CE.M(46236);
                    updateParts[global::A.BE.C(125930)] = tableName;
                    updateParts[global::A.BE.C(125934)] = global::A.CE.M(46251);
                    updateParts[global::A.BE.C(125938)] = columnName;
                    updateParts[global::A.BE.C(125942)] = global::A.CE.M(350974);
                    sql = string.Concat(updateParts);
                    queries.Add(sql + global::A.CE.M(20153));
                }
            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> TB(DBAccess c)
        {
            // TB handles the table named by CE.M(526330). The first branch queues one whole text.
            // The else branch checks one column and yields zero or two entries.
            string tableName = global::A.CE.M(526330);
            List<string> queries = new List<string>();
            string columnName = "";
            string sql = "";

            if ((ExistTable(c, tableName) ? 1 : 0) == global::A.BE.C(125946)) {
                /// Tabella non presente, quindi viene creata.
                sql = global::A.CE.M(526355);
                queries.Add(sql + global::A.CE.M(20153));

            } else {
                /// Tabella non aggiornata.
                columnName = global::A.CE.M(527239);
                // The alterParts tail CE.M(407448) matches EB's third to fifth columns, and the
                // update tail CE.M(362427) matches HB's, so only the table and column names set
                // this pair apart.
                if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(125950)) {
                    string[] alterParts = new string[global::A.BE.C(125954)];
                    alterParts[global::A.BE.C(125958)] = global::A.CE.M(349876);
                    alterParts[global::A.BE.C(125962)] = tableName;
                    alterParts[global::A.BE.C(125966)] = global::A.CE.M(349901);
                    alterParts[global::A.BE.C(125970)] = columnName;
                    alterParts[global::A.BE.C(125974)] = global::A.CE.M(407448);
                    sql = string.Concat(alterParts);
                    queries.Add(sql + global::A.CE.M(20153));
                    string[] updateParts = new string[global::A.BE.C(125978)];
                    updateParts[global::A.BE.C(125982)] = global::A.CE.M(46236);
                    updateParts[global::A.BE.C(125986)] = tableName;
                    updateParts[global::A.BE.C(125990)] = global::A.CE.M(46251);
                    updateParts[global::A.BE.C(125994)] = columnName;
                    updateParts[global::A.BE.C(125998)] = global::A.CE.M(362427);
                    sql = string.Concat(updateParts);
                    queries.Add(sql + global::A.CE.M(20153));
                }
            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> LB(DBAccess c)
        {
            // LB never reads c and performs no check. Every call returns the same four entries in
            // the same order, whatever state the database is in.
            List<string> queries = new List<string>();
            string sql = "";

            // The four texts are taken whole from CE.M and queued in written order. Reordering
            // these pairs of lines changes the order in which a caller receives them.
            sql = global::A.CE.M(527252);
            queries.Add(sql + global::A.CE.M(20153));
            sql = global::A.CE.M(527580);
            queries.Add(sql + global::A.CE.M(20153));
            sql = global::A.CE.M(527938);
            queries.Add(sql + global::A.CE.M(20153));
            sql = global::A.CE.M(528152);
            queries.Add(sql + global::A.CE.M(20153));
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> VB(DBAccess c)
        {
            // VB handles the table named by CE.M(39804). The first branch yields one whole text.
            // The else branch always queues CE.M(531610) first and then checks four columns for
            // two entries each, so that path yields between 1 and 9 entries.
            string tableName = global::A.CE.M(39804);
            List<string> queries = new List<string>();
            string columnName = "";
            string sql = "";

            if ((ExistTable(c, tableName) ? 1 : 0) == global::A.BE.C(126002)) {
                /// Tabella non presente, quindi viene creata.
                sql = global::A.CE.M(528366);
                queries.Add(sql + global::A.CE.M(20153));

            } else {
                /// Tabella non aggiornata.
                sql = global::A.CE.M(531610);
                // This entry is added without any column check, so every call that reaches the
                // else branch includes it, even when no column passes.
                queries.Add(sql + global::A.CE.M(20153));
                columnName = global::A.CE.M(531840);
                if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(126006)) {
                    string[] alterParts = new string[global::A.BE.C(126010)];
                    alterParts[global::A.BE.C(126014)] = global::A.CE.M(349876);
                    alterParts[global::A.BE.C(126018)] = tableName;
                    alterParts[global::A.BE.C(126022)] = global::A.CE.M(349901);
                    alterParts[global::A.BE.C(126026)] = columnName;
                    alterParts[global::A.BE.C(126030)] = global::A.CE.M(531861);
                    sql = string.Concat(alterParts);
                    queries.Add(sql + global::A.CE.M(20153));
                    // The first three columns share the alterParts tail CE.M(531861) and the
                    // update tail CE.M(531914), so they differ only in the column name.
                    string[] updateParts = new string[global::A.BE.C(126034)];
                    updateParts[global::A.BE.C(126038)] = global::A.CE.M(46236);
                    updateParts[global::A.BE.C(126042)] = tableName;
                    updateParts[global::A.BE.C(126046)] = global::A.CE.M(46251);
                    updateParts[global::A.BE.C(126050)] = columnName;
                    updateParts[global::A.BE.C(126054)] = global::A.CE.M(531914);
                    sql = string.Concat(updateParts);
                    queries.Add(sql + global::A.CE.M(20153));
                }
                columnName = global::A.CE.M(531921);
                if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(126058)) {
                    string[] alterParts = new string[global::A.BE.C(126062)];
                    alterParts[global::A.BE.C(126066)] = global::A.CE.M(349876);
                    alterParts[global::A.BE.C(126070)] = tableName;
                    alterParts[global::A.BE.C(126074)] = global::A.CE.M(349901);
                    alterParts[global::A.BE.C(126078)] = columnName;
                    alterParts[global::A.BE.C(126082)] = global::A.CE.M(531861);
                    sql = string.Concat(alterParts);
                    queries.Add(sql + global::A.CE.M(20153));
                    string[] updateParts = new string[global::A.BE.C(126086)];
                    updateParts[global::A.BE.C(126090)] = global::A.CE.M(46236);
                    updateParts[global::A.BE.C(126094)] = tableName;
                    updateParts[global::A.BE.C(126098)] = global::A.CE.M(46251);
                    updateParts[global::A.BE.C(126102)] = columnName;
                    updateParts[global::A.BE.C(126106)] = global::A.CE.M(531914);
                    sql = string.Concat(updateParts);
                    queries.Add(sql + global::A.CE.M(20153));
                }
                columnName = global::A.CE.M(531940);
                if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(126110)) {
                    string[] alterParts = new string[global::A.BE.C(126114)];
                    alterParts[global::A.BE.C(126118)] = global::A.CE.M(349876);
                    alterParts[global::A.BE.C(126122)] = tableName;
                    alterParts[global::A.BE.C(126126)] = global::A.CE.M(349901);
                    alterParts[global::A.BE.C(126130)] = columnName;
                    alterParts[global::A.BE.C(126134)] = global::A.CE.M(531861);
                    sql = string.Concat(alterParts);
                    queries.Add(sql + global::A.CE.M(20153));
                    string[] updateParts = new string[global::A.BE.C(126138)];
                    updateParts[global::A.BE.C(126142)] = global::A.CE.M(46236);
                    updateParts[global::A.BE.C(126146)] = tableName;
                    updateParts[global::A.BE.C(126150)] = global::A.CE.M(46251);
                    updateParts[global::A.BE.C(126154)] = columnName;
                    updateParts[global::A.BE.C(126158)] = global::A.CE.M(531914);
                    sql = string.Concat(updateParts);
                    queries.Add(sql + global::A.CE.M(20153));
                }
                columnName = global::A.CE.M(531965);
                // The fourth column switches to the tails CE.M(388382) and CE.M(362427), the same
                // pair HB uses for its first column. Example: if all four columns pass, the else
                // branch returns 1 + 4 × 2 = 9 entries.
                if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(126162)) {
                    string[] alterParts = new string[global::A.BE.C(126166)];
                    alterParts[global::A.BE.C(126170)] = global::A.CE.M(349876);
                    alterParts[global::A.BE.C(126174)] = tableName;
                    alterParts[global::A.BE.C(126178)] = global::A.CE.M(349901);
                    alterParts[global::A.BE.C(126182)] = columnName;
                    alterParts[global::A.BE.C(126186)] = global::A.CE.M(388382);
                    sql = string.Concat(alterParts);
                    queries.Add(sql + global::A.CE.M(20153));
                    string[] updateParts = new string[global::A.BE.C(126190)];
                    updateParts[global::A.BE.C(126194)] = global::A.CE.M(46236);
                    updateParts[global::A.BE.C(126198)] = tableName;
                    updateParts[global::A.BE.C(126202)] = global::A.CE.M(46251);
                    updateParts[global::A.BE.C(126206)] = columnName;
                    updateParts[global::A.BE.C(126210)] = global::A.CE.M(362427);
                    sql = string.Concat(updateParts);
                    queries.Add(sql + global::A.CE.M(20153));
                }
            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> OB(DBAccess c)
        {
            // OB takes the YB shape for the table named by CE.M(165705). Its else branch is empty,
            // so the result holds zero or one entry.
            string tableName = global::A.CE.M(165705);
            List<string> queries = new List<string>();
            string sql = "";

            if ((ExistTable(c, tableName) ? 1 : 0) == global::A.BE.C(126214)) {
                /// Tabella non presente, quindi viene creata.
                sql = global::A.CE.M(532006);
                queries.Add(sql + global::A.CE.M(20153));

            } else {

            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> RB(DBAccess c)
        {
            // RB looks at column CE.M(368842) of table CE.M(165672) and yields zero or one entry.
            string tableName = global::A.CE.M(165672);
            List<string> queries = new List<string>();
            string columnName = global::A.CE.M(368842);
            string sql = "";

            // This is the only check that uses ExistColumn's bool directly, with no BE.C
            // comparison, so the entry is queued exactly when ExistColumn returns true.
            if (ExistColumn(c, tableName, columnName)) {
                // The pieces are joined with + in written order rather than through BE.C-indexed
                // slots: CE.M(349876), the table name, CE.M(368946), the column name. The leading
                // piece is the same one every alterParts array carries.
                sql = global::A.CE.M(349876) + tableName + global::A.CE.M(368946) + columnName;
                queries.Add(sql + global::A.CE.M(20153));
            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> ZB(DBAccess c)
        {
            // ZB takes the YB shape for the table named by CE.M(533366). The queued text comes
            // whole from CE.M(533421).
            string tableName = global::A.CE.M(533366);
            List<string> queries = new List<string>();
            string sql = "";

            if ((ExistTable(c, tableName) ? 1 : 0) == global::A.BE.C(126218)) {
                /// Tabella non presente, quindi viene creata.
                sql = global::A.CE.M(533421);
                queries.Add(sql + global::A.CE.M(20153));

            } else {

            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> NB(DBAccess c)
        {
            // NB takes the YB shape for the table named by CE.M(535609), with the comparison
            // integer BE.C(126222).
            string tableName = global::A.CE.M(535609);
            List<string> queries = new List<string>();
            string sql = "";

            if ((ExistTable(c, tableName) ? 1 : 0) == global::A.BE.C(126222)) {
                /// Tabella non presente, quindi viene creata.
                sql = global::A.CE.M(535650);
                queries.Add(sql + global::A.CE.M(20153));

            } else {

            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> FB(DBAccess c)
        {
            // FB mirrors DB for column CE.M(538332) of table CE.M(38571): there is no table check,
            // and at most one alterParts entry, ending in CE.M(538367).
            string tableName = global::A.CE.M(38571);
            List<string> queries = new List<string>();
            string columnName = "";
            string sql = "";

            columnName = global::A.CE.M(538332);
            if ((ExistColumn(c, tableName, columnName) ? 1 : 0) == global::A.BE.C(126226)) {
                string[] alterParts = new string[global::A.BE.C(126230)];
                alterParts[global::A.BE.C(126234)] = global::A.CE.M(349876);
                alterParts[global::A.BE.C(126238)] = tableName;
                alterParts[global::A.BE.C(126242)] = global::A.CE.M(349901);
                alterParts[global::A.BE.C(126246)] = columnName;
                alterParts[global::A.BE.C(126250)] = global::A.CE.M(538367);
                sql = string.Concat(alterParts);
                queries.Add(sql + global::A.CE.M(20153));
            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> SB(DBAccess c)
        {
            // SB takes the YB shape for the table named by CE.M(538426) and yields zero or one
            // entry.
            string tableName = global::A.CE.M(538426);
            List<string> queries = new List<string>();
            string sql = "";

            if ((ExistTable(c, tableName) ? 1 : 0) == global::A.BE.C(126254)) {
                /// Tabella non presente, quindi viene creata.
                sql = global::A.CE.M(538461);
                queries.Add(sql + global::A.CE.M(20153));

            } else {

            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce la lista delle SQL da eseguire per il database corrente.
        /// </summary>
        public List<string> PB(DBAccess c)
        {
            // PB takes the YB shape for the table named by CE.M(539899), with the text
            // CE.M(539938).
            string tableName = global::A.CE.M(539899);
            List<string> queries = new List<string>();
            string sql = "";

            if ((ExistTable(c, tableName) ? 1 : 0) == global::A.BE.C(126258)) {
                /// Tabella non presente, quindi viene creata.
                sql = global::A.CE.M(539938);
                queries.Add(sql + global::A.CE.M(20153));

            } else {

            }
            /// Restituisce l'elenco delle quey di aggiornamento il database.
            return queries;
        }

        /// <summary>
        /// Restituisce vero se esiste la tabella indicata nel database corrente.
        /// </summary>
        /// <param name="db">Oggetto per l'accesso al database.</param>
        /// <param name="table">Tabella di cui verificare l'esistenza.</param>
        public override bool ExistTable(DBAccess db, string table)
        {
            // The whole check sits inside the try. Any exception from ResetDB, from building the
            // text, from LoadRecords or from IsEmptyTable ends in the bare catch below rather than
            // reaching callers such as IB.
            try
            {
                /// Esecuzione della QUERY.
                db.ResetDB();

                // ResetDB runs first, then SelectSql is overwritten on the caller's object. The
                // text joins CE.M(78281), the trimmed schema field, CE.M(540376), the trimmed
                // table name and CE.M(65038). Trimming keeps surrounding spaces out, and a null
                // schema or table makes Trim throw into the catch.
                db.SelectSql = global::A.CE.M(78281)
                    + schema.Trim()
                    + global::A.CE.M(540376)
                    + table.Trim()
                    + global::A.CE.M(65038);

                System.Data.DataTable dt = db.LoadRecords();
                // The answer depends only on whether IsEmptyTable judges the loaded DataTable
                // empty. No row values are read.
                if (db.IsEmptyTable(dt))
                {
                    // Each return turns a BE.C integer into a bool by testing it against zero.
                    // Which bool means an empty result is therefore fixed by BE.C(126286) and
                    // BE.C(126290), not by this code.
                    return global::A.BE.C(126286) != 0;
                }
                else
                {
                    return global::A.BE.C(126290) != 0;
                }
            }

            catch
            {
                // Every exception, whether from the connection, the text or a null name, collapses
                // into the single bool from BE.C(126294). Callers receive an ordinary answer
                // either way and then compare it against their own BE.C integer.
                return global::A.BE.C(126294) != 0;
            }
        }
    }
}

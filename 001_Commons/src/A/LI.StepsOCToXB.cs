/*
 * Builds lists of statement strings for a DatabaseUpdater without running them; each method
 * returns its own list, and every entry ends with the CE.M(20153) suffix. Most methods add one or
 * two statements based on whether a table or column exists. OC and RC also read existing rows
 * through the shared DBAccess object and emit statements for each row found. Because one DBAccess
 * instance serves several queries in turn, the code calls ResetDB and then sets SelectSql, or
 * TableName and Condition, before each load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using Commons;
using Commons.Classes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace A
{
    internal sealed partial class LI : DatabaseUpdater
    {
        /// <summary>
        /// Returns an optional statement from the table check, then, only when the id read from
        /// TableName matches BE.C(124106), a run of statements built from one template. Rows come
        /// from five row-by-row queries and three two-step single-row lookups, plus two fixed
        /// entries. The iSeq counter moves forward after each statement it emits, so sequence
        /// values follow emission order across all blocks.
        /// </summary>
        public List<string> OC(DBAccess c)
        {
            string TableName = CE.M(39359);
            List<string> lst = new List<string>();
            string sFieldName = "";
            string sSql = "";
            // ExistTable's result is turned into 1 or 0 and compared with a constant, so the
            // statement is added for only one outcome of the check; the else branch does nothing.
            if ((ExistTable(c, TableName) ? 1 : 0) == BE.C(124098))
            {
                sSql = CE.M(355200) + TableName + CE.M(499759);
                lst.Add(sSql + CE.M(20153));
            }
            else
            {
            }
            // If no row comes back, iID keeps its BE.C(124102) default, and that value alone
            // decides whether the generation block below runs.
            DataR r = c.GetFirstRow2(CE.M(498366) + TableName);
            int iID = BE.C(124102);
            if (r != null)
                iID = r.Int(CE.M(92941));
            if (iID == BE.C(124106))
            {
                // iValuationID, sInitiationID and bNew are never reassigned later, so every
                // generated statement carries the same values for them.
                int iValuationID = BE.C(124110);
                string sInitiationID = "";
                int iSeq = BE.C(124114);
                bool bNew = BE.C(124118) != 0;
                c.ResetDB();
                long lgroup = BE.C(124122);
                long lValuation = BE.C(124126);
                string sValuationName = "";
                string sFlagCode = CE.M(20644);
                PaymentOutputTypes opt = (PaymentOutputTypes)BE.C(124130);
                c.SelectSql = CE.M(498447);
                DataTable tbl = c.LoadRecords();
                // For each loaded row, the related record is looked up by the row's CE.M(17361)
                // value. r is used here without a null check, so that lookup must return a row for
                // every loaded record.
                foreach (DataRow dr in tbl.Rows)
                {
                    opt = (PaymentOutputTypes)BE.C(124134);
                    r = c.GetFirstRow2(CE.M(498498) + dr[CE.M(17361)].ToString());
                    lgroup = r.Long(CE.M(96470));
                    lValuation = r.Long(CE.M(3077));
                    // When the stored group equals BE.C(124138), the valuation id moves into the
                    // group slot and the valuation becomes BE.C(124142). For example, a record
                    // with that group value and valuation 57 is emitted with group 57.
                    if (lgroup == BE.C(124138))
                    {
                        lgroup = lValuation;
                        lValuation = BE.C(124142);
                    }
                    sValuationName = CE.M(498563) + dr[CE.M(17709)].ToString();
                    sFlagCode = dr[CE.M(6121)].ToString();
                    // Template order is valuation id, group, valuation, flag code, name,
                    // initiation id, output type as an int, sequence, then the text bNew selects.
                    // The later blocks reuse this exact layout, so a change to its columns has to
                    // be made in all of them.
                    sSql = CE.M(311738) + iValuationID + CE.M(2760) + lgroup + CE.M(2760) + lValuation + CE.M(2760) + sFlagCode + CE.M(2750) + sValuationName + CE.M(45354) + sInitiationID + CE.M(45354) + (int)opt + CE.M(45354) + iSeq + CE.M(45354) + (bNew ? CE.M(20630) : CE.M(20644)) + CE.M(337884);
                    lst.Add(sSql + CE.M(20153));
                    iSeq += BE.C(124226);
                }
                // A fixed entry that depends on no row: group, valuation, name and flag all come
                // from constants. It takes the next sequence value after the first loop.
                opt = (PaymentOutputTypes)BE.C(124230);
                lgroup = BE.C(124234);
                lValuation = BE.C(124238);
                sValuationName = CE.M(313134);
                sFlagCode = CE.M(20644);
                sSql = CE.M(311738) + iValuationID + CE.M(2760) + lgroup + CE.M(2760) + lValuation + CE.M(2760) + sFlagCode + CE.M(2750) + sValuationName + CE.M(45354) + sInitiationID + CE.M(45354) + (int)opt + CE.M(45354) + iSeq + CE.M(45354) + (bNew ? CE.M(20630) : CE.M(20644)) + CE.M(337884);
                lst.Add(sSql + CE.M(20153));
                iSeq += BE.C(124322);
                // The second and third loops share their shape. They differ only in select text
                // and output type, key the lookup on column CE.M(17831), and take the name
                // straight from column CE.M(17100) with no prefix.
                c.SelectSql = CE.M(498870);
                tbl = c.LoadRecords();
                foreach (DataRow dr in tbl.Rows)
                {
                    opt = (PaymentOutputTypes)BE.C(124326);
                    r = c.GetFirstRow2(CE.M(498498) + dr[CE.M(17831)].ToString());
                    lgroup = r.Long(CE.M(96470));
                    lValuation = r.Long(CE.M(3077));
                    if (lgroup == BE.C(124330))
                    {
                        lgroup = lValuation;
                        lValuation = BE.C(124334);
                    }
                    sValuationName = dr[CE.M(17100)].ToString();
                    sFlagCode = dr[CE.M(6121)].ToString();
                    sSql = CE.M(311738) + iValuationID + CE.M(2760) + lgroup + CE.M(2760) + lValuation + CE.M(2760) + sFlagCode + CE.M(2750) + sValuationName + CE.M(45354) + sInitiationID + CE.M(45354) + (int)opt + CE.M(45354) + iSeq + CE.M(45354) + (bNew ? CE.M(20630) : CE.M(20644)) + CE.M(337884);
                    lst.Add(sSql + CE.M(20153));
                    iSeq += BE.C(124418);
                }
                c.SelectSql = CE.M(498915);
                tbl = c.LoadRecords();
                foreach (DataRow dr in tbl.Rows)
                {
                    opt = (PaymentOutputTypes)BE.C(124422);
                    r = c.GetFirstRow2(CE.M(498498) + dr[CE.M(17831)].ToString());
                    lgroup = r.Long(CE.M(96470));
                    lValuation = r.Long(CE.M(3077));
                    if (lgroup == BE.C(124426))
                    {
                        lgroup = lValuation;
                        lValuation = BE.C(124430);
                    }
                    sValuationName = dr[CE.M(17100)].ToString();
                    sFlagCode = dr[CE.M(6121)].ToString();
                    sSql = CE.M(311738) + iValuationID + CE.M(2760) + lgroup + CE.M(2760) + lValuation + CE.M(2760) + sFlagCode + CE.M(2750) + sValuationName + CE.M(45354) + sInitiationID + CE.M(45354) + (int)opt + CE.M(45354) + iSeq + CE.M(45354) + (bNew ? CE.M(20630) : CE.M(20644)) + CE.M(337884);
                    lst.Add(sSql + CE.M(20153));
                    iSeq += BE.C(124514);
                }
                // Two-step lookup: the first query's CE.M(17831) value keys a second lookup. The
                // statement is emitted, and iSeq advanced, only when both return a row, so a
                // skipped block leaves no gap in the sequence.
                opt = (PaymentOutputTypes)BE.C(124518);
                r = c.GetFirstRow2(CE.M(499288));
                if (r != null)
                {
                    r = c.GetFirstRow2(CE.M(498498) + r.Long(CE.M(17831)).ToString());
                    if (r != null)
                    {
                        lgroup = r.Long(CE.M(96470));
                        lValuation = r.Long(CE.M(3077));
                        if (lgroup == BE.C(124522))
                        {
                            lgroup = lValuation;
                            lValuation = BE.C(124526);
                        }
                        sValuationName = CE.M(499102);
                        sFlagCode = CE.M(20644);
                        sSql = CE.M(311738) + iValuationID + CE.M(2760) + lgroup + CE.M(2760) + lValuation + CE.M(2760) + sFlagCode + CE.M(2750) + sValuationName + CE.M(45354) + sInitiationID + CE.M(45354) + (int)opt + CE.M(45354) + iSeq + CE.M(45354) + (bNew ? CE.M(20630) : CE.M(20644)) + CE.M(337884);
                        lst.Add(sSql + CE.M(20153));
                        iSeq += BE.C(124610);
                    }
                }
                // Here opt is set once before the loop rather than on each row. The lookup key is
                // column CE.M(96419), and every row gets the same fixed name, so rows in this
                // block differ only in group, valuation and flag.
                opt = (PaymentOutputTypes)BE.C(124614);
                c.SelectSql = CE.M(501269);
                tbl = c.LoadRecords();
                foreach (DataRow dr in tbl.Rows)
                {
                    r = c.GetFirstRow2(CE.M(498498) + dr[CE.M(96419)].ToString());
                    lgroup = r.Long(CE.M(96470));
                    lValuation = r.Long(CE.M(3077));
                    if (lgroup == BE.C(124618))
                    {
                        lgroup = lValuation;
                        lValuation = BE.C(124622);
                    }
                    sValuationName = CE.M(501453);
                    sFlagCode = dr[CE.M(6121)].ToString();
                    sSql = CE.M(311738) + iValuationID + CE.M(2760) + lgroup + CE.M(2760) + lValuation + CE.M(2760) + sFlagCode + CE.M(2750) + sValuationName + CE.M(45354) + sInitiationID + CE.M(45354) + (int)opt + CE.M(45354) + iSeq + CE.M(45354) + (bNew ? CE.M(20630) : CE.M(20644)) + CE.M(337884);
                    lst.Add(sSql + CE.M(20153));
                    iSeq += BE.C(124706);
                }
                // Same two-step lookup and skip rule as the block above, with its own query,
                // output type and fixed name.
                opt = (PaymentOutputTypes)BE.C(124710);
                r = c.GetFirstRow2(CE.M(498958));
                if (r != null)
                {
                    r = c.GetFirstRow2(CE.M(498498) + r.Long(CE.M(17831)).ToString());
                    if (r != null)
                    {
                        lgroup = r.Long(CE.M(96470));
                        lValuation = r.Long(CE.M(3077));
                        if (lgroup == BE.C(124714))
                        {
                            lgroup = lValuation;
                            lValuation = BE.C(124718);
                        }
                        sValuationName = CE.M(313790);
                        sFlagCode = CE.M(20644);
                        sSql = CE.M(311738) + iValuationID + CE.M(2760) + lgroup + CE.M(2760) + lValuation + CE.M(2760) + sFlagCode + CE.M(2750) + sValuationName + CE.M(45354) + sInitiationID + CE.M(45354) + (int)opt + CE.M(45354) + iSeq + CE.M(45354) + (bNew ? CE.M(20630) : CE.M(20644)) + CE.M(337884);
                        lst.Add(sSql + CE.M(20153));
                        iSeq += BE.C(124802);
                    }
                }
                // A third two-step lookup following the same rule, again with its own query,
                // output type and name.
                opt = (PaymentOutputTypes)BE.C(124806);
                r = c.GetFirstRow2(CE.M(501478));
                if (r != null)
                {
                    r = c.GetFirstRow2(CE.M(498498) + r.Long(CE.M(17831)).ToString());
                    if (r != null)
                    {
                        lgroup = r.Long(CE.M(96470));
                        lValuation = r.Long(CE.M(3077));
                        if (lgroup == BE.C(124810))
                        {
                            lgroup = lValuation;
                            lValuation = BE.C(124814);
                        }
                        sValuationName = CE.M(501626);
                        sFlagCode = CE.M(20644);
                        sSql = CE.M(311738) + iValuationID + CE.M(2760) + lgroup + CE.M(2760) + lValuation + CE.M(2760) + sFlagCode + CE.M(2750) + sValuationName + CE.M(45354) + sInitiationID + CE.M(45354) + (int)opt + CE.M(45354) + iSeq + CE.M(45354) + (bNew ? CE.M(20630) : CE.M(20644)) + CE.M(337884);
                        lst.Add(sSql + CE.M(20153));
                        iSeq += BE.C(124898);
                    }
                }
                // A closing fixed entry built from constants only, placed after all row-based
                // statements in sequence order.
                opt = (PaymentOutputTypes)BE.C(124902);
                lgroup = BE.C(124906);
                lValuation = BE.C(124910);
                sFlagCode = CE.M(20644);
                sValuationName = CE.M(313958);
                sFlagCode = CE.M(20644);
                sSql = CE.M(311738) + iValuationID + CE.M(2760) + lgroup + CE.M(2760) + lValuation + CE.M(2760) + sFlagCode + CE.M(2750) + sValuationName + CE.M(45354) + sInitiationID + CE.M(45354) + (int)opt + CE.M(45354) + iSeq + CE.M(45354) + (bNew ? CE.M(20630) : CE.M(20644)) + CE.M(337884);
                lst.Add(sSql + CE.M(20153));
                iSeq += BE.C(124994);
            }
            // The list holds the existence-check statement, if any, followed by the generated
            // statements in emission order; it is empty only when neither part produced anything.
            return lst;
        }

        /// <summary>
        /// Runs only when TableName exists. It emits five statements for each row of the
        /// CE.M(501740) query and one final statement naming TableName. For example, 3 rows give 3
        /// × 5 + 1 = 16 entries, and no rows gives just the final one.
        /// </summary>
        public List<string> RC(DBAccess c)
        {
            string TableName = CE.M(501661);
            List<string> lst = new List<string>();
            string sFieldName = "";
            string sSql = "";
            if (ExistTable(c, TableName))
            {
                c.ResetDB();
                c.TableName = CE.M(77753);
                // The condition text wraps two constants. The result of GetProperID is swapped for
                // BE.C(125034) when it equals BE.C(125030), and that becomes the starting group
                // value.
                c.Condition = CE.M(501690) + BE.C(125010) + CE.M(107108) + BE.C(125022) + CE.M(6932);
                long lGroup = c.GetProperID(CE.M(3077));
                if (lGroup == BE.C(125030))
                    lGroup = BE.C(125034);
                c.ResetDB();
                c.TableName = CE.M(35070);
                c.Condition = CE.M(501701);
                // The step id is parsed from the row's text, so Convert.ToInt64 throws
                // FormatException if the column holds non-numeric text, and this method then
                // returns nothing.
                long lStepID = Convert.ToInt64(c.GetFirstRow(CE.M(35070), CE.M(501701))[CE.M(3077)].ToString());
                c.ResetDB();
                c.SelectSql = CE.M(501740);
                DataTable tbl = c.LoadRecords();
                // These three counters are never changed in the loop, so every row repeats the
                // same sub-task sequence, task sequence and action group.
                int iSubTaskSeq = BE.C(125038);
                int iTaskSeq = BE.C(125042);
                int iActionGroup = BE.C(125046);
                // The five statements per row pair lGroup with, in turn: the step id and row name;
                // the name with the action and sequence values; the action group; the row's
                // CE.M(3077) id; and TableName with that same id.
                foreach (DataRow dr in tbl.Rows)
                {
                    sSql = CE.M(310895) + lGroup + CE.M(2760) + lStepID + CE.M(2750) + dr[CE.M(17100)].ToString() + CE.M(337884);
                    lst.Add(sSql + CE.M(20153));
                    sSql = CE.M(312083) + lGroup + CE.M(57393) + dr[CE.M(17100)].ToString() + CE.M(81714) + iActionGroup + CE.M(2760) + iSubTaskSeq + CE.M(57440) + iTaskSeq + CE.M(118194);
                    lst.Add(sSql + CE.M(20153));
                    sSql = CE.M(312283) + lGroup + CE.M(2760) + iActionGroup + CE.M(118194);
                    lst.Add(sSql + CE.M(20153));
                    sSql = CE.M(501797) + lGroup + CE.M(501858) + dr[CE.M(3077)].ToString() + CE.M(118194);
                    lst.Add(sSql + CE.M(20153));
                    sSql = CE.M(501897) + TableName + CE.M(373203) + dr[CE.M(3077)].ToString() + CE.M(118194);
                    lst.Add(sSql + CE.M(20153));
                    // The group moves forward by BE.C(125202) after each row, giving every source
                    // row its own group value in all five of its statements.
                    lGroup += BE.C(125202);
                }
                // Added once after the loop, whether or not any rows were read.
                sSql = CE.M(501924) + TableName;
                lst.Add(sSql + CE.M(20153));
            }
            return lst;
        }

        /// <summary>
        /// Checks a column rather than a table. When ExistColumn's 1 or 0 matches BE.C(125206), it
        /// emits two statements that both name the table and the field; otherwise it returns an
        /// empty list.
        /// </summary>
        public List<string> ZC(DBAccess c)
        {
            string TableName = CE.M(29503);
            List<string> lst = new List<string>();
            string sFieldName = "";
            string sSql = "";
            sFieldName = CE.M(77931);
            if ((ExistColumn(c, TableName, sFieldName) ? 1 : 0) == BE.C(125206))
            {
                sSql = CE.M(349876) + TableName + CE.M(349901) + sFieldName + CE.M(388382);
                lst.Add(sSql + CE.M(20153));
                sSql = CE.M(46236) + TableName + CE.M(46251) + sFieldName + CE.M(363205);
                lst.Add(sSql + CE.M(20153));
            }
            return lst;
        }
        /// <summary>
        /// Follows the single-table pattern: one statement made from CE.M(355200), the table name
        /// and a fixed suffix, added only on the matching ExistTable outcome.
        /// </summary>
        public List<string> NC(DBAccess c)
        {
            string TableName = CE.M(167818);
            List<string> lst = new List<string>();
            string sFieldName = "";
            string sSql = "";
            if ((ExistTable(c, TableName) ? 1 : 0) == BE.C(125258))
            {
                sSql = CE.M(355200) + TableName + CE.M(501949);
                lst.Add(sSql + CE.M(20153));
            }
            else
            {
            }
            return lst;
        }
        /// <summary>
        /// Same as the single-table pattern, but with a second fixed statement that does not
        /// include the table name; both are added together or not at all.
        /// </summary>
        public List<string> FC(DBAccess c)
        {
            string TableName = CE.M(167799);
            List<string> lst = new List<string>();
            string sFieldName = "";
            string sSql = "";
            if ((ExistTable(c, TableName) ? 1 : 0) == BE.C(125262))
            {
                sSql = CE.M(355200) + TableName + CE.M(503921);
                lst.Add(sSql + CE.M(20153));
                sSql = CE.M(505135);
                lst.Add(sSql + CE.M(20153));
            }
            else
            {
            }
            return lst;
        }
        /// <summary>
        /// Uses the same suffix CE.M(505535) as QC, so both emit statements of the same shape for
        /// two different tables.
        /// </summary>
        public List<string> SC(DBAccess c)
        {
            string TableName = CE.M(168934);
            List<string> lst = new List<string>();
            string sFieldName = "";
            string sSql = "";
            if ((ExistTable(c, TableName) ? 1 : 0) == BE.C(125266))
            {
                sSql = CE.M(355200) + TableName + CE.M(505535);
                lst.Add(sSql + CE.M(20153));
            }
            else
            {
            }
            return lst;
        }
        /// <summary>
        /// Single-table pattern with its own table name and suffix; the list is empty when the
        /// check does not match.
        /// </summary>
        public List<string> PC(DBAccess c)
        {
            string TableName = CE.M(29539);
            List<string> lst = new List<string>();
            string sFieldName = "";
            string sSql = "";
            if ((ExistTable(c, TableName) ? 1 : 0) == BE.C(125270))
            {
                sSql = CE.M(355200) + TableName + CE.M(506039);
                lst.Add(sSql + CE.M(20153));
            }
            else
            {
            }
            return lst;
        }
        /// <summary>
        /// Single-table pattern with its own table name and suffix; the list is empty when the
        /// check does not match.
        /// </summary>
        public List<string> AC(DBAccess c)
        {
            string TableName = CE.M(169199);
            List<string> lst = new List<string>();
            string sFieldName = "";
            string sSql = "";
            if ((ExistTable(c, TableName) ? 1 : 0) == BE.C(125274))
            {
                sSql = CE.M(355200) + TableName + CE.M(506757);
                lst.Add(sSql + CE.M(20153));
            }
            else
            {
            }
            return lst;
        }
        /// <summary>
        /// Same statement shape as SC, applied to the table from CE.M(168913).
        /// </summary>
        public List<string> QC(DBAccess c)
        {
            string TableName = CE.M(168913);
            List<string> lst = new List<string>();
            string sFieldName = "";
            string sSql = "";
            if ((ExistTable(c, TableName) ? 1 : 0) == BE.C(125278))
            {
                sSql = CE.M(355200) + TableName + CE.M(505535);
                lst.Add(sSql + CE.M(20153));
            }
            else
            {
            }
            return lst;
        }
        /// <summary>
        /// Single-table pattern for the table from CE.M(29591), giving at most one statement.
        /// </summary>
        public List<string> XB(DBAccess c)
        {
            string TableName = CE.M(29591);
            List<string> lst = new List<string>();
            string sFieldName = "";
            string sSql = "";
            if ((ExistTable(c, TableName) ? 1 : 0) == BE.C(125282))
            {
                sSql = CE.M(355200) + TableName + CE.M(507261);
                lst.Add(sSql + CE.M(20153));
            }
            else
            {
            }
            return lst;
        }
    }
}

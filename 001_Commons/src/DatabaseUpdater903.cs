/*
 * Each public method inspects the database reached through c and returns a new list of statement
 * strings for the caller; the strings it builds are not run here. Most methods name a table, test
 * it with ExistTable or ExistColumn, and append one or more concatenated statements when the 0/1
 * result equals the value from A.BE.C. The others probe with GetFirstRow2 and append statements
 * depending on whether a query returns a row. Every appended string ends with the A.CE.M(20153)
 * suffix, and an empty list means no condition matched.
 */
using System.Collections.Generic;
using Commons;
using Commons.Classes;

internal sealed partial class DatabaseUpdater903 : DatabaseUpdater
{
    /// <summary>
    /// Returns zero or one entry. The statement for table t is built only when the table check
    /// matches, so a second call on an unchanged database gives the same result.
    /// </summary>
    public List<string> A3000(DBAccess c)
    {
        string t = A.CE.M(167425);
        List<string> sL = new List<string>();
        string sql = "";
        // The bool becomes 1 or 0 so it can be compared with the int from A.BE.C. The branch is
        // taken only when the two are equal. Every check in this class uses this same form.
        if ((ExistTable(c, t) ? 1 : 0) == A.BE.C(114750))
        {
            sql = A.CE.M(355200) + t + A.CE.M(371763);
            // The suffix is added only at the moment of adding, so sql itself never holds it and
            // each list entry is a finished statement.
            sL.Add(sql + A.CE.M(20153));
        }
        return sL;
    }
    /// <summary>
    /// Uses the same single-check pattern as A3000, with its own table name, A.BE.C argument and
    /// statement body.
    /// </summary>
    public List<string> A3001(DBAccess c)
    {
        string t = A.CE.M(167458);
        List<string> sL = new List<string>();
        string sql = "";
        if ((ExistTable(c, t) ? 1 : 0) == A.BE.C(114754))
        {
            sql = A.CE.M(355200) + t + A.CE.M(372111);
            sL.Add(sql + A.CE.M(20153));
        }
        return sL;
    }
    public List<string> A3002(DBAccess c)
    {
        string t = A.CE.M(68609);
        List<string> sL = new List<string>();
        string sql = "";
        c.ResetDB();
        DataR dr = null;
        string tn2 = A.CE.M(373198);
        c.ResetDB();
        // The probe joins table t with tn2. GetFirstRow2 returning null counts as "no row", and
        // only that case produces the statement below.
        sql = A.CE.M(58885) + t + A.CE.M(373203) + tn2 + A.CE.M(118194);
        dr = c.GetFirstRow2(sql);
        if (dr == null)
        {
            // This statement contains neither t nor tn2. It is made of two fixed pieces joined
            // before the suffix is added.
            sql = A.CE.M(194833);
            sql += A.CE.M(373226);
            sL.Add(sql + A.CE.M(20153));
        }
        return sL;
    }
    public List<string> A3003(DBAccess c)
    {
        string t = A.CE.M(35040);
        List<string> sL = new List<string>();
        string tn = "";
        string sql = "";
        c.ResetDB();
        DataR dr = null;
        string tn1 = A.CE.M(373281);
        string tn2 = A.CE.M(373332);
        c.ResetDB();
        // The first probe combines t with both tn2 and tn1. The later steps only happen when it
        // finds no row.
        sql = A.CE.M(58885) + t + A.CE.M(373203) + tn2 + A.CE.M(373345) + tn1 + A.CE.M(337884);
        dr = c.GetFirstRow2(sql);
        // The three probes are nested. The second runs only if the first found nothing, and the
        // third only if the second found nothing. The two statements are added only when the third
        // finds a row, so at most two entries come from this block.
        if (dr == null)
        {
            c.ResetDB();
            sql = A.CE.M(373368);
            dr = c.GetFirstRow2(sql);
            if (dr == null)
            {
                sql = A.CE.M(58885) + t + A.CE.M(373576);
                dr = c.GetFirstRow2(sql);
                if (dr != null)
                {
                    sql = A.CE.M(373734);
                    // tn2 is used in both statements and tn1 only in this one. The two entries
                    // stay in this order in the list.
                    sql += A.CE.M(59761) + tn2 + A.CE.M(373994) + tn1 + A.CE.M(374021);
                    sL.Add(sql + A.CE.M(20153));
                    sql = A.CE.M(221127);
                    sql += A.CE.M(374052) + tn2 + A.CE.M(6932);
                    sL.Add(sql + A.CE.M(20153));
                }
            }
        }
        // This column check runs whatever the probes above found, so the method can return up to
        // four entries: two from each part.
        tn = A.CE.M(374127);
        if ((ExistColumn(c, t, tn) ? 1 : 0) == A.BE.C(114842))
        {
            // A match adds two statements that both name t and tn. A caller running the list in
            // sequence gets the first before the second.
            sql = A.CE.M(349876) + t + A.CE.M(349901) + tn + A.CE.M(350436);
            sL.Add(sql + A.CE.M(20153));
            sql = A.CE.M(46236) + t + A.CE.M(46251) + tn + A.CE.M(363205);
            sL.Add(sql + A.CE.M(20153));
        }
        return sL;
    }
    public List<string> A3004(DBAccess c)
    {
        string t = A.CE.M(95780);
        List<string> sL = new List<string>();
        string sql = "";
        // This first probe on t decides everything else. If it returns a row, the method returns
        // an empty list.
        sql = A.CE.M(58885) + t + A.CE.M(374162);
        DataR dr = c.GetFirstRow2(sql);
        if (dr == null)
        {
            sql = A.CE.M(58885) + t + A.CE.M(374287);
            dr = c.GetFirstRow2(sql);
            if (dr != null)
            {
                // Both tests must equal their A.BE.C values before the value is used. Because the
                // ifs are nested, IsEmpty is only checked after the IsNull test passes.
                if ((dr.IsNull(A.CE.M(17831)) ? 1 : 0) == A.BE.C(114894)) if ((dr.IsEmpty(A.CE.M(17831)) ? 1 : 0) == A.BE.C(114898))
                        {
                            sql = A.CE.M(221127);
                            // The field is read as a long and written as decimal text. For
                            // example, a value of 1234 gives the two fixed pieces with 1234
                            // between them.
                            sql += A.CE.M(374414) + dr.Long(A.CE.M(17831)).ToString() + A.CE.M(6932);
                            sL.Add(sql + A.CE.M(20153));
                        }
            }
        }
        return sL;
    }
    public List<string> A3005(DBAccess c)
    {
        string t = A.CE.M(374503);
        List<string> sL = new List<string>();
        string sql = "";
        // Same single-check pattern as A3000, here for the table named by A.CE.M(374503).
        if ((ExistTable(c, t) ? 1 : 0) == A.BE.C(114902))
        {
            sql = A.CE.M(355200) + t + A.CE.M(374542);
            sL.Add(sql + A.CE.M(20153));
        }
        return sL;
    }
    public List<string> A3006(DBAccess c)
    {
        string t = A.CE.M(375180);
        List<string> sL = new List<string>();
        string sql = "";
        if ((ExistTable(c, t) ? 1 : 0) == A.BE.C(114906))
        {
            sql = A.CE.M(355200) + t + A.CE.M(375233);
            sL.Add(sql + A.CE.M(20153));
        }
        return sL;
    }
    public List<string> A3007(DBAccess c)
    {
        string t = A.CE.M(168351);
        List<string> sL = new List<string>();
        string sql = "";
        if ((ExistTable(c, t) ? 1 : 0) == A.BE.C(114910))
        {
            sql = A.CE.M(355200) + t + A.CE.M(376421);
            sL.Add(sql + A.CE.M(20153));
        }
        return sL;
    }
    public List<string> A3008(DBAccess c)
    {
        string t = A.CE.M(168396);
        List<string> sL = new List<string>();
        string sql = "";
        if ((ExistTable(c, t) ? 1 : 0) == A.BE.C(114914))
        {
            sql = A.CE.M(355200) + t + A.CE.M(377955);
            sL.Add(sql + A.CE.M(20153));
        }
        return sL;
    }
    public List<string> A3009(DBAccess c)
    {
        string t = A.CE.M(29904);
        List<string> sL = new List<string>();
        string tn = "";
        string sql = "";
        // The table branch and the column branch exclude each other. If the table check matches,
        // only the table statement is added. Otherwise column tn is tested instead, so at most one
        // entry is returned.
        if ((ExistTable(c, t) ? 1 : 0) == A.BE.C(114918))
        {
            sql = A.CE.M(355200) + t + A.CE.M(379465);
            sL.Add(sql + A.CE.M(20153));
        }
        else
        {
            tn = A.CE.M(379853);
            if ((ExistColumn(c, t, tn) ? 1 : 0) == A.BE.C(114922))
            {
                // The tail pieces here, 368471 and 371142, differ from those in the column blocks
                // of A3011 to A3013.
                sql = A.CE.M(349876) + t + A.CE.M(368471) + tn + A.CE.M(371142);
                sL.Add(sql + A.CE.M(20153));
            }
        }
        return sL;
    }
    public List<string> A3010(DBAccess c)
    {
        string t = A.CE.M(170453);
        List<string> sL = new List<string>();
        string sql = "";
        if ((ExistTable(c, t) ? 1 : 0) == A.BE.C(114950))
        {
            sql = A.CE.M(355200) + t + A.CE.M(379874);
            sL.Add(sql + A.CE.M(20153));
        }
        return sL;
    }
    public List<string> A3011(DBAccess c)
    {
        string t = A.CE.M(31176);
        List<string> sL = new List<string>();
        string tn = "";
        string sql = "";
        // Same exclusive table-or-column shape as A3009.
        if ((ExistTable(c, t) ? 1 : 0) == A.BE.C(114954))
        {
            sql = A.CE.M(355200) + t + A.CE.M(380658);
            sL.Add(sql + A.CE.M(20153));
        }
        else
        {
            // A3012 and A3013 use this same column name and statement tail, each for its own
            // table.
            tn = A.CE.M(362689);
            if ((ExistColumn(c, t, tn) ? 1 : 0) == A.BE.C(114958))
            {
                sql = A.CE.M(349876) + t + A.CE.M(349901) + tn + A.CE.M(350776);
                sL.Add(sql + A.CE.M(20153));
            }
        }
        return sL;
    }
    public List<string> A3012(DBAccess c)
    {
        string t = A.CE.M(31293);
        List<string> sL = new List<string>();
        string tn = "";
        string sql = "";
        if ((ExistTable(c, t) ? 1 : 0) == A.BE.C(114986))
        {
            sql = A.CE.M(355200) + t + A.CE.M(381052);
            sL.Add(sql + A.CE.M(20153));
        }
        else
        {
            tn = A.CE.M(362689);
            if ((ExistColumn(c, t, tn) ? 1 : 0) == A.BE.C(114990))
            {
                sql = A.CE.M(349876) + t + A.CE.M(349901) + tn + A.CE.M(350776);
                sL.Add(sql + A.CE.M(20153));
            }
        }
        return sL;
    }
    public List<string> A3013(DBAccess c)
    {
        string t = A.CE.M(31565);
        List<string> sL = new List<string>();
        string tn = "";
        string sql = "";
        if ((ExistTable(c, t) ? 1 : 0) == A.BE.C(115018))
        {
            sql = A.CE.M(355200) + t + A.CE.M(381510);
            sL.Add(sql + A.CE.M(20153));
        }
        else
        {
            tn = A.CE.M(362689);
            if ((ExistColumn(c, t, tn) ? 1 : 0) == A.BE.C(115022))
            {
                sql = A.CE.M(349876) + t + A.CE.M(349901) + tn + A.CE.M(350776);
                sL.Add(sql + A.CE.M(20153));
            }
        }
        return sL;
    }
    public List<string> A3014(DBAccess c)
    {
        string t = A.CE.M(165744);
        List<string> sL = new List<string>();
        string sql = "";
        if ((ExistTable(c, t) ? 1 : 0) == A.BE.C(115050))
        {
            sql = A.CE.M(355200) + t + A.CE.M(381966);
            sL.Add(sql + A.CE.M(20153));
        }
        return sL;
    }
    public List<string> A3015(DBAccess c)
    {
        string t = A.CE.M(31437);
        List<string> sL = new List<string>();
        string sql = "";
        if ((ExistTable(c, t) ? 1 : 0) == A.BE.C(115054))
        {
            sql = A.CE.M(355200) + t + A.CE.M(382212);
            sL.Add(sql + A.CE.M(20153));
        }
        return sL;
    }
    /// <summary>
    /// Always returns an empty list; c is not read.
    /// </summary>
    public List<string> A3016(DBAccess c)
    {
        List<string> sL = new List<string>();
        return sL;
    }
    public List<string> A3017(DBAccess c)
    {
        string t = A.CE.M(31701);
        List<string> sL = new List<string>();
        string sql = "";
        if ((ExistTable(c, t) ? 1 : 0) == A.BE.C(115058))
        {
            sql = A.CE.M(355200) + t + A.CE.M(382577);
            sL.Add(sql + A.CE.M(20153));
        }
        return sL;
    }
    public List<string> A3018(DBAccess c)
    {
        string t = A.CE.M(167592);
        List<string> sL = new List<string>();
        string sql = "";
        if ((ExistTable(c, t) ? 1 : 0) == A.BE.C(115062))
        {
            sql = A.CE.M(355200) + t + A.CE.M(382889);
            sL.Add(sql + A.CE.M(20153));
        }
        return sL;
    }
    public List<string> A3019(DBAccess c)
    {
        string t = A.CE.M(31785);
        List<string> sL = new List<string>();
        string sql = "";
        if ((ExistTable(c, t) ? 1 : 0) == A.BE.C(115066))
        {
            sql = A.CE.M(355200) + t + A.CE.M(383267);
            sL.Add(sql + A.CE.M(20153));
        }
        return sL;
    }
    public List<string> A3020(DBAccess c)
    {
        string t = A.CE.M(170374);
        List<string> sL = new List<string>();
        string sql = "";
        if ((ExistTable(c, t) ? 1 : 0) == A.BE.C(115070))
        {
            sql = A.CE.M(355200) + t + A.CE.M(383571);
            sL.Add(sql + A.CE.M(20153));
        }
        return sL;
    }
    public List<string> A3021(DBAccess c)
    {
        string t = A.CE.M(57093);
        List<string> sL = new List<string>();
        string sql = "";
        // The probe includes the number from A.BE.C(115094) as text.
        sql = A.CE.M(58885) + t + A.CE.M(384321) + A.BE.C(115094).ToString() + A.CE.M(6932);
        DataR dr = c.GetFirstRow2(sql);
        if (dr == null)
        {
            // The number written into this statement comes from A.BE.C(115122), not from the value
            // used in the probe above.
            sql = A.CE.M(46079) + t + A.CE.M(384366) + A.BE.C(115122).ToString() + A.CE.M(384449);
            sL.Add(sql + A.CE.M(20153));
        }
        return sL;
    }
    public List<string> A3022(DBAccess c)
    {
        string t = A.CE.M(40302);
        List<string> sL = new List<string>();
        string tn = "";
        string sql = "";
        // There are four independent column checks on t, and tn is reassigned before each one.
        // Every match adds three statements, so the list can hold 0 to 12 entries. For example, it
        // holds 3 when only the second column matches.
        tn = A.CE.M(384470);
        if ((ExistColumn(c, t, tn) ? 1 : 0) == A.BE.C(115130))
        {
            sql = A.CE.M(349876) + t + A.CE.M(349901) + tn + A.CE.M(363747);
            sL.Add(sql + A.CE.M(20153));
            sql = A.CE.M(46236) + t + A.CE.M(46251) + tn + A.CE.M(363205);
            sL.Add(sql + A.CE.M(20153));
            // Only the third statement's tail differs between the first two blocks: 384499 here
            // and 384587 below.
            sql = A.CE.M(46236) + t + A.CE.M(46251) + tn + A.CE.M(384499);
            sL.Add(sql + A.CE.M(20153));
        }
        tn = A.CE.M(384558);
        if ((ExistColumn(c, t, tn) ? 1 : 0) == A.BE.C(115206))
        {
            sql = A.CE.M(349876) + t + A.CE.M(349901) + tn + A.CE.M(363747);
            sL.Add(sql + A.CE.M(20153));
            sql = A.CE.M(46236) + t + A.CE.M(46251) + tn + A.CE.M(363205);
            sL.Add(sql + A.CE.M(20153));
            sql = A.CE.M(46236) + t + A.CE.M(46251) + tn + A.CE.M(384587);
            sL.Add(sql + A.CE.M(20153));
        }
        // The last two blocks share the first tail 384673 and the middle tail 350598, and differ
        // only in their third tail.
        tn = A.CE.M(384648);
        if ((ExistColumn(c, t, tn) ? 1 : 0) == A.BE.C(115282))
        {
            sql = A.CE.M(349876) + t + A.CE.M(349901) + tn + A.CE.M(384673);
            sL.Add(sql + A.CE.M(20153));
            sql = A.CE.M(46236) + t + A.CE.M(46251) + tn + A.CE.M(350598);
            sL.Add(sql + A.CE.M(20153));
            sql = A.CE.M(46236) + t + A.CE.M(46251) + tn + A.CE.M(384744);
            sL.Add(sql + A.CE.M(20153));
        }
        tn = A.CE.M(384906);
        if ((ExistColumn(c, t, tn) ? 1 : 0) == A.BE.C(115358))
        {
            sql = A.CE.M(349876) + t + A.CE.M(349901) + tn + A.CE.M(384673);
            sL.Add(sql + A.CE.M(20153));
            sql = A.CE.M(46236) + t + A.CE.M(46251) + tn + A.CE.M(350598);
            sL.Add(sql + A.CE.M(20153));
            sql = A.CE.M(46236) + t + A.CE.M(46251) + tn + A.CE.M(384933);
            sL.Add(sql + A.CE.M(20153));
        }
        return sL;
    }
    public List<string> A3023(DBAccess c)
    {
        string t = A.CE.M(170137);
        List<string> sL = new List<string>();
        string sql = "";
        c.ResetDB();
        DataR dr = null;
        // The probe concatenates t with a fixed condition piece. The statement below is added only
        // when no row comes back.
        sql = A.CE.M(58885) + t + A.CE.M(385006);
        c.ResetDB();
        dr = c.GetFirstRow2(sql);
        if (dr == null)
        {
            // As in A3002, the added statement does not contain t. It is made from two fixed
            // pieces.
            sql = A.CE.M(301308);
            sql += A.CE.M(385037);
            sL.Add(sql + A.CE.M(20153));
        }
        return sL;
    }
    public List<string> A3024(DBAccess c)
    {
        string t = A.CE.M(26737);
        List<string> sL = new List<string>();
        string tn = "";
        string sql = "";
        // If the table check matches, one statement is added. Otherwise the column check in the
        // else branch runs.
        if ((ExistTable(c, t) ? 1 : 0) == A.BE.C(115434))
        {
            sql = A.CE.M(355200) + t + A.CE.M(385070);
            sL.Add(sql + A.CE.M(20153));
        }
        else
        {
            // The column name comes from A.CE.M(115448), and the condition compares against
            // A.BE.C(115438). A match adds two statements in this order.
            tn = A.CE.M(115448);
            if ((ExistColumn(c, t, tn) ? 1 : 0) == A.BE.C(115438))
            {
                sql = A.CE.M(349876) + t + A.CE.M(349901) + tn + A.CE.M(386582);
                sL.Add(sql + A.CE.M(20153));
                sql = A.CE.M(46236) + t + A.CE.M(46251) + tn + A.CE.M(364231);
                sL.Add(sql + A.CE.M(20153));
            }
        }
        return sL;
    }
    public List<string> A3025(DBAccess c)
    {
        string t = A.CE.M(169372);
        List<string> sL = new List<string>();
        string tn = "";
        string sql = "";
        // If the table check matches, the method returns exactly one entry. Otherwise it moves on
        // to the two column checks.
        if ((ExistTable(c, t) ? 1 : 0) == A.BE.C(115490))
        {
            sql = A.CE.M(355200) + t + A.CE.M(386641);
            sL.Add(sql + A.CE.M(20153));
        }
        else
        {
            // The two column checks in this branch do not depend on each other, so the else path
            // can return 0, 2 or 4 entries.
            tn = A.CE.M(17131);
            if ((ExistColumn(c, t, tn) ? 1 : 0) == A.BE.C(115494))
            {
                sql = A.CE.M(349876) + t + A.CE.M(349901) + tn + A.CE.M(363747);
                sL.Add(sql + A.CE.M(20153));
                sql = A.CE.M(46236) + t + A.CE.M(46251) + tn + A.CE.M(363205);
                sL.Add(sql + A.CE.M(20153));
            }
            // tn is reused for the second column. Each block adds its entries right after building
            // them, so the reassignment does not affect entries already in the list.
            tn = A.CE.M(387117);
            if ((ExistColumn(c, t, tn) ? 1 : 0) == A.BE.C(115546))
            {
                sql = A.CE.M(349876) + t + A.CE.M(349901) + tn + A.CE.M(363747);
                sL.Add(sql + A.CE.M(20153));
                sql = A.CE.M(46236) + t + A.CE.M(46251) + tn + A.CE.M(363205);
                sL.Add(sql + A.CE.M(20153));
            }
        }
        return sL;
    }
}

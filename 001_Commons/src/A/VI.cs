/*
 * Brings a database schema up to date from a connection string. CheckAndUpdateDatabase cuts a
 * schema segment out of the string, reads a stored version into CurrentBbVersion, and may stop
 * early or close the application depending on that row. It then calls a long fixed sequence of
 * builder methods, each returning SQL text for one area and most gated by ExistTable, ExistColumn,
 * FG or SG probes. Every builder and probe runs before any statement executes, so each probe sees
 * the database as it was at the start. The collected statements, ending with one built from
 * Functions.DbVersion, then run one at a time behind a progress window until the first failure.
 */
using Janus.Windows.GridEX;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Commons;
using Commons.Classes;

namespace A
{
    sealed partial class VI : DatabaseUpdater
    {
        /// <summary>
        /// Does no setup. The members this class depends on (schema, CurrentBbVersion,
        /// NewFormulaId) are assigned inside CheckAndUpdateDatabase, so builders that read
        /// CurrentBbVersion give meaningful results only when called from there, after the version
        /// row has been read.
        /// </summary>
        public VI()
        {
        }

        /// <summary>
        /// Runs the whole update in one pass on a single DBAccess opened from cnn: preparation
        /// steps, a version gate, collection of statements from every builder, then sequential
        /// execution. Nothing is returned. Failures in the execution loop are reported only through
        /// FarsiMSG dialogs, and an exception thrown outside that loop's try block leaves the
        /// method.
        /// </summary>
        public override void CheckAndUpdateDatabase(string cnn)
        {
            // Locates the first marker. IndexOf returns -1 when the marker is absent, and that
            // value feeds straight into the offsets below, so cnn is expected to contain the
            // marker.
            int p1 = cnn.IndexOf(CE.M(91043));
            // Searches for the second marker only from a BE.C offset past the first marker's
            // position, so an earlier occurrence of the same text is skipped. The same CE.M(20153)
            // string is appended after most generated statements further down.
            int p2 = cnn.IndexOf(CE.M(20153), p1 + BE.C(126462));
            // Cuts the text between the two markers. The start is p1 plus a constant offset, and
            // the length is the marker gap adjusted by two more constants, so the exact bounds
            // depend on BE.C values. When p2 is -1 the length comes from p1 and the constants
            // alone, and Substring throws if the length is negative or runs past the end of cnn.
            schema = cnn.Substring(p1 + BE.C(126466), p2 - p1 - BE.C(126470) + BE.C(126474));
            // Removes every remaining occurrence of the second marker from the cut segment, so
            // schema lacks that marker even if the bounds above included it.
            schema = schema.Replace(CE.M(20153), "");

            // One DBAccess, built from the same connection string, serves every probe, read and
            // statement in this run and is passed to each builder.
            DBAccess db = DBAccess.GetDB(cnn);
            // KeepConnection is fixed by comparing a BE.C constant with zero, not by anything in
            // cnn.
            db.KeepConnection = (BE.C(126478) != 0);

            // The probe's bool becomes 0 or 1 and is compared with a BE.C constant, a pattern used
            // throughout this class. So whether the branch fires when the column is present or
            // when it is absent is set by that constant. The column name probed here is the same
            // key that is later read from the version row with dr.Bool.
            if ((ExistColumn(db, CE.M(25980), CE.M(346712)) ? 1 : 0) == BE.C(126482))
            {
                // The statement is built from two fixed fragments and run at once. It runs before
                // the DataTracer step and the version read, and it is not queued with the
                // builders' statements.
                string sl9 = CE.M(346749);
                sl9 += CE.M(346893);
                db.ResetDB();
                // This RunSQL call sits outside any try block, so an exception from it ends
                // CheckAndUpdateDatabase before the version check. The affected-row count is not
                // inspected.
                int row_affected = db.RunSQL(sl9);
            }

            // DataTracer.CheckDatabase runs after the optional statement above and before the
            // version row is read, so whatever it examines already reflects that statement.
            DataTracer tracer = new DataTracer();
            tracer.CheckDatabase();

            #region Check Current Version
            // GetFirstRow2 is called here without a preceding ResetDB. The returned row supplies
            // both the stored version and the flag tested below.
            DataR dr = db.GetFirstRow2(CE.M(170746));
            // CurrentBbVersion has to be set here, before any builder runs, because J, YM and VJ
            // compare it with constants to decide whether to emit version-dependent statements.
            CurrentBbVersion = dr.Long(CE.M(97450));

            // The result of CurrentBbVersion < Functions.DbVersion, as 0 or 1, is matched against
            // a constant. On a match the connection is closed and the method returns, so no
            // builder runs and no statement is queued.
            if ((CurrentBbVersion < Functions.DbVersion ? 1 : 0) == BE.C(126486))
            {
                db.DisConnect();
                return;
            }
            #endregion

            // A true flag in the version row stops the update: a two-line message is shown and the
            // application is asked to exit.
            if (dr.Bool(CE.M(346712)))
            {
                FarsiMSG.Show(CE.M(346980) + Environment.NewLine + CE.M(347045));
                // Application.Exit only asks open forms and message loops to close and then
                // returns to the caller. The return below it is what keeps the method from going
                // on to build and run statements.
                Application.Exit(new System.ComponentModel.CancelEventArgs(BE.C(126490) != 0));
                return;

            }

            // Collects every statement in execution order. Each builder's list is appended as one
            // block, so order is kept both within and across builders.
            List<string> Queries = new List<string>();

            // NewFormulaId is taken from GetProperID after db is reset and TableName is set. This
            // happens before any builder changes db's SelectSql through its probes.
            db.ResetDB();
            db.TableName = CE.M(39898);
            NewFormulaId = db.GetProperID(CE.M(3077));

            // Each builder gets the same db and returns a fresh list, whose entries are appended
            // only when its Count exceeds a BE.C constant. All probes run during this phase,
            // before anything in Queries executes, so a statement queued by one builder cannot
            // change what a later builder's probe finds.
            List<string> InQueries;
            InQueries = I(db);
            if (InQueries.Count > BE.C(126494)) Queries.AddRange(InQueries);

            InQueries = Q(db);
            if (InQueries.Count > BE.C(126498)) Queries.AddRange(InQueries);

            // J also loads data rows and emits statements per row, so the length of its list
            // depends on table contents as well as on schema.
            InQueries = J(db);
            if (InQueries.Count > BE.C(126502)) Queries.AddRange(InQueries);

            InQueries = YM(db);
            if (InQueries.Count > BE.C(126506)) Queries.AddRange(InQueries);

            InQueries = DB(db);
            if (InQueries.Count > BE.C(126510)) Queries.AddRange(InQueries);

            InQueries = YB(db);
            if (InQueries.Count > BE.C(126514)) Queries.AddRange(InQueries);

            InQueries = EI(db);
            if (InQueries.Count > BE.C(126518)) Queries.AddRange(InQueries);

            InQueries = UI(db);
            if (InQueries.Count > BE.C(126522)) Queries.AddRange(InQueries);

            InQueries = WI(db);
            if (InQueries.Count > BE.C(126526)) Queries.AddRange(InQueries);

            InQueries = MB(db);
            if (InQueries.Count > BE.C(126530)) Queries.AddRange(InQueries);

            InQueries = HB(db);
            if (InQueries.Count > BE.C(126534)) Queries.AddRange(InQueries);

            InQueries = T(db);
            if (InQueries.Count > BE.C(126538)) Queries.AddRange(InQueries);

            // L queues column changes for a table that XJ probes again right after.
            InQueries = L(db);
            if (InQueries.Count > BE.C(126542)) Queries.AddRange(InQueries);

            // XJ probes a column on the same table L works on. L's statements have not run yet, so
            // XJ sees that table's columns as they were before this update.
            InQueries = XJ(db);
            if (InQueries.Count > BE.C(126546)) Queries.AddRange(InQueries);

            InQueries = VC(db);
            if (InQueries.Count > BE.C(126550)) Queries.AddRange(InQueries);

            InQueries = LM(db);
            if (InQueries.Count > BE.C(126554)) Queries.AddRange(InQueries);

            InQueries = GE(db);
            if (InQueries.Count > BE.C(126558)) Queries.AddRange(InQueries);

            // V and GE both reuse the three-statement column block that also appears in J, T and
            // L.
            InQueries = V(db);
            if (InQueries.Count > BE.C(126562)) Queries.AddRange(InQueries);

            InQueries = O(db);
            if (InQueries.Count > BE.C(126566)) Queries.AddRange(InQueries);

            InQueries = TE(db);
            if (InQueries.Count > BE.C(126570)) Queries.AddRange(InQueries);

            InQueries = LB(db);
            if (InQueries.Count > BE.C(126574)) Queries.AddRange(InQueries);

            InQueries = VB(db);
            if (InQueries.Count > BE.C(126578)) Queries.AddRange(InQueries);

            InQueries = OB(db);
            if (InQueries.Count > BE.C(126582)) Queries.AddRange(InQueries);

            InQueries = RB(db);
            if (InQueries.Count > BE.C(126586)) Queries.AddRange(InQueries);

            InQueries = VM(db);
            if (InQueries.Count > BE.C(126590)) Queries.AddRange(InQueries);

            InQueries = FM(db);
            if (InQueries.Count > BE.C(126594)) Queries.AddRange(InQueries);

            InQueries = ZB(db);
            if (InQueries.Count > BE.C(126598)) Queries.AddRange(InQueries);

            InQueries = IJ(db);
            if (InQueries.Count > BE.C(126602)) Queries.AddRange(InQueries);

            InQueries = EJ(db);
            if (InQueries.Count > BE.C(126606)) Queries.AddRange(InQueries);

            InQueries = MJ(db);
            if (InQueries.Count > BE.C(126610)) Queries.AddRange(InQueries);

            InQueries = CJ(db);
            if (InQueries.Count > BE.C(126614)) Queries.AddRange(InQueries);

            InQueries = BJ(db);
            if (InQueries.Count > BE.C(126618)) Queries.AddRange(InQueries);

            // WE emits one statement per row it loads, so an empty source query contributes
            // nothing.
            InQueries = NB(db);
            if (InQueries.Count > BE.C(126622)) Queries.AddRange(InQueries);

            InQueries = WE(db);
            if (InQueries.Count > BE.C(126626)) Queries.AddRange(InQueries);

            InQueries = FB(db);
            if (InQueries.Count > BE.C(126630)) Queries.AddRange(InQueries);

            InQueries = JJ(db);
            if (InQueries.Count > BE.C(126634)) Queries.AddRange(InQueries);

            InQueries = GJ(db);
            if (InQueries.Count > BE.C(126638)) Queries.AddRange(InQueries);

            InQueries = UJ(db);
            if (InQueries.Count > BE.C(126642)) Queries.AddRange(InQueries);

            InQueries = WJ(db);
            if (InQueries.Count > BE.C(126646)) Queries.AddRange(InQueries);

            InQueries = KJ(db);
            if (InQueries.Count > BE.C(126650)) Queries.AddRange(InQueries);

            InQueries = DJ(db);
            if (InQueries.Count > BE.C(126654)) Queries.AddRange(InQueries);

            InQueries = YJ(db);
            if (InQueries.Count > BE.C(126658)) Queries.AddRange(InQueries);

            InQueries = HJ(db);
            if (InQueries.Count > BE.C(126662)) Queries.AddRange(InQueries);

            InQueries = TJ(db);
            if (InQueries.Count > BE.C(126666)) Queries.AddRange(InQueries);

            InQueries = LJ(db);
            if (InQueries.Count > BE.C(126670)) Queries.AddRange(InQueries);

            InQueries = VJ(db);
            if (InQueries.Count > BE.C(126674)) Queries.AddRange(InQueries);

            InQueries = OJ(db);
            if (InQueries.Count > BE.C(126678)) Queries.AddRange(InQueries);

            InQueries = RJ(db);
            if (InQueries.Count > BE.C(126682)) Queries.AddRange(InQueries);

            InQueries = ZJ(db);
            if (InQueries.Count > BE.C(126686)) Queries.AddRange(InQueries);

            InQueries = NJ(db);
            if (InQueries.Count > BE.C(126690)) Queries.AddRange(InQueries);

            InQueries = FJ(db);
            if (InQueries.Count > BE.C(126694)) Queries.AddRange(InQueries);

            InQueries = SJ(db);
            if (InQueries.Count > BE.C(126698)) Queries.AddRange(InQueries);

            InQueries = PJ(db);
            if (InQueries.Count > BE.C(126702)) Queries.AddRange(InQueries);

            InQueries = AJ(db);
            if (InQueries.Count > BE.C(126706)) Queries.AddRange(InQueries);

            InQueries = QJ(db);
            if (InQueries.Count > BE.C(126710)) Queries.AddRange(InQueries);

            InQueries = IG(db);
            if (InQueries.Count > BE.C(126714)) Queries.AddRange(InQueries);

            InQueries = XG(db);
            if (InQueries.Count > BE.C(126718)) Queries.AddRange(InQueries);

            InQueries = EG(db);
            if (InQueries.Count > BE.C(126722)) Queries.AddRange(InQueries);

            InQueries = MG(db);
            if (InQueries.Count > BE.C(126726)) Queries.AddRange(InQueries);

            InQueries = CG(db);
            if (InQueries.Count > BE.C(126730)) Queries.AddRange(InQueries);

            InQueries = BG(db);
            if (InQueries.Count > BE.C(126734)) Queries.AddRange(InQueries);

            InQueries = JG(db);
            if (InQueries.Count > BE.C(126738)) Queries.AddRange(InQueries);

            InQueries = WG(db);
            if (InQueries.Count > BE.C(126742)) Queries.AddRange(InQueries);

            InQueries = KG(db);
            if (InQueries.Count > BE.C(126746)) Queries.AddRange(InQueries);

            InQueries = GG(db);
            if (InQueries.Count > BE.C(126750)) Queries.AddRange(InQueries);

            InQueries = UG(db);
            if (InQueries.Count > BE.C(126754)) Queries.AddRange(InQueries);

            InQueries = TB(db);
            if (InQueries.Count > BE.C(126758)) Queries.AddRange(InQueries);

            InQueries = SB(db);
            if (InQueries.Count > BE.C(126762)) Queries.AddRange(InQueries);

            InQueries = PB(db);
            if (InQueries.Count > BE.C(126766)) Queries.AddRange(InQueries);

            InQueries = DG(db);
            if (InQueries.Count > BE.C(126770)) Queries.AddRange(InQueries);

            InQueries = YG(db);
            if (InQueries.Count > BE.C(126774)) Queries.AddRange(InQueries);

            InQueries = HG(db);
            if (InQueries.Count > BE.C(126778)) Queries.AddRange(InQueries);

            InQueries = TG(db);
            if (InQueries.Count > BE.C(126782)) Queries.AddRange(InQueries);

            InQueries = VG(db);
            if (InQueries.Count > BE.C(126786)) Queries.AddRange(InQueries);

            InQueries = LG(db);
            if (InQueries.Count > BE.C(126790)) Queries.AddRange(InQueries);

            InQueries = OG(db);
            if (InQueries.Count > BE.C(126794)) Queries.AddRange(InQueries);

            InQueries = RG(db);
            if (InQueries.Count > BE.C(126798)) Queries.AddRange(InQueries);

            InQueries = ZG(db);
            if (InQueries.Count > BE.C(126802)) Queries.AddRange(InQueries);

            InQueries = NG(db);
            if (InQueries.Count > BE.C(126806)) Queries.AddRange(InQueries);

            // E runs last among the builders and returns an empty list.
            InQueries = E(db);
            if (InQueries.Count > BE.C(126810)) Queries.AddRange(InQueries);


            // Appended after every builder's output, this statement carries Functions.DbVersion as
            // text. Execution stops at the first failure, so it runs only when every earlier
            // statement succeeded. It ends with CE.M(45460) rather than the CE.M(20153) suffix
            // most builder statements carry.
            Queries.Add(CE.M(347160) + Functions.DbVersion.ToString() + CE.M(45460));

            // The progress window is sized by the statement count, so progress tracks individual
            // statements, including the version statement, not builders.
            PGS pgs = PGS.ShowPgs(CE.M(347221));
            pgs.MaxValue = Queries.Count;
            // Err starts from one constant and is reassigned from another only in the catch block.
            // The message after the loop tests it.
            bool Err = (BE.C(126814) != 0);

            // i starts at a BE.C value and advances by another, so the first index run and the
            // stride come from those constants.
            int i = BE.C(126818);
            string sl;
            sl = "";
            // Queries always holds at least the version statement, so the loop has work unless the
            // starting index is already beyond the last entry.
            while (i < Queries.Count)
            {
                // sl is built with += but is emptied after each successful run, and the loop
                // breaks on failure, so every RunSQL call receives exactly one queued entry.
                // Trace: sl is empty, Queries[i] is appended, RunSQL runs it, sl is emptied, and i
                // advances.
                sl += Queries[i];
                // ResetDB is called before each statement, matching the reset that comes before
                // every probe in this class.
                db.ResetDB();

                try
                {
                    int row_affected = db.RunSQL(sl);
                }
                catch (Exception ex)
                {
                    // A failing statement ends the run. Its full text and the exception message go
                    // into the dialog, and the break skips all later statements, including the
                    // version statement. Statements that already ran are not undone by this
                    // method.
                    Err = (BE.C(126822) != 0);
                    DialogResult d = FarsiMSG.Show(
                        CE.M(347264) + Environment.NewLine + sl + Environment.NewLine + ex.Message);
                    break;
                }

                sl = "";

                // At indices that are multiples of one constant, the update depends on whether a
                // second constant is non-zero. At all other indices, only the index equal to Count
                // minus a third constant triggers an update.
                if (i % BE.C(126850) == 0 ? BE.C(126858) != 0 : i == Queries.Count - BE.C(126854))
                {
                    // CalcPercent receives the total and the current index, so the percentage is
                    // relative to the same Queries.Count used as MaxValue.
                    pgs.SetValue(pgs.CalcPercent(Queries.Count, i));
                }
                i += BE.C(126862);
            }

            // Closing the window and disconnecting happen after the loop, whether it finished or
            // broke on an error.
            pgs.Close();
            db.DisConnect();

            // The closing message depends only on Err matching a constant. On the error path the
            // failure dialog has already been shown inside the loop.
            if ((Err ? 1 : 0) == BE.C(126866))
            {
                FarsiMSG.Show(CE.M(347313));
            }
        }

        #region I
        /// <summary>
        /// Returns a new empty list and does not use db.
        /// </summary>
        public List<string> I(DBAccess db)
        {
            List<string> queries = new List<string>();
            return queries;
        }
        #endregion
        #region E
        /// <summary>
        /// Returns a new empty list without querying db.
        /// </summary>
        public List<string> E(DBAccess db)
        {
            List<string> queries = new List<string>();
            string sl = "";

            return queries;
        }
        #endregion
        #region JG
        /// <summary>
        /// Like I, returns an empty list without querying db.
        /// </summary>
        public List<string> JG(DBAccess db)
        {
            List<string> queries = new List<string>();
            return queries;
        }
        #endregion
        #region Q
        /// <summary>
        /// Queues four statements for one table when its single column probe matches: two built
        /// around the table and column, then two fixed ones that depend on neither.
        /// </summary>
        public List<string> Q(DBAccess db)
        {
            string table = CE.M(33794);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";

            col = CE.M(16142);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132714))
            {
                // The first statement uses the CE.M(349876)/CE.M(349901) frame around table and
                // column, and the second uses the CE.M(46236)/CE.M(46251) frame. These two frames
                // recur in most column blocks below and differ only in their trailing fragment.
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(368677);
                // Each statement gets CE.M(20153) appended, the same string that serves as the
                // schema end marker in the connection string.
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(368732);
                queries.Add(sl + CE.M(20153));
                // These two fixed statements are queued only together with the column statements
                // above, and always after them.
                sl = CE.M(627403);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(627851);
                queries.Add(sl + CE.M(20153));
            }

            return queries;
        }
        #endregion
        #region J
        /// <summary>
        /// Combines data-driven and schema-driven statements for one table. Under a version
        /// condition it reads two period values and a row set and emits a group of statements per
        /// row. It then adds column blocks and closing statements. Everything is queued, and
        /// nothing here runs SQL that changes data.
        /// </summary>
        public List<string> J(DBAccess db)
        {
            string table = CE.M(22343);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            // Version gate: CurrentBbVersion > a constant, as 0 or 1, is matched with another
            // constant. CurrentBbVersion must already have been loaded from the version row.
            if ((CurrentBbVersion > BE.C(126870) ? 1 : 0) == BE.C(126874))
            {

                // max and secMax come from two separate first-row queries made without a preceding
                // ResetDB. Both rows are read below with the same key CE.M(17831).
                DataR max = db.GetFirstRow2(CE.M(351110));
                DataR secMax = db.GetFirstRow2(CE.M(351270));
                // When max is null, the test reduces to whether a constant is non-zero. Otherwise
                // it passes only when secMax is non-null. The block then reads a value from each
                // row.
                if (max == null ? BE.C(126878) != 0 : secMax != null)
                {
                    // max2 is taken from max and max1 from secMax. The rest of the method pairs
                    // max2 with the first period's bounds (tFrom, tTo) and max1 with the second's
                    // (secFrom, secTo).
                    long max2 = max.Long(CE.M(17831));
                    long max1 = secMax.Long(CE.M(17831));
                    // The four range bounds start from constants and are overwritten below
                    // according to each value's digit count.
                    long tFrom = BE.C(126882);
                    long tTo = BE.C(126886);
                    long secFrom = BE.C(126890);
                    long secTo = BE.C(126894);

                    // When max2 has a particular number of decimal digits, tFrom becomes a fixed
                    // slice of its digits parsed back to a long, and tTo becomes max2 itself.
                    // Otherwise tFrom is max2 and tTo keeps its constant starting value.
                    if (max2.ToString().Length == BE.C(126898))
                    {
                        tFrom = Convert.ToInt64(max2.ToString().Substring(BE.C(126902), BE.C(126906)));
                        tTo = max2;
                    }
                    else
                    {
                        tFrom = max2;
                    }

                    // max1 is split the same way into secFrom and secTo, with its own length and
                    // slice constants.
                    if (max1.ToString().Length == BE.C(126910))
                    {
                        secFrom = Convert.ToInt64(max1.ToString().Substring(BE.C(126914), BE.C(126918)));
                        secTo = max1;
                    }
                    else
                    {
                        secFrom = max1;
                    }

                    // The row query places two BE.C values, as text, between three fixed fragments
                    // and is loaded after a ResetDB. An empty result gives no rows and so no
                    // per-row statements.
                    sl = CE.M(351432) + BE.C(126934).ToString() + CE.M(351724) + BE.C(126946).ToString() + CE.M(352008);
                    db.ResetDB();
                    db.SelectSql = sl;
                    DataTable dt = db.LoadRecords();
                    // Rows are handled in the order LoadRecords returns them, and the statements
                    // for one row sit next to each other in the list.
                    foreach (DataRow r in dt.Rows)
                    {
                        // Each row must supply numeric text in all six columns read here. A DBNull
                        // becomes an empty string through ToString, which Convert.ToInt64 rejects.
                        // J has no catch, and the builder calls are outside any try, so such a row
                        // ends CheckAndUpdateDatabase.
                        long gg = Convert.ToInt64(r[CE.M(6121)].ToString());
                        // all and sec are each the sum of two columns, and only their comparison
                        // with each other and with a constant is used below.
                        long all = Convert.ToInt64(r[CE.M(353844)].ToString()) + Convert.ToInt64(r[CE.M(353863)].ToString());
                        long sec = Convert.ToInt64(r[CE.M(353884)].ToString()) + Convert.ToInt64(r[CE.M(353901)].ToString());
                        long yearMonthId = Convert.ToInt64(r[CE.M(353920)].ToString());
                        long tYearMonthID = BE.C(126954);
                        int cctHasValueID = BE.C(126958);

                        // The period is chosen in priority order. Example: a row whose first pair
                        // sums to 5 + 3 = 8 and second pair to 2 + 4 = 6 has all > sec, so it is
                        // tied to max2 whatever the later tests would say. With all at 3 and sec
                        // at 7, the choice falls to the sec test against a constant.
                        if (all > sec)
                        {
                            tYearMonthID = max2;
                            cctHasValueID = BE.C(126962);
                        }
                        else if (sec > BE.C(126966))
                        {
                            tYearMonthID = max1;
                            cctHasValueID = BE.C(126970);
                        }
                        else if ((yearMonthId < BE.C(126974) ? 1 : 0) == BE.C(126978))
                        {
                            tYearMonthID = max2;
                            cctHasValueID = BE.C(126982);
                        }
                        else
                        {
                            tYearMonthID = max1;
                            cctHasValueID = BE.C(126986);
                        }

                        // One statement per row carries the chosen id, the chosen period value
                        // and, last, the row's gg value, so each row gets its own statement
                        // distinguished by gg.
                        sl = CE.M(353933) + cctHasValueID.ToString() + CE.M(354004) + tYearMonthID.ToString() + CE.M(354047) + gg.ToString();

                        queries.Add(sl + CE.M(20153));

                        // The follow-up statements branch on the id chosen above, compared with
                        // one constant. Which of the four assignments lead into this branch
                        // depends on the constants.
                        if (cctHasValueID == BE.C(127018))
                        {
                            // col is reused here as statement text. It holds a range from tFrom to
                            // tTo, with gg inserted four times between fixed fragments.
                            col = CE.M(354082) + tFrom.ToString() + CE.M(354157) + tTo.ToString() + CE.M(354198) + gg.ToString() + CE.M(354239)
                                + gg.ToString() + CE.M(354268) + gg.ToString() + CE.M(354297) + gg.ToString() + CE.M(44534);
                            // When secTo exceeds a constant, the clause ends with secTo; otherwise
                            // it ends with secFrom.
                            if (secTo > BE.C(127078))
                            {
                                col = col + CE.M(354326) + secTo.ToString() + CE.M(6932);
                            }
                            else
                            {
                                col = col + CE.M(354367) + secFrom.ToString() + CE.M(6932);
                            }
                            queries.Add(col + CE.M(20153));


                            // Four statements share one shape and differ only in their leading
                            // fragment. Each carries max2, then gg four times, then max1.
                            sl = CE.M(354410) + max2.ToString() + CE.M(354198) + gg.ToString() + CE.M(354239) + gg.ToString() + CE.M(354268) + gg.ToString()
                                + CE.M(354297) + gg.ToString() + CE.M(354489) + max1.ToString() + CE.M(6932);
                            queries.Add(sl + CE.M(20153));


                            sl = CE.M(354522) + max2.ToString() + CE.M(354198) + gg.ToString() + CE.M(354239) + gg.ToString() + CE.M(354268) + gg.ToString()
                                + CE.M(354297) + gg.ToString() + CE.M(354489) + max1.ToString() + CE.M(6932);
                            queries.Add(sl + CE.M(20153));


                            sl = CE.M(354597) + max2.ToString() + CE.M(354198) + gg.ToString() + CE.M(354239) + gg.ToString() + CE.M(354268) + gg.ToString()
                                + CE.M(354297) + gg.ToString() + CE.M(354489) + max1.ToString() + CE.M(6932);
                            queries.Add(sl + CE.M(20153));


                            sl = CE.M(354676) + max2.ToString() + CE.M(354198) + gg.ToString() + CE.M(354239) + gg.ToString() + CE.M(354268) + gg.ToString()
                                + CE.M(354297) + gg.ToString() + CE.M(354489) + max1.ToString() + CE.M(6932);
                            queries.Add(sl + CE.M(20153));
                        }
                        else
                        {


                            // This branch mirrors the first with the two periods swapped. The
                            // range uses secFrom and secTo, the tail uses tTo or tFrom, and the
                            // later statements carry max1 before max2. Its first statement also
                            // uses different fragments between the gg values.
                            col = CE.M(354082) + secFrom.ToString() + CE.M(354157) + secTo.ToString() + CE.M(354745) + gg.ToString() + CE.M(354802) + gg.ToString()
                                + CE.M(354847) + gg.ToString() + CE.M(354892) + gg.ToString() + CE.M(44534);
                            if (tTo > BE.C(127362))
                            {
                                col = col + CE.M(354326) + tTo.ToString() + CE.M(6932);
                            }
                            else
                            {
                                col = col + CE.M(354367) + tFrom.ToString() + CE.M(6932);
                            }
                            queries.Add(col + CE.M(20153));


                            sl = CE.M(354410) + max1.ToString() + CE.M(354198) + gg.ToString() + CE.M(354239) + gg.ToString() + CE.M(354268) + gg.ToString()
                                + CE.M(354297) + gg.ToString() + CE.M(354489) + max2.ToString() + CE.M(6932);
                            queries.Add(sl + CE.M(20153));


                            sl = CE.M(354522) + max1.ToString() + CE.M(354198) + gg.ToString() + CE.M(354239) + gg.ToString() + CE.M(354268) + gg.ToString()
                                + CE.M(354297) + gg.ToString() + CE.M(354489) + max2.ToString() + CE.M(6932);
                            queries.Add(sl + CE.M(20153));


                            sl = CE.M(354597) + max1.ToString() + CE.M(354198) + gg.ToString() + CE.M(354239) + gg.ToString() + CE.M(354268) + gg.ToString()
                                + CE.M(354297) + gg.ToString() + CE.M(354489) + max2.ToString() + CE.M(6932);
                            queries.Add(sl + CE.M(20153));


                            sl = CE.M(354676) + max1.ToString() + CE.M(354198) + gg.ToString() + CE.M(354239) + gg.ToString() + CE.M(354268) + gg.ToString()
                                + CE.M(354297) + gg.ToString() + CE.M(354489) + max2.ToString() + CE.M(6932);
                            queries.Add(sl + CE.M(20153));
                        }

                    }
                }
            }


            // After the per-row work, column blocks for this table are queued whether or not the
            // version block ran.
            col = CE.M(354937);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(127590))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(541025);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(350974);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(355039);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(355096);
                queries.Add(sl + CE.M(20153));
            }


            // This column name and its three trailing fragments form the same block used in T, L,
            // GE and V, each applied to its own table.
            col = CE.M(541092);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(127690))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(541115);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362427);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(541162);
                queries.Add(sl + CE.M(20153));
            }


            col = CE.M(541199);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(127766))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(541220);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(350974);
                queries.Add(sl + CE.M(20153));
            }

            // A second version gate adds one statement built only from the table name.
            if ((CurrentBbVersion > BE.C(127818) ? 1 : 0) == BE.C(127822))
            {
                sl = CE.M(46236) + table + CE.M(355165);
                queries.Add(sl + CE.M(20153));
            }

            // Queued in every case as this builder's last statement. YM applies the same
            // CE.M(541287) suffix to its own table.
            sl = CE.M(349876) + table + CE.M(541287);
            queries.Add(sl + CE.M(20153));

            return queries;
        }
        #endregion
        #region YM
        /// <summary>
        /// Queues two statements for its table in every case, with no probing, plus one fixed
        /// statement under a version gate. This makes it depend on CurrentBbVersion having been
        /// set.
        /// </summary>
        public List<string> YM(DBAccess db)
        {
            string table = CE.M(37039);
            List<string> queries = new List<string>();
            string col = "";
            string s = CE.M(349876) + table + CE.M(541287);
            queries.Add(s + CE.M(20153));
            s = CE.M(349876) + table + CE.M(541376);
            queries.Add(s + CE.M(20153));

            if ((CurrentBbVersion > BE.C(127826) ? 1 : 0) == BE.C(127830))
            {
                s = CE.M(541475);
                queries.Add(s + CE.M(20153));
            }

            return queries;
        }
        #endregion
        #region DB
        /// <summary>
        /// One column probe and at most one statement. The trailing fragment CE.M(522757) is also
        /// used in one of O's column blocks.
        /// </summary>
        public List<string> DB(DBAccess db)
        {
            string table = CE.M(38518);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";

            col = CE.M(522724);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(127834))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(522757);
                queries.Add(sl + CE.M(20153));
            }


            return queries;
        }
        #endregion
        #region VM
        /// <summary>
        /// Queues one fixed statement whatever the database state.
        /// </summary>
        public List<string> VM(DBAccess db)
        {
            string table = CE.M(21260);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            sl = CE.M(436255);
            queries.Add(sl + CE.M(20153));

            return queries;
        }
        #endregion
        #region FM
        /// <summary>
        /// Two independent column probes on one table, each adding a two-statement block.
        /// </summary>
        public List<string> FM(DBAccess db)
        {
            string table = CE.M(166437);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            col = CE.M(452616);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(127862))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(388382);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(363205);
                queries.Add(sl + CE.M(20153));
            }


            col = CE.M(452639);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(127914))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(541564);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(350598);
                queries.Add(sl + CE.M(20153));
            }


            return queries;
        }
        #endregion
        #region YB
        /// <summary>
        /// Table-probe builder: when ExistTable's result matches the constant, one fixed statement
        /// is queued, and the empty else branch adds nothing. Many builders below follow this same
        /// shape, each with its own table and statement.
        /// </summary>
        public List<string> YB(DBAccess db)
        {
            string table = CE.M(522816);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(127966))
            {
                sl = CE.M(541635);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }

            return queries;
        }
        #endregion
        #region EI
        /// <summary>
        /// Like YB, but a match queues two statements: a fixed one, then one that places the table
        /// name between CE.M(46079) and CE.M(371505).
        /// </summary>
        public List<string> EI(DBAccess db)
        {
            string table = CE.M(371329);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(127970))
            {
                sl = CE.M(542759);
                queries.Add(sl + CE.M(20153));

                sl = CE.M(46079) + table + CE.M(371505);
                queries.Add(sl + CE.M(20153));
            }

            return queries;
        }
        #endregion
        #region WI
        /// <summary>
        /// Single-statement table-probe builder with no alternative branch.
        /// </summary>
        public List<string> WI(DBAccess db)
        {
            string table = CE.M(375180);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(127974))
            {
                sl = CE.M(543111);
                queries.Add(sl + CE.M(20153));
            }

            return queries;
        }
        #endregion
        #region UI
        /// <summary>
        /// Single-statement table-probe builder with no alternative branch, like WI.
        /// </summary>
        public List<string> UI(DBAccess db)
        {
            string table = CE.M(374503);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";

            if ((ExistTable(db, table) ? 1 : 0) == BE.C(127978))
            {
                sl = CE.M(544527);
                queries.Add(sl + CE.M(20153));
            }

            return queries;
        }
        #endregion
        #region MB
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> MB(DBAccess db)
        {
            string table = CE.M(510828);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(127982))
            {
                sl = CE.M(545403);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }


            return queries;
        }
        #endregion
        #region HB
        /// <summary>
        /// The table probe splits two exclusive cases. A match queues one fixed statement.
        /// Otherwise, several column probes on the same table may each add a two-statement block.
        /// No single call produces both.
        /// </summary>
        public List<string> HB(DBAccess db)
        {
            string table = CE.M(524345);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(127986))
            {
                sl = CE.M(546349);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
                // These column probes run only when the table probe gave the other result, so they
                // query columns of the same table name.
                col = CE.M(526266);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(127990))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(388382);
                    queries.Add(sl + CE.M(20153));
                    sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362427);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(526287);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(128042))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                    sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362427);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(526300);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(128094))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                    sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362427);
                    queries.Add(sl + CE.M(20153));
                }

                col = CE.M(548135);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(128146))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(407448);
                    queries.Add(sl + CE.M(20153));
                    sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362427);
                    queries.Add(sl + CE.M(20153));
                }


                col = CE.M(526319);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(128198))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(548156);
                    queries.Add(sl + CE.M(20153));
                    sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(350974);
                    queries.Add(sl + CE.M(20153));
                }
            }

            return queries;
        }
        #endregion
        #region T
        /// <summary>
        /// One column block: the same three-statement block used in J, L, GE and V.
        /// </summary>
        public List<string> T(DBAccess db)
        {
            string table = CE.M(25117);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";

            col = CE.M(541092);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(129310))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(541115);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362427);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(541162);
                queries.Add(sl + CE.M(20153));
            }
            return queries;
        }
        #endregion
        #region L
        /// <summary>
        /// A series of independent column probes on one table. Most add a two-statement block, and
        /// the first and last add three. XJ later probes a column of this same table.
        /// </summary>
        public List<string> L(DBAccess db)
        {
            string table = CE.M(22388);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";

            col = CE.M(362313);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(128250))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(362356);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362427);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362432);
                queries.Add(sl + CE.M(20153));
            }


            col = CE.M(362475);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(128326))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(362356);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362427);
                queries.Add(sl + CE.M(20153));
            }


            col = CE.M(362502);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(128378))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362427);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(362598);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(128430))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(362356);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362427);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(362631);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(128482))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362427);
                queries.Add(sl + CE.M(20153));
            }


            col = CE.M(362668);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(128534))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362427);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(548227);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(128586))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(548254);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(350974);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(541092);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(128638))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(541115);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362427);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(541162);
                queries.Add(sl + CE.M(20153));
            }
            return queries;
        }
        #endregion
        #region XJ
        /// <summary>
        /// Queues large generated statements. When a table probe passes and a column probe on L's
        /// table matches, two loops each build one long statement, and a third statement is added
        /// whenever the table probe passes. Two more fixed statements are queued in every case.
        /// None of XJ's entries get the CE.M(20153) suffix.
        /// </summary>
        public List<string> XJ(DBAccess db)
        {
            List<string> queries = new List<string>();
            string sl = "";

            // ExistTable's bool is used directly here, so this block depends only on that method's
            // result, not on a separate constant comparison.
            if (ExistTable(db, CE.M(95925)))
            {
                if ((ExistColumn(db, CE.M(22388), CE.M(68409)) ? 1 : 0) == BE.C(128714))
                {
                    sl = "";
                    // The loop's start, step and bound are BE.C values, and it runs while the 0/1
                    // result of i > bound equals a constant, so direction and pass count come from
                    // those constants. Each pass appends a run of fragments with the current i
                    // between them, and all passes go into one string.
                    for (int i = BE.C(128718); (i > BE.C(128726) ? 1 : 0) == BE.C(128730); i += BE.C(128722))
                    {
                        sl = sl + CE.M(548327) + i + CE.M(548398);
                        sl = sl + CE.M(548449) + i + CE.M(548526);
                        sl = sl + CE.M(548597) + i + CE.M(548684);
                        sl = sl + CE.M(548741) + i + CE.M(548684);
                        sl = sl + CE.M(548830) + i + CE.M(548684);
                        sl = sl + CE.M(548913) + i + CE.M(548684);
                        sl = sl + CE.M(548994) + i + CE.M(549087);
                        sl = sl + CE.M(549158) + i + CE.M(548684);
                        sl = sl + CE.M(549233) + i + CE.M(549087);
                        sl = sl + CE.M(549300) + i + CE.M(549087);
                        sl = sl + CE.M(549381) + i + CE.M(549087);
                        sl = sl + CE.M(549462) + i + CE.M(549087);
                        sl = sl + CE.M(549557) + i + CE.M(548684);
                        sl = sl + CE.M(549640) + i + CE.M(549733);
                        sl = sl + CE.M(549792) + i + CE.M(548526);
                        sl = sl + CE.M(549863) + i + CE.M(549946);
                        sl = sl + CE.M(550017) + i + CE.M(548398);
                        sl = sl + CE.M(550100) + i + CE.M(548684);
                        sl = sl + CE.M(550197) + i + CE.M(549087);
                        sl = sl + CE.M(550282) + i + CE.M(548398);
                        sl = sl + CE.M(550357) + i + CE.M(550446);
                    }
                    // The whole loop output is queued as one entry, so it runs as a single RunSQL
                    // call and fails or succeeds as a unit.
                    queries.Add(sl);


                    sl = "";
                    // Second generator: each pass opens with a fragment around i, appends pieces
                    // that each carry i twice, and closes with two more fragments. All passes
                    // accumulate into one entry.
                    for (int i = BE.C(128734); (i > BE.C(129302) ? 1 : 0) == BE.C(129306); i += BE.C(129298))
                    {
                        sl = sl + CE.M(550475) + i + CE.M(550536);
                        string si = CE.M(550838) + i + CE.M(550905) + i + CE.M(551059);
                        sl += si;
                        si = CE.M(551076) + i + CE.M(551153) + i + CE.M(551521);
                        sl += si;
                        si = CE.M(551536) + i + CE.M(551615) + i + CE.M(551521);
                        sl += si;
                        si = CE.M(551985) + i + CE.M(552058) + i + CE.M(551521);
                        sl += si;
                        si = CE.M(552422) + i + CE.M(552493) + i + CE.M(551521);
                        sl += si;
                        si = CE.M(552855) + i + CE.M(552938) + i + CE.M(551521);
                        sl += si;
                        si = CE.M(553312) + i + CE.M(553377) + i + CE.M(551521);
                        sl += si;
                        si = CE.M(553733) + i + CE.M(553790) + i + CE.M(551521);
                        sl += si;
                        si = CE.M(554138) + i + CE.M(554209) + i + CE.M(551521);
                        sl += si;
                        si = CE.M(554571) + i + CE.M(554642) + i + CE.M(551521);
                        sl += si;
                        si = CE.M(555004) + i + CE.M(555089) + i + CE.M(551521);
                        sl += si;
                        si = CE.M(555465) + i + CE.M(555538) + i + CE.M(551521);
                        sl += si;
                        si = CE.M(555902) + i + CE.M(555985) + i + CE.M(551521);
                        sl += si;
                        si = CE.M(556359) + i + CE.M(556420) + i + CE.M(551059);
                        sl += si;
                        si = CE.M(556772) + i + CE.M(556845) + i + CE.M(551059);
                        sl += si;
                        si = CE.M(557209) + i + CE.M(557282) + i + CE.M(551521);
                        sl += si;
                        si = CE.M(557646) + i + CE.M(557733) + i + CE.M(551521);
                        sl += si;
                        si = CE.M(558111) + i + CE.M(558186) + i + CE.M(551521);
                        sl += si;
                        si = CE.M(558552) + i + CE.M(558617) + i + CE.M(551521);
                        sl += si;
                        si = CE.M(558973) + i + CE.M(559052) + i + CE.M(551521);
                        sl += si;
                        sl = sl + CE.M(559394) + i + CE.M(559582);
                        sl = sl + CE.M(559623) + i + CE.M(59651);


                    }
                    queries.Add(sl);
                }

                // Queued whenever the table probe passes, even if the column probe above did not
                // match.
                sl = "";
                sl += CE.M(559728);


                queries.Add(sl);
            }



            // These two statements are queued whether or not the probed table exists.
            sl = CE.M(559787);
            queries.Add(sl);
            sl = CE.M(559884);
            queries.Add(sl);


            return queries;
        }
        #endregion
        #region VC
        /// <summary>
        /// Column probes on one table, each adding a two-statement block. Its first three column
        /// names are also probed by LM on its own table, with different first-statement fragments.
        /// </summary>
        public List<string> VC(DBAccess db)
        {
            string table = CE.M(39291);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";

            col = CE.M(428902);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(129386))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(560128);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(350598);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(428994);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(129438))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(560199);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(350598);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(429078);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(129490))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(560268);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(350598);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(498157);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(129542))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(498180);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(363205);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(498199);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(129594))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(498180);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(363205);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(498238);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(129646))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(560337);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(350598);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(498310);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(129698))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(560366);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(350598);
                queries.Add(sl + CE.M(20153));
            }
            return queries;
        }
        #endregion
        #region LM
        /// <summary>
        /// Column probes on one table, each adding a two-statement block whose second statement
        /// ends with either CE.M(363205) or CE.M(350598).
        /// </summary>
        public List<string> LM(DBAccess db)
        {
            string table = CE.M(114030);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";

            col = CE.M(428579);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(129750))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(363205);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(428622);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(129802))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(363205);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(428902);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(129854))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(560393);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(350598);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(428994);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(129906))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(560462);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(350598);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(429078);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(129958))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(560529);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(350598);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(429174);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(130010))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(560596);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(350598);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(429266);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(130062))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(429295);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(363205);
                queries.Add(sl + CE.M(20153));
            }
            return queries;
        }
        #endregion
        #region GE
        /// <summary>
        /// Two column blocks. The second is the three-statement block shared with J, T, L and V.
        /// </summary>
        public List<string> GE(DBAccess db)
        {
            string table = CE.M(93100);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";

            col = CE.M(388255);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(130114))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(350436);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(363205);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(541092);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(130166))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(541115);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362427);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(541162);
                queries.Add(sl + CE.M(20153));
            }
            return queries;
        }
        #endregion
        #region V
        /// <summary>
        /// Two column blocks. The first is the three-statement block shared with J, T, L and GE.
        /// </summary>
        public List<string> V(DBAccess db)
        {
            string table = CE.M(71291);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";

            col = CE.M(541092);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(130242))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(541115);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362427);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(541162);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(362773);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(130318))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(560665);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(350598);
                queries.Add(sl + CE.M(20153));
            }
            return queries;
        }
        #endregion
        #region O
        /// <summary>
        /// Column blocks on one table, followed by an FG probe on the same column as the last
        /// block. Both probes see that column as it was before any of these statements run.
        /// </summary>
        public List<string> O(DBAccess db)
        {
            string table = CE.M(96067);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";

            col = CE.M(365097);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(130370))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362427);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(365122);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(130422))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362427);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(117972);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(130474))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(388382);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362427);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(364238);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(130526))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(522757);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(363205);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(364238);
            // FG runs its own query on the table and column. When its result matches the constant,
            // a constraint name is formed by appending a fixed fragment to the column name, and
            // the statement ends with the column name itself.
            if ((FG(db, table, col) ? 1 : 0) == BE.C(130578))
            {
                string constraintName = col + CE.M(560734);
                sl = CE.M(349876) + table + CE.M(560761) + constraintName + CE.M(560794) + col;
                queries.Add(sl + CE.M(20153));
            }
            return queries;
        }
        #endregion
        #region TE
        /// <summary>
        /// Applies the same two column probes and fragments as the first two blocks of O to TE's
        /// table.
        /// </summary>
        public List<string> TE(DBAccess db)
        {
            string table = CE.M(168812);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";

            col = CE.M(365097);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(130610))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362427);
                queries.Add(sl + CE.M(20153));
            }

            col = CE.M(365122);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(130662))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                queries.Add(sl + CE.M(20153));
                sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362427);
                queries.Add(sl + CE.M(20153));
            }
            return queries;
        }
        #endregion
        #region LB
        /// <summary>
        /// Queues four fixed statements with no probing and does not use db.
        /// </summary>
        public List<string> LB(DBAccess db)
        {
            List<string> queries = new List<string>();
            string sl = "";

            sl = CE.M(527252);
            queries.Add(sl + CE.M(20153));
            sl = CE.M(527580);
            queries.Add(sl + CE.M(20153));
            sl = CE.M(527938);
            queries.Add(sl + CE.M(20153));
            sl = CE.M(528152);
            queries.Add(sl + CE.M(20153));
            return queries;
        }
        #endregion
        #region VB
        /// <summary>
        /// Exclusive cases on a table probe. A match queues one fixed statement. Otherwise a
        /// different fixed statement comes first, followed by column blocks for the same table.
        /// </summary>
        public List<string> VB(DBAccess db)
        {
            string table = CE.M(39804);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(130714))
            {
                sl = CE.M(560825);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
                // Queued ahead of the column blocks, so it runs before them.
                sl = CE.M(564079);
                queries.Add(sl + CE.M(20153));

                col = CE.M(531840);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(130718))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(531861);
                    queries.Add(sl + CE.M(20153));
                    sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(531914);
                    queries.Add(sl + CE.M(20153));
                }

                col = CE.M(531921);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(130770))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(531861);
                    queries.Add(sl + CE.M(20153));
                    sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(531914);
                    queries.Add(sl + CE.M(20153));
                }

                col = CE.M(531940);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(130822))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(531861);
                    queries.Add(sl + CE.M(20153));
                    sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(531914);
                    queries.Add(sl + CE.M(20153));
                }

                col = CE.M(531965);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(130874))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(388382);
                    queries.Add(sl + CE.M(20153));
                    sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(362427);
                    queries.Add(sl + CE.M(20153));
                }


            }
            return queries;
        }
        #endregion
        #region OB
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> OB(DBAccess db)
        {
            string table = CE.M(165705);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(130926))
            {
                sl = CE.M(564253);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }


            return queries;
        }
        #endregion
        #region ZB
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> ZB(DBAccess db)
        {
            string table = CE.M(533366);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";
            if ((ExistTable(db, table) ? 1 : 0) == BE.C(130930))
            {
                sl = CE.M(565611);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region RB
        /// <summary>
        /// Unlike most builders, uses ExistColumn's bool directly, so the statement is queued
        /// exactly when ExistColumn returns true. The statement ends with the column name after
        /// CE.M(368946).
        /// </summary>
        public List<string> RB(DBAccess db)
        {
            string table = CE.M(165672);
            List<string> queries = new List<string>();

            string col = CE.M(368842);
            string sl = "";
            if (ExistColumn(db, table, col))
            {
                sl = CE.M(349876) + table + CE.M(368946) + col;
                queries.Add(sl + CE.M(20153));
            }
            return queries;
        }
        #endregion
        #region IJ
        /// <summary>
        /// Uses SG on the table rather than ExistTable. The template CE.M(567384) + table +
        /// CE.M(567417) is shared with EJ, MJ and CJ, which differ only in the table name.
        /// </summary>
        public List<string> IJ(DBAccess db)
        {
            string table = CE.M(567337);
            List<string> queries = new List<string>();

            string col = "";
            string sl = "";
            if ((SG(db, table) ? 1 : 0) == BE.C(130934))
            {
                sl = CE.M(567384) + table + CE.M(567417);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region EJ
        /// <summary>
        /// Same SG-gated template as IJ, applied to its own table.
        /// </summary>
        public List<string> EJ(DBAccess db)
        {
            string table = CE.M(567490);
            List<string> queries = new List<string>();

            string col = "";
            string sl = "";
            if ((SG(db, table) ? 1 : 0) == BE.C(130938))
            {
                sl = CE.M(567384) + table + CE.M(567417);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region MJ
        /// <summary>
        /// Same SG-gated template as IJ, applied to its own table.
        /// </summary>
        public List<string> MJ(DBAccess db)
        {
            string table = CE.M(567529);
            List<string> queries = new List<string>();

            string col = "";
            string sl = "";
            if ((SG(db, table) ? 1 : 0) == BE.C(130942))
            {
                sl = CE.M(567384) + table + CE.M(567417);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region CJ
        /// <summary>
        /// Same SG-gated template as IJ, applied to its own table.
        /// </summary>
        public List<string> CJ(DBAccess db)
        {
            string table = CE.M(567570);
            List<string> queries = new List<string>();

            string col = "";
            string sl = "";
            if ((SG(db, table) ? 1 : 0) == BE.C(130946))
            {
                sl = CE.M(567384) + table + CE.M(567417);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region BJ
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> BJ(DBAccess db)
        {
            string table = CE.M(567613);
            List<string> queries = new List<string>();

            string col = "";
            string sl = "";

            if ((ExistTable(db, table) ? 1 : 0) == BE.C(130950))
            {
                sl = CE.M(567658);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region NB
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> NB(DBAccess db)
        {
            string table = CE.M(535609);
            List<string> queries = new List<string>();

            string col = "";
            string sl = "";
            if ((ExistTable(db, table) ? 1 : 0) == BE.C(130954))
            {
                sl = CE.M(568408);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region WE
        /// <summary>
        /// Queues one statement per row returned by a fixed query, inserting each row's CE.M(3077)
        /// value as text. The same key names the ID column passed to GetProperID. A DBNull value
        /// becomes an empty string through ToString, and an empty result yields an empty list.
        /// </summary>
        public List<string> WE(DBAccess db)
        {

            string table = CE.M(113997);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";

            // Reset before setting SelectSql, so this load follows the same pattern as the probes.
            db.ResetDB();
            db.SelectSql = CE.M(389192);
            DataTable dt = db.LoadRecords();

            foreach (DataRow r in dt.Rows)
            {
                sl = CE.M(389762) + r[CE.M(3077)].ToString() + CE.M(118194);

                queries.Add(sl + CE.M(20153));
            }
            return queries;
        }
        #endregion
        #region FB
        /// <summary>
        /// One column probe adding at most one statement.
        /// </summary>
        public List<string> FB(DBAccess db)
        {
            string table = CE.M(38571);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";

            col = CE.M(538332);
            if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(130958))
            {
                sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(538367);
                queries.Add(sl + CE.M(20153));
            }
            return queries;
        }
        #endregion
        #region JJ
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> JJ(DBAccess db)
        {
            string table = CE.M(570990);
            List<string> queries = new List<string>();

            string col = "";
            string sl = "";
            if ((ExistTable(db, table) ? 1 : 0) == BE.C(130986))
            {
                sl = CE.M(571015);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region GJ
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> GJ(DBAccess db)
        {
            string table = CE.M(571427);
            List<string> queries = new List<string>();

            string col = "";
            string sl = "";
            if ((ExistTable(db, table) ? 1 : 0) == BE.C(130990))
            {
                sl = CE.M(571472);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region UJ
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> UJ(DBAccess db)
        {
            string table = CE.M(572504);
            List<string> queries = new List<string>();

            string col = "";
            string sl = "";
            if ((ExistTable(db, table) ? 1 : 0) == BE.C(130994))
            {
                sl = CE.M(572575);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region WJ
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> WJ(DBAccess db)
        {
            string table = CE.M(573307);
            List<string> queries = new List<string>();

            string col = "";
            string sl = "";
            if ((ExistTable(db, table) ? 1 : 0) == BE.C(130998))
            {
                sl = CE.M(573328);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region KJ
        /// <summary>
        /// When the table probe matches, builds one statement from an opening fragment, a
        /// constant-driven loop, and a closing fragment.
        /// </summary>
        public List<string> KJ(DBAccess db)
        {
            string table = CE.M(576044);
            List<string> queries = new List<string>();

            string col = "";
            string sl = "";
            if ((ExistTable(db, table) ? 1 : 0) == BE.C(131002))
            {
                sl = CE.M(576085);
                // Start, step and bound are BE.C values, and the loop runs while the 0/1 result of
                // i > bound matches a constant. Each pass appends the current i between two fixed
                // fragments.
                for (int i = BE.C(131006); (i > BE.C(131014) ? 1 : 0) == BE.C(131018); i += BE.C(131010))
                {
                    sl = sl + CE.M(576485) + i + CE.M(576494);
                }
                sl += CE.M(576531);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region DJ
        /// <summary>
        /// Exclusive cases on a table probe. A match queues one fixed statement. Otherwise three
        /// column probes each may add one statement, and two of them share the same trailing
        /// fragment.
        /// </summary>
        public List<string> DJ(DBAccess db)
        {
            string table = CE.M(38162);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(131022))
            {
                sl = CE.M(576654);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
                col = CE.M(578532);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131026))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(386582);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(578553);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131054))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(386582);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(578570);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131082))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(578599);
                    queries.Add(sl + CE.M(20153));
                }


            }
            return queries;
        }
        #endregion
        #region YJ
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> YJ(DBAccess db)
        {
            string table = CE.M(578670);
            List<string> queries = new List<string>();

            string col = "";
            string sl = "";
            if ((ExistTable(db, table) ? 1 : 0) == BE.C(131110))
            {
                sl = CE.M(578717);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region HJ
        /// <summary>
        /// Exclusive cases on a table probe. A match queues one fixed statement. Otherwise several
        /// column probes each may add one statement.
        /// </summary>
        public List<string> HJ(DBAccess db)
        {
            string table = CE.M(579643);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(131114))
            {
                sl = CE.M(579680);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
                col = CE.M(583980);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131118))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(584037);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(584108);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131146))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(584169);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131174))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(584218);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(584291);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131202))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(584362);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(584441);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131230))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(584362);
                    queries.Add(sl + CE.M(20153));
                }
            }
            return queries;
        }
        #endregion
        #region TJ
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> TJ(DBAccess db)
        {
            string table = CE.M(38080);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(131258))
            {
                sl = CE.M(584494);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region LJ
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> LJ(DBAccess db)
        {
            string table = CE.M(585016);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(131262))
            {
                sl = CE.M(585079);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region VJ
        /// <summary>
        /// Exclusive cases on a table probe. A match queues one fixed statement. Otherwise a long
        /// run of column probes follows, mostly adding one statement each, then two version-gated
        /// statements.
        /// </summary>
        public List<string> VJ(DBAccess db)
        {
            string table = CE.M(37983);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(131266))
            {
                sl = CE.M(586333);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
                col = CE.M(593365);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131270))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(448546);
                    queries.Add(sl + CE.M(20153));
                    sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(364231);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(593398);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131322))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(593427);
                    queries.Add(sl + CE.M(20153));
                    sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(593478);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(593485);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131374))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(407448);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(593506);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131402))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(407448);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(593525);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131430))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(386582);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(593566);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131458))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(407448);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(19313);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131486))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(388382);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(19313);
                // The same column is probed again, but this block adds its statement only when the
                // identical text is not already queued. Trace: if the block above matched, it
                // added exactly CE.M(349876) + table + CE.M(349901) + col + CE.M(388382) +
                // CE.M(20153), Contains finds that string, and no duplicate is queued.
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131514) && !queries.Contains(CE.M(349876) + table + CE.M(349901) + col + CE.M(388382) + CE.M(20153)))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(388382);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(593595);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131542))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(593620);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131570))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                    sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(593649);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(593678);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131622))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                    sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(593649);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(593699);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131674))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                    sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(593649);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(593742);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131726))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(593773);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131754))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(593790);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131782))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(407448);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(593815);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131810))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(407448);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(593854);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131838))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(407448);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(593899);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131866))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(407448);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(593946);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131894))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(593975);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131922))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(594004);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(594077);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(131950))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(407448);
                    queries.Add(sl + CE.M(20153));
                }

                // Version gate inside the else branch. These two statements need both the table
                // probe's non-matching result and the version condition.
                if ((CurrentBbVersion > BE.C(131978) ? 1 : 0) == BE.C(131982))
                {
                    sl = CE.M(594106);
                    queries.Add(sl + CE.M(20153));
                    sl = CE.M(594240);
                    queries.Add(sl + CE.M(20153));
                }
            }
            return queries;
        }
        #endregion
        #region OJ
        /// <summary>
        /// Exclusive cases on a table probe, then one statement queued in every case. In the else
        /// branch, the first probe uses ExistColumn's bool directly, like RB, and its statement
        /// ends with CE.M(45460), the same ending as the version statement.
        /// </summary>
        public List<string> OJ(DBAccess db)
        {
            string table = CE.M(594374);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(131986))
            {
                sl = CE.M(594427);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
                col = CE.M(17537);
                if (ExistColumn(db, table, col))
                {
                    sl = CE.M(349876) + table + CE.M(368946) + col + CE.M(45460);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(595299);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132014))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(595318);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132042))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                }
            }

            // Queued after both branches, whatever the table probe returned.
            sl = CE.M(595341);
            queries.Add(sl + CE.M(20153));
            return queries;
        }
        #endregion
        #region RJ
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> RJ(DBAccess db)
        {
            string table = CE.M(37652);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132070))
            {
                sl = CE.M(595507);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region ZJ
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> ZJ(DBAccess db)
        {
            string table = CE.M(37693);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132074))
            {
                sl = CE.M(597715);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region NJ
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> NJ(DBAccess db)
        {
            string table = CE.M(38199);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132078))
            {
                sl = CE.M(598935);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region FJ
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> FJ(DBAccess db)
        {
            string table = CE.M(37738);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132082))
            {
                sl = CE.M(599893);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region SJ
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> SJ(DBAccess db)
        {
            string table = CE.M(601649);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132086))
            {
                sl = CE.M(601684);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region PJ
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> PJ(DBAccess db)
        {
            string table = CE.M(602874);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132090))
            {
                sl = CE.M(602929);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region AJ
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> AJ(DBAccess db)
        {
            string table = CE.M(603787);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132094))
            {
                sl = CE.M(603844);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region QJ
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> QJ(DBAccess db)
        {
            string table = CE.M(604570);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132098))
            {
                sl = CE.M(604611);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region XG
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> XG(DBAccess db)
        {
            string table = CE.M(37925);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132102))
            {
                sl = CE.M(605321);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region IG
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> IG(DBAccess db)
        {
            string table = CE.M(606857);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132106))
            {
                sl = CE.M(606900);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region EG
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> EG(DBAccess db)
        {
            string table = CE.M(607632);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132110))
            {
                sl = CE.M(607685);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region MG
        /// <summary>
        /// Exclusive cases on a table probe. A match queues one fixed statement. Otherwise a series
        /// of column probes each may add one statement, and one of them adds a second.
        /// </summary>
        public List<string> MG(DBAccess db)
        {
            string table = CE.M(608417);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132114))
            {
                sl = CE.M(608444);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
                col = CE.M(610876);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132118))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(388382);
                    queries.Add(sl + CE.M(20153));
                }

                col = CE.M(610909);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132146))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                }

                col = CE.M(610956);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132174))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                }

                col = CE.M(610983);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132202))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                }


                col = CE.M(611030);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132230))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                    sl = CE.M(46236) + table + CE.M(46251) + col + CE.M(611065);
                    queries.Add(sl + CE.M(20153));
                }

                col = CE.M(611108);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132282))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                }

                col = CE.M(611155);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132310))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                }
            }
            return queries;
        }
        #endregion
        #region CG
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> CG(DBAccess db)
        {
            string table = CE.M(611212);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132338))
            {
                sl = CE.M(611257);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region BG
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> BG(DBAccess db)
        {
            string table = CE.M(612351);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132342))
            {
                sl = CE.M(612374);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region GG
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> GG(DBAccess db)
        {
            string table = CE.M(616226);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132406))
            {
                sl = CE.M(616267);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region UG
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> UG(DBAccess db)
        {
            string table = CE.M(617531);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132410))
            {
                sl = CE.M(617564);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region WG
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> WG(DBAccess db)
        {
            string table = CE.M(619108);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132414))
            {
                sl = CE.M(619155);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region KG
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> KG(DBAccess db)
        {
            string table = CE.M(621487);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132418))
            {
                sl = CE.M(621516);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region TB
        /// <summary>
        /// Exclusive cases on a table probe. A match queues one fixed statement. Otherwise one
        /// column probe may add one statement.
        /// </summary>
        public List<string> TB(DBAccess db)
        {
            string table = CE.M(526330);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132422))
            {
                sl = CE.M(623470);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
                col = CE.M(527239);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132426))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(407448);
                    queries.Add(sl + CE.M(20153));
                }

            }
            return queries;
        }
        #endregion
        #region SB
        /// <summary>
        /// Exclusive cases on a table probe. A match queues one fixed statement. Otherwise a series
        /// of column probes each may add one statement.
        /// </summary>
        public List<string> SB(DBAccess db)
        {
            string table = CE.M(538426);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132454))
            {
                sl = CE.M(624252);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
                col = CE.M(626762);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132458))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(388382);
                    queries.Add(sl + CE.M(20153));
                }

                col = CE.M(5981);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132486))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                }

                col = CE.M(626779);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132514))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                }

                col = CE.M(16738);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132542))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                }


                col = CE.M(626804);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132570))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(364962);
                    queries.Add(sl + CE.M(20153));
                }

                col = CE.M(473167);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132598))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(626831);
                    queries.Add(sl + CE.M(20153));
                }


                col = CE.M(626904);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132626))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(407448);
                    queries.Add(sl + CE.M(20153));
                }



                col = CE.M(626933);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132654))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(388382);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(626950);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132682))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(388382);
                    queries.Add(sl + CE.M(20153));
                }
            }
            return queries;
        }
        #endregion
        #region PB
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> PB(DBAccess db)
        {
            string table = CE.M(539899);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132710))
            {
                sl = CE.M(626967);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region DG
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> DG(DBAccess db)
        {
            string table = CE.M(628297);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";
            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132766))
            {
                sl = CE.M(628324);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region YG
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> YG(DBAccess db)
        {
            string table = CE.M(629580);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";
            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132770))
            {
                sl = CE.M(629619);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region HG
        /// <summary>
        /// Uses ExistTable's bool directly for two separate tables, and for each true result queues
        /// CE.M(442181) followed by that table's name. The checks are independent, so zero, one or
        /// two statements result.
        /// </summary>
        public List<string> HG(DBAccess db)
        {
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if (ExistTable(db, CE.M(389843)))
            {
                sl = CE.M(442181) + CE.M(389843);
                queries.Add(sl + CE.M(20153));
            }

            if (ExistTable(db, CE.M(630255)))
            {
                sl = CE.M(442181) + CE.M(630255);
                queries.Add(sl + CE.M(20153));
            }
            return queries;
        }
        #endregion
        #region TG
        /// <summary>
        /// Exclusive cases on a table probe. A match queues one fixed statement. Otherwise two
        /// column probes each may add one statement with the same trailing fragment.
        /// </summary>
        public List<string> TG(DBAccess db)
        {
            string table = CE.M(630280);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132774))
            {
                sl = CE.M(630299);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
                col = CE.M(631195);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132778))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(388382);
                    queries.Add(sl + CE.M(20153));
                }
                col = CE.M(631210);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132806))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(388382);
                    queries.Add(sl + CE.M(20153));
                }
            }
            return queries;
        }
        #endregion
        #region LG
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> LG(DBAccess db)
        {
            string table = CE.M(631245);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";
            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132834))
            {
                sl = CE.M(631270);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region VG
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> VG(DBAccess db)
        {
            string table = CE.M(631936);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";
            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132838))
            {
                sl = CE.M(631969);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region OG
        /// <summary>
        /// Exclusive cases on a table probe. A match queues one fixed statement. Otherwise one
        /// column probe may add one statement.
        /// </summary>
        public List<string> OG(DBAccess db)
        {
            string table = CE.M(40565);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132842))
            {
                sl = CE.M(632521);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
                col = CE.M(634007);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132846))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(634024);
                    queries.Add(sl + CE.M(20153));
                }

            }
            return queries;
        }
        #endregion
        #region RG
        /// <summary>
        /// Exclusive cases on a table probe. A match queues one fixed statement. Otherwise one
        /// column probe may add one statement.
        /// </summary>
        public List<string> RG(DBAccess db)
        {
            string table = CE.M(634091);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132874))
            {
                sl = CE.M(634130);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
                col = CE.M(635110);
                if ((ExistColumn(db, table, col) ? 1 : 0) == BE.C(132878))
                {
                    sl = CE.M(349876) + table + CE.M(349901) + col + CE.M(635125);
                    queries.Add(sl + CE.M(20153));
                }
            }
            return queries;
        }
        #endregion
        #region ZG
        /// <summary>
        /// Single-statement table-probe builder. Its empty else branch adds nothing.
        /// </summary>
        public List<string> ZG(DBAccess db)
        {
            string table = CE.M(635192);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";


            if ((ExistTable(db, table) ? 1 : 0) == BE.C(132906))
            {
                sl = CE.M(635229);
                queries.Add(sl + CE.M(20153));
            }
            else
            {
            }
            return queries;
        }
        #endregion
        #region NG
        /// <summary>
        /// Queues one fixed statement, without the CE.M(20153) suffix and without probing.
        /// </summary>
        public List<string> NG(DBAccess db)
        {
            string table = CE.M(32146);
            List<string> queries = new List<string>();
            string sl = "";
            string col = "";

            sl = CE.M(636325);
            queries.Add(sl);
            return queries;
        }
        #endregion


        /// <summary>
        /// Answers by running a query built around the table name and checking whether it returns
        /// rows. An empty result and a non-empty result each map to a BE.C constant compared with
        /// zero, and any exception maps to a third, so callers always get a bool, even when the
        /// query or connection fails.
        /// </summary>
        public override bool ExistTable(DBAccess db, string table)
        {
            try
            {
                // ResetDB comes before SelectSql is set, as in every probe in this class.
                db.ResetDB();
                db.SelectSql = CE.M(636623) + table + CE.M(2757);
                DataTable dt = db.LoadRecords();
                if (db.IsEmptyTable(dt))
                {
                    return BE.C(132910) != 0;
                }
                else
                {
                    return BE.C(132914) != 0;
                }
            }
            catch
            {
                // The bare catch handles every exception type. A failed query therefore yields
                // whatever bool this constant gives, just like a real answer would.
                return BE.C(132918) != 0;
            }
        }

        /// <summary>
        /// Same three-way mapping as ExistTable, with the query built around both the table and
        /// column names. Most builders call it once per column they may change.
        /// </summary>
        public override bool ExistColumn(DBAccess db, string table, string col)
        {
            try
            {
                db.ResetDB();
                db.SelectSql = CE.M(636698) + table + CE.M(637006) + col + CE.M(65038);
                DataTable dt = db.LoadRecords();
                if (db.IsEmptyTable(dt))
                {
                    return BE.C(132946) != 0;
                }
                else
                {
                    return BE.C(132950) != 0;
                }
            }
            catch
            {
                return BE.C(132954) != 0;
            }
        }

        /// <summary>
        /// Same empty, non-empty and exception mapping as ExistColumn, with a different query frame
        /// around the table and column names.
        /// </summary>
        public bool QB(DBAccess db, string tableName, string colName)
        {
            try
            {
                db.ResetDB();
                db.SelectSql = CE.M(637055) + tableName + CE.M(637407) + colName + CE.M(65038);
                DataTable dt = db.LoadRecords();
                if (db.IsEmptyTable(dt))
                {
                    return BE.C(132982) != 0;
                }
                else
                {
                    return BE.C(132986) != 0;
                }
            }
            catch
            {
                return BE.C(132990) != 0;
            }
        }

        /// <summary>
        /// Same empty, non-empty and exception mapping, with its own query frame around the table
        /// and column. O uses it before queuing a constraint statement.
        /// </summary>
        public bool FG(DBAccess db, string tableName, string colName)
        {
            try
            {
                db.ResetDB();
                db.SelectSql = CE.M(637466) + tableName + CE.M(637892) + colName + CE.M(637921);
                DataTable dt = db.LoadRecords();
                if (db.IsEmptyTable(dt))
                {
                    return BE.C(133018) != 0;
                }
                else
                {
                    return BE.C(133022) != 0;
                }
            }
            catch
            {
                return BE.C(133026) != 0;
            }
        }

        /// <summary>
        /// Table-only variant of the probe pattern with its own query. IJ, EJ, MJ and CJ use it in
        /// place of ExistTable.
        /// </summary>
        public bool SG(DBAccess db, string tableName)
        {
            try
            {
                db.ResetDB();
                db.SelectSql = CE.M(638414) + tableName + CE.M(638497);
                DataTable dt = db.LoadRecords();
                if (db.IsEmptyTable(dt))
                {
                    return BE.C(133066) != 0;
                }
                else
                {
                    return BE.C(133070) != 0;
                }
            }
            catch
            {
                return BE.C(133074) != 0;
            }
        }

    }
}

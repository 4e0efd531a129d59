/*
 * Builds lists of database update statements as strings. Each public method here takes a
 * Commons.DBAccess and inspects the database through ExistTable, ExistColumn, GetFirstRow2 or
 * CurrentBbVersion. It then returns the statements it has assembled without executing them here.
 * Every statement is joined from fixed CE.M pieces around table names, column names or ids, and
 * every entry ends with the same CE.M(20153) piece. The methods share no fields with one another,
 * so each can be called on its own and returns a fresh list. Entries keep the order in which they
 * were added, and a list is empty when no check matches, except in UM, which always has one entry.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;
using Commons;
using Commons.Classes;
using Commons.Forms;

namespace A
{
    sealed partial class LI : Commons.Classes.DatabaseUpdater
    {
        /// <summary>
        /// Has two branches, chosen by the ExistTable check. The first branch emits two table-level
        /// statements, then one statement per id and type pair the loop visits. The else branch
        /// looks up each visited id with GetFirstRow2 and emits that id's statement only when the
        /// lookup returns null.
        /// </summary>
        public List<string> JM(Commons.DBAccess c)
        {
            string tableName = global::A.CE.M(169684);
            List<string> strQryAry = new List<string>();

            string field = "";
            string temp2 = "";

            // The branch depends on how ExistTable's result, taken as 1 or 0, compares with
            // BE.C(117842). The branches share only the per-id statement shape built in both
            // loops.
            if ((this.ExistTable(c, tableName) ? 1 : 0) == global::A.BE.C(117842))
            {
                temp2 = global::A.CE.M(355200) + tableName + global::A.CE.M(405144);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
                
                string bddsName = global::A.CE.M(191532);

                // bddsName is spliced between two fixed pieces. This is the second entry of the
                // branch, so the caller gets both table-level statements before any per-id
                // statement.
                temp2 = global::A.CE.M(405662) + tableName + global::A.CE.M(405689) + bddsName + global::A.CE.M(191706);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
                
                // fldId and fldTy are parallel lists, so index i in one belongs with index i in
                // the other. Entries must be added in pairs, or the loop joins an id with the
                // wrong type.
                List<long> fldId = new List<long>();
                List<string> fldTy = new List<string>();

                fldId.Add(global::A.BE.C(117870));
                fldTy.Add(global::A.CE.M(405845));

                fldId.Add(global::A.BE.C(117874));
                fldTy.Add(global::A.CE.M(405866));
                
                // The loop's start and step both come from BE.C, so which of the pairs it visits
                // is set by those values, not by the list alone.
                for (int i = global::A.BE.C(117878); i < fldId.Count; i += global::A.BE.C(117914))
                {
                    // fldId[i].ToString() inserts the long id as text, with fldTy[i] following
                    // after CE.M(2750). The else branch builds the same shape, so a change here
                    // has to be matched there.
                    temp2 = global::A.CE.M(405662) + tableName + global::A.CE.M(405883) + fldId[i].ToString() + global::A.CE.M(2750) + fldTy[i] + global::A.CE.M(406029);

                    strQryAry.Add(temp2 + global::A.CE.M(20153));
                }
            }
            else
            {
                // dr holds only the result of the latest lookup and is overwritten on each pass of
                // the loop.
                Commons.DataR dr = null;

                // These ids come from BE.C arguments separate from the first branch's, so editing
                // one pair list leaves the other unchanged. The type pieces are the same CE.M
                // values as above.
                List<long> fldId = new List<long>();
                List<string> fldTy = new List<string>();

                fldId.Add(global::A.BE.C(117918));
                fldTy.Add(global::A.CE.M(405845));

                fldId.Add(global::A.BE.C(117922));
                fldTy.Add(global::A.CE.M(405866));
                
                // As in the first branch, BE.C supplies the start and step, so they decide which
                // ids get looked up.
                for (int i = global::A.BE.C(117926); i < fldId.Count; i += global::A.BE.C(117986))
                {
                    // The lookup query splices tableName and the id between fixed pieces and asks
                    // only for a first row.
                    dr = c.GetFirstRow2(global::A.CE.M(58885) + tableName + global::A.CE.M(373203) + fldId[i].ToString() + global::A.CE.M(6932));
                    // Only a null result adds the statement. For example, with two ids visited, if
                    // both lookups return a row the list stays empty, and if one does, the list
                    // holds a single statement for the other id.
                    if (dr == null)
                    {
                        temp2 = global::A.CE.M(405662) + tableName + global::A.CE.M(405883) + fldId[i].ToString() + global::A.CE.M(2750) + fldTy[i] + global::A.CE.M(406029);

                        strQryAry.Add(temp2 + global::A.CE.M(20153));
                    }
                }
            }
            return strQryAry;
        }

        /// <summary>
        /// Returns either nothing or two statements, depending on the ExistTable check. It follows
        /// the table-level part of JM, with its own table name, pieces and bddsName, and has no
        /// per-id statements.
        /// </summary>
        public List<string> GM(Commons.DBAccess c)
        {
            string tableName = global::A.CE.M(169713);
            List<string> strQryAry = new List<string>();

            string field = "";
            string temp2 = "";

            if ((this.ExistTable(c, tableName) ? 1 : 0) == global::A.BE.C(117990))
            {
                temp2 = global::A.CE.M(355200) + tableName + global::A.CE.M(406046);

                strQryAry.Add(temp2 + global::A.CE.M(20153));

                string bddsName = global::A.CE.M(191723);

                // The second statement wraps bddsName in CE.M(406550) and CE.M(191911), mirroring
                // JM's second statement with different pieces.
                temp2 = global::A.CE.M(405662) + tableName + global::A.CE.M(406550) + bddsName + global::A.CE.M(191911);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }

            return strQryAry;
        }

        /// <summary>
        /// Returns at least one entry, because the first statement is added before any check. Each
        /// of the two column checks then adds two more, so the result holds one, three or five
        /// statements.
        /// </summary>
        public List<string> UM(Commons.DBAccess c)
        {
            string tableName = global::A.CE.M(95925);
            List<string> strQryAry = new List<string>();

            string field = "";
            string temp2 = "";

            // This statement is unconditional: it is in the list even when neither column check
            // matches, and it always comes first.
            temp2 = global::A.CE.M(46236) + tableName + global::A.CE.M(406710);

            strQryAry.Add(temp2 + global::A.CE.M(20153));

            field = global::A.CE.M(406807);
            // Each column check adds a pair: first a statement opening with CE.M(349876) that
            // names the table and column, then one opening with CE.M(46236). Both are added
            // together or not at all.
            if ((this.ExistColumn(c, tableName, field) ? 1 : 0) == global::A.BE.C(118018))
            {
                temp2 = global::A.CE.M(349876) + tableName + global::A.CE.M(349901) + field + global::A.CE.M(364962);

                strQryAry.Add(temp2 + global::A.CE.M(20153));

                temp2 = global::A.CE.M(46236) + tableName + global::A.CE.M(46251) + field + global::A.CE.M(363205);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }

            // Same pair shape as the first column check with only the column text changed, so this
            // pair follows that one in the result.
            field = global::A.CE.M(406834);
            if ((this.ExistColumn(c, tableName, field) ? 1 : 0) == global::A.BE.C(118070))
            {
                temp2 = global::A.CE.M(349876) + tableName + global::A.CE.M(349901) + field + global::A.CE.M(364962);

                strQryAry.Add(temp2 + global::A.CE.M(20153));

                temp2 = global::A.CE.M(46236) + tableName + global::A.CE.M(46251) + field + global::A.CE.M(363205);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }
            return strQryAry;
        }

        /// <summary>
        /// Returns zero or two statements from a single ExistColumn check, using the pair shape of
        /// UM's column checks.
        /// </summary>
        public List<string> WM(Commons.DBAccess c)
        {
            string tableName = global::A.CE.M(170005);
            List<string> strQryAry = new List<string>();

            string field = "";
            string temp2 = "";

            field = global::A.CE.M(29026);
            if ((this.ExistColumn(c, tableName, field) ? 1 : 0) == global::A.BE.C(118122))
            {
                temp2 = global::A.CE.M(349876) + tableName + global::A.CE.M(349901) + field + global::A.CE.M(364962);

                strQryAry.Add(temp2 + global::A.CE.M(20153));

                temp2 = global::A.CE.M(46236) + tableName + global::A.CE.M(46251) + field + global::A.CE.M(363205);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }
            return strQryAry;
        }

        /// <summary>
        /// Same shape as WM, including the column piece CE.M(29026), but on a different table name.
        /// The two methods check the same column text on different tables.
        /// </summary>
        public List<string> KM(Commons.DBAccess c)
        {
            string tableName = global::A.CE.M(170055);
            List<string> strQryAry = new List<string>();

            string field = "";
            string temp2 = "";

            field = global::A.CE.M(29026);
            if ((this.ExistColumn(c, tableName, field) ? 1 : 0) == global::A.BE.C(118174))
            {
                temp2 = global::A.CE.M(349876) + tableName + global::A.CE.M(349901) + field + global::A.CE.M(364962);

                strQryAry.Add(temp2 + global::A.CE.M(20153));

                temp2 = global::A.CE.M(46236) + tableName + global::A.CE.M(46251) + field + global::A.CE.M(363205);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }
            return strQryAry;
        }

        /// <summary>
        /// Returns zero or two statements. Unlike JM and GM, its second statement splices in only
        /// the table name, with no second name inserted.
        /// </summary>
        public List<string> DM(Commons.DBAccess c)
        {
            string tableName = global::A.CE.M(169542);
            List<string> strQryAry = new List<string>();

            string field = "";
            string temp2 = "";

            if ((this.ExistTable(c, tableName) ? 1 : 0) == global::A.BE.C(118226))
            {
                temp2 = global::A.CE.M(355200) + tableName + global::A.CE.M(406859);

                strQryAry.Add(temp2 + global::A.CE.M(20153));


                temp2 = global::A.CE.M(405662) + tableName + global::A.CE.M(407207);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }
            return strQryAry;
        }

        /// <summary>
        /// Returns zero or two statements for one column. The first statement closes with
        /// CE.M(407448) instead of the CE.M(364962) used by UM, WM and KM, so it differs from
        /// theirs even though the opening pieces match.
        /// </summary>
        public List<string> YM(Commons.DBAccess c)
        {
            string tableName = global::A.CE.M(37039);
            List<string> strQryAry = new List<string>();

            string field = "";
            string temp2 = "";

            field = global::A.CE.M(407399);
            if ((this.ExistColumn(c, tableName, field) ? 1 : 0) == global::A.BE.C(118230))
            {
                temp2 = global::A.CE.M(349876) + tableName + global::A.CE.M(349901) + field + global::A.CE.M(407448);

                strQryAry.Add(temp2 + global::A.CE.M(20153));

                temp2 = global::A.CE.M(46236) + tableName + global::A.CE.M(46251) + field + global::A.CE.M(363205);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }

            return strQryAry;
        }

        /// <summary>
        /// Returns nothing unless the CurrentBbVersion check matches. It then adds up to three
        /// statements guarded by ExistTable and five that are always added, giving five to eight
        /// entries.
        /// </summary>
        public List<string> HM(Commons.DBAccess c)
        {
            string databaseName = global::A.CE.M(168662);

            List<string> strQryAry = new List<string>();

            string field = global::A.CE.M(76769);
            string temp2 = "";

            // CurrentBbVersion is compared with BE.C(118282), and the 1 or 0 result is compared
            // with BE.C(118286). No table or column check is involved at this level.
            if ((CurrentBbVersion > global::A.BE.C(118282) ? 1 : 0) == global::A.BE.C(118286))
            {
                if(ExistTable(c, global::A.CE.M(96137)))
                {
                    // These statements are single CE.M pieces with no table name spliced in, so
                    // each is the same text on every run. Only whether it appears depends on the
                    // table check.
                    temp2 = global::A.CE.M(407507);

	                strQryAry.Add(temp2 + global::A.CE.M(20153));
                }

                if(ExistTable(c, global::A.CE.M(168566)))
                {
                    temp2 = global::A.CE.M(407564);

	                strQryAry.Add(temp2 + global::A.CE.M(20153));
                }

                if(ExistTable(c, global::A.CE.M(168609)))
                {
                    temp2 = global::A.CE.M(407631);

	                strQryAry.Add(temp2 + global::A.CE.M(20153));
                }

	            // From here on, entries are added without any table check. They appear whenever
	            // the version check matches, in this fixed order after any of the three guarded
	            // ones.
	            temp2 = global::A.CE.M(407708);
	            
	            strQryAry.Add(temp2 + global::A.CE.M(20153));
                
	            temp2 = global::A.CE.M(407759);
	            
	            strQryAry.Add(temp2 + global::A.CE.M(20153));
                
	            temp2 = global::A.CE.M(409945);
	            
	            strQryAry.Add(temp2 + global::A.CE.M(20153));
                
	            temp2 = global::A.CE.M(413581);
	            
	            strQryAry.Add(temp2 + global::A.CE.M(20153));

				temp2 = global::A.CE.M(416269);
				
				strQryAry.Add(temp2 + global::A.CE.M(20153));
            }
            
            

            return strQryAry;
        }

        /// <summary>
        /// Adds up to three fixed statements, each guarded by its own ExistTable check and kept in
        /// the order of the checks. When all three checks match the list holds three entries; when
        /// none does, it is empty.
        /// </summary>
        public List<string> TM(Commons.DBAccess c)
        {
            string tableName = global::A.CE.M(168486);

            List<string> strQryAry = new List<string>();

            string field = global::A.CE.M(76769);
            string temp2 = "";

            // Each check compares ExistTable's 1 or 0 with its own BE.C value and guards exactly
            // one statement, which is a single CE.M piece rather than a built string.
            if ((this.ExistTable(c, global::A.CE.M(168486)) ? 1 : 0) == global::A.BE.C(118290))
            {
                temp2 = global::A.CE.M(420435);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }

            if ((this.ExistTable(c, global::A.CE.M(168521)) ? 1 : 0) == global::A.BE.C(118294))
            {
                temp2 = global::A.CE.M(421823);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }

            if ((this.ExistTable(c, global::A.CE.M(168437)) ? 1 : 0) == global::A.BE.C(118298))
            {
                temp2 = global::A.CE.M(425229);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }

            return strQryAry;
        }

        /// <summary>
        /// Runs fourteen column checks on one table. Each matching check adds two statements,
        /// except the check for CE.M(17689), which adds three, so the list holds between zero and
        /// twenty-nine entries.
        /// </summary>
        public List<string> LM(Commons.DBAccess c)
        {
            string tableName = global::A.CE.M(114030);
            List<string> strQryAry = new List<string>();

            string field = "";
            string temp2 = "";

            // The first seven checks share the closing pieces CE.M(364962) and CE.M(363205), so
            // their pairs differ only in the column they name.
            field = global::A.CE.M(428579);
            if ((this.ExistColumn(c, tableName, field) ? 1 : 0) == global::A.BE.C(118302))
            {
                temp2 = global::A.CE.M(349876) + tableName + global::A.CE.M(349901) + field + global::A.CE.M(364962);

                strQryAry.Add(temp2 + global::A.CE.M(20153));

                temp2 = global::A.CE.M(46236) + tableName + global::A.CE.M(46251) + field + global::A.CE.M(363205);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }

            field = global::A.CE.M(428622);
            if ((this.ExistColumn(c, tableName, field) ? 1 : 0) == global::A.BE.C(118354))
            {
                temp2 = global::A.CE.M(349876) + tableName + global::A.CE.M(349901) + field + global::A.CE.M(364962);

                strQryAry.Add(temp2 + global::A.CE.M(20153));

                temp2 = global::A.CE.M(46236) + tableName + global::A.CE.M(46251) + field + global::A.CE.M(363205);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }

            field = global::A.CE.M(17831);
            if ((this.ExistColumn(c, tableName, field) ? 1 : 0) == global::A.BE.C(118406))
            {
                temp2 = global::A.CE.M(349876) + tableName + global::A.CE.M(349901) + field + global::A.CE.M(364962);

                strQryAry.Add(temp2 + global::A.CE.M(20153));

                temp2 = global::A.CE.M(46236) + tableName + global::A.CE.M(46251) + field + global::A.CE.M(363205);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }

            field = global::A.CE.M(6121);
            if ((this.ExistColumn(c, tableName, field) ? 1 : 0) == global::A.BE.C(118458))
            {
                temp2 = global::A.CE.M(349876) + tableName + global::A.CE.M(349901) + field + global::A.CE.M(364962);

                strQryAry.Add(temp2 + global::A.CE.M(20153));

                temp2 = global::A.CE.M(46236) + tableName + global::A.CE.M(46251) + field + global::A.CE.M(363205);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }

            field = global::A.CE.M(6145);
            if ((this.ExistColumn(c, tableName, field) ? 1 : 0) == global::A.BE.C(118510))
            {
                temp2 = global::A.CE.M(349876) + tableName + global::A.CE.M(349901) + field + global::A.CE.M(364962);

                strQryAry.Add(temp2 + global::A.CE.M(20153));

                temp2 = global::A.CE.M(46236) + tableName + global::A.CE.M(46251) + field + global::A.CE.M(363205);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }

            field = global::A.CE.M(6171);
            if ((this.ExistColumn(c, tableName, field) ? 1 : 0) == global::A.BE.C(118562))
            {
                temp2 = global::A.CE.M(349876) + tableName + global::A.CE.M(349901) + field + global::A.CE.M(364962);

                strQryAry.Add(temp2 + global::A.CE.M(20153));

                temp2 = global::A.CE.M(46236) + tableName + global::A.CE.M(46251) + field + global::A.CE.M(363205);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }

            field = global::A.CE.M(6197);
            if ((this.ExistColumn(c, tableName, field) ? 1 : 0) == global::A.BE.C(118614))
            {
                temp2 = global::A.CE.M(349876) + tableName + global::A.CE.M(349901) + field + global::A.CE.M(364962);

                strQryAry.Add(temp2 + global::A.CE.M(20153));

                temp2 = global::A.CE.M(46236) + tableName + global::A.CE.M(46251) + field + global::A.CE.M(363205);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }

            // From this column on, the closing pieces vary. Here the first statement closes with
            // CE.M(362828) and the second with CE.M(350598), which four of the later checks also
            // use for their second statement.
            field = global::A.CE.M(17795);
            if ((this.ExistColumn(c, tableName, field) ? 1 : 0) == global::A.BE.C(118666))
            {
                temp2 = global::A.CE.M(349876) + tableName + global::A.CE.M(349901) + field + global::A.CE.M(362828);

                strQryAry.Add(temp2 + global::A.CE.M(20153));

                temp2 = global::A.CE.M(46236) + tableName + global::A.CE.M(46251) + field + global::A.CE.M(350598);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }

            field = global::A.CE.M(17689);
            if ((this.ExistColumn(c, tableName, field) ? 1 : 0) == global::A.BE.C(118718))
            {
                // This first statement closes with CE.M(388382), unlike any other check in this
                // method.
                temp2 = global::A.CE.M(349876) + tableName + global::A.CE.M(349901) + field + global::A.CE.M(388382);

                strQryAry.Add(temp2 + global::A.CE.M(20153));

                temp2 = global::A.CE.M(46236) + tableName + global::A.CE.M(46251) + field + global::A.CE.M(363205);

                strQryAry.Add(temp2 + global::A.CE.M(20153));

                // A third statement for this column only: it names the table a second time, after
                // CE.M(428663), so both the column and the table appear in it. Being added after
                // the first two, it is the last entry this check contributes.
                temp2 = global::A.CE.M(46236) + tableName + global::A.CE.M(46251) + field + global::A.CE.M(428663) + tableName + global::A.CE.M(428817);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }

            // This and the next three checks each give their first statement its own closing piece
            // and share CE.M(350598) for the second.
            field = global::A.CE.M(428902);
            if ((this.ExistColumn(c, tableName, field) ? 1 : 0) == global::A.BE.C(118802))
            {
                temp2 = global::A.CE.M(349876) + tableName + global::A.CE.M(349901) + field + global::A.CE.M(428927);

                strQryAry.Add(temp2 + global::A.CE.M(20153));

                temp2 = global::A.CE.M(46236) + tableName + global::A.CE.M(46251) + field + global::A.CE.M(350598);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }

            field = global::A.CE.M(428994);
            if ((this.ExistColumn(c, tableName, field) ? 1 : 0) == global::A.BE.C(118854))
            {
                temp2 = global::A.CE.M(349876) + tableName + global::A.CE.M(349901) + field + global::A.CE.M(429013);

                strQryAry.Add(temp2 + global::A.CE.M(20153));

                temp2 = global::A.CE.M(46236) + tableName + global::A.CE.M(46251) + field + global::A.CE.M(350598);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }

            field = global::A.CE.M(429078);
            if ((this.ExistColumn(c, tableName, field) ? 1 : 0) == global::A.BE.C(118906))
            {
                temp2 = global::A.CE.M(349876) + tableName + global::A.CE.M(349901) + field + global::A.CE.M(429109);

                strQryAry.Add(temp2 + global::A.CE.M(20153));

                temp2 = global::A.CE.M(46236) + tableName + global::A.CE.M(46251) + field + global::A.CE.M(350598);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }

            field = global::A.CE.M(429174);
            if ((this.ExistColumn(c, tableName, field) ? 1 : 0) == global::A.BE.C(118958))
            {
                temp2 = global::A.CE.M(349876) + tableName + global::A.CE.M(349901) + field + global::A.CE.M(429199);

                strQryAry.Add(temp2 + global::A.CE.M(20153));

                temp2 = global::A.CE.M(46236) + tableName + global::A.CE.M(46251) + field + global::A.CE.M(350598);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }

            // The last check pairs its own closing piece with CE.M(363205) for the second
            // statement, as the first seven checks do, rather than CE.M(350598).
            field = global::A.CE.M(429266);
            if ((this.ExistColumn(c, tableName, field) ? 1 : 0) == global::A.BE.C(119010))
            {
                temp2 = global::A.CE.M(349876) + tableName + global::A.CE.M(349901) + field + global::A.CE.M(429295);

                strQryAry.Add(temp2 + global::A.CE.M(20153));

                temp2 = global::A.CE.M(46236) + tableName + global::A.CE.M(46251) + field + global::A.CE.M(363205);

                strQryAry.Add(temp2 + global::A.CE.M(20153));
            }

            // Entries are in check order, so a caller running them in sequence reaches earlier
            // columns' statements first.
            return strQryAry;
        }
    }
}

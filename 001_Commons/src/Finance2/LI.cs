/*
 * Builds lists of MySQL statements that bring an existing database schema up to date; it returns
 * them instead of applying them. J returns the statements for the pbase table, plus a one-time id
 * remapping, and G returns the statements for the customcsv tables. Both read the live database
 * through the passed DBAccess, using ExistColumn and ExistTable from DatabaseUpdater, so only
 * missing objects get statements. In J the list order matters: each column's ALTER comes before
 * any UPDATE that fills it. Each statement in J ends with the text from BaseInfo.MakeUpdtForSync
 * for the table it changes, but G's statements do not.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Commons;
using System.Management;

namespace Finance2
{
  internal sealed partial class LI : Commons.Classes.DatabaseUpdater
  {
    /// <summary>
    /// Returns the migration statements for pbase, in the order they must run; the list is empty
    /// when every column exists and the version block adds nothing.
    /// </summary>
    public List<string> J(Commons.DBAccess pDbAccess)
    {
      string wTableName = "pbase";
      List<string> wSqlList = new List<string>();

      // Reused for every column block below, so each block sets it before its ExistColumn check
      // and its ALTER text.
      string wColemnName = "";
      string wSql = "";
      //---------------------------
      //勘定科目つけたし
      wColemnName = "kambetsu_code";
      // ExistColumn is checked against the schema as it is now, so running J again on an updated
      // database produces no statement for this column.
      if (ExistColumn(pDbAccess, wTableName, wColemnName) == false)
      {
        wSql = "ALTER TABLE " + wTableName + " ADD COLUMN " + wColemnName + " VARCHAR(50) DEFAULT '';";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
      }
      wColemnName = "shizai_p";
      if (ExistColumn(pDbAccess, wTableName, wColemnName) == false)
      {
        wSql = "ALTER TABLE " + wTableName + " ADD COLUMN " + wColemnName + " BOOLEAN DEFAULT FALSE;";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
      }
      wColemnName = "shinkoku_p";
      if (ExistColumn(pDbAccess, wTableName, wColemnName) == false)
      {
        wSql = "ALTER TABLE " + wTableName + " ADD COLUMN " + wColemnName + " BOOLEAN DEFAULT FALSE;";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
      }
      wColemnName = "shinkoku_o";
      if (ExistColumn(pDbAccess, wTableName, wColemnName) == false)
      {
        wSql = "ALTER TABLE " + wTableName + " ADD COLUMN " + wColemnName + " BOOLEAN DEFAULT FALSE;";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
        // The copy runs only when the column is newly added, so it starts with the values of
        // shinkoku_p instead of the FALSE default. Later runs skip the block and never overwrite
        // values that were edited since. It depends on the shinkoku_p ALTER appearing earlier in
        // the list.
        wSql = "UPDATE " + wTableName + " SET " + wColemnName + " = shinkoku_p;";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
      }
      wColemnName = "untin_p";
      if (ExistColumn(pDbAccess, wTableName, wColemnName) == false)
      {
        wSql = "ALTER TABLE " + wTableName + " ADD COLUMN " + wColemnName + " BOOLEAN DEFAULT FALSE;";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
        // Also seeded from shinkoku_p, not from a column of its own name, and only on the run that
        // adds it.
        wSql = "UPDATE " + wTableName + " SET " + wColemnName + " = shinkoku_p;";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
      }
      wColemnName = "shiharai_p";
      if (ExistColumn(pDbAccess, wTableName, wColemnName) == false)
      {
        wSql = "ALTER TABLE " + wTableName + " ADD COLUMN " + wColemnName + " BOOLEAN DEFAULT FALSE;";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
      }
      wColemnName = "seikyu_p";
      if (ExistColumn(pDbAccess, wTableName, wColemnName) == false)
      {
        wSql = "ALTER TABLE " + wTableName + " ADD COLUMN " + wColemnName + " BOOLEAN DEFAULT FALSE;";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
      }
      wColemnName = "soko_p";
      if (ExistColumn(pDbAccess, wTableName, wColemnName) == false)
      {
        wSql = "ALTER TABLE " + wTableName + " ADD COLUMN " + wColemnName + " BOOLEAN DEFAULT FALSE;";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
      }
      wColemnName = "soko_code";
      if (ExistColumn(pDbAccess, wTableName, wColemnName) == false)
      {
        wSql = "ALTER TABLE " + wTableName + " ADD COLUMN " + wColemnName + " VARCHAR(10) DEFAULT '';";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
      }
      wColemnName = "seikyu_domain_code";
      if (ExistColumn(pDbAccess, wTableName, wColemnName) == false)
      {
        // No DEFAULT is given, and the next statement fills the column from seikyu_domain, so
        // existing rows take that value instead of staying NULL.
        wSql = "ALTER TABLE " + wTableName + " ADD COLUMN " + wColemnName + " INT(11)";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
        wSql = "UPDATE " + wTableName + " SET " + wColemnName + " = seikyu_domain";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
      }
      wColemnName = "shiharai_domain_code";
      if (ExistColumn(pDbAccess, wTableName, wColemnName) == false)
      {
        // Same pattern as seikyu_domain_code: add the column, then copy it from shiharai_domain on
        // the same run.
        wSql = "ALTER TABLE " + wTableName + " ADD COLUMN " + wColemnName + " INT(11)";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
        wSql = "UPDATE " + wTableName + " SET " + wColemnName + " = shiharai_domain";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
      }
      wColemnName = "jgyosha_code";
      if (ExistColumn(pDbAccess, wTableName, wColemnName) == false)
      {
        wSql = "ALTER TABLE " + wTableName + " ADD COLUMN " + wColemnName + " int(11) DEFAULT '0'";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
      }
      wColemnName = "shiharai_code";
      if (ExistColumn(pDbAccess, wTableName, wColemnName) == false)
      {
        wSql = "ALTER TABLE " + wTableName + " ADD COLUMN " + wColemnName + " VARCHAR(10) DEFAULT '0'";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
      }
      wColemnName = "seikyu_code";
      if (ExistColumn(pDbAccess, wTableName, wColemnName) == false)
      {
        wSql = "ALTER TABLE " + wTableName + " ADD COLUMN " + wColemnName + " VARCHAR(10) DEFAULT '0'";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
      }
      wColemnName = "hatchu_code";
      if (ExistColumn(pDbAccess, wTableName, wColemnName) == false)
      {
        wSql = "ALTER TABLE " + wTableName + " ADD COLUMN " + wColemnName + " VARCHAR(10) DEFAULT '0'";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
      }
      wColemnName = "hacchu";
      if (ExistColumn(pDbAccess, wTableName, wColemnName) == false)
      {
        wSql = "ALTER TABLE " + wTableName + " ADD COLUMN " + wColemnName + " INT(11) DEFAULT '0'";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
      }
      wColemnName = "seikyu_npattern";
      if (ExistColumn(pDbAccess, wTableName, wColemnName) == false)
      {
        wSql = "ALTER TABLE " + wTableName + " ADD COLUMN " + wColemnName + " INT(8) DEFAULT '0'";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
      }
      wColemnName = "shiharai_npattern";
      if (ExistColumn(pDbAccess, wTableName, wColemnName) == false)
      {
        wSql = "ALTER TABLE " + wTableName + " ADD COLUMN " + wColemnName + " INT(8) DEFAULT '0'";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
      }
      // The remapping below runs only while the inherited CurrentBbVersion is 1063 or lower. Its
      // statements sit between the pbase column changes in the returned list.
      if (this.CurrentBbVersion <= 1063)
      {
        //---------------------------
        //置換
        DataR wAnRow = pDbAccess.GetFirstRow2("select * from sequencer where tablename='tanaoroshi'");
        DataR wPpRow = pDbAccess.GetFirstRow2("select * from sequencer where tablename='p_pattern'");
        // If either sequencer row is missing, the whole remapping is skipped and no statements are
        // added for it.
        if (wAnRow != null && wPpRow != null)
        {
          // These next values become the pid that every matched row is moved to. They are not
          // advanced inside the loop, so all tanaoroshi-type rows get the same value, and so do
          // all p_pattern-type rows.
          long wAnNext = wAnRow.Long("next");
          long wPpNext = wPpRow.Long("next");

          long wAnCurrent = 1;
          long wPpCurrent = 1;
          long wAnBase = 2147380000;
          long wPpBase = 2147200000;

          if (wAnNext.ToString().Length == 10)
          {
            wAnCurrent = Convert.ToInt64(Convert.ToString(wAnNext).Substring(0, 4));
            wAnBase = wAnNext;
          }
          else
          {
            wAnCurrent = wAnNext;
          }
          if (wPpNext.ToString().Length == 10)
          {
            wPpCurrent = Convert.ToInt64(Convert.ToString(wPpNext).Substring(0, 4));
            wPpBase = wPpNext;
          }
          else
          {
            wPpCurrent = wPpNext;
          }

          if (ExistTable(pDbAccess, "p_patsoroshi"))
          {
            // Counts nid per pid and hatch_date in each table, only for nid below 2147300000. A
            // tanaoroshi group fills an_num and is tagged flg 1; a p_pattern group fills pp_num
            // and is tagged flg 2, with the other count fixed at 0. Rows are ordered by pid,
            // hatch_date, then flg.
            wSql = "select *,pp_num,an_num from ("
              + "(SELECT '1' flg,pid,hatch_date,0 pp_num,count(nid) an_num FROM tanaoroshi where nid<2147300000 GROUP BY pid,hatch_date)"
              + "UNION ALL" + "(SELECT '2' flg,pid,hatch_date,count(nid) pp_num,0 an_num FROM p_pattern where nid<2147300000 GROUP BY pid,hatch_date)"
              + ") i "
              + "WHERE(i.pp_num=0 OR i.an_num = 0) ORDER BY i.pid,i.hatch_date,i.flg";
          }
          else
          {
            wSql = "select *,pp_num,an_num from ("
    + "(SELECT '1' flg,pid,hatch_date,0 pp_num,count(nid) an_num FROM tanaoroshi where nid<2147300000 GROUP BY pid,hatch_date)"
    + "UNION ALL" + "(SELECT '2' flg,pid,hatch_date,count(nid) pp_num,0 an_num FROM p_pattern where nid<2147300000 GROUP BY pid,hatch_date)"
    + ") i "
    + "WHERE(i.pp_num=0 OR i.an_num = 0) ORDER BY i.pid,i.hatch_date,i.flg";
          }
          pDbAccess.ResetDB();
          pDbAccess.SelectSql = wSql;
          // The query is set on the shared access object through SelectSql, and LoadRecords
          // returns its result as a DataTable for the loop.
          DataTable wClon = pDbAccess.LoadRecords();

          foreach (DataRow wRow in wClon.Rows)
          {
            // The values are parsed from their string form, so a NULL or non-numeric pid throws
            // FormatException and aborts J with no list returned.
            long wPid = Convert.ToInt64(wRow["pid"].ToString());
            // whatch is the sum of both counts and wed is the p_pattern count alone, so whatch
            // exceeds wed exactly when the row is a tanaoroshi group.
            long whatch = Convert.ToInt64(wRow["pp_num"].ToString()) + Convert.ToInt64(wRow["an_num"].ToString());
            long wed = Convert.ToInt64(wRow["pp_num"].ToString());
            // The query selects no minus_left. Every row counts at least one nid, so the first two
            // tests decide before wleft is read.
            long wleft = 0;

            long wCurrentValue = 0;
            int wTaishou = 0;
            // Example: a flg 1 row with an_num 3 and pp_num 0 gives whatch 3 and wed 0, so it
            // takes wAnNext and wTaishou 1. A flg 2 row with pp_num 2 gives whatch 2 and wed 2, so
            // it falls to the second test and takes wPpNext with wTaishou 2.
            if (whatch > wed)
            {
              wCurrentValue = wAnNext;
              wTaishou = 1;
            }
            else if (wed > 0)
            {
              wCurrentValue = wPpNext;
              wTaishou = 2;
            }
            else if (wleft < 0)
            {
              wCurrentValue = wAnNext;
              wTaishou = 1;
            }
            else
            {
              wCurrentValue = wPpNext;
              wTaishou = 2;
            }
            // All values joined here are long or int, so they are written as bare numbers without
            // quotes.
            wSql = "UPDATE nyushukko SET hatch_date = " + wTaishou + " WHERE product_pid = " + wCurrentValue + " AND hatch_date = " + wPid + ";";
            wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync("nyushukko"));
            // wTaishou selects which table gets the two pid and hatch_date updates. It is 1 for
            // tanaoroshi, otherwise p_pattern.
            if (wTaishou == 1)
            {
              // Two statements are emitted for each table. They differ only in whether product_pid
              // is matched against the row's pid or against the sequencer value, and both match
              // hatch_date against the summed count whatch.
              wSql = "UPDATE tanaoroshi SET pid = " + wCurrentValue + ",hatch_date = " + wPid + " WHERE product_pid = " + wPid + " AND hatch_date = " + whatch + ";";
              wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync("tanaoroshi"));
              wSql = "UPDATE tanaoroshi SET pid = " + wCurrentValue + ",hatch_date = " + wPid + " WHERE product_pid = " + wCurrentValue + " AND hatch_date = " + whatch + ";";
              wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync("tanaoroshi"));
            }
            else
            {
              wSql = "UPDATE p_pattern SET pid = " + wCurrentValue + ",hatch_date = " + wPid + " WHERE product_pid = " + wPid + " AND hatch_date = " + whatch + ";";
              wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync("p_pattern"));
              wSql = "UPDATE p_pattern SET pid = " + wCurrentValue + ",hatch_date = " + wPid + " WHERE product_pid = " + wCurrentValue + " AND hatch_date = " + whatch + ";";
              wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync("p_pattern"));
            }
          }
        }
      }
      // These column additions still run when the version block is skipped; they are appended
      // after any remapping statements.
      wColemnName = "order_num";
      if (ExistColumn(pDbAccess, wTableName, wColemnName) == false)
      {
        wSql = "ALTER TABLE " + wTableName + " ADD COLUMN " + wColemnName + " INT(11);";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
      }
      wColemnName = "order_code";
      if (ExistColumn(pDbAccess, wTableName, wColemnName) == false)
      {
        wSql = "ALTER TABLE " + wTableName + " ADD COLUMN " + wColemnName + " INT(11);";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
      }
      //----------------
      //備考追加
      wColemnName = "biko";
      if (ExistColumn(pDbAccess, wTableName, wColemnName) == false)
      {
        wSql = "ALTER TABLE " + wTableName + " ADD COLUMN " + wColemnName + " VARCHAR(255) DEFAULT '';";
        wSqlList.Add(wSql + BaseInfo.MakeUpdtForSync(wTableName));
      }
      // Every statement is returned unexecuted, so nothing above changes the schema or data unless
      // the list is applied in order.
      return wSqlList;

    }
    /// <summary>
    /// Returns the CREATE TABLE statements for customcsv and its _log companion, or an empty list
    /// when customcsv already exists.
    /// </summary>
    public List<string> G(Commons.DBAccess pDbAccess)
    {
      string wTableName = "customcsv";
      List<string> wSqlList = new List<string>();
      string wSql = "";

      // Only the main table is checked. The log table is created in the same branch, so a database
      // that has customcsv but lacks customcsv_log gets no statement for it.
      if (ExistTable(pDbAccess, wTableName) == false)
      {
        wSql = "CREATE TABLE " + wTableName + " ( ";
        // nid has no AUTO_INCREMENT, so rows inserted into this table must supply their own nid.
        wSql += " nid bigint(11) unsigned NOT NULL,";
        wSql += " user_id bigint(11) unsigned NOT NULL,";
        wSql += " view_date date DEFAULT NULL,";
        wSql += " update_date datetime DEFAULT NULL,";
        wSql += " sibu_code varchar(255) DEFAULT NULL,";
        wSql += " torihiki_code varchar(255) DEFAULT NULL,";
        wSql += " syura_code varchar(255) DEFAULT NULL,";
        wSql += " tanto_code varchar(255) DEFAULT NULL,";
        wSql += " uriage_code varchar(255) DEFAULT NULL,";
        wSql += " hacchu_code varchar(255) DEFAULT NULL,";
        wSql += " product_code varchar(255) DEFAULT NULL,";
        wSql += " siire_code varchar(255) DEFAULT NULL,";
        wSql += " shiharai_code varchar(255) DEFAULT NULL,";
        wSql += " souko_code varchar(255) DEFAULT NULL,";
        wSql += " pattern_code varchar(255) DEFAULT NULL,";
        wSql += " PRIMARY KEY(nid)";
        // Both tables use InnoDB with the utf8 charset and an empty table comment. Unlike the
        // statements in J, no MakeUpdtForSync text is appended here.
        wSql += ") ENGINE=InnoDB COMMENT='' DEFAULT CHARSET=utf8;";
        wSqlList.Add(wSql);

        wSql = "CREATE TABLE " + wTableName + "_log ( ";
        wSql += " nid bigint(11) unsigned NOT NULL,";
        wSql += " type_code bigint(11) NOT NULL,";
        wSql += " user_id bigint(11) unsigned NOT NULL,";
        wSql += " view_date date DEFAULT NULL,";
        wSql += " update_date datetime DEFAULT NULL,";
        wSql += " sibu_code varchar(255) DEFAULT NULL,";
        wSql += " torihiki_code varchar(255) DEFAULT NULL,";
        wSql += " syura_code varchar(255) DEFAULT NULL,";
        wSql += " tanto_code varchar(255) DEFAULT NULL,";
        wSql += " uriage_code varchar(255) DEFAULT NULL,";
        wSql += " hacchu_code varchar(255) DEFAULT NULL,";
        wSql += " product_code varchar(255) DEFAULT NULL,";
        wSql += " siire_code varchar(255) DEFAULT NULL,";
        wSql += " shiharai_code varchar(255) DEFAULT NULL,";
        wSql += " souko_code varchar(255) DEFAULT NULL,";
        wSql += " pattern_code varchar(255) DEFAULT NULL,";
        // The key includes type_code, so the log can hold several entries for the same nid as long
        // as their type_code values differ.
        wSql += " PRIMARY KEY(nid,type_code)";
        wSql += ") ENGINE=InnoDB COMMENT='' DEFAULT CHARSET=utf8;";
        wSqlList.Add(wSql);
      }
      // The list holds either both CREATE statements, main table first, or none.
      return wSqlList;
    }

  }
}

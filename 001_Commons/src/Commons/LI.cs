/*
 * Builds lists of MySQL schema-change statements for several sys_ tables. Each public method
 * checks the current schema through ExistTable or ExistColumn and returns only the CREATE, ALTER,
 * UPDATE or DROP text that applies, with each string ending in CRLF. Nothing in this file executes
 * the returned statements, so every existence check sees the schema as it was before any of them
 * runs. Order inside a returned list matters when a later statement uses a column that an earlier
 * one adds. LI itself holds no fields besides constants, and each call builds a fresh list.
 */
using Commons.Classes;
using System.Collections.Generic;
using System.Data;

namespace Commons
{
    /// <summary>
    /// ExistTable and ExistColumn, used for every check below, come from DatabaseUpdater; each
    /// method passes its DBAccess on to them.
    /// </summary>
    sealed class LI : DatabaseUpdater
    {
        /// <summary>
        /// Appended to every statement, so each string carries its own line break, e.g. "DROP TABLE
        /// sys_chat_refuse;" followed by CRLF.
        /// </summary>
        private const string EndOfLine = "\r\n";
        private const string AlterTableDefaultPrefix = "ALTER TABLE ";
        /// <summary>
        /// Has spaces on both sides because it sits between the table and column names, e.g. ALTER
        /// TABLE sys_user DROP COLUMN red_mark.
        /// </summary>
        private const string DropColumnPrefix = " DROP COLUMN ";
        private const string DropTablePrefix = "DROP TABLE ";

        #region Add Column
        /// <summary>
        /// Returns either a single CREATE TABLE for sys_log or up to two ADD COLUMN statements,
        /// never both; an empty list means the table and both columns already exist.
        /// </summary>
        public List<string> CE(DBAccess dbAccess)
        {
            var tableName = "sys_log";
            List<string> listResult = new List<string>();

            string columnName = "";
            string sql = "";

            // The CREATE text already defines mac and serial, so returning here leaves out ADD
            // COLUMN statements for them.
            if (ExistTable(dbAccess, tableName) == false)
            {
                sql = "CREATE TABLE `" + tableName + "` (`id_log` bigint(20) NOT NULL COMMENT '조작 일련번호', " +
                "`type` varchar(10) NOT NULL COMMENT 'AD(관리자모드)/ PA(결제)/ BD(결제 에디터)/ IN(정산)/ MG(회원정보 변경)', " +
                "`user_id` varchar(50) NOT NULL COMMENT '사용자명', " +
                "`user_ip` varchar(50) NOT NULL COMMENT '사용자 IP', " +
                "`log_msg` varchar(1000) NOT NULL COMMENT '조작결과', " +
                "`mac` varchar(100) DEFAULT NULL COMMENT 'mac', " +
                "`serial` varchar(50) DEFAULT NULL COMMENT '본체 시리얼', " +
                "`s_date` datetime NOT NULL COMMENT '조작시간', " +
                "PRIMARY KEY (`id_log`), " +
                "UNIQUE KEY `id_log_UNIQUE` (`id_log`)) " +
                "ENGINE=InnoDB DEFAULT CHARSET=utf8 COMMENT='시스템 로그';";
                listResult.Add(sql + EndOfLine);
                return listResult;
            }

            //컬럼 추가
            columnName = "mac";
            // Each column is checked on its own, so a table that lacks only serial gets a single
            // statement.
            if (ExistColumn(dbAccess, tableName, columnName) == false)
            {
                sql = AlterTableDefaultPrefix + tableName +
                    " ADD COLUMN " + columnName +
                    " varchar(100) DEFAULT NULL COMMENT 'mac';";
                listResult.Add(sql + EndOfLine);
            }

            columnName = "serial";
            if (ExistColumn(dbAccess, tableName, columnName) == false)
            {
                sql = AlterTableDefaultPrefix + tableName +
                    " ADD COLUMN " + columnName +
                    " varchar(50) DEFAULT NULL COMMENT '본체 시리얼';";
                listResult.Add(sql + EndOfLine);
            }

            return listResult;
        }

        /// <summary>
        /// There is no ExistTable check here. Each missing column yields two statements: the ADD
        /// COLUMN, then an UPDATE that writes the column's default, NULL here, into every row.
        /// </summary>
        public List<string> UE(DBAccess dbAccess)
        {
            var tableName = "sys_login_log";
            List<string> listResult = new List<string>();

            string columnName = "";
            string sql = "";

            //컬럼 추가
            columnName = "mac";
            if (ExistColumn(dbAccess, tableName, columnName) == false)
            {
                sql = AlterTableDefaultPrefix + tableName +
                    " ADD COLUMN " + columnName +
                    " varchar(100) DEFAULT NULL;";
                listResult.Add(sql + EndOfLine);
                sql = "UPDATE " + tableName + " SET " + columnName + " = DEFAULT;";
                listResult.Add(sql + EndOfLine);
            }

            columnName = "serial";
            if (ExistColumn(dbAccess, tableName, columnName) == false)
            {
                sql = AlterTableDefaultPrefix + tableName +
                    " ADD COLUMN " + columnName +
                    " varchar(100) DEFAULT NULL;";
                listResult.Add(sql + EndOfLine);
                sql = "UPDATE " + tableName + " SET " + columnName + " = DEFAULT;";
                listResult.Add(sql + EndOfLine);
            }

            return listResult;
        }

        /// <summary>
        /// Same pattern as UE for sys_user_device, with serial checked before mac, so serial's
        /// statements come first; both columns are varchar(100).
        /// </summary>
        public List<string> KE(DBAccess dbAccess)
        {
            var tableName = "sys_user_device";
            List<string> listResult = new List<string>();

            string columnName = "";
            string sql = "";

            //컬럼 추가
            columnName = "serial";
            if (ExistColumn(dbAccess, tableName, columnName) == false)
            {
                sql = AlterTableDefaultPrefix + tableName +
                    " ADD COLUMN " + columnName +
                    " varchar(100) DEFAULT NULL;";
                listResult.Add(sql + EndOfLine);
                sql = "UPDATE " + tableName + " SET " + columnName + " = DEFAULT;";
                listResult.Add(sql + EndOfLine);
            }

            columnName = "mac";
            if (ExistColumn(dbAccess, tableName, columnName) == false)
            {
                sql = AlterTableDefaultPrefix + tableName +
                    " ADD COLUMN " + columnName +
                    " varchar(100) DEFAULT NULL;";
                listResult.Add(sql + EndOfLine);
                sql = "UPDATE " + tableName + " SET " + columnName + " = DEFAULT;";
                listResult.Add(sql + EndOfLine);
            }

            return listResult;
        }

        /// <summary>
        /// Adds five fixed columns and then one option_ column per sys_user_option row with state
        /// 0. The checks see the schema before any statement runs, so the list must be run in
        /// order. When grade is missing, the sub_grade and block_grade copies from grade rely on
        /// grade's ADD COLUMN appearing earlier in the same list.
        /// </summary>
        public List<string> WE(DBAccess dbAccess)
        {
            var tableName = "sys_user";
            List<string> listResult = new List<string>();

            string columnName = "";
            string sql = "";

            //컬럼 추가
            columnName = "user_state";
            if (ExistColumn(dbAccess, tableName, columnName) == false)
            {
                sql = AlterTableDefaultPrefix + tableName +
                    " ADD COLUMN " + columnName +
                    " int(3) NOT NULL DEFAULT '0' COMMENT '0:대기 1:승인 2:차단';";
                listResult.Add(sql + EndOfLine);
                // The literal 0 equals the DEFAULT '0' just declared, so the result matches the
                // DEFAULT form used for grade below.
                sql = "UPDATE " + tableName + " SET " + columnName + " = 0;";
                listResult.Add(sql + EndOfLine);
            }

            columnName = "grade";
            if (ExistColumn(dbAccess, tableName, columnName) == false)
            {
                sql = AlterTableDefaultPrefix + tableName +
                    " ADD COLUMN " + columnName +
                    " int(3) NOT NULL DEFAULT '0';";
                listResult.Add(sql + EndOfLine);
                sql = "UPDATE " + tableName + " SET " + columnName + " = DEFAULT;";
                listResult.Add(sql + EndOfLine);
            }

            columnName = "sub_grade";
            if (ExistColumn(dbAccess, tableName, columnName) == false)
            {
                sql = AlterTableDefaultPrefix + tableName +
                    " ADD COLUMN " + columnName +
                    " int(3) NOT NULL DEFAULT '0';";
                listResult.Add(sql + EndOfLine);
                sql = "UPDATE " + tableName + " SET " + columnName + " = DEFAULT;";
                listResult.Add(sql + EndOfLine);
                // MySQL rejects an UPDATE whose subquery reads the table being updated. Wrapping
                // the idx list in the derived table t makes MySQL materialize it first. Every row
                // whose idx is not NULL matches, so sub_grade ends equal to grade, e.g. grade 2
                // gives sub_grade 2.
                sql = "UPDATE " + tableName + " SET " + columnName + " = grade WHERE idx IN (SELECT idx FROM (SELECT idx FROM " + tableName + ") AS t);";
                listResult.Add(sql + EndOfLine);
            }

            columnName = "currency";
            if (ExistColumn(dbAccess, tableName, columnName) == false)
            {
                sql = AlterTableDefaultPrefix + tableName +
                    " ADD COLUMN " + columnName +
                    " int(10) DEFAULT '0' COMMENT '기본 화폐단위';";
                listResult.Add(sql + EndOfLine);
                // currency is nullable with DEFAULT '0'. Both UPDATEs write 0; the second is
                // limited to rows whose idx appears in the same derived-table subquery used for
                // sub_grade.
                sql = "UPDATE " + tableName + " SET " + columnName + " = 0;";
                listResult.Add(sql + EndOfLine);
                sql = "UPDATE " + tableName + " SET " + columnName + " = 0 WHERE idx IN (SELECT idx FROM (SELECT idx FROM " + tableName + ") AS t);";
                listResult.Add(sql + EndOfLine);
            }

            columnName = "block_grade";
            if (ExistColumn(dbAccess, tableName, columnName) == false)
            {
                sql = AlterTableDefaultPrefix + tableName +
                    " ADD COLUMN " + columnName +
                    " int(3) NOT NULL DEFAULT '0';";
                listResult.Add(sql + EndOfLine);
                sql = "UPDATE " + tableName + " SET " + columnName + " = DEFAULT;";
                listResult.Add(sql + EndOfLine);
                // Same copy as for sub_grade: block_grade starts at its DEFAULT 0 and then takes
                // each row's grade.
                sql = "UPDATE " + tableName + " SET " + columnName + " = grade WHERE idx IN (SELECT idx FROM (SELECT idx FROM " + tableName + ") AS t);";
                listResult.Add(sql + EndOfLine);
            }

            //현재 컬럼 옵션 조회
            dbAccess.ResetDB();
            // Only options with state 0 are read, ordered by idx ascending, and that order sets
            // the order of the option_ statements.
            dbAccess.SelectSql = "SELECT sys_user_option.idx, sys_user_option.title FROM sys_user_option WHERE state = 0 ORDER BY sys_user_option.idx ASC;";
            DataTable dtUserOption = dbAccess.LoadRecords();

            foreach (DataRow row in dtUserOption.Rows)
            {
                // The column name comes from the option's idx, so idx 7 gives option_7. Like the
                // columns above, it is added only when ExistColumn does not find it.
                if (ExistColumn(dbAccess, tableName, "option_" + row["idx"].ToString()) == false)
                {
                    // varchar(255) DEFAULT NULL, so no UPDATE follows and existing rows hold NULL
                    // in the new column.
                    sql = "ALTER TABLE sys_user ADD COLUMN option_" + row["idx"].ToString() + " varchar(255) DEFAULT NULL;";
                    listResult.Add(sql + EndOfLine);
                }
            }

            return listResult;
        }

        #endregion

        #region Modify Column
        /// <summary>
        /// When sys_payment_apply is missing, only its CREATE TABLE is returned. Otherwise both
        /// MODIFY statements are returned on every call with no column check, so amount and period
        /// must already exist for them to succeed.
        /// </summary>
        public List<string> BE(DBAccess dbAccess)
        {
            var tableName = "sys_payment_apply";
            List<string> listResult = new List<string>();

            string columnName = "";
            string sql = "";

            if (ExistTable(dbAccess, tableName) == false)
            {
                sql = "CREATE TABLE `" + tableName + "` ( " +
                "`idx` bigint(20) NOT NULL AUTO_INCREMENT, " +
                "`state` int(3) NOT NULL COMMENT '처리상태 0:대기중, 1:승인 완료, 2:취소 완료', " +
                "`amount` int(10) NOT NULL COMMENT '결제금액', " +
                "`tranid` varchar(50) NOT NULL COMMENT '빌키 발급 요청 TranID', " +
                "`period` int(10) NOT NULL COMMENT '이용기간(단위:분)', " +
                "`store_id` int(11) DEFAULT NULL COMMENT '지점 번호', " +
                "`cctv_cnt` int(5) DEFAULT NULL COMMENT 'CCTV 갯수', " +
                "`layer_idx` int(11) NOT NULL DEFAULT '0' COMMENT '레이어 번호', " +
                "`currency` varchar(20) NOT NULL COMMENT '화폐단위', " +
                "`created_at` datetime NOT NULL COMMENT '생성시간', " +
                "`updated_at` datetime DEFAULT NULL COMMENT '수정시간', " +
                "PRIMARY KEY (`idx`), " +
                "UNIQUE KEY `idx_UNIQUE` (`idx`)) " +
                "ENGINE=InnoDB  DEFAULT CHARSET=utf8 COMMENT='시스템 결제 요청 기록';";
                listResult.Add(sql + EndOfLine);
                return listResult;
            }

            //컬럼 수정
            columnName = "amount";
            // MODIFY restates the whole definition, so the NOT NULL and COMMENT written here
            // replace whatever amount had; the same holds for period below.
            sql = AlterTableDefaultPrefix + tableName + " MODIFY `" + columnName + "` int(10) NOT NULL COMMENT '결제금액'";
            listResult.Add(sql + EndOfLine);

            columnName = "period";
            sql = AlterTableDefaultPrefix + tableName + " MODIFY `" + columnName + "` int(10) NOT NULL COMMENT '이용기간(단위:분)'";
            listResult.Add(sql + EndOfLine);

            return listResult;
        }

        #endregion

        #region Delete Column
        /// <summary>
        /// Drops red_mark and block_note from sys_user only when present, since MySQL fails a DROP
        /// COLUMN on a column that does not exist.
        /// </summary>
        public List<string> JE(DBAccess dbAccess)
        {
            var tableName = "sys_user";
            List<string> listResult = new List<string>();
            string columnName = "";
            string sql = "";

            //컬럼 삭제
            columnName = "red_mark";
            if (ExistColumn(dbAccess, tableName, columnName) == true)
            {
                sql = AlterTableDefaultPrefix + tableName + DropColumnPrefix + columnName;
                listResult.Add(sql + EndOfLine);
            }
            columnName = "block_note";
            if (ExistColumn(dbAccess, tableName, columnName) == true)
            {
                sql = AlterTableDefaultPrefix + tableName + DropColumnPrefix + columnName;
                listResult.Add(sql + EndOfLine);
            }

            // Appended whatever the checks found, so the list always holds at least this one
            // statement, an ALTER TABLE with no clause.
            sql = AlterTableDefaultPrefix + tableName + ";";
            listResult.Add(sql + EndOfLine);

            return listResult;
        }
        #endregion

        #region Modify In Column Options
        /// <summary>
        /// In MySQL, MODIFY replaces the whole column definition. Any attribute left out of the
        /// text, such as a DEFAULT, is not carried over. currency, user_state and grade each
        /// restate their DEFAULT '0'.
        /// </summary>
        public List<string> GE(DBAccess dbAccess)
        {
            var tableName = "sys_user";
            List<string> listResult = new List<string>();
            string columnName = "";
            string sql = "";

            //컬럼 수정
            columnName = "user_state";
            // Only existing columns are modified, because MODIFY on a missing column fails; WE's
            // ADD COLUMN statements are what create them.
            if (ExistColumn(dbAccess, tableName, columnName) == true)
            {
                sql = AlterTableDefaultPrefix + tableName + " MODIFY `" + columnName + "` int(3) NOT NULL DEFAULT '0' COMMENT '0:대기 1:승인 2:차단'";
                listResult.Add(sql + EndOfLine);

            }
            columnName = "grade";
            if (ExistColumn(dbAccess, tableName, columnName) == true)
            {
                // Like user_state, grade keeps NOT NULL and DEFAULT '0', and its COMMENT is set
                // here as part of the restated definition.
                sql = AlterTableDefaultPrefix + tableName + " MODIFY `" + columnName + "` int(3) NOT NULL DEFAULT '0' COMMENT '0:회원 1:관리자 2:총관리 3:테스트'";
                listResult.Add(sql + EndOfLine);

            }

            columnName = "currency";
            if (ExistColumn(dbAccess, tableName, columnName) == true)
            {
                sql = AlterTableDefaultPrefix + tableName + " MODIFY `" + columnName + "` int(10) DEFAULT '0' COMMENT '기본 화폐단위'";
                listResult.Add(sql + EndOfLine);
            }

            // As in JE, this bare ALTER TABLE is always appended, so the list is never empty.
            sql = AlterTableDefaultPrefix + tableName + ";";
            listResult.Add(sql + EndOfLine);

            return listResult;
        }

        /// <summary>
        /// Pairs the two lists by index: entry i of listTableName follows ALTER TABLE, and entry i
        /// of listColumnName is quoted twice after CHANGE, as both the old and the new name.
        /// </summary>
        public List<string> DE(DBAccess dbAccess)
        {
            List<string> listTableName = new List<string>();
            List<string> listColumnName = new List<string>();

            listTableName.AddRange(new string[] {
            "idx",
            "idx",
            "user_id",
            "user_id",
            "user_id",
            "user_id",
            "user_id",
            "user_state",
            "state",
            "type",
            "type_sub",
            "type_main",
            "sdate",
            "mdate",
            "name",
            "perm_show_panel",
            "perm_searchable",
            "ggtc_id",
            "ggtc_pw",
            "msg_date",
            "max_count",
            "max_count",
            "max_count",
            "max_count",
            "max_count",
            "max_count",
            "admin_date",
            "sub_adm_idx",
            "sub_adm_idx",
            "sub_adm_idx" });

            listColumnName.AddRange(new string[] {
            "고유번호(1부터 자동증가)",
            "고유번호",
            "아이디",
            "아이디(1)",
            "아이디(2)",
            "아이디(3)",
            "아이디(4)",
            "0:대기 1:승인 2:차단",
            "0:대기 1:승인 2:차단",
            "0:대기 1:승인 2:차단",
            "0:대기 1:승인 2:차단",
            "0:대기 1:승인 2:차단",
            "가입일자(first create)",
            "최근 수정 일자",
            "성명",
            "메뉴 설정",
            "최근 수정 일자",
            "최근 수정 일자",
            "고유번호",
            "지지티씨 ID",
            "지지티씨 비밀번호",
            "공지확인날짜",
            "최대 등록수",
            "최대 기기 연결수",
            "SMS 알림수",
            "효과음 경보알림수",
            "보안 패스워드를 설정한 날짜 년[4]월[2]일[2]",
            "부관리자 퍼미션(MEMBER)",
            "부관리자 퍼미션(USER_EVEN)",
            "부관리자 퍼미션(BUNCH)" });

            List<string> listResult = new List<string>();
            // The loop runs over listTableName's count and indexes listColumnName with the same i,
            // so both lists must keep the same length and order. Each holds 30 entries now; a
            // shorter listColumnName would throw ArgumentOutOfRangeException.
            for (int i = 0; i < listTableName.Count; i++)
            {
                // For i = 0 the text is ALTER TABLE idx CHANGE, then the first listColumnName
                // entry twice in backticks, then a semicolon and CRLF.
                var sql = AlterTableDefaultPrefix + listTableName[i] + " CHANGE `" + listColumnName[i] + "` `" + listColumnName[i] + "`;";
                listResult.Add(sql + EndOfLine);
            }

            return listResult;
        }

        #endregion

        #region Drop Table
        /// <summary>
        /// Returns DROP TABLE sys_chat_refuse only while ExistTable finds the table, so a call made
        /// after the drop has run returns an empty list.
        /// </summary>
        public List<string> YE(DBAccess dbAccess)
        {
            var tableName = "sys_chat_refuse";
            List<string> listResult = new List<string>();
            string columnName = "";
            string sql = "";

            if (ExistTable(dbAccess, tableName) == true)
            {
                sql = DropTablePrefix + tableName + ";";
                listResult.Add(sql + EndOfLine);
            }
            return listResult;
        }
        #endregion
    }
}

/*
 * Builds MySQL schema-upgrade statements for six tables, as a part of a class that derives from
 * DatabaseUpdater. Each public method takes a DBAccess handle and uses it only for the inherited
 * ExistTable or ExistColumn probes. From those answers it assembles a list of SQL strings, each
 * ending in a semicolon, and returns the list; nothing here runs the statements. U, K and D emit a
 * CREATE TABLE only when the table is absent. T, L and V emit ALTER TABLE ADD COLUMN for each
 * missing column, on tables they assume already exist. The methods keep all their work in locals,
 * so each result reflects the schema at the moment that method is called.
 */
using System.Collections.Generic;
using Commons.Classes;
using Commons;

namespace A
{
    internal sealed partial class LI : Commons.Classes.DatabaseUpdater
    {

        //------------------------------------------------------public methods

        #region public List<string> U(Commons.DBAccess c) AP_UM_USERS 관련


        /// <summary>
        /// 21. 10. 13. AP_UM_USERS_REQUEST 관련
        /// </summary>
        public List<string> U(Commons.DBAccess c)
        {

            #region 테이블 AP_UM_USERS_REQUEST 생성

            // The same name feeds both the existence probe and the generated statement, so
            // changing it here changes both together.
            string tableName = "AP_UM_USERS_REQUEST";
            // When the table already exists, the caller gets an empty list, not null, and can
            // iterate the result without a check.
            List<string> sqlList = new List<string>();

            string columnName = "";

            string sqlalter = "";

            // This guard makes repeated calls harmless, because once the table exists every later
            // call returns nothing. It tests only whether the name exists. A table with this name
            // but a different column set is left as it is.
            if (ExistTable(c, tableName) == false)
            {
                sqlalter = "CREATE TABLE " + tableName;

                // Every column, including the last one, DEL_YN, ends with a comma because the key
                // clauses are appended after it. Removing that trailing comma would make the
                // statement invalid. Apart from RID, every column is TEXT. REQUEST_USERID,
                // REQUEST_USER_NM and REQUEST_DATE are NOT NULL, so inserts must supply them.
                sqlalter = "CREATE  TABLE " + tableName + " ( "
                        + "RID bigint NOT NULL AUTO_INCREMENT ,"
                        + "REQUEST_USERID text NOT NULL ,"
                        + "REQUEST_USER_NM text NOT NULL ,"
                        + "REQUEST_TY text NULL ,"
                        + "REQUEST_DATE text NOT NULL ,"
                        + "PW text NULL ,"
                        + "NW_GROUP text NULL ,"
                        + "EMAIL text NULL ,"
                        + "CMPNY_NM text NULL ,"
                        + "GRADE text NULL ,"
                        + "JOB_SE text NULL ,"
                        + "JOB_SE_CD text NULL ,"
                        + "OFCPS text NULL ,"
                        + "TELNO text NULL ,"
                        + "MBTLNUM text NULL ,"
                        + "ZIP text NULL ,"
                        + "ADRES text NULL ,"
                        + "USE_YN text NULL ,"
                        + "HP_NO text NULL ,"
                        + "WRITER text NULL ,"
                        + "WRITE_DT text NULL ,"
                        + "MODIFT_ID text NULL ,"
                        + "MODIFT_DT text NULL ,"
                        + "DEL_YN text NULL ,";

                // MySQL can only index a TEXT column through a prefix length, so both secondary
                // keys cover just the first 255 characters of REQUEST_USERID and REQUEST_TY. The
                // keys are non-unique, so duplicate user IDs are accepted. The primary key on RID
                // also meets MySQL's rule that an AUTO_INCREMENT column must be indexed.
                sqlalter = sqlalter + " PRIMARY KEY  (RID) ,"
                                    + " KEY AP_UM_USERS_REQUEST_I1 (REQUEST_USERID(255)) ,"
                                    + " KEY AP_UM_USERS_REQUEST_I2 (REQUEST_TY(255))"
                                    + ") ENGINE=InnoDB DEFAULT CHARSET=UTF8 COLLATE = utf8_general_ci COMMENT='사용자 요청'";

                // The terminator is added at insert time in every method, so each list entry is
                // one complete statement.
                sqlList.Add(sqlalter + ";");
            }
            #endregion


            // The list holds either the single CREATE statement or nothing.
            return sqlList;
        }

        #endregion

        #region public List<string> K(Commons.DBAccess c) AP_OD_ODML 관련


        /// <summary>
        /// 21. 10. 13. AP_OD_ODML 관련
        /// </summary>
        public List<string> K(Commons.DBAccess c)
        {

            #region 테이블 AP_OD_ODML 생성

            // Identified by name alone. Whether anything is emitted depends only on the probe
            // below.
            string tableName = "AP_OD_ODML";
            List<string> sqlList = new List<string>();

            string columnName = "";

            string sqlalter = "";

            // As in U, an existing table yields an empty list, and its columns are not compared
            // with the definition below.
            if (ExistTable(c, tableName) == false)
            {
                sqlalter = "CREATE TABLE " + tableName;

                // USAGE is wrapped in backticks because it is a reserved word in MySQL, and an
                // unquoted column of that name would fail to parse. Most columns are TEXT, but
                // TIBERO_NUM is bigint, write_DT is datetime and del_yn is a one-character
                // VARCHAR. The definition ends with a comma after del_yn so the key clause can
                // follow.
                sqlalter = "CREATE  TABLE " + tableName + " ( "
                        + "RID bigint NOT NULL AUTO_INCREMENT , "
                        + "META text NULL , "
                        + "COMMENT text NULL , "
                        + "USE_YN text NULL , "
                        + "`USAGE` text NULL , "
                        + "CATEGORY text NULL , "
                        + "OBJ_CATE text NULL , "
                        + "INDEX_ID text NULL , "
                        + "TIBERO_NUM bigint NULL , "
                        + "comprsnc text NULL , "
                        + "compress_2 text NULL , "
                        + "sync text NULL , "
                        + "writer text NULL , "
                        + "write_DT datetime NULL ,"
                        + "del_yn VARCHAR(1) ,";

                // Only a primary key is declared here, with no secondary indexes, unlike U.
                sqlalter = sqlalter + " PRIMARY KEY  (RID)"
                                    + ") ENGINE=InnoDB DEFAULT CHARSET=UTF8 COLLATE = utf8_general_ci COMMENT='ODML 정보'";

                sqlList.Add(sqlalter + ";");
            }
            #endregion


            // Returns either one CREATE statement or an empty list.
            return sqlList;
        }

        #endregion

        #region public List<string> D(Commons.DBAccess c) AP_AL_NWTHNT 관련


        /// <summary>
        /// 21. 10. 13. AP_AL_NWTHNT 관련
        /// </summary>
        public List<string> D(Commons.DBAccess c)
        {

            #region 테이블 AP_AL_NWTHNT 생성

            // Same create-if-absent pattern as U and K, applied to a different table.
            string tableName = "AP_AL_NWTHNT";
            List<string> sqlList = new List<string>();

            string columnName = "";

            string sqlalter = "";

            // The probe is the only condition, so the column list below matters only for a fresh
            // install.
            if (ExistTable(c, tableName) == false)
            {
                sqlalter = "CREATE TABLE " + tableName;

                // REQSTDT is a date column while the other detail columns are TEXT. USERID and
                // USER_NM are NOT NULL. DEL_YN is a one-character VARCHAR and keeps the trailing
                // comma that the key clause relies on.
                sqlalter = "CREATE  TABLE " + tableName + " ( "
                        + "RID bigint NOT NULL AUTO_INCREMENT , "
                        + "USERID text NOT NULL , "
                        + "USER_NM text NOT NULL , "
                        + "PASWRD text NULL , "
                        + "EMAIL text NULL , "
                        + "RESPOFFCER text NULL , "
                        + "CHARGERNM text NULL , "
                        + "CHARGERPHONE text NULL , "
                        + "IPADRESS text NULL , "
                        + "REQSTDT date NULL , "
                        + "FLURESNCN text NULL , "
                        + "DEL_YN VARCHAR(1) , ";

                // The table comment is written in Korean inside the DDL string. The primary key on
                // RID is the only index.
                sqlalter = sqlalter + " PRIMARY KEY  (RID)"
                                    + ") ENGINE=InnoDB DEFAULT CHARSET=UTF8 COLLATE = utf8_general_ci COMMENT='네트워크차단신청'";

                sqlList.Add(sqlalter + ";");
            }
            #endregion


            // Returns one statement or none, depending on the probe above.
            return sqlList;
        }

        #endregion

        #region public List<string> T(Commons.DBAccess c) AB_IM_TBL_INFO 관련


        /// <summary>
        /// 21. 10. 13. AB_IM_TBL_INFO 관련
        /// </summary>
        public List<string> T(Commons.DBAccess c)
        {

            #region 테이블 AB_IM_TBL_INFO 관련

            // No ExistTable check is made, so this method and L and V assume the table is already
            // present. Their ADD and CHANGE statements name it directly.
            string tableName = "AB_IM_TBL_INFO";
            List<string> sqlList = new List<string>();

            string columnName = "";

            string sqlalter = "";

            // Each block follows the same pattern: set the name, probe it, and emit an ADD COLUMN
            // only when the column is missing. A second call after these statements have been
            // applied therefore adds no ADD statements.
            columnName = "SUB_TITLE";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '부제목'";

                sqlList.Add(sqlalter + ";");
            }

            // This statement is emitted unconditionally on every call, not behind an ExistColumn
            // check. It redefines HSTY_SAVE as nullable TEXT with its comment and expects that
            // column to exist already. Because the SUB_TITLE block runs first, a missing SUB_TITLE
            // column appears ahead of this statement in the list.
            sqlalter = "ALTER TABLE " + tableName + " CHANGE COLUMN HSTY_SAVE HSTY_SAVE TEXT NULL COMMENT '이력관리 여부, Y:사용, N:미사용'";
            sqlList.Add(sqlalter + ";");

            // For example, if SUB_TITLE exists and TBL_VIEW_YN does not, the list so far is the
            // CHANGE statement followed by the ADD for TBL_VIEW_YN.
            columnName = "TBL_VIEW_YN";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '화면사용유무'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "CL_NM";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '분류명'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "OD_PRVW_YN";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '표준명세설명'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "ATCHMNFL_SE";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '첨부파일구분'";

                sqlList.Add(sqlalter + ";");
            }

            // The URL is stored as unbounded TEXT, so no length limit is enforced at the database
            // level.
            columnName = "GOV_STD_REFFR_URL";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '표준 참조 사이트URL'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "OSPRY_INSTT";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '소관기관'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "SERVC_INSTT";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '관리 기관'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "CHARGER";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '담당자'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "OD_TABLE_CL";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '표준명세분류'";

                sqlList.Add(sqlalter + ";");
            }

            // STD_ORDR and the next column hold ordering values but are TEXT, so SQL ORDER BY on
            // them compares strings, and '10' sorts before '9'.
            columnName = "STD_ORDR";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '표준순서'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "STD_NUM_INSPT";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '표준순서 내 검토 순서'";

                sqlList.Add(sqlalter + ";");
            }

            // Last of the thirteen conditional columns. With ADD COLUMN and no AFTER clause, MySQL
            // appends each new column at the end of the table in the order emitted.
            columnName = "STD_WRITNG_CYCLE";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '표준화 작성 주기'";

                sqlList.Add(sqlalter + ";");
            }

            #endregion

            // If all thirteen columns are missing, the list holds fourteen statements: the
            // thirteen ADDs plus the CHANGE. If all thirteen are present, it holds only the
            // CHANGE.
            return sqlList;
        }

        #endregion

        #region public List<string> L(Commons.DBAccess c) AB_IM_TBL_ATTRB 관련


        /// <summary>
        /// 21. 10. 13. AB_IM_TBL_ATTRB 관련
        /// </summary>
        public List<string> L(Commons.DBAccess c)
        {

            #region 테이블 AB_IM_TBL_ATTRB 관련

            // The table is assumed to exist, and only missing columns are added. Every new column
            // is nullable TEXT.
            string tableName = "AB_IM_TBL_ATTRB";
            List<string> sqlList = new List<string>();

            string columnName = "";

            string sqlalter = "";

            // Same probe-then-add pattern as T, with no unconditional statements in this method.
            columnName = "USE_YN";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '사용여부'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "ORDNO";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '출력순서'";

                sqlList.Add(sqlalter + ";");
            }

            // This column alone defaults to '0' rather than NULL, and it is the only one that
            // emits a second statement.
            columnName = "ATRB_ORDNO";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT '0'  COMMENT '출력순서'";

                sqlList.Add(sqlalter + ";");
                // The UPDATE must follow the ALTER in the list, because it names the new column,
                // which exists only once the ALTER has run. It writes 0 into every row of the
                // table, stored as text in the TEXT column. It is emitted only when the column was
                // missing, so existing values are not reset on later calls.
                sqlalter = "UPDATE " + tableName + " SET " + columnName + " = 0";
                sqlList.Add(sqlalter + ";");
            }

            // This column and several below carry an empty column comment.
            columnName = "OD_VALUE_YN";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "OD_VALUE";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "UNIQUE_KY_YN";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '고유키여부'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "VALUE_YN";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '속성값사용여부'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "VALUE_TYP";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '속성값유형'";

                sqlList.Add(sqlalter + ";");
            }

            // NIV_ID states NULL explicitly. This matches the other columns, which are nullable by
            // default.
            columnName = "NIV_ID";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT NULL DEFAULT NULL COMMENT '기본단어ID'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "NIV_ID_YN";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '구속성값여부'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "BASS_ATRB_YN";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '기본속성여부'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "BASS_ATRB_ID";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '기본속성ID'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "USE_LIST_YN";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '리스트존재여부'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "ADRES_INFO_YN";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '주소정보여부'";

                sqlList.Add(sqlalter + ";");
            }

            // The AK-prefixed columns are probed and added in the fixed order listed, each as
            // nullable TEXT with an empty comment.
            columnName = "AK91";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "AK92";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "AK93";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "AK97";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "AK98";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            // AK910 through AK913 follow AK98 in the list. The names are compared as written, so
            // each must match the existing column exactly for the probe to skip it.
            columnName = "AK910";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "AK911";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "AK912";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "AK913";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            #endregion

            // On a table missing all 23 columns, the list holds 24 statements, because ATRB_ORDNO
            // adds its UPDATE. On a fully upgraded table, it is empty.
            return sqlList;
        }

        #endregion

        #region public List<string> V(Commons.DBAccess c) AB_IM_TBL_INFO_ORI 관련


        /// <summary>
        /// 21. 10. 13. AB_IM_TBL_INFO_ORI 관련
        /// </summary>
        public List<string> V(Commons.DBAccess c)
        {

            #region 테이블 AB_IM_TBL_INFO_ORI 관련

            // The first fourteen checks repeat L's column names, types and comments on this table.
            // Only the AK-prefixed names differ.
            string tableName = "AB_IM_TBL_INFO_ORI";
            List<string> sqlList = new List<string>();

            string columnName = "";

            string sqlalter = "";

            // As in L, each missing column becomes a nullable TEXT column appended in emission
            // order.
            columnName = "USE_YN";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '사용여부'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "ORDNO";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '출력순서'";

                sqlList.Add(sqlalter + ";");
            }

            // This column again gets a '0' default plus a follow-up UPDATE.
            columnName = "ATRB_ORDNO";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT '0'  COMMENT '출력순서'";

                sqlList.Add(sqlalter + ";");
                // Placed after its ALTER for the same reason as in L. It sets 0 on every row of
                // this table, and only on the call that adds the column.
                sqlalter = "UPDATE " + tableName + " SET " + columnName + " = 0";
                sqlList.Add(sqlalter + ";");
            }

            columnName = "OD_VALUE_YN";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "OD_VALUE";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "UNIQUE_KY_YN";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '고유키여부'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "VALUE_YN";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '속성값사용여부'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "VALUE_TYP";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '속성값유형'";

                sqlList.Add(sqlalter + ";");
            }

            // Declared with an explicit NULL, as in L, with the same effect as the other nullable
            // columns.
            columnName = "NIV_ID";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT NULL DEFAULT NULL COMMENT '기본단어ID'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "NIV_ID_YN";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '구속성값여부'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "BASS_ATRB_YN";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '기본속성여부'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "BASS_ATRB_ID";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '기본속성ID'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "USE_LIST_YN";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '리스트존재여부'";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "ADRES_INFO_YN";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT '주소정보여부'";

                sqlList.Add(sqlalter + ";");
            }

            // The AK series here uses 01 through 013, skipping the same numbers that L's series
            // skips.
            columnName = "AK01";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "AK02";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "AK03";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "AK07";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "AK08";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            // AK010 through AK013 complete the series in the listed order, each with an empty
            // comment.
            columnName = "AK010";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "AK011";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "AK012";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            columnName = "AK013";
            if (ExistColumn(c, tableName, columnName) == false)
            {
                sqlalter = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName;
                sqlalter = sqlalter + " TEXT DEFAULT NULL  COMMENT ''";

                sqlList.Add(sqlalter + ";");
            }

            #endregion

            // As with L, a table missing every column yields 24 statements, and a fully upgraded
            // one yields an empty list.
            return sqlList;
        }


        #endregion


    }
}

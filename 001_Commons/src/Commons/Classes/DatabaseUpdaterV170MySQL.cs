/*
 * Builds lists of MySQL schema statements for inventory tables, one method per table step, and
 * returns them without running them. Each method asks ExistTable or ExistColumn against the given
 * DBAccess and appends a statement only when its condition holds, so a method can return an empty
 * list. The methods share nothing but ERROR_SJKEY, which is appended to every statement. Order
 * inside a list matters: later statements rename, reposition or backfill columns that earlier ones
 * add. The checks read the schema when the method is called, so a list accounts only for
 * statements that have already been executed.
 */
using System.Collections.Generic;

namespace Commons.Classes
{
    internal sealed partial class DatabaseUpdaterV170MySQL : DatabaseUpdater
    {
        // The error key's own text is not in this source; it ends the statement.
        private const string ERROR_SJKEY = "\r\n";

        /// <summary>
        /// 即時発注設定テーブルを作成
        /// </summary>
        public List<string> Table25(DBAccess dba)
        {
            // 対象テーブル
            var table = "在庫管理_即時発注設定";
            // The list is created up front and returned in every path, so a caller gets an empty
            // list, not null, when no condition matches.
            var queries = new List<string>();
            var column = "";
            var query = "";

            // テーブルが存在しないなら
            if (this.ExistTable(dba, table) == false)
            {
                // テーブル作成のクエリを追加
                query = "ALTER TABLE 在庫管理_即時発注設定 ALTER 入力日時 SET DEFAULT '2023-04-15 00:00:00';";
                // ERROR_SJKEY is appended to every statement in every method, so each list entry
                // ends with a carriage return and line feed.
                queries.Add(query + ERROR_SJKEY);
            }

            // If the table already exists, this step adds nothing.
            return queries;
        }

        /// <summary>
        /// 在庫管理_受注データにカラム追加
        /// </summary>
        public List<string> Table33(DBAccess dba)
        {
            // 対象テーブル
            var table = "在庫管理_受注データ";
            // The column checks below run only when the table exists; each missing column adds its
            // own group of statements, so the list length depends on how many columns are missing.
            var queries = new List<string>();
            var column = "";
            var query = "";

            // テーブルが存在しないなら
            if (this.ExistTable(dba, table) == false)
            {
                // テーブル作成のクエリを追加
                query = "ALTER TABLE 在庫管理_受注データ ALTER 入力日時 SET DEFAULT '2023-04-15 00:00:00';";
                queries.Add(query + ERROR_SJKEY);
            }
            else
            {
                // 指定列が存在しないなら
                column = "ID";
                // ID is added as INT NOT NULL with no default and no position, so it goes at the
                // end of the table and existing rows get MySQL's implicit INT value 0.
                if (this.ExistColumn(dba, table, column) == false)
                {
                    // 列作成のクエリを追加
                    query = "ALTER TABLE 在庫管理_受注データ ADD `ID` INT NOT NULL";
                    queries.Add(query + ERROR_SJKEY);
                }
                column = "更新店舗";
                // The new column is positioned with AFTER `在庫管理店舗ID`, so that column must already
                // be in the table for this statement to succeed.
                if (this.ExistColumn(dba, table, column) == false)
                {
                    // 列作成のクエリを追加
                    query = "ALTER TABLE 在庫管理_受注データ ADD `更新店舗` INT NOT NULL AFTER `在庫管理店舗ID`";
                    queries.Add(query + ERROR_SJKEY);
                    // This is a two-step add. The NOT NULL add fills existing rows with 0, and
                    // this CHANGE keeps the name but makes the column INT(11) NULL so later
                    // inserts may omit it. For example, with three existing rows, all three end
                    // with 更新店舗 = 0, and a row inserted afterwards without the column stores NULL.
                    query = "ALTER TABLE 在庫管理_受注データ CHANGE `更新店舗` `更新店舗` INT(11) NULL;";
                    queries.Add(query + ERROR_SJKEY);
                }
                column = "更新者";
                // 更新者 is placed AFTER `更新店舗`. When both are missing, the 更新店舗 statements must run
                // first, and they do because they were appended earlier in this list.
                if (this.ExistColumn(dba, table, column) == false)
                {
                    // 列作成のクエリを追加
                    query = "ALTER TABLE 在庫管理_受注データ ADD `更新者` INT NOT NULL AFTER `更新店舗`";
                    queries.Add(query + ERROR_SJKEY);
                    query = "ALTER TABLE 在庫管理_受注データ CHANGE `更新者` `更新者` INT(11) NULL;";
                    queries.Add(query + ERROR_SJKEY);
                }
                column = "更新日時";
                // 更新日時 follows 更新者 by the same ordering. Because it is DATETIME NULL DEFAULT NULL,
                // existing rows stay NULL and no backfill statement is needed.
                if (this.ExistColumn(dba, table, column) == false)
                {
                    // 列作成のクエリを追加
                    query = "ALTER TABLE 在庫管理_受注データ ADD `更新日時` DATETIME NULL DEFAULT NULL AFTER `更新者`;";
                    queries.Add(query + ERROR_SJKEY);
                }
                column = "登録済み";
                // 登録済み has DEFAULT '1', so existing rows take 1 (registered) when the column is
                // added. The C# "\n" puts a real line break between the two meanings in the column
                // comment.
                if (this.ExistColumn(dba, table, column) == false)
                {
                    // 列作成のクエリを追加
                    query = "ALTER TABLE 在庫管理_受注データ ADD `登録済み` INT NULL DEFAULT '1' COMMENT '0 : 受注登録未登録\n1 : 受注登録済み';";
                    queries.Add(query + ERROR_SJKEY);
                }
                column = "受注伝票番号";
                if (this.ExistColumn(dba, table, column) == false)
                {
                    // 列作成のクエリを追加
                    query = "ALTER TABLE 在庫管理_受注データ ADD `受注伝票番号` VARCHAR(255) NULL DEFAULT NULL AFTER `子商品ID`;";
                    queries.Add(query + ERROR_SJKEY);
                }
                column = "処理済みフラグ";
                if (this.ExistColumn(dba, table, column) == false)
                {
                    // 列作成のクエリを追加
                    query = "ALTER TABLE 在庫管理_受注データ ADD `処理済みフラグ` INT NULL DEFAULT '0' COMMENT '0 : 未処理\n1 : 処理済';";
                    queries.Add(query + ERROR_SJKEY);
                    // The UPDATE turns any NULL 処理済みフラグ into 0, so after this pair every row reads
                    // 0 (unprocessed) unless a value is set later.
                    query = "UPDATE `在庫管理_受注データ` SET `処理済みフラグ` = '0' WHERE `処理済みフラグ` IS NULL;";
                    queries.Add(query + ERROR_SJKEY);
                }
                column = "処理者";
                // Same ADD NOT NULL then CHANGE to NULL pattern as 更新店舗, but with no AFTER, so 処理者
                // lands at the end of the column order.
                if (this.ExistColumn(dba, table, column) == false)
                {
                    // 列作成のクエリを追加
                    query = "ALTER TABLE 在庫管理_受注データ ADD `処理者` INT NOT NULL;";
                    queries.Add(query + ERROR_SJKEY);
                    query = "ALTER TABLE 在庫管理_受注データ CHANGE `処理者` `処理者` INT(11) NULL;";
                    queries.Add(query + ERROR_SJKEY);
                }
                // 不要な列が存在するなら削除
                column = "予備欄1";
                // This test is not negated, so a DROP is emitted only when the column is present.
                // Running the list a second time therefore drops nothing.
                if (this.ExistColumn(dba, table, column))
                {
                    // The column name is joined unquoted, giving for example "ALTER TABLE
                    // 在庫管理_受注データ DROP 予備欄1".
                    query = "ALTER TABLE " + table + " DROP " + column;
                    queries.Add(query + ERROR_SJKEY);
                }
                column = "予備欄2";
                if (this.ExistColumn(dba, table, column))
                {
                    query = "ALTER TABLE " + table + " DROP " + column;
                    queries.Add(query + ERROR_SJKEY);
                }
            }
            return queries;
        }

        /// <summary>
        /// 在庫数管理画面表示設定テーブルに列追加
        /// </summary>
        public List<string> Table44(DBAccess dba)
        {
            // 対象テーブル
            var table = "在庫管理_在庫数管理画面表示設定";
            var queries = new List<string>();
            var column = "";
            var query = "";

            // テーブルが存在しないなら
            if (this.ExistTable(dba, table) == false)
            {
                // テーブル作成のクエリを追加
                query = "ALTER TABLE 在庫管理_受注データ ALTER 入力日時 SET DEFAULT '2023-04-15 00:00:00';";
                queries.Add(query + ERROR_SJKEY);
            }
            else
            {
                // 指定列が存在しないなら
                column = "倉庫ID";
                // Each of the three filter columns is added as INT NULL with no default, then an
                // UPDATE turns its NULLs into 0. Per the column comments, 0 means no narrowing
                // (all).
                if (this.ExistColumn(dba, table, column) == false)
                {
                    // 列作成のクエリを追加
                    query = "ALTER TABLE 在庫管理_在庫数管理画面表示設定 ADD `倉庫ID` INT  NULL  COMMENT '0 : 倉庫の絞り込みなし(すべて)\n1 : 倉庫絞り込みあり(それ以外)';";
                    queries.Add(query + ERROR_SJKEY);
                    // Example: if 倉庫ID and 区画ID are missing but 商品ID exists, the list holds four
                    // statements in this order: ADD 倉庫ID, UPDATE 倉庫ID, ADD 区画ID, UPDATE 区画ID.
                    query = "UPDATE `在庫管理_在庫数管理画面表示設定` SET `倉庫ID` = '0' WHERE `倉庫ID` IS NULL;";
                    queries.Add(query + ERROR_SJKEY);
                }
                column = "商品ID";
                if (this.ExistColumn(dba, table, column) == false)
                {
                    // 列作成のクエリを追加
                    query = "ALTER TABLE 在庫管理_在庫数管理画面表示設定 ADD `商品ID` INT  NULL  COMMENT '0 : 商品の絞り込みなし(すべて)\n1 : 商品絞り込みあり(それ以外)';";
                    queries.Add(query + ERROR_SJKEY);
                    query = "UPDATE `在庫管理_在庫数管理画面表示設定` SET `商品ID` = '0' WHERE `商品ID` IS NULL;";
                    queries.Add(query + ERROR_SJKEY);
                }
                column = "区画ID";
                if (this.ExistColumn(dba, table, column) == false)
                {
                    // 列作成のクエリを追加
                    query = "ALTER TABLE 在庫管理_在庫数管理画面表示設定 ADD `区画ID` INT  NULL  COMMENT '0 : 区画の絞り込みなし(すべて)\n1 : 区画絞り込みあり(それ以外)';";
                    queries.Add(query + ERROR_SJKEY);
                    query = "UPDATE `在庫管理_在庫数管理画面表示設定` SET `区画ID` = '0' WHERE `区画ID` IS NULL;";
                    queries.Add(query + ERROR_SJKEY);
                }
            }
            return queries;
        }

        /// <summary>
        /// 在庫管理_受注データにカラム追加
        /// </summary>
        public List<string> Table46(DBAccess dba)
        {
            // 対象テーブル
            var table = "在庫管理_受注データ";
            var queries = new List<string>();
            var column = "";
            var query = "";

            // テーブルが存在しないなら
            if (this.ExistTable(dba, table) == false)
            {
                // テーブル作成のクエリを追加
                query = "ALTER TABLE 在庫管理_受注データ ALTER 入力日時 SET DEFAULT '2023-04-15 00:00:00';";
                queries.Add(query + ERROR_SJKEY);
            }
            else
            {
                // 指定列が存在しないなら
                column = "ID";
                // These first four column groups repeat the ones built for the same table in
                // Table33. Each check reads the live schema, so a group is emitted only if that
                // column is still missing when this method is called.
                if (this.ExistColumn(dba, table, column) == false)
                {
                    // 列作成のクエリを追加
                    query = "ALTER TABLE 在庫管理_受注データ ADD `ID` INT NOT NULL";
                    queries.Add(query + ERROR_SJKEY);
                }
                column = "更新店舗";
                if (this.ExistColumn(dba, table, column) == false)
                {
                    // 列作成のクエリを追加
                    query = "ALTER TABLE 在庫管理_受注データ ADD `更新店舗` INT NOT NULL AFTER `在庫管理店舗ID`";
                    queries.Add(query + ERROR_SJKEY);
                    query = "ALTER TABLE 在庫管理_受注データ CHANGE `更新店舗` `更新店舗` INT(11) NULL;";
                    queries.Add(query + ERROR_SJKEY);
                }
                column = "更新者";
                if (this.ExistColumn(dba, table, column) == false)
                {
                    // 列作成のクエリを追加
                    query = "ALTER TABLE 在庫管理_受注データ ADD `更新者` INT NOT NULL AFTER `更新店舗`";
                    queries.Add(query + ERROR_SJKEY);
                    query = "ALTER TABLE 在庫管理_受注データ CHANGE `更新者` `更新者` INT(11) NULL;";
                    queries.Add(query + ERROR_SJKEY);
                }
                column = "更新日時";
                if (this.ExistColumn(dba, table, column) == false)
                {
                    // 列作成のクエリを追加
                    query = "ALTER TABLE 在庫管理_受注データ ADD `更新日時` DATETIME NULL DEFAULT NULL AFTER `更新者`;";
                    queries.Add(query + ERROR_SJKEY);
                }
                column = "外部伝票番号";
                if (this.ExistColumn(dba, table, column) == false)
                {
                    // 列作成のクエリを追加
                    query = "ALTER TABLE 在庫管理_受注データ ADD `外部伝票番号` VARCHAR(255) NULL DEFAULT NULL;";
                    // 外部伝票番号 is appended at the end as a nullable VARCHAR(255), so existing rows
                    // read NULL.
                    queries.Add(query + ERROR_SJKEY);
                }
                column = "処理済みフラグ0";
                // The check and the ADD use the name 処理済みフラグ0, and the CHANGE that follows renames
                // it to 処理済みフラグ.
                if (this.ExistColumn(dba, table, column) == false)
                {
                    // 列作成のクエリを追加
                    query = "ALTER TABLE 在庫管理_受注データ ADD `処理済みフラグ0` INT  NULL  DEFAULT '0' COMMENT '0 : 未処理\n1 : 処理済 はい'";
                    queries.Add(query + ERROR_SJKEY);
                    // The CHANGE refers to the name the ADD just created, so the two statements
                    // must run in this order. The result is 処理済みフラグ INT(11) NULL DEFAULT '0', with
                    // existing rows holding 0 from the ADD's default.
                    query = "ALTER TABLE 在庫管理_受注データ CHANGE 処理済みフラグ0 処理済みフラグ INT(11) NULL DEFAULT '0';";
                    queries.Add(query + ERROR_SJKEY);
                }
            }
            return queries;
        }

        /// <summary>
        /// 即時発注設定テーブルを作成
        /// </summary>
        public List<string> Table43(DBAccess dba)
        {
            // 対象テーブル
            var table = "在庫管理_即時発注設定";
            var queries = new List<string>();
            var column = "";
            var query = "";

            // テーブルが存在しないなら
            if (this.ExistTable(dba, table) == false)
            {
                // テーブル作成のクエリを追加
                query = "ALTER TABLE 在庫管理_受注データ ALTER 入力日時 SET DEFAULT '2023-04-15 00:00:00';";
                queries.Add(query + ERROR_SJKEY);
            }
            // When the table exists, the returned list is empty.
            return queries;
        }

        /// <summary>
        /// 在庫管理画面テーブルを作成
        /// </summary>
        public List<string> Table53(DBAccess dba)
        {
            // 対象テーブル
            var table = "在庫管理_在庫管理画面";
            var queries = new List<string>();
            var column = "";
            var query = "";

            // テーブルが存在しないなら
            if (this.ExistTable(dba, table) == false)
            {
                // テーブル作成のクエリを追加
                query = "ALTER TABLE 在庫管理_受注データ ALTER 入力日時 SET DEFAULT '2023-04-15 00:00:00';";
                queries.Add(query + ERROR_SJKEY);
            }
            // Returns one statement only when the ExistTable check is false.
            return queries;
        }

        /// <summary>
        /// 納品書倉庫選択データテーブルに列追加
        /// </summary>
        public List<string> Table45(DBAccess dba)
        {
            // 対象テーブル
            var table = "在庫管理_納品書倉庫選択データ";
            var queries = new List<string>();
            var column = "";
            var query = "";

            // テーブルが存在しないなら
            if (this.ExistTable(dba, table) == false)
            {
                // テーブル作成のクエリを追加
                query = "ALTER TABLE 在庫管理_受注データ ALTER 入力日時 SET DEFAULT '2023-04-15 00:00:00';";
                queries.Add(query + ERROR_SJKEY);
            }
            else
            {
                // 指定列が存在しないなら
                column = "送り先倉庫ID";
                // 送り先倉庫ID is added as INT(11) NULL with no default and no backfill, so existing
                // rows hold NULL.
                if (this.ExistColumn(dba, table, column) == false)
                {
                    // 列作成のクエリを追加
                    query = "ALTER TABLE 在庫管理_納品書倉庫選択データ ADD 送り先倉庫ID INT(11)  NULL;";
                    queries.Add(query + ERROR_SJKEY);
                }
            }
            // Returns an empty list when the column exists, or a single ADD when it does not.
            return queries;
        }

        /// <summary>
        /// データ受渡管理テーブルを作成
        /// </summary>
        public List<string> Table54(DBAccess dba)
        {
            // 対象テーブル
            var table = "在庫管理_データ受渡管理";
            var queries = new List<string>();
            var column = "";
            var query = "";

            // テーブルが存在しないなら
            if (this.ExistTable(dba, table) == false)
            {
                // テーブル作成のクエリを追加
                query = "ALTER TABLE 在庫管理_受注データ ALTER 入力日時 SET DEFAULT '2023-04-15 00:00:00';";
                queries.Add(query + ERROR_SJKEY);
            }

            // Empty when the table is present, otherwise one statement.
            return queries;
        }

        /// <summary>
        /// データ受渡管理テーブルを作成
        /// </summary>
        public List<string> Table51(DBAccess dba)
        {
            // 対象テーブル
            var table = "在庫管理_データ受渡管理";
            var queries = new List<string>();
            var column = "";
            var query = "";

            // テーブルが存在しないなら
            if (this.ExistTable(dba, table) == false)
            {
                // テーブル作成のクエリを追加
                query = "ALTER TABLE 在庫管理_受注データ ALTER 入力日時 SET DEFAULT '2023-04-15 00:00:00';";
                queries.Add(query + ERROR_SJKEY);
            }

            // Empty when the table is present, otherwise one statement.
            return queries;
        }

        /// <summary>
        /// 納品書倉庫選択データテーブルに列追加
        /// </summary>
        public List<string> Table52(DBAccess dba)
        {
            // 対象テーブル
            var table = "在庫管理_納品書倉庫選択データ";
            var queries = new List<string>();
            var column = "";
            var query = "";

            // 指定列が存在しないなら
            column = "管理者ID";
            // This method has no table-existence branch and goes straight to the column checks.
            if (this.ExistColumn(dba, table, column) == false)
            {
                // 列作成のクエリを追加
                query = "ALTER TABLE 在庫管理_納品書倉庫選択データ ADD 管理者ID INT(11) NOT NULL;";
                queries.Add(query + ERROR_SJKEY);
                // After the NOT NULL add has filled existing rows with 0, the CHANGE makes 管理者ID
                // nullable and moves it directly after 担当倉庫, which must exist.
                query = "ALTER TABLE 在庫管理_納品書倉庫選択データ CHANGE 管理者ID 管理者ID INT(11) NULL AFTER 担当倉庫;";
                queries.Add(query + ERROR_SJKEY);
            }
            column = "納品書作成時なのか";
            if (this.ExistColumn(dba, table, column) == false)
            {
                // 列作成のクエリを追加
                query = "ALTER TABLE 在庫管理_納品書倉庫選択データ ADD 納品書作成時なのか INT(1) NOT NULL DEFAULT '0' COMMENT '0 : 納品書作成時じゃない\n1 : 納品書作成時';";
                queries.Add(query + ERROR_SJKEY);
                // This CHANGE also places the column AFTER 担当倉庫. If both columns are added in one
                // run, 納品書作成時なのか ends up directly after 担当倉庫, ahead of 管理者ID. The CHANGE has no
                // DEFAULT clause, so existing rows keep 0 and later inserts that omit the column
                // store NULL.
                query = "ALTER TABLE 在庫管理_納品書倉庫選択データ CHANGE 納品書作成時なのか 納品書作成時なのか INT(11) NULL AFTER 担当倉庫;";
                queries.Add(query + ERROR_SJKEY);
            }
            return queries;
        }

        /// <summary>
        /// 即時発注商品結果テーブルを作成
        /// </summary>
        public List<string> Table02(DBAccess dba)
        {
            // 対象テーブル
            var table = "在庫管理_即時発注商品結果";
            // This is the only method here that issues CREATE TABLE, and it does so only when the
            // table is absent.
            var queries = new List<string>();
            var column = "";
            var query = "";

            // テーブルが存在しないなら
            if (this.ExistTable(dba, table) == false)
            {
                // テーブル作成のクエリを追加
                query = "CREATE TABLE `" + table + @"` (
  `ID` int(11) NOT NULL,
  `倉庫ID` int(11) DEFAULT '0',
  `メーカー` varchar(255) DEFAULT NULL COMMENT 'メーカーの略称',
  `管理ID` varchar(255) DEFAULT NULL COMMENT '商品管理IDの略称',
  `JAN` varchar(255) DEFAULT NULL COMMENT 'JANコードの略省',
  `ASIN` varchar(450) DEFAULT NULL COMMENT 'ASINコードの略称',
  `名称` varchar(255) DEFAULT NULL COMMENT '商品名称の略称',
  `納品書発注区分` int(11) DEFAULT NULL,
  `廃止` int(11) DEFAULT '0' COMMENT '0 : 使用中\n1 : 廃止',
  `直近該当月納品書発行数` int(11) DEFAULT NULL,
  `納入予定数` int(11) NOT NULL DEFAULT '0' COMMENT '納入予定数',
  `在庫数` int(11) DEFAULT NULL,
  `発注推奨数` int(11) DEFAULT NULL COMMENT '推奨発注数',
  `推奨補充数` int(11) DEFAULT NULL COMMENT '推奨補充数',
  `訂正発注数` int(11) DEFAULT NULL COMMENT '手動で発注数量を訂正したときに入れる数',
  `発注発注数` int(11) DEFAULT '0' COMMENT '最終確定発注数の略称',
  `作業指示数` int(11) DEFAULT NULL COMMENT '最終作業指示数の略称',
  `不要分補充数` int(11) DEFAULT NULL COMMENT '最終不要分補充数の略称',
  `発注備考` varchar(255) DEFAULT NULL COMMENT '任意入力の備考',
  `訂正備考` varchar(255) DEFAULT NULL COMMENT '任意入力の備考2',
  `発注原価` int(11) DEFAULT NULL COMMENT '発注原価',
  `直近納品書発注数` int(11) DEFAULT NULL,
  `期間内納品書発行数` int(11) DEFAULT NULL,
  `期間内受注数` int(11) DEFAULT NULL,
  `期間内受注推移` varchar(255) DEFAULT NULL,
  `前回発注日` datetime DEFAULT '0000-00-00 00:00:00',
  `前準備残際数` int(11) DEFAULT NULL COMMENT '前回の平均移動原価の納品書発行数の推奨数の略称'
) ENGINE=InnoDB DEFAULT CHARSET=utf8;";
                queries.Add(query + ERROR_SJKEY);     // テーブル作成
            }
            // An existing table is left as is, so columns missing from an older version of it are
            // not added here.
            return queries;
        }

        /// <summary>
        /// 在庫数管理画面表示設定テーブルに列追加
        /// </summary>
        public List<string> Table34(DBAccess dba)
        {
            // 対象テーブル
            var table = "在庫管理_在庫数管理画面表示設定";
            var queries = new List<string>();
            var column = "";
            var query = "";

            // テーブルが存在しないなら
            if (this.ExistTable(dba, table) == false)
            {
                // テーブル作成のクエリを追加
                query = "ALTER TABLE 在庫管理_受注データ ALTER 入力日時 SET DEFAULT '2023-04-15 00:00:00';";
                queries.Add(query + ERROR_SJKEY);
            }
            else
            {
                // 指定列が存在しないなら
                column = "初期設定";
                // Both columns are added as nullable INT without a default, and each ADD is
                // followed by an UPDATE that turns NULLs into 0. Per their comments, 0 means the
                // screen has not been edited and the normal mode respectively.
                if (this.ExistColumn(dba, table, column) == false)
                {
                    // 列作成のクエリを追加
                    query = "ALTER TABLE 在庫管理_在庫数管理画面表示設定 ADD `初期設定` INT  NULL  COMMENT '0 : 編集してない管理画面\n1 : 編集してある管理画面';";
                    queries.Add(query + ERROR_SJKEY);
                    query = "UPDATE `在庫管理_在庫数管理画面表示設定` SET `初期設定` = '0' WHERE `初期設定` IS NULL;";
                    queries.Add(query + ERROR_SJKEY);
                }
                column = "通常入荷後欠品対策";
                // Example: if only 通常入荷後欠品対策 is missing, the list holds exactly two statements,
                // its ADD followed by its UPDATE.
                if (this.ExistColumn(dba, table, column) == false)
                {
                    // 列作成のクエリを追加
                    query = "ALTER TABLE 在庫管理_在庫数管理画面表示設定 ADD `通常入荷後欠品対策` INT  NULL  COMMENT '0 : 通常\n1 : 入荷後欠品対策';";
                    queries.Add(query + ERROR_SJKEY);
                    query = "UPDATE `在庫管理_在庫数管理画面表示設定` SET `通常入荷後欠品対策` = '0' WHERE `通常入荷後欠品対策` IS NULL;";
                    queries.Add(query + ERROR_SJKEY);
                }
            }
            // A missing table leads to the single statement from the first branch, and the column
            // checks are skipped.
            return queries;
        }

        /// <summary>
        /// 納品書倉庫選択データテーブルを作成
        /// </summary>
        public List<string> Table55(DBAccess dba)
        {
            // 対象テーブル
            var table = "在庫管理_納品書倉庫選択データ";
            var queries = new List<string>();
            var column = "";
            var query = "";

            // テーブルが存在しないなら
            if (this.ExistTable(dba, table) == false)
            {
                // テーブル作成のクエリを追加
                query = "ALTER TABLE 在庫管理_受注データ ALTER 入力日時 SET DEFAULT '2023-04-15 00:00:00';";
                queries.Add(query + ERROR_SJKEY);
            }
            // Returns an empty list when the table is already present.
            return queries;
        }

        /// <summary>
        /// データ受渡管理テーブルを作成
        /// </summary>
        public List<string> Table56(DBAccess dba)
        {
            // 対象テーブル
            var table = "在庫管理_データ受渡管理";
            var queries = new List<string>();
            var column = "";
            var query = "";

            // テーブルが存在しないなら
            if (this.ExistTable(dba, table) == false)
            {
                // テーブル作成のクエリを追加
                query = "ALTER TABLE 在庫管理_受注データ ALTER 入力日時 SET DEFAULT '2023-04-15 00:00:00';";
                queries.Add(query + ERROR_SJKEY);
            }

            // Empty when the table is present, otherwise one statement.
            return queries;
        }
    }
}

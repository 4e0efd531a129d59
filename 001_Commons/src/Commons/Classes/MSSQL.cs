/*
 * Checks a database schema through the INFORMATION_SCHEMA views: whether a table or column exists,
 * a column's data type, and whether a column is a key or auto-increment column. Each method builds
 * a query string and hands it to DBAccess through SelectSql. It then loads the records and decides
 * by whether the result table is empty. Names pass through Quote before going into the quoted
 * literals, and the schema comes from the base class field.
 */
using Commons.Classes;
using System;
using System.Data;

namespace Commons.Classes
{
	internal sealed class MSSQL : DatabaseUpdater
	{
		/// <summary>
		/// Returns null for null input. Otherwise it doubles each backslash and each single quote,
		/// so O'Brien becomes O''Brien and stays inside the quoted literal.
		/// </summary>
		private static string Quote(string value)
		{
			if (value == null)
			{
				return null;
			}
			return value.Replace("\\", "\\\\").Replace("'", "''");
		}

		public override bool ExistTable(DBAccess db, string table)
		{
			bool result;
			// Same shape as ExistColumn: any failure reports the table as missing.
			try
			{
				db.ResetDB();
				db.SelectSql = "SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = '" + Quote(base.schema.Trim()) + "' AND TABLE_NAME = '" + Quote(table.Trim()) + "'";
				DataTable dataTable = db.LoadRecords();
				result = !db.IsEmptyTable(dataTable);
			}
			catch
			{
				result = false;
			}
			return result;
		}

		public override bool ExistColumn(DBAccess db, string table, string col)
		{
			bool result;
			try
			{
				db.ResetDB();
				db.SelectSql = "SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = '" + Quote(base.schema.Trim()) + "' AND TABLE_NAME = '" + Quote(table.Trim()) + "' AND COLUMN_NAME = '" + Quote(col.Trim()) + "'";
				DataTable dataTable = db.LoadRecords();
				result = !db.IsEmptyTable(dataTable);
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Returns the DATA_TYPE of the first matching row in lower case, or an empty string when
		/// no row matches or any step throws.
		/// </summary>
		public string GetFieldType(DBAccess db, string table, string col)
		{
			string result;
			try
			{
				db.ResetDB();
				db.SelectSql = "SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = '" + Quote(base.schema.Trim()) + "' AND TABLE_NAME = '" + Quote(table.Trim()) + "' AND COLUMN_NAME = '" + Quote(col.Trim()) + "'";
				DataTable dataTable = db.LoadRecords();
				if (db.IsEmptyTable(dataTable))
				{
					result = "";
					return result;
				}
				result = dataTable.Rows[0]["DATA_TYPE"].ToString().ToLower();
				return result;
			}
			catch
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Unlike the methods above, this passes the schema, table and column names without
		/// trimming them.
		/// </summary>
		public bool HasPrimaryKey(DBAccess db, string table, string col)
		{
			try
			{
				db.SelectSql = "SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = '" + Quote(base.schema) + "' AND TABLE_NAME = '" + Quote(table) + "' AND COLUMN_KEY = 'PRI' AND COLUMN_NAME = '" + Quote(col) + "'";
				db.ResetDB();
				DataTable dataTable = db.LoadRecords();
				bool result;
				if (db.IsEmptyTable(dataTable))
				{
					result = false;
					return result;
				}
				result = true;
				return result;
			}
			catch
			{
				bool result = false;
				return result;
			}
		}

		/// <summary>
		/// There is no try/catch here, so a failure while loading records reaches the caller
		/// instead of becoming false. Names are not trimmed.
		/// </summary>
		public override bool IsIdentityColumn(DBAccess db, string table, string col)
		{
			db.SelectSql = "SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = '" + Quote(base.schema) + "' AND TABLE_NAME = '" + Quote(table) + "' AND COLUMN_NAME = '" + Quote(col) + "' AND EXTRA = 'auto_increment'";
			db.ResetDB();
			DataTable dataTable = db.LoadRecords();
			bool result;
			if (db.IsEmptyTable(dataTable))
			{
				result = false;
				return result;
			}
			result = true;
			return result;
		}
	}
}

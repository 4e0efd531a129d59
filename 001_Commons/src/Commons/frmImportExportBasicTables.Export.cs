/*
 * Handlers for a basic-tables form that renumber stored keys and export tables to XML. Three of
 * the renumbering handlers share one pattern: a zero offset does nothing; the current minimum and
 * maximum key are read and shifted by the offset; the work stops if any row already sits in that
 * shifted range; otherwise one semicolon-joined batch of UPDATE statements adds the offset to the
 * key everywhere it is stored. IncreaseCDM skips the range check. After a successful batch each
 * handler resets its input to 0 and shows a completion message, so a second click does not apply
 * the shift again. Export writes a fixed list of tables, one XML file each, into a folder the user
 * picks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
namespace Commons
{
	public partial class frmImportExportBasicTables : RenvebexForm
	{
		private void IncreaseCDM(object sender, EventArgs e)
		{
			// A zero offset would leave every row unchanged, so the handler returns before opening
			// a connection.
			if (EmpContractNoIncreased.Value == 0)
			{
				return;
			}
			var db = DBAccess.GetDB(CommonsCF.cnnString);
			db.KeepConnection = false;
			// Every contractNo in the table is shifted by the offset, with no check for collisions
			// with existing numbers.
			long a = db.RunSQL("UPDATE contractdamdegharardad SET contractNo = contractNo + " + EmpContractNoIncreased.Value.ToString() + ";");
			db.DisConnect();
			EmpContractNoIncreased.Value = 0;
			var r = FarsiMSG.Show("بازسازی انجام گردید");
		}

		private void IncreaseCDP(object sender, EventArgs e)
		{
			if (EmployeeCodeIncreased.Value == 0)
			{
				return;
			}
			var db = DBAccess.GetDB(CommonsCF.cnnString);
			db.KeepConnection = false;
			// Reset clears the previous query state so the new SelectSql is the one that runs.
			db.ResetDB();
			// COALESCE turns an empty view into 0 and 0, so with no employees the checked range
			// collapses to the offset itself and the update goes ahead on zero rows.
			db.SelectSql = "SELECT COALESCE(MIN(employeeCode), 0), COALESCE(MAX(employeeCode), 0) FROM vw_employees";
			long minAmount = db.GetValueAsLong(0) + EmployeeCodeIncreased.Value;
			long maxAmount = db.GetValueAsLong(1) + EmployeeCodeIncreased.Value;
			db.ResetDB();
			// Collision test: with codes 100 to 250, an offset of 100 checks 200 to 350 and finds
			// the existing 200 to 250, so it refuses; an offset of 200 checks 300 to 450, finds
			// nothing and proceeds.
			db.SelectSql = "SELECT * FROM vw_Employees WHERE employeeCode >=" + minAmount + " and employeeCode <= " + maxAmount;
			if (db.GetCount() > 0)
			{
				FarsiMSG.Show("شماره پرسنلی فوق برای کد پرسنل " + EmployeeCodeIncreased.Value.ToString() + " تعریف گردیده است");
				// The connection is closed on this early return as well, because KeepConnection is
				// false and no later DisConnect runs.
				db.DisConnect();
				return;
			}
			// Every table that stores employeeCode must get the same offset in this batch, or its
			// rows would point at codes that no longer exist; a new table holding the code needs
			// its own UPDATE here.
			string sql = "UPDATE employees SET employeeCode = employeeCode + " + EmployeeCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE contractdamdegharardad SET employeeCode = employeeCode + " + EmployeeCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE emphozoordamdetail SET employeeCode = employeeCode + " + EmployeeCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE emppayment SET employeeCode = employeeCode + " + EmployeeCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE empreward SET employeeCode = employeeCode + " + EmployeeCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE empinsurance SET employeeCode = employeeCode + " + EmployeeCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE empinsurancelist SET employeeCode = employeeCode + " + EmployeeCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE hrstitrdetail SET employeeCode = employeeCode + " + EmployeeCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE salaryapprovaltable SET employeeCode = employeeCode + " + EmployeeCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE salary_details SET employeeCode = employeeCode + " + EmployeeCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE tasvieh SET employeeCode = employeeCode + " + EmployeeCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE withdrawalslip SET employeeCode = employeeCode + " + EmployeeCodeIncreased.Value.ToString() + ";";
			sql = sql + "; UPDATE gifttable SET employeeCode = employeeCode + " + EmployeeCodeIncreased.Value.ToString() + ";";
			// From here the same offset goes to the dkrCCode and civCCode columns, so these stay
			// in step with the shifted employee codes.
			sql = sql + "; UPDATE emptaskchanging SET dkrCCode = dkrCCode + " + EmployeeCodeIncreased.Value.ToString() + ";";
			sql += "; UPDATE onsiteordernos SET dkrCCode = dkrCCode + " + EmployeeCodeIncreased.Value.ToString() + ";";
			sql += "; UPDATE onsiteordernos SET civCCode = civCCode + " + EmployeeCodeIncreased.Value.ToString() + ";";
			sql += "; UPDATE onbehalfcodes SET dkrCCode = dkrCCode + " + EmployeeCodeIncreased.Value.ToString() + ";";
			sql += "; UPDATE onbehalfcodes SET civCCode = civCCode + " + EmployeeCodeIncreased.Value.ToString() + ";";
			// The whole batch goes to the database in one RunSQL call.
			int a = db.RunSQL(sql);
			db.DisConnect();
			EmployeeCodeIncreased.Value = 0;
			var r = FarsiMSG.Show("بازسازی انجام گردید");
		}

		private void IncreaseCDPaziresanDehandeh(object sender, EventArgs e)
		{
			if (ClientCodeIncreased.Value == 0)
			{
				return;
			}
			var db = DBAccess.GetDB(CommonsCF.cnnString);
			db.KeepConnection = false;
			db.ResetDB();
			// The collision range comes from employeePezCode in this view, while the batch below
			// shifts employerPezID.
			db.SelectSql = "SELECT COALESCE(MIN(employeePezCode), 0), COALESCE(MAX(employeePezCode), 0) FROM vw_payezcontractingemployer";
			long minAmount = db.GetValueAsLong(0) + ClientCodeIncreased.Value;
			long maxAmount = db.GetValueAsLong(1) + ClientCodeIncreased.Value;
			db.ResetDB();
			db.SelectSql = "SELECT * FROM vw_payezcontractingemployer WHERE employeePezCode >=" + minAmount + " and employeePezCode <= " + maxAmount;
			if (db.GetCount() > 0)
			{
				var rs = FarsiMSG.Show("شماره پیمانکاری تعیین شده برای کد " + ClientCodeIncreased.Value.ToString() + " تعریف گردیده است");
				db.DisConnect();
				return;
			}
			// Each table listed in this batch gets the same offset on employerPezID.
			string sql = "UPDATE payezcontractingemployer SET employerPezID = employerPezID + " + ClientCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE contractdamdegharardad SET employerPezID = employerPezID + " + ClientCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE contractfetching SET employerPezID = employerPezID + " + ClientCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE contractinformation SET employerPezID = employerPezID + " + ClientCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE contractpayment SET employerPezID = employerPezID + " + ClientCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE contracttemplate SET employerPezID = employerPezID + " + ClientCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE currentcontractamount SET employerPezID = employerPezID + " + ClientCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE delayfine SET employerPezID = employerPezID + " + ClientCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE emphozoordamdetail SET employerPezID = employerPezID + " + ClientCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE everyyearendpayment SET employerPezID = employerPezID + " + ClientCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE financialabstractivesurplusspecifications SET employerPezID = employerPezID + " + ClientCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE financialfetchingassignmentappendix SET employerPezID = employerPezID + " + ClientCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE payezcontractingprocess SET employerPezID = employerPezID + " + ClientCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE payezcontractingrequest SET employerPezID = employerPezID + " + ClientCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE payezcontractingstep SET employerPezID = employerPezID + " + ClientCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE tasvieh SET employerPezID = employerPezID + " + ClientCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE vw_contractpayment SET employerPezID = employerPezID + " + ClientCodeIncreased.Value.ToString();
			sql = sql + "; UPDATE vw_payezcontractingemployer SET employerPezID = employerPezID + " + ClientCodeIncreased.Value.ToString() + ";";
			int a = db.RunSQL(sql);
			db.DisConnect();
			ClientCodeIncreased.Value = 0;
			var r = FarsiMSG.Show("بازسازی انجام گردید");
		}

		private void IncreaseCDSerial(object sender, EventArgs e)
		{
			if (ContractNoIncreased.Value == 0)
			{
				return;
			}
			var db = DBAccess.GetDB(CommonsCF.cnnString);
			db.KeepConnection = false;
			db.ResetDB();
			// Serial numbers are checked against tasvieh only, with the same min and max shift
			// test as the other handlers.
			db.SelectSql = "SELECT COALESCE(MIN(serial), 0), COALESCE(MAX(serial), 0) FROM tasvieh";
			long minAmount = db.GetValueAsLong(0) + ContractNoIncreased.Value;
			long maxAmount = db.GetValueAsLong(1) + ContractNoIncreased.Value;
			db.ResetDB();
			db.SelectSql = "SELECT * FROM tasvieh WHERE serial >=" + minAmount + " and serial <= " + maxAmount;
			if (db.GetCount() > 0)
			{
				var rs = FarsiMSG.Show("شماره سریال " + ContractNoIncreased.Value.ToString() + " تعریف گردیده است");
				db.DisConnect();
				return;
			}
			string sql = "UPDATE tasvieh SET serial = serial + " + ContractNoIncreased.Value.ToString();
			// The serial offset also goes to serialNo here and to the serial column of the two
			// tasviehdata sources.
			sql = sql + "; UPDATE vw_payezcontractpreloan SET serialNo = serialNo + " + ContractNoIncreased.Value.ToString();
			sql = sql + "; UPDATE vw_tasviehdata SET serial = serial + " + ContractNoIncreased.Value.ToString();
			sql = sql + "; UPDATE vw_tasviehdata_x SET serial = serial + " + ContractNoIncreased.Value.ToString() + ";";
			int a = db.RunSQL(sql);
			db.DisConnect();
			ContractNoIncreased.Value = 0;
			var r = FarsiMSG.Show("بازسازی انجام گردید");
		}

		private void Export(object sender, EventArgs e)
		{
			var fbd = new FolderBrowserDialog();
			var result = fbd.ShowDialog();
			// Cancelling the folder dialog ends the export before any connection is opened.
			if (result.Equals(DialogResult.Cancel))
			{
				return;
			}
			var db = DBAccess.GetDB(CommonsCF.cnnString);
			db.KeepConnection = false;
			var lst = new List<string>();
			// The order of this list decides which file is opened at the end: the first entry,
			// about, is used to open the folder.
			lst.AddRange(new[] { "about", "users", "userActions", "filemanagerfolders", "filemanagerfiles", "banks", "bank_branches", "bank_accounts", "persons", "nationality", "ostan", "shahr", "education", "marital", "educationfield", "person_supporters", "person_banks" });
			string path = "";
			foreach (string v in lst)
			{
				db.ResetDB();
				db.SelectSql = "SELECT * FROM " + v + ";";
				// users is written only for rows with closed = 0 and a group other than the admin
				// group, so admin accounts are left out of the export.
				if (v.Equals("users"))
				{
					db.SelectSql = "SELECT * FROM " + v + " WHERE closed = 0 AND userGroupID != " + EnvironmentInfo.AdminUserGroupID + ";";
				}
				if (v.Equals("persons"))
				{
					// persons keeps rows whose notExists is 0 or NULL; the NULL test is needed
					// because comparing NULL to 0 does not match.
					db.SelectSql = "SELECT * FROM " + v + " WHERE notExists = 0 OR notExists IS NULL;";
				}
				DataTable dt = db.LoadRecords();
				path = fbd.SelectedPath + "\\" + v + ".xml";
				// WriteSchema puts the table schema at the top of each XML file ahead of its rows,
				// and an existing file with the same name in the folder is overwritten.
				dt.WriteXml(path, XmlWriteMode.WriteSchema);
			}
			db.DisConnect();
			// path is rebuilt from lst[0] because the loop leaves it pointing at the last table
			// written.
			path = fbd.SelectedPath + "\\" + lst[0] + ".xml";
			Functions.OpenFileLocation(path);
		}
	}
}

/*
 * Imports basic-info tables that were exported as XML companion files, rewriting the ids that link
 * them. The handler checks that all fifteen companion files sit beside the chosen file and loads
 * each into a DataTable. It then builds a list of SQL statements in dependency order: students
 * first, then parameters, programs and online registrations. Their predicted new identity values
 * are written into the foreign-key columns of the dependent tables before those tables become
 * multi-row inserts. For each of the three remapped tables, the next identity is learned by
 * inserting and deleting a blank probe row. All statements then run one by one under a progress
 * window, stopping at the first failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
namespace Commons
{
    public partial class frmImportExportBasicTables : RenvebexForm
    {
        /// <summary>
        /// Prepares a value for use inside an N'...' literal by doubling each single quote, so
        /// O'Hara becomes O''Hara. A DBNull value yields an empty string, while a null reference
        /// throws. Every text column below goes through this helper; numeric columns go through
        /// SqlNumber instead.
        /// </summary>
        private static string SqlText(object value)
        {
            return value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Runs the whole import on the UI thread. Apart from the three probe insert/delete pairs
        /// used to read identity values, nothing is written to the database until the final
        /// statement loop.
        /// </summary>
        private void btnImport_Click(object c, EventArgs e)
        {
            OpenFileDialog opf = new OpenFileDialog();
            // Only one file is picked; it serves as the base name from which the fifteen companion
            // file names are derived.
            opf.Multiselect = false;
            opf.Filter = "Import/Export Files(*.XML)|*.xml";

            // eduley import file
            if (opf.ShowDialog() != DialogResult.OK)
            {
                // Cancelling the dialog leaves without touching the database.
                return;
            }

            // sakhte listi az majmooey formhaey ba nahve nam gozari khas
            List<string> totalForms = new List<string>() {
                "BasicInfoStudent","BasicInfoParam","BasicInfoSchool",
                "BasicInfoProgram","BasicInfoDayExtendNight","BasicInfoPaymentType",
                "BasicInfoDiscountType", "BasicInfoOfflineReg","BasicInfoOnlineReg",
                "BasicInfoFactor","BasicInfoFactorBrief","BasicInfoFactorOperToSemes",
                "BasicInfoFactorPaymentType", "BasicInfoFactorOperToDiscountType","BasicInfoDiscountClmFact"
            };

            string impFileName = opf.FileName;

            // check mikonim age har yek az file haey morede nazar ba tuje formhaey bala vojod nadasht bas err bede
            foreach (string name in totalForms)
            {

                // A companion name is built by inserting _<table> before .xml, so backup.xml
                // becomes backup_BasicInfoParam.xml. Replace changes every occurrence of .xml in
                // the path and matches case-sensitively.
                string tmpFile = impFileName.Replace(".xml", ("_" + name + ".xml"));

                // The first missing companion stops the import before any database work, so an
                // incomplete set of files never reaches the statement list.
                if (System.IO.File.Exists(tmpFile) == false)
                {
                    // The message includes the full path of the missing companion so the user can
                    // see which file is absent.
                    System.Windows.Forms.DialogResult dr = FarsiMSG.Show("" +
                            "فایل های مورد نیاز برای درون ریزی اطلاعات یافت نشدند" +
                            System.Environment.NewLine + tmpFile);
                    return;
                }

            }

            // One DBAccess instance serves the identity probes and the final statement loop.
            // KeepConnection is switched on before those calls, and DisConnect is called on both
            // the success path and the failure path at the end.
            DBAccess db = DBAccess.GetDB(CommonsCF.cnnString);
            db.KeepConnection = true;
            // Collects every statement in the order it must run. The predicted ids below assume
            // the inserts execute in exactly this order, so the statements must not be reordered.
            List<string> queries = new List<string>();

            string queryX = "";

            PGS pgs = PGS.ShowPgs("فعال سازی اطلاعات درون ریزی");
            // 18 equals the number of Increase calls made before this window is closed, one per
            // stage.
            pgs.MaxValue = 18;

            DataTable basiInfoStudTbl = new DataTable();
            // Each companion file is read into its own DataTable. Columns are later looked up by
            // name, so a file lacking any column used below makes that row access throw.
            System.Data.XmlReadMode re1 = basiInfoStudTbl.ReadXml(impFileName.Replace(".xml", "_BasicInfoStudent.xml"));

            DataTable basiInfoParamTbl = new DataTable();
            System.Data.XmlReadMode re2 = basiInfoParamTbl.ReadXml(impFileName.Replace(".xml", "_BasicInfoParam.xml"));

            DataTable basiInfoSchoolTbl = new DataTable();
            System.Data.XmlReadMode re3 = basiInfoSchoolTbl.ReadXml(impFileName.Replace(".xml", "_BasicInfoSchool.xml"));

            DataTable basiInfoProgramTbl = new DataTable();
            System.Data.XmlReadMode re4 = basiInfoProgramTbl.ReadXml(impFileName.Replace(".xml", "_BasicInfoProgram.xml"));

            DataTable basiInfoDayExtendNightTbl = new DataTable();
            System.Data.XmlReadMode re5 = basiInfoDayExtendNightTbl.ReadXml(impFileName.Replace(".xml", "_BasicInfoDayExtendNight.xml"));

            DataTable basiInfoPaymentTypeTbl = new DataTable();
            System.Data.XmlReadMode re6 = basiInfoPaymentTypeTbl.ReadXml(impFileName.Replace(".xml", "_BasicInfoPaymentType.xml"));

            DataTable basiInfoDiscountTypeTbl = new DataTable();
            System.Data.XmlReadMode re7 = basiInfoDiscountTypeTbl.ReadXml(impFileName.Replace(".xml", "_BasicInfoDiscountType.xml"));


            DataTable basicInfoOfflineRegTbl = new DataTable();
            System.Data.XmlReadMode re8 = basicInfoOfflineRegTbl.ReadXml(impFileName.Replace(".xml", "_BasicInfoOfflineReg.xml"));

            DataTable basicInfoOnlineRegTbl = new DataTable();
            System.Data.XmlReadMode re9 = basicInfoOnlineRegTbl.ReadXml(impFileName.Replace(".xml", "_BasicInfoOnlineReg.xml"));

            DataTable basicInfoFactorTbl = new DataTable();
            System.Data.XmlReadMode re10 = basicInfoFactorTbl.ReadXml(impFileName.Replace(".xml", "_BasicInfoFactor.xml"));

            DataTable basicInfoFactorBriefTbl = new DataTable();
            System.Data.XmlReadMode re11 = basicInfoFactorBriefTbl.ReadXml(impFileName.Replace(".xml", "_BasicInfoFactorBrief.xml"));

            DataTable basicInfoFactorOperToSemesTbl = new DataTable();
            System.Data.XmlReadMode re12 = basicInfoFactorOperToSemesTbl.ReadXml(impFileName.Replace(".xml", "_BasicInfoFactorOperToSemes.xml"));

            DataTable basicInfoFactorPaymentTypeTbl = new DataTable();
            System.Data.XmlReadMode re13 = basicInfoFactorPaymentTypeTbl.ReadXml(impFileName.Replace(".xml", "_BasicInfoFactorPaymentType.xml"));

            DataTable basicInfoFactorOperToDiscountTypeTbl = new DataTable();
            System.Data.XmlReadMode re14 = basicInfoFactorOperToDiscountTypeTbl.ReadXml(impFileName.Replace(".xml", "_BasicInfoFactorOperToDiscountType.xml"));

            DataTable basicInfoDiscountClmFactBlockTbl = new DataTable();
            System.Data.XmlReadMode re15 = basicInfoDiscountClmFactBlockTbl.ReadXml(impFileName.Replace(".xml", "_BasicInfoDiscountClmFact.xml"));

            // All fifteen tables are loaded; from here on the DataTables are edited in memory
            // before being turned into SQL.
            pgs.Increase();

            //aval bayad tamam new id haye moadele jadval ghabli ra bedast biavarim, ta hengam nevesht khat haey lazem khali nayand

            db.ResetDB();
            // Student rows whose NewId already exists in BasicInfoStudent are skipped, so
            // importing the same files twice does not add duplicate students.
            db.TableName = "BasicInfoStudent";
            List<long> allStudNewIds = db.GetValuesArrayAsLong("NewId");

            foreach (System.Data.DataRow row in basiInfoStudTbl.Rows)
            {
                // IndexOf returning 0 or more means the id is already present. NewId is parsed
                // with Convert.ToInt64, so a non-numeric value throws here.
                if (!(allStudNewIds.IndexOf(Convert.ToInt64(row["NewId"].ToString())) < 0))
                {
                    continue;
                }

                // Students keep the NewId and OldId given in the file; unlike parameters, programs
                // and online registrations, they receive no remapped id.
                queryX = "insert into BasicInfoStudent(NewId,OldId,StudentNumber,Name,StudentLastName,FatherName,NationalId,StudentStateId)";

                queryX += " values(" + SqlNumber(row["NewId"]);
                queryX += "," + SqlNumber(row["OldId"]);
                queryX += "," + SqlNumber(row["StudentNumber"]);

                queryX += ",N'" + SqlText(row["Name"]) + "'";

                queryX += ",N'" + SqlText(row["StudentLastName"]) + "'";
                queryX += ",N'" + SqlText(row["FatherName"]) + "'";
                queryX += ",N'" + SqlText(row["NationalId"]) + "'";
                queryX += "," + SqlNumber(row["StudentStateId"]);

                queryX += ")";

                queries.Add(queryX);
            }

            pgs.Increase();

            // One timestamp is taken here and used as CreateTime for every imported parameter row,
            // in place of the exported value.
            long nowTime = DateTimeManager.GetNowTime();

            db.ResetDB();

            // Probe: a blank parameter row is inserted only to read the identity it receives, then
            // deleted just below. Each imported parameter's id is then taken as the probe id plus
            // its 1-based position in the file, so probe 500 gives the first imported row 501 and
            // the second 502.
            queryX = "insert into BasicInfoParam(CompId,YearId,SemesterId,PtId,CreateTime,Name,DxnId,Code,bdp_Title,bdp_EvalIsParam,bdp_EvalIsParam_montakhab,bdp_HesabTitle,bdp_Hesab_A,bdp_Hesab_B,bdp_HesabType,bdp_HesabCode,bdp_Desc)";
            queryX += " values(0,0,0,0,0,N'',0,0,N'',0,0,0,0,0,0,0,N'')";

            long factor_mast_commonId = db.RunSQLAndGetIdentity(queryX);

            queryX = "delete from BasicInfoParam where ParamId=" + factor_mast_commonId.ToString() + ";";

            // The probe row is removed so it does not remain as data; the imported rows are still
            // counted from the probe id onward.
            db.RunSQL(queryX);

            //hala nobat be table haye template mirese,baraye koli data be khodam misparam,faghat new id influence migirand


            List<DataTable> listTbl = new List<DataTable>();
            // listTbl and listColNa are parallel lists: entry i names a table and the column in it
            // that holds a parameter id.
            List<String> listColNa = new List<string>();

            // Tables with several parameter-id columns appear once per column. Offline
            // registrations appear twice (FromParamId, ToParamId) and factors three times
            // (FirstParamId, SecondParamId, ThirdParamId).
            listTbl.AddRange(new DataTable[]{
                basiInfoSchoolTbl, basicInfoOfflineRegTbl, basicInfoOfflineRegTbl, basiInfoProgramTbl,
                basicInfoFactorTbl, basicInfoFactorTbl, basicInfoFactorTbl, basicInfoOnlineRegTbl
            });

            foreach (DataTable t in listTbl)
            {
                // The repeated offline-registration and factor entries are skipped in this loop.
                // DataColumnCollection.Add rejects a duplicate column name, and those tables get
                // their extra marker columns just below instead.
                if (t.Equals(basicInfoOfflineRegTbl) || t.Equals(basicInfoFactorTbl))
                {
                    continue;
                }

                // Marker columns record which cells have already been remapped. A new marker cell
                // holds DBNull, which prints as empty text and so never reads as Yes.
                t.Columns.Add("IsIdInfluenceSuccess");
            }

            basicInfoOfflineRegTbl.Columns.Add("IsIdInfluenceSuccess");
            // Each id column of a table has its own marker, so remapping FromParamId on a row does
            // not block remapping ToParamId on the same row.
            basicInfoOfflineRegTbl.Columns.Add("IsParentIdInfluenceSuccess");

            basicInfoFactorTbl.Columns.Add("IsIdInfluenceSuccess");
            basicInfoFactorTbl.Columns.Add("IsParentIdInfluenceSuccess");
            basicInfoFactorTbl.Columns.Add("IsReExcIdInfluenceSuccess");

            // Column names line up by index with listTbl above; the two lists must be changed
            // together.
            listColNa.AddRange(new string[] {
                "ParamId", "FromParamId", "ToParamId", "ParamId",
                "FirstParamId", "SecondParamId", "ThirdParamId", "ParamId"
            });



            // For each exported parameter, this loop queues the parameter's insert and then
            // replaces its old NewId with the predicted id wherever that old id appears in the
            // dependent tables.
            foreach (System.Data.DataRow row in basiInfoParamTbl.Rows)
            {
                // The counter is incremented before use, so the first row gets probe+1, the
                // identity its insert is expected to receive.
                factor_mast_commonId++;

                queryX = "insert into BasicInfoParam(CompId,YearId,SemesterId,PtId,CreateTime,Name,DxnId,Code,bdp_Title,bdp_EvalIsParam,bdp_EvalIsParam_montakhab,bdp_HesabTitle,bdp_Hesab_A,bdp_Hesab_B,bdp_HesabType,bdp_HesabCode,bdp_Desc)";

                queryX += " values(" + SqlNumber(row["CompId"]);
                queryX += "," + SqlNumber(row["YearId"]);
                queryX += "," + SqlNumber(row["SemesterId"]);
                queryX += "," + SqlNumber(row["PtId"]);
                queryX += "," + nowTime.ToString();
                queryX += ",N'" + SqlText(row["Name"]) + "'";
                queryX += "," + SqlNumber(row["DxnId"]);
                queryX += "," + SqlNumber(row["Code"]);
                queryX += ",N'" + SqlText(row["bdp_Title"]) + "'";
                queryX += "," + SqlNumber(row["bdp_EvalIsParam"]);
                queryX += "," + SqlNumber(row["bdp_EvalIsParam_montakhab"]);
                queryX += "," + SqlNumber(row["bdp_HesabTitle"]);
                queryX += "," + SqlNumber(row["bdp_Hesab_A"]);
                queryX += "," + SqlNumber(row["bdp_Hesab_B"]);
                queryX += "," + SqlNumber(row["bdp_HesabType"]);
                queryX += "," + SqlNumber(row["bdp_HesabCode"]);
                queryX += ",N'" + SqlText(row["bdp_Desc"]) + "'";
                queryX += ")";

                queries.Add(queryX);


                //change id haye module template

                for (int i = 0; i < listTbl.Count; i++)
                {
                    DataTable _tbl = listTbl[i];

                    // Chooses the marker paired with listColNa[i]. Index 2 is ToParamId of offline
                    // registrations, and indexes 5 and 6 are SecondParamId and ThirdParamId of
                    // factors; every other index uses IsIdInfluenceSuccess. Reordering listTbl or
                    // listColNa requires updating these indexes.
                    string _colName = "IsIdInfluenceSuccess";

                    if (i == 2)
                    {
                        _colName = "IsParentIdInfluenceSuccess";
                    }
                    else if (i == 5)
                    {
                        _colName = "IsParentIdInfluenceSuccess";
                    }
                    else if (i == 6)
                    {
                        _colName = "IsReExcIdInfluenceSuccess";
                    }

                    foreach (DataRow r in _tbl.Rows)
                    {
                        // An already-remapped cell is skipped, so a later parameter whose NewId
                        // equals an id assigned earlier does not overwrite it. Example: with probe
                        // 100, the first row with NewId 5 turns a school's ParamId 5 into 101; if
                        // a later row had NewId 101, that school row is left alone.
                        if (r[_colName] != null && r[_colName].ToString().Equals("Yes"))
                        {
                            continue;
                        }

                        // The old and new ids are matched by comparing their string forms.
                        if (row["NewId"].ToString().Equals(r[listColNa[i]].ToString()))
                        {
                            r[listColNa[i]] = factor_mast_commonId;
                            r[_colName] = "Yes";
                        }
                    }
                }
            }

            pgs.Increase();
            db.ResetDB();

            // The same probe pattern is used for BasicInfoProgram: the blank row's PrgId is read
            // and the row is deleted. nowTimeSch holds that PrgId, not a time, and counts up once
            // per imported program.
            queryX = "insert into BasicInfoProgram(CompId,PrgCode,PrgTypeId,Title,ParamId,bdp_EvalIsParam,bdp_EvalIsParam_montakhab,bdp_HesabTitle,bdp_Hesab_A) values(0,0,0,N'',0,0,0,0,0)";

            long nowTimeSch = db.RunSQLAndGetIdentity(queryX);

            queryX = "delete from BasicInfoProgram where PrgId=" + nowTimeSch.ToString() + ";";

            db.RunSQL(queryX);

            // The parallel lists are reused for the program stage. Each of these four tables has a
            // single PrgId column, so one marker column per table is enough.
            listTbl.Clear();
            listColNa.Clear();

            listTbl.AddRange(new DataTable[] {
               basiInfoDayExtendNightTbl, basiInfoPaymentTypeTbl
              ,basiInfoDiscountTypeTbl,basicInfoOfflineRegTbl
            });

            foreach (DataTable t in listTbl)
            {
                t.Columns.Add("IsPrgIdInfluenceSuccess");
            }

            listColNa.AddRange(new string[] {
                "PrgId","PrgId","PrgId","PrgId"
            });



            // The program inserts use row["ParamId"], which the parameter stage has already
            // rewritten to the new parameter id, so this stage must come after it.
            foreach (System.Data.DataRow row in basiInfoProgramTbl.Rows)
            {
                nowTimeSch++;

                queryX = "insert into BasicInfoProgram(CompId,PrgCode,PrgTypeId,Title,ParamId,bdp_EvalIsParam,bdp_EvalIsParam_montakhab,bdp_HesabTitle,bdp_Hesab_A)";

                queryX += " values(" + SqlNumber(row["CompId"]);
                queryX += "," + SqlNumber(row["PrgCode"]);
                queryX += "," + SqlNumber(row["PrgTypeId"]);
                queryX += ",N'" + SqlText(row["Title"]) + "'";
                queryX += "," + SqlNumber(row["ParamId"]);
                queryX += "," + SqlNumber(row["bdp_EvalIsParam"]);
                queryX += "," + SqlNumber(row["bdp_EvalIsParam_montakhab"]);
                queryX += "," + SqlNumber(row["bdp_HesabTitle"]);
                queryX += "," + SqlNumber(row["bdp_Hesab_A"]);
                queryX += ")";

                queries.Add(queryX);

                //change id haye module template

                for (int i = 0; i < listTbl.Count; i++)
                {
                    DataTable _tbl = listTbl[i];

                    // The same skip-then-match rule as the parameter stage applies, keyed on
                    // IsPrgIdInfluenceSuccess.
                    foreach (DataRow r in _tbl.Rows)
                    {
                        if (r["IsPrgIdInfluenceSuccess"] != null && r["IsPrgIdInfluenceSuccess"].ToString().Equals("Yes"))
                        {
                            continue;
                        }

                        if (row["NewId"].ToString().Equals(r[listColNa[i]].ToString()))
                        {
                            r[listColNa[i]] = nowTimeSch;
                            r["IsPrgIdInfluenceSuccess"] = "Yes";
                        }
                    }
                }
            }

            pgs.Increase();

            db.ResetDB();

            // The same probe pattern is used for BasicInfoOnlineReg. The probe row is deleted by
            // FactorId, the column into which this stage maps online-registration ids in the
            // dependent tables.
            queryX = "insert into BasicInfoOnlineReg(CompId,RegTypeId,Title,ParamId,bdp_EvalIsParam,bdp_EvalIsParam_montakhab,bdp_HesabTitle,bdp_Hesab_A,RegCapacity)";
            queryX += " values(0,0,N'',0,0,0,0,0,0)";

            long nowTimePar = db.RunSQLAndGetIdentity(queryX);

            queryX = "delete from BasicInfoOnlineReg where FactorId=" + nowTimePar.ToString() + ";";

            db.RunSQL(queryX);

            listTbl.Clear();
            listColNa.Clear();

            // These seven tables carry a FactorId that refers to an online registration's NewId,
            // and each gets the single marker IsStudIdInfluenceSuccess.
            listTbl.AddRange(new DataTable[] {
               basicInfoFactorTbl,basicInfoFactorBriefTbl, basicInfoFactorOperToSemesTbl,basicInfoFactorPaymentTypeTbl
            ,basiInfoSchoolTbl,basicInfoFactorOperToDiscountTypeTbl,basicInfoDiscountClmFactBlockTbl
            });

            foreach (DataTable t in listTbl)
            {
                t.Columns.Add("IsStudIdInfluenceSuccess");
            }

            // There is one FactorId entry per table in listTbl, kept at the same indexes.
            listColNa.AddRange(new string[] {
                "FactorId","FactorId","FactorId","FactorId",
                "FactorId","FactorId","FactorId"
            });



            // The online-registration inserts use ParamId values already rewritten at index 7 of
            // the parameter stage.
            foreach (DataRow row in basicInfoOnlineRegTbl.Rows)
            {
                // Counts up from the probe id exactly as in the two earlier stages, so the n-th
                // exported online registration maps to probe+n.
                nowTimePar++;

                queryX = "insert into BasicInfoOnlineReg(CompId,RegTypeId,Title,ParamId,bdp_EvalIsParam,bdp_EvalIsParam_montakhab,bdp_HesabTitle,bdp_Hesab_A,RegCapacity)";

                queryX += " values(" + SqlNumber(row["CompId"]);
                queryX += "," + SqlNumber(row["RegTypeId"]);
                queryX += ",N'" + SqlText(row["Title"]) + "'";
                queryX += "," + SqlNumber(row["ParamId"]);
                queryX += "," + SqlNumber(row["bdp_EvalIsParam"]);
                queryX += "," + SqlNumber(row["bdp_EvalIsParam_montakhab"]);
                queryX += "," + SqlNumber(row["bdp_HesabTitle"]);
                queryX += "," + SqlNumber(row["bdp_Hesab_A"]);
                queryX += "," + SqlNumber(row["RegCapacity"]);
                queryX += ")";

                queries.Add(queryX);

                for (int i = 0; i < listTbl.Count; i++)
                {
                    DataTable _tbl = listTbl[i];

                    foreach (System.Data.DataRow r in _tbl.Rows)
                    {
                        if (r["IsStudIdInfluenceSuccess"] != null && r["IsStudIdInfluenceSuccess"].ToString().Equals("Yes"))
                        {
                            continue;
                        }

                        if (row["NewId"].ToString().Equals(r[listColNa[i]].ToString()))
                        {
                            r[listColNa[i]] = nowTimePar;
                            r["IsStudIdInfluenceSuccess"] = "Yes";
                        }
                    }
                }
            }

            pgs.Increase();

            // From here on, each remaining table becomes one multi-row insert. The header is
            // written once, valuesSeparator is " values" before the first tuple and "," after it,
            // and rowCount prevents queueing a bare header when the table is empty. For example,
            // two school rows give insert ...(...) values(...),(...);.
            int rowCount = 0;
            db.ResetDB();

            queryX = "insert into BasicInfoSchool(ParamId,SchId,SchTypeId,Name,SchTEL,SchSchabKhati,SchFaal,CanEdit,CanDelete,CanPrint,IsActive)";
            string valuesSeparator = " values";

            foreach (DataRow row in basiInfoSchoolTbl.Rows)
            {
                // ParamId here is already the remapped parameter id from the parameter stage.
                queryX += valuesSeparator + "(" + SqlNumber(row["ParamId"]);
                queryX += "," + SqlNumber(row["SchId"]);
                queryX += "," + SqlNumber(row["SchTypeId"]);
                queryX += ",N'" + SqlText(row["Name"]) + "'";
                queryX += "," + SqlNumber(row["SchTEL"]);
                queryX += "," + SqlNumber(row["SchSchabKhati"]);
                queryX += "," + SqlNumber(row["SchFaal"]);
                queryX += "," + SqlNumber(row["CanEdit"]);
                queryX += "," + SqlNumber(row["CanDelete"]);
                queryX += "," + SqlNumber(row["CanPrint"]);
                queryX += "," + SqlNumber(row["IsActive"]);
                queryX += ")";

                valuesSeparator = ",";
                rowCount++;
            }

            queryX += ";";

            if (rowCount > 0)
            {
                queries.Add(queryX);
            }

            pgs.Increase();

            rowCount = 0;
            db.ResetDB();

            // PrgId values in this table were rewritten during the program stage.
            queryX = "insert into BasicInfoDayExtendNight(PrgId,SortOrder,Value)";
            valuesSeparator = " values";

            foreach (DataRow row in basiInfoDayExtendNightTbl.Rows)
            {
                queryX += valuesSeparator + "(" + SqlNumber(row["PrgId"]);
                queryX += "," + SqlNumber(row["SortOrder"]);
                queryX += "," + SqlNumber(row["Value"]) + ")";

                valuesSeparator = ",";
                rowCount++;
            }

            queryX += ";";

            if (rowCount > 0)
            {
                queries.Add(queryX);
            }

            pgs.Increase();

            rowCount = 0;
            db.ResetDB();

            // PrgId values in this table were rewritten during the program stage.
            queryX = "insert into BasicInfoPaymentType(PrgId,PtTypeId,Amount)";
            valuesSeparator = " values";

            foreach (DataRow row in basiInfoPaymentTypeTbl.Rows)
            {
                queryX += valuesSeparator + "(" + SqlNumber(row["PrgId"]);
                queryX += "," + SqlNumber(row["PtTypeId"]);
                queryX += "," + SqlNumber(row["Amount"]) + ")";

                valuesSeparator = ",";
                rowCount++;
            }

            queryX += ";";

            if (rowCount > 0)
            {
                queries.Add(queryX);
            }

            pgs.Increase();

            rowCount = 0;
            db.ResetDB();

            // PrgId values were rewritten during the program stage. The ", " separator used below
            // produces the same SQL as ",".
            queryX = "insert into BasicInfoDiscountType(PrgId,Amount,Percent,CanEdit,CanDelete,CanPrint,IsActive,DiscountKind,MaxAmount,Caption,ShortCaption,IsDefault,Description)";
            valuesSeparator = " values";

            foreach (DataRow row in basiInfoDiscountTypeTbl.Rows)
            {
                queryX += valuesSeparator + "(" + SqlNumber(row["PrgId"]);
                queryX += "," + SqlNumber(row["Amount"]);
                queryX += "," + SqlNumber(row["Percent"]);
                queryX += "," + SqlNumber(row["CanEdit"]);
                queryX += "," + SqlNumber(row["CanDelete"]);
                queryX += "," + SqlNumber(row["CanPrint"]);
                queryX += "," + SqlNumber(row["IsActive"]);
                queryX += "," + SqlNumber(row["DiscountKind"]);
                queryX += "," + SqlNumber(row["MaxAmount"]);
                queryX += ",N'" + SqlText(row["Caption"]) + "'";
                queryX += ",N'" + SqlText(row["ShortCaption"]) + "'";
                queryX += "," + SqlNumber(row["IsDefault"]);
                queryX += ",N'" + SqlText(row["Description"]) + "'";
                queryX += ")";

                valuesSeparator = ", ";
                rowCount++;
            }

            queryX += ";";

            if (rowCount > 0)
            {
                queries.Add(queryX);
            }

            pgs.Increase();

            rowCount = 0;
            db.ResetDB();

            // PrgId, FromParamId and ToParamId hold new ids from the earlier stages. Other ids,
            // such as StudentId and ReExcId, are copied exactly as exported.
            queryX = "insert into BasicInfoOfflineReg(PrgId,Amount,Percent,CanEdit,CanDelete,CanPrint,IsActive,StudentId,RegTime,RegNumber,ReExcId,StartTime,EndTime,Cost,Discount,Comment,FromParamId,FromYearId,ToParamId,ToYearId,RegState,PayedAmount,RemainAmount,Description,Caption,SortOrder)";
            valuesSeparator = " values";

            foreach (DataRow row in basicInfoOfflineRegTbl.Rows)
            {
                queryX += valuesSeparator + "(" + SqlNumber(row["PrgId"]);
                queryX += "," + SqlNumber(row["Amount"]);
                queryX += "," + SqlNumber(row["Percent"]);
                queryX += "," + SqlNumber(row["CanEdit"]);
                queryX += "," + SqlNumber(row["CanDelete"]);
                queryX += "," + SqlNumber(row["CanPrint"]);
                queryX += "," + SqlNumber(row["IsActive"]);
                queryX += "," + SqlNumber(row["StudentId"]);
                queryX += "," + SqlNumber(row["RegTime"]);
                queryX += ",N'" + SqlText(row["RegNumber"]) + "'";
                queryX += "," + SqlNumber(row["ReExcId"]);
                queryX += "," + SqlNumber(row["StartTime"]);
                queryX += "," + SqlNumber(row["EndTime"]);
                queryX += "," + SqlNumber(row["Cost"]);
                queryX += "," + SqlNumber(row["Discount"]);
                queryX += ",N'" + SqlText(row["Comment"]) + "'";
                queryX += "," + SqlNumber(row["FromParamId"]);
                queryX += "," + SqlNumber(row["FromYearId"]);
                queryX += "," + SqlNumber(row["ToParamId"]);
                queryX += "," + SqlNumber(row["ToYearId"]);
                queryX += ",N'" + SqlText(row["RegState"]) + "'";
                queryX += "," + SqlNumber(row["PayedAmount"]);
                queryX += "," + SqlNumber(row["RemainAmount"]);
                queryX += ",N'" + SqlText(row["Description"]) + "'";
                queryX += ",N'" + SqlText(row["Caption"]) + "'";
                queryX += "," + SqlNumber(row["SortOrder"]);
                queryX += ")";

                valuesSeparator = ",";
                rowCount++;
            }

            queryX += ";";

            if (rowCount > 0)
            {
                queries.Add(queryX);
            }

            pgs.Increase();

            rowCount = 0;
            db.ResetDB();

            // FirstParamId, SecondParamId and ThirdParamId hold new parameter ids, and FactorId
            // holds the new online-registration id from the stages above.
            queryX = "insert into BasicInfoFactor(FactorId,FactorNumber,FactorTime,FactorStateId,ExecuterId,CustomerId,RegNumber,Amount,Description,Tax,Total,Cost,Discount,Payable,FactorTitle,FactorDesc,Comment,BankId,BranchId,AccountNumber,IsPaid,IsCanceled,IsPrinted,IsSent,IsLocked,SecondParamId,IsConfirmed,ConfirmDesc,FirstParamId,ConfirmUserId,ConfirmDate,ThirdParamId,PayTypeId,PayCount,PayPeriod,PayStartDate,RefFactorId,RefYearId,RefSchId,RefCompId,SortOrder)";
            valuesSeparator = " values";

            foreach (DataRow row in basicInfoFactorTbl.Rows)
            {
                queryX += valuesSeparator + "(" + SqlNumber(row["FactorId"]);
                queryX += "," + SqlNumber(row["FactorNumber"]);
                queryX += "," + SqlNumber(row["FactorTime"]);
                queryX += "," + SqlNumber(row["FactorStateId"]);
                queryX += "," + SqlNumber(row["ExecuterId"]);
                queryX += "," + SqlNumber(row["CustomerId"]);
                queryX += ",N'" + SqlText(row["RegNumber"]) + "'";
                queryX += "," + SqlNumber(row["Amount"]);
                queryX += ",N'" + SqlText(row["Description"]) + "'";
                queryX += "," + SqlNumber(row["Tax"]);
                queryX += "," + SqlNumber(row["Total"]);
                queryX += "," + SqlNumber(row["Cost"]);
                queryX += "," + SqlNumber(row["Discount"]);
                queryX += "," + SqlNumber(row["Payable"]);
                queryX += ",N'" + SqlText(row["FactorTitle"]) + "'";
                queryX += ",N'" + SqlText(row["FactorDesc"]) + "'";
                queryX += ",N'" + SqlText(row["Comment"]) + "'";
                queryX += "," + SqlNumber(row["BankId"]);
                queryX += "," + SqlNumber(row["BranchId"]);
                queryX += ",N'" + SqlText(row["AccountNumber"]) + "'";
                queryX += "," + SqlNumber(row["IsPaid"]);
                queryX += "," + SqlNumber(row["IsCanceled"]);
                queryX += "," + SqlNumber(row["IsPrinted"]);
                queryX += "," + SqlNumber(row["IsSent"]);
                queryX += "," + SqlNumber(row["IsLocked"]);
                queryX += "," + SqlNumber(row["SecondParamId"]);
                queryX += "," + SqlNumber(row["IsConfirmed"]);
                queryX += ",N'" + SqlText(row["ConfirmDesc"]) + "'";
                queryX += "," + SqlNumber(row["FirstParamId"]);
                queryX += "," + SqlNumber(row["ConfirmUserId"]);
                queryX += ",N'" + SqlText(row["ConfirmDate"]) + "'";
                queryX += "," + SqlNumber(row["ThirdParamId"]);
                queryX += "," + SqlNumber(row["PayTypeId"]);
                queryX += "," + SqlNumber(row["PayCount"]);
                queryX += "," + SqlNumber(row["PayPeriod"]);
                queryX += ",N'" + SqlText(row["PayStartDate"]) + "'";
                queryX += "," + SqlNumber(row["RefFactorId"]);
                queryX += "," + SqlNumber(row["RefYearId"]);
                queryX += "," + SqlNumber(row["RefSchId"]);
                queryX += "," + SqlNumber(row["RefCompId"]);
                queryX += "," + SqlNumber(row["SortOrder"]);
                queryX += ")";

                valuesSeparator = ",";
                rowCount++;
            }

            queryX += ";";

            if (rowCount > 0)
            {
                queries.Add(queryX);
            }

            pgs.Increase();

            rowCount = 0;
            db.ResetDB();

            // FactorId in this table was rewritten during the online-registration stage.
            queryX = "insert into BasicInfoFactorBrief(FactorId,SortOrder,Value)";
            valuesSeparator = " values";

            foreach (DataRow row in basicInfoFactorBriefTbl.Rows)
            {
                queryX += valuesSeparator + "(" + SqlNumber(row["FactorId"]);
                queryX += "," + SqlNumber(row["SortOrder"]);
                queryX += "," + SqlNumber(row["Value"]) + ")";

                valuesSeparator = ",";
                rowCount++;
            }

            queryX += ";";

            if (rowCount > 0)
            {
                queries.Add(queryX);
            }

            pgs.Increase();

            rowCount = 0;
            db.ResetDB();

            // FactorId in this table was rewritten during the online-registration stage.
            queryX = "insert into BasicInfoFactorOperToSemes(FactorId,SemesterNo,Amount)";
            valuesSeparator = " values";

            foreach (DataRow row in basicInfoFactorOperToSemesTbl.Rows)
            {
                queryX += valuesSeparator + "(" + SqlNumber(row["FactorId"]);
                queryX += "," + SqlNumber(row["SemesterNo"]);
                queryX += "," + SqlNumber(row["Amount"]) + ")";

                valuesSeparator = ",";
                rowCount++;
            }

            queryX += ";";

            if (rowCount > 0)
            {
                queries.Add(queryX);
            }

            pgs.Increase();

            rowCount = 0;
            db.ResetDB();

            // FactorId in this table was rewritten during the online-registration stage.
            queryX = "insert into BasicInfoFactorPaymentType(FactorId,Amount,Percent,CanEdit,CanDelete,CanPrint,IsActive,IsDefault,Description)";
            valuesSeparator = " values";

            foreach (DataRow row in basicInfoFactorPaymentTypeTbl.Rows)
            {
                queryX += valuesSeparator + "(" + SqlNumber(row["FactorId"]);
                queryX += "," + SqlNumber(row["Amount"]);
                queryX += "," + SqlNumber(row["Percent"]);
                queryX += "," + SqlNumber(row["CanEdit"]);
                queryX += "," + SqlNumber(row["CanDelete"]);
                queryX += "," + SqlNumber(row["CanPrint"]);
                queryX += "," + SqlNumber(row["IsActive"]);
                queryX += "," + SqlNumber(row["IsDefault"]);
                queryX += ",N'" + SqlText(row["Description"]) + "'";
                queryX += ")";

                valuesSeparator = ",";
                rowCount++;
            }

            queryX += ";";

            if (rowCount > 0)
            {
                queries.Add(queryX);
            }

            pgs.Increase();

            rowCount = 0;
            db.ResetDB();

            // FactorId was rewritten during the online-registration stage; DiscountTypeId is
            // copied as exported.
            queryX = "insert into BasicInfoFactorOperToDiscountType(FactorId,DiscountTypeId,Percent,ClmValue)";
            valuesSeparator = " values";

            foreach (DataRow row in basicInfoFactorOperToDiscountTypeTbl.Rows)
            {
                queryX += valuesSeparator + "(" + SqlNumber(row["FactorId"]);
                queryX += "," + SqlNumber(row["DiscountTypeId"]);
                queryX += "," + SqlNumber(row["Percent"]);
                queryX += "," + SqlNumber(row["ClmValue"]) + ")";

                valuesSeparator = ",";
                rowCount++;
            }

            queryX += ";";

            if (rowCount > 0)
            {
                queries.Add(queryX);
            }

            pgs.Increase();

            rowCount = 0;
            db.ResetDB();

            // FactorId was rewritten during the online-registration stage; ClmId is copied as
            // exported.
            queryX = "insert into BasicInfoDiscountClmFact(FactorId,ClmId,ClmValue)";
            valuesSeparator = " values";

            foreach (DataRow row in basicInfoDiscountClmFactBlockTbl.Rows)
            {
                queryX += valuesSeparator + "(" + SqlNumber(row["FactorId"]);
                queryX += "," + SqlNumber(row["ClmId"]);
                queryX += "," + SqlNumber(row["ClmValue"]) + ")";

                valuesSeparator = ",";
                rowCount++;
            }

            queryX += ";";

            if (rowCount > 0)
            {
                queries.Add(queryX);
            }

            pgs.Increase();

            // These statements are queued after every insert, so they run last in the execution
            // loop.
            queries.Add($"set identity_insert BasicInfoStudent off");
            queries.Add($"set identity_insert BasicInfoParam off");
            queries.Add($"set identity_insert BasicInfoSchool off");
            queries.Add($"set identity_insert BasicInfoProgram off");
            queries.Add($"set identity_insert BasicInfoDayExtendNight off");
            queries.Add($"set identity_insert BasicInfoPaymentType off");
            queries.Add($"set identity_insert BasicInfoDiscountType off");
            queries.Add($"set identity_insert BasicInfoFactor off");
            queries.Add($"set identity_insert BasicInfoFactorBrief off");
            queries.Add($"set identity_insert BasicInfoFactorOperToSemes off");
            queries.Add($"set identity_insert BasicInfoFactorOperToDiscountType off");
            queries.Add($"set identity_insert BasicInfoDiscountClmFact off");
            queries.Add($"set identity_insert BasicInfoOfflineReg off");
            queries.Add($"set identity_insert BasicInfoOnlineReg off");
            queries.Add($"set identity_insert BasicInfoProgram off");
            queries.Add($"set identity_insert Factor off");
            queries.Add($"set identity_insert Factor_Detail off");

            pgs.Increase();

            // This final increment brings the count to 18, filling the bar before the window
            // closes.
            pgs.Increase();
            pgs.Close();

            pgs = PGS.ShowPgs("");
            // A second progress window tracks execution, with one step per queued statement.
            pgs.MaxValue = queries.Count;

            db.ResetDB();

            //baraye ensh aeb queriha b khatat lazem

            foreach (var q in queries)
            {
                string queryF = (q);
                try
                {
                    // Statements run one at a time in list order.
                    db.RunSQL(queryF);
                }
                catch
                {
                    // The first failure closes the progress window, shows the failing SQL text,
                    // disconnects and returns, so later statements are not attempted. This method
                    // issues no rollback, so statements that already ran remain in the database.
                    pgs.Close();

                    FarsiMSG.Show($"احتمالا خطایی در ریخت پاشی پایگاه داده ها وجود دارد: {System.Environment.NewLine}{queryF}");

                    db.DisConnect();

                    return;
                }
                pgs.Increase();
            }

            pgs.Close();
            db.DisConnect();

            // This message is reached only when every queued statement has run without an
            // exception.
            FarsiMSG.Show("فعال سازی اطلاعات درون ریزی با موفقیت به اتمام رسید");


        }
    }
}

/*
 * Calls the central server with JSON posts and, for two operations, writes the results into local
 * tables. Most methods put credentials and criteria into a string dictionary, append an endpoint
 * path to the server base URL, pass both to CommonsCF.GetWebResponseByJson, and hand the response
 * or its error text back to the caller. Only SetCertificateExpireDate and ChangeCompanyName touch
 * the local database: they open a DBAccess on CommonsCF.cnnString, hash a checksum string over the
 * office record in tbOffice, and store a server-supplied sketch encrypted into tSetting. Both
 * build that checksum as a salt, six pipe-separated values and a trailing end marker, and both
 * call ResetDB before each change of TableName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Commons
{
    /// <summary>
    /// Client for the central server. Each method posts a flat string dictionary to a path under
    /// CommonsCF.GetDradarelUrl() and reports failure through the HasError and Error ref parameters
    /// rather than by throwing. On success, reading a key the response lacks throws
    /// KeyNotFoundException.
    /// </summary>
    public class DradarelCenterManager // بانک اطلاعات مرکزی
    {
        /// <summary>
        /// The class has no fields. Every method builds its own request, and any state lives in the
        /// parameters, on the server or in the local tables.
        /// </summary>
        public DradarelCenterManager()
        {
        }

        /// <summary>
        /// Gets the expiry value from the server using the credentials stored in tSetting, then
        /// writes it and a recomputed checksum into tbOffice. On failure the error is shown in a
        /// message box and ExpireDate keeps the value the caller passed in. On success ExpireDate
        /// is set and the local tables are updated.
        /// </summary>
        public void SetCertificateExpireDate(ref long ExpireDate)
        {
            // These locals take the place of the ref error parameters the other methods expose,
            // because this method reports failure only by showing a message.
            bool HasError = false;
            string Error = "";

            // The same key is used to decrypt the stored credentials here and, after the office id
            // is appended, to encrypt the sketch further down.
            string erKey = "ENCRYPTION_KEY_PLACEHOLDER";

            // KeepConnection is turned off and ResetDB is called before TableName is set, so that
            // no table name or field values left over from an earlier use of the DBAccess carry
            // into these reads.
            DBAccess gdbAccess = DBAccess.GetDB(CommonsCF.cnnString);
            gdbAccess.KeepConnection = false;
            gdbAccess.ResetDB();
            gdbAccess.TableName = "tSetting";
            // دریافت اطلاعات برای تاریخ انقضای نسخه نصب شده جدید
            string Username = Functions.Decrypt(gdbAccess.GetValueAsString("fUserName"), erKey);
            string Password = Functions.Decrypt(gdbAccess.GetValueAsString("fPassword"), erKey);
            string SerialNo = Functions.Decrypt(gdbAccess.GetValueAsString("fSerialNo"), erKey);
            // The decrypted fReceiveId must be a numeric string, or Convert.ToInt64 throws before
            // any request is sent.
            long ReceiveId = Convert.ToInt64(Functions.Decrypt(gdbAccess.GetValueAsString("fReceiveId"), erKey));

            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fUserName", Username);
            dicCri.Add("fPassword", Password);
            dicCri.Add("fReceiveId", ReceiveId.ToString());
            dicCri.Add("fSerialNo", SerialNo);

            // The variable holds the endpoint URL, not JSON. The dictionary is sent as the request
            // body.
            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/Office/SetCertificateExpireDate";
            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref Error);
            if (HasError)
            {
                gdbAccess.DisConnect();
                // The connection is closed before the message box opens. The returned DialogResult
                // is not used.
                DialogResult dr = FarsiMSG.Show(Error);
            }
            else
            {
                // Both keys must be present in a successful response, or the indexer throws
                // KeyNotFoundException. Because of Convert.ToInt32, the expiry value must also fit
                // in an int even though ExpireDate is a long.
                string sketch = dicRes["sketch"];
                ExpireDate = Convert.ToInt32(dicRes["fCertificateExpireDate"]);

                // بروز رسانی محلی تاریخ انتقاضای نسخه نصب شده جدید
                gdbAccess.ResetDB();
                // Only the first loaded row is used. If tbOffice is empty, Rows[0] throws
                // IndexOutOfRangeException before anything is written.
                gdbAccess.TableName = "tbOffice";
                DataRow drOffice = gdbAccess.LoadRecords().Rows[0];

                // officeId is fTafsilId parsed as a long. It goes into the checksum as the third
                // value and is also added to the sketch encryption key.
                long officeId = Convert.ToInt64(drOffice["fTafsilId"].ToString());
                string cry = "";
                // The checksum input is salt, tafsil id, title, office id, fNo, expiry and stuff
                // type, joined by "|" and ending with "|end". For tafsil "12", title "A", fNo "3",
                // expiry 500 and stuff type "2", it becomes the salt followed by
                // "12|A|12|3|500|2|end". Changing the order, a separator or the end marker changes
                // the hash.
                cry = "CHECKSUM_SALT_PLACEHOLDER"; cry += drOffice["fTafsilId"].ToString(); cry += "|";
                cry += drOffice["fOfficeTitle"].ToString(); cry += "|";
                cry += officeId.ToString(); cry += "|";
                cry += drOffice["fNo"].ToString(); cry += "|";
                cry += ExpireDate.ToString(); cry += "|";
                cry += drOffice["fStuffTypeId"].ToString(); cry += "|end";

                // The whole string is passed through RepairFarsiText before hashing, so the title
                // is hashed in its repaired form.
                cry = Functions.RepairFarsiText(cry);
                string fCheckSum = Functions.Hash(cry);

                // The new expiry and its checksum are written in the same Update, so the stored
                // checksum matches the stored expiry.
                gdbAccess.AddFieldValue("fCertificateExpireDate", ExpireDate);
                gdbAccess.AddFieldValue("fCheckSum", fCheckSum);
                gdbAccess.Update();

                // The sketch key is the shared key followed by the office id. Decrypting it
                // therefore needs that same office id.
                sketch = Functions.Encrypt(sketch, erKey + officeId.ToString());
                gdbAccess.ResetDB();
                gdbAccess.TableName = "tSetting";
                gdbAccess.AddFieldValue("fSketch", sketch);
                // rowAffected is not checked here, unlike in ChangeCompanyName.
                int rowAffected = gdbAccess.Update();

                gdbAccess.DisConnect();
            }

        }

        /// <summary>
        /// Returns the server's current date as an int, or 0 on failure with the error text in
        /// Error. Callers must check HasError, because 0 is also what they see on failure.
        /// </summary>
        public int GetNowDate(ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            // The request carries one fixed pair; no caller input is sent.
            dicCri.Add("nowDate", "nowDate");

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/NowDate/GetNowDate";
            HasError = false;
            string _Error = "";


            // The helper writes into the local _Error, and Error is assigned explicitly in each
            // branch, so Error is always overwritten.
            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                return 0;
            }
            else
            {
                Error = "";
                // The response must contain NowDate with an int-sized numeric value. Otherwise
                // KeyNotFoundException, FormatException or OverflowException is thrown.
                return Convert.ToInt32(dicRes["NowDate"]);
            }
        }

        /// <summary>
        /// Returns the office title for the given credentials and puts the server's sketch into
        /// SoftwareParts. On failure it returns "" and leaves SoftwareParts as the caller passed
        /// it.
        /// </summary>
        public string GetCompanyTitle(string Username, string Password, long ReceiveId, string SerialNo, ref string SoftwareParts, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fUserName", Username);
            dicCri.Add("fPassword", Password);
            dicCri.Add("fReceiveId", ReceiveId.ToString());
            // ToString is called on SerialNo, so a null serial throws NullReferenceException here.
            dicCri.Add("fSerialNo", SerialNo.ToString());

            // ChangeCompanyName posts the same credential set to this same endpoint and then also
            // writes the result locally.
            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/MasterData/GetCompanyTitle";
            HasError = false;
            string _Error = "";


            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                return "";
            }
            else
            {
                Error = "";
                SoftwareParts = dicRes["sketch"];
                return dicRes["fOfficeTitle"];
            }
        }


        /// <summary>
        /// Returns an office title and fills TafsilId, pic and AllCount from one response. On
        /// failure it returns "" and leaves all three ref outputs unchanged.
        /// </summary>
        public string GetFruit(string Username, string Password, long ReceiveId, string SerialNo, long LastStuffTypeId, ref long TafsilId, ref string pic, ref int AllCount, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fUserName", Username);
            dicCri.Add("fPassword", Password);
            dicCri.Add("fReceiveId", ReceiveId.ToString());
            dicCri.Add("fSerialNo", SerialNo.ToString());
            // LastStuffTypeId is sent as given; this method does not change or track it.
            dicCri.Add("LastStuffTypeId", LastStuffTypeId.ToString());

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/GeneralLib/GetFruit";
            HasError = false;
            string _Error = "";

            // This is the only call here that uses the helper overload with an extra false
            // argument.
            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, false, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                return "";
            }
            else
            {
                Error = "";
                // tafsilId and allCount must parse as numbers, or Convert throws after pic may
                // already be unset.
                TafsilId = Convert.ToInt64(dicRes["tafsilId"]);
                pic = dicRes["pic"];
                AllCount = Convert.ToInt32(dicRes["allCount"]);
                return dicRes["fOfficeTitle"];
            }
        }

        /// <summary>
        /// Returns the raw response dictionary in both branches. On success Error is left as the
        /// caller passed it, so callers must test HasError rather than Error. The same pattern
        /// holds for the other methods that return a dictionary without clearing Error.
        /// </summary>
        public Dictionary<string, string> GetUpdateSate(string Username, string Password, string UpdateCode, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fUserName", Username);
            dicCri.Add("fPassword", Password);
            dicCri.Add("fUpdateCode", UpdateCode);

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/Update/GetLastUpdateState";
            HasError = false;
            string _Error = "";


            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                // On failure the caller gets whatever dictionary the helper returned alongside the
                // error, so its contents should not be relied on.
                return dicRes;
            }
            else
                return dicRes;
        }



        /// <summary>
        /// Sends the keywords under fHelpKey2 and returns the response unchanged.
        /// </summary>
        public Dictionary<string, string> GetHelpFiles(string Keywords, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fHelpKey2", Keywords);

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/MasterDetail/GetHelpFiles";
            HasError = false;
            string _Error = "";


            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                return dicRes;
            }
            else
                return dicRes;
        }

        /// <summary>
        /// Asks the server for the latest version number of one help file and compares it locally.
        /// Version itself is not sent.
        /// </summary>
        public bool ExistHelpFileNewVersion(int HelpId, int Version, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("HelpId", HelpId.ToString());

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/MasterDetail/ExistHelpFileNewVersion";
            HasError = false;
            string _Error = "";

            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                return false;
            }
            else
            {
                Error = "";
                int newVersion = Convert.ToInt32(dicRes["versionNo"]);
                // The check is a strict greater-than. For example, server 5 with local 4 gives
                // true, while 5 against 5 gives false. On failure the method also returns false,
                // so HasError tells a failure apart from an up-to-date file.
                if (newVersion > Version)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// This method and the Salary* methods below differ only in endpoint path and, for
        /// GetSalaryJobs, one extra criterion. Each sends credentials with fYearNo and returns the
        /// response dictionary as is.
        /// </summary>
        public Dictionary<string, string> GetTaxInsuranceTable(string Username, string Password, int YearNo, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fUserName", Username);
            dicCri.Add("fPassword", Password);
            dicCri.Add("fYearNo", YearNo.ToString());

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/MasterData/GetTaxInsuranceTable";
            HasError = false;
            string _Error = "";


            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                return dicRes;
            }
            else
                return dicRes;
        }

        public Dictionary<string, string> GetSalaryRastes(string Username, string Password, int YearNo, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fUserName", Username);
            dicCri.Add("fPassword", Password);
            dicCri.Add("fYearNo", YearNo.ToString());

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/MasterData/GetSalaryRastes";
            HasError = false;
            string _Error = "";


            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                return dicRes;
            }
            else
                return dicRes;
        }

        public Dictionary<string, string> GetSalaryEducationDegrees(string Username, string Password, int YearNo, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fUserName", Username);
            dicCri.Add("fPassword", Password);
            dicCri.Add("fYearNo", YearNo.ToString());

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/MasterData/GetSalaryEducationDegrees";
            HasError = false;
            string _Error = "";


            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                return dicRes;
            }
            else
                return dicRes;
        }

        public Dictionary<string, string> GetSalaryEducationExperienceEquivalent(string Username, string Password, int YearNo, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fUserName", Username);
            dicCri.Add("fPassword", Password);
            dicCri.Add("fYearNo", YearNo.ToString());

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/MasterData/GetSalaryEducationExperienceEquivalent";
            HasError = false;
            string _Error = "";


            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                return dicRes;
            }
            else
                return dicRes;
        }

        /// <summary>
        /// LastJobId is sent along with the year; the method passes it through without using it
        /// locally.
        /// </summary>
        public Dictionary<string, string> GetSalaryJobs(string Username, string Password, int YearNo, int LastJobId, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fUserName", Username);
            dicCri.Add("fPassword", Password);
            dicCri.Add("fYearNo", YearNo.ToString());
            dicCri.Add("LastJobId", LastJobId.ToString());

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/MasterData/GetSalaryJobs";
            HasError = false;
            string _Error = "";


            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                return dicRes;
            }
            else
                return dicRes;
        }

        public Dictionary<string, string> GetSalaryBasePriceTable(string Username, string Password, int YearNo, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fUserName", Username);
            dicCri.Add("fPassword", Password);
            dicCri.Add("fYearNo", YearNo.ToString());

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/MasterData/GetSalaryBasePriceTable";
            HasError = false;
            string _Error = "";


            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                return dicRes;
            }
            else
                return dicRes;
        }

        public Dictionary<string, string> GetSalaryPaymentTypes(string Username, string Password, int YearNo, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fUserName", Username);
            dicCri.Add("fPassword", Password);
            dicCri.Add("fYearNo", YearNo.ToString());

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/MasterData/GetSalaryPaymentTypes";
            HasError = false;
            string _Error = "";


            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                return dicRes;
            }
            else
                return dicRes;
        }

        public Dictionary<string, string> GetSalaryPaymentTypePrices(string Username, string Password, int YearNo, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fUserName", Username);
            dicCri.Add("fPassword", Password);
            dicCri.Add("fYearNo", YearNo.ToString());

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/MasterData/GetSalaryPaymentTypePrices";
            HasError = false;
            string _Error = "";


            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                return dicRes;
            }
            else
                return dicRes;
        }

        public Dictionary<string, string> GetSalarySettingTable(string Username, string Password, int YearNo, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fUserName", Username);
            dicCri.Add("fPassword", Password);
            dicCri.Add("fYearNo", YearNo.ToString());

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/MasterData/GetSalarySettingTable";
            HasError = false;
            string _Error = "";


            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                return dicRes;
            }
            else
                return dicRes;
        }

        /// <summary>
        /// Validity rests only on whether the helper reported an error. The response contents are
        /// not read, so any successful reply counts as a valid client.
        /// </summary>
        public bool IsValidClient(string Username, string Password, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fUserName", Username);
            dicCri.Add("fPassword", Password);

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/Office/IsValidClient";
            HasError = false;
            string _Error = "";

            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                return false;
            }
            else
            {
                Error = "";
                return true;
            }
        }

        /// <summary>
        /// Fills Mobile and Email for a receive id. On failure both are cleared to "", so callers
        /// never see stale contact data.
        /// </summary>
        public void GetReceiveClientUsername(long ReceiveId, ref string Mobile, ref string Email, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fReceiveId", ReceiveId.ToString());

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/Office/GetReceiveClientUsername";
            HasError = false;
            string _Error = "";

            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Mobile = "";
                Email = "";
                Error = _Error;
            }
            else
            {
                Mobile = dicRes["fMobile"];
                Email = dicRes["fEMail"];
                // Error gets the helper's message text in both branches, not a fixed "".
                Error = _Error;
            }
        }


        /// <summary>
        /// Gets the office title from the server and stores it locally in three writes: the
        /// encrypted title in tSetting, the plain title with a new checksum in tbOffice, and the
        /// re-encrypted sketch in tSetting. It returns the title on success or "" with HasError
        /// set.
        /// </summary>
        public string ChangeCompanyName(string Username, string Password, long ReceiveId, string SerialNo, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fUserName", Username);
            dicCri.Add("fPassword", Password);
            dicCri.Add("fReceiveId", ReceiveId.ToString());
            dicCri.Add("fSerialNo", SerialNo);

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/MasterData/GetCompanyTitle";
            HasError = false;
            string _Error = "";


            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                return "";
            }
            else
            {

                string companyTitle = dicRes["fOfficeTitle"];
                string sketch = dicRes["sketch"];

                try
                {
                    string erKey = "ENCRYPTION_KEY_PLACEHOLDER";
                    DBAccess gdbAccess = DBAccess.GetDB(CommonsCF.cnnString);
                    gdbAccess.KeepConnection = false;
                    gdbAccess.ResetDB();
                    gdbAccess.TableName = "tSetting";

                    // The stored value is kept exactly as stored, already encrypted, so it can be
                    // written back unchanged if the tbOffice step fails.
                    string bakCompanyTitle = gdbAccess.GetValueAsString("fOfficeTitle");

                    // ابتدا آمار نام موسسه را ویرایش کنیم
                    gdbAccess.AddFieldValue("fOfficeTitle", Functions.Encrypt(Functions.RepairFarsiText(companyTitle), erKey));

                    // If zero rows are affected, the method stops before tbOffice is touched, so
                    // nothing has changed yet and no rollback is needed.
                    int rowAffected = gdbAccess.Update();

                    if (rowAffected == 0)
                    {
                        gdbAccess.DisConnect();
                        HasError = true;
                        Error = "خطا در تعمیر نام موسسه درج شده در رایانه شما";
                        return "";
                    }

                    // ویرایش رکورد متمرکز مربوط به اطلاعات موسسه جاری
                    gdbAccess.ResetDB();
                    gdbAccess.TableName = "tbOffice";

                    string cry = "";
                    // The checksum values other than title and receive id are read from tbOffice
                    // through GetValueAsString before the update. The layout is the same six-value
                    // form SetCertificateExpireDate builds, with ReceiveId as the third value and
                    // the current fCertificateExpireDate as the fifth.
                    cry = "CHECKSUM_SALT_PLACEHOLDER"; cry += gdbAccess.GetValueAsString("fTafsilId"); cry += "|";
                    cry += Functions.RepairFarsiText(companyTitle); cry += "|";
                    cry += ReceiveId; cry += "|";
                    cry += gdbAccess.GetValueAsString("fNo"); cry += "|";
                    cry += gdbAccess.GetValueAsString("fCertificateExpireDate"); cry += "|";
                    cry += gdbAccess.GetValueAsString("fStuffTypeId"); cry += "|end";

                    // The title was already repaired when it was appended, and the whole string is
                    // repaired again before hashing.
                    cry = Functions.RepairFarsiText(cry);
                    // محاسبه امضاء پردازش
                    string fCheckSum = Functions.Hash(cry);

                    gdbAccess.ResetDB();
                    gdbAccess.TableName = "tbOffice";

                    // The tbOffice title is stored as received and unencrypted, while tSetting
                    // holds the repaired and encrypted form.
                    gdbAccess.AddFieldValue("fOfficeTitle", companyTitle);
                    gdbAccess.AddFieldValue("fCheckSum", fCheckSum);

                    rowAffected = gdbAccess.Update();

                    // If the tbOffice update affects no rows, the earlier tSetting title is
                    // restored from the backup. That way the two tables do not disagree, and the
                    // call still reports failure.
                    if (rowAffected == 0)
                    {
                        // به مقدار قبلی تغییر داده شود
                        gdbAccess.ResetDB();
                        gdbAccess.TableName = "tSetting";

                        gdbAccess.AddFieldValue("fOfficeTitle", bakCompanyTitle);

                        rowAffected = gdbAccess.Update();

                        HasError = true;
                        Error = "خطا در تعمیر نام موسسه درج شده در رایانه شما";
                        return "";
                    }

                    // The sketch key here uses CommonsCF.Setting.OfficeId, whereas
                    // SetCertificateExpireDate uses fTafsilId read from tbOffice.
                    sketch = Functions.Encrypt(sketch, erKey + CommonsCF.Setting.OfficeId.ToString());

                    gdbAccess.ResetDB();
                    gdbAccess.TableName = "tSetting";

                    gdbAccess.AddFieldValue("fSketch", sketch);

                    rowAffected = gdbAccess.Update();

                    gdbAccess.DisConnect();
                    HasError = false;
                    return companyTitle;
                }
                catch
                {
                    HasError = true;
                    Error = "خطا در تعمیر نام موسسه درج شده در رایانه شما";
                    return "";
                }
            }

        }

        /// <summary>
        /// Sends the registration details, including the disk serial, with CompanyType under the
        /// key fStuffTypeId. It returns the response in both branches and clears Error only on
        /// success.
        /// </summary>
        public Dictionary<string, string> RegisterApp(string Username, string Password, long ReceiveId, string SerialNo
            , string HddSn, int CompanyType, int SenfType, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fUserName", Username);
            dicCri.Add("fPassword", Password);
            dicCri.Add("fReceiveId", ReceiveId.ToString());
            dicCri.Add("fSerialNo", SerialNo);
            dicCri.Add("fHddSn", HddSn);
            dicCri.Add("fStuffTypeId", CompanyType.ToString());
            dicCri.Add("fSenfType", SenfType.ToString());

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/Office/RegisterApp";
            HasError = false;
            string _Error = "";

            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                return dicRes;
            }
            else
            {
                Error = "";
                return dicRes;
            }
        }

        /// <summary>
        /// Returns the server's reset code, or "" on failure. On success Error is not cleared, and
        /// a missing resetPassCode key throws KeyNotFoundException.
        /// </summary>
        public string GetResetPassCode(string Username, string Password, long ReceiveId, string SerialNo, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fUserName", Username);
            dicCri.Add("fPassword", Password);
            dicCri.Add("fReceiveId", ReceiveId.ToString());
            dicCri.Add("fSerialNo", SerialNo);

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/MasterData/GetResetPassCode";
            HasError = false;
            string _Error = "";


            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                return "";
            }
            else
            {
                string resetPassCode = dicRes["resetPassCode"];
                return resetPassCode;
            }
        }


        /// <summary>
        /// ToNos and Msgs are each sent as one string as given. No splitting or validation is done
        /// on this side.
        /// </summary>
        public Dictionary<string, string> SendSmses(string Username, string Password, string ToNos, string Msgs, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fUserName", Username);
            dicCri.Add("fPassword", Password);
            dicCri.Add("ToNos", ToNos);
            dicCri.Add("Msgs", Msgs);

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/MasterData/SendSmses";
            HasError = false;
            string _Error = "";


            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                return dicRes;
            }
            else
                return dicRes;
        }

        /// <summary>
        /// SmsPatternType is sent as its decimal text, and the response is returned unchanged.
        /// </summary>
        public Dictionary<string, string> GetSmsPatterns(string Username, string Password, int SmsPatternType, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fUserName", Username);
            dicCri.Add("fPassword", Password);
            dicCri.Add("SmsPatternType", SmsPatternType.ToString());

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/Sms/GetSmsPatterns";
            HasError = false;
            string _Error = "";


            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                return dicRes;
            }
            else
                return dicRes;
        }

        /// <summary>
        /// Submits a pattern text for one pattern type. The result comes back only as the raw
        /// response dictionary and the HasError and Error pair.
        /// </summary>
        public Dictionary<string, string> RequestSmsPattern(string Username, string Password, int SmsPatternType,
            string PatternText, ref bool HasError, ref string Error)
        {
            Dictionary<string, string> dicCri = new Dictionary<string, string>();
            dicCri.Add("fUserName", Username);
            dicCri.Add("fPassword", Password);
            dicCri.Add("SmsPatternType", SmsPatternType.ToString());
            dicCri.Add("PatternText", PatternText);

            string PostedJsonString = CommonsCF.GetDradarelUrl() + "DB/Sms/RequestSmsPattern";
            HasError = false;
            string _Error = "";

            Dictionary<string, string> dicRes = CommonsCF.GetWebResponseByJson(PostedJsonString, dicCri, ref HasError, ref _Error);
            if (HasError)
            {
                Error = _Error;
                return dicRes;
            }
            else
                return dicRes;
        }
    }


}

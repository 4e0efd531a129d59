/*
 * Loads users from the Users table and works with the packed role number stored with each user.
 * Login reads the office id from Sys_Setting, hashes it together with the lowercased username and
 * the password, and matches that hash against the stored Password column. Both loaders then map a
 * row into a UserClass in the same way. Roles are stored as a decimal number in which each digit
 * equal to 1 marks one role, and GetRoles, GetRolesStr, HasRole and CreateRoles convert between
 * that number, role lists and text. Role security keys are hashes of the office id, the lowercased
 * username and the role number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Commons
{
    public class UserManager
    {
        public UserManager()
        {
        }

        /// <summary>
        /// The office id must be read before the Users query because it is part of the password
        /// hash; the method returns null when no row matches.
        /// </summary>
        public UserClass GetUserByLogin(DBAccess db, string Username, string Password)
        {
            db.ResetDB();
            db.TableName = "Sys_Setting";
            long OfficeId = db.GetValueAsLong("Id");

            db.ResetDB();
            string Key = _KeyGenerator(OfficeId, Username, Password);

            db.TableName = "Users";
            // The username is lowercased and passed through Functions.ConvertToValidDbString; only
            // the hash of the password appears in the query.
            db.Condition = "Username LIKE '" + Functions.ConvertToValidDbString( Username.ToLower()) +
                           "' AND Password='" + Key + "'";

            DataTable dt = db.LoadRecords();
            if (db.IsEmptyTable(dt))
                return null;

            // Only the first matching row is used.
            DataRow dr = dt.Rows[0];

            UserClass copInfo = new UserClass();

            // The Namefamily column fills Firstname.
            copInfo.Firstname = dr["Namefamily"].ToString();
            copInfo.ID = Convert.ToInt64( dr["Id"].ToString());
            copInfo.Lastname = dr["Lastname"].ToString();

            copInfo.Photo = null;

            // A database null turns into an empty string here, so such a photo stays null instead
            // of failing the byte[] cast.
            if (dr["Photo"] != null)
                if (dr["Photo"].ToString().Equals("") == false)
                    copInfo.Photo = (byte[])dr["Photo"];

            copInfo.Roles = GetRoles(Convert.ToInt32(dr["Roles"].ToString()));

            copInfo.Username = dr["Username"].ToString();
            copInfo.UserState = (UserStates)Convert.ToInt32(dr["UserType"].ToString());


            if( dr["EmployeeTafsilId"] != null)
                if (dr["EmployeeTafsilId"].ToString().Equals("") == false)
                    copInfo.EmployeeTafsilId = Convert.ToInt64(dr["EmployeeTafsilId"].ToString());



            return copInfo;
        }

		/// <summary>
		/// Uses the same row-to-UserClass mapping as GetUserByLogin, but selects by Id alone;
		/// returns null when no row exists.
		/// </summary>
		public UserClass GetUserByID(DBAccess db, long UserId)
        {
            db.ResetDB();
            db.TableName = "Users";
            db.Condition = "ID=" + UserId.ToString(); 

            DataTable dt = db.LoadRecords();
            if (db.IsEmptyTable(dt))
                return null;

            DataRow dr = dt.Rows[0];

            UserClass copInfo = new UserClass();

            copInfo.Firstname = dr["Namefamily"].ToString();
            copInfo.ID = Convert.ToInt64(dr["Id"].ToString());
            copInfo.Lastname = dr["Lastname"].ToString();
            copInfo.Photo = null;


            if (dr["Photo"] != null)
                if (dr["Photo"].ToString().Equals("") == false)
                    copInfo.Photo = (byte[])dr["Photo"];

            copInfo.Roles = GetRoles(Convert.ToInt32(dr["Roles"].ToString()));

            copInfo.Username = dr["Username"].ToString();
            copInfo.UserState = (UserStates)Convert.ToInt32(dr["UserType"].ToString());

            if (dr["EmployeeTafsilId"] != null)
                if (dr["EmployeeTafsilId"].ToString().Equals("") == false)
                    copInfo.EmployeeTafsilId = Convert.ToInt64(dr["EmployeeTafsilId"].ToString());

            return copInfo;
        }
        /// <summary>
        /// Builds the stored password form, the hash of "office@lowercased username@password"; for
        /// example, office 7, user "User" and password "x" hash the text "7@user@x".
        /// </summary>
        string _KeyGenerator(long OfficeId, string SerialId, string Password)
        {
            string Key = OfficeId.ToString() + "@" + SerialId.ToLower() + "@" + Password;
            Key = Functions.Hash(Key);
            return Key;
        }
        /// <summary>
        /// Reads the number one digit at a time, lowest first. Each digit equal to 1 adds the role
        /// whose value is the current place value; the place value starts at
        /// AccountingYearDefinition1's value and is multiplied by 10 for each digit. For 101 this
        /// adds the start value and a hundred times it. Digits other than 0 and 1 are skipped but
        /// still move on to the next place.
        /// </summary>
        public List<UserRoles> GetRoles(int roles)
        {
            List<UserRoles> res = new List<UserRoles>();

            int nth = (int)UserRoles.AccountingYearDefinition1;

            while (roles > 0)
            {
                int val = roles % 10;

                if (val == 1)
                    res.Add((UserRoles)nth);

                roles = (roles - val) / 10;
                nth = nth * 10;
            }

            return res;

        }
        /// <summary>
        /// Walks the digits the same way as GetRoles, but joins the place values with "-", lowest
        /// first.
        /// </summary>
        public string GetRolesStr(int roles)
        {
            string res = "";

            int nth = (int)UserRoles.AccountingYearDefinition1;

            while (roles > 0)
            {
                int val = roles % 10;

                if (val == 1)
                {
                    if ( res.Equals("")==false)
                        res += "-";

                    res += nth.ToString( );
                }

                roles = (roles - val) / 10;
                nth = nth * 10;
            }

            return res;
        }
        /// <summary>
        /// Joins the numeric values of the listed roles with "-" in list order; an empty list gives
        /// an empty string.
        /// </summary>
        public string GetRolesStr(List<UserRoles> roles)
        {
            string res = "";

            foreach (UserRoles role in roles)
            {

                if (res.Equals("") == false)
                    res += "-";

                res += ((int)role).ToString();

            }
            return res;
        }
        /// <summary>
        /// Zero means no restriction and returns true. Otherwise the method drops one decimal digit
        /// for each factor of 10 in the role's value and checks the digit it reaches. A role value
        /// of 100 with roles 101 drops two digits, finds 1 and returns true; with roles 11 it finds
        /// 0 and returns false.
        /// </summary>
        public bool HasRole(int roles, UserRoles role)
        {
            if (roles == 0)
                return true;

            int nth = (int)role;

            int num = roles % 10;

            while (nth > 1)
            {
                int val = roles % 10;

                roles = (roles - val) / 10;

                nth = nth / 10;

                num = roles % 10;

            }

            return (num == 1);
        }
        /// <summary>
        /// Reverses GetRoles when each role value is a distinct power of ten, since the sum then
        /// sets one digit per role. A role listed twice is added twice and leaves a 2 in its place,
        /// which GetRoles and HasRole do not count as set.
        /// </summary>
        public int CreateRoles(List<UserRoles> roles)
        {
            int res = 0;

            foreach (UserRoles role in roles)

                res += (int)role;

            return res;
        }
        /// <summary>
        /// Uses the same hash layout as the password key, with the role number in the last place.
        /// </summary>
        private string _KeyGenerator(long OfficeId, string SerialId,  int Roles)
        {
            string str = OfficeId.ToString() + "@" + SerialId.ToLower() + "@" + Roles.ToString();

            string Key2 = OfficeId.ToString() + "@" + SerialId.ToLower() + "@" + Roles.ToString();
            Key2 = Functions.Hash(Key2);

            return Key2;
        }
        /// <summary>
        /// Recomputes the role key and compares it exactly with the given one; any change to the
        /// office id, the username (apart from case) or the role number makes the check fail.
        /// </summary>
        public bool IsValueRolesSecurityKey(long OfficeId, string Username, int Roles, string SecurityKey)
        {
            string key = OfficeId.ToString() + "@" + Username.ToLower() + "@" + Roles.ToString();
            string md5 = Functions.Hash(key);

            return md5.Equals(SecurityKey);

        }

        /// <summary>
        /// Rejects the username if any listed entry occurs anywhere in it, so a listed word is
        /// rejected even inside a longer word. The search is case-sensitive, which is why AND, OR
        /// and XOR appear in both casings. The list also holds punctuation, a space and several
        /// other character sequences.
        /// </summary>
        public bool IsValidUsernameCharacters(string username)
        {
            List<string> ChrList = new List<string>();
            ChrList.Add("'");
            ChrList.Add("@");
            ChrList.Add("#");
            ChrList.Add("$");
            ChrList.Add("%");
            ChrList.Add("^");
            ChrList.Add("&");
            ChrList.Add("*");
            ChrList.Add("-");
            ChrList.Add("+");
            ChrList.Add("=");
            ChrList.Add("~");
            ChrList.Add("`");
            ChrList.Add("|");
            ChrList.Add("â");
            ChrList.Add("ù");
            ChrList.Add("å");
            ChrList.Add("Â");
            ChrList.Add("Ù");
            ChrList.Add("Å");
            ChrList.Add("AND");
            ChrList.Add("OR");
            ChrList.Add("XOR");
            ChrList.Add("and");
            ChrList.Add("or");
            ChrList.Add("xor");
            ChrList.Add("AénÑ");
            ChrList.Add("AÔäÇÓ");
            ChrList.Add("ÔäÇÓ");
            ChrList.Add("ãäÇÓÈÊ");
            ChrList.Add("ËÈÊ");
            ChrList.Add("ÌÓÊÌæ");
            ChrList.Add("AÛÈÇÑ");

            ChrList.Add("؟");
            ChrList.Add("ض");
            ChrList.Add("یِ");
            ChrList.Add("ئ");
            ChrList.Add("¸ـ");
            ChrList.Add("¬ـ");
            ChrList.Add("ظ");

            ChrList.Add(" ");


            foreach (string error in ChrList)
            {
                if ( username.IndexOf(error) >= 0)
                    return false ;
            }

            return true;
        }
    }
}

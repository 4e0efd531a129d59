/*
 * Holds the signed-in user's identity, photo, state and roles, and decides whether that user may
 * open a given menu. HasAccessToMenu looks up the menu row for this user and key. It accepts the
 * row only when a hash of the office id, the row's Options and the row's Roles equals the row's
 * IsReleasedMenu value.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Commons
{
    public class UserClass
    {
        public long ID = 0;
        public string Username = "";

        public string Firstname = "";
        public string Lastname = "";
        public byte[] Photo;
        public UserStates UserState;

        public List<UserRoles> Roles = new List<UserRoles>();

        /// <summary>
        /// -1 means no employee id; UserManager overwrites it only when the column holds a value.
        /// </summary>
        public long EmployeeTafsilId = -1;

        public UserClass()
        {

        }

        public bool HasAccessToMenu(DBAccess db,string MenuKey)
        {
            // A null role list grants every menu and an empty list grants none; the Admin role
            // grants every menu without a database lookup.
            if (Roles == null )
                return true;

            if (Roles.Count == 0)
                return false;

            if (Roles.IndexOf(UserRoles.Admin) >= 0)
                return true;

            string r = "";

            foreach (UserRoles ur in Roles)
            {
                if (r.Equals(""))
                    r += "-";


                r += ((int)ur).ToString();
            }

            db.ResetDB();
            db.TableName = "Menu";

            // The key goes through Functions.ConvertToValidDbString before it is put into the
            // condition; when several rows match, the first one ordered by FirstRoles is used.
            DataRow dr = db.GetFirstRow("Menu", "MenuKey='" + Functions.ConvertToValidDbString(MenuKey) + "' AND UserId=" + this.ID +" ORDER BY FirstRoles" );

            if (dr == null)
            {
                return false;
            }

            else
            {

                string str = CommonsCF.Setting.OfficeId.ToString() + "@" +
                              dr["Options"].ToString() + "@" + dr["Roles"].ToString();

             if( Functions.Hash(str).Equals( dr["IsReleasedMenu"].ToString()))
                return true;

             return false;
            }

        }
    }
}

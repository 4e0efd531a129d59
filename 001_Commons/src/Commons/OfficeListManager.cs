/*
 * Keeps a JSON array of office connection settings in config/officeList.json, which is resolved
 * against the current working directory. Each call reads the file, removes entries for the given
 * office id, appends the new entry and writes the whole array back.
 */
#region using

using System.Linq;
using System.ComponentModel.Design;
using System.IO;
using System.Management;
using System.Security.Cryptography.X509Certificates;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Web;
using Janus.Windows.GridEX;
using WeifenLuo.WinFormsUI.Docking;
using Newtonsoft.Json;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using NCalc;

#endregion

namespace Commons
{
    public  sealed class OfficeListManager
    {
        /// <summary>
        /// A relative path, unlike LastState's path under the install path.
        /// </summary>
        string FileName = "config" + Path.DirectorySeparatorChar + "officeList.json";

        /// <summary>
        /// Adds the office to the list file, replacing an entry with the same office id.
        /// </summary>
        public void AddToOfficeList(long OfficeId, string Title, DatabaseTypes DatabaseType, string Server, string Database
                                    , string User, string Password, int Port)
        {
            JArray list = new JArray();
            if (File.Exists(FileName))
            {
                // A file holding text that is not a JSON array makes Parse throw, and nothing is
                // written.
                list = JArray.Parse(File.ReadAllText(FileName));
            }

            // Matches are copied with ToList first, because removing tokens while still
            // enumerating the array itself would change it mid-loop.
            foreach (JToken item in list.Where(o => (long)o["OfficeId"] == OfficeId).ToList())
            {
                item.Remove();
            }

            JObject office = new JObject();
            office["OfficeId"] = OfficeId;
            office["Title"] = Title;
            // The enum is stored as its integer value.
            office["DatabaseType"] = (int)DatabaseType;
            office["Server"] = Server;
            office["Database"] = Database;
            office["User"] = User;
            office["Password"] = Password;
            office["Port"] = Port;
            list.Add(office);

            Directory.CreateDirectory("config");
            File.WriteAllText(FileName, list.ToString());
        }
    }
}

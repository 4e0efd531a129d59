/*
 * Persists small per-office UI state values, such as a form's last choices, as one text line per
 * entry in a "last.state" file under the install path's config folder. LastStateItem turns one
 * entry into a line by joining office id, form, item and value with the div separator, and parses
 * it back. LastState rereads the whole file on every call, so no state is held in memory between
 * calls. Add rewrites the file, replacing a matching entry or appending a new one, while the
 * GetState overloads scan it for the first match.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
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
    public class LastState
    {
        public LastState()
        {
            
        }

        string GetFile()
        {
            // Functions.InstallPath is joined to "config" directly, with no separator added in
            // between.
            var fileName = Functions.InstallPath + "config" + Path.DirectorySeparatorChar + "last.state";

            return fileName;
        }

        public void Add(long OfficeId,string Form,string Item,string Value)
        {
            var itm = new LastStateItem();
            itm.OfficeId = OfficeId;
            itm.Form = Form;
            itm.Item = Item;
            itm.Value = Value;

            Add(itm);
        }

        public void Add(long OfficeId, string Form, string Item, long Value)
        {
            Add(OfficeId, Form, Item, Value.ToString());
            
        }

        public void Add(long OfficeId, string Form, string Item, bool Value)
        {
            Add(OfficeId, Form, Item, Value ? "1" : "0");

        }

        /// <summary>
        /// Rewrites the whole file on each call; lines that fail to parse are kept and written back
        /// unchanged.
        /// </summary>
        public void Add(LastStateItem newItem)
        {
            string fileName = GetFile();

            List<string> data = new List<string>();

            if (File.Exists(fileName))
            {
                data.AddRange(File.ReadAllLines(fileName));
            }

            bool found = false;

            for(int i=0;i<data.Count;i++)
            {
                var line = data[i];
                LastStateItem item = new LastStateItem();
                item.Load(line);
                if (!item.IsValid)
                    continue;


                // An entry matches on an equal office id plus form and item names compared without
                // regard to case, so "Main"/"Size" updates an entry stored as "main"/"SIZE".
                if(item.OfficeId == newItem.OfficeId && item.Form.ToLower().Equals(newItem.Form.ToLower())  && item.Item.ToLower().Equals(newItem.Item.ToLower()))
                {
                    // Only the first match is updated; the break leaves any later duplicates
                    // untouched.
                    found = true;
                    item.Value = newItem.Value;
                    data[i] = item.ToString();
                    
                    break;
                }
            }

            // With no match, the new entry goes at the end of the file.
            if(!found)
            data.Add(newItem.ToString());

            // The config folder may not exist on first save, so it is created before writing.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            File.WriteAllLines(fileName, data.ToArray());
        }

        public string GetState(long OfficeId, string Form, string Item)
        {
            return GetState(OfficeId, Form, Item, "");
        }

        /// <summary>
        /// Returns the value of the first valid matching line, using the same matching rule as Add,
        /// or _default when the file or the entry is missing.
        /// </summary>
        public string GetState(long OfficeId, string Form, string Item, string _default)
        {
            string fileName = GetFile();

            List<string> data = new List<string>();

            if (File.Exists(fileName))
            {
                data.AddRange(File.ReadAllLines(fileName));
            }


            foreach(var line in data)
            {
                LastStateItem item = new LastStateItem();
                item.Load(line);
                if (!item.IsValid)
                    continue;

                if (item.OfficeId == OfficeId && item.Form.ToLower().Equals(Form.ToLower()) && item.Item.ToLower().Equals(Item.ToLower()))
                {
                    return item.Value;
                }
            }

            return _default;
        }

        /// <summary>
        /// A state bound to no office (OfficeId 0): Group is the form, Kind + "." + Item the item.
        /// </summary>
        public string GetState(string Kind, string Item, string Group, string _default)
        {
            return GetState(0, Group, Kind + "." + Item, _default);
        }

        /// <summary>
        /// A stored "42" returns 42, while a stored "abc" returns _default; values saved by the
        /// bool overload of Add read back as 1 or 0.
        /// </summary>
        public long GetState(long OfficeId, string Form, string Item, long _default)
        {
            string fileName = GetFile();

            List<string> data = new List<string>();

            if (File.Exists(fileName))
            {
                data.AddRange(File.ReadAllLines(fileName));
            }


            foreach (var line in data)
            {
                LastStateItem item = new LastStateItem();
                item.Load(line);
                if (!item.IsValid)
                    continue;

                if (item.OfficeId == OfficeId && item.Form.ToLower().Equals(Form.ToLower()) && item.Item.ToLower().Equals(Item.ToLower()))
                {
                    long ret = _default;
                    if (long.TryParse(item.Value, out ret))
                    {
                        return ret;
                    }
                    else
                        return _default;
                }
            }

            return _default;
        }

        

    }

    /// <summary>
    /// One state entry, with its line format and parser.
    /// </summary>
    public class LastStateItem
    {
        string div = "\x7F\x7F\x7F\x7F";

        public long OfficeId = 0;
        public string Form = "";
        public string Item = "";
        public string Value = "";
        /// <summary>
        /// Set only by Load, so an item built in code reports IsValid as false.
        /// </summary>
        bool valid = false;

        public LastStateItem()
        {
            

        }

        public bool IsValid {
            get { return valid; }
        }

        public override string ToString()
        {
            return OfficeId + div + Form + div + Item + div + Value;
        }

        public void Load(string line)
        {
            // Cleared first, so a failed parse leaves the item invalid even if it was valid
            // before.
            valid = false;
            StringTokenizer st = new StringTokenizer(line, div);
            // Only lines that split into exactly four parts are accepted.
            if (st.Count != 4) return;

            long tmpOfficeId = 0;
            var tmpOfficeId_s = st.next();
            // A non-numeric office id rejects the line and leaves the fields unchanged.
            if (!long.TryParse(tmpOfficeId_s, out tmpOfficeId))
                return;

            OfficeId = tmpOfficeId;
            this.Form = st.next();
            this.Item = st.next();
            this.Value = st.next();
            valid = true;
        }
    }
}

#region using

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
        string FileName = "config" + Path.DirectorySeparatorChar + "officeList.json";

    }
}

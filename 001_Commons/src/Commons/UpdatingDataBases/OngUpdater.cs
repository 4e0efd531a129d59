/*
 * Builds the SQL text needed to bring the ong table up to the current column layout, without
 * running any of it. UpditemOng asks ExistColumn, through the given DBAccess, about eight columns
 * in a fixed order. For each missing column, it appends one ALTER TABLE entry that ends with
 * GetVersionUpdate's text. Some columns also get an UPDATE entry right after, to fill values in
 * existing rows. The list comes back in that order for the caller to use.
 */
using System.Collections.Generic;
using Commons.Classes;
using Newtonsoft.Json;

namespace Commons.UpdatingDataBases
{
    internal sealed class OngUpdater : DatabaseUpdater
    {
        /// <summary>
        /// Returns an empty list when all eight columns already exist, so calling it again after
        /// the scripts are applied yields nothing new.
        /// </summary>
        public List<string> UpditemOng(DBAccess DB)
        {
            string table = "talvedor_sicla_generic.ong";
            List<string> scripts = new List<string>();
            string column = "CodigoFuncional";
            string scriptAdd = "";
            // The check happens while the list is being built, so the result reflects the table's
            // state at the moment of the call.
            if (ExistColumn(DB, table, column) == false)
            {
                scriptAdd = "ALTER TABLE "+table+" ADD COLUMN "+ column+" VARCHAR(25);";
                // The ALTER statement and the version text go into one list entry, not two.
                scripts.Add( scriptAdd + GetVersionUpdate());
            }
            column = "ClaveUnidad";
            if (ExistColumn(DB, table, column) == false)
            {
                scriptAdd = "ALTER TABLE "+table+" ADD COLUMN "+ column+" VARCHAR(30);";
                scripts.Add( scriptAdd + GetVersionUpdate());
            }
            column = "CodigoOrgano";
            if (ExistColumn(DB, table, column) == false)
            {
                scriptAdd = "ALTER TABLE "+table+" ADD COLUMN "+column+" VARCHAR(40);";
                scripts.Add( scriptAdd + GetVersionUpdate());
            }
            column = "CodigoSubfuncion";
            if (ExistColumn(DB, table, column) == false)
            {
                scriptAdd = "ALTER TABLE "+table+" ADD COLUMN "+ column+" VARCHAR(50);";
                scripts.Add( scriptAdd + GetVersionUpdate());
            }
            column = "Finalidad";
            if (ExistColumn(DB, table, column) == false)
            {
                scriptAdd = "ALTER TABLE "+table+" ADD COLUMN "+column+" VARCHAR(1) NOT NULL DEFAULT '2';";
                scripts.Add( scriptAdd + GetVersionUpdate());
                // The UPDATE is a separate entry and must stay after its ALTER, because it refers
                // to the column that statement adds.
                scripts.Add( @"update "+table+" set Finalidad ='2' where  (Finalidad is null or Finalidad='') And GubernamentalDetail = 1;");
            }
            column = "DescripcionSubfuncion";
            if (ExistColumn(DB, table, column) == false)
            {
                scriptAdd = "ALTER TABLE "+table+" ADD COLUMN "+column+" VARCHAR(100);";
                scripts.Add( scriptAdd + GetVersionUpdate());
                scripts.Add( @"update "+table+" set "+column+" ='"+Functions.SofwareVersion.ToString()+"' where  (Finalidad is null or Finalidad='') And GubernamentalDetail = 1;");
            }
            column = "Funcion";
            if (ExistColumn(DB, table, column) == false)
            {
                // This column has no default, so the following entry sets null or empty values to
                // 'Sin definir'.
                scriptAdd = "ALTER TABLE "+table+" ADD COLUMN "+column+" VARCHAR(50) NOT NULL;";
                scripts.Add( scriptAdd + GetVersionUpdate());
                scripts.Add( @"update "+table+" set Funcion = 'Sin definir' where  (Funcion is null or Funcion='');");
            }
            column = "SubFuncion";
            if (ExistColumn(DB, table, column) == false)
            {
                scriptAdd = "ALTER TABLE "+table+" ADD COLUMN "+column+" VARCHAR(50) NOT NULL;";
                scripts.Add( scriptAdd + GetVersionUpdate());
                scripts.Add( @"update "+table+" set SubFuncion ='Sin definir' where  (SubFuncion is null or SubFuncion='');");
            }
            return scripts;
        }

        /// <summary>
        /// Follows each column change. The version stamp's text (A.VI's last step) is behind the
        /// hidden strings, so this only ends the entry.
        /// </summary>
        private string GetVersionUpdate()
        {
            return Util.CTR;
        }
    }
}

/*
 * Builds the SQL script, as a list of statements each ending in a carriage return and line feed,
 * that brings the ph_2021 table to its current shape and, when needed, fills it with scheduling
 * rows. The method reads the database through table and column checks, lane queries and the
 * f_scheduling_lane procedure, but it only collects the CREATE, ALTER and INSERT text and leaves
 * running the list to the caller. Rows are added only when the table is being created or reports a
 * maximum id of 0, so a table that already holds rows gets at most column additions. Every INSERT
 * uses one column layout and differs only in name, time range, plate count, codigo and the
 * ReceiveInputTypes value stored in exception.
 */
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;

namespace Commons.Classes
{
    internal sealed partial class DatabaseUpdaterScripts : DatabaseUpdater
    {
        /// <summary>
        /// Pico y placa version 2021
        /// </summary>
        public List<string> PH2021(DBAccess dbAccess)
        {
            // tn names the table in every statement below, cn is reused for each checked column,
            // and str holds the statement being built before it is appended to the list.
            string tn = "ph_2021";
            List<string> StrAux = new List<string>();
            string cn = "";
            string str = "";
            // Only this flag leads into the INSERT block; it is set for a new table or for one
            // whose maximum id reads 0.
            bool RecrearTablaPH2021 = false;
            // When the table is absent, it is created with every column this method writes, no
            // column checks run and the table is flagged for rebuilding.
            if (!ExistTable(dbAccess, tn))
            {
                // The CREATE text is only queued here, not run, so nothing exists yet when the
                // lane queries below read the database.
                str = $"CREATE TABLE {tn} (id INT AUTO_INCREMENT PRIMARY KEY, colorReason INT, init BIGINT, final BIGINT, numPlates INT, name VARCHAR(100), CoberturaExceptuar VARCHAR(100), exception INT, codigo INT, exceptuar BOOL, "
                    + "mostrarM BOOL, mostrarT BOOL, mostrarW BOOL, mostrarHC BOOL, tiempoEvento INT, coberturaEvento VARCHAR(100), prioridadEvento INT, adminExcepciones INT, exceptuarEvento BOOL);";
                StrAux.Add(str + "\r\n");
                RecrearTablaPH2021 = true;
            }
            else
            {
                // Each absent column adds a DROP IF EXISTS and an ADD statement as a pair; a column
                // already present adds nothing. The column type is BOOL, INT or VARCHAR(100)
                // depending on the column.
                cn = "mostrarM";
                if (!ExistColumn(dbAccess, tn, cn)) { str = "ALTER TABLE " + tn + " DROP COLUMN IF EXISTS " + cn + ";"; StrAux.Add(str + "\r\n"); str = "ALTER TABLE " + tn + " ADD COLUMN " + cn + " BOOL;"; StrAux.Add(str + "\r\n"); }
                cn = "mostrarT";
                if (!ExistColumn(dbAccess, tn, cn)) { str = "ALTER TABLE " + tn + " DROP COLUMN IF EXISTS " + cn + ";"; StrAux.Add(str + "\r\n"); str = "ALTER TABLE " + tn + " ADD COLUMN " + cn + " BOOL;"; StrAux.Add(str + "\r\n"); }
                cn = "mostrarW";
                if (!ExistColumn(dbAccess, tn, cn)) { str = "ALTER TABLE " + tn + " DROP COLUMN IF EXISTS " + cn + ";"; StrAux.Add(str + "\r\n"); str = "ALTER TABLE " + tn + " ADD COLUMN " + cn + " BOOL;"; StrAux.Add(str + "\r\n"); }
                cn = "mostrarHC";
                if (!ExistColumn(dbAccess, tn, cn)) { str = "ALTER TABLE " + tn + " DROP COLUMN IF EXISTS " + cn + ";"; StrAux.Add(str + "\r\n"); str = "ALTER TABLE " + tn + " ADD COLUMN " + cn + " BOOL;"; StrAux.Add(str + "\r\n"); }
                cn = "CoberturaExceptuar";
                if (!ExistColumn(dbAccess, tn, cn)) { str = "ALTER TABLE " + tn + " DROP COLUMN IF EXISTS " + cn + ";"; StrAux.Add(str + "\r\n"); str = "ALTER TABLE " + tn + " ADD COLUMN " + cn + " VARCHAR(100);"; StrAux.Add(str + "\r\n"); }
                cn = "tiempoEvento";
                if (!ExistColumn(dbAccess, tn, cn)) { str = "ALTER TABLE " + tn + " DROP COLUMN IF EXISTS " + cn + ";"; StrAux.Add(str + "\r\n"); str = "ALTER TABLE " + tn + " ADD COLUMN " + cn + " INT;"; StrAux.Add(str + "\r\n"); }
                cn = "coberturaEvento";
                if (!ExistColumn(dbAccess, tn, cn)) { str = "ALTER TABLE " + tn + " DROP COLUMN IF EXISTS " + cn + ";"; StrAux.Add(str + "\r\n"); str = "ALTER TABLE " + tn + " ADD COLUMN " + cn + " VARCHAR(100);"; StrAux.Add(str + "\r\n"); }
                cn = "prioridadEvento";
                if (!ExistColumn(dbAccess, tn, cn)) { str = "ALTER TABLE " + tn + " DROP COLUMN IF EXISTS " + cn + ";"; StrAux.Add(str + "\r\n"); str = "ALTER TABLE " + tn + " ADD COLUMN " + cn + " INT;"; StrAux.Add(str + "\r\n"); }
                cn = "adminExcepciones";
                if (!ExistColumn(dbAccess, tn, cn)) { str = "ALTER TABLE " + tn + " DROP COLUMN IF EXISTS " + cn + ";"; StrAux.Add(str + "\r\n"); str = "ALTER TABLE " + tn + " ADD COLUMN " + cn + " INT;"; StrAux.Add(str + "\r\n"); }
                cn = "exceptuar";
                if (!ExistColumn(dbAccess, tn, cn)) { str = "ALTER TABLE " + tn + " DROP COLUMN IF EXISTS " + cn + ";"; StrAux.Add(str + "\r\n"); str = "ALTER TABLE " + tn + " ADD COLUMN " + cn + " BOOL;"; StrAux.Add(str + "\r\n"); }
                cn = "exceptuarEvento";
                if (!ExistColumn(dbAccess, tn, cn)) { str = "ALTER TABLE " + tn + " DROP COLUMN IF EXISTS " + cn + ";"; StrAux.Add(str + "\r\n"); str = "ALTER TABLE " + tn + " ADD COLUMN " + cn + " BOOL;"; StrAux.Add(str + "\r\n"); }
                // The ALTER statements above are only queued, so this query reads the table as it
                // stands before they run; a maximum id of 0 sends control into the fill block just
                // as a missing table does.
                int MaxIDph2021 = dbAccess.GetFirstRow2("SELECT MAX(id) FROM " + tn).Int("MAX(id)");
                if (MaxIDph2021 == 0) RecrearTablaPH2021 = true;
            }
            if (RecrearTablaPH2021)
            {
                // These values stay fixed for every INSERT: colorReason 1, an empty
                // CoberturaExceptuar text and exceptuar written as '0'. iter supplies codigo and
                // rises by one after each row, so codigo follows insertion order starting at 88.
                int colorReason = 1; string strCoberturaExceptuar = ""; int iter = 88; bool CoberturaExceptuar = false;
                dbAccess.ResetDB();
                // Starting values only; each branch below sets init, final, name and numPlates
                // again before building its INSERT.
                long init = 0, final = 222; string name = ""; string numPlates = "0";
                Commons.DataR dr;
                ReceiveInputTypes exception = (ReceiveInputTypes)1;
                // First pass: one row per lane of any color, named with the prefix Carril and the
                // lane name, with exception 0 and the lane's own plate count.
                dbAccess.SelectSql = "SELECT l.* FROM lanes l;";
                var DatosLanes = dbAccess.LoadRecords();
                foreach (DataRow DatosLane in DatosLanes.Rows)
                {
                    exception = (ReceiveInputTypes)0;
                    // The procedure result supplies init and final; only its first row is read.
                    dr = dbAccess.GetFirstRow2("CALL f_scheduling_lane(" + DatosLane["id"].ToString() + ")");
                    init = dr.Long("init"); final = dr.Long("final");
                    // A zero init is replaced by final and the range is closed at 222: init 0 with
                    // final 40 becomes init 40 with final 222.
                    if (init == 0) { init = final; final = 222; }
                    name = "Carril " + DatosLane["name"].ToString(); numPlates = DatosLane["numPlates"].ToString();
                    // Only name is escaped; numPlates, init and final go in unquoted, while
                    // exception, codigo and exceptuar are written as quoted text. The mostrar and
                    // evento columns are left out of the list, so they take the table's defaults.
                    str = $"INSERT INTO { tn } (colorReason, init, final, numPlates, name, CoberturaExceptuar, exception, codigo, exceptuar) VALUES({ colorReason }, { init }, { final }, { numPlates }, '{ MySqlHelper.EscapeString(name) }', '{ strCoberturaExceptuar }', '{ (int)exception }', '{ iter }', '{ (CoberturaExceptuar ? "1" : "0") }');";
                    StrAux.Add(str + "\r\n"); iter += 1;
                }

                // A fixed Tarde row with range 555 to 558 and no lane lookup; after three lane
                // rows (codigo 88, 89, 90) it gets codigo 91.
                exception = (ReceiveInputTypes)3;
                init = 555; final = 558; name = "Tarde"; numPlates = "0";
                str = $"INSERT INTO { tn } (colorReason, init, final, numPlates, name, CoberturaExceptuar, exception, codigo, exceptuar) VALUES({ colorReason }, { init }, { final }, { numPlates }, '{ MySqlHelper.EscapeString(name) }', '{ strCoberturaExceptuar }', '{ (int)exception }', '{ iter }', '{ (CoberturaExceptuar ? "1" : "0") }');";
                StrAux.Add(str + "\r\n"); iter += 1;

                // Each color 3 lane gets a further row under exception 1 with its plain name, so
                // such a lane appears twice in the table, once with the Carril prefix.
                dbAccess.SelectSql = "SELECT * FROM lanes WHERE color = 3;";
                var colorAmarillo = dbAccess.LoadRecords();
                foreach (DataRow dataTablelanes in colorAmarillo.Rows)
                {
                    exception = (ReceiveInputTypes)1;
                    dr = dbAccess.GetFirstRow2("CALL f_scheduling_lane(" + dataTablelanes["id"].ToString() + ")");
                    init = dr.Long("init"); final = dr.Long("final");
                    if (init == 0) { init = final; final = 222; }
                    name = dataTablelanes["name"].ToString(); numPlates = dataTablelanes["numPlates"].ToString();
                    str = $"INSERT INTO { tn } (colorReason, init, final, numPlates, name, CoberturaExceptuar, exception, codigo, exceptuar) VALUES({ colorReason }, { init }, { final }, { numPlates }, '{ MySqlHelper.EscapeString(name) }', '{ strCoberturaExceptuar }', '{ (int)exception }', '{ iter }', '{ (CoberturaExceptuar ? "1" : "0") }');";
                    StrAux.Add(str + "\r\n"); iter += 1;
                }

                // Same pattern as the color 3 pass, for color 1 lanes under exception 2.
                dbAccess.SelectSql = "SELECT * FROM lanes WHERE color = 1;";
                var colorVerde = dbAccess.LoadRecords();
                foreach (DataRow dataTablelanes in colorVerde.Rows)
                {
                    exception = (ReceiveInputTypes)2;
                    dr = dbAccess.GetFirstRow2("CALL f_scheduling_lane(" + dataTablelanes["id"].ToString() + ")");
                    init = dr.Long("init"); final = dr.Long("final");
                    if (init == 0) { init = final; final = 222; }
                    name = dataTablelanes["name"].ToString(); numPlates = dataTablelanes["numPlates"].ToString();
                    str = $"INSERT INTO { tn } (colorReason, init, final, numPlates, name, CoberturaExceptuar, exception, codigo, exceptuar) VALUES({ colorReason }, { init }, { final }, { numPlates }, '{ MySqlHelper.EscapeString(name) }', '{ strCoberturaExceptuar }', '{ (int)exception }', '{ iter }', '{ (CoberturaExceptuar ? "1" : "0") }');";
                    StrAux.Add(str + "\r\n"); iter += 1;
                }

                exception = (ReceiveInputTypes)5;
                // From here each color adds at most one row, taken from its first matching lane;
                // when no lane has the color the branch is skipped and iter does not advance, so
                // every later codigo is one lower.
                dr = dbAccess.GetFirstRow2("SELECT * FROM lanes WHERE color = 7 LIMIT 1;");
                if (dr != null)
                {
                    // The lane row is replaced by the procedure result, so only the lane id is
                    // used; name and numPlates are fixed values rather than lane data.
                    dr = dbAccess.GetFirstRow2("CALL f_scheduling_lane(" + dr.Long("id").ToString() + ")");
                    init = dr.Long("init"); final = dr.Long("final");
                    if (init == 0) { init = final; final = 222; }
                    name = "Violeta"; numPlates = "0";
                    str = $"INSERT INTO { tn } (colorReason, init, final, numPlates, name, CoberturaExceptuar, exception, codigo, exceptuar) VALUES({ colorReason }, { init }, { final }, { numPlates }, '{ MySqlHelper.EscapeString(name) }', '{ strCoberturaExceptuar }', '{ (int)exception }', '{ iter }', '{ (CoberturaExceptuar ? "1" : "0") }');";
                    StrAux.Add(str + "\r\n"); iter += 1;
                }

                exception = (ReceiveInputTypes)6;
                // Same single-lane pattern for color 2, stored as Rojo under exception 6.
                dr = dbAccess.GetFirstRow2("SELECT * FROM lanes WHERE color = 2 LIMIT 1;");
                if (dr != null)
                {
                    dr = dbAccess.GetFirstRow2("CALL f_scheduling_lane(" + dr.Long("id").ToString() + ")");
                    init = dr.Long("init"); final = dr.Long("final");
                    if (init == 0) { init = final; final = 222; }
                    name = "Rojo"; numPlates = "0";
                    str = $"INSERT INTO { tn } (colorReason, init, final, numPlates, name, CoberturaExceptuar, exception, codigo, exceptuar) VALUES({ colorReason }, { init }, { final }, { numPlates }, '{ MySqlHelper.EscapeString(name) }', '{ strCoberturaExceptuar }', '{ (int)exception }', '{ iter }', '{ (CoberturaExceptuar ? "1" : "0") }');";
                    StrAux.Add(str + "\r\n"); iter += 1;
                }

                exception = (ReceiveInputTypes)7;
                // Same single-lane pattern for color 4, stored as Azul under exception 7.
                dr = dbAccess.GetFirstRow2("SELECT * FROM lanes WHERE color = 4 LIMIT 1;");
                if (dr != null)
                {
                    dr = dbAccess.GetFirstRow2("CALL f_scheduling_lane(" + dr.Long("id").ToString() + ")");
                    init = dr.Long("init"); final = dr.Long("final");
                    if (init == 0) { init = final; final = 222; }
                    name = "Azul"; numPlates = "0";
                    str = $"INSERT INTO { tn } (colorReason, init, final, numPlates, name, CoberturaExceptuar, exception, codigo, exceptuar) VALUES({ colorReason }, { init }, { final }, { numPlates }, '{ MySqlHelper.EscapeString(name) }', '{ strCoberturaExceptuar }', '{ (int)exception }', '{ iter }', '{ (CoberturaExceptuar ? "1" : "0") }');";
                    StrAux.Add(str + "\r\n"); iter += 1;
                }

                exception = (ReceiveInputTypes)8;
                // Same single-lane pattern for color 5, stored as Naranja under exception 8.
                dr = dbAccess.GetFirstRow2("SELECT * FROM lanes WHERE color = 5 LIMIT 1;");
                if (dr != null)
                {
                    dr = dbAccess.GetFirstRow2("CALL f_scheduling_lane(" + dr.Long("id").ToString() + ")");
                    init = dr.Long("init"); final = dr.Long("final");
                    if (init == 0) { init = final; final = 222; }
                    name = "Naranja"; numPlates = "0";
                    str = $"INSERT INTO { tn } (colorReason, init, final, numPlates, name, CoberturaExceptuar, exception, codigo, exceptuar) VALUES({ colorReason }, { init }, { final }, { numPlates }, '{ MySqlHelper.EscapeString(name) }', '{ strCoberturaExceptuar }', '{ (int)exception }', '{ iter }', '{ (CoberturaExceptuar ? "1" : "0") }');";
                    StrAux.Add(str + "\r\n"); iter += 1;
                }

                exception = (ReceiveInputTypes)4;
                // A fixed Noche row with range 636 to 639 and no lane lookup; it is added after
                // the Naranja row, so its exception 4 is written after 8 and exception values do
                // not follow codigo order.
                init = 636; final = 639; numPlates = "0"; name = "Noche"; numPlates = "0";
                str = $"INSERT INTO { tn } (colorReason, init, final, numPlates, name, CoberturaExceptuar, exception, codigo, exceptuar) VALUES({ colorReason }, { init }, { final }, { numPlates }, '{ MySqlHelper.EscapeString(name) }', '{ strCoberturaExceptuar }', '{ (int)exception }', '{ iter }', '{ (CoberturaExceptuar ? "1" : "0") }');";
                StrAux.Add(str + "\r\n"); iter += 1;

                exception = (ReceiveInputTypes)9;
                // Last row, from the first color 6 lane, stored as Gris under exception 9.
                dr = dbAccess.GetFirstRow2("SELECT * FROM lanes WHERE color = 6 LIMIT 1;");
                if (dr != null)
                {
                    dr = dbAccess.GetFirstRow2("CALL f_scheduling_lane(" + dr.Long("id").ToString() + ")");
                    init = dr.Long("init"); final = dr.Long("final");
                    if (init == 0) { init = final; final = 222; }
                    name = "Gris"; numPlates = "0";
                    str = $"INSERT INTO { tn } (colorReason, init, final, numPlates, name, CoberturaExceptuar, exception, codigo, exceptuar) VALUES({ colorReason }, { init }, { final }, { numPlates }, '{ MySqlHelper.EscapeString(name) }', '{ strCoberturaExceptuar }', '{ (int)exception }', '{ iter }', '{ (CoberturaExceptuar ? "1" : "0") }');";
                    StrAux.Add(str + "\r\n"); iter += 1;
                }
            }
            // The list is empty when the table exists, has every checked column and its maximum id
            // is not 0. Otherwise it must run in list order, because the CREATE or ALTER
            // statements come before the INSERTs that name those columns.
            return StrAux;
        }
    }
}

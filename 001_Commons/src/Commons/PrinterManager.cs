/*
 * Chooses the printer name for the current user. GetUserPrinter prefers the name stored in
 * LastState under "DefaultPrinter" and keeps it only if it is still installed. It then falls back
 * to the system default printer, and finally asks the user through frmSetPrinters, rereading the
 * stored name after an OK. GetUserPrinter_Old reads the dbprinters table for the current user
 * instead. The UserPrinter result carries only the chosen name, which may be empty.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Commons
{
    public class PrinterManager
    {
        public static UserPrinter GetUserPrinter(bool ShowErrorIfNotFound)
        {
            string printerName = "";
            LastState lastState = new LastState();
            printerName = lastState.GetState(1, "", "DefaultPrinter", "");
            if (!printerName.Equals(""))
            {
                bool IsPrinterFound = false;
                foreach (string s in PrinterSettings.InstalledPrinters)
                {
                    if (s.Equals(printerName))
                    {
                        IsPrinterFound = true;
                        break;
                    }
                }
                if (!IsPrinterFound)
                    printerName = "";
            }
            if (printerName.Equals(""))
            {
                PrinterSettings NewPrinter = new PrinterSettings();
                // A new PrinterSettings starts on the system default printer, and IsDefaultPrinter
                // confirms it. If no printer is installed, the name stays "".
                if (NewPrinter != null) { if (NewPrinter.IsDefaultPrinter) { printerName = NewPrinter.PrinterName; } }
            }
            if (printerName.Equals(""))
            {
                frmSetPrinters f = new frmSetPrinters();
                f.ShowDialog();
                // The dialog appears only when both earlier sources give nothing. Any result other
                // than OK leaves the name empty.
                if (f.FormResult == DialogResult.OK)
                {
                    printerName = lastState.GetState(1, "", "DefaultPrinter", "");
                }
            }
            return new UserPrinter() { DefaultPrinter = printerName };
        }

        /// <summary>
        /// Reads the first dbprinters row for the current user. User 9001 with no row falls back to
        /// the row stored for user 1.
        /// </summary>
        public static UserPrinter GetUserPrinter_Old(DBAccess db)
        {
            db.ResetDB();
            db.TableName = "dbprinters";
            db.Condition = "UserId=" + CommonsCF.CurrentUser.ID;
            DataTable dt = db.LoadRecords();
            string printerSale = "";
            string printerNotSale = "";
            SalePaperTypes paperType = SalePaperTypes.A5;
            SalePaperTypes paperTypeNotSale = SalePaperTypes.A4;
            if (db.IsEmptyTable(dt))
            {
                if (CommonsCF.CurrentUser.ID == 9001)
                {
                    db.ResetDB();
                    db.TableName = "dbprinters";
                    db.Condition = "UserId=" + 1;
                    dt = db.LoadRecords();
                }
            }
            if (!db.IsEmptyTable(dt))
            {
                DataRow dr = dt.Rows[0];
                printerSale = dr["DefaultPrinter"].ToString();
                printerNotSale = dr["PrinterNameNO"].ToString();
                paperType = (SalePaperTypes)Convert.ToInt32(dr["PaperType"].ToString());
                paperTypeNotSale = (SalePaperTypes)Convert.ToInt32(dr["PaperTypeNO"].ToString());

            }
            // An empty stored name falls back to the system default printer. The chosen name is
            // then checked against the installed printers and cleared if it is not found.
            if (printerSale.Equals(""))
            {
                PrinterSettings NewPrinter = new PrinterSettings();
                if (NewPrinter != null) { if (NewPrinter.IsDefaultPrinter) { printerSale = NewPrinter.PrinterName; } }
            }

            bool IsPrinterFound = false;
            if (printerSale.Equals(""))
            {
                IsPrinterFound = false;
            }
            else
            {
                IsPrinterFound = false;
                foreach (string s in PrinterSettings.InstalledPrinters)
                {
                    if (s.Equals(printerSale))
                    {
                        IsPrinterFound = true;
                        break;
                    }
                }
                if (!IsPrinterFound)
                    printerSale = "";
            }

            if (printerNotSale.Equals(""))
            {
                IsPrinterFound = false;
                foreach (string s in PrinterSettings.InstalledPrinters)
                {
                    if (s.Equals(printerNotSale))
                    {
                        IsPrinterFound = true;
                        break;
                    }
                }
                if (!IsPrinterFound)
                    printerNotSale = "";
            }

            {
                UserPrinter us = new UserPrinter();
                us.DefaultPrinter = printerSale;
                return us;

            }
        }

    }
    /// <summary>
    /// DefaultPrinter is "" when no usable printer was found.
    /// </summary>
    public class UserPrinter
    {
        public string DefaultPrinter = "";
    }

    /// <summary>
    /// These values match the integers read from the PaperType columns and cast with
    /// Convert.ToInt32.
    /// </summary>
    public enum SalePaperTypes
    {
        A4 = 1,
        A5 = 2,
    }
}

/*
 * Static helpers for a Persian-language WinForms application. They group digits in numbers and
 * parse them back, swap Persian and ASCII digits, and spell numbers and yyyyMMdd dates as Persian
 * words. They validate dates, mobile numbers and identity codes, read help and currency rows
 * through DBAccess, and convert images to and from bytes. They also hash and encrypt text, strip
 * event handlers by reflection, and forward physical keystrokes to on-screen keyboard controls.
 * Number spelling runs GetCharactricalOfNumber, which cuts the value into five three-digit groups
 * and spells each with B; B in turn combines E, M and C, and GetCharactricalOfDate reuses the same
 * path. The two-argument Encrypt and Decrypt wrap the TripleDES Base64 pair in a hex layer. Shared
 * state is the static InstallPath, which must be set before the Excel lookup, and a per-type cache
 * of reflected event fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Security.Cryptography;
using OfficeOpenXml;
using System.IO;
using Janus.Windows.GridEX;
using System.Globalization;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Threading;
using System.ComponentModel;
using System.Reflection;

namespace Commons
{
    public sealed partial class Functions
    {
        /// <summary>
        /// These are public mutable statics, so an assignment anywhere changes the value for every
        /// caller in the process.
        /// </summary>
        public static string MAIN_SEPERATOR = "~";
        public static string SUB_SEPERATOR = "`";
        public static string SUB_SEPERATOR2 = "|";
        public static string SUB_SEPERATOR3 = "''";
        /// <summary>
        /// SearchjBarcodeInExcel appends "\master.xlsx" to this value, so it should hold a folder
        /// path without a trailing backslash.
        /// </summary>
        public static string InstallPath = "";
        public static string SystemName = "";
        public static long SofwareVersion = 2111231019;
        public static long DbVersion = 2111231000;//فقط تاریخی باید تغییر کند
        public static RunExternalCommand ExternalCommandHelper = null;

        #region جستجوی بارکد جی در اکسل

        /// <summary>
        /// Opens master.xlsx with EPPlus and scans the worksheet named "3". Column 1 holds the
        /// barcode, columns 2 and 3 the two groups and column 4 the returned value. Both ref
        /// outputs are blanked first, so a caller never sees values left over from an earlier call
        /// when nothing matches. A missing file and an absent barcode both return "", so the caller
        /// cannot tell them apart.
        /// </summary>
        public static string SearchjBarcodeInExcel(string barcode, ref string group1, ref string group2)
        {
            group1 = "";
            group2 = "";
            string fileName = InstallPath + @"\master.xlsx";
            if (File.Exists(fileName) == false)
                return "";
            ExcelPackage excel = new ExcelPackage(new FileInfo(fileName));
            ExcelWorksheet excelSheets = excel.Workbook.Worksheets["3"];
            // Row 1 is skipped as a header, and the loop bound comes from the sheet's used range.
            for (int row = 2; row <= excelSheets.Dimension.Rows; row++)
            {
                // A blank barcode cell is skipped here, before ToString would be called on a null
                // value.
                if (excelSheets.Cells[row, 1].Value == null)
                    continue;
                // The match is an exact, case-sensitive string comparison against the cell's text
                // form. A numeric cell holding 1234 compares as "1234", so the barcode argument
                // must be written the same way.
                if (excelSheets.Cells[row, 1].Value.ToString().Equals(barcode))
                {
                    if (excelSheets.Cells[row, 2].Value != null)
                        group1 = excelSheets.Cells[row, 2].Value.ToString();
                    if (excelSheets.Cells[row, 3].Value != null)
                        group2 = excelSheets.Cells[row, 3].Value.ToString();
                    return excelSheets.Cells[row, 4].Value.ToString();
                }
            }
            excel.Dispose();
            return "";
        }

        #endregion
        #region تبدیل اعداد به اعداد سه رقمی سه رقمی - جدا سازی سه رقم سه رقم جدا سازی اعداد سه رقمی سه رقمی  جداسازی هر سه رقم با کاما در اعداد
        /// <summary>
        /// Formats the decimal with the current culture, so the separator that the string overload
        /// looks for is the one the culture produced. For example, 1234567.5m becomes "1234567.5"
        /// and then "1,234,567.5" under a culture that uses "." as the decimal separator.
        /// </summary>
        public static string SeperateNumber(decimal number)
        {
            return SeperateNumber(number.ToString());
        }
        /// <summary>
        /// Splits the text at the current culture's decimal separator and strips a leading minus.
        /// It normalises the integer part through Convert.ToDecimal, groups it with commas every
        /// three digits from the right, then puts the fraction and the sign back. Trace
        /// "-1234567.89": the integer part "-1234567" loses its sign, grouping gives "1,234,567",
        /// ".89" is appended and the result is "-1,234,567.89". The grouping character is always a
        /// comma, whatever the culture.
        /// </summary>
        public static string SeperateNumber(string number)
        {
            string culture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            CultureInfo MyCultureInfo = new CultureInfo(culture);
            // The separator comes from a CultureInfo built from the current thread culture's name,
            // so the same input can split differently on machines with different regional
            // settings.
            string seperator = MyCultureInfo.NumberFormat.NumberDecimalSeparator;
            string str = number;
            string str_befor_point = "";
            string str_after_point = "";
            if (str == null) str = "";

            if (str.IndexOf(seperator) >= 0)
            {
                str_befor_point = str.Substring(0, str.IndexOf(seperator));
                // For a trailing separator such as "12.", the fraction stays empty but the
                // separator is still added back later, giving "12.".
                if (str.IndexOf(seperator) < str.Length - 1)
                {
                    str_after_point = str.Substring(str.IndexOf(seperator) + 1);
                }
            }
            else
            {
                str_befor_point = str;
            }
            bool isNegative = false;
            // A minus sign is recognised only at the very first character. An input of "-" alone
            // leaves an empty integer part.
            if (str.IndexOf("-") == 0)
            {
                isNegative = true;
                if (str_befor_point.Length == 1)
                    str_befor_point = "";
                else
                    str_befor_point = str_befor_point.Substring(1);
            }
            str = str_befor_point;
            // Re-parsing drops leading zeros, so "007" becomes "7". If the parse throws, the
            // method returns the integer part without its sign and without its fraction: "-12a.5"
            // returns "12a".
            if (str.Equals("") == false)
            {
                try
                {
                    str = Convert.ToString(Convert.ToDecimal(str));
                }
                catch
                {
                    return str;
                }
            }
            string result = "";
            int counter = 0;
            // The counter resets only after a comma is inserted. The i > 0 test prevents a leading
            // comma when the length is a multiple of three: "123456" gives "123,456".
            for (int i = str.Length - 1; i >= 0; i--)
            {
                counter++;
                result = str.Substring(i, 1) + result;
                if (counter == 3)
                {
                    if (i > 0)
                    {
                        result = "," + result;
                        counter = 0;
                    }
                }
            }
            // This test uses the original input, not the stripped copy, which is why a separator
            // with an empty fraction survives.
            if (number.IndexOf(seperator) >= 0)
            {
                result = result + seperator + str_after_point;
            }

            if (isNegative)
                result = "-" + result;
            return result;
        }
        /// <summary>
        /// تبدیل رشته عددی جدا شده سه رقم سه رقم به عدد با حذف کاراکترهای غیرعددی
        /// مثال:12,455,643
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static long GetNumberOfSeperatedString(string str)
        {
            str = RepairFarsiNum(str);
            string num = RemoveNonNumericChar(str);
            if (num.Trim().Equals(""))
                return 0;
            return Convert.ToInt64(num);
        }
        #endregion
        /// <summary>
        /// Shorthand for the two-argument overload called with its flag set to false.
        /// </summary>
        public static string RemoveNonNumericChar(string str)
        {
            return RemoveNonNumericChar(str, false);
        }
        /// <summary>
        /// نمایش عدد با جدا سازی سه رقم سه رقم و حداکثر دو رقم اعشار
        /// مثال:12,455,643.34
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string RemoveZeroAfterPoint(string str)
        {
            decimal num = Convert.ToDecimal(str);
            return num.ToString("#,##0.0#");
        }
        /// <summary>
        /// Round-trips through a string under the same culture, so the parse in the string overload
        /// accepts what ToString produced.
        /// </summary>
        public static string RemoveZeroAfterPoint(decimal amount)
        {
            return RemoveZeroAfterPoint(amount.ToString());
        }

        /// <summary>
        /// تبدیل اعداد فارسی به اعداد انگلیسی
        /// </summary>
        /// <param name="str">رشته شامل اعداد فارسی</param>
        /// <returns></returns>
        public static string RepairFarsiNum(string str)
        {
            if (str == null)
                return str;
            str = str.Replace("۰", "0");
            str = str.Replace("۱", "1");
            str = str.Replace("۲", "2");
            str = str.Replace("۳", "3");
            str = str.Replace("۴", "4");
            str = str.Replace("۵", "5");
            str = str.Replace("۶", "6");
            str = str.Replace("۷", "7");
            str = str.Replace("۸", "8");
            str = str.Replace("۹", "9");
            return str;
        }
        #region اصلاح حروف عربی موجود در متن
        /// <summary>
        /// تبدیل اعداد انگلیسی به اعداد فارسی
        /// </summary>
        /// <param name="instr">رشته مورد نظر</param>
        /// <returns>رشته تعدیل شده</returns>
        public static string GetFarsiText(string instr)
        {
            if (instr == null) return null;
            string[] sl = { "۰", "۱", "۲", "۳", "۴", "۵", "۶", "۷", "۸", "۹" };
            string outstr = "";
            for (int i = 0; i < instr.Length; i += 1)
            {
                string str = instr.Substring(i, 1);
                switch (str)
                {
                    case "0":
                        outstr += sl[0];
                        break;
                    case "1":
                        outstr += sl[1];
                        break;
                    case "2":
                        outstr += sl[2];
                        break;
                    case "3":
                        outstr += sl[3];
                        break;
                    case "4":
                        outstr += sl[4];
                        break;
                    case "5":
                        outstr += sl[5];
                        break;
                    case "6":
                        outstr += sl[6];
                        break;
                    case "7":
                        outstr += sl[7];
                        break;
                    case "8":
                        outstr += sl[8];
                        break;
                    case "9":
                        outstr += sl[9];
                        break;
                    default:
                        outstr += instr.Substring(i, 1);
                        break;
                }
            }
            return outstr;
        }


        /// <summary>
        /// تغییر حرف عربی به حروف فارسی
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string RepairFarsiText(string text)
        {
            text = text.Replace(char.ConvertFromUtf32(65264), char.ConvertFromUtf32(1740));
            text = text.Replace(char.ConvertFromUtf32(65265), char.ConvertFromUtf32(1740));
            text = text.Replace(char.ConvertFromUtf32(65266), char.ConvertFromUtf32(1740));
            text = text.Replace(char.ConvertFromUtf32(65267), char.ConvertFromUtf32(1740));
            text = text.Replace(char.ConvertFromUtf32(65238), char.ConvertFromUtf32(1576));
            text = text.Replace(char.ConvertFromUtf32(65239), char.ConvertFromUtf32(1576));
            text = text.Replace(char.ConvertFromUtf32(65240), char.ConvertFromUtf32(1576));
            text = text.Replace(char.ConvertFromUtf32(65241), char.ConvertFromUtf32(1576));
            text = text.Replace(char.ConvertFromUtf32(65266), char.ConvertFromUtf32(1610));
            text = text.Replace(char.ConvertFromUtf32(65267), char.ConvertFromUtf32(1610));
            text = text.Replace(char.ConvertFromUtf32(65268), char.ConvertFromUtf32(1610));
            text = text.Replace(char.ConvertFromUtf32(65269), char.ConvertFromUtf32(1610));
            text = text.Replace(char.ConvertFromUtf32(65254), char.ConvertFromUtf32(1578));
            text = text.Replace(char.ConvertFromUtf32(65255), char.ConvertFromUtf32(1578));
            text = text.Replace(char.ConvertFromUtf32(65256), char.ConvertFromUtf32(1578));
            text = text.Replace(char.ConvertFromUtf32(65257), char.ConvertFromUtf32(1578));
            text = text.Replace(char.ConvertFromUtf32(65242), char.ConvertFromUtf32(1579));
            text = text.Replace(char.ConvertFromUtf32(65243), char.ConvertFromUtf32(1579));
            text = text.Replace(char.ConvertFromUtf32(65244), char.ConvertFromUtf32(1579));
            text = text.Replace(char.ConvertFromUtf32(65245), char.ConvertFromUtf32(1579));
            text = text.Replace(char.ConvertFromUtf32(65290), char.ConvertFromUtf32(1580));
            text = text.Replace(char.ConvertFromUtf32(65291), char.ConvertFromUtf32(1580));
            text = text.Replace(char.ConvertFromUtf32(65292), char.ConvertFromUtf32(1580));
            text = text.Replace(char.ConvertFromUtf32(65293), char.ConvertFromUtf32(1580));
            text = text.Replace(char.ConvertFromUtf32(65246), char.ConvertFromUtf32(1581));
            text = text.Replace(char.ConvertFromUtf32(65247), char.ConvertFromUtf32(1581));
            text = text.Replace(char.ConvertFromUtf32(65248), char.ConvertFromUtf32(1581));
            text = text.Replace(char.ConvertFromUtf32(65249), char.ConvertFromUtf32(1581));
            text = text.Replace(char.ConvertFromUtf32(65270), char.ConvertFromUtf32(1582));
            text = text.Replace(char.ConvertFromUtf32(65271), char.ConvertFromUtf32(1582));
            text = text.Replace(char.ConvertFromUtf32(65272), char.ConvertFromUtf32(1582));
            text = text.Replace(char.ConvertFromUtf32(65273), char.ConvertFromUtf32(1582));
            text = text.Replace(char.ConvertFromUtf32(64474), char.ConvertFromUtf32(1583));
            text = text.Replace(char.ConvertFromUtf32(65226), char.ConvertFromUtf32(1584));
            text = text.Replace(char.ConvertFromUtf32(65258), char.ConvertFromUtf32(1585));
            text = text.Replace(char.ConvertFromUtf32(65195), char.ConvertFromUtf32(1586));
            text = text.Replace(char.ConvertFromUtf32(65260), char.ConvertFromUtf32(1586));
            text = text.Replace(char.ConvertFromUtf32(65259), char.ConvertFromUtf32(1587));
            return text;
        }
        #endregion
        #region متن تاریخ
        /// <summary>
        /// تبدیل تک رقمی عدد به حروف
        /// </summary>
        /// <param name="c">عدد موردنظر</param>
        /// <returns>حروف</returns>
        private static string E(int c)
        {
            switch (c)
            {
                case 1:
                    return "یک";
                case 2:
                    return "دو";
                case 3:
                    return "سه";
                case 4:
                    return "چهار";
                case 5:
                    return "پنج";
                case 6:
                    return "شش";
                case 7:
                    return "هفت";
                case 8:
                    return "هشت";
                case 9:
                    return "نه";
                default:
                    return "";
            }
        }
        /// <summary>
        /// تبدیل دورقمی عدد به حروف
        /// </summary>
        /// <param name="c">عدد موردنظر</param>
        /// <returns></returns>
        private static string M(int c, int e)
        {
            switch (c)
            {
                case 1:
                    switch (e)
                    {
                        case 0:
                            return "ده";
                        case 1:
                            return "یازده";
                        case 2:
                            return "دوازده";
                        case 3:
                            return "سیزده";
                        case 4:
                            return "چهارده";
                        case 5:
                            return "پانزده";
                        case 6:
                            return "شانزده";
                        case 7:
                            return "هفده";
                        case 8:
                            return "هجده";
                        default:
                            return "نوزده";
                    }
                case 2:
                    return "بیست";
                case 3:
                    return "سی";
                case 4:
                    return "چهل";
                case 5:
                    return "پنجاه";
                case 6:
                    return "شصت";
                case 7:
                    return "هفتاد";
                case 8:
                    return "هشتاد";
                case 9:
                    return "نود";
            }
            return "";
        }
        /// <summary>
        /// تبدیل سه رقمی عدد به حروف
        /// </summary>
        /// <param name="c">عدد موردنظر</param>
        /// <returns>حروف</returns>
        private static string C(int c)
        {
            switch (c)
            {
                case 1:
                    return "یکصد";
                case 2:
                    return "دویست";
                case 3:
                    return "سیصد";
                case 4:
                    return "چهارصد";
                case 5:
                    return "پانصد";
                case 6:
                    return "ششصد";
                case 7:
                    return "هفتصد";
                case 8:
                    return "هشتصد";
                case 9:
                    return "نهصد";
                default:
                    return "";
            }
        }

        /// <summary>
        /// تبدیل سه رقمی عدد ورودی به حروف
        /// </summary>
        /// <param name="c">عدد ورودی</param>
        /// <returns>حروف</returns>
        private static string B(int c)
        {
            int D = c;
            int a = D % 10;
            D = (D - a) / 10;
            int b = D % 10;
            D = (D - b) / 10;
            int Se = D % 10;
            string r = E(a);
            string t = M(b, a);
            string y = C(Se);
            if (b == 1)
                r = "";
            string u = y;
            if (t.Equals("") == false)
            {
                if (u.Equals(""))
                    u = t;
                else
                    u = u + " و " + t;
            }
            if (r.Equals("") == false)
            {
                if (u.Equals(""))
                    u = r;
                else
                    u = u + " و " + r;
            }
            return u;
        }
        /// <summary>
        /// Spells a decimal as Persian words. Zero returns the word for zero directly. A negative
        /// value is flipped and later gets a prefix. The fraction is truncated, and the integer
        /// part is left-padded to 15 digits and cut into five three-digit groups for trillion,
        /// billion, million, thousand and units. Each group goes through B, and non-empty groups
        /// are joined with " و " and their scale word. Trace 1002003: the groups are 000, 000, 001,
        /// 002 and 003, giving one million, two thousand and three. Scale words keep their trailing
        /// space, so joins contain a double space.
        /// </summary>
        public static string GetCharactricalOfNumber(decimal num)
        {
            if (num == 0)
                return "صفر";
            bool isNegative = false;
            if (num < 0)
            {
                isNegative = true;
                num = num * -1;
            }
            string res = "";
            string s = "";
            // Truncate drops the fraction toward zero, so 12.9 is spelled as 12. The five groups
            // reach at most 999,999,999,999,999.
            string number = decimal.Truncate(num).ToString();
            while (number.Length < 15)
                number = "0" + number;

            // Each Substring takes a fixed three-digit window of the padded string; for example
            // positions 0 to 2 hold the trillions.
            string P = number.Substring(0, 3);
            s = B(Convert.ToInt32(P));
            if (s.Equals("") == false)
            {
                res = s + " تریلون ";
            }
            P = number.Substring(3, 3);
            s = B(Convert.ToInt32(P));
            if (s.Equals("") == false)
            {
                if (res.Equals(""))
                    res = s + " ملیارد ";
                else
                    res = res + " و " + s + " ملیارد ";
            }
            P = number.Substring(6, 3);
            s = B(Convert.ToInt32(P));
            if (s.Equals("") == false)
            {
                if (res.Equals(""))
                    res = s + " میلیون ";
                else
                    res = res + " و " + s + " میلیون ";
            }
            P = number.Substring(9, 3);
            s = B(Convert.ToInt32(P));
            if (s.Equals("") == false)
            {
                if (res.Equals(""))
                    res = s + " هزار ";
                else
                    res = res + " و " + s + " هزار ";
            }
            P = number.Substring(12, 3);
            s = B(Convert.ToInt32(P));
            if (s.Equals("") == false)
            {
                if (res.Equals(""))
                    res = s;
                else
                    res = res + " و " + s;
            }
            if (isNegative)
            {
                // The prefix carries its own leading and trailing spaces, so the result starts
                // with a space when the value is negative.
                res = " منفی " + res;
            }
            return res;
        }

        #region  تبدیل تاریخ به حروف
        /// <summary>
        ///  تبدیل تاریخ به حروف
        /// </summary>
        /// <param name="date">ورودی تاریخ به صورت خواسته شده</param>
        /// <returns>خروجی متن تاریخ</returns>
        public static string GetCharactricalOfDate(long date)
        {
            string dateStr = date.ToString();
            string res = GetCharactricalOfNumber(Convert.ToDecimal(dateStr.Substring(0, 4)));
            int month = Convert.ToInt32(dateStr.Substring(4, 2));
            // A month outside 1 to 12 matches no case, so no month text is added and the day
            // follows the year directly.
            switch (month)
            {
                case 1:
                    res += " فروردین ماه ";
                    break;
                case 2:
                    res += " اردیبهشت ماه ";
                    break;
                case 3:
                    res += " خرداد ماه ";
                    break;
                case 4:
                    res += " تیر ماه ";
                    break;
                case 5:
                    res += " مرداد ماه ";
                    break;
                case 6:
                    res += " شهریور ماه ";
                    break;
                case 7:
                    res += " مهر ماه ";
                    break;
                case 8:
                    res += " آبان ماه ";
                    break;
                case 9:
                    res += " آذر ماه ";
                    break;
                case 10:
                    res += " دی ماه ";
                    break;
                case 11:
                    res += " بهمن ماه ";
                    break;
                case 12:
                    res += " اسفند ماه ";
                    break;
            }
            res = res + " " + GetCharactricalOfNumber(Convert.ToDecimal(dateStr.Substring(6, 2)));
            return res;
        }
        #endregion
        #endregion

        /// <summary>
        /// چک می کند که آیا جدول خالی است یا خیر
        /// </summary>
        /// <param name="ds">جدول مورد نظر</param>
        /// <returns></returns>
        public static bool IsDataSetEmpty(DataSet ds)
        {
            if (ds == null)
                return true;
            if (ds.Tables == null)
                return true;
            if (ds.Tables.Count == 0)
                return true;
            if (ds.Tables[0].Rows == null)
                return true;
            if (ds.Tables[0].Rows.Count == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Reduces a SQL column expression to a bare name. Case-sensitive "AS " triggers removal of
        /// the "AS " text and then of any other "AS" text, and whatever follows the last dot is
        /// kept. Trace "dbo.CUSTOMER.NAME": the result is "NAME". A lowercase "as" is not touched.
        /// </summary>
        public static string GetFieldAbsoluteName(string FieldName)
        {
            string str = FieldName;
            if (str.IndexOf("AS ") >= 0)
            {
                str = str.Replace("AS ", "");
                str = str.Replace("AS", "");
            }
            if (str.IndexOf(".") >= 0)
            {
                str = str.Substring(str.LastIndexOf(".") + 1);
            }
            return str;
        }
        #region تبدیل عدد ماه به نام ماه
        /// <summary>
        /// تبدیل عدد ماه به حروف ماه
        /// </summary>
        /// <param name="month">عدد ماه موردنظر</param>
        /// <returns>حروف ماه موردنظر</returns>
        public static string GetMonthName(int month)
        {
            switch (month)
            {
                case 1:
                    return "فروردین";
                case 2:
                    return "اردیبهشت";
                case 3:
                    return "خرداد";
                case 4:
                    return "تیر";
                case 5:
                    return "مرداد";
                case 6:
                    return "شهریور";
                case 7:
                    return "مهر";
                case 8:
                    return "آبان";
                case 9:
                    return "آذر";
                case 10:
                    return "دی";
                case 11:
                    return "بهمن";
                case 12:
                    return "اسفند";
            }
            return "";
        }
        
        #endregion

        /// <summary>
        /// Removes every "/" and then requires an integer whose canonical text is exactly eight
        /// digits. It reads the year, month and day from the stripped text. The year must be in
        /// 1300 to 1450, the month in 1 to 12, and the day between 1 and
        /// DateTimeManager.GetMonthDays for that year and month. Trace "1402/12/30": this becomes
        /// "14021230" and is valid only if that month has at least 30 days. A null argument throws
        /// NullReferenceException at Replace.
        /// </summary>
        public static bool IsValidDate(string date)
        {
            date = date.Replace("/", "");
            long dllng = 0;
            if (long.TryParse(date, out dllng) == false)
                return false;
            if (dllng.ToString().Length != 8)
                return false;
            int Iy = Convert.ToInt32(date.Substring(0, 4));
            int Im = Convert.ToInt32(date.Substring(4, 2));
            int Id = Convert.ToInt32(date.Substring(6, 2));
            if (Iy < 1300 || Iy > 1450)
                return false;
            if (Im <= 0 || Im > 12)
                return false;
            if (Id <= 0 || Id > DateTimeManager.GetMonthDays(Iy, Im))
                return false;
            return true;
        }
        #region تصاویر
        /// <summary>
        /// تبدیل بایت به تصویر
        /// </summary>
        /// <param name="bytes">دنباله بایت</param>
        /// <returns>تصویر</returns>
        public static Image GetImage(byte[] bytes)
        {
            try
            {
                MemoryStream ms = new MemoryStream(bytes);
                return Image.FromStream(ms);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// تبدیل تصویر به بایت
        /// </summary>
        /// <param name="img">تصویر مورد نظر</param>
        /// <returns></returns>
        public static byte[] GetImageBytes(Image img)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                return ms.ToArray();
            }
            catch
            {
                return null;
            }
        }
        #endregion
        #region اصلاح متن ورودی دیتابیس
        /// <summary>
        /// حذف کاراکتر های فاصله غیر استاندارد و خط جدید انتها
        /// و جایگزینی کاراکتر عملگر بانک اطلاعاتی
        /// </summary>
        /// <param name="value">متن</param>
        /// <returns>متن تغییر یافته</returns>
        public static string ConvertToValidDbString(string value)
        {
            string str = value.ToString();
            str = str.Replace("'", "");
            str = str.Replace("‌‌", "");
            str = str.Replace(((char)13).ToString(), "");
            str = str.Replace(((char)10).ToString(), "");
            return str;
        } 

        /// <summary>
        /// Doubles each single quote so the text stays inside the N'...' literals built below:
        /// O'Neil becomes O''Neil. Null passes through unchanged.
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            if (value == null)
                return value;
            return value.Replace("'", "''");
        }
        #endregion
        #region امنیت و پسوردهاى انکريپت شده
        /// <summary>
        /// هش کلمه ورودی
        /// </summary>
        /// <param name="value">کلمه ورودی</param>
        /// <returns>هش تعیین شده</returns>
        public static string Hash(string value)
        {
            SHA1CryptoServiceProvider SHA1 = new SHA1CryptoServiceProvider();

            byte[] hash = SHA1.ComputeHash(System.Text.Encoding.ASCII.GetBytes(value));
            string myPasswordHash = GetStringFromByteArray(hash).ToLower();
            return myPasswordHash;
        }
        /// <summary>
        /// Format "X" writes no leading zero, so byte 0x0A becomes "a" rather than "0a". The hash
        /// string's length therefore varies, and switching to "X2" would change every produced
        /// hash.
        /// </summary>
        static private string GetStringFromByteArray(byte[] array)
        {
            return string.Concat(Array.ConvertAll(array, x => x.ToString("X")));
        }
        /// <summary>
        /// رمزنگاری متن با الگوریتم TripleDES و کلید داده شده
        /// SecurityKey: کلید
        /// useHashing: در صورت برابر بودن با {true} از هش کلید به عنوان کلید رمزنگاری استفاده میشود
        /// </summary>
        /// <param name="toEncrypt">متن</param>
        /// <returns>متن رمزنگاری شده</returns>
        public static string Encrypt(string toEncrypt, bool useHashing, string SecurityKey)
        {

            byte[] keyArray;
            byte[] toEncryptArray = System.Text.UTF8Encoding.UTF8.GetBytes(toEncrypt);

            string key = SecurityKey;

            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(System.Text.UTF8Encoding.UTF8.GetBytes(key));
                hashmd5.Clear();
            }
            else
                keyArray = System.Text.UTF8Encoding.UTF8.GetBytes(key);
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();

            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform crytoTransform = tdes.CreateEncryptor();

            byte[] resultArray = crytoTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            tdes.Clear();

            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }
        /// <summary>
        /// پس گرفتن متن رمزنگاری شده
        /// </summary>
        /// <param name="cipherString">متن</param>
        /// <returns>متن پس گرفته شده</returns>
        public static string Decrypt(string cipherString, bool useHashing, string SecurityKey)
        {
            byte[] keyArray;
            byte[] toEncryptArray = Convert.FromBase64String(cipherString);

            string key = SecurityKey;

            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(System.Text.UTF8Encoding.UTF8.GetBytes(key));
                hashmd5.Clear();
            }
            else
            {
                keyArray = System.Text.UTF8Encoding.UTF8.GetBytes(key);
            }

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();

            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            tdes.Clear();
            return System.Text.UTF8Encoding.UTF8.GetString(resultArray);
        }

        /// <summary>
        /// Writes two uppercase hex digits per encoded byte: "AB" in UTF-8 becomes "4142".
        /// </summary>
        public static string ConvertStringToHex(string input, System.Text.Encoding encoding)
        {
            byte[] stringBytes = encoding.GetBytes(input);
            System.Text.StringBuilder sbBytes = new System.Text.StringBuilder(stringBytes.Length * 2);
            foreach (byte b in stringBytes)
            {
                sbBytes.AppendFormat("{0:X2}", b);
            }
            return sbBytes.ToString();
        }

        /// <summary>
        /// Expects an even-length hex string and parses each pair in base 16. A trailing odd
        /// character makes Substring throw, and a non-hex pair makes Convert.ToByte throw
        /// FormatException.
        /// </summary>
        public static string ConvertHexToString(string hexInput, System.Text.Encoding encoding)
        {
            int numberChars = hexInput.Length;
            byte[] bytes = new byte[numberChars / 2];
            for (int i = 0; i < numberChars; i += 2)
            {
                bytes[i / 2] = Convert.ToByte(hexInput.Substring(i, 2), 16);
            }
            return encoding.GetString(bytes);
        }
        /// <summary>
        /// Encrypts to Base64, then hex-encodes the Base64 text. The output uses only 0-9 and A-F
        /// and is twice the Base64 length.
        /// </summary>
        public static string EncryptWithHex(string toEncrypt, bool useHashing, string SecurityKey)
        {
            string str = Encrypt(toEncrypt, useHashing, SecurityKey);

            str = ConvertStringToHex(str, System.Text.Encoding.UTF8);
            return str;
        }


        /// <summary>
        /// Undoes EncryptWithHex in the reverse order: hex back to the Base64 string, then Decrypt.
        /// </summary>
        public static string DecryptWithHex(string cipherString, bool useHashing, string SecurityKey)
        {
            string str = ConvertHexToString(cipherString, System.Text.Encoding.UTF8);
            

            str = Decrypt(str, useHashing, SecurityKey);
            return str;
        }
        /// <summary>
        /// Uses the raw, unhashed key with the hex wrapping, so the key's UTF-8 byte length must be
        /// valid for TripleDES.
        /// </summary>
        public static string Encrypt(string toEncrypt, string SecurityKey)
        {
            return EncryptWithHex(toEncrypt, false, SecurityKey);
        }
        /// <summary>
        /// Counterpart of the two-argument Encrypt: same raw key, hex input.
        /// </summary>
        public static string Decrypt(string fromString, string SecurityKey)
        {
            return DecryptWithHex(fromString, false, SecurityKey);
        }
        /// <summary>
        /// Encrypts the UTF-16LE bytes of the text with AES and returns Base64. The key and IV both
        /// come from one Rfc2898DeriveBytes over EncryptionKey and a fixed ASCII salt. The first 32
        /// derived bytes become the key and the next 16 the IV, so swapping these two calls changes
        /// both values. Because the IV is derived, the same text and key always produce the same
        /// output.
        /// </summary>
        public static string WebEncrypt(String clearText, String EncryptionKey)
        {
            byte[] clearBytes = System.Text.Encoding.Unicode.GetBytes(clearText);
            using (var encryptor = Aes.Create())
            {
                byte[] salt = System.Text.Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");
                var pdb = new Rfc2898DeriveBytes(EncryptionKey, salt);
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, encryptor.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(clearBytes, 0, clearBytes.Length);
                        // Closing the CryptoStream flushes the final padded block into ms. Reading
                        // ms before this point would lose the last block.
                        cs.Close();
                    }
                    clearText = Convert.ToBase64String(ms.ToArray());
                }
            }
            return clearText;
        }
        #endregion
        #region بررسی صحت استاندارد شماره شناسنامه
        /// <summary>
        /// بررسی صحت استاندارد شماره تماس موبایل 
        /// </summary>
        /// <param name="Code">شماره موبایل</param>
        /// <returns></returns>
        public static bool IsValidMobile(string Code)
        {
            if (Code == null)
                return false;
            if (Code.Length != 11)
                return false;
            if (Code.IndexOf("09") != 0)
                return false;
            long num = 0;
            bool res = long.TryParse(Functions.RemoveNonNumericChar(Code), out num);
            if (res == false)
                return false;

            return true;
        }
        /// <summary>
        /// بررسی صحت استاندارد شماره ملی 
        /// </summary>
        /// <param name="Code">شماره ملی</param>
        /// <returns></returns>
        public static bool IsValidMeliCode(string Code)
        {
            if (Code == null)
                return false;
            if (Code.Length > 10)
                return false;
            long num = 0;
            long.TryParse(RemoveNonNumericChar(Code), out num);
            if (num == 0)
                return false;
            Code = num.ToString("0000000000");
            long SUM = 0;
            for (int i = 0; i < 9; i++)
            {
                string SubStr = Code.Substring(i, 1).ToString();
                SUM = SUM + long.Parse(SubStr) * (10 - i);
            }
            long Num = SUM % 11;
            if (Num < 2)
                return long.Parse(Code.Substring(9, 1)) == Num;
            else
                return 11 - Num == long.Parse(Code.Substring(9, 1));
        }

        /// <summary>
        /// بررسی صحت استاندارد شماره ملی 
        /// </summary>
        /// <param name="Code">شماره ملی</param>
        /// <returns></returns>
        public static bool IsValidMeliCode(long Code)
        {
            string str = Code.ToString();
            while (str.Length < 10)
                str = "0" + str;
            return IsValidMeliCode(str);
        }


        /// <summary>
        /// بررسی صحت استاندارد شماره شناسنامه
        /// </summary>
        /// <param name="Code">شماره شناسنامه</param>
        /// <returns></returns>
        public static bool IsValidShenaseMeli(string Code)
        {
            if (Code == null)
                return false;

            Code = Code.Trim();
            long num = 0;
            bool isOK = long.TryParse(Code, out num);
            if (isOK == false)
                return false;

            if (Code.Length > 10)
                return false;

            if (Code.Length < 9)
                return false;

            if (num == 0)
                return false;
            return true;
        }
        /// <summary>
        /// بررسی صحت استاندارد شماره اقتصادی
        /// </summary>
        /// <param name="Code">شماره اقتصادی</param>
        /// <returns></returns>
        public static bool IsValidCodeEghtesadi(string Code)
        {
            if (Code == null)
                return false;
            Code = Code.Trim();
            long num = 0;
            bool isOK = long.TryParse(Code, out num);
            if (isOK == false)
                return false;
            if (Code.Length != 12 && Code.Length != 14)
                return false;

            if (num == 0)
                return false;
            return true;
        }
        #endregion
        #region فایل های راهنما
        //*******فایل های راهنما
        public static string getHelpFormName(string subForm)
        {
            DBAccess BAAccess = DBAccess.GetDB(CommonsCF.cnnString, "getHelpFormName");
            BAAccess.Condition = "[SUBFORM]=N'" + EscapeSqlString(subForm) + "'";
            if (BAAccess.GetCount() == 0)
            {
                return "";
            }
            return (string)BAAccess.GetValue("FORMNAME");
        }
        /// <summary>
        /// Loads every help row ordered by PRIORITY and disconnects before building the nodes. An
        /// empty table returns null rather than an empty array.
        /// </summary>
        public static HelpNode[] getHelpTitles()
        {
            DBAccess BAAccess = DBAccess.GetDB(CommonsCF.cnnString, "getHelpTitles");
            BAAccess.OrderBy = "PRIORITY";
            DataTable table = BAAccess.LoadRecords();
            BAAccess.DisConnect();
            if (BAAccess.IsEmptyTable(table))
            {
                return null;
            }
            HelpNode[] nodeArray = new HelpNode[table.Rows.Count];
            int index = 0;
            foreach (DataRow row in table.Rows)
            {
                nodeArray[index] = new HelpNode();
                nodeArray[index].formName = row["FORMNAME"].ToString();
                // DataRow returns DBNull rather than null for a missing value; DBNull.ToString()
                // is "", so a database null still ends up as "" through the else branch.
                if (row["SUBFORM"] == null)
                {
                    nodeArray[index].parentName = "";
                }
                else
                {
                    nodeArray[index].parentName = row["SUBFORM"].ToString();
                }
                nodeArray[index].title = row["TITLE"].ToString();
                // PRIORITY goes through its text form. A DBNull or non-numeric value makes
                // Convert.ToInt32 throw, which aborts the whole load.
                nodeArray[index].priority = Convert.ToInt32(row["PRIORITY"].ToString());
                nodeArray[index].Text = nodeArray[index].title;
                index++;
            }
            return nodeArray;
        }
        #endregion


        /// <summary>
        /// ذخیره متن در جدول متن های تعیين شده
        /// </summary>
        /// <param name="db">پایگاه داده</param>
        /// <param name="type">شماره جدول</param>
        /// <param name="text">متن</param>
        /// <returns></returns>
        public static bool SaveFavoriteText(DBAccess db, FavoraiteTextTableTypes type, string text)
        {
            db.ResetDB();
            db.TableName = "FavoritText";
            // The enum's integer value is stored in FORMID, so renumbering FavoraiteTextTableTypes
            // members would orphan saved rows.
            db.Condition = "FORMID=" + ((int)type).ToString() + " AND TEXT=N'" + EscapeSqlString(text) + "'";
            if (db.GetCount() == 0)
            {
                db.ResetDB();
                // The new row's ID comes from db.GetProperID over the ID column after another
                // reset.
                long id = db.GetProperID("ID");
                string sql = "";
                sql = "Insert into FavoritText (ID,FormID,Text) values(" + id.ToString() + "," + ((int)type).ToString() + ",N'" + EscapeSqlString(text) + "')";
                int R = db.RunSQL(sql);
                return (R == 1);
            }
            return true;
        }



        /// <summary>
        /// The explorer.exe "/select," switch opens the containing folder with the file
        /// highlighted. The path is passed as given, without added quotes.
        /// </summary>
        public static void OpenFileLocation(string FileName)
        {
            string argument = @"/select, " + FileName + "";
            System.Diagnostics.Process.Start("explorer.exe", argument);
        }




        #region فقط عدد صحيح در تکست باکس درج شود
        /// <summary>
        /// فقط عدد در تکست باکس درج شود
        /// </summary>
        /// <param name="txt">تکست باکس مورد نظر</param>
        public void SetTextAsIntInput(TextBox txt)
        {
            txt.KeyPress += new KeyPressEventHandler(Keypress);
        }

        private void Keypress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar));
        }

        #endregion
        /// <summary>
        /// مقدار ردیف بعدی (یا قبلی) جدول پس از حذف ردیف جاری
        /// </summary>
        /// <param name="dgv">جدول</param>
        /// <param name="Col">نام ستون جستجو</param>
        /// <param name="Value">مقدار ردیف حذف شده</param>
        /// <returns></returns>
        public static string GetNextValueAfterDelete(GridEX dgv, string Col, string Value)
        {
            GridEXRow[] rows = dgv.GetRows();
            foreach (GridEXRow row in rows)
            {
                if (row.Cells[Col].Value.ToString().Equals(Value))
                {
                    int index = row.AbsolutePosition + 1;
                    while (index < dgv.RowCount)
                    {
                        GridEXRow row2 = rows[index];
                        return row2.Cells[Col].Value.ToString();
                    }
                    index = row.AbsolutePosition - 1;
                    while (index >= 0)
                    {
                        GridEXRow row3 = rows[index];
                        return row3.Cells[Col].Value.ToString();
                    }
                    break;
                }
            }
            return "0";
        }

        /// <summary>
        /// Moves the grid to the first row whose Col text equals Value, skipping rows with a null
        /// cell. Every exception is swallowed, so a missing column or an empty grid simply does
        /// nothing.
        /// </summary>
        public static void MoveToRow(GridEX dgv, string Col, string Value)
        {
            try
            {
                GridEXRow[] rows = dgv.GetRows();
                foreach (GridEXRow row in rows)
                {
                    if (row.Cells[Col].Value == null)
                        continue;
                    if (row.Cells[Col].Value.ToString().Equals(Value))
                    {
                        dgv.MoveTo(row);
                        break;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// تقسیم دو عدد و گرد کردن حاصل رو به پایین
        /// خروجي عدد صحیح خواهد بود
        /// </summary>
        /// <param name="n1">عدد اول(صورت)</param>
        /// <param name="n2">عدد دوم(مخرج)</param>
        /// <returns>عدد خروجی</returns>
        public static long GetDivAsLong(decimal n1, decimal n2)
        {
            decimal lngD = Math.Floor(n1 / n2);
            return (long)lngD;
        }

        /// <summary>
        /// باز کردن آدرس در مرورگر
        /// </summary>
        /// <param name="url">آدرس</param>
        public static void ShowBrowser(string url)
        {
            Process prc = new Process();
            prc.StartInfo.UseShellExecute = true;
            prc.StartInfo.FileName = url;
            bool res = prc.Start();
        }

        /// <summary>
        /// Builds a table of currencies with their conversion rates. The row GetFirstRow2 returns
        /// from CURRENCY is added first with rate 1. Then come all active rates dated up to today,
        /// newest first, so a currency can appear once per dated rate. All three columns are
        /// untyped, so the values are stored as strings.
        /// </summary>
        public static DataTable GetCurrentCurrencies(DBAccess db)
        {
            DataTable savedCurrencies = new DataTable();
            savedCurrencies.Columns.Add("CURR_ID");
            var col = savedCurrencies.Columns.Add("CURR_NAME");
            savedCurrencies.Columns.Add("CONVERT_RATE");

            db.ResetDB();
            DataR curRow = db.GetFirstRow2("select * from CURRENCY");
            DataRow row = savedCurrencies.NewRow();
            row["CURR_ID"] = curRow.Long("CURR_ID");
            row["CURR_NAME"] = curRow.String("CURR_NAME");
            row["CONVERT_RATE"] = 1;
            savedCurrencies.Rows.Add(row);

            // DATE_ is compared numerically with DateTimeManager.GetNowDateLong, so DATE_ must be
            // stored in that same long date form. STATUS = 1 keeps only active rates.
            db.SelectSql = "select * from V_CONVERT_RATE WHERE DATE_ <=" + DateTimeManager.GetNowDateLong().ToString() + " AND STATUS = 1 ORDER BY DATE_ DESC";

            DataTable data = db.LoadRecords();
            foreach (DataRow r in data.Rows)
            {
                row = savedCurrencies.NewRow();
                row["CURR_ID"] = r["CURR_ID"].ToString();
                row["CURR_NAME"] = r["CURR_NAME"].ToString();
                row["CONVERT_RATE"] = r["CONVERT_RATE"].ToString();
                savedCurrencies.Rows.Add(row);
            }
            return savedCurrencies;
        }

        #region افکت رویدادی که به کامپوننت مربوطه افزوده شده است
        /// <summary>
        /// These binding flags cover public, non-public, instance and static members, so every
        /// event and field lookup below sees private members too.
        /// </summary>
        static BindingFlags FindEvent = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// Reflected event fields are cached per concrete Type. Entries are added once and never
        /// removed.
        /// </summary>
        static private Dictionary<Type, List<FieldInfo>> hEventsFieldsCache = new Dictionary<Type, List<FieldInfo>>();
        /// <summary>
        /// For each event, looks for a field with the same name on the type that declares the
        /// event. Field-like events keep their delegate in such a field. Events stored in a
        /// component's EventHandlerList have no matching field and are skipped.
        /// </summary>
        static private void GetEventsFields(Type objectType, List<FieldInfo> FieldsList)
        {
            EventInfo[] events = objectType.GetEvents(FindEvent);
            foreach (EventInfo eventInfo in events)
            {
                Type delegateType = eventInfo.DeclaringType;
                FieldInfo field = delegateType.GetField(eventInfo.Name, FindEvent);
                if (field != null)
                    FieldsList.Add(field);
            }
        }

        /// <summary>
        /// Returns the cached list for the type, or builds and stores it on first use.
        /// </summary>
        static private List<FieldInfo> GetObjectEventsFields(Type objType)
        {
            if (hEventsFieldsCache.ContainsKey(objType))
                return hEventsFieldsCache[objType];
            else
            {
                var ResultList = new List<FieldInfo>();
                GetEventsFields(objType, ResultList);
                hEventsFieldsCache.Add(objType, ResultList);

                return ResultList;
            }
        }
        
        /// <summary>
        /// Invokes the non-public Events getter, which returns the component's EventHandlerList.
        /// </summary>
        private static EventHandlerList GetEventHandlerList(Type objType, Object obj)
        {
            MethodInfo methodInfo = objType.GetMethod("get_Events", FindEvent);
            return (EventHandlerList)methodInfo.Invoke(obj, new Object[] { });
        }

        /// <summary>
        /// Reads a non-public static key field declared directly on Control and fetches the
        /// instance's Events list. It removes the whole delegate chain stored under that key. A
        /// name Control does not declare makes GetField return null and the next call throw;
        /// RemoveEventHandler relies on that throw to fall back.
        /// </summary>
        public static void RemoveEvent(System.Windows.Forms.Control ctl, string event_name)
        {
            // event_name e.g. "EVENT_LOSTFOCUS"
            FieldInfo f1 = typeof(System.Windows.Forms.Control).GetField(event_name, BindingFlags.Static | BindingFlags.NonPublic);
            PropertyInfo pi = ctl.GetType().GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance);
            object obj = f1.GetValue(ctl);
            EventHandlerList list = (EventHandlerList)pi.GetValue(ctl, null);
            // list[obj] is the combined delegate, so this removes every subscriber for that event
            // at once.
            list.RemoveHandler(obj, list[obj]);
        }
     /// <summary>
     /// Removes handlers through the cached event fields. The name comparison ignores case, and an
     /// empty EventName removes handlers from every cached event. A static field's value is used as
     /// a key into the EventHandlerList. An instance field's delegate is split into its invocation
     /// list, and each entry is detached through the event's remove accessor. A null obj returns at
     /// once.
     /// </summary>
     public static void RemoveEvent_Old(Object obj, string EventName)
{
    if (obj == null)
        return;
    Type objType = obj.GetType();
    List<FieldInfo> eventFields = GetObjectEventsFields(objType);
    EventHandlerList eventHandlerList = null;
    foreach (FieldInfo field in eventFields)
    {
        if ((EventName != "") && string.Compare(EventName, field.Name, true) != 0) continue;
        string eventName = field.Name;
        if (field.IsStatic)
        {
            // The EventHandlerList is fetched only once, lazily, and reused for later static
            // fields.
            if (eventHandlerList == null)
                eventHandlerList = GetEventHandlerList(objType, obj);
            object fieldKey = field.GetValue(obj);
            Delegate eventDelegate = eventHandlerList[fieldKey];
            if (eventDelegate == null)
                continue;
            Delegate[] delegates = eventDelegate.GetInvocationList();
            if (delegates == null)
                continue;
            EventInfo eventInfo = objType.GetEvent(eventName, FindEvent);
            foreach (Delegate del in delegates)
                eventInfo.RemoveEventHandler(obj, del);
        }
        else
        {
            EventInfo eventInfo = objType.GetEvent(eventName, FindEvent);
            if (eventInfo != null)
            {
                object fieldValue = field.GetValue(obj);
                var d = fieldValue as Delegate;
                if (d != null)
                {
                    Delegate[] delegates = d.GetInvocationList();
                    foreach (Delegate del in delegates)
                        eventInfo.RemoveEventHandler(obj, del);
                }
            }
        }
    }
} 
        /// <summary>
        /// Three names go straight to the field-based removal. Any other name is tried as a Control
        /// key, "EVENT_" + EventName with the casing exactly as given, since GetField is
        /// case-sensitive. Any exception on that path falls back to the field-based removal,
        /// including the InvalidCastException when obj is not a Control.
        /// </summary>
        public static void RemoveEventHandler(Object obj, string EventName)
        {
            if (EventName.Equals("Changed"))
                RemoveEvent_Old(obj, EventName);
            else if (EventName.Equals("SelectedIndexChanged"))
                RemoveEvent_Old(obj, EventName);
            else if (EventName.Equals("_TextChanged"))
                RemoveEvent_Old(obj, EventName);
            else
                try
                {
                    RemoveEvent((Control)obj, "EVENT_" + EventName); 


                }
                catch
                {
                    RemoveEvent_Old(obj, EventName);
                }
        }

        #endregion

        /// <summary>
        /// For a space and each listed operator character, forwards that same character to numPad,
        /// or to numKey when numPad is null, and returns true. Every other character is also marked
        /// handled, so it is swallowed, but the method returns false for it. The caller must
        /// therefore treat false as "not forwarded", not as "not handled".
        /// </summary>
        public static bool HandleKeyPress(KeyPressEventArgs e, ucNumKeybaord numPad, ucKeybaord numKey)
        {
            string key = e.KeyChar.ToString();
            switch (key)
            {
                case " ":
                    {
                        e.Handled = true;
                        if (numPad != null)
                            numPad.RaiseButtonClick(key);
                        else if (numKey != null)
                            numKey.RaiseButtonClick(key);
                        e.Handled = true;
                        return true;
                    }
                case "*":
                    {
                        e.Handled = true;
                        if (numPad != null)
                            numPad.RaiseButtonClick(key);
                        else if (numKey != null)
                            numKey.RaiseButtonClick(key);
                        e.Handled = true;
                        return true;
                    }
                case "-":
                    {
                        e.Handled = true;
                        if (numPad != null)
                            numPad.RaiseButtonClick(key);
                        else if (numKey != null)
                            numKey.RaiseButtonClick(key);
                        e.Handled = true;
                        return true;
                    }
                case "+":
                    {
                        e.Handled = true;
                        if (numPad != null)
                            numPad.RaiseButtonClick(key);
                        else if (numKey != null)
                            numKey.RaiseButtonClick(key);
                        e.Handled = true;
                        return true;
                    }
                case "/":
                    {
                        e.Handled = true;
                        if (numPad != null)
                            numPad.RaiseButtonClick(key);
                        else if (numKey != null)
                            numKey.RaiseButtonClick(key);
                        e.Handled = true;
                        return true;
                    }
                case ".":
                    {
                        e.Handled = true;
                        if (numPad != null)
                            numPad.RaiseButtonClick(key);
                        else if (numKey != null)
                            numKey.RaiseButtonClick(key);
                        e.Handled = true;
                        return true;
                    }
                case "|":
                    {
                        e.Handled = true;
                        if (numPad != null)
                            numPad.RaiseButtonClick(key);
                        else if (numKey != null)
                            numKey.RaiseButtonClick(key);
                        e.Handled = true;
                        return true;
                    }
                case "%":
                    {
                        e.Handled = true;
                        if (numPad != null)
                            numPad.RaiseButtonClick(key);
                        else if (numKey != null)
                            numKey.RaiseButtonClick(key);
                        e.Handled = true;
                        return true;
                    }
                case "(":
                    {
                        e.Handled = true;
                        if (numPad != null)
                            numPad.RaiseButtonClick(key);
                        else if (numKey != null)
                            numKey.RaiseButtonClick(key);
                        e.Handled = true;
                        return true;
                    }
                case ")":
                    {
                        e.Handled = true;
                        if (numPad != null)
                            numPad.RaiseButtonClick(key);
                        else if (numKey != null)
                            numKey.RaiseButtonClick(key);
                        e.Handled = true;
                        return true;
                    }
            }
            e.Handled = true;
            return false;
        }

        /// <summary>
        /// Back and Enter are forwarded as the tokens "&lt;Back&gt;" and "&lt;Return&gt;", to
        /// numPad first and otherwise to keyPad. Delete, Insert, Home, End and CapsLock are
        /// swallowed. Shift and Alt combinations are mapped to fixed characters and sent only to
        /// keyPad; numPad never receives them. They are still marked handled when keyPad is null.
        /// </summary>
        public static bool HandleKeyDown(KeyEventArgs e, ucNumKeybaord numPad, ucKeybaord keyPad)
        {
            #region key جدا
            switch (e.KeyCode)
            {
                case Keys.Back:
                    {
                        if (numPad != null)
                            numPad.RaiseButtonClick("<Back>");
                        else if (keyPad != null)
                            keyPad.RaiseButtonClick("<Back>");
                        e.Handled = true;
                        return true;
                    }
                case Keys.Enter:
                    {
                        if (numPad != null)
                            numPad.RaiseButtonClick("<Return>");
                        else if (keyPad != null)
                            keyPad.RaiseButtonClick("<Return>");
                        e.Handled = true;
                        return true;
                    }
                case Keys.Delete:
                case Keys.Insert:
                case Keys.Home:
                case Keys.End:
                case Keys.CapsLock:
                    {
                        e.Handled = true;
                        return true;
                    }
            }
            #endregion
            #region key + Shift
            // Runs only when Shift is the sole modifier. Each case sends the character listed for
            // that key.
            if ((e.Shift) && (!e.Control) && (!e.Alt))
            {
                switch (e.KeyCode)
                {
                    case Keys.D4:
                        {
                            e.Handled = true;
                            string str = ";";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.D9:
                        {
                            e.Handled = true;
                            string str = "(";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.D0:
                        {
                            e.Handled = true;
                            string str = ")";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.Oemcomma:
                        {
                            e.Handled = true;
                            string str = "<";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.OemPeriod:
                        {
                            e.Handled = true;
                            string str = ">";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }

                    case Keys.D5:
                        {
                            e.Handled = true;
                            string str = "%";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.D7:
                        {
                            e.Handled = true;
                            string str = "&";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.D8:
                        {
                            e.Handled = true;
                            string str = "*";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.D2:
                        {
                            e.Handled = true;
                            string str = "@";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.D1:
                        {
                            e.Handled = true;
                            string str = "!";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.D3:
                        {
                            e.Handled = true;
                            string str = "#";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.D6:
                        {
                            e.Handled = true;
                            string str = "^";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.OemMinus:
                        {
                            e.Handled = true;
                            string str = "_";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.OemOpenBrackets:
                        {
                            e.Handled = true;
                            string str = "{";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.OemCloseBrackets:
                        {
                            e.Handled = true;
                            string str = "}";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.Oemplus:
                        {
                            e.Handled = true;
                            string str = "+";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.Oem1:
                        {
                            e.Handled = true;
                            string str = ":";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.Oem5:
                        {
                            e.Handled = true;
                            string str = "|";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.Oem7:
                        {
                            e.Handled = true;
                            string str = @"""";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.Oem2:
                        {
                            e.Handled = true;
                            string str = "?";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.Divide:
                        {
                            e.Handled = true;
                            string str = "/";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                }
            }
            #endregion
            #region key+ Alt

            // Runs only when Alt is the sole modifier. Each case sends the character listed for
            // that key.
            if ((!e.Shift) && (!e.Control) && (e.Alt))
            {
                switch (e.KeyCode)
                {
                    case Keys.Oemtilde:
                        {
                            e.Handled = true;
                            string str = "`";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.OemQuotes:
                        {
                            e.Handled = true;
                            string str = "'";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.Divide:
                        {
                            e.Handled = true;
                            string str = "/";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.OemOpenBrackets:
                        {
                            e.Handled = true;
                            string str = "[";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.OemCloseBrackets:
                        {
                            e.Handled = true;
                            string str = "]";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.Oemplus:
                        {
                            e.Handled = true;
                            string str = "+";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.OemMinus:
                        {
                            e.Handled = true;
                            string str = "-";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.Multiply:
                        {
                            e.Handled = true;
                            string str = "*";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.Oem2:
                        {
                            e.Handled = true;
                            string str = @"\";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.Oem5:
                        {
                            e.Handled = true;
                            string str = ";";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.OemSemicolon:
                        {
                            e.Handled = true;
                            string str = ";";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                    case Keys.OemPeriod:
                        {
                            e.Handled = true;
                            string str = ".";
                            if (keyPad != null)
                                keyPad.RaiseButtonClick(str);
                            e.Handled = true;
                            return true;
                        }
                }
            }
            #endregion
            // Unmatched keys also return true but leave e.Handled unchanged. So a true result here
            // does not mean the keystroke was consumed.
            return true;

        }
    }
}

/*
 * Converts between DateTime values and Persian (Shamsi) dates held as yyyymmdd numbers and times
 * held as hhmmss numbers, and does arithmetic on those numbers. Many methods take a numeric date
 * apart with Substring on its decimal text, hand the parts to PersianCalendar, and rebuild the
 * result by joining zero-padded parts before converting back to long. Every conversion from a
 * Persian date to DateTime uses the fixed time 01:01:01.001, so DateTime differences between them
 * come out in whole days. Weekday indexes start at 0 for Saturday and are shared by
 * GetMonthFirstDay, getDayName and getDayOfWeek. Apart from two public static fiscal-year fields
 * the class keeps no state.
 */
using System;
using System.Globalization;

namespace Commons
{
    #region Description
    //-Notes-------------
    //days of month are from 1 ...
    //days of week araround from 0 (Shanbe) 1(Yek) ....
    //-------------------
    #endregion

    #region DateTimeManager_Shamsi class Definition
    public class DateTimeManager_Shamsi
    {
        #region GetDateLong
        /// <summary>
        /// Reads the Persian year, month and day of the given DateTime and joins them, padding
        /// month and day to two digits. For example, year 1400, month 3, day 9 gives 14000309. Any
        /// time of day in the input is ignored.
        /// </summary>
        public static long GetDateLong(System.DateTime date)
        {
            PersianCalendar p = new PersianCalendar();

            int yy = p.GetYear(date);
            int mm = p.GetMonth(date);
            int dd = p.GetDayOfMonth(date);

            string outDate;
            outDate = yy.ToString();
            if (mm < 10)
                outDate = outDate + "0" + mm.ToString();
            else
                outDate = outDate + mm.ToString();

            if (dd < 10)
                outDate = outDate + "0" + dd.ToString();
            else
                outDate = outDate + dd.ToString();

            // With a four-digit year the result always has eight digits, which is the layout the
            // Substring-based parsers elsewhere in the class read.
            return Convert.ToInt64(outDate);
        }
        #endregion

        #region GetTimeLong
        /// <summary>
        /// Builds an hhmmss number from the hour, minute and second; here the yy, mm and dd locals
        /// hold those three parts. The hour is not padded, so 9:05:07 gives 90507, and readers such
        /// as SubtractMinutesFromTime and ChangeTime restore the lost leading zero from the text
        /// length.
        /// </summary>
        public static long GetTimeLong(System.DateTime date)
        {
            PersianCalendar p = new PersianCalendar();

            int yy = p.GetHour(date);
            int mm = p.GetMinute(date);
            int dd = p.GetSecond(date);

            string outDate;
            outDate = yy.ToString();
            if (mm < 10)
                outDate = outDate + "0" + mm.ToString();
            else
                outDate = outDate + mm.ToString();

            if (dd < 10)
                outDate = outDate + "0" + dd.ToString();
            else
                outDate = outDate + dd.ToString();

            return Convert.ToInt64(outDate);
        }
        #endregion

        #region GetNowDateLong
        /// <summary>
        /// Today's Persian date from the local clock, as yyyymmdd.
        /// </summary>
        public static long GetNowDateLong()
        {
            return GetDateLong(DateTime.Now);
        }
        #endregion

        #region GetDateLong
        /// <summary>
        /// Parses a text date with separators and returns it as a number. The separator characters
        /// are skipped by position and never checked, so 1400/03/09 and 1400-03-09 both give
        /// 14000309. Any length other than 8 or 10, a non-numeric part, a month outside 1–12 or a
        /// day outside 1–31 throws an Exception with the same message. The day bound is 31 for
        /// every month.
        /// </summary>
        public static long GetDateLong(string date)
        {
            if (date.Length != 8 && date.Length != 10)
            { throw new Exception("تاريخ نامعتبر است"); }

            int year, month, day;
            try
            {
                if (date.Length == 10)
                {
                    year = Convert.ToInt32(date.Substring(0, 4));
                    month = Convert.ToInt32(date.Substring(5, 2));
                    day = Convert.ToInt32(date.Substring(8, 2));
                }
                else
                {
                    // In the 8-character form the year comes from the first two characters only,
                    // and month and day are read at offsets 3 and 6.
                    year = Convert.ToInt32(date.Substring(0, 2));
                    month = Convert.ToInt32(date.Substring(3, 2));
                    day = Convert.ToInt32(date.Substring(6, 2));
                }

            }
            catch
            {
                // Substring or Convert failures become the same exception as the range checks, so
                // callers see one message for each kind of bad input.
                throw new Exception("تاريخ نامعتبر است");
            }

            if (month <= 0 || month > 12)
            { throw new Exception("تاريخ نامعتبر است"); }

            if (day <= 0 || day > 31)
            { throw new Exception("تاريخ نامعتبر است"); }

            // Rebuilds the number with zero-padded month and day. In the 8-character form the
            // two-digit year stays two digits, so 14/03/09 gives 140309.
            string strOutDate = year.ToString();

            if (month < 10)
                strOutDate = strOutDate + "0" + month.ToString();
            else
                strOutDate = strOutDate + month.ToString();

            if (day < 10)
                strOutDate = strOutDate + "0" + day.ToString();
            else
                strOutDate = strOutDate + day.ToString();
            long outdate = Convert.ToInt64(strOutDate);



            return outdate;
        }
        #endregion

        #region GetDateDiff
        /// <summary>
        /// Returns the number of whole days between two yyyymmdd Persian dates. The smaller date
        /// goes first and both are converted through GetDate and subtracted, so the result is never
        /// negative and equal dates give 0.
        /// </summary>
        public static int GetDateDiff(long date1, long date2)
        {
            PersianCalendar p = new PersianCalendar();

            long dt1 = date1;
            long dt2 = date2;
            if (date1 > date2)
            {
                dt1 = date2;
                dt2 = date1;
            }


            DateTime dateTime1 = GetDate(dt1);

            DateTime dateTime2 = GetDate(dt2);
            // Both DateTimes carry the same time of day from GetDate, so span.Days is an exact day
            // count.
            TimeSpan span = dateTime2.Subtract(dateTime1);
            int days = span.Days;

            return days;
        }
        #endregion

        #region GetNowTime
        public static long GetNowTime()
        {
            return GetTimeLong(DateTime.Now);
        }
        #endregion

        #region GetNowDate
        /// <summary>
        /// Returns today's date from the local clock with its time replaced by 01:01:01.001, the
        /// same time GetDate uses. It gets there by round-tripping through the Persian year, month
        /// and day.
        /// </summary>
        public static DateTime GetNowDate()
        {
            DateTime dt = DateTime.Now;

            PersianCalendar p = new PersianCalendar();

            int yy = p.GetYear(dt);
            int mm = p.GetMonth(dt);
            int dd = p.GetDayOfMonth(dt);

            return p.ToDateTime(yy, mm, dd, 1, 1, 1, 1);
        }
        #endregion

        #region GetDate
        /// <summary>
        /// Reads a yyyymmdd Persian date number by digit position and returns the matching DateTime
        /// at 01:01:01.001. The number needs at least eight digits with a four-digit year; fewer
        /// digits make Substring throw, and a month or day out of range makes
        /// PersianCalendar.ToDateTime throw. Digits after the eighth are ignored.
        /// </summary>
        public static System.DateTime GetDate(long date)
        {

            PersianCalendar p = new PersianCalendar();
            string sDate = date.ToString();

            int yy = Convert.ToInt32(sDate.Substring(0, 4));
            int mm = Convert.ToInt32(sDate.Substring(4, 2));
            int dd = Convert.ToInt32(sDate.Substring(6, 2));

            return p.ToDateTime(yy, mm, dd, 1, 1, 1, 1);
        }
        #endregion

        #region GetMonthDays
        /// <summary>
        /// Returns the number of days in a Persian month as PersianCalendar reports it: 31 for
        /// months 1–6, 30 for months 7–11, and 29 or 30 for month 12 depending on leap year.
        /// </summary>
        public static int GetMonthDays(int year, int month)
        {
            PersianCalendar p = new PersianCalendar();

            return p.GetDaysInMonth(year, month);
        }
        #endregion

        #region GetMonthFirstDay
        /// <summary>
        /// Returns the weekday of a Persian month's first day as an index from 0 for Saturday to 6
        /// for Friday, the numbering getDayName expects. ToDateTime throws for an invalid year or
        /// month.
        /// </summary>
        public static int GetMonthFirstDay(int yy, int mm)
        {
            PersianCalendar p = new PersianCalendar();
            System.DateTime d = p.ToDateTime(yy, mm, 1, 1, 1, 1, 1);

            if (p.GetDayOfWeek(d) == DayOfWeek.Saturday) return 0;
            else if (p.GetDayOfWeek(d) == DayOfWeek.Sunday) return 1;
            else if (p.GetDayOfWeek(d) == DayOfWeek.Monday) return 2;
            else if (p.GetDayOfWeek(d) == DayOfWeek.Tuesday) return 3;
            else if (p.GetDayOfWeek(d) == DayOfWeek.Wednesday) return 4;
            else if (p.GetDayOfWeek(d) == DayOfWeek.Thursday) return 5;
            else if (p.GetDayOfWeek(d) == DayOfWeek.Friday) return 6;
            else return 0;

        }
        #endregion

        #region AddInteger
        /// <summary>
        /// Moves a yyyymmdd date by a number of days, going back when the number is negative.
        /// PersianCalendar.AddDays supplies the month, year and leap-year boundaries, so 14000105
        /// plus 10 gives 14000115. GetDateLong re-encodes the result.
        /// </summary>
        public static long addInteger(long date, int additional)
        {
            int yy = Convert.ToInt32(date.ToString().Substring(0, 4));
            int mm = Convert.ToInt32(date.ToString().Substring(4, 2));
            int dd = Convert.ToInt32(date.ToString().Substring(6, 2));

            PersianCalendar p = new PersianCalendar();
            System.DateTime d = p.ToDateTime(yy, mm, dd, 1, 1, 1, 1);
            return GetDateLong(p.AddDays(d, additional));
        }
        #endregion

        #region SubstractMinutesFromTime
        public static long SubtractMinutesFromTime(long time, int additional)
        {

            // Takes minutes off an hhmmss time number; seconds pass through unchanged. The text is
            // left-padded to six digits first because a time such as 90507 has lost its leading
            // zero.
            string stime = time.ToString();
            while (stime.Length < 6)
                stime = "0" + stime;
            int hh = Convert.ToInt32(stime.ToString().Substring(0, 2));
            int nn = Convert.ToInt32(stime.ToString().Substring(2, 2));
            int ss = Convert.ToInt32(stime.ToString().Substring(4, 2));
            nn = nn - additional;
            // Borrows an hour for each 60 minutes. Going below midnight wraps to hour 23 without
            // changing any date, e.g. 001500 minus 20 gives 235500.
            while (nn < 0)
            {
                hh--;
                nn = nn + 60;
                if (hh < 0)
                    hh = 23;
            }
            // Rebuilds the number right to left, padding seconds and minutes to two digits. The
            // hour stays unpadded, matching the form GetTimeLong produces, so hour 9, minute 55,
            // second 0 gives 95500.
            string dt = ss.ToString();
            if (ss < 10)
                dt = "0" + dt;
            dt = nn.ToString() + dt;
            if (nn < 10)
                dt = "0" + dt;
            dt = hh.ToString() + dt;
            return Convert.ToInt32(dt);
        }
        #endregion

        #region subtractInteger
        /// <summary>
        /// Goes back the given number of days by negating it and calling addInteger.
        /// </summary>
        public static long subtractInteger(long inDate, int subtraction)
        {
            return addInteger(inDate, subtraction * (-1));
        }
        #endregion

        #region getDayName
        /// <summary>
        /// Returns the Persian weekday name for an index from 0 (Saturday) to 6 (Friday). Any other
        /// index throws, including the -1 passed by getDayOfWeek's default case.
        /// </summary>
        public static string getDayName(int index)
        {
            switch (index)
            {
                case 0:
                    return "شنبه";
                case 1:
                    return "يکشنبه";
                case 2:
                    return "دوشنبه";
                case 3:
                    return "سه شنبه";
                case 4:
                    return "چهارشنبه";
                case 5:
                    return "پنجشنبه";
                case 6:
                    return "جمعه";
                default:
                    throw new Exception("invalid day index");
            }
        }
        #endregion

        #region ChangeDate
        /// <summary>
        /// Formats a numeric date for display by passing its decimal digits to the string overload.
        /// </summary>
        public static string ChangeDate(long inDate)
        {
            string s = Convert.ToString(inDate);
            return ChangeDate(s);
        }
        /// <summary>
        /// Inserts slashes according to the string's length: 8 characters as yyyy/mm/dd, 6 as
        /// yy/mm/dd and 5 as y/mm/dd, so 14000309 becomes 1400/03/09. Any other length is returned
        /// as given, and the characters are not checked to be digits.
        /// </summary>
        public static string ChangeDate(string inDate)
        {
            string d = inDate;
            if (d.Length == 6)
            {
                d = d[0].ToString() + d[1].ToString() + @"/" + d[2].ToString() + d[3].ToString() + @"/" + d[4].ToString() + d[5].ToString();
            }
            else if (inDate.Length == 5)
            {
                d = d[0].ToString() + @"/" + d[1].ToString() + d[2].ToString() + @"/" + d[3].ToString() + d[4].ToString();
            }
            //'yyyymmdd
            else if (inDate.Length == /*'yyyymmdd*/ 8)
            {
                d = d[0].ToString() + d[1].ToString() + d[2].ToString() + d[3].ToString() + @"/" + d[4].ToString() + d[5].ToString() + @"/" + d[6].ToString() + d[7].ToString();
            }
            return d;
        }
        #endregion

        #region ChangeTime
        /// <summary>
        /// Formats an hhmmss time number with its seconds kept.
        /// </summary>
        public static string ChangeTime(int inTime)
        {
            return ChangeTime(inTime.ToString(), false);
        }
        public static string ChangeTime(int inTime, bool RemoveSeconds)
        {
            return ChangeTime(inTime.ToString(), RemoveSeconds);
        }
        public static string ChangeTime(string inTime)
        {
            return ChangeTime(inTime.ToString(), false);
        }
        /// <summary>
        /// Formats an hhmmss time whose leading zeros may be missing, using the text length to
        /// decide how many were lost. For example, 90507 (five characters) becomes 09:05:07, or
        /// 09:05 with RemoveSeconds. One or two characters hold seconds only, so with RemoveSeconds
        /// both become 00:00. Lengths outside 1–6 are returned unchanged.
        /// </summary>
        public static string ChangeTime(string inTime, bool RemoveSeconds)
        {
            string d = inTime;
            // 0
            if (d.Length == /*0*/ 1)
            {
                if (RemoveSeconds) d = @"00:00";
                else d = @"00:00:0" + d[0];
            }
            else if (d.Length == /*00*/ 2)
            {
                if (RemoveSeconds) d = @"00:00";
                else d = @"00:00:" + d[0] + d[1];
            }
            // 000 
            else if (d.Length == /*000*/ 3)
            {
                // Three characters are read as m then ss, so 507 gives 00:05:07.
                if (RemoveSeconds) d = @"00:0" + d[0];
                else d = @"00:0" + d[0] + @":" + d[1] + d[2];
            }
            //0000
            else if (d.Length == /*0000*/ 4)
            {
                if (RemoveSeconds) d = @"00:" + d[0] + d[1];
                else d = @"00:" + d[0] + d[1] + @":" + d[2] + d[3];
            }
            //00 000
            else if (d.Length == /*00000*/ 5)
            {
                if (RemoveSeconds) d = @"0" + d[0] + @":" + d[1] + d[2];
                else d = @"0" + d[0] + @":" + d[1] + d[2] + @":" + d[3] + d[4];
            }
            //000 000
            else if (d.Length == /*000000*/ 6)
            {
                if (RemoveSeconds) d = d[0].ToString() + d[1] + @":" + d[2] + d[3];
                else d = d[0].ToString() + d[1] + @":" + d[2] + d[3] + @":" + d[4] + d[5];
            }
            return d;
        }
        #endregion

        #region getDayOfWeek
        /// <summary>
        /// Returns the Persian weekday name of a yyyymmdd date. It converts the date with GetDate
        /// and maps the DayOfWeek to the Saturday-based index that getDayName uses.
        /// </summary>
        public static string getDayOfWeek(long date)
        {
            PersianCalendar p = new PersianCalendar();
            DateTime d = GetDate(date);

            DayOfWeek w = p.GetDayOfWeek(d);

            switch (w)
            {
                case DayOfWeek.Saturday:
                    return getDayName(0);
                case DayOfWeek.Sunday:
                    return getDayName(1);
                case DayOfWeek.Monday:
                    return getDayName(2);
                case DayOfWeek.Tuesday:
                    return getDayName(3);
                case DayOfWeek.Wednesday:
                    return getDayName(4);
                case DayOfWeek.Thursday:
                    return getDayName(5);
                case DayOfWeek.Friday:
                    return getDayName(6);
                default:
                    return getDayName(-1);
            }
        }
        #endregion

        #region IsValidDate
        /// <summary>
        /// Checks that a yyyymmdd number is a real date. The first eight digits must split into a
        /// year, month and day; the month must be 1–12, and the day must run from 1 to the value
        /// DateTimeManager.GetMonthDays returns for that year and month. Digits after the eighth
        /// are ignored, so 1400030912 is judged as 14000309. Parsing failures return false instead
        /// of throwing.
        /// </summary>
        public static bool IsValidDate(long date)
        {
            string YY, MM, DD;
            try
            {
                YY = date.ToString().Substring(0, 4);
                MM = date.ToString().Substring(4, 2);
                DD = date.ToString().Substring(6, 2);
            }
            catch
            {
                return false;
            }
            try
            {
                Convert.ToInt32(YY.Trim());
                Convert.ToInt32(MM.Trim());
                Convert.ToInt32(DD.Trim());
            }
            catch
            {
                return false;
            }
            int yy = Convert.ToInt32(YY.Trim());
            int mm = Convert.ToInt32(MM.Trim());
            int dd = Convert.ToInt32(DD.Trim());
            // For a positive number the first four digits always form a year from 1000 to 9999. A
            // negative input such as -14000309 reads its year as -140, which the yy <= 9 test
            // rejects.
            if (yy <= 9 || yy > 9999 || (yy >= 100 && yy <= 999))
            {
                return false;
            }
            else if (mm <= 0 || mm > 12)
            {
                return false;
            }
            else if (dd <= 0 || dd > DateTimeManager.GetMonthDays(yy, mm))
            {
                return false;
            }



            return true;
        }
        #endregion

        #region GetDiffPerMinute
        /// <summary>
        /// Returns the absolute number of minutes between two date-time pairs, each a yyyymmdd date
        /// with an hhmmss time; seconds are ignored. The pairs are ordered by date only, and each
        /// time is swapped along with its date. When the dates are equal, the Math.Abs at the end
        /// covers a first time that is later than the second.
        /// </summary>
        public static long GetDiffPerMinute(long d1, long t1, long d2, long t2)
        {
            if (d2 < d1)
            {
                long tmp = d2;
                d2 = d1;
                d1 = tmp;
                tmp = t2;
                t2 = t1;
                t1 = tmp;
            }
            // Minutes in one day (1440), used to turn day counts into minutes.
            long sum = 60 * 24;
            //calculate t1 Hours & MM
            string strTime = t1.ToString();
            while (strTime.Length < 6)
                strTime = "0" + strTime;
            int t1HH = Convert.ToInt32(strTime.Substring(0, 2));
            int t1MM = Convert.ToInt32(strTime.Substring(2, 2));

            //calculate t2 Hours & MM
            strTime = t2.ToString();
            while (strTime.Length < 6)
                strTime = "0" + strTime;
            int t2HH = Convert.ToInt32(strTime.Substring(0, 2));
            int t2MM = Convert.ToInt32(strTime.Substring(2, 2));

            //calculate d1 Days MB MMD
            int d1YY = Convert.ToInt32(d1.ToString().Substring(0, 4));
            int d1MM = Convert.ToInt32(d1.ToString().Substring(4, 2));
            int d1DD = Convert.ToInt32(d1.ToString().Substring(6, 2));

            //calculate d2 Days MB MMD
            int d2YY = Convert.ToInt32(d2.ToString().Substring(0, 4));
            int d2MM = Convert.ToInt32(d2.ToString().Substring(4, 2));
            int d2DD = Convert.ToInt32(d2.ToString().Substring(6, 2));

            long d1nn = 0, d2nn = 0;

            // On the same date only the minutes since midnight of each time are compared.
            if (d1 == d2)
            {
                d1nn = (t1HH * 60) + t1MM;
                d2nn = (t2HH * 60) + t2MM;
            }
            else
            {

                // Otherwise each date becomes its day number within its year: the day plus the
                // lengths of all earlier months, taken from DateTimeManager.GetMonthDays.
                int d1Days = d1DD;
                for (int i = 1; i < d1MM; i++)
                {
                    d1Days = d1Days + DateTimeManager.GetMonthDays(d1YY, i);
                }

                int d2Days = d2DD;
                for (int i = 1; i < d2MM; i++)
                {
                    d2Days = d2Days + DateTimeManager.GetMonthDays(d2YY, i);
                }
                // Adds one extra day for each leap year from d1's year up to but not including
                // d2's, since GetYearDays returns either 366 or 365.
                for (int i = d1YY; i < d2YY; i++)
                {
                    d2Days = d2Days + GetYearDays(i) - 365;
                }

                // Years are counted relative to d1's year. Take d1 14000101 at 230000 and d2
                // 14000102 at 010000: d1Days is 1, d2Days is 2 and the year offset is 0. So d1nn
                // is 1440 + 1380 = 2820, d2nn is 2880 + 60 = 2940, and the result is 120.
                d2YY = d2YY - d1YY;
                d1YY = 0;
                d1nn = (d1Days * sum) + (t1HH * 60) + t1MM;
                // Every whole year between the dates counts as 365 days; leap days are in d2Days.
                d2nn = (d2YY * 365 * sum) + (d2Days * sum) + (t2HH * 60) + t2MM;
            }

            long diff = Math.Abs(d2nn - d1nn);
            return diff;
        }
        #endregion

        #region GetYearDays
        /// <summary>
        /// Returns 366 when month 12 of the Persian year has 30 days, which PersianCalendar gives
        /// only in leap years, and 365 otherwise.
        /// </summary>
        public static int GetYearDays(int year)
        {
            int x = GetMonthDays(year, 12);
            if (x == 30)
                return 366;
            return 365;
        }
        #endregion

        #region GetDiffPerDay
        /// <summary>
        /// Counts days from d1 to d2 by walking the Persian calendar: whole years first, then whole
        /// months, then the remaining days. The result is positive when d2 is later, negative when
        /// it is earlier, and 0 for equal dates.
        /// </summary>
        public static long GetDiffPerDay(long d1, long d2)
        {
            // The sign is fixed before the swap, so the rest of the method can assume d1 <= d2.
            bool inc = d2 > d1;
            if (d2 < d1)
            {
                long tmp = d2;
                d2 = d1;
                d1 = tmp;
            }
            //'calculate d1 Days MB MMD
            int d1YY = Convert.ToInt32(d1.ToString().Substring(0, 4));
            int d1MM = Convert.ToInt32(d1.ToString().Substring(4, 2));
            int d1DD = Convert.ToInt32(d1.ToString().Substring(6, 2));

            //'calculate d2 Days MB MMD
            int d2YY = Convert.ToInt32(d2.ToString().Substring(0, 4));
            int d2MM = Convert.ToInt32(d2.ToString().Substring(4, 2));
            int d2DD = Convert.ToInt32(d2.ToString().Substring(6, 2));

            long diff = 0;
            while (d1YY < d2YY)
            {
                long tmp = 0;
                int monthsOfYear = GetMonthDays(d1YY, 12);
                // Builds the last day of d1's year as yyyy12dd and counts up to it with a
                // recursive call, and one day more to the first day of the next year.
                tmp = Convert.ToInt64(d1YY.ToString() + @"12" + monthsOfYear.ToString());
                // A span starting on the first day of the year adds the whole year length directly
                // instead of recursing.
                if (d1MM == 1 && d1DD == 1)
                {
                    diff = diff + GetYearDays(d1YY);
                }
                else
                {
                    diff = diff + GetDiffPerDay(d1, tmp) + 1;
                }
                d1YY++;
                // From here d1 stands on the first day of the next year, so the loop ends with d1
                // in d2's year.
                d1 = Convert.ToInt64(d1YY.ToString() + @"0101");
                d1MM = 1;
                d1DD = 1;
            }
            // Each month step adds the days from d1DD to the first of the next month and leaves d1
            // on day 1. For example, day 5 of a 31-day month adds 27.
            while (d1MM < d2MM)
            {
                diff = diff + GetMonthDays(d1YY, d1MM) - d1DD;
                diff++;
                d1DD = 1;
                d1MM++;
            }
            // Adds the days left inside d2's month. Take 14000105 to 14000203: the month step adds
            // 31 - 5 + 1 = 27, then 3 - 1 = 2 more, giving 29. Within one month, 14000105 to
            // 14000110 gives 10 - 5 = 5.
            if (d1DD > 1)
            {
                diff = diff + d2DD - d1DD;
            }
            else
            {
                diff = diff + d2DD - 1;
            }
            // Negating 0 still gives 0, so equal dates return 0.
            if (!inc) diff *= -1;
            return diff;
        }
        #endregion

        #region SetDiff
        /// <summary>
        /// Splits the span between two yyyymmdd dates into years, months and days and writes them
        /// to the ref arguments after resetting them to 0. The dates are ordered first. A partial
        /// month within one day of the full month length counts as a whole month, which is why
        /// several checks compare against mDays - 1, mDays and mDays + 1.
        /// </summary>
        public static void SetDiff(long d1, long d2, ref int yy, ref int mm, ref int dd)
        {
            yy = 0;
            mm = 0;
            dd = 0;
            int mDays = 0;

            bool inc = true;
            if (d2 < d1)
            {
                long tmp = d2;
                d2 = d1;
                d1 = tmp;
            }
            //'calculate d1 Days BY MB MMD
            int d1YY = Convert.ToInt32(d1.ToString().Substring(0, 4));
            int d1MM = Convert.ToInt32(d1.ToString().Substring(4, 2));
            int d1DD = Convert.ToInt32(d1.ToString().Substring(6, 2));

            //'calculate d2 Days BY MB MMD
            int d2YY = Convert.ToInt32(d2.ToString().Substring(0, 4));
            int d2MM = Convert.ToInt32(d2.ToString().Substring(4, 2));
            int d2DD = Convert.ToInt32(d2.ToString().Substring(6, 2));

            // Within one month the day count from GetDiffPerDay is reduced by one, and a result
            // close to the month length becomes one month and zero days.
            if (d1YY == d2YY && d1MM == d2MM)
            {
                dd = (int)GetDiffPerDay(d1, d2);
                dd = dd - 1;
                mDays = GetMonthDays(d1YY, d1MM);
                if (dd == mDays || dd == mDays - 1 || dd == mDays + 1)
                {
                    mm = 1;
                    dd = 0;
                }
                return;
            }
            else
            {
                int addMonth = 0;
                int addMMonth = 0;
                int addDays = 0;
                mDays = GetMonthDays(d1YY, d1MM);
                // Counts the days from d1's day to the end of its month, including d1's day.
                // Starting on day 1 or 2 is close enough to count as a full month.
                dd = mDays - d1DD + 1;

                if (dd == mDays || dd == mDays - 1 || dd == mDays + 1)
                {
                    addMonth = addMonth + 1;
                    dd = 0;
                }
                // mDays now holds d2's month length. A d2 on the last day of its month or the day
                // before counts as a full month; otherwise its day number is added to the days.
                mDays = GetMonthDays(d2YY, d2MM);
                if (d2DD == mDays || d2DD == mDays - 1 || d2DD == mDays + 1)
                {
                    addMonth = addMonth + 1;
                }
                else
                {
                    dd = dd + d2DD;
                }
                // Days that reach d2's month length carry into one month.
                if (dd > mDays - 1)
                {
                    addMonth = addMonth + 1;
                    dd = dd - mDays;
                }
                if (dd > 1) dd = dd - 1;

                d1DD = 0;
                d2DD = 0;
                // Counts whole months strictly between the two months, starting from the month
                // after d1's. Crossing a year end wraps through 12 and moves d1's year forward so
                // that year is not counted again below. For example, 14000110 to 14000320: 22 + 20
                // = 42 days carry one month and leave 11, reduced to 10; one month between gives 0
                // years, 2 months, 10 days.
                d1MM++;
                if (d2MM >= d1MM)
                {
                    addMonth = addMonth + d2MM - d1MM;
                }
                else
                {
                    addMonth = addMonth + 12 - d1MM + d2MM;
                    d1YY++;
                }
                // Twelve or more months carry into one year; the remaining years are the
                // difference of the year parts.
                if (addMonth >= 12)
                {
                    addMMonth = addMMonth + 1;
                    addMonth = addMonth - 12;
                }
                mm = addMonth;
                addMMonth = addMMonth + d2YY - d1YY;
                yy = addMMonth;
            }
        }
        #endregion

        #region GetMonthName
        /// <summary>
        /// Returns the Persian name of months 1–12; any other number comes back as its digits
        /// instead of throwing.
        /// </summary>
        public static string GetMonthName(int month)
        {
            switch (month)
            {
                case 1:
                    return "فروردين";
                case 2:
                    return "ارديبهشت";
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
                    return "دي";
                case 11:
                    return "بهمن";
                case 12:
                    return "اسفند";
                default:
                    return month.ToString();
            }
        }
        #endregion

        #region GetMonthStartDate
        /// <summary>
        /// Builds yyyymm01 for the first day of a month, padding the month to two digits; the year
        /// and month are not validated.
        /// </summary>
        public static long GetMonthStartDate(int yy, int mm)
        {
            if (mm < 10)
            {
                return Convert.ToInt64(yy.ToString() + "0" + mm.ToString() + @"01");
            }
            else
            {
                return Convert.ToInt64(yy.ToString() + mm.ToString() + @"01");
            }
        }
        #endregion

        #region GetMonthEndDate
        /// <summary>
        /// Builds the yyyymmdd of a month's last day. Months 1–6 end on day 31 and months 7–11 on
        /// day 30 without asking the calendar. Only month 12, whose length depends on the leap
        /// year, uses GetMonthDays. Any mm of 12 or more takes that last branch, where
        /// PersianCalendar throws for months above 12.
        /// </summary>
        public static long GetMonthEndDate(int yy, int mm)
        {
            if (mm < 7)
            {
                return Convert.ToInt64(yy.ToString() + "0" + mm.ToString() + @"31");
            }
            else if (mm < 10)
            {
                return Convert.ToInt64(yy.ToString() + "0" + mm.ToString() + @"30");
            }
            else if (mm < 12)
            {
                return Convert.ToInt64(yy.ToString() + mm.ToString() + @"30");
            }
            else
            {
                int mDays = GetMonthDays(yy, mm);
                return Convert.ToInt64(yy.ToString() + mm.ToString() + mDays.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Static and shared across the process; both start at 0 until some caller assigns them.
        /// </summary>
        public static long FiscalYearStartDate = 0;
        public static long FiscalYearEndDate = 0;

        #region cal add date
        /// <summary>
        /// cal next date for period
        /// </summary>
        /// <param name="date">current date</param>
        /// <param name="days"> step no of days (0,15,20,45)</param>
        /// <param name="month">step no of month (0,1,2,3,...,12)</param>
        /// <param name="step">no of periods</param>
        /// <returns>next Date</returns>
        public static long CalcNextDate(long date, int days, int month, int step)
        {
            // A step count of 0 returns the input unchanged. Otherwise yy, mm and dd keep the
            // original parts while YY, MM and DD are advanced.
            if (step == 0)
                return date;

            int yy = Convert.ToInt32(date.ToString().Substring(0, 4));
            int mm = Convert.ToInt32(date.ToString().Substring(4, 2));
            int dd = Convert.ToInt32(date.ToString().Substring(6, 2));

            int YY = yy;
            int MM = mm;
            int DD = dd;

            // days handle
            if (days > 0)
            {
                // Day sizes other than 15, 20 and 45 leave this block without effect. The 15-day
                // case keeps two anchor days 15 apart, so day 5 pairs with 20 and day 25 with 10.
                // After each step a day within 3 of an anchor snaps to it, so uneven month lengths
                // do not make the schedule drift. For example, 14000105 with 2 steps in 31-day
                // months goes to 20, then 35 rolls to day 4 of month 2 and snaps to 5, giving
                // 14000205.
                if (days == 15)
                {
                    int ddd = dd;
                    int ddd2 = dd - 15;
                    if (dd <= 15)
                        ddd2 = dd + 15;
                    for (int i = 0; i < step; i++)
                    {
                        DD = DD + 15;
                        int mdays = DateTimeManager.GetMonthDays(YY, MM);
                        if (DD > mdays)
                        {
                            DD -= mdays;
                            MM++;
                            if (MM > 12)
                            {
                                MM -= 12;
                                YY++;
                            }
                        }
                        // A schedule anchored on day 1 that lands on day 31 of months 1–6 moves to
                        // day 1 of the next month.
                        if ((ddd == 1 || ddd2 == 1) && MM <= 6 && DD == 31)
                        {
                            DD = 1;
                            MM++;
                        }
                        if (Math.Abs(ddd - DD) <= 3)
                            DD = ddd;
                        if (Math.Abs(ddd2 - DD) <= 3)
                            DD = ddd2;
                        // Snapping can overshoot a short month, so the day is capped at that
                        // month's length.
                        mdays = DateTimeManager.GetMonthDays(YY, MM);
                        if (DD > mdays)
                            DD = mdays;
                    }
                }
                // Every 20 days uses three anchors 10 days apart placed around the original day;
                // for example, day 15 gives anchors 15, 5 and 25.
                if (days == 20)
                {
                    int ddd = dd;
                    int ddd2 = 0;
                    int ddd3 = 0;
                    if (dd <= 10)
                    {
                        ddd2 = dd + 10;
                        ddd3 = dd + 10 + 10;
                    }
                    else if (dd <= 20)
                    {
                        ddd2 = dd - 10;
                        ddd3 = dd + 10;
                    }
                    else
                    {
                        ddd2 = dd - 10;
                        ddd3 = dd - 10 - 10;
                    }
                    for (int i = 0; i < step; i++)
                    {
                        DD = DD + 20;
                        int mdays = DateTimeManager.GetMonthDays(YY, MM);
                        if (DD > mdays)
                        {
                            DD -= mdays;
                            MM++;
                            if (MM > 12)
                            {
                                MM -= 12;
                                YY++;
                            }
                        }
                        if ((ddd == 1 || ddd2 == 1 || ddd3 == 1) && MM <= 6 && DD == 31)
                        {
                            DD = 1;
                            MM++;
                        }
                        if (Math.Abs(ddd - DD) <= 3)
                            DD = ddd;
                        if (Math.Abs(ddd2 - DD) <= 3)
                            DD = ddd2;
                        if (Math.Abs(ddd3 - DD) <= 3)
                            DD = ddd3;
                        mdays = DateTimeManager.GetMonthDays(YY, MM);
                        if (DD > mdays)
                            DD = mdays;
                    }
                }
                else if (days == 45)
                {
                    // Every 45 days is done as one month plus 15 days per step, with the same two
                    // anchors as the 15-day case.
                    int ddd = dd;
                    int ddd2 = dd - 15;
                    if (dd <= 15)
                        ddd2 = dd + 15;
                    for (int i = 0; i < step; i++)
                    {
                        DD = DD + 15;
                        MM++;
                        if (MM > 12)
                        {
                            MM -= 12;
                            YY++;
                        }
                        int mdays = DateTimeManager.GetMonthDays(YY, MM);
                        if (DD > mdays)
                        {
                            DD -= mdays;
                            MM++;
                            if (MM > 12)
                            {
                                MM -= 12;
                                YY++;
                            }
                        }
                        if ((ddd == 1 || ddd2 == 1) && MM <= 6 && DD == 31)
                        {
                            DD = 1;
                            MM++;
                        }
                        if (Math.Abs(ddd - DD) <= 3)
                            DD = ddd;
                        if (Math.Abs(ddd2 - DD) <= 3)
                            DD = ddd2;
                        mdays = DateTimeManager.GetMonthDays(YY, MM);
                        if (DD > mdays)
                            DD = mdays;
                    }
                }
            }

            // Months handle
            if (month > 0)
            {
                // Month steps run after any day steps, so both can apply to one call. Twelve
                // months per step adds whole years. Other sizes add month by month and wrap the
                // year, so month 5 with step 3 from month 10 ends in month 1 two years on.
                if (month == 12)
                {
                    YY += step;
                }
                else
                {
                    for (int i = 0; i < step; i++)
                    {
                        MM += month;
                        if (MM > 12)
                        {
                            MM -= 12;
                            YY++;
                        }
                    }
                }

                // The day is capped at the month length DateTimeManager.GetMonthDays reports for
                // the target month.
                int mdays = DateTimeManager.GetMonthDays(YY, MM);
                if (DD > mdays)
                    DD = mdays;
            }

            // Rebuilds yyyymmdd with month and day zero-padded.
            string dt = YY.ToString();
            if (MM < 10)
                dt = dt + "0";
            dt = dt + MM.ToString();
            if (DD < 10)
                dt = dt + "0";
            dt = dt + DD.ToString();
            date = Convert.ToInt64(dt);

            return date;
        }
        #endregion
    }
    #endregion
}

/*
 * Converts between DateTime values and two integer encodings, then does calendar arithmetic and
 * display formatting on them. A date is encoded as yyyyMMdd digits, and a clock time as HHmmss
 * digits whose hour is not zero-padded. Many methods split an encoded value apart with ToString
 * and Substring, build a DateTime or count days and months by hand, then rebuild the digits with
 * explicit zero-padding. Day and minute differences, year/month/day spans and recurring due dates
 * are derived this way, with some steps calling DateTimeManager.GetMonthDays instead of the local
 * GetMonthDays. Weekdays are indexed from Saturday at 0 to Friday at 6, which ties
 * GetMonthFirstDay, getDayName and getDayOfWeek together.
 */
using System;

namespace Commons
{
    public class DateTimeManager_Miladi
    {
        
        /// <summary>
        /// Appends the month and day to the year, each padded to two digits, and parses the text
        /// back into a number; 5 March 2024 gives "2024"+"03"+"05", which is 20240305. The time of
        /// day is dropped.
        /// </summary>
        public static long GetDateLong(DateTime date)
        {
            int y = date.Year;
            int m = date.Month;
            int d = date.Day;

            string tmp = y.ToString();

            if (m < 10)
                tmp += "0" + m.ToString();
            else
                tmp += m.ToString();

            if (d < 10)
                tmp += "0" + d.ToString();
            else
                tmp += d.ToString();

            return Convert.ToInt64(tmp);
        }
        /// <summary>
        /// Same layout as GetDateLong, with y, m and d holding hour, minute and second; only minute
        /// and second are padded, so 09:05:03 becomes 90503 and midnight becomes 0. Readers of
        /// these values pad back to six digits or branch on length, as SubtractMinutesFromTime,
        /// GetDiffPerMinute and ChangeTime do.
        /// </summary>
        public static long GetTimeLong(DateTime date)
        {
            int y = date.Hour;
            int m = date.Minute;
            int d = date.Second;

            string tmp = y.ToString();

            if (m < 10)
                tmp += "0" + m.ToString();
            else
                tmp += m.ToString();

            if (d < 10)
                tmp += "0" + d.ToString();
            else
                tmp += d.ToString();

            return Convert.ToInt64(tmp);
        }
        /// <summary>
        /// Today's date from the local clock, in the yyyyMMdd form.
        /// </summary>
        public static long GetNowDateLong()
        {
            return GetDateLong(System.DateTime.Now);
        }
        /// <summary>
        /// Accepts 10 characters with a four-digit year, the month at positions 5-6 and the day at
        /// 8-9, or 8 characters with a two-digit year at 0-1, the month at 3-4 and the day at 6-7;
        /// separator characters are skipped, not checked. Any other length, an unparsable part, a
        /// month outside 1-12 or a day outside 1-31 throws an Exception with the same message. The
        /// day is not checked against the month's length, and an 8-character input keeps its
        /// two-digit year, so "24/03/05" returns 240305.
        /// </summary>
        public static long GetDateLong(string date)
        {
            if (date.Length != 8 && date.Length != 10)
            {
                throw new Exception("تاريخ نامعتبر است");
            }

            int y;
            int m;
            int d;

            try
            {
                if (date.Length == 10)
                {
                    y = Convert.ToInt32(date.Substring(0, 4));
                    m = Convert.ToInt32(date.Substring(5, 2));
                    d = Convert.ToInt32(date.Substring(8, 2));
                }
                else
                {
                    y = Convert.ToInt32(date.Substring(0, 2));
                    m = Convert.ToInt32(date.Substring(3, 2));
                    d = Convert.ToInt32(date.Substring(6, 2));
                }
            }
            catch
            {
                // Substring and Convert failures are rethrown as the same generic exception, so
                // callers get one message for every rejected input.
                throw new Exception("تاريخ نامعتبر است");
            }

            if (m <= 0 || m > 12)
            {
                throw new Exception("تاريخ نامعتبر است");
            }

            if (d <= 0 || d > 31)
            {
                throw new Exception("تاريخ نامعتبر است");
            }

            // The parsed parts are re-encoded with the same padding rules as
            // GetDateLong(DateTime).
            string tmp = y.ToString();

            if (m < 10)
                tmp += "0" + m.ToString();
            else
                tmp += m.ToString();

            if (d < 10)
                tmp += "0" + d.ToString();
            else
                tmp += d.ToString();

            return Convert.ToInt64(tmp);
        }

        /// <summary>
        /// Orders the two yyyyMMdd values so the earlier one is subtracted from the later, which
        /// makes the result a non-negative count of whole days. Both values go through GetDate,
        /// which gives them the same time of day, so Days is exact; 20240228 and 20240301 give 2 in
        /// either order.
        /// </summary>
        public static int GetDateDiff(long date1, long date2)
        {
            long d1 = date1;
            long d2 = date2;
            if (date1 > date2)
            {
                d1 = date2;
                d2 = date1;
            }

            System.DateTime format1 = GetDate(d1);
            System.DateTime format2 = GetDate(d2);


            return format2.Subtract(format1).Days;
        }

        /// <summary>
        /// Current local time in GetTimeLong's HHmmss form, with the hour unpadded.
        /// </summary>
        public static long GetNowTime()
        {
            return GetTimeLong(System.DateTime.Now);
        }

        /// <summary>
        /// Public mutable statics shared by every caller of this class; both start at 0.
        /// </summary>
        public static long FiscalYearStartDate = 0;
        public static long FiscalYearEndDate = 0;

        /// <summary>
        /// Returns today's date with the time fixed at 01:01:01.001, the same time GetDate and
        /// addInteger use, so results from these methods subtract to whole days.
        /// </summary>
        public static System.DateTime GetNowDate()
        {
            System.DateTime d = System.DateTime.Now;
            int y = d.Year;
            int m = d.Month;
            int dd = d.Day;

            return new System.DateTime(y, m, dd, 1, 1, 1, 1);
        }
        /// <summary>
        /// Reads the first eight digits as yyyy, MM and dd, so it expects an eight-digit value with
        /// a four-digit year. A shorter value makes Substring throw, and an impossible month or day
        /// makes the DateTime constructor throw.
        /// </summary>
        public static System.DateTime GetDate(long date)
        {
            string d = date.ToString();
            int y = Convert.ToInt32(d.Substring(0, 4));
            int m = Convert.ToInt32(d.Substring(4, 2));
            int dd = Convert.ToInt32(d.Substring(6, 2));

            return new System.DateTime(y, m, dd, 1, 1, 1, 1);


        }
        /// <summary>
        /// Delegates to DateTime.DaysInMonth, which follows Gregorian leap years and throws for a
        /// month outside 1-12.
        /// </summary>
        public static int GetMonthDays(int year, int month)
        {
            return System.DateTime.DaysInMonth(year, month);
        }

        /// <summary>
        /// Maps the weekday of the 1st of the month to an index that starts the week on Saturday,
        /// the same indexing getDayName uses; a month whose 1st is a Wednesday gives 4.
        /// </summary>
        public static int GetMonthFirstDay(int yy, int mm)
        {
            DateTime d = new System.DateTime(yy, mm, 1, 1, 1, 1, 1);

            if (d.DayOfWeek == System.DayOfWeek.Saturday)
                return 0;
            else if (d.DayOfWeek == System.DayOfWeek.Sunday)
                return 1;
            else if (d.DayOfWeek == System.DayOfWeek.Monday)
                return 2;
            else if (d.DayOfWeek == System.DayOfWeek.Tuesday)
                return 3;
            else if (d.DayOfWeek == System.DayOfWeek.Wednesday)
                return 4;
            else if (d.DayOfWeek == System.DayOfWeek.Thursday)
                return 5;
            else if (d.DayOfWeek == System.DayOfWeek.Friday)
                return 6;
            else
                return 0;
        }

        /// <summary>
        /// Parses the yyyyMMdd value into a DateTime, lets DateTime.AddDays handle month, year and
        /// leap-year rollover, and re-encodes the result. A negative count moves backward, which
        /// subtractInteger relies on; 20240228 plus 2 gives 20240301.
        /// </summary>
        public static long addInteger(long date, int additional)
        {
            int year = Convert.ToInt32(date.ToString().Substring(0, 4));
            int month = Convert.ToInt32(date.ToString().Substring(4, 2));
            int day = Convert.ToInt32(date.ToString().Substring(6, 2));

            DateTime d = new System.DateTime(year, month, day, 1, 1, 1, 1);
            DateTime d2 = d.AddDays(additional);

            return GetDateLong(d2);


        }

        /// <summary>
        /// Pads the HHmmss value to six digits to restore the missing leading zero, subtracts the
        /// minutes and borrows one hour for each 60 minutes below zero. Seconds are kept and no
        /// date is involved. The rebuilt value pads minute and second but not the hour, matching
        /// GetTimeLong; 10500 (01:05:00) minus 10 gives hh 0 and mm 55, returned as 5500.
        /// </summary>
        public static long SubtractMinutesFromTime(long time, int additional)
        {
            string initial_time = time.ToString();

            while (initial_time.Length < 6)
            {
                initial_time = "0" + initial_time;
            }

            int hh = Convert.ToInt32(initial_time.ToString().Substring(0, 2));
            int mm = Convert.ToInt32(initial_time.ToString().Substring(2, 2));
            int ss = Convert.ToInt32(initial_time.ToString().Substring(4, 2));

            mm = mm - additional;
            while (mm < 0)
            {
                hh--;
                mm = mm + 60;

                // Going back past midnight wraps the hour to 23.
                if (hh < 0) hh = 23;
            }
            string new_time = ss.ToString();
            if (ss < 10) new_time = "0" + new_time;
            new_time = mm.ToString() + new_time;
            if (mm < 10) new_time = "0" + new_time;
            new_time = hh.ToString() + new_time;

            return Convert.ToInt32(new_time);


        }

        /// <summary>
        /// Negates the count and reuses addInteger, so 20240301 minus 2 gives 20240228.
        /// </summary>
        public static long subtractInteger(long inDate, int subtraction)
        {
            return addInteger(inDate, -1 * subtraction);
        }

 
        /// <summary>
        /// Returns the day name for the Saturday-based index produced by GetMonthFirstDay and
        /// getDayOfWeek; any index outside 0-6 throws.
        /// </summary>
        public static string getDayName(int index)
        {
            switch (index)
            {
                case 0://SATURDAY
                    return "شنبه";
                case 1://SUNDAY
                    return "يکشنبه";
                case 2://MONDAY
                    return "دوشنبه";
                case 3://TUESDAY
                    return "سه شنبه";
                case 4://WEDNSDAY
                    return "چهارشنبه";
                case 5://THURSDAY
                    return "پنجشنبه";
                case 6:
                    return "جمعه";
                default:
                    throw new Exception("invalid day index");

            }
        }
        /// <summary>
        /// Formats the number's decimal digits through the string overload, so a yyyyMMdd value
        /// becomes yyyy/MM/dd.
        /// </summary>
        public static string ChangeDate(long inDate)
        {
            string temp = Convert.ToString(inDate);
            return ChangeDate(temp);
        }

        /// <summary>
        /// Inserts slashes according to length: 8 characters become yyyy/MM/dd, 6 become yy/MM/dd
        /// and 5 become y/MM/dd, so 20240305 gives 2024/03/05. Text of any other length is returned
        /// unchanged.
        /// </summary>
        public static string ChangeDate(string inDate)
        {
            string outDate = inDate;

            if (outDate.Length == 6)
            {
                outDate = outDate[0].ToString() + outDate[1].ToString() + "/" + outDate[2].ToString() + outDate[3].ToString() + "/" + outDate[4].ToString() + outDate[5].ToString();
            }
            else if (outDate.Length == 5)
            {
                outDate = outDate[0].ToString() + "/" + outDate[1].ToString() + outDate[2].ToString() + "/" + outDate[3].ToString() + outDate[4].ToString();
            }
            else if (outDate.Length == 8)
            {
                outDate = outDate[0].ToString() + outDate[1].ToString() + outDate[2].ToString()
                + outDate[3].ToString() + "/" + outDate[4].ToString() + outDate[5].ToString()
                + "/" + outDate[6].ToString() + outDate[7].ToString();
            }



            return outDate;
        }

        /// <summary>
        /// The int overloads format the number's digits, so the string overload's length rules
        /// restore the hour's leading zero that GetTimeLong drops.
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
        /// Treats the text as HHmmss with leading zeros dropped and picks fields by length: 1-2
        /// characters are seconds only, 3-4 add minutes and 5-6 add hours, with missing digits
        /// filled by zeros. "90503" becomes 09:05:03, or 09:05 when RemoveSeconds is true, and a
        /// seconds-only value with RemoveSeconds gives 00:00. Empty text and lengths above six are
        /// returned unchanged.
        /// </summary>
        public static string ChangeTime(string inTime, bool RemoveSeconds)
        {
            string outTime = inTime;

            if (outTime.Length == 1)
            {
                if (RemoveSeconds)
                    outTime = "00:00";
                else
                    outTime = "00:00:0" + outTime[0].ToString();
            }
            else if (outTime.Length == 2)
            {
                if (RemoveSeconds)
                    outTime = "00:00";
                else
                    outTime = "00:00:" + outTime[0].ToString()
                    + outTime[1].ToString();
            }
            else if (outTime.Length == 3)
            {
                if (RemoveSeconds)
                    outTime = "00:0" + outTime[0].ToString();
                else
                    outTime = "00:0" + outTime[0].ToString()
                    + ":" + outTime[1].ToString() + outTime[2].ToString();
            }
            else if (outTime.Length == 4)
            {
                if (RemoveSeconds)
                    outTime = "00:" + outTime[0].ToString() + outTime[1].ToString();
                else
                    outTime = "00:" + outTime[0].ToString()
                    + outTime[1].ToString() + ":" + outTime[2].ToString()
                    + outTime[3].ToString();
            }
            else if (outTime.Length == 5)
            {
                if (RemoveSeconds)
                    outTime = "0" + outTime[0].ToString()
                        + ":" + outTime[1].ToString() + outTime[2].ToString();
                else
                    outTime = "0" + outTime[0].ToString()
                    + ":" + outTime[1].ToString()
                    + outTime[2].ToString() + ":" + outTime[3].ToString()
                    + outTime[4].ToString();
            }
            else if (outTime.Length == 6)
            {
                if (RemoveSeconds)
                    outTime = outTime[0].ToString() + outTime[1].ToString()
                        + ":" + outTime[2].ToString() + outTime[3].ToString();
                else
                    outTime = outTime[0].ToString() + outTime[1].ToString()
                    + ":" + outTime[2].ToString() + outTime[3].ToString()
                    + ":" + outTime[4].ToString() + outTime[5].ToString();
            }


            return outTime;
        }

        /// <summary>
        /// Converts the yyyyMMdd value with GetDate, so it throws on the same inputs, then maps
        /// DayOfWeek to the Saturday-based index that getDayName expects.
        /// </summary>
        public static string getDayOfWeek(long date)
        {
            System.DateTime d = GetDate(date);
            System.DayOfWeek dow = d.DayOfWeek;

            switch (dow)
            {
                case System.DayOfWeek.Saturday://SATURDAY
                    return getDayName(0);
                case System.DayOfWeek.Sunday://SUNDAY
                    return getDayName(1);
                case System.DayOfWeek.Monday://MONDAY
                    return getDayName(2);
                case System.DayOfWeek.Tuesday://TUESDAY
                    return getDayName(3);
                case System.DayOfWeek.Wednesday://WEDNSDAY
                    return getDayName(4);
                case System.DayOfWeek.Thursday://THURSDAY
                    return getDayName(5);
                case System.DayOfWeek.Friday:
                    return getDayName(6);
                default:
                    return getDayName(-1);

            }

        }

        /// <summary>
        /// Returns false instead of throwing. A value with fewer than eight characters fails the
        /// Substring step, and parts that do not parse fail the second step. Year, month and day
        /// are then range-checked, with the day compared against DateTimeManager.GetMonthDays for
        /// that year and month; 20240305 passes parsing as year 2024, month 3 and day 5.
        /// </summary>
        public static bool IsValidDate(long date)
        {
            string s_year;
            string s_month;
            string s_day;

            try
            {
                s_year = date.ToString().Substring(0, 4);
                s_month = date.ToString().Substring(4, 2);
                s_day = date.ToString().Substring(6, 2);
            }
            catch
            {
                return false;
            }

            try
            {
                Convert.ToInt32(s_year.Trim());
                Convert.ToInt32(s_month.Trim());
                Convert.ToInt32(s_day.Trim());
            }
            catch
            {
                return false;
            }

            int year = Convert.ToInt32(s_year.Trim());
            int month = Convert.ToInt32(s_month.Trim());
            int day = Convert.ToInt32(s_day.Trim());

            if (year <= 9 || year > 9999)
            {
                return false;
            }
            else if (year >= 100 && year <= 999)
            {
                return false;
            }
            else if (month <= 0 || month > 12)
            {
                return false;
            }
            else if (day <= 0 || day > DateTimeManager.GetMonthDays(year, month))
            {
                return false;
            }
            else
                return true;

        }

        /// <summary>
        /// Counts the minutes between two date-and-time pairs, with dates as yyyyMMdd and times as
        /// HHmmss; seconds are ignored. The pair with the earlier date becomes d1/t1, and each time
        /// is padded to six digits before hours and minutes are sliced out. On the same date the
        /// clock minutes are subtracted; otherwise each date becomes a day number within its year,
        /// and the year gap is added as 365 days per year.
        /// </summary>
        public static long GetDiffPerMinute(long d1, long t1, long d2, long t2)
        {
            if (d2 < d1)
            {
                long temp = d2;
                d2 = d1;
                d1 = temp;

                temp = t2;
                t2 = t1;
                t1 = temp;
            }

            long minutes_in_day = 24 * 60;

            string stime1 = t1.ToString();
            while (stime1.Length < 6)
            {
                stime1 = "0" + stime1;
            }

            int h1 = Convert.ToInt32(stime1.Substring(0, 2));
            int m1 = Convert.ToInt32(stime1.Substring(2, 2));

            string stime2 = t2.ToString();
            while (stime2.Length < 6)
            {
                stime2 = "0" + stime2;
            }

            int h2 = Convert.ToInt32(stime2.Substring(0, 2));
            int m2 = Convert.ToInt32(stime2.Substring(2, 2));

            int yy1 = Convert.ToInt32(d1.ToString().Substring(0, 4));
            int mm1 = Convert.ToInt32(d1.ToString().Substring(4, 2));
            int dd1 = Convert.ToInt32(d1.ToString().Substring(6, 2));

            int yy2 = Convert.ToInt32(d2.ToString().Substring(0, 4));
            int mm2 = Convert.ToInt32(d2.ToString().Substring(4, 2));
            int dd2 = Convert.ToInt32(d2.ToString().Substring(6, 2));

            long min1 = 0;
            long min2 = 0;

            // For example, d1 20240101 at 230000 and d2 20240102 at 10000 have different dates, so
            // min1 = 1*1440 + 1380 = 2820 and min2 = 2*1440 + 60 = 2940, a difference of 120.
            if (d1 == d2)
            {
                min1 = h1 * 60 + m1;
                min2 = h2 * 60 + m2;
            }
            else
            {
                // The days elapsed in each year are counted from January. Whole years between the
                // dates are counted as 365 days each, and their leap days are added to d1s.
                int d2s = dd1;
                // Adds the lengths of the months before mm1, taken from
                // DateTimeManager.GetMonthDays, so d2s ends as d1's day number within yy1.
                for (int i = 1; i < mm1; i++)
                {
                    d2s = d2s + DateTimeManager.GetMonthDays(yy1, i);
                }

                // Likewise, d1s becomes d2's day number within yy2 before the leap-day additions
                // below.
                int d1s = dd2;
                for (int i = 1; i < mm2; i++)
                {
                    d1s = d1s + DateTimeManager.GetMonthDays(yy2, i);
                }
                for (int i = yy1; i < yy2; i++)
                {
                    d1s = d1s + GetYearDays(i) - 365;
                }

                // The year gap is rebased so that min1 is measured from the start of yy1 and min2
                // adds yy2-yy1 years of 365 days; the long casts keep the day products in 64-bit
                // arithmetic.
                yy2 = yy2 - yy1;
                yy1 = 0;
                min1 = ((long)d2s) * minutes_in_day + h1 * 60 + m1;
                min2 = ((long)yy2) * 365 * minutes_in_day + d1s * minutes_in_day + h2 * 60 + m2;
            }

            return System.Math.Abs(min2 - min1);//must be absolute or otherwise no diff 
        }

        /// <summary>
        /// Uses DateTime.IsLeapYear, so 2024 gives 366 and 2023 gives 365.
        /// </summary>
        public static int GetYearDays(int year)
        {

            if (System.DateTime.IsLeapYear(year))
                return 366;
            else
                return 365;

        }

        /// <summary>
        /// Counts the days from the earlier to the later yyyyMMdd value, by whole years, then whole
        /// months, then the remaining days. The result is positive when d2 is later than d1,
        /// negative when d1 is later, and 0 when they are equal; d1 20240130 and d2 20240302 give
        /// 32.
        /// </summary>
        public static long GetDiffPerDay(long d1, long d2)
        {
            bool inverted = (d2 > d1);

            if (d2 < d1)
            {
                long temp = d2;
                d2 = d1;
                d1 = temp;

            }
            int yy1 = Convert.ToInt32(d1.ToString().Substring(0, 4));
            int mm1 = Convert.ToInt32(d1.ToString().Substring(4, 2));
            int dd1 = Convert.ToInt32(d1.ToString().Substring(6, 2));
            int yy2 = Convert.ToInt32(d2.ToString().Substring(0, 4));
            int mm2 = Convert.ToInt32(d2.ToString().Substring(4, 2));
            int dd2 = Convert.ToInt32(d2.ToString().Substring(6, 2));

            long d = 0;

            while (yy1 < yy2)
            {
                long end_date = 0;

                // m is December's length, so end_date is December 31 of yy1 in yyyyMMdd form.
                int m = GetMonthDays(yy1, 12);

                end_date = Convert.ToInt64(yy1.ToString() + "12" + m.ToString());

                // A year that starts on January 1 adds its full length; a partial first year
                // recurses on the span up to its end and adds the step to the next January 1.
                if (mm1 == 1 && dd1 == 1)
                {
                    d += GetYearDays(yy1);
                }
                else
                {
                    // The recursive call's two dates share yy1, so it skips this loop and counts
                    // by months only.
                    d += GetDiffPerDay(d1, end_date) + 1;
                }

                //goto next year
                yy1 = yy1 + 1;
                d1 = Convert.ToInt64(yy1.ToString() + "0101");

                mm1 = 1;
                dd1 = 1;
            }


            // Each pass adds the days from dd1 to the end of the month, plus one to land on the
            // 1st of the next month. In the example, January adds 31-30+1 = 2 and February adds
            // 29-1+1 = 29, reaching March 1 at a total of 31.
            while (mm1 < mm2)
            {
                d += (GetMonthDays(yy1, mm1) - dd1);
                d++;
                dd1 = 1;
                mm1 = mm1 + 1;
            }

            // Both branches add dd2 - dd1, since dd1 is 1 in the else branch; in the example, 2 -
            // 1 brings the total to 32.
            if (dd1 > 1)
            {
                d = d + dd2 - dd1;
            }
            else
            {
                d = d + dd2 - 1;
            }

            // inverted was taken before the swap, so the sign follows the caller's argument order.
            if (!inverted) d *= -1;

            return d;

        }

        /// <summary>
        /// Splits the span between two yyyyMMdd values into years, months and days written to the
        /// ref arguments, ordering the dates first. Partial months at both ends are counted as
        /// days, and a partial month within one day of a full month is counted as a month.
        /// </summary>
        public static void SetDiff(long d1, long d2, ref int yy, ref int mm, ref int dd)
        {
            yy = 0;
            mm = 0;
            dd = 0;

            int maxDay = 0;

            bool inverted = (d2 > d1);

            if (d2 < d1)
            {
                long temp = d2;
                d2 = d1;
                d1 = temp;

            }

            int yy1 = Convert.ToInt32(d1.ToString().Substring(0, 4));
            int mm1 = Convert.ToInt32(d1.ToString().Substring(4, 2));
            int dd1 = Convert.ToInt32(d1.ToString().Substring(6, 2));

            int yy2 = Convert.ToInt32(d2.ToString().Substring(0, 4));
            int mm2 = Convert.ToInt32(d2.ToString().Substring(4, 2));
            int dd2 = Convert.ToInt32(d2.ToString().Substring(6, 2));



            if (yy1 == yy2 && mm1 == mm2)
            {
                // GetDiffPerDay returns a positive count when d1 is the smaller date, and d1 is
                // always the smaller one after the swap above.
                dd = (int)(GetDiffPerDay(d1, d2) - 1);
                // A span within one day of the month's length is reported as one month and no
                // days; otherwise the day count stands, so 20240305 to 20240315 gives 0 years, 0
                // months and 9 days.
                maxDay = GetMonthDays(yy1, mm1);
                if (dd == maxDay || dd == (maxDay - 1) || dd == (maxDay + 1))
                {
                    mm = 1;
                    dd = 0;
                }
            }
            else
            {
                // Here days counts months, not days, while dd collects the leftover days from both
                // partial months.
                int month_offset = 0;
                int days = 0;

                int maxMonthdayCountDoNotConsider = 0;

                maxDay = GetMonthDays(yy1, mm1);
                // dd is the number of days left in d1's month including dd1, so a start on the 1st
                // or 2nd counts as a whole month; d1 20240115 gives 31-15+1 = 17.
                dd = maxDay - dd1 + 1;
                if (dd == maxDay || dd == (maxDay - 1) || dd == (maxDay + 1))
                {
                    days++;
                    dd = 0;
                }
                // An end on the last day of d2's month, or the day before it, counts as a month;
                // otherwise dd2 is added, so with d2 20240320, dd becomes 37.
                maxDay = GetMonthDays(yy2, mm2);
                if (dd2 == maxDay || dd2 == (maxDay - 1) || dd2 == (maxDay + 1))
                {
                    days++;
                }
                else
                {
                    dd = dd + dd2;
                }
                // Leftover days that reach the month's length carry into a month: 37 exceeds 30,
                // so days becomes 1 and dd 6, and the next step lowers dd to 5.
                if (dd > maxDay - 1)
                {
                    days++;
                    dd = dd - maxDay;
                }

                if (dd > 1) dd = dd - 1;

                dd1 = 0;
                dd2 = 0;

                // dd1 was just set to 0, so this always moves mm1 past d1's month, whose days are
                // already in dd.
                if (dd1 != 1)
                    mm1++;


                // Adds the whole months between the two partial months. When mm1 is past mm2, as
                // when d1 is in December and mm1 became 13, the count wraps over the year end and
                // yy1 advances. In the example, mm1 2 and mm2 3 add 1, giving 2 months.
                if (mm2 >= mm1)
                {
                    days = days + ((mm2 - mm1));
                }
                else
                {
                    days = days + ((12 - mm1 + mm2));
                    yy1++;
                }

                // Twelve or more months carry into a year.
                if (days >= 12)
                {
                    month_offset++;
                    days = days - 12;
                }

                mm = days;
                // The year count is the remaining year gap plus any carry, so 20240115 to 20240320
                // ends as 0 years, 2 months and 5 days.
                month_offset = month_offset + yy2 - yy1;
                yy = month_offset;
            }
        }

        /// <summary>
        /// Returns a month name for 1 to 12, and any other number as its own digits.
        /// </summary>
        public static string GetMonthName(int month)
        {
            switch (month)
            {
                case 1:
                    return "ژانویه"; ;
                case 2:
                    return "فوریه"; ;
                case 3:
                    return "مارس"; ;
                case 4:
                    return "آوریل"; ;
                case 5:
                    return "می"; ;
                case 6:
                    return "جون"; ;
                case 7:
                    return "جولای"; ;
                case 8:
                    return "آگوست"; ;
                case 9:
                    return "سپتامبر"; ;
                case 10:
                    return "اکتبر"; ;
                case 11:
                    return "نوامبر"; ;
                case 12:
                    return "دسامبر"; ;
                default:
                    return month.ToString();
            }
        }

        /// <summary>
        /// Builds the 1st of the month in yyyyMMdd form, padding single-digit months; (2024, 3)
        /// gives 20240301.
        /// </summary>
        public static long GetMonthStartDate(int yy, int mm)
        {
            if (mm < 10)
            {
                return Convert.ToInt64(yy.ToString() + "0" + mm.ToString() + "01");
            }
            else
            {
                return Convert.ToInt64(yy.ToString() + mm.ToString() + "01");
            }
        }
        /// <summary>
        /// Takes the last day from this class's GetMonthDays, so (2024, 2) gives 20240229; a month
        /// outside 1-12 throws there.
        /// </summary>
        public static long GetMonthEndDate(int yy, int mm)
        {
            int d = GetMonthDays(yy, mm);

            if (mm < 10)
            {
                return Convert.ToInt64(yy.ToString() + "0" + mm.ToString() + d.ToString());
            }
            else
            {
                return Convert.ToInt64(yy.ToString() + mm.ToString() + d.ToString());
            }
        }



        /// <summary>
        /// Moves a yyyyMMdd date forward by step periods, where days selects one of three
        /// day-of-month schedules (15, 20 or 45) and month adds whole months. Both can apply in one
        /// call, with days first. Other positive values of days change nothing, and a step of 0
        /// returns the date unchanged. The result is re-encoded with a two-digit month and day.
        /// </summary>
        public static long CalcNextDate(long date, int days, int month, int step)
        {
            if (step == 0)
                return date;

            int yy = Convert.ToInt32(date.ToString().Substring(0, 4));
            int mm = Convert.ToInt32(date.ToString().Substring(4, 2));
            int dd = Convert.ToInt32(date.ToString().Substring(6, 2));

            int toYear = yy;
            int toMonth = mm;
            int toDay = dd;
            if (days > 0)
            {
                // On the 1st or 15th, the date alternates from the 1st to the 15th of the same
                // month and from the 15th to the 1st of the next month. From any other day it
                // falls back to adding 15 days per step with addInteger.
                if (days == 15) // 1H or 15E
                {
                    if (dd == 1 || dd == 15)//1Hoseo 15Ch
                    {
                        for (int i = 0; i < step; i++)
                        {
                            if (dd == 1)
                            {
                                dd = 15;
                            }
                            else
                            {
                                dd = 1;
                                mm = mm + 1;
                                if (mm > 12)
                                {
                                    mm = mm - 12;
                                    yy++;
                                }
                            }
                        }
                    }
                    else
                    {
                        date = addInteger(date, days * step);
                        yy = Convert.ToInt32(date.ToString().Substring(0, 4));
                        mm = Convert.ToInt32(date.ToString().Substring(4, 2));
                        dd = Convert.ToInt32(date.ToString().Substring(6, 2));
                    }
                }

                // On the 1st, 10th or 20th, the cycle runs from the 1st to the 20th, from the 20th
                // to the 10th of the next month and from the 10th to the 1st of the next month.
                // 20240101 with step 3 passes through the 20th and February 10 to reach 20240301;
                // other days add 20 days per step.
                if (days == 20)// 1H 10D 20Ch
                {
                    if (dd == 1 || dd == 10 || dd == 20)//1Hoseo 10D 20Ch
                    {
                        for (int i = 0; i < step; i++)
                        {
                            if (dd == 1)
                            {
                                dd = 20;
                            }
                            else if (dd == 10)
                            {
                                dd = 1;
                                mm = mm + 1;
                                if (mm > 12)
                                {
                                    mm = mm - 12;
                                    yy++;
                                }
                            }
                            else
                            {
                                dd = 10;
                                mm = mm + 1;
                                if (mm > 12)
                                {
                                    mm = mm - 12;
                                    yy++;
                                }
                            }
                        }
                    }
                    else
                    {
                        date = addInteger(date, days * step);
                        yy = Convert.ToInt32(date.ToString().Substring(0, 4));
                        mm = Convert.ToInt32(date.ToString().Substring(4, 2));
                        dd = Convert.ToInt32(date.ToString().Substring(6, 2));
                    }
                }
                else if (days == 45)// 1H 15E 15M
                {
                    // On the 1st or 15th, the 1st moves to the 15th two months on and the 15th
                    // moves to the 1st three months on, so 20240101 with step 2 gives 20240315,
                    // then 20240601; other days add 45 days per step.
                    if (dd == 1 || dd == 15)
                    {
                        for (int i = 0; i < step; i++)
                        {
                            if (dd == 1)
                            {
                                dd = 15;
                                mm = mm + 2;
                                // Adding at most three months keeps mm at or below 15, so one
                                // subtraction of 12 is enough.
                                if (mm > 12)
                                {
                                    mm = mm - 12;
                                    yy++;
                                }
                            }
                            else
                            {
                                dd = 1;
                                mm = mm + 3;
                                if (mm > 12)
                                {
                                    mm = mm - 12;
                                    yy++;
                                }
                            }
                        }
                    }
                    else
                    {
                        date = addInteger(date, days * step);
                        yy = Convert.ToInt32(date.ToString().Substring(0, 4));
                        mm = Convert.ToInt32(date.ToString().Substring(4, 2));
                        dd = Convert.ToInt32(date.ToString().Substring(6, 2));
                    }
                }
            }
            if (month > 0)
            {
                // A 12-month period adds step years directly. Other sizes add month once per step
                // with a year carry each time, so 20241115 with month 3 and step 1 reaches month 2
                // of 2025.
                if (month == 12)
                    yy = yy + step;
                else
                {
                    for (int i = 0; i < step; i++)
                    {
                        mm = mm + month;
                        if (mm > 12)
                        {
                            mm = mm - 12;
                            yy++;
                        }
                    }
                }

                // Clamps the day to the target month's length as DateTimeManager.GetMonthDays
                // reports it, pulling a day past that month's end back to its last day; when month
                // is 0 this clamp is not applied.
                int m = DateTimeManager.GetMonthDays(yy, mm);
                if (dd > m) dd = m;
            }

            // Rebuilds yyyyMMdd with a zero-padded month and day, the same layout GetDateLong
            // produces.
            string tmp = yy.ToString();
            if (mm < 10)
                tmp = tmp + "0";
            tmp = tmp + mm.ToString();
            if (dd < 10)
                tmp = tmp + "0";
            tmp = tmp + dd.ToString();
            date = Convert.ToInt64(tmp);

            return date;




        }


    }
}

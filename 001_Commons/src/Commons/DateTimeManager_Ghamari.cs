/*
 * Converts between DateTime values and long integers that hold a Hijri date as yyyyMMdd or a time
 * of day as hhmmss, using System.Globalization.HijriCalendar for the calendar work. Dates come in
 * as DateTime or text and become longs through GetDateLong. Most other methods split such longs at
 * fixed positions (year 0-4, month 4-2, day 6-2), so they expect eight digits with a four-digit
 * year. Differences, offsets and recurrences are found either by turning the longs back into
 * DateTime and using calendar arithmetic, or by stepping through months and years with
 * GetMonthDays. Display helpers add separators to these numbers and give day and month names, with
 * weekdays numbered from Saturday as 0.
 */
using System;

namespace Commons
{
    public class DateTimeManager_Ghamari
    {
        public static long FiscalYearStartDate;
        public static long FiscalYearEndDate;

        public DateTimeManager_Ghamari() { }

        /// <summary>
        /// Converts a DateTime to its Hijri date as a yyyyMMdd long, padding month and day to two
        /// digits so the fixed substring positions used by the parsers below hold; Hijri year 1445,
        /// month 3, day 7 gives "1445"+"03"+"07" = 14450307. The year is not padded.
        /// </summary>
        public static long GetDateLong(DateTime date)
        {
            System.Globalization.HijriCalendar dCalendar = new System.Globalization.HijriCalendar();
            int yy = dCalendar.GetYear(date);
            int mm = dCalendar.GetMonth(date);
            int dd = dCalendar.GetDayOfMonth(date);
            string result = yy.ToString();
            if (mm < 10)
                result = result + "0" + mm.ToString();
            else
                result = result + mm.ToString();
            if (dd < 10)
                result = result + "0" + dd.ToString();
            else
                result = result + dd.ToString();
            return Convert.ToInt64(result);
        }
        /// <summary>
        /// Builds an hhmmss long from the time of day. Minutes and seconds are padded but the hour
        /// is not, so 09:05:03 becomes "9"+"05"+"03" = 90503; this is why the time parsers in this
        /// class left-pad to six digits before splitting.
        /// </summary>
        public static long GetTimeLong(DateTime date)
        {
            System.Globalization.HijriCalendar dCalendar = new System.Globalization.HijriCalendar();
            int hh = dCalendar.GetHour(date);
            int mm = dCalendar.GetMinute(date);
            int ss = dCalendar.GetSecond(date);
            string result = hh.ToString();
            if (mm < 10)
                result = result + "0" + mm.ToString();
            else
                result = result + mm.ToString();
            if (ss < 10)
                result = result + "0" + ss.ToString();
            else
                result = result + ss.ToString();
            return Convert.ToInt64(result);
        }
        /// <summary>
        /// Today's Hijri date in yyyyMMdd form, taken from the local clock.
        /// </summary>
        public static long GetNowDateLong()
        {
            return GetDateLong(DateTime.Now);
        }
        /// <summary>
        /// Accepts either an 8-character yyyyMMdd string or a 10-character string laid out day,
        /// month, year with one separator character after the day and one after the month. The
        /// separators are skipped by position and never checked, so "07/03/1445" and "07-03-1445"
        /// both give 14450307.
        /// </summary>
        public static long GetDateLong(string date)
        {
            // Any other length fails at once, with the same message used for every rejection in
            // this method.
            if ((date.Length != 8) && (date.Length != 10))
            {
                throw new Exception("داده فرستاده شده قابل تبدیل به تاریخ نیست");
            }
            int yy;
            int mm;
            int dd;
            // A non-numeric slice makes Convert.ToInt32 throw, and the catch turns that into the
            // same exception type and message as the length check.
            try
            {
                if (date.Length == 8)
                {
                    yy = Convert.ToInt32(date.Substring(0, 4));
                    mm = Convert.ToInt32(date.Substring(4, 2));
                    dd = Convert.ToInt32(date.Substring(6, 2));
                }
                else
                {
                    yy = Convert.ToInt32(date.Substring(6, 4));
                    mm = Convert.ToInt32(date.Substring(3, 2));
                    dd = Convert.ToInt32(date.Substring(0, 2));
                }
            }
            catch
            {
                throw new Exception("داده فرستاده شده قابل تبدیل به تاریخ نیست");
            }
            // Only ranges are checked here: month 1-12 and day 1-31. The day is not compared with
            // the real length of its month; IsValidDate does that check.
            if ((mm <= 0) || (mm > 12))
            {
                throw new Exception("داده فرستاده شده قابل تبدیل به تاریخ نیست");
            }
            if ((dd <= 0) || (dd > 31))
            {
                throw new Exception("داده فرستاده شده قابل تبدیل به تاریخ نیست");
            }
            // Rebuilds the value with a two-digit month and day, so a 10-character input ends up
            // reordered into year-month-day.
            string result = yy.ToString();
            if (mm < 10)
                result = result + "0" + mm.ToString();
            else
                result = result + mm.ToString();
            if (dd < 10)
                result = result + "0" + dd.ToString();
            else
                result = result + dd.ToString();
            return Convert.ToInt64(result);
        }
        /// <summary>
        /// Returns the non-negative number of whole days between two yyyyMMdd Hijri dates. The pair
        /// is ordered first, each date is turned into a DateTime by GetDate, and the Days of the
        /// difference is returned, so 14450101 and 14450103 give 2 in either order.
        /// </summary>
        public static int GetDateDiff(long date1, long date2)
        {
            System.Globalization.HijriCalendar dCalendar = new System.Globalization.HijriCalendar();
            long d1 = date1;
            long d2 = date2;
            if (date1 > date2)
            {
                d1 = date2;
                d2 = date1;
            }
            DateTime dt1 = GetDate(d1);
            DateTime dt2 = GetDate(d2);
            return dt2.Subtract(dt1).Days;
        }
        /// <summary>
        /// Current time of day as an unpadded hhmmss long, in the layout GetTimeLong produces.
        /// </summary>
        public static long GetNowTime()
        {
            return GetTimeLong(DateTime.Now);
        }
        /// <summary>
        /// Splitting the current moment into Hijri year, month and day and rebuilding it with zero
        /// hours, minutes and seconds gives the current day at midnight, with the time of day
        /// dropped.
        /// </summary>
        public static DateTime GetNowDate()
        {
            DateTime today = DateTime.Now;
            System.Globalization.HijriCalendar persianCal = new System.Globalization.HijriCalendar();
            int yy = persianCal.GetYear(today);
            int mm = persianCal.GetMonth(today);
            int dd = persianCal.GetDayOfMonth(today);
            return persianCal.ToDateTime(yy, mm, dd, 0, 0, 0, 0);
        }
        /// <summary>
        /// Reverses GetDateLong by reading year, month and day from fixed digit positions and
        /// asking HijriCalendar for that day at midnight. A value with fewer than eight digits
        /// makes Substring throw, and a month or day out of range makes ToDateTime throw.
        /// </summary>
        public static DateTime GetDate(long date)
        {
            System.Globalization.HijriCalendar persianCal = new System.Globalization.HijriCalendar();
            string dStr = date.ToString();
            int yy = Convert.ToInt32(dStr.Substring(0, 4));
            int mm = Convert.ToInt32(dStr.Substring(4, 2));
            int dd = Convert.ToInt32(dStr.Substring(6, 2));
            return persianCal.ToDateTime(yy, mm, dd, 0, 0, 0, 0);
        }
        /// <summary>
        /// Length of a Hijri month as HijriCalendar reports it (29 or 30). Validation, month ends
        /// and day counting elsewhere in this class rely on it.
        /// </summary>
        public static int GetMonthDays(int year, int month)
        {
            System.Globalization.HijriCalendar persianCal = new System.Globalization.HijriCalendar();
            return persianCal.GetDaysInMonth(year, month);
        }
        /// <summary>
        /// Weekday of the first day of a Hijri month, numbered the same way as getDayName and
        /// getDayIndexOfWeek.
        /// </summary>
        public static int GetMonthFirstDay(int yy, int mm)
        {
            //Return Value       Day of Week 
            //---------------    --------
            //0                  Saturday 
            //1                  Sunday 
            //2                  Monday  
            //3                  Tuesday 
            //4                  Wednesday 
            //5                  Thursday 
            //6                  Friday 

            System.Globalization.HijriCalendar persianCal = new System.Globalization.HijriCalendar();
            // Day 1 of the month at midnight; a year or month that HijriCalendar does not accept
            // makes ToDateTime throw.
            DateTime date = persianCal.ToDateTime(yy, mm, 1, 0, 0, 0, 0);
            if (persianCal.GetDayOfWeek(date) == DayOfWeek.Saturday)
                return 0;
            else if (persianCal.GetDayOfWeek(date) == DayOfWeek.Sunday)
                return 1;
            else if (persianCal.GetDayOfWeek(date) == DayOfWeek.Monday)
                return 2;
            else if (persianCal.GetDayOfWeek(date) == DayOfWeek.Tuesday)
                return 3;
            else if (persianCal.GetDayOfWeek(date) == DayOfWeek.Wednesday)
                return 4;
            else if (persianCal.GetDayOfWeek(date) == DayOfWeek.Thursday)
                return 5;
            else
                return 6;
        }
        /// <summary>
        /// Adds a signed number of days to a yyyyMMdd date through DateTime arithmetic, so the
        /// calendar handles month and year boundaries, and a negative count moves backwards. If
        /// month 9 has 30 days, 14450930 plus 1 gives 14451001.
        /// </summary>
        public static long addInteger(long date, int additional)
        {
            int yy = Convert.ToInt32(date.ToString().Substring(0, 4));
            int mm = Convert.ToInt32(date.ToString().Substring(4, 2));
            int dd = Convert.ToInt32(date.ToString().Substring(6, 2));
            System.Globalization.HijriCalendar persianCal = new System.Globalization.HijriCalendar();
            DateTime dt = persianCal.ToDateTime(yy, mm, dd, 0, 0, 0, 0);
            dt = persianCal.AddDays(dt, additional);
            return GetDateLong(dt);
        }
        /// <summary>
        /// Subtracts minutes from an hhmmss long. The input is first left-padded to six digits,
        /// because GetTimeLong does not pad the hour.
        /// </summary>
        public static long SubtractMinutesFromTime(long time, int additional)
        {
            string s = time.ToString();
            while (s.Length < 6)
            {
                s = "0" + s;
            }
            int hh = Convert.ToInt32(s.ToString().Substring(0, 2));
            int mm = Convert.ToInt32(s.ToString().Substring(2, 2));
            int ss = Convert.ToInt32(s.ToString().Substring(4, 2));
            mm = mm - additional;
            // When minutes go negative, one hour is borrowed and 60 added, and an hour below zero
            // wraps to 23. For example, 001000 minus 15 gives mm = -5, then hh = 23 and mm = 55,
            // so the result is 235500; seconds carry over unchanged.
            if (mm < 0)
            {
                hh = hh - 1;
                mm = mm + 60;
                if (hh < 0)
                    hh = 23;
            }
            // The result is built right to left: padded seconds, then padded minutes, then the
            // unpadded hour, the same layout GetTimeLong uses.
            string result = ss.ToString();
            if (ss < 10)
                result = "0" + result;

            result = mm.ToString() + result;
            if (mm < 10) result = "0" + result;

            result = hh.ToString() + result;

            return Convert.ToInt32(result);
        }
        /// <summary>
        /// Calls addInteger with the count negated, so 14450103 minus 2 gives 14450101.
        /// </summary>
        public static long subtractInteger(long inDate, int subtraction)
        {
            return addInteger(inDate, -1 * subtraction);
        }
        /// <summary>
        /// Maps the Saturday-first index 0-6 to a fixed day-name string; any other index throws.
        /// </summary>
        public static string getDayName(int index)
        {
            switch (index)
            {
                case 0: return "شنبه";
                case 1: return "یكشنبه";
                case 2: return "دوشنبه";
                case 3: return "سه شنبه";
                case 4: return "چهارشنبه";
                case 5: return "پنج شنبه";
                case 6: return "جمعه";
                default: throw new Exception("اندیس روز نامعتبر می باشد");
            }
        }
        /// <summary>
        /// Formats a numeric date by turning it into text and passing it to the string overload.
        /// </summary>
        public static string ChangeDate(long inDate)
        {
            string tmp = Convert.ToString(inDate);
            return ChangeDate(tmp);
        }
        /// <summary>
        /// Inserts DateData.DateSeperator between parts chosen by length. Eight characters split as
        /// 4-2-2, so 14450307 becomes 1445, 03 and 07 with separators between; six characters split
        /// as 2-2-2; seven characters use their first five characters as 1-2-2. Any other length is
        /// returned unchanged.
        /// </summary>
        public static string ChangeDate(string inDate)
        {
            string outDate = inDate;
            if (outDate.Length == 6)
            {
                outDate = outDate[0].ToString() + outDate[1].ToString() + DateData.DateSeperator +
                        outDate[2].ToString() + outDate[3].ToString() + DateData.DateSeperator +
                        outDate[4].ToString() + outDate[5].ToString();

            }
            else if (outDate.Length == 7)
            {
                outDate = outDate[0].ToString() + DateData.DateSeperator +
                        outDate[1].ToString() + outDate[2].ToString() + DateData.DateSeperator +
                        outDate[3].ToString() + outDate[4].ToString();
            }
            else if (outDate.Length == 8)
            {
                outDate = outDate[0].ToString() + outDate[1].ToString() + outDate[2].ToString() + outDate[3].ToString()
                    + DateData.DateSeperator
                    + outDate[4].ToString() + outDate[5].ToString() + DateData.DateSeperator +
                         outDate[6].ToString() + outDate[7].ToString();
            }
            return outDate;
        }
        /// <summary>
        /// The int overloads and the one-argument string overload all forward to ChangeTime(string,
        /// bool) and drop seconds unless false is passed.
        /// </summary>
        public static string ChangeTime(int inTime)
        {
            return ChangeTime(inTime.ToString(), true);
        }
        public static string ChangeTime(int inTime, bool RemoveSeconds)
        {
            return ChangeTime(inTime.ToString(), RemoveSeconds);
        }
        public static string ChangeTime(string inTime)
        {
            return ChangeTime(inTime.ToString(), true);
        }
        /// <summary>
        /// Adds colons to an unpadded hhmmss string, using its length to tell which leading digits
        /// are missing. Five characters "93015" give "09:30", or "09:30:15" with seconds kept; four
        /// characters "3015" give "00:30" or "00:30:15"; six characters split 2-2-2. Lengths
        /// outside 1-6 are returned unchanged.
        /// </summary>
        public static string ChangeTime(string inTime, bool RemoveSeconds)
        {
            string outTime = inTime;
            // One or two characters hold only seconds, so dropping seconds leaves "00".
            if (outTime.Length == 1)
            {
                if (RemoveSeconds)
                    outTime = "00";
                else
                    outTime = "00" + outTime[0].ToString();
            }
            else if (outTime.Length == 2)
            {
                if (RemoveSeconds)
                    outTime = "00";
                else
                    outTime = "00" + outTime[0].ToString() + outTime[1].ToString();
            }
            else if (outTime.Length == 3)
            {
                if (RemoveSeconds)
                    outTime = "0" + outTime[0].ToString() + outTime[1].ToString();
                else
                    outTime = "0" + outTime[0].ToString() + ":" + outTime[1].ToString() + outTime[2].ToString();
            }
            else if (outTime.Length == 4)
            {
                if (RemoveSeconds)
                    outTime = "00:" + outTime[0].ToString() + outTime[1].ToString();
                else
                    outTime = "00:" + outTime[0].ToString() + outTime[1].ToString() + ":" + outTime[2].ToString() + outTime[3].ToString();
            }
            else if (outTime.Length == 5)
            {
                if (RemoveSeconds)
                    outTime = "0" + outTime[0].ToString() + ":" + outTime[1].ToString() + outTime[2].ToString();
                else
                    outTime = "0" + outTime[0].ToString() + ":" + outTime[1].ToString() + outTime[2].ToString() + ":" + outTime[3].ToString() + outTime[4].ToString();

            }
            else if (outTime.Length == 6)
            {
                if (RemoveSeconds)
                    outTime = outTime[0].ToString() + outTime[1].ToString() + ":" + outTime[2].ToString() + outTime[3].ToString();
                else
                    outTime = outTime[0].ToString() + outTime[1].ToString() + ":" + outTime[2].ToString() + outTime[3].ToString() + ":" + outTime[4].ToString() + outTime[5].ToString();
            }
            return outTime;
        }
        /// <summary>
        /// Name of the weekday of a yyyyMMdd date: the date goes through GetDate, and its DayOfWeek
        /// is mapped to the Saturday-first index that getDayName takes.
        /// </summary>
        public static string getDayOfWeek(long date)
        {
            System.Globalization.HijriCalendar persianCal = new System.Globalization.HijriCalendar();
            DateTime dt = GetDate(date);
            DayOfWeek d = persianCal.GetDayOfWeek(dt);
            switch (d)
            {
                case DayOfWeek.Saturday: return getDayName(0);
                case DayOfWeek.Sunday: return getDayName(1);
                case DayOfWeek.Monday: return getDayName(2);
                case DayOfWeek.Tuesday: return getDayName(3);
                case DayOfWeek.Wednesday: return getDayName(4);
                case DayOfWeek.Thursday: return getDayName(5);
                case DayOfWeek.Friday: return getDayName(6);
                default: return getDayName(7);
            }
        }
        /// <summary>
        /// Same mapping as getDayOfWeek, but it returns the index 0-6 instead of the name.
        /// </summary>
        public static int getDayIndexOfWeek(long date)
        {
            System.Globalization.HijriCalendar persianCal = new System.Globalization.HijriCalendar();
            DateTime dt = GetDate(date);
            DayOfWeek d = persianCal.GetDayOfWeek(dt);
            switch (d)
            {
                case DayOfWeek.Saturday: return 0;
                case DayOfWeek.Sunday: return 1;
                case DayOfWeek.Monday: return 2;
                case DayOfWeek.Tuesday: return 3;
                case DayOfWeek.Wednesday: return 4;
                case DayOfWeek.Thursday: return 5;
                case DayOfWeek.Friday: return 6;
                default: return 7;
            }
        }
        /// <summary>
        /// Tells whether a long holds a real Hijri date in yyyyMMdd form, returning false where the
        /// parsers elsewhere would throw.
        /// </summary>
        public static bool IsValidDate(long date)
        {
            string syear, smonth, sday;
            // Substring throws when the text is shorter than eight characters, and the catch turns
            // that into false.
            try
            {
                syear = date.ToString().Substring(0, 4);
                smonth = date.ToString().Substring(4, 2);
                sday = date.ToString().Substring(6, 2);
            }
            catch
            {
                return false;
            }
            try
            {
                Convert.ToInt32(syear.Trim());
                int m = Convert.ToInt32(smonth.Trim());
                int d = Convert.ToInt32(sday.Trim());
            }
            catch
            {
                return false;
            }

            int year = Convert.ToInt32(syear.Trim());
            int month = Convert.ToInt32(smonth.Trim());
            int day = Convert.ToInt32(sday.Trim());

            // Years 1 to 100 and 1000 to 2999 pass. Zero, negative years, 101 to 999, and 3000 or
            // more are rejected.
            if ((year <= 0) || (year >= 3000) || ((year < 1000) && (year > 100)))
                return false;

            if ((month <= 0) || (month > 12))
                return false;

            // The day is compared with the real length of that Hijri month, so day 30 of a 29-day
            // month is rejected.
            if ((day <= 0) || (day > GetMonthDays(year, month)))
                return false;

            return true;
        }
        /// <summary>
        /// Minutes between two moments, each given as a yyyyMMdd date and an hhmmss time. The pairs
        /// are swapped together so that d1 is the earlier date, and seconds are ignored.
        /// </summary>
        public static long GetDiffPerMinute(long d1, long t1, long d2, long t2)
        {
            long min = 60;

            if (d2 < d1)
            {
                long tmp = d2;
                d2 = d1;
                d1 = tmp;

                tmp = t2;
                t2 = t1;
                t1 = tmp;
            }

            // Both times are left-padded to six digits because GetTimeLong leaves the hour
            // unpadded.
            string str1 = t1.ToString();
            while (str1.Length < 6)
            {
                str1 = "0" + str1;
            }
            int hh1 = Convert.ToInt32(str1.Substring(0, 2));
            int mm1 = Convert.ToInt32(str1.Substring(2, 2));

            str1 = t2.ToString();
            while (str1.Length < 6)
            {
                str1 = "0" + str1;
            }
            int hh2 = Convert.ToInt32(str1.Substring(0, 2));
            int mm2 = Convert.ToInt32(str1.Substring(2, 2));


            int yy1 = Convert.ToInt32(d1.ToString().Substring(0, 4));
            int mm3 = Convert.ToInt32(d1.ToString().Substring(4, 2));
            int dd1 = Convert.ToInt32(d1.ToString().Substring(6, 2));

            int yy2 = Convert.ToInt32(d2.ToString().Substring(0, 4));
            int mm4 = Convert.ToInt32(d2.ToString().Substring(4, 2));
            int dd2 = Convert.ToInt32(d2.ToString().Substring(6, 2));

            long newT1 = 0;
            long newT2 = 0;

            // On the same date the result is the difference in minutes since midnight; the
            // absolute value taken at the end makes the order of the times irrelevant.
            if (d1 == d2)
            {
                newT1 = (hh1 * 60) + mm1;
                newT2 = (hh2 * 60) + mm2;
            }
            else
            {
                int alldd1 = dd1;
                for (int i = 1; i < mm3; i += 1)
                {
                    alldd1 = alldd1 + DateTimeManager.GetMonthDays(yy1, i);
                }
                int alldd2 = dd2;
                for (int i = 1; i < mm4; i += 1)
                {
                    alldd2 = alldd2 + DateTimeManager.GetMonthDays(yy2, i);
                }

                yy2 = yy2 - yy1;
                yy1 = 0;

                // Across dates, the later time is shifted by 1440 minutes for each day GetDateDiff
                // reports. For 14450101 233000 and 14450102 003000, newT1 = 1410 and newT2 = 1440
                // + 30 = 1470, so the result is 60.
                newT1 = (hh1 * 60) + mm1;
                newT2 = ((long)GetDateDiff(d1, d2) * 24 * min) + (hh2 * 60) + mm2;
            }
            return Math.Abs(newT2 - newT1);
        }
        /// <summary>
        /// Works like GetDiffPerMinute but counts seconds: the same-date case compares seconds
        /// since midnight, and each day from GetDateDiff adds 86400.
        /// </summary>
        public static long GetDiffPerSecond(long d1, long t1, long d2, long t2)
        {
            long min = 60;

            if (d2 < d1)
            {
                long tmp = d2;
                d2 = d1;
                d1 = tmp;

                tmp = t2;
                t2 = t1;
                t1 = tmp;
            }

            string str1 = t1.ToString();
            while (str1.Length < 6)
            {
                str1 = "0" + str1;
            }
            int hh1 = Convert.ToInt32(str1.Substring(0, 2));
            int mm1 = Convert.ToInt32(str1.Substring(2, 2));
            int ss1 = Convert.ToInt32(str1.Substring(4, 2));

            str1 = t2.ToString();
            while (str1.Length < 6)
            {
                str1 = "0" + str1;
            }
            int hh2 = Convert.ToInt32(str1.Substring(0, 2));
            int mm2 = Convert.ToInt32(str1.Substring(2, 2));
            int ss2 = Convert.ToInt32(str1.Substring(4, 2));

            int yy1 = Convert.ToInt32(d1.ToString().Substring(0, 4));
            int mm3 = Convert.ToInt32(d1.ToString().Substring(4, 2));
            int dd1 = Convert.ToInt32(d1.ToString().Substring(6, 2));

            int yy2 = Convert.ToInt32(d2.ToString().Substring(0, 4));
            int mm4 = Convert.ToInt32(d2.ToString().Substring(4, 2));
            int dd2 = Convert.ToInt32(d2.ToString().Substring(6, 2));

            long newT1 = 0;
            long newT2 = 0;

            if (d1 == d2)
            {
                newT1 = (hh1 * min * 60) + (mm1 * 60) + ss1;
                newT2 = (hh2 * min * 60) + (mm2 * 60) + ss2;
            }
            else
            {
                int alldd1 = dd1;
                for (int i = 1; i < mm3; i += 1)
                {
                    alldd1 = alldd1 + DateTimeManager.GetMonthDays(yy1, i);
                }
                int alldd2 = dd2;
                for (int i = 1; i < mm4; i += 1)
                {
                    alldd2 = alldd2 + DateTimeManager.GetMonthDays(yy2, i);
                }

                yy2 = yy2 - yy1;
                yy1 = 0;

                // For 14450101 235950 and 14450102 000010, newT1 = 86390 and newT2 = 86400 + 10 =
                // 86410, so the result is 20.
                newT1 = (hh1 * 60 * 60) + (mm1 * 60) + ss1;
                newT2 = ((long)GetDateDiff(d1, d2) * 24 * 60 * min) + (hh2 * 60 * 60) + (mm2 * 60) + ss2;
            }
            return Math.Abs(newT2 - newT1);
        }
        /// <summary>
        /// Length of a Hijri year, judged from month 12: 354 days when that month has 29 days,
        /// otherwise 355.
        /// </summary>
        public static int GetYearDays(int year)
        {
            int f = GetMonthDays(year, 12);
            if (f == 29) return 354;
            else return 355;
        }
        /// <summary>
        /// Counts days between two yyyyMMdd dates by walking year by year, then month by month,
        /// then adding the days left over, without converting to DateTime. The result is negative
        /// when the second argument is the later date, so (14450105, 14450102) gives 3 and
        /// (14450102, 14450105) gives -3.
        /// </summary>
        public static long GetDiffPerDay(long d1, long d2)
        {
            // The sign is taken from the original order, before the swap below makes d1 the
            // earlier date.
            bool Swaped = (d2 > d1);
            long ss;
            if (d2 < d1)
            {
                long tmp = d2;
                d2 = d1;
                d1 = tmp;
            }
            int yy1 = Convert.ToInt32(d1.ToString().Substring(0, 4));
            int mm1 = Convert.ToInt32(d1.ToString().Substring(4, 2));
            int dd1 = Convert.ToInt32(d1.ToString().Substring(6, 2));
            int yy2 = Convert.ToInt32(d2.ToString().Substring(0, 4));
            int mm2 = Convert.ToInt32(d2.ToString().Substring(4, 2));
            int dd2 = Convert.ToInt32(d2.ToString().Substring(6, 2));
            ss = 0;
            // For each year boundary crossed, a start on the first day of the year adds that
            // year's full length. Otherwise a recursive call counts the days up to the last day of
            // the year, plus one to reach the next year's first day. d1 then becomes that first
            // day, yyyy0101.
            while (yy1 < yy2)
            {
                long t1 = 0;
                int t1Yd = GetMonthDays(yy1, 12);
                // t1 is the last day of year yy1. The month is fixed as "12" and GetMonthDays
                // always gives a two-digit day, so the value is a well-formed yyyyMMdd.
                t1 = Convert.ToInt64(yy1.ToString() + "12" + t1Yd.ToString());
                if ((mm1 == 1) && (dd1 == 1))
                {
                    ss = ss + GetYearDays(yy1);
                }
                else
                {
                    ss = ss + GetDiffPerDay(t1, d1) + 1;
                }
                yy1 = yy1 + 1;
                d1 = Convert.ToInt64(yy1.ToString() + "0101");
                mm1 = 1;
                dd1 = 1;
            }
            // Each month boundary adds the days left in the current month, plus one to land on day
            // 1 of the next month. For 14450120 to 14450205 with a 30-day month 1, this adds 30 -
            // 20 + 1 = 11, and the step below adds 5 - 1 = 4, giving 15.
            while (mm1 < mm2)
            {
                ss = ss + (GetMonthDays(yy1, mm1) - dd1);
                ss = ss + 1;
                dd1 = 1;
                mm1 = mm1 + 1;
            }
            // Here dd1 is either the original start day (same month) or 1, so both branches add
            // dd2 - dd1 to finish the count.
            if (dd1 > 1)
            {
                ss = ss + (dd2 - dd1);
            }
            else
                ss = ss + dd2 - 1;
            if (Swaped == true)
                ss = ss * -1;
            return ss;
        }
        /// <summary>
        /// Splits the distance between two yyyyMMdd dates into years, months and days, written to
        /// the ref arguments after they are reset to zero. The dates are ordered first so that d1
        /// is the earlier one.
        /// </summary>
        public static void SetDiff(long d1, long d2, ref int yy, ref int mm, ref int dd)
        {
            yy = 0;
            mm = 0;
            dd = 0;
            int DaysInMonth = 0;

            bool Swaped = (d2 > d1);
            if (d2 < d1)
            {
                long t = d2;
                d2 = d1;
                d1 = t;
            }

            int yy1 = Convert.ToInt32(d1.ToString().Substring(0, 4));
            int mm1 = Convert.ToInt32(d1.ToString().Substring(4, 2));
            int dd1 = Convert.ToInt32(d1.ToString().Substring(6, 2));
            int yy2 = Convert.ToInt32(d2.ToString().Substring(0, 4));
            int mm2 = Convert.ToInt32(d2.ToString().Substring(4, 2));
            int dd2 = Convert.ToInt32(d2.ToString().Substring(6, 2));
            // Within a single month, the day count is GetDiffPerDay minus one, and a count within
            // one day of the month's length is reported as one month and zero days. For 14450105
            // to 14450112, GetDiffPerDay gives 7, so dd = 6 and mm = 0.
            if ((yy1 == yy2) && (mm1 == mm2))
            {
                dd = (int)GetDiffPerDay(d2, d1) - 1;
                DaysInMonth = GetMonthDays(yy1, mm1);
                if ((dd == DaysInMonth) || (dd == DaysInMonth - 1) || (dd == DaysInMonth + 1))
                {
                    mm = 1;
                    dd = 0;
                }
            }
            else
            {
                dd = 0;
                mm = 0;
                yy = 0;

                // Across months, the days left in the start month, counting the start day, come
                // first; a start month that is complete or nearly complete is counted as one month
                // instead.
                DaysInMonth = GetMonthDays(yy1, mm1);
                dd = DaysInMonth - dd1 + 1;
                if ((dd == DaysInMonth) || (dd == DaysInMonth - 1) || (dd == DaysInMonth + 1))
                {
                    mm += 1;
                    dd = 0;
                }
                // The end month adds one month when its day is within one of the month's end;
                // otherwise its day number is added to the day count.
                DaysInMonth = GetMonthDays(yy2, mm2);
                if ((dd2 == DaysInMonth) || (dd2 == DaysInMonth - 1) || (dd2 == DaysInMonth + 1))
                {
                    mm += 1;
                }
                else
                    dd = dd + dd2;

                // A day count that reaches the end month's length minus one becomes a month, and
                // any count still above 31 is reduced by 31.
                if (dd > DaysInMonth - 1)
                {
                    mm += 1;
                    dd = dd - DaysInMonth;
                }
                if (dd > 31)
                    dd = dd - 31;

                dd1 = 0;
                dd2 = 0;
                // Adds the whole months strictly between the start and end months. When the end
                // month number is smaller, the span wraps through the end of the year: 12 - mm1 +
                // mm2 months are added, and the start year is advanced so that year is not counted
                // again. For 14441115 to 14450210, mm1 becomes 12, so 12 - 12 + 2 = 2 months are
                // added and yy1 becomes 1445.
                mm1 = mm1 + 1;
                if ((mm2 < mm1) == false)
                {
                    mm += mm2 - mm1;
                }
                else
                {
                    mm += 12 - mm1 + mm2;
                    yy1 += 1;
                }
                // Twelve or more months roll over into a year, and then the remaining gap between
                // the year numbers is added.
                if ((mm < 12) == false)
                {
                    yy += 1;
                    mm -= 12;
                }
                yy += yy2 - yy1;

            }
        }
        /// <summary>
        /// Maps months 1-12 to fixed Hijri month-name strings; any other number is returned as its
        /// digits.
        /// </summary>
        public static string GetMonthName(int month)
        {
            switch (month)
            {
                case 1: return "محرم";
                case 2: return "صفر";
                case 3: return "ربیع الاول";
                case 4: return "ربیع الثانی";
                case 5: return "جمادی الاول";
                case 6: return "جمادی الثانی";
                case 7: return "رجب";
                case 8: return "شعبان";
                case 9: return "رمضان";
                case 10: return "شوال";
                case 11: return "ذیقعده";
                case 12: return "ذیحجه";
                default: return month.ToString();
            }
        }
        /// <summary>
        /// First day of a Hijri month as a yyyyMM01 long, with single-digit months padded, so
        /// (1445, 9) gives 14450901.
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
        /// Last day of a Hijri month as a long, with the day taken from GetMonthDays, so (1445, 9)
        /// with a 30-day month gives 14450930. That day count always has two digits, so only the
        /// month needs padding.
        /// </summary>
        public static long GetMonthEndDate(int yy, int mm)
        {
            int days = GetMonthDays(yy, mm);
            if (mm < 10)
            {
                return Convert.ToInt64(yy.ToString() + "0" + mm.ToString() + days.ToString());
            }
            else
            {
                return Convert.ToInt64(yy.ToString() + mm.ToString() + days.ToString());
            }
        }
        /// <summary>
        /// Moves a yyyyMMdd date forward by step repetitions of an interval given in days or in
        /// months. Only day intervals of 7, 14 or 28 change the date, and a month interval of 12
        /// counts as whole years. A step of 0 returns the date unchanged.
        /// </summary>
        public static long CalcNextDate(long date, int days, int month, int step)
        {
            if (step == 0) return date;
            int yy = Convert.ToInt32(date.ToString().Substring(0, 4));
            int mm = Convert.ToInt32(date.ToString().Substring(4, 2));
            int dd = Convert.ToInt32(date.ToString().Substring(6, 2));
            int si = yy;
            int sj = mm;
            int sk = dd;
            if (days > 0)
            {
                // For a 7-day interval, a date on day 28 or 29 is moved to day 7 or 8 of the next
                // month rather than having days added. Any other day moves by 7 * step days
                // through addInteger and is then split again.
                if (days == 7)
                {
                    if ((dd == 28) || (dd == 29))
                    {
                        for (int i = 0; i < (step); i++)
                        {
                            if (dd == 28)
                            {
                                dd = 7;
                                mm += 1;
                                if (mm > 12)
                                {
                                    mm -= 12;
                                    yy += 1;
                                }
                            }
                            else
                            {
                                dd = 8;
                                mm += 1;
                                if (mm > 12)
                                {
                                    mm -= 12;
                                    yy += 1;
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
                // The 14-day interval handles days 26, 27 and 28 the same way, moving them to days
                // 12, 13 and 14 of the next month; a month past 12 wraps to month 1 of the next
                // year.
                if (days == 14)
                {
                    if ((dd == 26) || (dd == 27) || (dd == 28))
                    {
                        for (int i = 0; i < (step); i++)
                        {
                            if (dd == 26)
                            {
                                dd = 12;
                                mm += 1;
                                if (mm > 12)
                                {
                                    mm -= 12;
                                    yy += 1;
                                }
                            }
                            else if (dd == 27)
                            {
                                dd = 13;
                                mm += 1;
                                if (mm > 12)
                                {
                                    mm -= 12;
                                    yy += 1;
                                }
                            }
                            else
                            {
                                dd = 14;
                                mm += 1;
                                if (mm > 12)
                                {
                                    mm -= 12;
                                    yy += 1;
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
                else if (days == 28)
                {
                    // For the 28-day interval, day 28 moves to day 29 of the next month and day 29
                    // to day 1 of the next month; other days add 28 * step days.
                    if ((dd == 28) || (dd == 29))
                    {
                        for (int i = 0; i < (step); i++)
                        {
                            if (dd == 28)
                            {
                                dd = 29;
                                mm += 1;
                                if (mm > 12)
                                {
                                    mm -= 12;
                                    yy += 1;
                                }
                            }
                            else
                            {
                                dd = 1;
                                mm += 1;
                                if (mm > 12)
                                {
                                    mm -= 12;
                                    yy += 1;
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
            // A month interval of 12 adds step years. Any other positive month interval adds month
            // * step months, wrapping past month 12 into the following years, so 14451115 with
            // month 3 and step 1 reaches month 14 and becomes month 2 of 1446.
            if (month > 0)
            {
                if (month == 12)
                {
                    yy += step;
                }
                else
                {
                    for (int i = 0; i < (step); i++)
                    {
                        mm += month;
                        if (mm > 12)
                        {
                            mm -= 12;
                            yy += 1;
                        }
                    }
                }
                // The day is then capped at the value DateTimeManager.GetMonthDays gives for the
                // new year and month.
                int maxD = DateTimeManager.GetMonthDays(yy, mm);
                if (dd > maxD)
                    dd = maxD;
            }
            // The parts are joined, with two-digit month and day, into a yyyyMMdd long.
            string ss = yy.ToString();
            if (mm < 10)
                ss = ss + "0";
            ss += mm.ToString();
            if (dd < 10)
                ss = ss + "0";
            ss += dd.ToString();
            date = Convert.ToInt64(ss);
            return date;
        }

    }
}

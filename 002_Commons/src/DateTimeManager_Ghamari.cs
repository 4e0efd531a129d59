/*
 * Converts between .NET DateTime values and Hijri (lunar) calendar dates held as yyyymmdd long
 * numbers, and times held as HHmmss numbers, mostly through HijriCalendar. The parsing methods
 * split these numbers back into year, month and day by string position, so most of them need an
 * 8-digit date with a 4-digit year. The difference helpers (GetDateDiff, GetDiffPerDay,
 * GetDiffPerMinute, SetDiff) and the step helpers (addInteger, CalcNextDate) build on one another
 * and on month and year lengths. ChangeDate and ChangeTime turn the numbers into slash- and
 * colon-separated text. Every member is static, and the two fiscal-year fields are the only state.
 */
using System;
using System.Globalization;

namespace Commons
{
    public class DateTimeManager_Ghamari
    {
        /// <summary>
        /// Static, so one pair of values is shared by every caller in the process; both start at 0.
        /// </summary>
        public static long FiscalYearStartDate = 0;
        public static long FiscalYearEndDate = 0;

        /// <summary>
        /// Reads the Hijri year, month and day of the date and joins them as text, with month and
        /// day zero-padded to two digits, then parses the result; for example Hijri year 1445,
        /// month 3, day 7 gives "1445"+"03"+"07" = 14450307. The time of day is ignored.
        /// </summary>
        public static long GetDateLong(DateTime date)
        {
            HijriCalendar hc = new HijriCalendar();

            int yy = hc.GetYear(date);
            int mm = hc.GetMonth(date);
            int dd = hc.GetDayOfMonth(date);

            string inDateStr = yy.ToString();
            if (mm < 10)
                inDateStr = inDateStr + "0" + mm.ToString();
            else
                inDateStr += mm.ToString();

            if (dd < 10)
                inDateStr = inDateStr + "0" + dd.ToString();
            else
                inDateStr += dd.ToString();

            return Convert.ToInt64(inDateStr);
        }

        /// <summary>
        /// Builds an HHmmss number from the clock time. Minutes and seconds are padded to two
        /// digits but the hour is not, so 9:05:03 gives "9"+"05"+"03" = 90503 and midnight gives 0.
        /// SubtractMinutesFromTime and GetDiffPerMinute left-pad to six digits before splitting
        /// such values.
        /// </summary>
        public static long GetTimeLong(DateTime date)
        {
            HijriCalendar hc = new HijriCalendar();

            int hour = hc.GetHour(date);
            int minute = hc.GetMinute(date);
            int second = hc.GetSecond(date);

            string inTimeStr = hour.ToString();
            if (minute < 10)
                inTimeStr = inTimeStr + "0" + minute.ToString();
            else
                inTimeStr += minute.ToString();

            if (second < 10)
                inTimeStr = inTimeStr + "0" + second.ToString();
            else
                inTimeStr += second.ToString();

            return Convert.ToInt64(inTimeStr);
        }

        /// <summary>
        /// Today's Hijri date as yyyymmdd, taken from the local clock.
        /// </summary>
        public static long GetNowDateLong()
        {
            return GetDateLong(DateTime.Now);
        }

        public static long GetDateLong(string date)
        {
            // Only 10 characters (4-digit year) or 8 characters (2-digit year) are accepted. The
            // separators at positions 4 and 7, or 2 and 5, are skipped by position and never
            // checked.
            if (date.Length != 8 && date.Length != 10)
            {
                throw new Exception("تاريخ نامعتبر است");
            }

            int yy = 0, mm = 0, dd = 0;

            // Any parse failure, such as a letter in a digit position, is rethrown with the same
            // invalid-date message as the length check.
            try
            {
                if (date.Length == 10)
                {
                    yy = Convert.ToInt32(date.Substring(0, 4));
                    mm = Convert.ToInt32(date.Substring(5, 2));
                    dd = Convert.ToInt32(date.Substring(8, 2));
                }
                else
                {
                    yy = Convert.ToInt32(date.Substring(0, 2));
                    mm = Convert.ToInt32(date.Substring(3, 2));
                    dd = Convert.ToInt32(date.Substring(6, 2));
                }
            }
            catch
            {
                throw new Exception("تاريخ نامعتبر است");
            }

            if (mm <= 0 || mm > 12)
            {
                throw new Exception("تاريخ نامعتبر است");
            }

            // The day is checked only against 31, not against the real month length, so day 31
            // passes for any month.
            if (dd <= 0 || dd > 31)
            {
                throw new Exception("تاريخ نامعتبر است");
            }

            // Example: "1445/03/07" gives 14450307, while "45/03/07" keeps the two-digit year and
            // gives the six-digit 450307, which ChangeDate formats as 45/03/07.
            string inDateStr = yy.ToString();
            if (mm < 10)
                inDateStr = inDateStr + "0" + mm.ToString();
            else
                inDateStr += mm.ToString();

            if (dd < 10)
                inDateStr = inDateStr + "0" + dd.ToString();
            else
                inDateStr += dd.ToString();

            return Convert.ToInt64(inDateStr);
        }

        //This fonction calculate difference between two date in day
        //Input Format: yyyymmdd
        public static int GetDateDiff(long date1, long date2)
        {
            HijriCalendar hc = new HijriCalendar();

            long tempDate1 = date1;
            long tempDate2 = date2;

            // Swapping makes the result non-negative whichever order the dates come in.
            if (date1 > date2)
            {
                tempDate1 = date2;
                tempDate2 = date1;
            }

            // GetDate gives both dates the same 01:01:01.001 time, so the TimeSpan holds whole
            // days; 14450101 and 14450110 give 9 in either order.
            DateTime DtStartDate = GetDate(tempDate1);
            DateTime DtEndDate = GetDate(tempDate2);

            return DtEndDate.Subtract(DtStartDate).Days;
        }

        //Return miladi current time
        public static long GetNowTime()
        {
            // Time of day does not depend on the calendar, so this is the local clock time as
            // HHmmss from GetTimeLong.
            return GetTimeLong(DateTime.Now);
        }

        /// <summary>
        /// Returns today with its clock part replaced by 01:01:01.001, the same fixed time GetDate
        /// uses, so the result equals GetDate applied to today's yyyymmdd number.
        /// </summary>
        public static DateTime GetNowDate()
        {
            DateTime date = DateTime.Now;

            HijriCalendar hc = new HijriCalendar();

            int yy = hc.GetYear(date);
            int mm = hc.GetMonth(date);
            int dd = hc.GetDayOfMonth(date);

            return hc.ToDateTime(yy, mm, dd, 1, 1, 1, 1);
        }

        /// <summary>
        /// Splits the decimal digits by position (4 for the year, then 2 and 2), so it needs an
        /// 8-digit yyyymmdd; 14450307 gives Hijri 1445-03-07 at 01:01:01.001. A shorter number
        /// makes Substring throw, and a day beyond the month makes HijriCalendar.ToDateTime throw.
        /// </summary>
        public static DateTime GetDate(long date)
        {
            HijriCalendar hc = new HijriCalendar();

            string inDateStr = date.ToString();
            int yy = Convert.ToInt32(inDateStr.Substring(0, 4));
            int mm = Convert.ToInt32(inDateStr.Substring(4, 2));
            int dd = Convert.ToInt32(inDateStr.Substring(6, 2));

            return hc.ToDateTime(yy, mm, dd, 1, 1, 1, 1);
        }

        //This function returns number of days in specified year and month
        public static int GetMonthDays(int year, int month)
        {
            // HijriCalendar gives 29 or 30 here; GetYearDays relies on month 12 reaching 30 only
            // in a leap year.
            HijriCalendar hc = new HijriCalendar();
            return hc.GetDaysInMonth(year, month);
        }

        /// <summary>
        /// Returns the weekday of the month's first day as a Saturday-first index, 0 for Saturday
        /// through 6 for Friday, the numbering getDayName takes, so getDayName(GetMonthFirstDay(y,
        /// m)) names that weekday.
        /// </summary>
        public static int GetMonthFirstDay(int yy, int mm)
        {
            HijriCalendar hc = new HijriCalendar();
            DateTime date = hc.ToDateTime(yy, mm, 1, 1, 1, 1, 1);
            if (hc.GetDayOfWeek(date) == DayOfWeek.Saturday)
                return 0;
            else if (hc.GetDayOfWeek(date) == DayOfWeek.Sunday)
                return 1;
            else if (hc.GetDayOfWeek(date) == DayOfWeek.Monday)
                return 2;
            else if (hc.GetDayOfWeek(date) == DayOfWeek.Tuesday)
                return 3;
            else if (hc.GetDayOfWeek(date) == DayOfWeek.Wednesday)
                return 4;
            else if (hc.GetDayOfWeek(date) == DayOfWeek.Thursday)
                return 5;
            else if (hc.GetDayOfWeek(date) == DayOfWeek.Friday)
                return 6;
            else
                return 0;
        }

        //input format : yyyymmdd
        //additional : can be negetive
        public static long addInteger(long date, int additional)
        {
            // The date is split by position like GetDate, moved by whole days with
            // HijriCalendar.AddDays, which crosses month and year boundaries, and turned back into
            // yyyymmdd by GetDateLong; 14450101 with 10 gives 14450111, and with -10 from 14450111
            // gives 14450101.
            int yy = Convert.ToInt32(date.ToString().Substring(0, 4));
            int mm = Convert.ToInt32(date.ToString().Substring(4, 2));
            int dd = Convert.ToInt32(date.ToString().Substring(6, 2));

            HijriCalendar hc = new HijriCalendar();
            DateTime DtStartDate = hc.ToDateTime(yy, mm, dd, 1, 1, 1, 1);

            return GetDateLong(hc.AddDays(DtStartDate, additional));
        }

        //this Function subtracts x minutes from specified time
        public static long SubtractMinutesFromTime(long time, int additional)
        {
            // Restores leading zeros lost in the numeric form so the hour, minute and second sit
            // at fixed positions; 93000 becomes "093000".
            string tTime = time.ToString();
            while (tTime.Length < 6) tTime = "0" + tTime;

            //Time format is HHmmss
            int hh = Convert.ToInt32(tTime.ToString().Substring(0, 2));
            int mm = Convert.ToInt32(tTime.ToString().Substring(2, 2));
            int ss = Convert.ToInt32(tTime.ToString().Substring(4, 2));

            // One hour is borrowed for each 60 minutes.
            mm = mm - additional;

            // Hours are borrowed until minutes are non-negative, and the hour wraps from below 0
            // to 23 without any change of date. Example: 003000 minus 45 gives mm = -15, then hh =
            // -1, which wraps to 23, and mm = 45, so the result is 234500.
            while (mm < 0)
            {
                hh--;
                mm += 60;
                if (hh < 0)
                    hh = 23;
            }

            // Seconds are kept as they were. The text is built from right to left, with minutes
            // and seconds padded and the hour unpadded, which matches GetTimeLong's form.
            string strRes = ss.ToString();
            if (ss < 10)
                strRes = "0" + strRes;

            strRes = mm.ToString() + strRes;
            if (mm < 10)
                strRes = "0" + strRes;

            strRes = hh.ToString() + strRes;
            return Convert.ToInt32(strRes);
        }

        //this Function subtracts x days from specified date
        public static long subtractInteger(long inDate, int subtraction)
        {
            // Negating the count lets addInteger move the date backwards; 14450111 minus 10 gives
            // 14450101.
            return addInteger(inDate, -1 * subtraction);
        }

        /// <summary>
        /// Persian weekday names indexed from Saturday = 0 to Friday = 6, the numbering
        /// GetMonthFirstDay and getDayOfWeek use; any other index throws.
        /// </summary>
        public static string getDayName(int index)
        {
            switch (index)
            {
                case 0: return "شنبه";
                case 1: return "يکشنبه";
                case 2: return "دوشنبه";
                case 3: return "سه شنبه";
                case 4: return "چهارشنبه";
                case 5: return "پنجشنبه";
                case 6: return "جمعه";
                default: throw new Exception("invalid day index");
            }
        }

        public static string ChangeDate(long inDate)
        {
            string input = Convert.ToString(inDate);
            return ChangeDate(input);
        }
        /// <summary>
        /// Inserts slashes according to length: 8 digits become yyyy/mm/dd (14450307 gives
        /// 1445/03/07), 6 become yy/mm/dd and 5 become y/mm/dd. Any other length comes back
        /// unchanged.
        /// </summary>
        public static string ChangeDate(string inDate)
        {
            string strDate = inDate;

            if (strDate.Length == 6) 
            {
                // The first char is turned into a string so that + concatenates; adding two chars
                // would sum their character codes into a number.
                strDate = strDate[0].ToString() + strDate[1] + "/" + strDate[2] + strDate[3] + "/" + strDate[4] + strDate[5];
            }
            else if (strDate.Length == 5)
            {
                strDate = strDate[0] + "/" + strDate[1] + strDate[2] + "/" + strDate[3] + strDate[4];
            }
            else if (strDate.Length == 8)
            {
                strDate = strDate[0].ToString() + strDate[1] + strDate[2] + strDate[3] + "/" + strDate[4] + strDate[5] + "/" + strDate[6] + strDate[7];
            }

            return strDate;
        }

        public static string ChangeTime(int inTime)
        {
            // The integer overloads go through ToString, and the one without a flag keeps the
            // seconds.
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
        /// Formats an HHmmss number whose leading zeros were dropped, choosing the padding by digit
        /// count. 90503 (5 digits) gives 09:05:03, or 09:05 with RemoveSeconds. 45 (2 digits) holds
        /// only seconds, so it gives 00:00:45 or 00:00. Any other length comes back unchanged.
        /// </summary>
        public static string ChangeTime(string inTime, bool RemoveSeconds)
        {
            string strTime = inTime;

            if (strTime.Length == 1)
            {
                if (RemoveSeconds)
                    strTime = "00:00";
                else
                    strTime = "00:00:0" + strTime[0];
            }
            else if (strTime.Length == 2)
            {
                if (RemoveSeconds)
                    strTime = "00:00";
                else
                    strTime = "00:00:" + strTime[0] + strTime[1];
            }
            else if (strTime.Length == 3)
            {
                if (RemoveSeconds)
                    strTime = "00:0" + strTime[0];
                else
                    strTime = "00:0" + strTime[0] + ":" + strTime[1] + strTime[2];
            }
            else if (strTime.Length == 4)
            {
                if (RemoveSeconds)
                    strTime = "00:" + strTime[0] + strTime[1];
                else
                    strTime = "00:" + strTime[0] + strTime[1] + ":" + strTime[2] + strTime[3];
            }
            else if (strTime.Length == 5)
            {
                if (RemoveSeconds)
                    strTime = "0" + strTime[0] + ":" + strTime[1] + strTime[2];
                else
                    strTime = "0" + strTime[0] + ":" + strTime[1] + strTime[2] + ":" + strTime[3] + strTime[4];
            }
            else if (strTime.Length == 6)
            {
                if (RemoveSeconds)
                    strTime = strTime[0].ToString() + strTime[1] + ":" + strTime[2] + strTime[3];
                else
                    strTime = strTime[0].ToString() + strTime[1] + ":" + strTime[2] + strTime[3] + ":" + strTime[4] + strTime[5];
            }
            return strTime;
        }

        //This function input format is [yyyymmdd]
        public static string getDayOfWeek(long date)
        {
            HijriCalendar hc = new HijriCalendar();
            // GetDate needs the 8-digit yyyymmdd form; its weekday is then mapped to the
            // Saturday-first index of getDayName.
            DateTime dt = GetDate(date);
            DayOfWeek dayOfWeek = hc.GetDayOfWeek(dt);

            switch (dayOfWeek)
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
                    // -1 is outside getDayName's range, so this branch ends in getDayName's
                    // exception.
                    return getDayName(-1);
            }
        }

        //This function returns true if specified date is valid
        //format is hijri date yyyymmdd
        public static bool IsValidDate(long date)
        {
            string strYear, strMonth, strDay;
            // A number with fewer than 8 digits fails at Substring and gives false instead of an
            // exception. Digits past the eighth are ignored, so 144503071 is read as 1445-03-07.
            try
            {
                strYear = date.ToString().Substring(0, 4);
                strMonth = date.ToString().Substring(4, 2);
                strDay = date.ToString().Substring(6, 2);
            }
            catch { return false; }

            try
            {
                Convert.ToInt32(strYear.Trim());
                Convert.ToInt32(strMonth.Trim());
                Convert.ToInt32(strDay.Trim());
            }
            catch { return false; }

            int yy = Convert.ToInt32(strYear.Trim());
            int mm = Convert.ToInt32(strMonth.Trim());
            int dd = Convert.ToInt32(strDay.Trim());

            // Years 10 to 99 and 1000 to 9999 are accepted; 9 and below and 100 to 999 are
            // rejected.
            if (yy <= 9 || yy > 9999)
                return false;

            if (yy >= 100 && yy <= 999)
            {
                return false;
            }

            if (mm <= 0 || mm > 12)
            {
                return false;
            }

            // The day's upper bound comes from DateTimeManager.GetMonthDays for the same year and
            // month.
            if (dd <= 0 || dd > DateTimeManager.GetMonthDays(yy, mm))
            {
                return false;
            }

            return true;
        }

        //این تابع تفاضل دو مقدار زمانی را بر حسب دقیقه بر می گرداند
        //پارامتر ها و فرمت خروجی تابع
        //تاریخ1 و تاریخ 2 مثل روال عادی
        // زمان1 و زمان 2 به فرمت ع د ی ث ث
        //دقت کنید که تاریخ و زمان 1 می تواند بعد از تاریخ 2 باشند
        public static long GetDiffPerMinute(long d1, long t1, long d2, long t2)
        {
            // Dates are swapped together with their times so that d1 is the earlier date. Equal
            // dates are not swapped, and the Math.Abs at the end covers a t1 later than t2.
            if (d2 < d1) {
                long tmp = d2;
                d2 = d1;
                d1 = tmp;

                tmp = t2;
                t2 = t1;
                t1 = tmp;
            }
            // 24 hours times 60 minutes.
            long MinutesPerDay = 1440;
            
            //time manupulation
            string sTime1 = t1.ToString();
            while (sTime1.Length < 6) sTime1 = "0" + sTime1;
            // Only hours and minutes are read, so seconds never affect the result.
            int HoursInTime1 = Convert.ToInt32(sTime1.Substring(0, 2));
            int MinutesInTime1 = Convert.ToInt32(sTime1.Substring(2, 2));

            //time manupulation
            string sTime2 = t2.ToString();
            while (sTime2.Length < 6) sTime2 = "0" + sTime2;
            int HoursInTime2 = Convert.ToInt32(sTime2.Substring(0, 2));
            int MinutesInTime2 = Convert.ToInt32(sTime2.Substring(2, 2));


            int YearInDate1 = Convert.ToInt32(d1.ToString().Substring(0, 4));
            int MonthInDate1 = Convert.ToInt32(d1.ToString().Substring(4, 2));
            int DayInDate1 = Convert.ToInt32(d1.ToString().Substring(6, 2));

            int YearInDate2 = Convert.ToInt32(d2.ToString().Substring(0, 4));
            int MonthInDate2 = Convert.ToInt32(d2.ToString().Substring(4, 2));
            int DayInDate2 = Convert.ToInt32(d2.ToString().Substring(6, 2));


            long nTimePart1 = 0;
            long nTimePart2 = 0;

            // On the same day the result is the difference of minutes since midnight: 93000 gives
            // 570 and 101500 gives 615, so the result is 45.
            if (d1 == d2)
            {
                nTimePart1 = (HoursInTime1 * 60) + MinutesInTime1;
                nTimePart2 = (HoursInTime2 * 60) + MinutesInTime2;
            }
            else
            {
                // Each DaysCount is the day of the year: the lengths of the earlier months, taken
                // from DateTimeManager.GetMonthDays, plus the day itself.
                int DaysCount1 = DayInDate1;
                for (int i = 1; i < MonthInDate1; i++)
                {
                    DaysCount1 += DateTimeManager.GetMonthDays(YearInDate1, i);
                }

                int DaysCount2 = DayInDate2;
                for (int i = 1; i < MonthInDate2; i++)
                {
                    DaysCount2 += DateTimeManager.GetMonthDays(YearInDate2, i);
                }
                for (int i = YearInDate1; i < YearInDate2; i++)
                {
                    DaysCount2 += GetYearDays(i) - 365;
                }

                // Only the year difference is kept, so the earlier year adds nothing and the later
                // date adds 365 days for each year between them. Example: 14450101 00:00 and
                // 14450102 00:00 give DaysCount 1 and 2 in the same year, so 2880 - 1440 = 1440
                // minutes.
                YearInDate2 -= YearInDate1;
                YearInDate1 = 0;

                nTimePart1 = (DaysCount1 * MinutesPerDay) + (HoursInTime1 * 60) + MinutesInTime1;
                // Every whole year between the dates counts as 365 days here; DaysCount2 takes off
                // the 10 or 11 days each Hijri year has less.
                nTimePart2 = (YearInDate2 * 365 * MinutesPerDay) + (DaysCount2 * MinutesPerDay) + (HoursInTime2 * 60) + MinutesInTime2;
            }

            return Math.Abs(nTimePart2 - nTimePart1);
        }

        public static int GetYearDays(int year)
        {
            // Only month 12 is examined, through this class's GetMonthDays.
            int n = GetMonthDays(year, 12);
            // Month 12 has 30 days only in a leap year, so its length decides between 355 and 354.
            if (n == 30) 
                return 355;
            else 
                return 354;
        }

        //این تابع تفاضل دو تاریخ را بر حسب روز بر می گرداند
        public static long GetDiffPerDay(long d1, long d2)
        {
            // The sign is fixed before the swap: the result is positive when d2 is later, negative
            // when d1 is later and 0 when they are equal. (14450103, 14450110) gives 7, and the
            // reversed call gives -7.
            bool nNeg = (d2 > d1);
            if (d2 < d1) {
                long tmp = d2;
                d2 = d1;
                d1 = tmp;
            }
            int YearInDate1 = Convert.ToInt32(d1.ToString().Substring(0, 4));
            int MonthInDate1 = Convert.ToInt32(d1.ToString().Substring(4, 2));
            int DayInDate1 = Convert.ToInt32(d1.ToString().Substring(6, 2));

            int YearInDate2 = Convert.ToInt32(d2.ToString().Substring(0, 4));
            int MonthInDate2 = Convert.ToInt32(d2.ToString().Substring(4, 2));
            int DayInDate2 = Convert.ToInt32(d2.ToString().Substring(6, 2));

            long nDiff = 0;


            // Each pass moves d1 to the first day of the next year (yyyy0101) until the years
            // match. A year that starts on its first day adds GetYearDays whole.
            while (YearInDate1 < YearInDate2)
            {
                long nTempDate = 0;
                int n = GetMonthDays(YearInDate1, 12);
                // Last day of month 12 as yyyymmdd; n is 29 or 30, so it always fills two digits.
                nTempDate = Convert.ToInt64(YearInDate1.ToString() + "12" + n.ToString());
                if (MonthInDate1 == 1 && DayInDate1 == 1)
                {
                    nDiff += GetYearDays(YearInDate1);
                }
                else
                {
                    // A partial first year counts the days up to the last day of month 12 by
                    // calling this method itself with both dates in the same year, and one day more
                    // to the first day of the next year.
                    nDiff += GetDiffPerDay(d1, nTempDate) + 1;
                }
                YearInDate1++;
                d1 = Convert.ToInt64(YearInDate1.ToString() + "0101");
                MonthInDate1 = 1;
                DayInDate1 = 1;
            }

            // now year1 = year2 so compare month
            while (MonthInDate1 < MonthInDate2)
            {
                // The days from DayInDate1 up to the first day of the next month are added.
                nDiff += GetMonthDays(YearInDate1, MonthInDate1) - DayInDate1;
                // The extra one steps from the month's last day onto day 1 of the next month;
                // starting from day 10 of a 30-day month, this adds 20 + 1 = 21.
                nDiff++;
                DayInDate1 = 1;
                MonthInDate1++;
            }

            // ok now compare days
            if (DayInDate1 > 1)
            {
                // Days left within the final month; from day 3 to day 10 this adds 7.
                nDiff += DayInDate2 - DayInDate1;
            }
            else
            {
                // DayInDate1 is 1 here, so this equals DayInDate2 - DayInDate1 too.
                nDiff += DayInDate2 - 1;
            }

            // nNeg is true when d2 was later; otherwise the count is negated.
            if (!nNeg)
                nDiff *= -1;

            return nDiff;
        }

        //این تابع تفاضل دو تاریخ را بر حسب سال و ماه و روز بر می گرداند
        public static void SetDiff(long d1, long d2, ref int yy, ref int mm, ref int dd)
        {
            // The outputs are reset first so no value from the caller stays in them. The dates are
            // then swapped so d1 is the earlier one, and the result carries no sign.
            yy = 0; mm = 0; dd = 0;
            int days_in_month = 0;
            bool nNeg = (d2 > d1);
            if (d2 < d1) {
                long tmp = d2;
                d2 = d1;
                d1 = tmp;
            }

            int YearInDate1 = Convert.ToInt32(d1.ToString().Substring(0, 4));
            int MonthInDate1 = Convert.ToInt32(d1.ToString().Substring(4, 2));
            int DayInDate1 = Convert.ToInt32(d1.ToString().Substring(6, 2));

            int YearInDate2 = Convert.ToInt32(d2.ToString().Substring(0, 4));
            int MonthInDate2 = Convert.ToInt32(d2.ToString().Substring(4, 2));
            int DayInDate2 = Convert.ToInt32(d2.ToString().Substring(6, 2));

            if (YearInDate1 == YearInDate2 && MonthInDate1 == MonthInDate2)
            {
                // In the same month, GetDiffPerDay counts d2 - d1 and one is removed: 14450105 and
                // 14450110 give 4, the days strictly between them. A count within one day of the
                // month length becomes exactly one month.
                dd = (int)GetDiffPerDay(d1, d2) - 1;
                days_in_month = GetMonthDays(YearInDate1, MonthInDate1);
                if (dd == days_in_month || dd == (days_in_month - 1) || dd == (days_in_month + 1))
                {
                    mm = 1;
                    dd = 0;
                }
                return;
            }

            int tmpYear = 0, tmpMonth = 0, tmpDay = 0;

            // ok now compare days

            days_in_month = GetMonthDays(YearInDate1, MonthInDate1);
            // Days left in the first month, counting DayInDate1 itself. A start on day 1 or 2
            // lands within one day of the month length and counts as a whole month.
            dd = days_in_month - DayInDate1 + 1;
            if (dd == (days_in_month) || dd == (days_in_month - 1) || dd == (days_in_month + 1))
            {
                tmpMonth++;
                dd = 0; // IF one more month is added so day may be 0
            }
            days_in_month = GetMonthDays(YearInDate2, MonthInDate2);
            // Ending on the last or next-to-last day of the final month counts that month as
            // whole; otherwise its days are added to the days left over from the first month.
            if (DayInDate2 == days_in_month || DayInDate2 == (days_in_month - 1) || DayInDate2 == (days_in_month + 1))
            {
                tmpMonth++;
            }
            else
            {
                dd = dd + DayInDate2;
            }
            // Example, if months 1 and 3 both have 30 days: from 14450110 to 14450320, dd is 21,
            // then 41, which exceeds 29, giving one month and 11 days. The step below makes that
            // 10, and month 2 adds one more month, so the result is 0 years, 2 months and 10 days.
            if (dd > days_in_month - 1) // IF one more month is added so day may be bigger then max day
            {
                tmpMonth++;
                dd = dd - days_in_month;
            }

            // Values of 0 and 1 are left as they are.
            if (dd > 1) dd = dd - 1;

            DayInDate1 = 0;
            DayInDate2 = 0;

            // The months strictly between the two are counted from the month after d1's. When d2's
            // month number is lower, the count wraps through the year end and one year moves from
            // the year difference into these months.
            MonthInDate1++;
            if (MonthInDate2 >= MonthInDate1)
            {
                tmpMonth += MonthInDate2 - MonthInDate1;
            }
            else
            {
                tmpMonth += 12 - MonthInDate1 + MonthInDate2;
                YearInDate1++;
            }

            // Twelve or more months become one year; the year difference then adds the remaining
            // whole years.
            if (tmpMonth >= 12)
            {
                tmpYear++;
                tmpMonth -= 12;
            }

            mm = tmpMonth;
            tmpYear += YearInDate2 - YearInDate1;
            yy = tmpYear;

            return;
        }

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
                case 11: return "ذی\u200Cقعده";
                case 12: return "ذی\u200Cحجه";
                default: return month.ToString(); 
            }
        }

        /// <summary>
        /// Builds yyyymm01 with the month zero-padded; (1445, 3) gives 14450301.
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
        /// Same shape, with the month's length as the day: (1445, 3) with a 30-day month gives
        /// 14450330. Since the length is 29 or 30, the day part always has two digits.
        /// </summary>
        public static long GetMonthEndDate(int yy, int mm)
        {
            int nDaysInMonth = GetMonthDays(yy, mm);
            if (mm < 10)
            {
                return Convert.ToInt64(yy.ToString() + "0" + mm.ToString() + nDaysInMonth.ToString());
            }
            else
            {
                return Convert.ToInt64(yy.ToString() + mm.ToString() + nDaysInMonth.ToString());
            }
        }

        /// <summary>
        /// Moves a yyyymmdd date forward step times by a period given either in days, where 15, 20
        /// and 45 have their own handling, or in months; a zero step returns the date unchanged.
        /// Day periods run first, then month periods, and the parts are then rebuilt with zero
        /// padding.
        /// </summary>
        public static long CalcNextDate(long date, int days, int month, int step)
		{
            if (step == 0) 
                return date;

            int yy = Convert.ToInt32(date.ToString().Substring(0, 4));
            int mm = Convert.ToInt32(date.ToString().Substring(4, 2));
            int dd = Convert.ToInt32(date.ToString().Substring(6, 2));

            int yy1 = yy;
            int mm1 = mm;
            int dd1 = dd;

            if (days > 0)
            {
                if (days == 15)
                {
                    // Dates on day 1 or 15 alternate 1 → 15 and 15 → 1 of the next month, so
                    // 14450101 with step 3 passes 14450115 and 14450201 and ends at 14450215. Any
                    // other start day is moved by 15 × step days through addInteger.
                    if (dd1 == 1 || dd1 == 15)
                    {
                        for (int j = 0; j < step; j++)
                        {
                            if (dd1 == 1)
                            {
                                dd1 = 15;
                            }
                            else
                            {
                                dd1 = 1;
                                mm1 = mm1 + 1;
                                if (mm1 > 12)
                                {
                                    mm1 = mm1 - 12;
                                    yy1 = yy1 + 1;
                                }
                            }
                        }
                    }
                    else
                    {
                        date = addInteger(date, days * step);
                        yy1 = Convert.ToInt32(date.ToString().Substring(0, 4));
                        mm1 = Convert.ToInt32(date.ToString().Substring(4, 2));
                        dd1 = Convert.ToInt32(date.ToString().Substring(6, 2));
                    }
                }
                if (days == 20)
                {
                    // Dates on day 1, 10 or 20 cycle 1 → 20, 20 → 10 of the next month and 10 → 1
                    // of the next month. Other days move by 20 × step days through addInteger.
                    if (dd1 == 1 || dd1 == 10 || dd1 == 20)
                    {
                        for (int j = 0; j < step; j++)
                        {
                            if (dd1 == 1)
                            {
                                dd1 = 20;
                            }
                            else
                                if (dd1 == 10)
                                {
                                    dd1 = 1;
                                    mm1 = mm1 + 1;
                                    if (mm1 > 12)
                                    {
                                        mm1 = mm1 - 12;
                                        yy1 = yy1 + 1;
                                    }
                                }
                                else
                                {
                                    dd1 = 10;
                                    mm1 = mm1 + 1;
                                    if (mm1 > 12)
                                    {
                                        mm1 = mm1 - 12;
                                        yy1 = yy1 + 1;
                                    }
                                }
                        }
                    }
                    else
                    {
                        date = addInteger(date, days * step);
                        yy1 = Convert.ToInt32(date.ToString().Substring(0, 4));
                        mm1 = Convert.ToInt32(date.ToString().Substring(4, 2));
                        dd1 = Convert.ToInt32(date.ToString().Substring(6, 2));
                    }
                }
                else
                    if (days == 45)
                    {
                        // Dates on day 1 or 15 alternate 1 → 15 two months on and 15 → 1 three
                        // months on, so 14450101 with step 2 passes 14450315 and ends at 14450601.
                        if (dd1 == 1 || dd1 == 15)
                        {
                            for (int j = 0; j < step; j++)
                            {
                                if (dd1 == 1)
                                {
                                    dd1 = 15;
                                    mm1 += 2;
                                    if (mm1 > 12)
                                    {
                                        mm1 = mm1 - 12;
                                        yy1 = yy1 + 1;
                                    }
                                }
                                else
                                {
                                    dd1 = 1;
                                    mm1 += 3;
                                    if (mm1 > 12)
                                    {
                                        mm1 = mm1 - 12;
                                        yy1 = yy1 + 1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            date = addInteger(date, days * step);
                            yy1 = Convert.ToInt32(date.ToString().Substring(0, 4));
                            mm1 = Convert.ToInt32(date.ToString().Substring(4, 2));
                            dd1 = Convert.ToInt32(date.ToString().Substring(6, 2));
                        }
                    }
            }
            if (month > 0)
            {
                // A 12-month period simply adds step years; other periods add the month count step
                // times, carrying into the year each time mm1 passes 12.
                if (month == 12)
                {
                    yy1 = yy1 + step;
                }
                else
                {
                    for (int j = 0; j < step; j++)
                    {
                        mm1 = mm1 + month;
                        if (mm1 > 12)
                        {
                            mm1 = mm1 - 12;
                            yy1 = yy1 + 1;
                        }
                    }
                }
                // The day is clamped to the target month's length from
                // DateTimeManager.GetMonthDays, so day 30 moved into a 29-day month becomes day
                // 29.
                int days_in_month = DateTimeManager.GetMonthDays(yy1, mm1);
                if (dd1 > days_in_month)
                    dd1 = days_in_month;
            }
            // Rebuilt with the month and day zero-padded; 1445, 2 and 9 give 14450209.
            string sDate = yy1.ToString();
            if (mm1 < 10) sDate += "0";
            sDate += mm1.ToString();
            if (dd1 < 10) sDate += "0";
            sDate += dd1.ToString();
            date = Convert.ToInt64(sDate);
            return date;
		}
    }
}

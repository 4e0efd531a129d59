/*
 * Converts between .NET DateTime values and Persian (Solar Hijri) calendar dates, packs dates as
 * yyyyMMdd longs and times as HHmmss longs, and does arithmetic and text formatting on those
 * packed numbers. Most methods split a packed date by digit position with Substring, rebuild a
 * DateTime through PersianCalendar or walk month lengths, and repack the result by string
 * concatenation and Convert.ToInt64. GetDateLong and GetDate are the two ends of the round trip
 * that GetDateDiff, addInteger and the day-of-week methods rely on. GetDiffPerDay,
 * GetDiffPerMinute, GetDiffPerSecond and SetDiff count by month and year lengths instead of
 * subtracting DateTimes. No method in this class reads or writes the two static fiscal-year
 * fields.
 */
using System;

namespace Commons
{
    public class DateTimeManager_Shamsi
    {
        public static long FiscalYearStartDate;
        public static long FiscalYearEndDate;

        //***************************************************************
        #region GETDATE
        //تبدیل تاریخ به یک عدد بزرگ
        public static long GetDateLong(DateTime date)
        {
            // PersianCalendar reads the Gregorian-backed DateTime and returns its Persian year,
            // month and day.
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            int Year = pc.GetYear(date);
            int Month = pc.GetMonth(date);
            int Day = pc.GetDayOfMonth(date);

            // Month and day are padded to two digits but the year is not, so Persian 1402-3-5
            // packs to 14020305; every Substring(0, 4) reader in this class expects the year to
            // fill exactly four digits.
            string tmpDate = Year.ToString();
            if (Month < 10)
                tmpDate += "0" + Month.ToString();
            else
                tmpDate += Month.ToString();
            if (Day < 10)
                tmpDate += "0" + Day.ToString();
            else
                tmpDate += Day.ToString();
            return Convert.ToInt64(tmpDate);
        }

        //تبدیل زمان به یک عدد بزرگ
        public static long GetTimeLong(DateTime date)
        {
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            // These are the same clock values the DateTime holds; the calendar does not change the
            // time of day.
            int Hour = pc.GetHour(date);
            int Min = pc.GetMinute(date);
            int Sec = pc.GetSecond(date);

            // The hour is not padded, so 09:05:07 packs to 90507 (five digits); the time readers
            // below left-pad to six digits before splitting for this reason.
            string tmpDate = Hour.ToString();
            if (Min < 10)
                tmpDate += "0" + Min.ToString();
            else
                tmpDate += Min.ToString();
            if (Sec < 10)
                tmpDate += "0" + Sec.ToString();
            else
                tmpDate += Sec.ToString();
            return Convert.ToInt64(tmpDate);
        }

        //تبدیل تاریخ جاری به یک عدد بزرگ
        public static long GetNowDateLong()
        {
            // DateTime.Now is local machine time, so the packed date follows the local time zone.
            return GetDateLong(DateTime.Now);
        }

        //تبدیل رشته به یک عدد بزرگ
        public static long GetDateLong(string date)
        {
            // Accepts either a 10-character form such as "1402/03/05", with any single separator
            // at positions 4 and 7, or the compact 8-digit "14020305"; any other length throws
            // before parsing.
            if (date.Length != 10 && date.Length != 8)
            {
                throw new Exception("تاریخ ورودی معتبر نمی باشد");
            }
            int Year, Month, Day;
            try
            {
                // The offsets 5 and 8 skip the separator characters without checking what they
                // are, so "1402-03-05" and "1402x03x05" parse the same.
                if (date.Length == 10)
                {
                    Year = Convert.ToInt32(date.Substring(0, 4));
                    Month = Convert.ToInt32(date.Substring(5, 2));
                    Day = Convert.ToInt32(date.Substring(8, 2));
                }
                else
                {
                    Year = Convert.ToInt32(date.Substring(0, 4));
                    Month = Convert.ToInt32(date.Substring(4, 2));
                    Day = Convert.ToInt32(date.Substring(6, 2));
                }
            }
            catch
            {
                // Any parse failure, such as non-digit characters in a field, is rethrown as the
                // same generic exception, so callers cannot tell it apart from a range failure.
                throw new Exception("تاریخ ورودی معتبر نمی باشد");
            }
            // These checks only bound month to 1–12 and day to 1–31, so "1402/07/31" passes here,
            // while IsValidDate checks against the real month length.
            if (Month > 12 || Month <= 0)
            {
                throw new Exception("تاریخ ورودی معتبر نمی باشد");
            }
            if (Day > 31 || Day <= 0)
            {
                throw new Exception("تاریخ ورودی معتبر نمی باشد");
            }

            // Repacks the parsed numbers, so "1402/3/5"-style single digits cannot reach here
            // (length check), and "1402-03-05" becomes 14020305.
            string tmpDate = Year.ToString();
            if (Month < 10)
                tmpDate += "0" + Month.ToString();
            else
                tmpDate += Month.ToString();
            if (Day < 10)
                tmpDate += "0" + Day.ToString();
            else
                tmpDate += Day.ToString();
            return Convert.ToInt64(tmpDate);
        }
        #endregion
        //***************************************************************
        #region UTILITY
        public static int GetDateDiff(long date1, long date2)
        {
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            // Orders the two dates so the later one is subtracted from the earlier and the day
            // count is never negative.
            long LessDate = date1, GreaterDate = date2; ;
            if (date1 > date2)
            {
                LessDate = date2;
                GreaterDate = date1;
            }
            DateTime pDate1 = GetDate(LessDate);
            // Both DateTimes are at midnight, so Days is a whole day count; for example 14020101
            // and 14020201 are 31 days apart.
            return GetDate(GreaterDate).Subtract(pDate1).Days;
        }

        //تبدیل زمان جاری به یک عدد بزرگ
        public static long GetNowTime()
        {
            return GetTimeLong(DateTime.Now);
        }

        // دریافت تاریخ و زمان فعلی
        public static DateTime GetNowDate()
        {
            // Converts now to Persian parts and back at 00:00:00, so the result is today's date
            // with the time cleared, still a Gregorian-backed DateTime.
            DateTime date = DateTime.Now;
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            int Year = pc.GetYear(date);
            int Month = pc.GetMonth(date);
            int Day = pc.GetDayOfMonth(date);
            return pc.ToDateTime(Year, Month, Day, 0, 0, 0, 0);
        }

        // تبدیل 8 رقم به تاریخ و زمان
        public static DateTime GetDate(long date)
        {
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            // The long must print as exactly yyyyMMdd; pc.ToDateTime throws
            // ArgumentOutOfRangeException for a day past the month's length, such as 14020731,
            // since month 7 has 30 days.
            string tdate = date.ToString();
            int Year = Convert.ToInt32(tdate.Substring(0, 4));
            int Month = Convert.ToInt32(tdate.Substring(4, 2));
            int Day = Convert.ToInt32(tdate.Substring(6, 2));
            return pc.ToDateTime(Year, Month, Day, 0, 0, 0, 0);
        }


        // برگرداندن تعداد روزهای ماه ورودی
        public static int GetMonthDays(int year, int month)
        {
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            // In the Persian calendar months 1–6 have 31 days, months 7–11 have 30, and month 12
            // has 29 or 30 depending on the leap year.
            return pc.GetDaysInMonth(year, month);
        }

        // برگرداندن اندیس روز اول ماه
        public static int GetMonthFirstDay(int yy, int mm)
        {
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            // Returns 1 for Saturday up to 7 for Friday, since the Persian week starts on
            // Saturday; this is one-based, while getDayIndexOfWeek and getDayName use 0 for
            // Saturday.
            DateTime date = pc.ToDateTime(yy, mm, 1, 0, 0, 0, 0);
            if (pc.GetDayOfWeek(date) == System.DayOfWeek.Saturday) return 1;
            else if (pc.GetDayOfWeek(date) == System.DayOfWeek.Sunday) return 2;
            else if (pc.GetDayOfWeek(date) == System.DayOfWeek.Monday) return 3;
            else if (pc.GetDayOfWeek(date) == System.DayOfWeek.Tuesday) return 4;
            else if (pc.GetDayOfWeek(date) == System.DayOfWeek.Wednesday) return 5;
            else if (pc.GetDayOfWeek(date) == System.DayOfWeek.Thursday) return 6;
            else if (pc.GetDayOfWeek(date) == System.DayOfWeek.Friday) return 7;
            else return 8;
        }


        // جمع یک تاریخ و تعداد روز اضافی
        public static long addInteger(long date, int additional)
        {
            // Splits the packed yyyyMMdd by digit position; the value must print as at least eight
            // digits or Substring throws.
            int Year = Convert.ToInt32(date.ToString().Substring(0, 4));
            int Month = Convert.ToInt32(date.ToString().Substring(4, 2));
            int Day = Convert.ToInt32(date.ToString().Substring(6, 2));
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            DateTime tdate = pc.ToDateTime(Year, Month, Day, 0, 0, 0, 0);
            // AddDays handles month and year rollovers, and a negative count moves backward; for
            // example 14020630 plus 2 gives 14020701 because month 6 has 31 days.
            return GetDateLong(pc.AddDays(tdate, additional));
        }

        public static long SubtractMinutesFromTime(long time, int additional)
        {
            // Pads to six digits because packed times drop the hour's leading zero, so 90507
            // becomes "090507" before splitting.
            string tmp = time.ToString();
            while (tmp.Length < 6)
                tmp = "0" + tmp;

            int hh = Convert.ToInt32(tmp.ToString().Substring(0, 2));
            int mm = Convert.ToInt32(tmp.ToString().Substring(2, 2));
            int ss = Convert.ToInt32(tmp.ToString().Substring(4, 2));

            // Only one hour is borrowed, so the arithmetic stays within one hour back; for example
            // 90507 minus 10 gives minute -5, then hour 8 and minute 55, packed as 85507.
            mm -= additional;
            if (mm < 0)
            {
                hh -= 1;
                mm += 60;
                // The hour never goes below zero and the date is never touched, so this stays
                // within the same day.
                if (hh < 0)
                    hh = 0;
            }
            // Rebuilds HHmmss right to left, padding seconds and minutes but not the hour,
            // matching the GetTimeLong format.
            tmp = ss.ToString();
            if (ss < 10)
                tmp = "0" + tmp;
            tmp = mm.ToString() + tmp;
            if (mm < 10)
                tmp = "0" + tmp;
            tmp = hh.ToString() + tmp;
            return Convert.ToInt32(tmp);
        }

        // تفریق یک تاریخ و تعداد روز اضافی
        public static long subtractInteger(long inDate, int subtraction)
        {
            // Negates the count and reuses addInteger, so AddDays does all the rollover work
            // backward.
            return addInteger(inDate, -1 * subtraction);
        }

        // برگرداندن اسم ایندکس روز
        public static string getDayName(int index)
        {
            // Index 0 is Saturday through 6 for Friday, the same numbering getDayIndexOfWeek
            // returns; any other index throws.
            switch (index)
            {
                case 0:
                    return "شنبه";
                case 1:
                    return "یکشنبه";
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
                    throw new Exception("ایندکس ورودی مجاز نیست");
            }
        }

        // تبدیل تاریخ عددی به رشته های عددی با ضربه
        public static string ChangeDate(long inDate)
        {
            // Converts the number to digits and reuses the string overload, so the output depends
            // only on the digit count.
            string metmpDate = Convert.ToString(inDate);
            return ChangeDate(metmpDate);
        }

        public static string ChangeDate(string inDate)
        {
            string metmpDate = inDate;
            // The digit count picks the layout: 8 digits give yyyy/MM/dd, 6 give yy/MM/dd and 5
            // give y/MM/dd; for example 14020305 becomes "1402/03/05".
            if (metmpDate.Length == 6)
                metmpDate = metmpDate[0].ToString() + metmpDate[1].ToString() + "/" + metmpDate[2].ToString() + metmpDate[3].ToString() + "/" + metmpDate[4].ToString() + metmpDate[5].ToString();
            else if (metmpDate.Length == 5)
                metmpDate = metmpDate[0].ToString() + "/" + metmpDate[1].ToString() + metmpDate[2].ToString() + "/" + metmpDate[3].ToString() + metmpDate[4].ToString();
            else if (metmpDate.Length == 8)
                metmpDate = metmpDate[0].ToString() + metmpDate[1].ToString() + metmpDate[2].ToString() + metmpDate[3].ToString() + "/" + metmpDate[4].ToString() + metmpDate[5].ToString() + "/" + metmpDate[6].ToString() + metmpDate[7].ToString();

            // Any other length is returned unchanged, with no slashes added.
            return metmpDate;
        }

        /// <summary>
        /// The int overloads only convert to digits, and the one-argument overloads keep the
        /// seconds.
        /// </summary>
        public static string ChangeTime(int inTime)
        {
            return ChangeTime(inTime.ToString());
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
        /// Expects HHmmss digits with leading zeros dropped, as GetTimeLong produces; the digit
        /// count tells how many leading fields are zero, so 90507 becomes "09:05:07", or "09:05"
        /// with RemoveSeconds.
        /// </summary>
        public static string ChangeTime(string inTime, bool RemoveSeconds)
        {
            string metmpTime = "";
            // One or two digits hold only seconds, so with RemoveSeconds the result is an empty
            // string.
            if (inTime.Length == 1)
            {
                if (RemoveSeconds)
                    metmpTime = "";
                else
                    metmpTime = "00" + ":00:0" + inTime[0].ToString();
            }
            else if (inTime.Length == 2)
            {
                if (RemoveSeconds)
                    metmpTime = "";
                else
                    metmpTime = "00" + ":00:" + inTime[0].ToString() + inTime[1].ToString();
            }
            else if (inTime.Length == 3)
            {
                // Three digits mean a one-digit minute, so "507" becomes "00:05:07".
                if (RemoveSeconds)
                    metmpTime = "00" + ":0" + inTime[0].ToString();
                else
                    metmpTime = "00" + ":0" + inTime[0].ToString() + ":" + inTime[1].ToString() + inTime[2].ToString();
            }
            else if (inTime.Length == 4)
            {
                if (RemoveSeconds)
                    metmpTime = "00" + ":" + inTime[0].ToString() + inTime[1].ToString();
                else
                    metmpTime = "00" + ":" + inTime[0].ToString() + inTime[1].ToString() + ":" + inTime[2].ToString() + inTime[3].ToString();
            }
            else if (inTime.Length == 5)
            {
                if (RemoveSeconds)
                    metmpTime = "0" + inTime[0].ToString() + ":" + inTime[1].ToString() + inTime[2].ToString();
                else
                    metmpTime = "0" + inTime[0].ToString() + ":" + inTime[1].ToString() + inTime[2].ToString() + ":" + inTime[3].ToString() + inTime[4].ToString();
            }
            else if (inTime.Length == 6)
            {
                if (RemoveSeconds)
                    metmpTime = inTime[0].ToString() + inTime[1].ToString() + ":" + inTime[2].ToString() + inTime[3].ToString();
                else
                    metmpTime = inTime[0].ToString() + inTime[1].ToString() + ":" + inTime[2].ToString() + inTime[3].ToString() + ":" + inTime[4].ToString() + inTime[5].ToString();
            }
            // An empty input or one longer than six digits falls through every branch and returns
            // an empty string.
            return metmpTime;
        }

        // دریافت نام روز در هفته
        public static string getDayOfWeek(long date)
        {
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            // GetDate rebuilds the DateTime at midnight, so the date must be a valid packed
            // yyyyMMdd or this throws before the switch.
            DateTime tdate = GetDate(date);
            // Maps the weekday to getDayName's index, which starts at Saturday as 0.
            switch (pc.GetDayOfWeek(tdate))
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
                    return getDayName(0);
            }
        }

        // دریافت ایندکس روز در هفته
        public static int getDayIndexOfWeek(long date)
        {
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            // Same weekday lookup as getDayOfWeek but returns the index, 0 for Saturday through 6
            // for Friday.
            DateTime tdate = GetDate(date);
            switch (pc.GetDayOfWeek(tdate))
            {
                case DayOfWeek.Saturday:
                    return 0;
                case DayOfWeek.Sunday:
                    return 1;
                case DayOfWeek.Monday:
                    return 2;
                case DayOfWeek.Tuesday:
                    return 3;
                case DayOfWeek.Wednesday:
                    return 4;
                case DayOfWeek.Thursday:
                    return 5;
                case DayOfWeek.Friday:
                    return 6;
                default:
                    return 0;
            }
        }

        // بر رسی معتبر بودن تاریخ ورودی
        public static bool IsValidDate(long date)
        {
            string syear, smon, sday;

            // Fewer than eight digits makes Substring throw, which returns false here; extra
            // digits after the eighth are ignored, so 140201015 is read as 1402, 01, 01.
            try
            {
                syear = date.ToString().Substring(0, 4);
                smon = date.ToString().Substring(4, 2);
                sday = date.ToString().Substring(6, 2);
            }
            catch
            {
                return false;
            }
            // A second parse step turns any failed Int32 conversion into false instead of an
            // exception.
            try
            {
                int year = Convert.ToInt32(syear.Trim());
                int mon = Convert.ToInt32(smon.Trim());
                int day = Convert.ToInt32(sday.Trim());
            }
            catch
            {
                return false;
            }
            // The fields are parsed again here because the variables in the try block above are
            // out of scope.
            int Year = Convert.ToInt32(syear.Trim());
            int Month = Convert.ToInt32(smon.Trim());
            int Day = Convert.ToInt32(sday.Trim());

            if (Year < 0 || Year > 9999)
            {
                return false;
            }
            if (Month > 12 || Month <= 0)
            {
                return false;
            }
            // Checks the day against the real month length, so 14020731 is false, while
            // GetDateLong(string) accepts "1402/07/31".
            if (Day > GetMonthDays(Year, Month) || Day <= 0)
            {
                return false;
            }
            return true;
        }

        // تعداد دقیقه های فاصله دو تاریخ و زمان
        public static long GetDiffPerMinute(long d1, long t1, long d2, long t2)
        {
            // Minutes in one day, used to turn whole-day offsets into minutes.
            long conday = 60 * 24; // بدست آوردن تعداد دقایق در روز
            // Swaps dates and their times together so d1 and t1 are the earlier pair before the
            // day offsets are built.
            if (d2 < d1)
            {
                long tmpvar = d2;
                d2 = d1;
                d1 = tmpvar;

                tmpvar = t2;
                t2 = t1;
                t1 = tmpvar;
            }

            // Pads each time to six digits because packed times drop the hour's leading zero;
            // seconds are read by neither side.
            string tmptime = t1.ToString();
            while (tmptime.Length < 6)
                tmptime = "0" + tmptime;
            int th1 = Convert.ToInt32(tmptime.Substring(0, 2));
            int tm1 = Convert.ToInt32(tmptime.Substring(2, 2));
            tmptime = t2.ToString();
            while (tmptime.Length < 6)
                tmptime = "0" + tmptime;
            int th2 = Convert.ToInt32(tmptime.Substring(0, 2));
            int tm2 = Convert.ToInt32(tmptime.Substring(2, 2));
            // Here dd1 and dd2 hold the four-digit year, mm1 and mm2 the month and yy1 and yy2 the
            // day of month.
            int dd1 = Convert.ToInt32(d1.ToString().Substring(0, 4));
            int mm1 = Convert.ToInt32(d1.ToString().Substring(4, 2));
            int yy1 = Convert.ToInt32(d1.ToString().Substring(6, 2));
            int dd2 = Convert.ToInt32(d2.ToString().Substring(0, 4));
            int mm2 = Convert.ToInt32(d2.ToString().Substring(4, 2));
            int yy2 = Convert.ToInt32(d2.ToString().Substring(6, 2));
            long day1 = 0, day2 = 0;
            // On the same date each side is just minutes since midnight; for example 090500 and
            // 101000 give 545 and 610, a difference of 65.
            if (d1 == d2)
            {
                day1 = (th1 * 60) + tm1;
                day2 = (th2 * 60) + tm2;
            }
            else
            {
                // Builds each date's day-of-year offset by adding DateTimeManager.GetMonthDays for
                // every earlier month onto the day of month.
                int dist = yy1;
                for (int i = 1; i < mm1; i += 1)
                    dist += DateTimeManager.GetMonthDays(dd1, i);
                int dist2 = yy2;
                for (int i = 1; i < mm2; i += 1)
                    dist2 += DateTimeManager.GetMonthDays(dd2, i);
                dd2 -= dd1;
                dd1 = 0;
                day1 = (dist * conday) + (th1 * 60) + tm1;
                // GetDaysOfYearsBetween adds the lengths of the whole years from d1's year up to
                // d2's year, so both minute counts are measured from the start of d1's year.
                day2 = ((GetDaysOfYearsBetween(d1, d2) * conday)) + (dist2 * conday) + (th2 * 60) + tm2;
            }
            // Math.Abs makes the result non-negative even when the dates are equal and t2 is
            // earlier than t1.
            return Math.Abs(day2 - day1);
        }


        // تعداد ثانیه های فاصله دو تاریخ و زمان
        public static long GetDiffPerSecond(long d1, long t1, long d2, long t2)
        {
            // Seconds in one day; this method follows the same steps as GetDiffPerMinute but also
            // reads the seconds field.
            long conday = 60 * 60 * 24; // بدست آوردن تعداد ثانیه در روز
            if (d2 < d1)
            {
                long tmpvar = d2;
                d2 = d1;
                d1 = tmpvar;

                tmpvar = t2;
                t2 = t1;
                t1 = tmpvar;
            }

            string tmptime = t1.ToString();
            while (tmptime.Length < 6)
                tmptime = "0" + tmptime;
            int th1 = Convert.ToInt32(tmptime.Substring(0, 2));
            int tm1 = Convert.ToInt32(tmptime.Substring(2, 2));
            int ts1 = Convert.ToInt32(tmptime.Substring(4, 2));

            tmptime = t2.ToString();
            while (tmptime.Length < 6)
                tmptime = "0" + tmptime;
            int th2 = Convert.ToInt32(tmptime.Substring(0, 2));
            int tm2 = Convert.ToInt32(tmptime.Substring(2, 2));
            int ts2 = Convert.ToInt32(tmptime.Substring(4, 2));

            // As in GetDiffPerMinute, dd holds the year, mm the month and yy the day of month.
            int dd1 = Convert.ToInt32(d1.ToString().Substring(0, 4));
            int mm1 = Convert.ToInt32(d1.ToString().Substring(4, 2));
            int yy1 = Convert.ToInt32(d1.ToString().Substring(6, 2));
            int dd2 = Convert.ToInt32(d2.ToString().Substring(0, 4));
            int mm2 = Convert.ToInt32(d2.ToString().Substring(4, 2));
            int yy2 = Convert.ToInt32(d2.ToString().Substring(6, 2));
            long day1 = 0, day2 = 0;
            // On the same date each side is seconds since midnight; for example 090507 and 090612
            // give 32707 and 32772, a difference of 65.
            if (d1 == d2)
            {
                day1 = (th1 * 60 * 60) + (tm1 * 60) + ts1;
                day2 = (th2 * 60 * 60) + (tm2 * 60) + ts2;
            }
            else
            {
                // Day-of-year offsets are built from DateTimeManager.GetMonthDays in the same way
                // as in GetDiffPerMinute.
                int dist = yy1;
                for (int i = 1; i < mm1; i += 1)
                    dist += DateTimeManager.GetMonthDays(dd1, i);
                int dist2 = yy2;
                for (int i = 1; i < mm2; i += 1)
                    dist2 += DateTimeManager.GetMonthDays(dd2, i);
                dd2 -= dd1;
                dd1 = 0;
                day1 = (dist * conday) + (th1 * 60 * 60) + (tm1 * 60) + ts1;
                day2 = ((GetDaysOfYearsBetween(d1, d2) * conday)) + (dist2 * conday) + (th2 * 60 * 60) + (tm2 * 60) + ts2;
            }
            return Math.Abs(day2 - day1);
        }

        public static int GetYearDays(int year)
        {
            // A Persian year is a leap year when its last month has 30 days instead of 29.
            int k = GetMonthDays(year, 12);
            if (k == 30) return 366; else return 365;
        }

        private static long GetDaysOfYearsBetween(long d1, long d2)
        {
            // Sums the lengths of the years from d1's year up to but not including d2's year; the
            // result is 0 when both share a year or d1's year is later.
            long days = 0;
            int fromYear = Convert.ToInt32(d1.ToString().Substring(0, 4));
            int toYear = Convert.ToInt32(d2.ToString().Substring(0, 4));
            for (int y = fromYear; y < toYear; y++)
                days += GetYearDays(y);
            return days;
        }

        // محاسبه تعداد روزهای فاصله دو تاریخ بدون درنظر گرفتن ساعات
        public static long GetDiffPerDay(long d1, long d2)
        {
            // isneg is true when d2 is later, and the result is negated at the end, so the method
            // returns d1 minus d2 in days; for example (14020110, 14020101) gives 9 and the
            // swapped call gives -9.
            bool isneg = d2 > d1;
            if (d2 < d1)
            {
                long tmpvar = d2;
                d2 = d1;
                d1 = tmpvar;
            }
            int yy1, mm1, dd1;
            yy1 = Convert.ToInt32(d1.ToString().Substring(0, 4));
            mm1 = Convert.ToInt32(d1.ToString().Substring(4, 2));
            dd1 = Convert.ToInt32(d1.ToString().Substring(6, 2));
            int yy2, mm2, dd2;
            yy2 = Convert.ToInt32(d2.ToString().Substring(0, 4));
            mm2 = Convert.ToInt32(d2.ToString().Substring(4, 2));
            dd2 = Convert.ToInt32(d2.ToString().Substring(6, 2));
            long diff = 0;
            // Each pass adds the days from d1 to the first day of the next year, then moves d1 to
            // that first day, until both dates share a year.
            while (yy1 < yy2)
            {
                long tmpday = 0;
                // tmpday is the last day of yy1's year, built from month 12's real length, so it
                // is 29 or 30 depending on the leap year.
                int tmpMonth = GetMonthDays(yy1, 12);
                tmpday = Convert.ToInt64(yy1.ToString() + "12" + tmpMonth.ToString()); //ایجاد تاریخ پایان سال جهت محاسبه وضعیت سال کبیسه و غیر کبیسه
                // A year entered on its first day counts in full through GetYearDays; otherwise
                // only the days left up to the first day of the next year are counted.
                if (mm1 == 1 && dd1 == 1)
                {
                    diff += GetYearDays(yy1);
                }
                else
                {
                    // The recursive call passes the later date first, so its result is positive;
                    // the +1 reaches the next year's first day, e.g. from 14021220 with a 29-day
                    // month 12 the call gives 9, then 10.
                    diff += GetDiffPerDay(tmpday, d1) + 1;
                }
                yy1 = yy1 + 1;
                // The loop moves d1 to the first day of the next year; the month loop below then
                // starts from month 1, day 1.
                d1 = Convert.ToInt64(yy1.ToString() + "0101");
                mm1 = 1;
                dd1 = 1;
            }
            // Adds the days left in each month until d2's month; after the first month dd1 is 0,
            // so later months count in full, e.g. 14020315 to 14020510 adds 16 and 31.
            while (mm1 < mm2)
            {
                diff += GetMonthDays(yy1, mm1) - dd1;
                dd1 = 0;
                mm1 = mm1 + 1;
            }
            // dd1 is still positive only when no month boundary was crossed, so the day gap is dd2
            // minus dd1; otherwise dd2 days into d2's month are added, finishing the example at
            // 57.
            if (dd1 > 0)
            {
                diff = diff + dd2 - dd1;
            }
            else
            {
                diff += dd2;
            }
            if (isneg == true) diff = diff * -1;
            return diff;
        }


        // تفاضل دو تاریخ در سه متغیر سال و ماه و روز
        public static void SetDiff(long d1, long d2, ref int yy, ref int mm, ref int dd)
        {
            // The ref outputs are reset first, so callers get zeros for any part not set below.
            yy = 0;
            mm = 0;
            dd = 0;
            int monthdays = 0;
            bool isneg = d2 > d1;
            // After this swap d1 is the earlier date for the rest of the method.
            if (d2 < d1)
            {
                long tmpvar = d2;
                d2 = d1;
                d1 = tmpvar;
            }

            int yy1, mm1, dd1;
            yy1 = Convert.ToInt32(d1.ToString().Substring(0, 4));
            mm1 = Convert.ToInt32(d1.ToString().Substring(4, 2));
            dd1 = Convert.ToInt32(d1.ToString().Substring(6, 2));
            int yy2, mm2, dd2;
            yy2 = Convert.ToInt32(d2.ToString().Substring(0, 4));
            mm2 = Convert.ToInt32(d2.ToString().Substring(4, 2));
            dd2 = Convert.ToInt32(d2.ToString().Substring(6, 2));
            if (yy1 == yy2 && mm1 == mm2)
            {
                // Within one month the count is the plain day difference minus one, so 14020101
                // and 14020110 give dd = 8.
                dd = (int)GetDiffPerDay(d2, d1) - 1;
                monthdays = GetMonthDays(yy1, mm1);
                // A count within one day of the month's length is turned into one whole month with
                // no leftover days.
                if (dd == monthdays || dd == monthdays - 1 || dd == monthdays + 1)
                {
                    mm = 1;
                    dd = 0;
                }
            }
            else
            {
                int ry = 0, rm = 0, rd = 0;
                monthdays = GetMonthDays(yy1, mm1);
                // Counts the days left in d1's month including d1 itself; a count within one of a
                // full month becomes a whole month, so a start on day 1 or 2 counts as a full
                // month.
                dd = monthdays - dd1 + 1;
                if (dd == monthdays || dd == monthdays - 1 || dd == monthdays + 1)
                {
                    rm += 1;
                    dd = 0;
                }
                monthdays = GetMonthDays(yy2, mm2);
                // From here monthdays is d2's month length; a d2 on one of its month's last days
                // counts that month in full, otherwise d2's days join the leftover count.
                if (dd2 == monthdays || dd2 == monthdays - 1 || dd2 == monthdays + 1)
                {
                    rm += 1;
                }
                else
                {
                    dd += dd2;
                }
                // Leftover days of at least d2's month length carry into one more month.
                if (dd > (monthdays - 1))
                {
                    rm += 1;
                    dd -= monthdays;
                }
                // For example 14020315 to 14020510 gives 17 days left in month 3 plus 10, so 27,
                // then 26 here, with one whole month between, giving 0 years, 1 month, 26 days.
                if (dd > 1) dd = dd - 1;

                dd1 = 1; dd2 = 1;
                // Counts the whole months strictly between the two partial months; when d2's month
                // comes before that, the count wraps through the year end and yy1 moves forward
                // one year.
                mm1 = mm1 + 1;
                if (mm2 >= mm1)
                {
                    rm += mm2 - mm1;
                }
                else
                {
                    rm += 12 - mm1 + mm2;
                    yy1 = yy1 + 1;
                }
                // Twelve or more counted months carry into one year.
                if (rm >= 12)
                {
                    ry += 1;
                    rm -= 12;
                }
                mm = rm;
                // The remaining whole years come from the year numbers; yy1 has already moved
                // forward when the month count wrapped past the year end.
                ry = ry + (yy2 - yy1);
                yy = ry;
            }
        }

        // دریافت نام ماه
        public static string GetMonthName(int month)
        {
            // Months 1–12 map to the Persian month names, starting at Farvardin; any other number
            // is returned as its digits, without throwing.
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
                default:
                    return month.ToString();
            }
        }

        // دریافت تاریخ شروع ماه
        public static long GetMonthStartDate(int yy, int mm)
        {
            // Pads a one-digit month so the result is yyyyMM01, e.g. (1402, 3) gives 14020301.
            if (mm < 10)
            {
                return Convert.ToInt64(yy.ToString() + "0" + mm.ToString() + "01");
            }
            else
            {
                return Convert.ToInt64(yy.ToString() + mm.ToString() + "01");
            }
        }

        // دریافت تاریخ پایان ماه
        public static long GetMonthEndDate(int yy, int mm)
        {
            // Months 1–6 end on day 31 and months 7–11 on day 30; only month 12 looks up its
            // length, since it is 29 or 30 depending on the leap year.
            if (mm < 7)
            {
                return Convert.ToInt64(yy.ToString() + "0" + mm.ToString() + "31");
            }
            else if (mm < 10)
            {
                return Convert.ToInt64(yy.ToString() + "0" + mm.ToString() + "30");
            }
            else if (mm < 12)
            {
                return Convert.ToInt64(yy.ToString() + mm.ToString() + "30");
            }
            else
            {
                int days = GetMonthDays(yy, mm);
                return Convert.ToInt64(yy.ToString() + mm.ToString() + days.ToString());
            }
        }


        public static long CalcNextDate(long date, int days, int month, int step)
        {
            // A zero step returns the input untouched, before any parsing.
            if (step == 0) return date;
            int yy = Convert.ToInt32(date.ToString().Substring(0, 4));
            int mm = Convert.ToInt32(date.ToString().Substring(4, 2));
            int dd = Convert.ToInt32(date.ToString().Substring(6, 2));
            // The t-prefixed copies are advanced while yy, mm and dd keep the original date for
            // the day-snapping comparisons below.
            int tyy = yy, tmm = mm, tdd = dd;
            // days selects a day-based mode, 1, 2 or 15, and month adds whole months; both blocks
            // can run in one call, the day block first.
            if (days > 0)
            {
                if (days == 1)
                {
                    int dd1 = dd, dd2 = dd - 1;
                    if (dd <= 31) dd2 = dd + 1;
                    for (int i = 0; i < step; i = i + 1)
                    {
                        // Each step moves one day forward, rolling into the next month and year
                        // when the day passes the month length that DateTimeManager.GetMonthDays
                        // reports.
                        tdd = tdd + 1;
                        int tmonthdays = DateTimeManager.GetMonthDays(tyy, tmm);
                        if (tdd > tmonthdays)
                        {
                            tdd = tdd - tmonthdays;
                            tmm = tmm + 1;
                            if (tmm > 12)
                            {
                                tmm = tmm - 12;
                                tyy = tyy + 1;
                            }
                        }
                        if ((dd1 == 31 || dd2 == 31) && tmm <= 6 && tdd == 31)
                        {
                            tdd = 30;
                            tmm = tmm + 1;
                        }
                        // After each move the day snaps back to the original day or its neighbour
                        // when close to them, and is then capped at the month length.
                        if (Math.Abs(dd1 - tdd) < 3) tdd = dd1;
                        if (Math.Abs(dd2 - tdd) < 4) tdd = dd2;
                        tmonthdays = DateTimeManager.GetMonthDays(tyy, tmm);
                        if (tdd > tmonthdays) tdd = tmonthdays;
                    }
                }
                if (days == 2)
                {
                    // Mode 2 keeps three reference days near the original and snaps the moved day
                    // to whichever lies within three days.
                    int dd1 = dd, dd2 = 15, dd3 = 29; // تغییر روزی 15 و ماهی 28 باعث ایجاد مشکل 31 و 30 می گردد
                    if (dd <= 16)
                    {
                        dd2 = dd + 1;
                        dd3 = dd + 1 + 1;
                    }
                    else if (dd <= 30)
                    {
                        dd2 = dd - 1;
                        dd3 = dd + 1;
                    }
                    else
                    {
                        dd2 = dd - 1;
                        dd3 = dd - 1 - 1;
                    }
                    for (int i = 0; i < step; i = i + 1)
                    {
                        tdd = tdd + 1;
                        int tmonthdays = DateTimeManager.GetMonthDays(tyy, tmm);
                        if (tdd > tmonthdays)
                        {
                            tdd = tdd - tmonthdays;
                            tmm = tmm + 1;
                            if (tmm > 12)
                            {
                                tmm = tmm - 12;
                                tyy = tyy + 1;
                            }
                        }
                        if ((dd1 == 31 || dd2 == 31 || dd3 == 31) && tmm <= 6 && tdd == 31)
                        {
                            tdd = 30;
                            tmm = tmm + 1;
                        }
                        if (Math.Abs(dd1 - tdd) < 4) tdd = dd1;
                        if (Math.Abs(dd2 - tdd) < 4) tdd = dd2;
                        if (Math.Abs(dd3 - tdd) < 4) tdd = dd3;
                        tmonthdays = DateTimeManager.GetMonthDays(tyy, tmm);
                        if (tdd > tmonthdays) tdd = tmonthdays;
                    }
                }
                else if (days == 15)
                {
                    int dd1 = dd, dd2 = dd - 1;
                    if (dd <= 31) dd2 = dd + 1;
                    for (int i = 0; i < step; i = i + 1)
                    {
                        // Each step here moves the month forward by one and the day forward by
                        // one, then applies the same rollover, snapping and capping as mode 1.
                        tdd += 1;
                        tmm = tmm + 1;
                        if (tmm > 12)
                        {
                            tmm = tmm - 12;
                            tyy = tyy + 1;
                        }
                        int tmonthdays = DateTimeManager.GetMonthDays(tyy, tmm);
                        if (tdd > tmonthdays)
                        {
                            tdd = tdd - tmonthdays;
                            tmm = tmm + 1;
                            if (tmm > 12)
                            {
                                tmm = tmm - 12;
                                tyy = tyy + 1;
                            }
                        }
                        if ((dd1 == 31 || dd2 == 31) && tmm <= 6 && tdd == 31)
                        {
                            tdd = 30;
                            tmm = tmm + 1;
                        }
                        if (Math.Abs(dd1 - tdd) < 3) tdd = dd1;
                        if (Math.Abs(dd2 - tdd) < 3) tdd = dd2;
                        tmonthdays = DateTimeManager.GetMonthDays(tyy, tmm);
                        if (tdd > tmonthdays) tdd = tmonthdays;
                    }
                }
            }
            if (month > 0)
            {
                // A twelve-month period adds step whole years; otherwise each step adds month
                // months with one wrap past month 12 into the next year.
                if (month == 12)
                {
                    tyy = tyy + step;
                }
                else
                {
                    for (int i = 0; i < step; i = i + 1)
                    {
                        tmm = tmm + month;
                        if (tmm > 12)
                        {
                            tmm = tmm - 12;
                            tyy = tyy + 1;
                        }
                    }
                }
                // After the month move the day is capped at the target month's length, as reported
                // by DateTimeManager.GetMonthDays, so a 31st can land on the last day of a shorter
                // month.
                int tmonthdays = DateTimeManager.GetMonthDays(tyy, tmm);
                if (tdd > tmonthdays) tdd = tmonthdays;
            }

            // Repacks as yyyyMMdd with month and day padded to two digits and the year left as it
            // is.
            string res = tyy.ToString();
            if (tmm < 10) res += "0";
            res += tmm.ToString();
            if (tdd < 10) res += "0";
            res += tdd.ToString();
            date = Convert.ToInt64(res);
            return date;
        }
        #endregion
    }
}

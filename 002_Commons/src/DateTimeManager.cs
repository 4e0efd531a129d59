/*
 * Converts dates between the Gregorian, Persian and Hijri calendars, and routes general date and
 * time operations to a calendar-specific helper. Every dispatching method reads
 * `Functions.DateType` at the moment of the call and passes its arguments unchanged to
 * `DateTimeManager_Miladi` or `DateTimeManager_Ghamari`; any other value goes to
 * `DateTimeManager_Shamsi`. The direct converters parse an eight-digit year-month-day string, for
 * example `yyyyMMdd`, with the .NET `PersianCalendar` and `HijriCalendar`. They return the result
 * packed as a long in the same layout. Two cross-calendar converters chain through a Gregorian
 * value, so their output feeds straight into another converter's input.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;

namespace Commons
{
    /// <summary>
    /// Holds only static members, so callers use it without an instance, and its behaviour depends
    /// on the process-wide `Functions.DateType` setting.
    /// </summary>
    public class DateTimeManager
    {
        /// <summary>
        /// Shared mutable state for the whole process that starts at 0; this class only declares
        /// these fields, so callers must assign any other value.
        /// </summary>
        public static long FiscalYearStartDate = 0;
        public static long FiscalYearEndDate = 0;

        /// <summary>
        /// Converts a `DateTime` through the helper for the active calendar; the final else branch
        /// also catches any `DateTypes` value that is neither `Miladi` nor `Ghamari`.
        /// </summary>
        public static long GetDateLong(DateTime date)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.GetDateLong(date);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.GetDateLong(date);
            }
            else
            {
                return DateTimeManager_Shamsi.GetDateLong(date);
            }
        }

        /// <summary>
        /// Takes a Gregorian date string, lays the same instant on the Persian calendar, and packs
        /// the Persian year, month and day into one long.
        /// </summary>
        public static long GetShamsiDateFromMiladi(string EnDate)
        {
            int y = 0;
            int m = 0;
            int d = 0;
            // Fixed-position parsing needs at least eight characters with digits in positions 0–7;
            // a shorter string makes `Substring` throw `ArgumentOutOfRangeException`, non-digits
            // make `Convert.ToInt32` throw `FormatException`, and characters after the eighth are
            // ignored.
            y = Convert.ToInt32(EnDate.Substring(0, 4));
            m = Convert.ToInt32(EnDate.Substring(4, 2));
            d = Convert.ToInt32(EnDate.Substring(6, 2));

            // The `DateTime` constructor checks the parts against the Gregorian calendar, so a
            // month of 13 or a day of 31 in a 30-day month throws `ArgumentOutOfRangeException`
            // before any conversion.
            DateTime dt = new DateTime(y, m, d);
            PersianCalendar pc = new PersianCalendar();
            int year = pc.GetYear(dt);
            int month = pc.GetMonth(dt);
            int day = pc.GetDayOfMonth(dt);
            // Month and day are zero-padded to two digits so the long sorts and splits by
            // position; month 7 and day 12 give "0712" after the year, so the value is year ×
            // 10000 + 712.
            string ShamsiDate = year.ToString();
            if (month < 10)
                ShamsiDate += "0" + month.ToString();
            else
                ShamsiDate += month.ToString();
            if (day < 10)
                ShamsiDate += "0" + day.ToString();
            else
                ShamsiDate += day.ToString();
            // The year is not padded, so only years from 1000 up give the eight-digit layout that
            // the other converters parse back.
            return Convert.ToInt64(ShamsiDate);
        }

        /// <summary>
        /// Mirrors the Persian converter, but reads the Gregorian instant through `HijriCalendar`
        /// and packs the Hijri year, month and day in the same year, month, day layout.
        /// </summary>
        public static long GetGhamariDateFromMiladi(string EnDate)
        {
            int y = 0;
            int m = 0;
            int d = 0;
            y = Convert.ToInt32(EnDate.Substring(0, 4));
            m = Convert.ToInt32(EnDate.Substring(4, 2));
            d = Convert.ToInt32(EnDate.Substring(6, 2));

            DateTime dt = new DateTime(y, m, d);
            // `HijriCalendar` is the tabular calendar in .NET with its `HijriAdjustment` left at
            // default, and it throws `ArgumentOutOfRangeException` for a date earlier than its
            // minimum supported date.
            HijriCalendar hc = new HijriCalendar();
            int year = hc.GetYear(dt);
            int month = hc.GetMonth(dt);
            int day = hc.GetDayOfMonth(dt);
            // This string holds the Hijri parts despite the variable's name; the padding works as
            // in the Persian converter.
            string ShamsiDate = year.ToString();
            if (month < 10)
                ShamsiDate += "0" + month.ToString();
            else
                ShamsiDate += month.ToString();
            if (day < 10)
                ShamsiDate += "0" + day.ToString();
            else
                ShamsiDate += day.ToString();
            return Convert.ToInt64(ShamsiDate);
        }

        /// <summary>
        /// Reverses the Persian conversion: it parses a Persian year-month-day string and returns
        /// the matching Gregorian date packed as a long.
        /// </summary>
        public static long GetMiladiDateFromShamsi(string FaDate)
        {
            int y = 0;
            int m = 0;
            int d = 0;
            // The same eight-character fixed-position input rule applies here, and bad lengths or
            // non-digits throw in the same way.
            y = Convert.ToInt32(FaDate.Substring(0, 4));
            m = Convert.ToInt32(FaDate.Substring(4, 2));
            d = Convert.ToInt32(FaDate.Substring(6, 2));
            // Passing a `PersianCalendar` makes the constructor treat y, m and d as Persian values
            // and check them against that calendar, so an impossible Persian day throws; the
            // `Year`, `Month` and `Day` properties read below are always Gregorian.
            DateTime dt = new DateTime(y, m, d, new PersianCalendar());
            int year = dt.Year;
            int month = dt.Month;
            int day = dt.Day;
            // Packed with the same two-digit padding for month and day, so the result's string
            // form is valid input for the Miladi-based converters.
            string enDate = year.ToString();
            if (month < 10)
                enDate += "0" + month.ToString();
            else
                enDate += month.ToString();
            if (day < 10)
                enDate += "0" + day.ToString();
            else
                enDate += day.ToString();
            return Convert.ToInt64(enDate);
        }

        /// <summary>
        /// Converts in two steps, Persian to Gregorian and then Gregorian to Hijri, with `ToString`
        /// on the intermediate long supplying the eight-digit string the second step parses; an
        /// error from either step propagates.
        /// </summary>
        public static long GetGhamariDateFromShamsi(string FaDate)
        {
            return GetGhamariDateFromMiladi(GetMiladiDateFromShamsi(FaDate).ToString());
        }

        /// <summary>
        /// Converts Hijri to Persian through a Gregorian intermediate, the reverse of the chain
        /// above.
        /// </summary>
        public static long GetShamsiDateFromGhamari(string GhDate)
        {
            return GetShamsiDateFromMiladi(GetMiladiDateFromGhamari(GhDate).ToString());
        }

        /// <summary>
        /// Parses a Hijri year-month-day string and returns the Gregorian date packed as a long,
        /// the inverse of `GetGhamariDateFromMiladi`.
        /// </summary>
        public static long GetMiladiDateFromGhamari(string GhDate)
        {
            int y = 0;
            int m = 0;
            int d = 0;
            y = Convert.ToInt32(GhDate.Substring(0, 4));
            m = Convert.ToInt32(GhDate.Substring(4, 2));
            d = Convert.ToInt32(GhDate.Substring(6, 2));
            // The `HijriCalendar` argument makes the constructor check the parts as Hijri values,
            // so day 30 in a 29-day Hijri month throws `ArgumentOutOfRangeException`.
            DateTime dt = new DateTime(y, m, d, new HijriCalendar());
            int year = dt.Year;
            int month = dt.Month;
            int day = dt.Day;
            string enDate = year.ToString();
            if (month < 10)
                enDate += "0" + month.ToString();
            else
                enDate += month.ToString();
            if (day < 10)
                enDate += "0" + day.ToString();
            else
                enDate += day.ToString();
            return Convert.ToInt64(enDate);
        }

        /// <summary>
        /// Produces the packed time-of-day value through the active calendar's helper, choosing the
        /// branch exactly as the date methods do.
        /// </summary>
        public static long GetTimeLong(DateTime date)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.GetTimeLong(date);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.GetTimeLong(date);
            }
            else
            {
                return DateTimeManager_Shamsi.GetTimeLong(date);
            }
        }

        /// <summary>
        /// Today's date as a long in the active calendar; the result changes if
        /// `Functions.DateType` changes between calls.
        /// </summary>
        public static long GetNowDateLong()
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.GetNowDateLong();
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.GetNowDateLong();
            }
            else
            {
                return DateTimeManager_Shamsi.GetNowDateLong();
            }
        }

        /// <summary>
        /// String overload of `GetDateLong`; the string is passed untouched, so the chosen helper
        /// alone decides how it is parsed.
        /// </summary>
        public static long GetDateLong(string date)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.GetDateLong(date);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.GetDateLong(date);
            }
            else
            {
                return DateTimeManager_Shamsi.GetDateLong(date);
            }
        }

        /// <summary>
        /// Forwards both packed dates unchanged, so they must already be in the active calendar;
        /// this returns int while `GetDiffPerDay` below returns long.
        /// </summary>
        public static int GetDateDiff(long date1, long date2)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.GetDateDiff(date1, date2);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.GetDateDiff(date1, date2);
            }
            else
            {
                return DateTimeManager_Shamsi.GetDateDiff(date1, date2);
            }
        }

        /// <summary>
        /// Current time from the active calendar's helper.
        /// </summary>
        public static long GetNowTime()
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.GetNowTime();
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.GetNowTime();
            }
            else
            {
                return DateTimeManager_Shamsi.GetNowTime();
            }
        }

        /// <summary>
        /// Returns a `DateTime` from the active calendar's helper, unlike `GetNowDateLong`, which
        /// returns a packed long.
        /// </summary>
        public static DateTime GetNowDate()
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.GetNowDate();
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.GetNowDate();
            }
            else
            {
                return DateTimeManager_Shamsi.GetNowDate();
            }
        }

        /// <summary>
        /// Turns a packed long back into a `DateTime`, so the long must be in the calendar that is
        /// active when this is called.
        /// </summary>
        public static DateTime GetDate(long date)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.GetDate(date);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.GetDate(date);
            }
            else
            {
                return DateTimeManager_Shamsi.GetDate(date);
            }
        }

        /// <summary>
        /// Year and month are read in the active calendar, so the same pair can give a different
        /// count after a setting change.
        /// </summary>
        public static int GetMonthDays(int year, int month)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.GetMonthDays(year, month);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.GetMonthDays(year, month);
            }
            else
            {
                return DateTimeManager_Shamsi.GetMonthDays(year, month);
            }
        }

        /// <summary>
        /// Passes yy and mm through to the active calendar's helper unchanged.
        /// </summary>
        public static int GetMonthFirstDay(int yy, int mm)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.GetMonthFirstDay(yy, mm);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.GetMonthFirstDay(yy, mm);
            }
            else
            {
                return DateTimeManager_Shamsi.GetMonthFirstDay(yy, mm);
            }
        }

        /// <summary>
        /// Forwards the date and the integer unchanged; the helper defines what unit that integer
        /// counts.
        /// </summary>
        public static long addInteger(long date, int additional)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.addInteger(date, additional);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.addInteger(date, additional);
            }
            else
            {
                return DateTimeManager_Shamsi.addInteger(date, additional);
            }
        }

        /// <summary>
        /// The parameter is named additional but goes to the helper's subtraction routine
        /// unchanged.
        /// </summary>
        public static long SubtractMinutesFromTime(long time, int additional)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.SubtractMinutesFromTime(time, additional);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.SubtractMinutesFromTime(time, additional);
            }
            else
            {
                return DateTimeManager_Shamsi.SubtractMinutesFromTime(time, additional);
            }
        }

        /// <summary>
        /// Counterpart of `addInteger`, dispatched on the same setting.
        /// </summary>
        public static long subtractInteger(long inDate, int subtraction)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.subtractInteger(inDate, subtraction);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.subtractInteger(inDate, subtraction);
            }
            else
            {
                return DateTimeManager_Shamsi.subtractInteger(inDate, subtraction);
            }
        }

        /// <summary>
        /// The index is passed as given, so its valid range is whatever the active helper accepts.
        /// </summary>
        public static string getDayName(int index)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.getDayName(index);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.getDayName(index);
            }
            else
            {
                return DateTimeManager_Shamsi.getDayName(index);
            }
        }

        /// <summary>
        /// Formats a packed long date through the active helper.
        /// </summary>
        public static string ChangeDate(long inDate)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.ChangeDate(inDate);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.ChangeDate(inDate);
            }
            else
            {
                return DateTimeManager_Shamsi.ChangeDate(inDate);
            }
        }

        /// <summary>
        /// String overload of `ChangeDate`, dispatched the same way.
        /// </summary>
        public static string ChangeDate(string inDate)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.ChangeDate(inDate);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.ChangeDate(inDate);
            }
            else
            {
                return DateTimeManager_Shamsi.ChangeDate(inDate);
            }
        }

        /// <summary>
        /// Shortcut that keeps seconds by passing false for `RemoveSeconds`.
        /// </summary>
        public static string ChangeTime(int inTime)
        {
            return ChangeTime(inTime, false);
        }

        /// <summary>
        /// Passes `RemoveSeconds` through to the active helper, which decides the output format.
        /// </summary>
        public static string ChangeTime(int inTime, bool RemoveSeconds)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.ChangeTime(inTime, RemoveSeconds);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.ChangeTime(inTime, RemoveSeconds);
            }
            else
            {
                return DateTimeManager_Shamsi.ChangeTime(inTime, RemoveSeconds);
            }
        }

        /// <summary>
        /// String counterpart of the int shortcut above, also passing false.
        /// </summary>
        public static string ChangeTime(string inTime)
        {
            return ChangeTime(inTime, false);
        }

        /// <summary>
        /// String overload that forwards `inTime` and `RemoveSeconds` unchanged to the active
        /// helper.
        /// </summary>
        public static string ChangeTime(string inTime, bool RemoveSeconds)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.ChangeTime(inTime, RemoveSeconds);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.ChangeTime(inTime, RemoveSeconds);
            }
            else
            {
                return DateTimeManager_Shamsi.ChangeTime(inTime, RemoveSeconds);
            }
        }

        /// <summary>
        /// Takes a packed date in the active calendar and returns the string from that calendar's
        /// helper.
        /// </summary>
        public static string getDayOfWeek(long date)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.getDayOfWeek(date);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.getDayOfWeek(date);
            }
            else
            {
                return DateTimeManager_Shamsi.getDayOfWeek(date);
            }
        }

        /// <summary>
        /// Validity depends on the active calendar, so a long accepted under one setting may be
        /// rejected under another.
        /// </summary>
        public static bool IsValidDate(long date)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.IsValidDate(date);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.IsValidDate(date);
            }
            else
            {
                return DateTimeManager_Shamsi.IsValidDate(date);
            }
        }

        /// <summary>
        /// Forwards two date-and-time pairs in order, d1 with t1 and then d2 with t2, to the active
        /// helper.
        /// </summary>
        public static long GetDiffPerMinute(long d1, long t1, long d2, long t2)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.GetDiffPerMinute(d1, t1, d2, t2);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.GetDiffPerMinute(d1, t1, d2, t2);
            }
            else
            {
                return DateTimeManager_Shamsi.GetDiffPerMinute(d1, t1, d2, t2);
            }
        }

        /// <summary>
        /// Year length comes from the active calendar's helper.
        /// </summary>
        public static int GetYearDays(int year)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.GetYearDays(year);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.GetYearDays(year);
            }
            else
            {
                return DateTimeManager_Shamsi.GetYearDays(year);
            }
        }

        /// <summary>
        /// Returns long, unlike `GetDateDiff`; both dates go to the active helper unchanged.
        /// </summary>
        public static long GetDiffPerDay(long d1, long d2)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.GetDiffPerDay(d1, d2);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.GetDiffPerDay(d1, d2);
            }
            else
            {
                return DateTimeManager_Shamsi.GetDiffPerDay(d1, d2);
            }
        }

        /// <summary>
        /// The three `ref` arguments are handed to the helper, which writes the year, month and day
        /// parts back into the caller's variables.
        /// </summary>
        public static void SetDiff(long d1, long d2, ref int yy, ref int mm, ref int dd)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                 DateTimeManager_Miladi.SetDiff(d1, d2, ref yy, ref mm, ref dd);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                DateTimeManager_Ghamari.SetDiff(d1, d2, ref yy, ref mm, ref dd);
            }
            else
            {
                 DateTimeManager_Shamsi.SetDiff(d1, d2, ref yy, ref mm, ref dd);
            }
        }

        /// <summary>
        /// The month number goes to the active helper as given.
        /// </summary>
        public static string GetMonthName(int month)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.GetMonthName(month);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.GetMonthName(month);
            }
            else
            {
                return DateTimeManager_Shamsi.GetMonthName(month);
            }
        }

        /// <summary>
        /// Builds the packed first date of the given month through the active helper.
        /// </summary>
        public static long GetMonthStartDate(int yy, int mm)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.GetMonthStartDate(yy, mm);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.GetMonthStartDate(yy, mm);
            }
            else
            {
                return DateTimeManager_Shamsi.GetMonthStartDate(yy, mm);
            }
        }

        /// <summary>
        /// Counterpart of `GetMonthStartDate` for the month's last date, dispatched the same way.
        /// </summary>
        public static long GetMonthEndDate(int yy, int mm)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.GetMonthEndDate(yy, mm);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.GetMonthEndDate(yy, mm);
            }
            else
            {
                return DateTimeManager_Shamsi.GetMonthEndDate(yy, mm);
            }
        }
    
        /// <summary>
        /// Forwards date, days, month and step in that order to the active calendar's helper, which
        /// defines how they combine.
        /// </summary>
        public static long CalcNextDate(long date, int days, int month, int step)
        {
            if (Functions.DateType == DateTypes.Miladi)
            {
                return DateTimeManager_Miladi.CalcNextDate(date, days, month, step);
            }
            else if (Functions.DateType == DateTypes.Ghamari)
            {
                return DateTimeManager_Ghamari.CalcNextDate(date, days, month, step);
            }
            else
            {
                return DateTimeManager_Shamsi.CalcNextDate(date, days, month, step);
            }
        }
      
    }
}

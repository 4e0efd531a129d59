/*
 * Facts check the shared helpers against fixed values: calendar conversion and arithmetic on dates
 * held as yyyymmdd numbers and times as hhmmss numbers, the Res reply format, MathEvaluator
 * formulas, glyph shaping, number formatting and spelling, and Functions' ID check, hash and
 * cipher. DateTimeManager's month lengths, validity checks and day arithmetic follow the static
 * Functions.DateType. Tests that switch it away from Shamsi set it back in a finally block, so a
 * later test still finds Shamsi.
 */
using System.Collections.Generic;
using Xunit;

namespace Commons.Tests
{
    /// <summary>Calendars, the reply format, formulas, glyphs and Functions' helpers.</summary>
    public class CoreTests
    {
        [Fact]
        public void CalendarsConvertBetweenShamsiMiladiAndGhamari()
        {
            // Miladi 2024-03-20 is Shamsi 1403/01/01, the first day of the Shamsi year, and
            // 2000-03-30 is 1379/01/11.
            Assert.Equal(14030101L, DateTimeManager.GetShamsiDateFromMiladi("20240320"));
            Assert.Equal(20240320L, DateTimeManager.GetMiladiDateFromShamsi("14030101"));
            Assert.Equal(13790111L, DateTimeManager.GetShamsiDateFromMiladi("20000330"));
            // No Ghamari value is asserted, so Ghamari is checked only by round trips, which must
            // come back to the day they started from.
            long gh = DateTimeManager.GetGhamariDateFromMiladi("20240320");
            Assert.Equal(20240320L, DateTimeManager.GetMiladiDateFromGhamari(gh.ToString()));
            Assert.Equal(14030101L, DateTimeManager.GetShamsiDateFromGhamari(DateTimeManager.GetGhamariDateFromShamsi("14030101").ToString()));
        }

        [Fact]
        public void ShamsiArithmeticFollowsItsMonths()
        {
            // Set explicitly, since month lengths and the add and subtract steps below depend on
            // it.
            Functions.DateType = DateTypes.Shamsi;
            // Month 1 has 31 days and month 7 has 30, so further down 1403/06/31 is valid and
            // 1403/07/31 is not.
            Assert.Equal(31, DateTimeManager.GetMonthDays(1403, 1));
            Assert.Equal(30, DateTimeManager.GetMonthDays(1403, 7));
            // Adding one day to 1403/01/31 rolls into month 2, and one day before 1403/01/01 is
            // 1402/12/29, the last day of that year.
            Assert.Equal(14030201L, DateTimeManager.addInteger(14030131, 1));
            Assert.Equal(14021229L, DateTimeManager.subtractInteger(14030101, 1));
            // 1403/01/01 to 1403/02/01 spans the whole of month 1, which is 31 days.
            Assert.Equal(31, DateTimeManager.GetDateDiff(14030101, 14030201));
            // ChangeDate keeps the two-digit zero padding of month and day.
            Assert.Equal("1403/01/05", DateTimeManager.ChangeDate(14030105));
            Assert.True(DateTimeManager.IsValidDate(14030631));
            Assert.False(DateTimeManager.IsValidDate(14030731));
            // 10:10:00 minus 90 minutes is 08:40:00, and as a number it loses its leading zero,
            // giving 84000.
            Assert.Equal(84000L, DateTimeManager.SubtractMinutesFromTime(101000, 90));
        }

        [Fact]
        public void MiladiAndGhamariDispatchFollowDateType()
        {
            try
            {
                Functions.DateType = DateTypes.Miladi;
                // 2024 is a leap year, so February has 29 days and the day after 2024-02-29 is
                // 2024-03-01; 2023 has no February 29.
                Assert.Equal(29, DateTimeManager.GetMonthDays(2024, 2));
                Assert.Equal(20240301L, DateTimeManager.addInteger(20240229, 1));
                Assert.False(DateTimeManager.IsValidDate(20230229));
                // 00:10:00 minus 20 minutes wraps past midnight to 23:50:00. The result is a time
                // only, with no day carried.
                Assert.Equal(235000L, DateTimeManager.SubtractMinutesFromTime(1000, 20));
                Functions.DateType = DateTypes.Ghamari;
                Assert.True(DateTimeManager.IsValidDate(14450915));
                // The same subtraction as under Shamsi gives the same answer, so time arithmetic
                // does not depend on the calendar.
                Assert.Equal(84000L, DateTimeManager.SubtractMinutesFromTime(101000, 90));
            }
            finally
            {
                // Restores the default even if an assertion fails, so later tests are not left in
                // the Miladi or Ghamari calendar.
                Functions.DateType = DateTypes.Shamsi;
            }
        }

        [Fact]
        public void DayCountsMatchGetDateDiffInEachCalendar()
        {
            try
            {
                // Day differences are signed: reversing the two dates gives -22. For the minute
                // count, 527040 is 366 × 1440, so Shamsi 1403 counts 366 days.
                Functions.DateType = DateTypes.Shamsi;
                // From the first of a month, across one year from mid-year, and across a whole year.
                Assert.Equal(new long[] { 22, -22, 604, 365 }, new[] { DateTimeManager.GetDiffPerDay(14050901, 14050923),
                    DateTimeManager.GetDiffPerDay(14050923, 14050901), DateTimeManager.GetDiffPerDay(14020219, 14031013), DateTimeManager.GetDiffPerDay(14040101, 14050101) });
                // Minutes across a leap year count its extra day.
                Assert.Equal(527040L, DateTimeManager.GetDiffPerMinute(14030101, 0, 14040101, 0));
                Functions.DateType = DateTypes.Miladi;
                // Jan 1 to Mar 1 of 2026 is 31 + 28 = 59 days. From 2024-03-21, one year to
                // 2025-03-21 is 365 days, and 345 more days reach 2026-03-01, giving 710.
                Assert.Equal(new long[] { 59, 710 }, new[] { DateTimeManager.GetDiffPerDay(20260101, 20260301), DateTimeManager.GetDiffPerDay(20240321, 20260301) });
                Assert.Equal(527040L, DateTimeManager.GetDiffPerMinute(20240101, 0, 20250101, 0));
                Functions.DateType = DateTypes.Ghamari;
                // There is no fixed Ghamari count to assert, so GetDiffPerDay only has to agree
                // with GetDateDiff. The minute check below is 41760 = 29 × 1440, so month 12 of
                // 1444 counts 29 days here.
                Assert.Equal(DateTimeManager.GetDateDiff(14440101, 14460401), DateTimeManager.GetDiffPerDay(14440101, 14460401));
                Assert.Equal(41760L, DateTimeManager.GetDiffPerMinute(14441215, 0, 14450115, 0));
            }
            finally
            {
                // Puts Shamsi back for the tests that follow.
                Functions.DateType = DateTypes.Shamsi;
            }
        }

        [Fact]
        public void GetDateLongReadsTenAndEightCharacterForms()
        {
            Functions.DateType = DateTypes.Shamsi;
            Assert.Equal(14030515L, DateTimeManager.GetDateLong("1403/05/15"));
            // An eight-character date keeps its two-digit year as written, so 03 becomes 3 and the
            // result is 30515.
            Assert.Equal(30515L, DateTimeManager.GetDateLong("03/05/15"));
            // Month 13 does not parse, and the call throws rather than returning a value.
            Assert.ThrowsAny<System.Exception>(() => DateTimeManager.GetDateLong("1403/13/15"));
        }

        [Fact]
        public void ReplyFormatRoundTripsAndEmptyReplyGivesItsMessage()
        {
            // The flag true is read back as a "Stat" item placed first. Msg is also copied into
            // msg, and the boolean Flag is read back as "1".
            string reply = Res.Write(true, new[] { R.P("Msg", "انجام شد"), R.P("Count", 3m), R.P("Flag", true) });
            bool ok = false; string msg = null;
            List<R> items = Res.Read(reply, ref ok, ref msg);
            Assert.True(ok);
            Assert.Equal("انجام شد", msg);
            Assert.Equal(new[] { "Stat", "Msg", "Count", "Flag" }, items.ConvertAll(r => r.name).ToArray());
            Assert.Equal("1", items[3].value);

            // A null reply gives an empty list, sets ok to false and sets msg to the fixed
            // no-reply message.
            Assert.Empty(Res.Read(null, ref ok, ref msg));
            Assert.False(ok);
            Assert.Equal("سرویس دهنده پاسخی به درخواست ارسالی ارائه نکرده است", msg);
            // A false reply with no items still reads back as not ok.
            Res.Read(Res.Write(false, null), ref ok, ref msg);
            Assert.False(ok);
        }

        [Fact]
        public void StringTokenizerTakesNullAsEmpty()
        {
            Assert.False(new StringTokenizer(null, ",").hasNext());
        }

        [Fact]
        public void FormulasListTheirFunctionsAndEvaluate()
        {
            bool err = false;
            // Each function call is returned with its argument text, in the order the calls
            // appear. GetVariableIds takes the number after '@'.
            Assert.Equal(new[] { "RND(@42)", "FMT(@7)" }, MathEvaluator.GetFunctions("RND(@42)+FMT(@7)*2", ref err).ToArray());
            Assert.False(err);
            Assert.Equal(new List<long> { 42 }, MathEvaluator.GetVariableIds("RND(@42)+1", ref err));
            Assert.True(MathEvaluator.IsValid("RND(@42)+1"));
            string e = "";
            // Multiplication binds first: 1 + 2 × 3 = 7. The error text stays empty on success.
            Assert.Equal(7m, MathEvaluator.Evaluate("1+2*3", ref e));
            Assert.Equal("", e);

            Assert.False(MathEvaluator.IsValid("RND(@42+1"));
            // A call without '@' is malformed and answers at once.
            var noAt = System.Threading.Tasks.Task.Run(() => MathEvaluator.GetVariableIds("RND(42)+1", ref err));
            // The call runs on a task and is waited on for at most ten seconds, so a call that
            // never returns fails the test instead of stalling the run.
            Assert.True(noAt.Wait(10000) && err);
            // A malformed expression gives 0 and fills the error text.
            Assert.Equal(0m, MathEvaluator.Evaluate("1+*", ref e));
            Assert.NotEqual("", e);
        }

        [Fact]
        public void PersianWordGetsJoinedGlyphs()
        {
            // شمس: sheen initial, meem medial, seen final; lam before alef gives one character.
            Assert.Equal("\uFEB7\uFEE4\uFEB2", ArabicGlyphConverter.ConvertToArabicGlyphs("شمس"));
            // Lam and alef merge into one character, so the four letters give three.
            Assert.Equal("\uFEB3\uFEFC\uFEE1", ArabicGlyphConverter.ConvertToArabicGlyphs("سلام"));
            // Letters that never join the next one, beh and yeh's forms, waw, and no join across a space.
            Assert.Equal("\uFB90\uFE98\uFE8E\uFE8F", ArabicGlyphConverter.ConvertToArabicGlyphs("کتاب"));
            Assert.Equal("\uFE8D\uFBFE\uFEAE\uFE8D\uFEE5", ArabicGlyphConverter.ConvertToArabicGlyphs("ایران"));
            Assert.Equal("\uFEAD\uFEED\uFEAF", ArabicGlyphConverter.ConvertToArabicGlyphs("روز"));
            // The space ends the joining, so the first letter after it takes its initial form
            // again.
            Assert.Equal("\uFEE7\uFE8E\uFEE3\uFEEA \uFEE3\uFE8E", ArabicGlyphConverter.ConvertToArabicGlyphs("نامه ما"));
            // Latin text passes through unchanged.
            Assert.Equal("a b", ArabicGlyphConverter.ConvertToArabicGlyphs("a b"));
        }

        [Fact]
        public void NumbersAreSeparatedAndSpelled()
        {
            // Groups of three digits are separated by commas. The string overload keeps the minus
            // sign.
            Assert.Equal("1,234,567", Functions.SeperateNumber(1234567m));
            Assert.Equal("-12,345", Functions.SeperateNumber("-12345"));
            Assert.Equal("صفر", Functions.GetCharactricalOfNumber(0));
            Assert.Contains("هزار", Functions.GetCharactricalOfNumber(1200));
            // The fraction is dropped when spelling, so 1200.50 reads the same as 1200.
            Assert.Equal(Functions.GetCharactricalOfNumber(1200), Functions.GetCharactricalOfNumber(1200.50m));
            // Persian digits become ASCII digits, and GetFarsiText turns them back.
            Assert.Equal("1234", Functions.RepairFarsiNum("۱۲۳۴"));
            Assert.Equal("۱۲۳۴", Functions.GetFarsiText("1234"));
        }

        [Fact]
        public void MeliCodeHashAndCipher()
        {
            // Changing only the last digit makes the code fail. Eleven digits also fails.
            Assert.True(Functions.IsValidMeliCode("0013542419"));
            Assert.False(Functions.IsValidMeliCode("0013542418"));
            Assert.False(Functions.IsValidMeliCode("12345678901"));
            // Pins the exact text Hash produces for "abc".
            Assert.Equal("a9993e36476816aba3e25717850c26c9cd0d89d", Functions.Hash("abc"));
            // Decrypt with the same flag and key restores the original Persian text.
            string c = Functions.Encrypt("متن محرمانه", true, "key1");
            Assert.NotEqual("متن محرمانه", c);
            Assert.Equal("متن محرمانه", Functions.Decrypt(c, true, "key1"));
        }
    }
}

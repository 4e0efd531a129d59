/*
 * Converts between DateTime values and two packed numbers, a date as yyyymmdd and a time as hhmmss
 * with the hour left unpadded, and does calendar work on those numbers. It parses, validates and
 * formats them, adds days, finds month bounds, gives weekday indexes and names, and measures gaps
 * in days, minutes, seconds or years-months-days. Most methods read a date back by fixed substring
 * positions, rebuild a DateTime or count month lengths, and re-encode the result. Every such read
 * assumes the first four digits are the year. Weekday indexes here start the week on Saturday.
 */
using System;
namespace Commons
{
	public class DateTimeManager_Miladi
	{
		public static long FiscalYearStartDate=0;
		public static long FiscalYearEndDate=0;
		public DateTimeManager_Miladi()
		{
		}
		/// <summary>
		/// Concatenates the year with a zero-padded month and day, then parses the text, ignoring
		/// the time of day. The year is not padded, so the four-digit-year layout the readers
		/// expect holds only for years 1000 to 9999.
		/// </summary>
		public static long GetDateLong(System.DateTime date)
		{
			int yy=date.Year ;
			int mm=date.Month ;
			int dd=date.Day ;
			string s=yy.ToString();
			if(mm<10)
				s=s+"0"+mm.ToString();
			else
				s=s+mm.ToString();
			if(dd<10)
				s=s+"0"+dd.ToString();
			else
				s=s+dd.ToString();
			return Convert.ToInt64(s);
		}
		/// <summary>
		/// The hour is not padded, so 9:05:07 gives 90507 and 0:00:07 gives 7. Readers of this
		/// value left-pad it back to six digits before splitting.
		/// </summary>
		public static long GetTimeLong(System.DateTime date)
		{
			int hh=date.Hour ;
			int mn=date.Minute ;
			int ss=date.Second ;
			string s=hh.ToString();
			if(mn<10)
				s=s+"0"+mn.ToString();
			else
				s=s+mn.ToString();
			if(ss<10)
				s=s+"0"+ss.ToString();
			else
				s=s+ss.ToString();
			return Convert.ToInt64(s);
		}

		public static long GetNowDateLong()
		{
			return GetDateLong(System.DateTime.Now );
		}
		/// <summary>
		/// Accepts an 8-character yyyymmdd or a 10-character string whose year, month and day sit
		/// at offsets 0, 5 and 8; the characters at offsets 4 and 7 are skipped, not checked. Every
		/// failure throws an Exception with the same fixed message.
		/// </summary>
		public static long GetDateLong(string date)
		{
			if((date.Length != 8) && (date.Length != 10))
			{
				throw new Exception("فرمت تاریخ برای این تابع معتبر نمی باشد");
			}
			int yy;
			int mm;
			int dd;

			// Parse and substring errors are turned into the single format exception, so callers
			// catch one exception type.
			try
			{
				if(date.Length == 10)
				{
					yy = System.Convert.ToInt32(date.Substring (0,4));
					mm = System.Convert.ToInt32(date.Substring (5,2));
					dd = System.Convert.ToInt32(date.Substring (8,2));
				}
				else
				{
					yy = System.Convert.ToInt32(date.Substring (0,4));
					mm = System.Convert.ToInt32(date.Substring (4,2));
					dd = System.Convert.ToInt32(date.Substring (6,2));
				}
			}
			catch
			{
				throw new Exception("فرمت تاریخ برای این تابع معتبر نمی باشد");
			}
			if(mm<=0 || mm >12)
			{
				throw new Exception("فرمت تاریخ برای این تابع معتبر نمی باشد");
			}
			// The day is checked only against 31, not against the month's length, so a day-31
			// value in a 30-day month passes here; IsValidDate applies the real month length.
			if(dd<=0 || dd >31)
			{
				throw new Exception("فرمت تاریخ برای این تابع معتبر نمی باشد");
			}
			// Re-encodes with padded month and day, so 10-character and 8-character inputs of the
			// same date give the same number.
			string s=yy.ToString();
			if(mm<10)
				s=s+"0"+mm.ToString();
			else
				s=s+mm.ToString();
			if(dd<10)
				s=s+"0"+dd.ToString();
			else
				s=s+dd.ToString();
			return Convert.ToInt64(s);
		}
		/// <summary>
		/// Puts the earlier date first so the result is never negative, and counts whole days
		/// through DateTime subtraction. Both values must be real dates or GetDate throws.
		/// </summary>
		public static int GetDateDiff(long date1,long date2)
		{
			long fromDate=date1;
			long toDate=date2;
			if(date1>date2)
			{
				fromDate=date2;
				toDate=date1;
			}				
			System.DateTime dt1=GetDate(fromDate);
			return GetDate(toDate).Subtract(dt1).Days ;
		}
		
		public static long GetNowTime()
		{
			return GetTimeLong(System.DateTime.Now );
		}
		/// <summary>
		/// Rebuilds the current local date with the time set to midnight.
		/// </summary>
		public static System.DateTime GetNowDate()
		{
			System.DateTime dt=System.DateTime.Now ;
			int yy=dt.Year ;
			int mm=dt.Month ;
			int dd=dt.Day ;
			return new System.DateTime(yy,mm,dd,0,0,0,0);
		}

		/// <summary>
		/// Reads only the first eight digits. A value with fewer digits throws from Substring, and
		/// an impossible day such as 31 in a 30-day month throws from the DateTime constructor.
		/// </summary>
		public static System.DateTime GetDate(long date)
		{
			string c=date.ToString();
			int yy=Convert.ToInt32(c.Substring(0,4));
			int mm=Convert.ToInt32(c.Substring(4,2));
			int dd=Convert.ToInt32(c.Substring(6,2));
			return new System.DateTime(yy,mm,dd,0,0,0,0);


		}
		public static int GetMonthDays(int year ,int month)
		{
			return System.DateTime.DaysInMonth (year ,month );

		}
		/// <summary>
		/// Numbers the weekday of the first of the month as Saturday 1 up to Thursday 6 and Friday
		/// 0. For Saturday to Thursday this is one more than getDayIndexOfWeek, but Friday gets 0
		/// here rather than 7.
		/// </summary>
		public static int GetMonthFirstDay(int yy,int mm)
		{
			System.DateTime dt=new System.DateTime(yy,mm,1,0,0,0,0);
			if(dt.DayOfWeek ==System.DayOfWeek.Saturday)
				return 1;
			if(dt.DayOfWeek ==System.DayOfWeek.Sunday )
				return 2;
			if(dt.DayOfWeek ==System.DayOfWeek.Monday )
				return 3;
			if(dt.DayOfWeek ==System.DayOfWeek.Tuesday  )
				return 4;
			if(dt.DayOfWeek ==System.DayOfWeek.Wednesday  )
				return 5;
			if(dt.DayOfWeek ==System.DayOfWeek.Thursday  )
				return 6;
			if(dt.DayOfWeek ==System.DayOfWeek.Friday )
				return 0;
			return 1;
		}
		/// <summary>
		/// Goes through DateTime.AddDays, so month ends, year ends and leap days roll over
		/// correctly. A negative count moves backwards.
		/// </summary>
		static public long addInteger(long date,int additional)
		{
			int yy = Convert.ToInt32(date.ToString().Substring(0,4));
			int mm = Convert.ToInt32(date.ToString().Substring(4,2));
			int dd = Convert.ToInt32(date.ToString().Substring(6,2));
			System.DateTime dt = new System.DateTime(yy,mm,dd,0,0,0,0);
			dt = dt.AddDays(additional);
			return GetDateLong(dt);
		}
		/// <summary>
		/// Pads the time to six digits, subtracts minutes and borrows at most one hour. Only when
		/// additional is at most 60 plus the current minute is the result a valid time. Hour 0
		/// wraps to 23 with no change of date. Example: 100507 minus 10 gives minute -5, then hour
		/// 9 and minute 55, so the result is 95507.
		/// </summary>
		public static long SubtractMinutesFromTime(long time , int additional)
		{
			string res = time.ToString();
			while(res.Length < 6)
				res = "0" + res;
			int hour = Convert.ToInt32(res.ToString().Substring(0,2));
			int minute = Convert.ToInt32(res.ToString().Substring(2,2));
			int second = Convert.ToInt32(res.ToString().Substring(4,2));

			minute -= additional;
			if(minute < 0)
			{	
				hour -= 1;
				minute += 60;
				if(hour < 0)
					hour = 23;
			}
			// Rebuilds the value from the seconds outward, padding seconds and minutes to two
			// digits and leaving the hour unpadded, as GetTimeLong does.
			string s_second = second.ToString();
			if(second<10)
				s_second = "0"+ s_second;
			s_second = minute.ToString() + s_second;
			if(minute<10)
				s_second = "0"+ s_second;
			s_second = hour.ToString() + s_second;

			return Convert.ToInt32(s_second);
		}
		public static long subtractInteger(long inDate, int subtraction)
		{	
			// Negates the count, so subtractInteger(d, 3) equals addInteger(d, -3).
			return addInteger(inDate, -1 * subtraction);
		}
		/// <summary>
		/// Index 0 is the name getDayOfWeek uses for Saturday, running to 6 for Friday. Any other
		/// index throws.
		/// </summary>
		public static string getDayName(int index)
		{
			switch(index)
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
					throw new Exception("روز اشتباه");
			}
		}
		/// <summary>
		/// Inserts slashes by length in the string overload: 8 digits become yyyy/mm/dd, 6 become
		/// ab/cd/ef, and 5 become a/bc/de. Any other length comes back unchanged.
		/// </summary>
		static public string ChangeDate(long inDate)
		{
			string s = System.Convert.ToString(inDate);
			return ChangeDate(s);
		}
		static public string ChangeDate(string inDate)
		{
			string s = inDate;
			if(s.Length == 6)
			{
				s = s[0].ToString() + s[1].ToString() + "/" + s[2].ToString() + s[3].ToString()
					+ "/" + s[4].ToString() + s[5].ToString();
			}
			else if(s.Length == 5)
			{
				s = s[0].ToString() + "/" + s[1].ToString() + s[2].ToString()
					+ "/" + s[3].ToString() + s[4].ToString();
			}
			else if(s.Length == 8)
			{
				s = s[0].ToString() + s[1].ToString() + s[2].ToString() + s[3].ToString()
					+ "/" + s[4].ToString() + s[5].ToString() + "/" + s[6].ToString()
					+ s[7].ToString() ;
			}

			return s;
		}
		/// <summary>
		/// The overloads without a flag keep the seconds.
		/// </summary>
		static public string ChangeTime(int inTime)
		{
			return ChangeTime(inTime.ToString());
		}
		static public string ChangeTime(int inTime,bool RemoveSeconds)
		{
			return ChangeTime(inTime.ToString(),RemoveSeconds);
		}
		static public string ChangeTime(string inTime)
		{
			return ChangeTime(inTime.ToString(),false);
		}
		/// <summary>
		/// Rebuilds the leading zeros that GetTimeLong drops, judging the missing digits from the
		/// length. For example, "90507" becomes "09:05:07", or "09:05" when RemoveSeconds is set.
		/// With RemoveSeconds the last two digits are dropped, so inputs of one or two digits both
		/// give "00:00". An empty string or one longer than six characters comes back unchanged.
		/// </summary>
		static public string ChangeTime(string inTime,bool RemoveSeconds)
		{
			string s = inTime;
			if(s.Length == 1)
			{
				if(RemoveSeconds)
					s ="00:00" ;
				else
					s ="00:00:0"+s[0].ToString();

			}
			else if(s.Length == 2)
			{
				if(RemoveSeconds)
					s ="00:00" ;
				else
					s ="00:00:"+s[0].ToString()+s[1].ToString();
			}
			else if(s.Length == 3)
			{
				if(RemoveSeconds)
					s = "00:0"+s[0].ToString() ;
				else
					s = "00:0"+s[0].ToString() +":"+s[1].ToString()+s[2].ToString();
			}
			else if(s.Length == 4)
			{
				if(RemoveSeconds)
					s = "00:"+s[0].ToString()+s[1].ToString() ;
				else
					s = "00:"+s[0].ToString()+s[1].ToString() +":"+s[2].ToString()+s[3].ToString();

			}
			else if(s.Length == 5)
			{
				if(RemoveSeconds)
				{
					s = "0"+s[0].ToString()+":"+s[1].ToString()+s[2].ToString();
				}
				else
				{
					s = "0"+s[0].ToString()+":"+s[1].ToString()+s[2].ToString() +":"+s[3].ToString()+s[4].ToString();
				}
			}
			else if(s.Length == 6)
			{
				if(RemoveSeconds)
				{
					s = s[0].ToString()+s[1].ToString()+":"+s[2].ToString()+s[3].ToString();
				}
				else
				{
					s = s[0].ToString()+s[1].ToString()+":"+s[2].ToString()+s[3].ToString() +":"+s[4].ToString()+s[5].ToString();
				}
			}

			return s;
				
		}
		/// <summary>
		/// Maps the weekday to the Saturday-first index and returns the name getDayName gives for
		/// it.
		/// </summary>
		static public string getDayOfWeek(long date)
		{
			System.DateTime dt = GetDate(date);
			System.DayOfWeek dw = dt.DayOfWeek ;
			switch(dw)
			{
				case System.DayOfWeek.Saturday:
					return getDayName(0);
				case System.DayOfWeek.Sunday :
					return getDayName(1);
				case System.DayOfWeek.Monday  :
					return getDayName(2);
				case System.DayOfWeek.Tuesday  :
					return getDayName(3);
				case System.DayOfWeek.Wednesday  :
					return getDayName(4);
				case System.DayOfWeek.Thursday   :
					return getDayName(5);
				case System.DayOfWeek.Friday  :
					return getDayName(6);
				default:
					return getDayName(0);
			}
		}
		/// <summary>
		/// Returns Saturday 0 through Friday 6, which are the indexes getDayName accepts.
		/// </summary>
		static public int getDayIndexOfWeek(long date)
		{
			System.DateTime dt = GetDate(date);
			System.DayOfWeek dw = dt.DayOfWeek ;
			switch(dw)
			{
				case System.DayOfWeek.Saturday:
					return 0;
				case System.DayOfWeek.Sunday :
					return 1;
				case System.DayOfWeek.Monday  :
					return 2;
				case System.DayOfWeek.Tuesday  :
					return 3;
				case System.DayOfWeek.Wednesday  :
					return 4;
				case System.DayOfWeek.Thursday   :
					return 5;
				case System.DayOfWeek.Friday  :
					return 6;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Any value with fewer than eight digits fails at Substring and returns false. Digits
		/// after the eighth are ignored.
		/// </summary>
		public static bool IsValidDate(long date)
		{
			string year;
			string month;
			string day;
			try
			{
				year = date.ToString().Substring(0,4);
				month = date.ToString().Substring(4,2);
				day = date.ToString().Substring(6,2);
			}
			catch
			{
				return false;
			}

			try
			{
				System.Convert.ToInt32(year.Trim());
				System.Convert.ToInt32(month.Trim());
				int i = System.Convert.ToInt32(day.Trim());
			}
			catch
			{
				return false;
			}
			int yy=System.Convert.ToInt32(year.Trim());
			int mm=System.Convert.ToInt32(month.Trim());
			int dd=System.Convert.ToInt32(day.Trim());

			// The day is checked against GetMonthDays, so February follows the leap-year rule.
			if(yy<=0 || yy>9999)
				return false;
			else if(mm<=0 || mm>12)
				return false;
			else if(dd<=0 || dd>GetMonthDays(yy,mm))
				return false;

			return true;
		}

		public static long GetDiffPerMinute(long d1,long t1,long d2,long t2)
		{
			//محاسبه اختلاف تاریخ ها برحسب دقیقه

			if(d2< d1)
			{
				long temp = d2;
				d2 = d1;
				d1=temp;
						
				temp = t2;
				t2=t1;
				t1=temp;
			}
				

			long mm_day = 24*60;			

			string ts1 = t1.ToString();
			while(ts1.Length<6)
				ts1 = "0"+ts1;
			int hh1 = Convert.ToInt32(ts1.Substring(0,2));
			int mn1= Convert.ToInt32(ts1.Substring(2,2));

						
			string ts2 = t2.ToString();
			while(ts2.Length<6)
				ts2 = "0"+ts2;
			int hh2 = Convert.ToInt32(ts2.Substring(0,2));
			int mn2= Convert.ToInt32(ts2.Substring(2,2));

		
			int yy1 = Convert.ToInt32(d1.ToString().Substring(0,4));
			int mm1 = Convert.ToInt32(d1.ToString().Substring(4,2));
			int dd1 = Convert.ToInt32(d1.ToString().Substring(6,2));
						
			int yy2 = Convert.ToInt32(d2.ToString().Substring(0,4));
			int mm2 = Convert.ToInt32(d2.ToString().Substring(4,2));
			int dd2 = Convert.ToInt32(d2.ToString().Substring(6,2));
			
			
			long sum_minute1=0;
			long sum_minute2=0;
			// On the same date the result is just the gap between the two minute-of-day counts;
			// seconds are ignored.
			if(d1==d2)
			{
				sum_minute1 = hh1*60+mn1;
				sum_minute2 = hh2*60+mn2;
			}
			else
			{
				// Day-of-year for each date: the day plus the lengths of all earlier months in
				// that date's year.
				int sum_days1 = dd1;
				for(int i=1;i<mm1;i+=1)
				{
					sum_days1 += DateTimeManager.GetMonthDays(yy1,i);
				}
					
				int sum_days2 = dd2;						
				for(int i=1;i<mm2;i+=1)
				{
					sum_days2 += DateTimeManager.GetMonthDays(yy2,i);
				}
							
				// yy2 becomes the number of whole years between the two dates, counted as 365 days
				// each in the total.
				yy2 -= yy1;
				yy1=0;

				// Adds one day for each leap year from d1's year up to, but not including, d2's
				// year. Example: from day-of-year 365 of a non-leap year to day-of-year 1 of the
				// next, the totals are 365 days and 366 days, one day apart before the times are
				// added.
				for(int y=(int)(d1/10000);y<(int)(d2/10000);y+=1)
				{
					sum_days2 += GetYearDays(y) - 365;
				}
				sum_minute1 = sum_days1 * mm_day + hh1*60+ mn1;
				sum_minute2 = (yy2*365 + sum_days2)*mm_day + hh2*60+mn2;
			}
			return Math.Abs(sum_minute2 - sum_minute1);
				
		}
		/// <summary>
		/// Follows GetDiffPerMinute step for step but counts seconds, including the seconds in the
		/// same-date case.
		/// </summary>
		public static long GetDiffPerSecond(long d1,long t1,long d2,long t2)
		{
			//محاسبه اختلاف تاریخ ها برحسب ثانیه

			if(d2< d1)
			{
				long temp = d2;
				d2 = d1;
				d1=temp;
						
				temp = t2;
				t2=t1;
				t1=temp;
			}
				

			// Despite its name, this holds seconds per day, 86400.
			long mm_day = 24*60*60;			

			string ts1 = t1.ToString();
			while(ts1.Length<6)
				ts1 = "0"+ts1;
			int hh1 = Convert.ToInt32(ts1.Substring(0,2));
			int mn1= Convert.ToInt32(ts1.Substring(2,2));
			int ss1 = Convert.ToInt32(ts1.Substring(4,2));
						
			string ts2 = t2.ToString();
			while(ts2.Length<6)
				ts2 = "0"+ts2;
			int hh2 = Convert.ToInt32(ts2.Substring(0,2));
			int mn2= Convert.ToInt32(ts2.Substring(2,2));
			int ss2= Convert.ToInt32(ts2.Substring(4,2));

		
			int yy1 = Convert.ToInt32(d1.ToString().Substring(0,4));
			int mm1 = Convert.ToInt32(d1.ToString().Substring(4,2));
			int dd1 = Convert.ToInt32(d1.ToString().Substring(6,2));
						
			int yy2 = Convert.ToInt32(d2.ToString().Substring(0,4));
			int mm2 = Convert.ToInt32(d2.ToString().Substring(4,2));
			int dd2 = Convert.ToInt32(d2.ToString().Substring(6,2));

			
			long sum_second1=0;
			long sum_second2=0;
			if(d1==d2)
			{
				sum_second1 = hh1*60*60+mn1*60+ss1;
				sum_second2 = hh2*60*60+mn2*60+ss2;
			}
			else
			{
				int sum_days1 = dd1;
				for(int i=1;i<mm1;i+=1)
				{
					sum_days1 += DateTimeManager.GetMonthDays(yy1,i);
				}
					
				int sum_days2 = dd2;						
				for(int i=1;i<mm2;i+=1)
				{
					sum_days2 += DateTimeManager.GetMonthDays(yy2,i);
				}
							
				yy2 -= yy1;
				yy1=0;

				for(int y=(int)(d1/10000);y<(int)(d2/10000);y+=1)
				{
					sum_days2 += GetYearDays(y) - 365;
				}
				sum_second1 = sum_days1 * mm_day + hh1*60*60+ mn1*60 + ss1;
				sum_second2 = (yy2*365 + sum_days2)*mm_day + hh2*60*60+mn2*60 + ss2;
			}
			return Math.Abs(sum_second2 - sum_second1);
				
		}
		public static int GetYearDays(int year)
		{
			if(System.DateTime.IsLeapYear(year))
				return 366;
			else
				return 365; 


		}
		/// <summary>
		/// The result is signed: negative when d2 is earlier than d1, after the loops count from
		/// the earlier date.
		/// </summary>
		public static long GetDiffPerDay(long d1,long d2)
		{
			bool neg = false;
			if(d2< d1)
			{
				neg = true;
				long temp = d2;
				d2 = d1;
				d1=temp;
			}
		
			int yy1 = Convert.ToInt32(d1.ToString().Substring(0,4));
			int mm1 = Convert.ToInt32(d1.ToString().Substring(4,2));
			int dd1 = Convert.ToInt32(d1.ToString().Substring(6,2));
						
			int yy2 = Convert.ToInt32(d2.ToString().Substring(0,4));
			int mm2 = Convert.ToInt32(d2.ToString().Substring(4,2));
			int dd2 = Convert.ToInt32(d2.ToString().Substring(6,2));
			long res = 0;
			// Each pass counts to the last day of December of d1's year and then restarts from
			// January with day 0. On the first pass that count comes from a recursive call; later
			// passes add the whole year's length. The last day is 31, so tdate always has two day
			// digits.
			while(yy1<yy2)
			{
				long tdate=0;
				int tdays=GetMonthDays(yy1,12);
				tdate =System.Convert.ToInt64(yy1.ToString() +"12"+tdays.ToString() );
				if(mm1==1 && dd1==0)
				{
					res = res + GetYearDays(yy1);
				}
				else
				{
					res = res + GetDiffPerDay(d1,tdate);
				}
				// Day 0 marks the start of a month with nothing used yet, so the next steps count
				// day 1 as a full day. Example: from day 30 of December to day 2 of January, the
				// recursive call gives 1 and adding dd2 gives 3.
				yy1 = yy1 + 1;
				d1 =System.Convert.ToInt64(yy1.ToString() +"0101");
				mm1= 1;
				dd1= 0;
						
			}
			// Adds the days left in each month before the target month, then resets to day 0.
			// Example: from day 30 of a 31-day month to day 2 of the next month, this adds 1 and
			// the final step adds 2, giving 3.
			while(mm1<mm2)
			{
				res = res + GetMonthDays(yy1,mm1)- dd1;
				dd1=0;
				mm1= mm1+1;
			}
			if(dd1>0)
			{
				res = res + dd2- dd1;
			}
			else
			{
				res = res + dd2 ;
			}
			if(neg == true)
				res*=-1;
			return res;
		}
		/// <summary>
		/// Splits the gap between two dates into years, months and days through the ref outputs,
		/// which are zeroed first. The dates are swapped so d1 is the earlier one.
		/// </summary>
		public static void SetDiff(long d1,long d2,ref int yy,ref int mm,ref int dd)
		{
			//بدست آوردن اختلاف تاریخ
			yy=0;
			mm=0;
			dd=0;
			int mdays = 0;
			
			bool neg = false;
			if(d2 < d1)
			{
				long temp = d2;
				d2 = d1;
				d1 = temp;
				neg = true;
			}

			int yy1 = Convert.ToInt32(d1.ToString().Substring(0,4));
			int mm1 = Convert.ToInt32(d1.ToString().Substring(4,2));
			int dd1 = Convert.ToInt32(d1.ToString().Substring(6,2));
					
			int yy2 = Convert.ToInt32(d2.ToString().Substring(0,4));
			int mm2 = Convert.ToInt32(d2.ToString().Substring(4,2));
			int dd2 = Convert.ToInt32(d2.ToString().Substring(6,2));

			// Within one month the day count is one less than GetDiffPerDay, so day 5 to day 20
			// gives 14. A count within one of the month's length is reported as one whole month.
			if(yy1 == yy2 && mm1 == mm2)
			{
				dd = (int)GetDiffPerDay(d1,d2)-1;

				mdays = GetMonthDays(yy1,mm1);
				if((dd == mdays || dd == mdays - 1) || dd == mdays + 1)
				{
					mm = 1;
					dd = 0;
				}
			}
			else
			{	
				int tempY =0;
				int tempM = 0;
				int tempD = 0;
					
				// Counts the days left in the first month, including its own day. A count within
				// one of the month's length counts as a whole month, and the same test on the last
				// month's day adds another month.
				mdays = GetMonthDays(yy1,mm1);
				dd = mdays - dd1 + 1;
				if(dd == mdays || dd == mdays - 1 || dd == mdays + 1)
				{
					tempM +=1;
					dd = 0;
				}

				mdays = GetMonthDays(yy2,mm2);
				if(dd2 == mdays || dd2 == mdays - 1 || dd2 == mdays + 1)
				{
					tempM +=1;
				}
				else
					dd = dd + dd2;
					
				// Carries any days beyond the end month's length into a month, then trims any
				// count above 29 by 30.
				if(dd > mdays - 1)
				{
					tempM +=1;
					dd = dd-mdays; 
				}

				if(dd > 29)
					dd = dd -30;

				// Counts the whole months strictly between the two months, wrapping across a year
				// end by taking one year from yy2. Example: from day 10 of month 3 to day 15 of
				// month 5 in one year, both months having 31 days, gives 22 plus 15 = 37 days.
				// That becomes 1 month and 6 days, plus 1 month between, so 0 years, 2 months and
				// 6 days.
				dd1 = 0;
				dd2 = 0;
				mm1+=1;
				if(mm2 < mm1)
				{
					tempM += 12 - mm1 + mm2;
					yy2 -= 1;
				}
				else
				{	
					tempM += mm2 - mm1;
				}

				if(tempM >= 12)
				{
					tempY += 1;
					tempM -= 12;
				}
				mm = tempM;
				tempY += yy2-yy1;
				yy = tempY;

			}
		}
		/// <summary>
		/// Returns a fixed name for months 1 to 12 and the number as text for any other value.
		/// </summary>
		public static string GetMonthName(int month)
		{
			switch(month)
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
		/// <summary>
		/// Pads a one-digit month, so year Y and month 7 give Y0701.
		/// </summary>
		public static long GetMonthStartDate(int yy,int mm)
		{
			if(mm<10)
			{
				return System.Convert.ToInt64(yy.ToString()+"0"+mm.ToString()+"01" );	
			}
			else
			{
				return System.Convert.ToInt64(yy.ToString()+mm.ToString()+"01" );	
			}
		}
		/// <summary>
		/// A month has at least 28 days, so the day count always has two digits and needs no
		/// padding, for example Y0229 for February of a leap year.
		/// </summary>
		public static long GetMonthEndDate(int yy,int mm)
		{
			int days = GetMonthDays(yy, mm);
			if(mm<10)
			{
				return System.Convert.ToInt64(yy.ToString()+"0"+mm.ToString()+days.ToString() );
			}
			else
			{
				return System.Convert.ToInt64(yy.ToString()+mm.ToString()+days.ToString() );
			}
		}
		/// <summary>
		/// Advances a yyyymmdd date by step units of a day rule (days 1 to 3) and then of a month
		/// rule (month above 0). A step of 0 returns the input unchanged, and days above 3 change
		/// nothing in the day part. The result is re-encoded with padded month and day.
		/// </summary>
		public static long CalcNextDate(long date,int days,int month,int step)
		{
			if(step == 0)
				return date;
			int yy=System.Convert.ToInt32(date.ToString().Substring(0,4));
			int mm=System.Convert.ToInt32(date.ToString().Substring(4,2));
			int dd=System.Convert.ToInt32(date.ToString().Substring(6,2));
			
			int tyy=yy;
			int tmm=mm;
			int tdd=dd;
			
			if(days>0)
			{	
					
				if(days==1)
				{
					// For day 30 the first pass sets day 1 without changing the month. Each later
					// pass, and a start on day 31, sets day 1 of the next month and rolls month 13
					// into the next year. Example: day 30 of month 4 with step 2 ends on day 1 of
					// month 5.
					if(tdd>29)
					{
						for(int i=0;i<step;i+=1)
						{
							if(tdd==30)
								tdd =1;
							else
							{	
								tdd=1;
								tmm=tmm+1;
								if(tmm>12)
								{
									tmm-=12;
									tyy+=1;
								}
							}
						}
					}
					else
					{
						// Otherwise the day rule is plain day arithmetic, for example days 3 with
						// step 2 moves 6 days through addInteger.
						date = addInteger(date,days*step);
						tyy=Convert.ToInt32(date.ToString().Substring(0,4));
						tmm=Convert.ToInt32(date.ToString().Substring(4,2));
						tdd=Convert.ToInt32(date.ToString().Substring(6,2));
					}
				}
				if(days==2)
				{
					if(tdd>29 || tdd==28)
					{
						// The loop runs once per two steps: day 28 moves to 29, while day 29, 30
						// or 31 moves to day 1 of the next month. Example: day 28 with step 2 ends
						// on day 29.
						for(int i=0;i<step;i+=2)
						{
							if(tdd==28)
								tdd =29;
							else if(tdd==29)
							{	
								tdd=1;
								tmm=tmm+1;
								if(tmm>12)
								{
									tmm-=12;
									tyy+=1;
								}
							}
							else
							{
								tdd=1;
								tmm=tmm+1;
								if(tmm>12)
								{
									tmm-=12;
									tyy+=1;
								}
							}
						}
					}
					else
					{
						date = addInteger(date,days*step);
						tyy=Convert.ToInt32(date.ToString().Substring(0,4));
						tmm=Convert.ToInt32(date.ToString().Substring(4,2));
						tdd=Convert.ToInt32(date.ToString().Substring(6,2));
					}
				}
				else if(days==3)
				{
					// Each of the step passes moves a day-30 or day-31 date to day 1 of the next
					// month. For example, day 30 of month 11 with step 2 ends on day 1 of month 1
					// of the next year.
					if(tdd>29 || tdd==31)
					{
						for(int i=0;i<step;i+=1)
						{
							if(tdd==31)
							{
								tdd =1;
								tmm=tmm+1;
								if(tmm>12)
								{
									tmm-=12;
									tyy+=1;
								}
							}
							else
							{
								tdd=1;
								tmm=tmm+1;
								if(tmm>12)
								{
									tmm-=12;
									tyy+=1;
								}
							}
						}
					}
					else
					{
						date = addInteger(date,days*step);
						tyy=Convert.ToInt32(date.ToString().Substring(0,4));
						tmm=Convert.ToInt32(date.ToString().Substring(4,2));
						tdd=Convert.ToInt32(date.ToString().Substring(6,2));
					}
				}
			}

			if(month > 0)
			{
				// Month 12 adds step whole years. Other values add the months step times with a
				// single carry of 12 per pass. The day is then cut to DateTimeManager.GetMonthDays
				// for the target month.
				if(month==12)
				{
					tyy+=step;
				}
				else
				{
					for(int i=0;i<step;i+=1)
					{
						tmm=tmm+month;
						if(tmm>12)
						{
							tmm-=12;
							tyy+=1;
						}
					}
				}

				int mdays = DateTimeManager.GetMonthDays(tyy,tmm);
				if(tdd>mdays)
					tdd=mdays;
			}

			string sd = tyy.ToString();
			if(tmm<10)
				sd+="0";
			sd+=tmm.ToString();
			if(tdd<10)
				sd+="0";
			sd+=tdd.ToString();

			date = Convert.ToInt64(sd);
			return date;
		}
	}
}

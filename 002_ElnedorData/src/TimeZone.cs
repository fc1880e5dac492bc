/*
 * Holds one time zone's record, loaded by index from a DataRow or an array element, with biases in
 * minutes. Two transition rules give, for any year, when daylight time and standard time begin.
 * GetTransitionDate turns a rule into a date, GetDaylightChanges pairs the two dates, and
 * System.TimeZone's static IsDaylightSavingTime decides whether a moment falls between them.
 * GetUtcOffset combines the base bias with the daylight or standard bias; the local/UTC
 * conversions and the DST date text build on it. A standard month of 0 marks a zone without
 * daylight time.
 */
using System;
using System.Globalization;
using System.Data;

namespace Elnedor.Data
{
	public abstract class TimeZoneBase
	{
		/// <summary>
		/// Rule for a yearly transition. It holds a month, a day of week compared against DayOfWeek
		/// (0 is Sunday), and an occurrence index where 1 to 4 means that occurrence and 5 or more
		/// means the last one. The hour and minute give the time of day.
		/// </summary>
		protected class TransitionDate
		{
			public int	m_iMonth;
			public int	m_iDayOfWeek;
			public int	m_iDayIndex;
			public int	m_iHour;
			public int	m_iMinute;
		}

		protected	int					m_index;
		protected	int					m_iBias;
		protected	int					m_iStandardBias;
		protected	TransitionDate		m_iStandardDate;
		protected	TransitionDate		m_iDaylightDate;

		protected	string				m_strDisplayName = "";
		protected	string				m_strStandardName = "";
		protected	string				m_strDaylightName = "";
		protected	int					m_iDaylightBias = -60;
		/// <summary>
		/// SetTimeZone never sets this; the owner does, as CityBase does from its usesDST value.
		/// </summary>
		protected	bool				m_bUseDaylightTime = true;

		
		public TimeZoneBase(int index)
		{
			m_iStandardDate = new TransitionDate();
			m_iDaylightDate = new TransitionDate();

			SetTimeZone(index);
		}

		public void SetTimeZone(int index)
		{
			if (DataSetCollection.CityDataSetsLoaded())
			{
				DataRow timezone = DataSetCollection.GetTimeZone(index);
				if (null != timezone)
				{
					m_index				= index;
					m_strDisplayName	= timezone["displayName"].ToString();
					m_iBias				= Convert.ToInt32(timezone["bias"]);
					m_strStandardName	= timezone["standardName"].ToString();
					m_iStandardBias		= Convert.ToInt32(timezone["standardBias"]);
					m_strDaylightName	= timezone["daylightName"].ToString();
					m_iDaylightBias		= Convert.ToInt32(timezone["daylightBias"]);

					// With no standard month, both transitions are left new with month 0, which
					// means no daylight time.
					m_iStandardDate		= new TransitionDate();
					m_iDaylightDate		= new TransitionDate();
					if (timezone["standardDateMonth"] != DBNull.Value)
					{
						m_iStandardDate.m_iMonth		= Convert.ToInt32(timezone["standardDateMonth"]);
						m_iStandardDate.m_iDayOfWeek	= Convert.ToInt32(timezone["standardDateDOW"]);
						m_iStandardDate.m_iDayIndex		= Convert.ToInt32(timezone["standardDateDayIndex"]);
						m_iStandardDate.m_iHour			= Convert.ToInt32(timezone["standardDateHour"]);
						m_iStandardDate.m_iMinute		= Convert.ToInt32(timezone["standardDateMin"]);

						m_iDaylightDate.m_iMonth		= Convert.ToInt32(timezone["daylightDateMonth"]);
						m_iDaylightDate.m_iDayOfWeek	= Convert.ToInt32(timezone["daylightDateDOW"]);
						m_iDaylightDate.m_iDayIndex		= Convert.ToInt32(timezone["daylightDateDayIndex"]);
						m_iDaylightDate.m_iHour			= Convert.ToInt32(timezone["daylightDateHour"]);
						m_iDaylightDate.m_iMinute		= Convert.ToInt32(timezone["daylightDateMin"]);
					}
				}
				else
					throw new Exception("Cannot find timezone: " + index.ToString());
			}
			else
			{
				TimeZoneElement element = ArrayCollection.FindTimeZone(index);
				// In the array branch a month of 0 has the same effect as the missing row value
				// above: no daylight time.
				if (element._index == index)
				{
					m_index				= element._index;
					m_strDisplayName	= element._displayName;
					m_iBias				= element._bias;
					m_strStandardName	= element._standardName;
					m_iStandardBias		= element._standardBias;
					m_strDaylightName	= element._daylightName;
					m_iDaylightBias		= element._daylightBias;

					m_iStandardDate		= new TransitionDate();
					m_iDaylightDate		= new TransitionDate();

					m_iStandardDate.m_iMonth		= element._standardMonth;
					m_iStandardDate.m_iDayOfWeek	= element._standardDOW;
					m_iStandardDate.m_iDayIndex		= element._standardDayIndex;
					m_iStandardDate.m_iHour			= element._standardHour;
					m_iStandardDate.m_iMinute		= element._standardMin;
					m_iDaylightDate.m_iMonth		= element._daylightMonth;
					m_iDaylightDate.m_iDayOfWeek	= element._daylightDOW;
					m_iDaylightDate.m_iDayIndex		= element._daylightDayIndex;
					m_iDaylightDate.m_iHour			= element._daylightHour;
					m_iDaylightDate.m_iMinute		= element._daylightMin;
				}
				else
					throw new Exception("Cannot find timezone: " + index.ToString());
			}
		}



		public		int					Index					{ get { return m_index; } }
		public		string				DisplayName				{ get { return m_strDisplayName; } }
		public		string				StandardName			{ get { return m_strStandardName; } }
		public		string				DaylightName			{ get { return m_strDaylightName; } }

		public bool UseDaylightTime
		{
			get { return m_bUseDaylightTime; }
			set { m_bUseDaylightTime = value; }
		}

		public DaylightTime GetDaylightChanges(int year)
		{
			// Limits the year to the range DateTime accepts.
			if (year < 1 || year > 9999)
			{
				throw new ArgumentOutOfRangeException("year");
			}

			// if no data available
			if (m_iStandardDate.m_iMonth == 0)
			{
				return null;
			}

			DateTime daylightStart = GetTransitionDate(m_iDaylightDate, year);
			// Daylight ends at the standard transition, so in zones whose daylight period crosses
			// the new year, Start is later than End within one year.
			DateTime daylightEnd = GetTransitionDate(m_iStandardDate, year);

			// The delta is the magnitude of the daylight bias, e.g. -60 gives 60 minutes.
			return new DaylightTime(daylightStart, daylightEnd, new TimeSpan(0,System.Math.Abs(m_iDaylightBias),0));
		}

		public TimeSpan GetUtcOffset(DateTime time)
		{
			// Biases follow the rule that UTC equals local time plus bias, so the offset is their
			// negated sum. For example, bias 300 with standard bias 0 gives -5 hours, and with
			// daylight bias -60 gives -4 hours.
			int offset = -m_iBias;
			if (IsDaylightSavingTime(time))
			{
				offset -= m_iDaylightBias;
			}
			else
			{
				offset -= m_iStandardBias;
			}

			return new TimeSpan(0, offset, 0);
		}

		public bool IsDaylightSavingTime(DateTime time)
		{
			// if no data available
			if (m_iStandardDate.m_iMonth == 0)
			{
				return false;
			}
			else if (UseDaylightTime == false)
			{
				return false;
			}

			// The time is tested as a local time of this zone against that year's transition
			// dates.
			return IsDaylightSavingTime(time, GetDaylightChanges(time.Year));
		}

		public static bool IsDaylightSavingTime(DateTime time, DaylightTime daylightTimes)
		{
			return System.TimeZone.IsDaylightSavingTime(time, daylightTimes);
		}


		public DateTime ToLocalTime(DateTime time)
		{
			// The input is UTC. Shifting by the base bias alone gives a local estimate that
			// decides daylight time before the full offset is applied. For example, with bias 300,
			// 12:00 UTC tests 07:00, and during daylight time it returns 08:00.
			DateTime soft = time.AddMinutes((double)-m_iBias);

			return time.Add(this.GetUtcOffset(soft));
		}

		public DateTime ToUniversalTime(DateTime time)
		{
			// Here the input is local, so daylight time is decided directly on it.
			return time.Subtract(GetUtcOffset(time));
		}

		private DateTime GetTransitionDate(TransitionDate dtTrans, int iYear)
		{
			// Starts from the 1st of the month at the transition's hour and minute.
			DateTime dt = new DateTime(iYear, dtTrans.m_iMonth, 1, dtTrans.m_iHour, dtTrans.m_iMinute, 0);

			// Nth weekday: move forward to the first matching weekday, then on by whole weeks. For
			// example, in a month starting on a Friday (5), the second Sunday (0) gives diff -5 +
			// 7 = 2, plus 7, which is the 10th.
			if (dtTrans.m_iDayIndex < 5)
			{
				int nDayOfWeekOfFirstOfMonth = (int)dt.DayOfWeek;
				int diff = dtTrans.m_iDayOfWeek - nDayOfWeekOfFirstOfMonth;
				if (diff < 0)
				{
					diff += 7;
				}

				dt = dt.AddDays(diff + 7 * (dtTrans.m_iDayIndex - 1));
			}
			else
			{
				// Last weekday: step back from the month's last day. For example, if the 31st is a
				// Thursday (4), Sunday gives diff -4, which is the 27th.
				dt = dt.AddMonths(1);
				dt = dt.AddDays(-1);
				int nDayOfWeekOfLastOfMonth = (int) dt.DayOfWeek;
				int diff = dtTrans.m_iDayOfWeek - nDayOfWeekOfLastOfMonth;
				if (diff > 0)
				{
					diff -= 7;
				}

				dt = dt.AddDays(diff);
			}

			return dt;
		}

		public string GetDSTDates(DateTime date, string format)
		{
			DaylightTime dst = GetDaylightChanges(date.Year);
			if (dst == null)
			{
				return "no daylight savings time";
			}
			else if  (dst.Start < dst.End)
			{
				return string.Format("{0} to {1}", dst.Start.ToLongDateString(), dst.End.ToLongDateString());
			}
			else if (IsDaylightSavingTime(date))
			{
				// it's in daylight savings already
				return string.Format("{0} to {1}", dst.Start.AddYears(-1).ToLongDateString(), dst.End.ToLongDateString());
			}
			else
			{
				return string.Format("{0} to {1}", dst.Start.ToLongDateString(), dst.End.AddYears(1).ToLongDateString());
			}
		}

		public static DateTime GetUTCNow()
		{
			// Uses the machine's own time zone, not this instance.
			return GetUTCTime(DateTime.Now);
		}

		public static DateTime GetUTCTime(DateTime time)
		{
			System.TimeZone tz = System.TimeZone.CurrentTimeZone;
			TimeSpan offset = tz.GetUtcOffset(time);
			return time.Subtract(offset);
		}
	}

	/// <summary>
	/// Inside Elnedor.Data this name shadows System.TimeZone, which is why the base class names the
	/// system type in full.
	/// </summary>
	public class TimeZone : TimeZoneBase
	{
		public TimeZone(int index) : base(index)
		{
		}
	}
}

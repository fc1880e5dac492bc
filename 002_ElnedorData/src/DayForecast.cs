/*
 * Builds one day of a forecast from an XML node: the static factory reads the date, high and low
 * temperatures, and the day and night parts from named child nodes. It hands each node to that
 * type's own parser and stores the results in an object that only exposes getters.
 */
using System;
using System.Xml;

namespace Elnedor.Data
{
	public class DayForecast 
	{
		private DateTime	m_date;
		private Temperature m_hiTemp;
		private Temperature m_loTemp;
		private DayPart		m_dayPart;
		private DayPart		m_nightPart;

		public static DayForecast  GetDayForecast(XmlNode parent)
		{
			// Each path is relative to parent, and SelectSingleNode returns null for a missing
			// child; that null is passed straight to the parser.
			DateTime    date = TimeStamp.GetTimeStamp(parent.SelectSingleNode("date"));
			Temperature hi   = Temperature.GetTemperature(parent.SelectSingleNode("high/temperature"));
			Temperature lo   = Temperature.GetTemperature(parent.SelectSingleNode("low/temperature"));
			DayPart     day  = DayPart.GetDayPart(parent.SelectSingleNode("dayPart"));
			DayPart     nght = DayPart.GetDayPart(parent.SelectSingleNode("nightPart"));
			
			return new DayForecast(date, hi, lo, day, nght);
		}
		
		public DateTime Date
		{
			get { return m_date; }
		}

		public Temperature HighTemperature
		{
			get { return m_hiTemp; }
		}

		public Temperature LowTemperature
		{
			get { return m_loTemp; }
		}

		public DayPart DayPart
		{
			get { return m_dayPart; }
		}

		public DayPart NightPart
		{
			get { return m_nightPart; }
		}

		// public constructor
		public DayForecast(DateTime    date,   // date, presumably in local time zone
						   Temperature hi,     // high temp
						   Temperature lo,     // low temp
						   DayPart	   day, 
						   DayPart	   night)  
		{
			// The fields are set only here, so the forecast stays as built.
			m_date      = date;
			m_hiTemp    = hi;
			m_loTemp    = lo;
			m_dayPart   = day;
			m_nightPart = night;
		}
	}
}

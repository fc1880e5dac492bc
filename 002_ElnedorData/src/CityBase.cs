/*
 * Loads one city's record by id and keeps it in fields that are read through getters. The record
 * comes from a DataRow when the city data sets are loaded, otherwise from an array element. The
 * Position, TimeZone and Country built while loading are what the distance, dial code, time
 * offset, sun time and city list queries use, mostly by handing them to GeoCalculator. Those
 * queries dereference the loaded fields, so SetCity must have succeeded first; the constructor
 * calls it and throws if the id is unknown.
 */
using System;
using System.Data;

namespace Elnedor.Data
{
	public abstract class CityBase
	{
		protected						Country m_country;
		protected						TimeZone m_timeZone;
		protected						Position m_position;

		/// <summary>
		/// Stays -1 only until SetCity finds a record; a failed lookup throws instead of leaving a
		/// half-built city.
		/// </summary>
		protected	int					m_index = -1;

		protected	string				m_strDisplayName = "";
		protected	string				m_strAreaCode = "";
		protected	string				m_strAirport = "";
		protected	string				m_strWeatherStation = "";
		protected	string				m_strWeatherComID = "";

		protected	int					m_bbcWeatherID = -1;

		public CityBase(int id)
		{
			SetCity(id);
		}
	
		public void SetCity(int id)
		{
			// Picks the source: DataSet rows when loaded, otherwise the array collection; both
			// fill the same fields the same way.
			if (DataSetCollection.CityDataSetsLoaded())
			{
				DataRow city = DataSetCollection.GetCity(id);
				if (city != null)
				{
					// for calculations
					int iLat = 0;
					int iLon = 0;

					// set data
					m_strDisplayName	= city["displayName"].ToString();
					m_strAreaCode		= city["areaCode"].ToString();
					m_strAirport		= city["airport"].ToString();
					m_strWeatherStation = city["weatherStation"].ToString();
					m_strWeatherComID	= city["weatherComID"].ToString();
					m_bbcWeatherID		= Convert.ToInt32(city["bbcWeatherID"]);

					iLat = Convert.ToInt32(city["latitude"]);
					iLon = Convert.ToInt32(city["longitude"]);
					// Coordinates are stored as whole hundredths of a degree, e.g. a latitude of
					// 5132 becomes 51.32.
					m_position			= new Position((double)iLat/100.0, (double)iLon/100.0);

					int tz				= Convert.ToInt32(city["timeZone"]);
					m_timeZone = new TimeZone(tz);
					// Only a usesDST value of exactly 1 enables daylight time for this city; any
					// other value turns it off on this city's own TimeZone object.
					m_timeZone.UseDaylightTime = Convert.ToInt32(city["usesDST"]) == 1;

					string iso = city["country"].ToString();
					m_country			= new Country(iso);
					m_index				= id;
				}
				else
					throw new Exception("Cannot find city: " + id.ToString());
			}
			else
			{
				CityElement element = ArrayCollection.FindCity(id);
				// The element only counts as found when its id matches the requested one; anything
				// else throws.
				if (element._id == id)
				{
					m_index = element._id;
					m_strDisplayName	= element._displayName;
					m_strAreaCode		= element._areaCode;
					m_strAirport		= element._airport;
					m_strWeatherStation = element._weatherStation;
					m_strWeatherComID	= element._weatherComID;
					m_bbcWeatherID		= element._bbcWeatherID;

					m_position			= new Position((double)element._latitude / 100, (double)element._longitude / 100);

					m_country			= new Country(element._country);
					m_timeZone			= new TimeZone(element._tz);
					m_timeZone.UseDaylightTime = element._useDST == 1;
				}
				else
					throw new Exception("Cannot find city: " + id.ToString());
			}
		}


#region Accessors

		public		int					Index					{ get { return m_index; } }
		public		string				DisplayName				{ get { return m_strDisplayName; } }
		public		string				AreaCode				{ get { return m_strAreaCode; } }
		public		string				Airport					{ get { return m_strAirport; } }
		public		string				WeatherStation			{ get { return m_strWeatherStation; } }
		public		string				WeatherComID			{ get { return m_strWeatherComID; } }
		public		int					BbcWeatherID			{ get { return m_bbcWeatherID; } }

		public		Position			Position				{ get { return m_position; } }

		public		Country				Country					{ get { return m_country; } }
		public		TimeZone			TimeZone				{ get { return m_timeZone; } }

#endregion

		// distances

		public string GetDialCode(City dest)
		{
			// Cities are treated as being in different countries when their ISO names differ. In
			// that case the result is the home country's international access code, the
			// destination's country dial code and its area code, separated by spaces. Within one
			// country it is the area code prefix and the area code.
			if (m_country.IsoName != dest.Country.IsoName)
			{
				return String.Format("{0} {1} {2}", m_country.InternationalAccessCode, dest.Country.InternationalDialCode, dest.AreaCode);
			}
			else
			{
				return String.Format("{0} {1}", m_country.AreaCodePrefix, dest.AreaCode);
			}
		}

		/// <summary>
		/// Returns the destination's offset minus this city's offset at the given time, as text.
		/// For example, UTC+0 here and UTC+5:30 there gives "5 hours 30 mins ahead ", and one hour
		/// less there gives "1 hour behind ". The text keeps its trailing space.
		/// </summary>
		public string GetTimeOffset(City dest, DateTime time)
		{
			TimeSpan localOffset = this.TimeZone.GetUtcOffset(time);
			TimeSpan destOffset = dest.TimeZone.GetUtcOffset(time);
			TimeSpan diff = destOffset.Subtract(localOffset);
			// Zero span, used only to decide between "ahead" and "behind".
			TimeSpan none = new TimeSpan(0,0,0);

			// Only hours and minutes are checked, so a difference of under a minute reads as
			// "none".
			if (diff.Hours == 0 && diff.Minutes == 0)
			{
				return "none";
			}
			else
			{
				return String.Format("{0}{1}{2}{3}{4}{5}",
					(diff.Hours == 0) ? "" : Math.Abs(diff.Hours) + " hour",
					(Math.Abs(diff.Hours) > 1) ? "s" : "",
					(Math.Abs(diff.Hours) > 0) ? " " : "",
					(diff.Minutes == 0) ? "" : Math.Abs(diff.Minutes) + " mins",
					(Math.Abs(diff.Minutes) > 0) ? " " : "",
					(diff > none) ? "ahead " : "behind ");
			}
		}

		public Distance GetDistance(City dest)
		{
			return GeoCalculator.GetDistance(m_position, dest.Position);
		}

		public Distance GetDistance(Position pos)
		{
			return GeoCalculator.GetDistance(m_position, pos);
		}

		
		// sun

		public DateTime					Sunrise					{ get { return GetSunrise(DateTime.Today); } }

		public DateTime GetSunrise(DateTime today)
		{
			return GeoCalculator.GetSunrise(today, m_position, m_timeZone);
		}

		public DateTime					Sunset					{ get { return GetSunset(DateTime.Today); } }

		public DateTime GetSunset(DateTime today)
		{
			return GeoCalculator.GetSunset(today, m_position, m_timeZone);
		}

		public DateTime					Noon					{ get { return GetNoon(DateTime.Today); } }

		public DateTime GetNoon(DateTime today)
		{
			// Solar noon depends only on longitude and the time zone, not on latitude.
			return GeoCalculator.GetSolarNoon(today, m_position.Longitude, m_timeZone);
		}


		// fetch rows through geo calculator

		public DataView GetCitiesInSameCountry()
		{
			return GeoCalculator.GetCitiesInCountry(m_country.IsoName);
		}

		public DataView GetNearbyCities(Distance dist)
		{
			// The same distance is passed for both of GetCitiesInArea's distance arguments.
			return GeoCalculator.GetCitiesInArea(m_position, dist, dist);
		}

		public DataView GetCitiesInSameTimeZone()
		{
			return GeoCalculator.GetCitiesInTimeZone(m_timeZone.Index);
		}
	}
}

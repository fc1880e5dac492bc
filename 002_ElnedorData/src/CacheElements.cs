/*
 * Holds the record shapes for city, country and time zone rows, plus a filtered, forward-only
 * enumerator over the city array returned by ArrayCollection.GetCities(). BaseCityView walks that
 * array by index and asks the subclass's Compare whether each position belongs to the view;
 * NearbyCitiesView supplies a latitude/longitude box test. MoveNext, Current and Reset all act on
 * one shared cursor, _currentItem, while GetCity and isEmpty scan the whole array on their own
 * without moving it.
 */
using AAD.Utility;

namespace Elnedor.Data
{
	//
	// What appears in the Cities.csv file
	//
	public struct CityElement
	{
		public int _id;
		public string _displayName;
		public string _country;
		public int _useDST;
		public int _tz;
		public string _areaCode;
		public int _latitude;
		public int _longitude;
		public string _airport;
		public string _weatherStation;
		public string _weatherComID;
		public int _bbcWeatherID;

		/// <summary>
		/// Leaves the weather fields unset: the two weather identifiers become empty strings and
		/// _bbcWeatherID becomes -1.
		/// </summary>
		public CityElement(int id, string displayname, string country, int dst, int tz, string areacode, int latitude, int longitude, string airport)
		{
			_id = id;
			_displayName = displayname;
			_country = country;
			_useDST = dst;
			_tz = tz;
			_areaCode = areacode;
			_latitude = latitude;
			_longitude = longitude;
			_airport = airport;
			_weatherStation = "";
			_weatherComID = "";
			_bbcWeatherID = -1;
		}
		public CityElement(int id, string displayname, string country, int dst, int tz, string areacode, int latitude, int longitude, string airport, string weatherStation, string weatherComID, int bbcWeatherID)
		{
			_id = id;
			_displayName = displayname;
			_country = country;
			_useDST = dst;
			_tz = tz;
			_areaCode = areacode;
			_latitude = latitude;
			_longitude = longitude;
			_airport = airport;
			_weatherStation = weatherStation;
			_weatherComID = weatherComID;
			_bbcWeatherID = bbcWeatherID;
		}
	}

	//
	// What appears in the Countries.csv file
	//
	public struct CountryElement
	{
		public string _iso2Name;
		public string _countryName;
		public int _isoNumber;
		public string _dialCode;
		public string _accessCode;
		public string _areaCodePrefix;
		public int _carDriveSide;

		public CountryElement(string iso2name, string countryname, int isonumber, string dialcode, string accesscode, string areacodeprefix, int carDriveSide)
		{
			_iso2Name = iso2name;
			_countryName = countryname;
			_isoNumber = isonumber;
			_dialCode = dialcode;
			_accessCode = accesscode;
			_areaCodePrefix = areacodeprefix;
			_carDriveSide = carDriveSide;
		}
	}

	//
	// What appears in the Timezones.csv file
	//
	public struct TimeZoneElement
	{
		public int _index;
		public string _displayName;
		public int _bias;
		public string _standardName;
		public int _standardBias;
		public string _daylightName;
		public int _daylightBias;
		public int _standardMonth;
		public int _standardDOW;
		public int _standardDayIndex;
		public int _standardHour;
		public int _standardMin;
		public int _daylightMonth;
		public int _daylightDOW;
		public int _daylightDayIndex;
		public int _daylightHour;
		public int _daylightMin;

		public TimeZoneElement(int indx, string displayname, int bias, string standardname, int standardbias, string daylightname, int daylightbias, 
			int standardmonth, int standarddow, int standarddayindex, int standardhour, int standardmin,
			int daylightmonth, int daylightdow, int daylightdayindex, int daylighthour, int daylightmin)
		{
			_index = indx;
			_displayName = displayname;
			_bias = bias;
			_standardName = standardname;
			_standardBias = standardbias;
			_daylightName = daylightname;
			_daylightBias = daylightbias;
			_standardMonth = standardmonth;
			_standardDOW = standarddow;
			_standardDayIndex = standarddayindex;
			_standardHour = standardhour;
			_standardMin = standardmin;
			_daylightMonth = daylightmonth;
			_daylightDOW = daylightdow;
			_daylightDayIndex = daylightdayindex;
			_daylightHour = daylighthour;
			_daylightMin = daylightmin;
		}

		/// <summary>
		/// Used for zones without transition dates; every month, day and time field is zero,
		/// matching a time zone row that carries only its first seven columns.
		/// </summary>
		public TimeZoneElement(int indx, string displayname, int bias, string standardname, int standardbias, string daylightname, int daylightbias)
		{
			_index = indx;
			_displayName = displayname;
			_bias = bias;
			_standardName = standardname;
			_standardBias = standardbias;
			_daylightName = daylightname;
			_daylightBias = daylightbias;
			_standardMonth = 0;
			_standardDOW = 0;
			_standardDayIndex = 0;
			_standardHour = 0;
			_standardMin = 0;
			_daylightMonth = 0;
			_daylightDOW = 0;
			_daylightDayIndex = 0;
			_daylightHour = 0;
			_daylightMin = 0;
		}
	}

	//
	// Cities lookup
	//
	public abstract class BaseCityView : System.Collections.IEnumerator
	{
		/// <summary>
		/// -1 means before the first item; MoveNext increments before testing, so the first call
		/// examines index 0.
		/// </summary>
		protected int _currentItem = -1;

		protected abstract bool Compare(int itemIndex);
		
		public void Reset()
		{
			_currentItem = -1;
		}

		/// <summary>
		/// Skips positions that Compare rejects and returns false once the index reaches the array
		/// length; each later call keeps incrementing, so Reset is needed before a new pass.
		/// </summary>
		public bool MoveNext()
		{
			do
			{
				_currentItem++;
				if (_currentItem >= ArrayCollection.GetCities().Length)
					return false;
			} while (!Compare(_currentItem));

			return true;
		}

		public object Current
		{
			get
			{
				// Valid only after MoveNext has returned true.
				return ArrayCollection.GetCities()[_currentItem];
			}
		}
		public CityElement CurrentCity
		{
			get
			{
				return ArrayCollection.GetCities()[_currentItem];
			}
		}
		
		/// <summary>
		/// index counts matching cities only: if Compare accepts positions 3, 7 and 9, GetCity(1)
		/// returns cities[7]. A negative index, or one past the last match, returns
		/// ArrayCollection.NoCity.
		/// </summary>
		public CityElement GetCity(int index)
		{
			CityElement[] cities = ArrayCollection.GetCities();
			int j = -1;
			for (int i=0, n=cities.Length; i<n; ++i)
			{
				if (Compare(i))
				{
					++j;
					if (j == index)
						return cities[i];
				}
			}
			return ArrayCollection.NoCity;
		}

		/// <summary>
		/// Returns the view itself, so foreach shares the cursor and does not reset it; call Reset
		/// before enumerating the same view a second time.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this;
		}

		public bool isEmpty
		{
			get
			{
				// Stops at the first accepted city, so a non-empty view costs only the scan up to
				// that city.
				for (int i=0, n=ArrayCollection.GetCities().Length; i<n; ++i)
				{
					if (Compare(i)) return false;
				}
				return true;
			}
		}
	}

	public class NearbyCitiesView : BaseCityView
	{
		int tl_lat;
		int tl_long;
		int br_lat;
		int br_long;

		public NearbyCitiesView(Position centre, Distance halfWidth, Distance halfHeight)
		{
			// The top-left corner moves by halfHeight and the negated halfWidth, the bottom-right
			// by the opposite signs; Compare then uses tl as the upper latitude bound and the
			// lower longitude bound.
			Position tl = centre.Move(halfHeight, halfWidth.Negate());
			Position br = centre.Move(halfHeight.Negate(), halfWidth);
			// Degrees are scaled by 100 and truncated so they compare directly with the integer
			// _latitude and _longitude values, e.g. 51.507 becomes 5150 and -0.128 becomes -12.
			tl_lat = (int)(tl.Latitude * 100.0);
			tl_long = (int)(tl.Longitude * 100.0);
			br_lat = (int)(br.Latitude * 100.0);
			br_long = (int)(br.Longitude * 100.0);
		}

		override protected bool Compare(int itemIndex)
		{
			CityElement item = ArrayCollection.GetCities()[itemIndex];
			// All four bounds are inclusive; the longitude test accepts a city only when tl_long
			// is not greater than br_long.
			if (item._latitude >= br_lat && item._latitude <= tl_lat &&
				item._longitude >= tl_long && item._longitude <= br_long)
			{
				return true;
			}

			return false;
		}
	}
}

/*
 * Shows a group of cities as rows of a details-mode list view, with one column per fact such as
 * local time, distance and dial code from the home city, sunrise, sunset and daylight saving.
 * RebuildList fills every row from one UTC snapshot. It puts the home city in row 0 and the other
 * cities after it in the group's enumeration order. The Units, DisplayTimeFormat and
 * DisplayUTCTime setters then patch single cells in place and depend on that same row order.
 * m_lastUpdateUTCTime holds the instant the rows were last drawn for, and the incremental updates
 * compare against it to decide which cells changed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AAD.Utility;
using Elnedor.Data;
namespace Elnedor.Controls
{
	public class CityGrid : AdjustableColumnListView
	{
		/// <summary>
		/// Values are used as column positions, so their order must match the AddColumn calls in
		/// SetColumns and the array built in GetCityColumnText. MAX_DISPLAY_COL shares the value 8
		/// with SUMMERTIME, and MAX_COL shares 17 with WEATHER_STATION, so MAX_COL + 1 gives the
		/// column count, 18.
		/// </summary>
		public enum COLUMN_INDEXES
		{
			CITYNAME = 0,
			COUNTRY,
			TIME,
			DISTANCE,
			DIALCODE,
			SUNRISE,
			SUNSET,
			TIMEZONE,
			SUMMERTIME,
			MAX_DISPLAY_COL = 8,
			CITYID,
			TIMEOFFSET,
			LATITUDE,
			LONGITUDE,
			DSTDATES,
			NOON,
			AIRPORT,
			DAY,
			WEATHER_STATION,
			MAX_COL = 17
		}
		
		private enum ListImages
		{
			Daytime = 0,
			Nighttime
		}

		private CityGroup m_cities;
		private string m_colSettingName = "";
		private TimeFormat m_timeFormat;
		protected Distance.Units m_units = Distance.Units.Kilometers;
		private bool m_longCountryNames = true;
		/// <summary>
		/// UTC instant the rows were last drawn for; it stays MinValue until a rebuild or an update
		/// sets it.
		/// </summary>
		private DateTime m_lastUpdateUTCTime = DateTime.MinValue;

		public CityGrid(string defCols, string colSettingName, CityGroup cities, Distance.Units units, TimeFormat timeformat, bool longnames)
		{
			m_colSettingName	= colSettingName;
			m_cities			= cities;
			m_units				= units;
			m_longCountryNames	= longnames;
			m_timeFormat		= timeformat;

			View = View.Details;
			FullRowSelect = true;

			// This cannot be clicked, so it doesn't perform a action.
			// Or otherwise, make sure you get a handle to the initial
			// list of city column indexes when the user clicks it.
			//
			HeaderStyle = ColumnHeaderStyle.Nonclickable;
			
			SmallImageList = DisplayUtils.GetDayNightImages();
			
			// This will set the headers and default settings
			//
			SetColumns();			

			// This actually sets the columns and visibility to whats in the given string
			//
			if ((null != defCols) && (defCols != String.Empty))
			{
				LoadFromString(defCols);
			}
			else
			{
				// Without a layout string, SetAllColumnsActive is given MAX_DISPLAY_COL (8), the
				// SUMMERTIME column.
				this.SetAllColumnsActive((int)COLUMN_INDEXES.MAX_DISPLAY_COL);
			}

			// Settings are loaded last, after the defaults, under the same name that
			// SaveAllSettings writes to.
			LoadFromSettings( m_colSettingName);
		}

		public void SaveAllSettings()
		{
			SaveToSettings( m_colSettingName);
		}


		public void	SetColumns()
		{
			AddColumn("City", 90,						HorizontalAlignment.Left);
			AddColumn("Country", 100,					HorizontalAlignment.Left);
			AddColumn("Time", 60,						HorizontalAlignment.Left);
			AddColumn("Distance", 80,					HorizontalAlignment.Left);
			AddColumn("Dial", 80,						HorizontalAlignment.Left);
			AddColumn("Sunrise", 60,					HorizontalAlignment.Left);
			AddColumn("Sunset", 60,						HorizontalAlignment.Left);
			AddColumn("Timezone", 170,					HorizontalAlignment.Left);
			AddColumn("Summer", 80,						HorizontalAlignment.Left);
			AddColumn("CityID", 80,						HorizontalAlignment.Left);
			AddColumn("Offset", 125,					HorizontalAlignment.Left);
			AddColumn("Lat", 80,						HorizontalAlignment.Left);
			AddColumn("Long", 80,						HorizontalAlignment.Left);
			AddColumn("DST Dates", 200,					HorizontalAlignment.Left);
			AddColumn("Noon", 60,						HorizontalAlignment.Left);
			AddColumn("Airport", 60,					HorizontalAlignment.Left);
			AddColumn("Day", 45,						HorizontalAlignment.Left);
			AddColumn("ICAO", 60,						HorizontalAlignment.Left);
		}

		/// <summary>
		/// One UTC snapshot taken before the loop makes every row, and the stored
		/// m_lastUpdateUTCTime, refer to the same instant. BeginUpdate and EndUpdate keep the list
		/// from redrawing for each row.
		/// </summary>
		public void	RebuildList()
		{
			DateTime UTCTime = TimeZoneBase.GetUTCNow();
			BeginUpdate();
			Items.Clear();
			int ItemIndex = 0;
			foreach (City city in m_cities)
			{
				bool IsHome = m_cities.IsHomeCity(city);

				ListViewItem item = null;

				string[] ColTexts = GetCityColumnText(city, UTCTime, IsHome);
				if (IsHome)
				{
					// The home city goes to row 0 wherever it sits in the group, and the setters
					// below start the other cities at row 1.
					item = InsertItem(0, ColTexts);
				}	
				else
				{
					item = this.AddItem(ColTexts);
				}
				item.ImageIndex = this.GetCityImageIndex(city, UTCTime);

				++ItemIndex;

			}
			m_lastUpdateUTCTime = UTCTime;
			EndUpdate();
		}

		/// <summary>
		/// Builds one text per column in COLUMN_INDEXES order. Distance, dial code and time offset
		/// stay empty for the home city, since they are measured from it.
		/// </summary>
		private string[] GetCityColumnText(City city, DateTime UTCTime, bool IsHome)
		{
			string[] ColTexts;
			string ColIndex = "err";
			int i;
			try
			{
				int TheCityIndex = city.Index;
				ColIndex = TheCityIndex.ToString();
				ColTexts = new string[]
					{
						city.DisplayName,
						this.GetCountryDisplayText(city.Country),
						this.GetTimeDisplayString(city.TimeZone.ToLocalTime(UTCTime)),
						IsHome ? "" : m_cities.GetDistanceFromHomeStr(city, m_units),
						IsHome ? "" : m_cities.GetDialCodeFromHome(city),
						this.GetTimeDisplayString(city.GetSunrise(city.TimeZone.ToLocalTime(UTCTime))),
						this.GetTimeDisplayString(city.GetSunset(city.TimeZone.ToLocalTime(UTCTime))),
						city.TimeZone.DisplayName,
						this.GetDaylightSavingText(city, UTCTime),
						ColIndex,
						IsHome ? "" : m_cities.GetTimeOffsetFromHome(city, city.TimeZone.ToLocalTime(UTCTime)),
						city.Position.Latitude.ToString(),
						city.Position.Longitude.ToString(),
						city.TimeZone.GetDSTDates(UTCTime, ""),
						this.GetTimeDisplayString(city.GetNoon(city.TimeZone.ToLocalTime(UTCTime))),
						city.Airport,
						city.TimeZone.ToLocalTime(UTCTime).ToString("ddd"),
						city.WeatherStation
				};
			}	
			catch
			{
				// If any lookup throws, the row becomes MAX_COL + 1 = 18 entries of "err". The one
				// exception is CITYID, which holds the city index text, or "err" if reading the
				// index itself failed.
				ColTexts = new String[(int)COLUMN_INDEXES.MAX_COL + 1];
				for( i = ColTexts.GetLowerBound(0); i <= ColTexts.GetUpperBound(0); ++i)
				{
					ColTexts[i] = (i == (int)COLUMN_INDEXES.CITYID) ? ColIndex : "err";
				}
			}
			return ColTexts;
		}

		private string GetCountryDisplayText(Country country)
		{
			if (m_longCountryNames)
				return country.DisplayName;
			else
				return country.IsoName;
		}

		/// <summary>
		/// Returns 1 (night) when the local time is after sunset or before sunrise of that local
		/// day, and 0 (day) otherwise. For example, sunrise 06:10, sunset 19:40 and local time
		/// 21:00 give 1. Any exception leaves 0.
		/// </summary>
		private int GetCityImageIndex(City city, DateTime UTCTime)
		{
			int intImageIndex = 0;
			try
			{
				if ((city.TimeZone.ToLocalTime(UTCTime) > city.GetSunset(city.TimeZone.ToLocalTime(UTCTime))) || (city.TimeZone.ToLocalTime(UTCTime) < city.GetSunrise(city.TimeZone.ToLocalTime(UTCTime))))
					intImageIndex = 1;
			}
			catch
			{
			}
			return intImageIndex;
		}

		private string GetTimeDisplayString(DateTime SomeTime)
		{
			return TimeFormatHelper.FormatTime(m_timeFormat, SomeTime);
		}

		private string GetDaylightSavingText(City city, DateTime UTCTime)
		{
			if (city.TimeZone.IsDaylightSavingTime(UTCTime))
				return "Yes";
			else
				return "No";
		}


#region Settings

		public string GetCityID(int ItemIndex)
		{
			return GetItemColumnText(ItemIndex, (int)COLUMN_INDEXES.CITYID);
		}

		/// <summary>
		/// Does nothing without a home city or when the unit is unchanged. Otherwise it rewrites
		/// only the DISTANCE column, walking the non-home cities from row 1 in the order
		/// RebuildList appended them.
		/// </summary>
		public Distance.Units Units
		{
			get {return m_units;}
			set
			{
				if (null == m_cities.HomeCity)
					return;

				if (m_units == value)
					return;

				m_units = value;

				int ItemIndex = 1;
				foreach (City city in m_cities)
				{
					if (!m_cities.IsHomeCity(city))
					{
						this.SetItemColumnText(ItemIndex++, (int)COLUMN_INDEXES.DISTANCE, m_cities.GetDistanceFromHomeStr(city, m_units));
					}
				}

			}
		}
		
		/// <summary>
		/// A format change rewrites the time columns of every row with force set, because each time
		/// text changes even when the date has not.
		/// </summary>
		public TimeFormat DisplayTimeFormat
		{
			get {return m_timeFormat;}
			set
			{
				if (null == m_cities.HomeCity)
					return;

				if (m_timeFormat == value)
					return;

				m_timeFormat = value;

				DateTime UTCTime = TimeZoneBase.GetUTCNow();
				UpdateCityTimeColumns(m_cities, m_cities.HomeCity, 0, UTCTime, true);
				int ItemIndex = 1;
				foreach (City city in m_cities)
				{
					if (!m_cities.IsHomeCity(city))
					{
						UpdateCityTimeColumns(m_cities, city, ItemIndex, UTCTime, true);
						++ItemIndex;
					}
				}
				m_lastUpdateUTCTime = UTCTime;

			}
		}

		/// <summary>
		/// Patches one row for a new UTC time and writes most cells only when their value differs
		/// from the one for m_lastUpdateUTCTime, so callers update that field only after all rows
		/// are done. Day, sunrise, noon and sunset are rewritten only when force is set or the
		/// city's local date differs between the two instants, for example 23:59 to 00:00 local.
		/// </summary>
		private void UpdateCityTimeColumns(CityGroup cities, City city, int ListItemIndex, DateTime UTCTime, bool force)
		{
			bool IsHome = cities.IsHomeCity(city);

			// Always update the time column
			//
			this.SetItemColumnText(ListItemIndex, (int)COLUMN_INDEXES.TIME, this.GetTimeDisplayString(city.TimeZone.ToLocalTime(UTCTime)));

			int ImageIndex = this.GetCityImageIndex(city, UTCTime);
			if (ImageIndex != this.Items[ListItemIndex].ImageIndex)
				this.Items[ListItemIndex].ImageIndex = ImageIndex;


			// Update the sunrise time column only if there was a date change
			//
			bool IsDateChanged = force;
			if (!force)
			{
				DateTime DstLTime = city.TimeZone.ToLocalTime(m_lastUpdateUTCTime);
				DateTime DstNowTime = city.TimeZone.ToLocalTime(UTCTime);
				IsDateChanged = (DstLTime.Date != DstNowTime.Date);
			}

			if (IsDateChanged)
			{
				this.SetItemColumnText(ListItemIndex, (int)COLUMN_INDEXES.DAY, city.TimeZone.ToLocalTime(UTCTime).ToString("ddd"));

				this.SetItemColumnText(ListItemIndex, (int)COLUMN_INDEXES.SUNRISE, this.GetTimeDisplayString(city.GetSunrise(city.TimeZone.ToLocalTime(UTCTime))));
				
				this.SetItemColumnText(ListItemIndex, (int)COLUMN_INDEXES.NOON, this.GetTimeDisplayString(city.GetNoon(city.TimeZone.ToLocalTime(UTCTime))));

				this.SetItemColumnText(ListItemIndex, (int)COLUMN_INDEXES.SUNSET, this.GetTimeDisplayString(city.GetSunset(city.TimeZone.ToLocalTime(UTCTime))));
			}

			// Offset (non-home rows only), the daylight-saving flag and the DST dates are
			// rewritten only if their text differs between the old and new instant, whatever the
			// value of force.
			if (!IsHome)
			{
				string CurTimeOffset = m_cities.GetTimeOffsetFromHome(city, city.TimeZone.ToLocalTime(UTCTime));
				string OldTimeOffset = m_cities.GetTimeOffsetFromHome(city, city.TimeZone.ToLocalTime(m_lastUpdateUTCTime));
				if (CurTimeOffset != OldTimeOffset)
					this.SetItemColumnText(ListItemIndex, (int)COLUMN_INDEXES.TIMEOFFSET, CurTimeOffset);
			}

			string CurDST = this.GetDaylightSavingText(city, UTCTime);
			string OldDST = this.GetDaylightSavingText(city, m_lastUpdateUTCTime);
			if (CurDST != OldDST)
				this.SetItemColumnText(ListItemIndex, (int)COLUMN_INDEXES.SUMMERTIME, CurDST);



			string CurDstDates = city.TimeZone.GetDSTDates(UTCTime, "");
			string OldDstDates = city.TimeZone.GetDSTDates(m_lastUpdateUTCTime, ""); 
			if (CurDstDates != OldDstDates)
				this.SetItemColumnText(ListItemIndex, (int)COLUMN_INDEXES.DSTDATES, CurDstDates);


		}


		/// <summary>
		/// A time within the same date, hour and minute as the last update is ignored, so setting
		/// this every second repaints at most once a minute. Otherwise each row is patched with
		/// force off.
		/// </summary>
		public DateTime DisplayUTCTime
		{
			get {return m_lastUpdateUTCTime;}
			set
			{
				if (null == m_cities.HomeCity)
					return;

				if ((m_lastUpdateUTCTime.Date == value.Date) && 
					(m_lastUpdateUTCTime.Hour == value.Hour) &&
					(m_lastUpdateUTCTime.Minute == value.Minute))
					return;


				BeginUpdate();

				UpdateCityTimeColumns(m_cities, m_cities.HomeCity, 0, value, false);
			
				int ItemIndex = 1;
				foreach (City city in m_cities)
				{
					if (!m_cities.IsHomeCity(city))
					{
						UpdateCityTimeColumns(m_cities, city, ItemIndex, value, false);
						++ItemIndex;
					}
				}

				EndUpdate();

				// This must be set AFTER we update - its used for checks above
				m_lastUpdateUTCTime = value;
			}
		}
#endregion
	}
}

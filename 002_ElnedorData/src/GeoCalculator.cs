using System;
using System.Data;
using System.Globalization;

namespace Elnedor.Data
{
	/// <summary>
	/// Distances over the globe, the sun's daily events and the day/night line, and the city
	/// lookups by area, country and time zone.
	/// </summary>
	public class GeoCalculator
	{
		public const double EARTH_RADIUS_KILOMETERS = 6371.0;

		/// <summary>
		/// Points on the day/night line, one every two degrees of longitude from -180 to 180.
		/// </summary>
		public const int SHADOW_EDGE_POINTS = 181;

		/// <summary>
		/// At sunrise and sunset the sun's centre is 0.833 degrees below the horizon, allowing for
		/// refraction and the sun's radius.
		/// </summary>
		private const double SUNRISE_ZENITH = 90.833;

		#region Distance

		/// <summary>
		/// Great-circle distance (haversine formula).
		/// </summary>
		public static Distance GetDistance(Position a, Position b)
		{
			double lat1 = Radians(a.Latitude);
			double lat2 = Radians(b.Latitude);
			double sinLat = Math.Sin((lat2 - lat1) / 2);
			double sinLon = Math.Sin(Radians(b.Longitude - a.Longitude) / 2);
			double h = sinLat * sinLat + Math.Cos(lat1) * Math.Cos(lat2) * sinLon * sinLon;
			return new Distance(2 * EARTH_RADIUS_KILOMETERS * Math.Asin(Math.Min(1.0, Math.Sqrt(h))));
		}

		#endregion
		#region Sun

		/// <summary>
		/// Local time of sunrise on the local date of day. Where the sun stays up all day, the day
		/// starts at midnight.
		/// </summary>
		public static DateTime GetSunrise(DateTime day, Position position, TimeZone timeZone)
		{
			double hourAngle = GetSunriseHourAngle(day, position);
			if (hourAngle >= 180.0)
				return day.Date;
			return GetSunEvent(day, position.Longitude, timeZone, -hourAngle);
		}

		/// <summary>
		/// Local time of sunset on the local date of day. Where the sun stays up all day, the day
		/// ends at 23:59; where it stays down, sunrise and sunset both fall at solar noon.
		/// </summary>
		public static DateTime GetSunset(DateTime day, Position position, TimeZone timeZone)
		{
			double hourAngle = GetSunriseHourAngle(day, position);
			if (hourAngle >= 180.0)
				return day.Date.AddDays(1).AddMinutes(-1);
			return GetSunEvent(day, position.Longitude, timeZone, hourAngle);
		}

		public static DateTime GetSolarNoon(DateTime day, double longitude, TimeZone timeZone)
		{
			return GetSunEvent(day, longitude, timeZone, 0.0);
		}

		/// <summary>
		/// The day/night line at a UTC instant, west to east over all longitudes. posLon is set
		/// true when the night side reaches the north pole, so that the top edge of the map closes
		/// the night polygon, and false when it reaches the south pole.
		/// </summary>
		public static Position[] CalcDayNightShadowEdge(DateTime utc, ref bool posLon)
		{
			double gamma = GetFractionalYear(utc);
			double declination = GetDeclination(gamma);
			// At the equinox instant the line would run over both poles; a tiny tilt keeps it
			// defined.
			if (Math.Abs(declination) < 1e-6)
				declination = 1e-6;

			// The sun stands over the longitude where apparent solar time is noon.
			double sunLongitude = (720.0 - utc.TimeOfDay.TotalMinutes - GetEquationOfTime(gamma)) / 4.0;

			Position[] edge = new Position[SHADOW_EDGE_POINTS];
			for (int i = 0; i < SHADOW_EDGE_POINTS; ++i)
			{
				double longitude = -180.0 + 360.0 * i / (SHADOW_EDGE_POINTS - 1);
				double hourAngle = Radians(longitude - sunLongitude);
				// The sun is on the horizon where sin(lat) sin(decl) + cos(lat) cos(decl) cos(H) = 0.
				double latitude = Degrees(Math.Atan(-Math.Cos(hourAngle) / Math.Tan(declination)));
				edge[i] = new Position(latitude, longitude);
			}

			posLon = declination < 0;
			return edge;
		}

		/// <summary>
		/// Fraction of the year in radians at a UTC instant.
		/// </summary>
		private static double GetFractionalYear(DateTime utc)
		{
			int days = DateTime.IsLeapYear(utc.Year) ? 366 : 365;
			return 2 * Math.PI / days * (utc.DayOfYear - 1 + (utc.TimeOfDay.TotalHours - 12) / 24);
		}

		/// <summary>
		/// Apparent minus mean solar time, in minutes.
		/// </summary>
		private static double GetEquationOfTime(double gamma)
		{
			return 229.18 * (0.000075 + 0.001868 * Math.Cos(gamma) - 0.032077 * Math.Sin(gamma)
				- 0.014615 * Math.Cos(2 * gamma) - 0.040849 * Math.Sin(2 * gamma));
		}

		/// <summary>
		/// The sun's declination in radians.
		/// </summary>
		private static double GetDeclination(double gamma)
		{
			return 0.006918 - 0.399912 * Math.Cos(gamma) + 0.070257 * Math.Sin(gamma)
				- 0.006758 * Math.Cos(2 * gamma) + 0.000907 * Math.Sin(2 * gamma)
				- 0.002697 * Math.Cos(3 * gamma) + 0.00148 * Math.Sin(3 * gamma);
		}

		/// <summary>
		/// Degrees from solar noon to sunset: 0 where the sun stays down all day, 180 where it
		/// stays up.
		/// </summary>
		private static double GetSunriseHourAngle(DateTime day, Position position)
		{
			double declination = GetDeclination(GetFractionalYear(day.Date.AddHours(12 - position.Longitude / 15)));
			double latitude = Radians(position.Latitude);
			double cosHourAngle = Math.Cos(Radians(SUNRISE_ZENITH)) / (Math.Cos(latitude) * Math.Cos(declination))
				- Math.Tan(latitude) * Math.Tan(declination);
			return Degrees(Math.Acos(Math.Max(-1.0, Math.Min(1.0, cosHourAngle))));
		}

		/// <summary>
		/// Local time on the local date of day when the sun is hourAngle degrees past solar noon.
		/// </summary>
		private static DateTime GetSunEvent(DateTime day, double longitude, TimeZone timeZone, double hourAngle)
		{
			DateTime date = day.Date;
			double gamma = GetFractionalYear(date.AddHours(12 - longitude / 15));
			double utcMinutes = 720.0 - 4.0 * (longitude - hourAngle) - GetEquationOfTime(gamma);
			double localMinutes = utcMinutes + timeZone.GetUtcOffset(date.AddHours(12)).TotalMinutes;

			// The event on the day before or after comes at nearly the same clock time, so one
			// that falls outside the local date is taken on that date instead.
			localMinutes = ((localMinutes % 1440.0) + 1440.0) % 1440.0;
			return date.AddMinutes(localMinutes);
		}

		#endregion
		#region City lookups

		/// <summary>
		/// Cities inside the box that NearbyCitiesView uses: halfHeight north and south and
		/// halfWidth west and east of the centre.
		/// </summary>
		public static DataView GetCitiesInArea(Position centre, Distance halfWidth, Distance halfHeight)
		{
			Position tl = centre.Move(halfHeight, halfWidth.Negate());
			Position br = centre.Move(halfHeight.Negate(), halfWidth);
			// The table holds hundredths of a degree, cut to integers as NearbyCitiesView does.
			return GetCitiesView(String.Format(CultureInfo.InvariantCulture,
				"latitude >= {0} AND latitude <= {1} AND longitude >= {2} AND longitude <= {3}",
				(int)(br.Latitude * 100.0), (int)(tl.Latitude * 100.0),
				(int)(tl.Longitude * 100.0), (int)(br.Longitude * 100.0)));
		}

		public static DataView GetCitiesInCountry(string isoName)
		{
			return GetCitiesView("country = '" + isoName.Replace("'", "''") + "'");
		}

		public static DataView GetCitiesInTimeZone(int index)
		{
			return GetCitiesView("timeZone = " + index.ToString(CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// A view of its own on the Cities table, loaded first when it is not, so that a caller's
		/// sort does not change another view.
		/// </summary>
		private static DataView GetCitiesView(string filter)
		{
			DataTable cities = DataSetCollection.LoadAllCities();
			return new DataView(cities, filter, "", DataViewRowState.CurrentRows);
		}

		#endregion

		private static double Radians(double degrees)
		{
			return degrees * Math.PI / 180.0;
		}

		private static double Degrees(double radians)
		{
			return radians * 180.0 / Math.PI;
		}
	}
}

using System;

namespace Elnedor.Data
{
	/// <summary>
	/// A point on the globe in degrees: north and east are positive, south and west negative.
	/// </summary>
	public class Position
	{
		private double m_latitude;
		private double m_longitude;

		public Position(double latitude, double longitude)
		{
			m_latitude = latitude;
			m_longitude = longitude;
		}

		public double Latitude		{ get { return m_latitude; } }
		public double Longitude		{ get { return m_longitude; } }

		/// <summary>
		/// The position that far north and east of this one; a negative distance goes south or
		/// west. A degree of longitude shrinks with the cosine of the latitude.
		/// </summary>
		public Position Move(Distance north, Distance east)
		{
			double degreesPerKilometer = 180.0 / (Math.PI * GeoCalculator.EARTH_RADIUS_KILOMETERS);
			double latitude = m_latitude + north.Kilometers * degreesPerKilometer;
			double longitude = m_longitude + east.Kilometers * degreesPerKilometer / Math.Cos(m_latitude * Math.PI / 180.0);
			return new Position(latitude, longitude);
		}
	}
}

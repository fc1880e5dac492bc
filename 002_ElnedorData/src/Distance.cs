using System;

namespace Elnedor.Data
{
	/// <summary>
	/// A distance, kept in kilometers and shown in any of the supported units.
	/// </summary>
	public class Distance
	{
		public enum Units
		{
			Kilometers,
			Miles,
			NauticalMiles
		}

		private const double KILOMETERS_PER_MILE = 1.609344;
		private const double KILOMETERS_PER_NAUTICAL_MILE = 1.852;

		private double m_kilometers;

		public Distance(double kilometers)
		{
			m_kilometers = kilometers;
		}

		public double Kilometers		{ get { return m_kilometers; } }

		/// <summary>
		/// Whole numbers with group separators, so 1234.6 gives "1,235".
		/// </summary>
		public string KilometersStr		{ get { return m_kilometers.ToString("#,0"); } }
		public string MilesStr			{ get { return (m_kilometers / KILOMETERS_PER_MILE).ToString("#,0"); } }
		public string NauticalMilesStr	{ get { return (m_kilometers / KILOMETERS_PER_NAUTICAL_MILE).ToString("#,0"); } }

		/// <summary>
		/// The same distance the other way, south or west.
		/// </summary>
		public Distance Negate()
		{
			return new Distance(-m_kilometers);
		}

		public string ToString(Units units)
		{
			switch (units)
			{
				case Units.Kilometers:		return KilometersStr + " km";
				case Units.Miles:			return MilesStr + " miles";
				case Units.NauticalMiles:	return NauticalMilesStr + " nautical miles";
			}
			return "UNKNOWN";
		}
	}
}

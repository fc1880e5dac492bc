namespace Elnedor.Data
{
	using System;
	using System.Xml;
	using System.Data;
	using Utility = AAD.Utility;

	/// <summary>
	/// Temperature records a temperature and can report it back in either of the
	/// supported units.
	/// </summary>
	public class Temperature
	{
		//------------------------- Static Fields/Constants ---------------
		/// <summary>
		/// Enumerates the different types of units the temperature can be
		/// specified or displayed in.
		/// </summary>
		public enum Units {Celsius, Fahrenheit};

		/// <summary>
		/// The value to use when indicating no valid temperature
		/// </summary>
		public static double MinValue = -999;

		//------------------------- Static Methods ------------------------
		/// <summary>
		/// This method will load the enumeration for the stored Units from an int.
		/// </summary>
		/// <param name="val">The values of 0 and 1 are replaced by Units
		/// Celsius and Fahrenheit respectively.</param>
		/// <returns>The units the int is equivalent to.</returns>
		public static Temperature.Units LoadFromInt(int val)
		{
			// Enum.ToObject does not range-check, so any int other than 0 or 1 yields an undefined
			// Units value rather than an error.
			return (Temperature.Units) Enum.ToObject(typeof(Temperature.Units), val);
		}

		/// <summary>Extracts a Temperature from the given Xml node.</summary>
		public static Temperature GetTemperature(XmlNode parent) {
			Temperature.Units units = LoadFromInt(Utility.XmlDocument.GetInt(parent, "units"));
			// A missing "ambient" value falls back to MinValue, giving a reading that is not
			// Valid.
			return new Temperature(
				Utility.XmlDocument.GetDouble(parent, "ambient", MinValue),
				units
				);
		}

		//------------------------- Fields -----------------------------------
		/// <summary>Private variable where data is actually stored.</summary>
		private bool	m_bValid;
		/// <summary>Private variable where data is actually stored.</summary>
		private double	m_val;

		//------------------------- Properties -------------------------------

		/// <summary>Indicates if this is a real temperature or not.</summary>
		public bool Valid {
			get {return m_bValid;}
		}

		//------------------------- Constructor ------------------------------
		/// <summary>
		/// This constructor is done assuming that the stored value is in
		/// Celsius.
		/// </summary>
		public Temperature(double val) {
			m_val = val;
			// Only values above MinValue + 1, i.e. above -998, are valid, so the -999 sentinel and
			// anything at or below -998 are flagged not valid.
			m_bValid = (m_val > (MinValue+1) );
		}

		/// <summary>
		/// This constructor is used specifying the value in either of the
		/// supported thermal units.
		/// </summary>
		/// <param name="val">The value.</param>
		/// <param name="units">The units that the value are given in</param>
		public Temperature(double val, Temperature.Units units) {
			m_val = 0;
			SetValue(val, units);
		}

		//------------------- Public Interface Methods -----------------------
		private void SetValue(double val, Temperature.Units units) {
			m_val = val;
			// Validity is judged on the value as given, before conversion, so for Fahrenheit input
			// the -998 cut-off applies to the Fahrenheit number. An invalid value is stored
			// unconverted.
			m_bValid = (m_val > (MinValue + 1) );
			if (!m_bValid)
				return;

			// A Units value outside the enum matches no case and keeps the value as given, as
			// Celsius.
			switch (units) {
				case Temperature.Units.Celsius:
					m_val = val;
					break;
				case Temperature.Units.Fahrenheit:
					// T(C) = (T(F) - 32) × 5/9
					m_val = (val - 32) * 5.0 / 9.0;
					break;
			}
		}

		/// <summary>
		/// Returns the value as a string without appended units.
		/// </summary>
		/// <returns>A string representation of the value in the standard format.
		/// </returns>
		/// <seealso cref="ToString(Units)"/>
		public string CelsiusStr {
			get {
				if (m_bValid == false)
					return "N/A";
				// "#,0" rounds to a whole number with the culture's group separators, e.g. 1234.6
				// gives "1,235" under an English culture.
				return m_val.ToString("#,0");
			}
		}

		/// <summary>
		/// The value in Celsius.
		/// </summary>
		/// <seealso cref="Fahrenheit"/>
		public double Celsius {
			get {
				// Returns the stored value even when not Valid, such as -999.
				return m_val;
			}
			set {
				SetValue(value, Units.Celsius);
			}
		}

		/// <summary>
		/// Returns the value as a string without appended units.
		/// </summary>
		/// <returns>A string representation of the value in the standard format.
		/// </returns>
		/// <seealso cref="ToString(Units)"/>
		public string FahrenheitStr {
			get {
				if (m_bValid == false)
					return "N/A";
				return Fahrenheit.ToString("#,0");
			}
		}

		/// <summary>
		/// The value in Fahrenheit.
		/// </summary>
		/// <seealso cref="Celsius"/>
		public double Fahrenheit {
			get {
				// T(F) = T(C) × 9/5 + 32
				return (m_val * 9.0 /5.0+32.0);
			}
			set {
				SetValue(value, Units.Fahrenheit);
			}
		}


		/// <summary>
		/// Converts the inner value of the object to a string represation.
		/// </summary>
		/// <param name="units">The units the string should use.
		/// </param>
		/// <returns>A string representation of the value with the appended units.
		/// </returns>
		public string ToString(Temperature.Units units) {
			if (m_bValid == false)
				return "N/A";

			switch (units) {
				case Temperature.Units.Celsius:
					return CelsiusStr + " C";
				case Temperature.Units.Fahrenheit:
					return FahrenheitStr + " F";
				default:
					// Reached only for a Units value outside the enum, such as LoadFromInt gives
					// for an int other than 0 or 1.
					return "UNKNOWN";
			}
		}
	}
}

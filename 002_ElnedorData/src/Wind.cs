/*
 * Keeps one wind reading as a speed in meters per second and a direction in degrees, plus a flag
 * that marks the reading as unusable. SetValue converts the incoming speed to meters per second
 * once, and the unit properties multiply it back out and format it as a whole number, giving "N/A"
 * when the flag is off. GetWind builds an instance from XML child values and passes MinValue along
 * with the speed path, the value SetValue treats as invalid.
 */
using System;
using System.Xml;
using AAD.Utility;

namespace Elnedor.Data
{
    /// <summary>
    /// Holds one property of a weather condition.
    /// </summary>
    public class Wind
    {
        #region Members

        public bool Valid
        {
            get { return m_bValid; }
        }

        #endregion

        #region Unit access

        public double MetersPerSecond
        {
            get { return m_speed; }
        }
        public string MetersPerSecondStr
        {
            get
            {
                if (!m_bValid)
                    return "N/A";
                // "#,0" rounds to a whole number with group separators, so 1234.6 becomes "1,235".
                return m_speed.ToString("#,0");
            }
        }
        public double MilesPerHour
        {
            // 2.24 is close to the inverse of the 0.447 used in SetValue, so values round-trip
            // only after rounding. For example, 10 MPH is stored as 4.47 m/s and read back as
            // 10.0128, shown as "10"; 36 Km/H is stored as 9.972 and read back as 35.8992, shown
            // as "36".
            get { return m_speed * 2.24; }
        }
        public string MilesPerHourStr
        {
            get
            {
                if (!m_bValid)
                    return "N/A";
                return this.MilesPerHour.ToString("#,0");
            }
        }
        /// <summary>Return the wind speed in Kilometers per hour.</summary>
        public double KilometersPerHour
        {
            get { return m_speed * 3.6; }
        }
        public string KilometersPerHourStr
        {
            get
            {
                if (!m_bValid)
                    return "N/A";
                return this.KilometersPerHour.ToString("#,0");
            }
        }
        public string DirectionStr
        {
            get
            {
                // Each of the eight labels covers a 45-degree sector centred on its compass point.
                // Degrees outside 0 to 360 still get a label: -10 and 400 both give "N".
                if (m_direction < 23 || m_direction > 337)
                    return "N";
                if (m_direction < 68)
                    return "NE";
                if (m_direction < 113)
                    return "E";
                if (m_direction < 158)
                    return "SE";
                if (m_direction < 203)
                    return "S";
                if (m_direction < 248)
                    return "SW";
                if (m_direction < 293)
                    return "W";
                if (m_direction < 338)
                    return "NW";
                return "UNKNOWN";
            }
        }
        public string ToString(Units units)
        {
            if (!m_bValid)
                return "N/A";
            string strSpeed = "UNKNOWN";
            switch (units)
            {
                case Units.MetersPerSecond:
                    strSpeed = this.MetersPerSecondStr + " mps";
                    break;
                case Units.MilesPerHour:
                    strSpeed = this.MilesPerHourStr + " MPH";
                    break;
                case Units.KilometersPerHour:
                    strSpeed = this.KilometersPerHourStr + " Km/H";
                    break;
            }
            // For example, 4 m/s from 45 degrees gives "4 mps from NE". A Units value with no
            // matching case leaves the speed as "UNKNOWN".
            return string.Format("{0} from {1}", strSpeed, this.DirectionStr);
        }

        #endregion
        #region Functions

        /// <summary>Enumerated value Wind speed.</summary>
        public enum Units
        {
            MetersPerSecond = 0,
            MilesPerHour = 1,
            KilometersPerHour = 2,
        }
        public static Units LoadFromInt(int val) { return (Units)Enum.ToObject(typeof(Units), val); }

        public static Wind GetWind(XmlNode parent)
        {
            // The units come from an integer that LoadFromInt casts without checking it against
            // the named values.
            Units units = LoadFromInt(AAD.Utility.XmlDocument.GetInt(parent, "units"));
            return new Wind(AAD.Utility.XmlDocument.GetDouble(parent, "prevailingSpeed", Wind.MinValue),
                    units,
                    AAD.Utility.XmlDocument.GetInt(parent, "prevailingDirection/degrees"));
        }
        public Wind(double speed, Units units, int direction)
        {
            m_speed = 0;
            m_direction = 0;
            this.SetValue(speed, units, direction);
        }
        /// <summary>
        /// Set the wind directionm speed and units.
        /// </summary>
        /// <param name="speed">Wind speed.</param>
        /// <param name="units">Unit for value.</param>
        /// <param name="direction">Wind direction from (0&lt;360) degrees.</param>
        public void SetValue(double speed, Units units, int direction)
        {
            m_direction = direction;
            m_speed = speed;
            // A reading is valid only when its speed is above -998, so the default -999 marks it
            // invalid and 0 is valid. When it is invalid, m_speed keeps the raw value, and
            // MetersPerSecond returns it unconverted.
            m_bValid = (m_speed > Wind.MinValue + 1);
            if (!m_bValid)
                return;
            // A units value with no matching case leaves the speed as given, treated as meters per
            // second.
            switch (units)
            {
                case Units.MetersPerSecond:
                    this.m_speed = speed;
                    break;
                case Units.MilesPerHour:
                    this.m_speed = speed * 0.447;
                    break;
                case Units.KilometersPerHour:
                    this.m_speed = speed * 0.277;
                    break;
            }
        }

        #endregion

        public static double MinValue = -999;
        bool m_bValid;
        double m_speed;
        int m_direction;
    }
}

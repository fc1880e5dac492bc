/*
 * Holds a pressure in millibars, the only unit defined. A Pressure can also be built from an XML
 * node's units and altimeter values read through AAD.Utility.XmlDocument.
 */
using System;
using System.Xml;
using AAD.Utility;

namespace Elnedor.Data
{
	public class Pressure
	{
		public enum Units
		{
			Milibars
		}

		private double						m_val;

		public static Pressure.Units LoadFromInt(int val)
		{
			// Enum.ToObject does not check the value, so an int other than 0 yields an undefined
			// Units value. SetValue then matches no case and the pressure stays 0.
			return (Units)Enum.ToObject(typeof(Units), val);
		}

		public static Pressure GetPressure(XmlNode parent)
		{
			Units units = LoadFromInt(AAD.Utility.XmlDocument.GetInt(parent, "units"));
			return new Pressure(AAD.Utility.XmlDocument.GetDouble(parent, "altimeter"), units);
		}


		public Pressure(double val)
		{
			m_val = val;
		}

		public Pressure(double val, Pressure.Units units)
		{
			m_val = 0;
			SetValue(val, units);
		}

		private void SetValue(double val, Pressure.Units units)
		{
			switch (units)
			{
				case Units.Milibars: m_val = val; break;
			}
		}

		public double Milibars		{ get { return m_val; } set { SetValue(value, Units.Milibars); } }
		/// <summary>
		/// Rounds to a whole number with group separators, e.g. 1013.25 becomes "1,013" under a
		/// culture that uses commas.
		/// </summary>
		public string MilibarsStr	{ get { return m_val.ToString("#,0"); } }

		public string ToString(Units units)
		{
			switch (units)
			{
				case Units.Milibars:	return MilibarsStr + " mb";
			}				
			return "UNKNOWN";
		}
	}
}

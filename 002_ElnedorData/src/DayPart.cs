/*
 * Holds one half of a forecast day, read from an XML node: display text, two icon codes, humidity
 * and precipitation percentages, and a Wind parsed from the "wind" child. The numbers are stored
 * as read, and the two string properties turn the percentages into text for display.
 */
using System;
using System.Xml;

using AAD.Utility;

namespace Elnedor.Data
{
	public class DayPart 
	{
		private String	m_displayText;
		private Int32	m_displayIcon;
		private Int32	m_originalIcon;
		private Int32	m_perHumidity;
		private Int32	m_perPrecipitation;
		private Wind	m_wind;

		public static DayPart GetDayPart(XmlNode parent)
		{
			String	disp = AAD.Utility.XmlDocument.GetText(   parent, "display/text");
			// Each numeric read passes -1 as its last argument. The string properties below treat
			// any negative value as N/A, so -1 reads as not available.
			Int32	icon = AAD.Utility.XmlDocument.GetInt(    parent, "display/icon", -1);
			Int32	orgn = AAD.Utility.XmlDocument.GetInt(    parent, "display/originalIcon", -1);
			Int32	humi = AAD.Utility.XmlDocument.GetInt(    parent, "humidity/percentage", -1);
			Int32	prec = AAD.Utility.XmlDocument.GetInt(    parent, "precipitation/percentage", -1);
			Wind	wind = Wind.GetWind(          parent.SelectSingleNode("wind"));

			return new DayPart(disp, icon, orgn, humi, prec, wind);
		}

		public String DisplayText
		{ 
			get { return m_displayText; }
		}

		public Int32 DisplayIcon
		{ 
			get { return m_displayIcon; }
		}
		
		public Int32 OriginalIcon
		{
			get { return m_originalIcon;}
		}
			

        public Int32 HumidityPercentage
		{
			get
			{
				return m_perHumidity;
			}
		}

		public String HumidityPercentageStr
		{
			get 
			{
				// Only negative values map to N/A. For example, 0 gives "0 %" and 65 gives "65 %";
				// the leading "" makes the + build a string.
				if (m_perHumidity < 0)
					return "N/A";
				else
					return ("" + m_perHumidity + " %");
			}
		}

		public Int32 PrecipitationPercentage
		{
			get
			{
				return m_perPrecipitation;
			}
		}

		public String PrecipitationPercentageStr
		{
			get 
			{
				// Same rule as humidity: -1 gives "N/A", and 40 gives "40 %".
				if (m_perPrecipitation < 0)
					return "N/A";
				else
					return ("" + m_perPrecipitation + " %");
			}
		}

		public Wind Wind
		{
			get { return m_wind; }
		}

		
		// Public Constructor
		public DayPart(String display,
					   Int32  icon,
					   Int32  originalIcon,
					   Int32  humid, // humidity
					   Int32  precip, // precipitation
					   Wind   wind)
		{
			m_displayText		= display;
			m_displayIcon		= icon;
			m_originalIcon		= originalIcon;
			m_perHumidity		= humid;
			m_perPrecipitation	= precip;
			m_wind				= wind;
		}
	}
}

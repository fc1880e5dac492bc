/*
 * Builds a DateTime from the year, month, day, hour, min and sec values under an XML node. It
 * returns DateTime.MinValue when the year reads as 0, which means no timestamp.
 */
using System;
using System.Xml;
using AAD.Utility;

namespace Elnedor.Data
{
	public class TimeStamp
	{
		public static DateTime GetTimeStamp(XmlNode parent)
		{
			if (AAD.Utility.XmlDocument.GetInt(parent, "year") == 0)
			{
				return DateTime.MinValue;
			}
			else
			{
				return new DateTime(
					AAD.Utility.XmlDocument.GetInt(parent, "year"),
					AAD.Utility.XmlDocument.GetInt(parent, "month"),
					AAD.Utility.XmlDocument.GetInt(parent, "day"),
					AAD.Utility.XmlDocument.GetInt(parent, "hour"),
					AAD.Utility.XmlDocument.GetInt(parent, "min"),
					AAD.Utility.XmlDocument.GetInt(parent, "sec")
					);
			}
		}
	}
}

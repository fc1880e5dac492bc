using System;
using System.Globalization;
using System.Xml;

namespace AAD.Utility
{
	/// <summary>
	/// Reads the inner text of the node at an XPath below a parent node. A missing node, or a
	/// missing parent, gives the default.
	/// </summary>
	public class XmlDocument
	{
		public static string GetText(XmlNode parent, string xpath, string defvalue)
		{
			XmlNode node = (parent == null) ? null : parent.SelectSingleNode(xpath);
			if (node == null)
				return defvalue;
			return node.InnerText;
		}

		public static string GetText(XmlNode parent, string xpath)
		{
			return GetText(parent, xpath, "");
		}

		public static int GetInt(XmlNode parent, string xpath, int defvalue)
		{
			string text = GetText(parent, xpath, null);
			if (text == null)
				return defvalue;
			return Convert.ToInt32(text.Trim(), CultureInfo.InvariantCulture);
		}

		public static int GetInt(XmlNode parent, string xpath)
		{
			return GetInt(parent, xpath, 0);
		}

		public static double GetDouble(XmlNode parent, string xpath, double defvalue)
		{
			string text = GetText(parent, xpath, null);
			if (text == null)
				return defvalue;
			return Convert.ToDouble(text.Trim(), CultureInfo.InvariantCulture);
		}

		public static double GetDouble(XmlNode parent, string xpath)
		{
			return GetDouble(parent, xpath, 0);
		}
	}
}

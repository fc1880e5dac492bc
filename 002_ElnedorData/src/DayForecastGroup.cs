using System;
using System.Xml;
using System.Collections;

namespace Elnedor.Data
{
	public class DayForecastGroup : ArrayList 
	{
		public DayForecastGroup()
		{
		}

		/// <summary>
		/// The list is replaced rather than appended to. Entries keep document order, and no
		/// matches leaves it empty.
		/// </summary>
		public void AddForcastsFromXML(XmlNode parent)
		{
			// Claer the current group
			Clear();

			// OK Add the forcast groups to Array
			XmlNodeList nodes = parent.SelectNodes("forecastDay");

			// Add to Array
			foreach (XmlNode node in nodes)
				this.Add(DayForecast.GetDayForecast(node));
			
		}
	}
}

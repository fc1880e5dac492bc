using System;
using System.Data;
using System.Windows.Forms;
using Elnedor.Data;

namespace Elnedor.NET
{
   /// <summary>
   /// Lists the cities found around a point on the map. After OK, SelectID is the chosen row's
   /// index in the view that was passed in, or -1 when no city was chosen.
   /// </summary>
   public class SelectNearbyCity : System.Windows.Forms.Form
   {
      private ListView m_cityList;

      public SelectNearbyCity(DataView cities, Distance delta)
      {
         m_cityList = SelectCityList.CreateList("City", "Country");
         for (int row = 0; row < cities.Count; ++row)
         {
            ListViewItem item = m_cityList.Items.Add(cities[row]["displayName"].ToString());
            item.SubItems.Add(cities[row]["country"].ToString());
            item.Tag = row;
         }

         this.Text = "Add Nearby City";
         SelectCityList.LayoutDialog(this, string.Format("Cities within {0} north, south, east and west of the point:",
            delta.ToString(Settings.Units)), m_cityList, true);
      }

      public int SelectID
      {
         get { return SelectCityList.GetSelectedTag(m_cityList); }
      }
   }
}

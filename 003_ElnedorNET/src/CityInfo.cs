/*
 * Fills a two-column list with a city's date, time, zone, sun times, position and codes, all
 * worked out at one UTC instant, and adds rows relating it to the home city when one is given.
 * With a home city it also docks a CityInfoPanel for it above the buttons. That panel's info event
 * opens a second CityInfo for home with no home of its own, so the nesting stops there.
 */
using System;
using System.Windows.Forms;
using Elnedor.Controls;
using Elnedor.Data;

namespace Elnedor.NET
{
   /// <summary>
   /// Shows a city's details and, when a home city is given, how it relates to home, with a panel
   /// for the home city whose info button shows the home city's own details.
   /// </summary>
   public class CityInfo : System.Windows.Forms.Form
   {
      private ListView m_details;

      public CityInfo(City city, City home)
      {
         // One instant serves every row and the home panel, so the times agree with each other.
         DateTime utcTime = TimeZoneBase.GetUTCNow();
         // Sunrise, noon, sunset and summer time are all taken at this city-local time.
         DateTime localTime = city.TimeZone.ToLocalTime(utcTime);

         m_details = SelectCityList.CreateList("Detail", "Value");
         AddDetail("Country", city.Country.DisplayName);
         AddDetail("Local date", localTime.ToLongDateString());
         AddDetail("Local time", FormatTime(localTime));
         AddDetail("Time zone", city.TimeZone.DisplayName);
         AddDetail("Summer time", city.TimeZone.IsDaylightSavingTime(localTime) ? "Yes" : "No");
         AddDetail("Summer time dates", city.TimeZone.GetDSTDates(localTime, ""));
         AddDetail("Sunrise", FormatTime(city.GetSunrise(localTime)));
         AddDetail("Noon", FormatTime(city.GetNoon(localTime)));
         AddDetail("Sunset", FormatTime(city.GetSunset(localTime)));
         AddDetail("Latitude", city.Position.Latitude.ToString());
         AddDetail("Longitude", city.Position.Longitude.ToString());
         AddDetail("Airport", city.Airport);
         AddDetail("Weather station", city.WeatherStation);
         AddDetail("Area code", city.AreaCode);
         if (home != null)
         {
            AddDetail("Distance from home", home.GetDistance(city).ToString(Settings.Units));
            AddDetail("Dial code from home", home.GetDialCode(city));
            // The offset is asked for at home's local time of the same instant.
            AddDetail("Time offset from home", home.GetTimeOffset(city, home.TimeZone.ToLocalTime(utcTime)));
         }

         this.Text = "City Information";
         SelectCityList.LayoutDialog(this, city.DisplayName, m_details, false);

         if (home != null)
         {
            CityInfoPanel homePanel = new CityInfoPanel(home, false);
            // The panel takes the dialog's font before its height is read from it.
            homePanel.Font = this.Font;
            homePanel.Height = homePanel.GetRequiredDimensions().Height;
            homePanel.Dock = DockStyle.Bottom;
            homePanel.BorderStyle = CityInfoPanel.BORDER_STYLE.ALL;
            homePanel.CityInfo += new CityInfoPanelCityInfoEventHandler(this.HomePanel_CityInfo);
            // Just after the list, so that it is docked above the buttons.
            this.Controls.Add(homePanel);
            this.Controls.SetChildIndex(homePanel, 1);
            // The panel shows home at the same instant as the details above.
            homePanel.UTCTime = utcTime;
         }
      }

      private void AddDetail(string name, string value)
      {
         m_details.Items.Add(name).SubItems.Add(value);
      }

      private static string FormatTime(DateTime time)
      {
         // Times follow the user's main display format.
         return TimeFormatHelper.FormatTime(Settings.MainDisplayTimeFormat, time);
      }

      private void HomePanel_CityInfo(object sender, CityInfoPanelCityInfoEventArgs e)
      {
         CityInfo frm = new CityInfo(e.City, null);
         frm.ShowDialog(this);
      }
   }
}

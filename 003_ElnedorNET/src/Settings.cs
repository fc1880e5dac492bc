/*
 * Holds every setting in static fields. GetSettings loads the settings table and reads each key
 * into its field, turning integers into enums, flags and a distance and parsing the window bounds.
 * SaveSettings writes the fields back as text and then saves the table. Cities is refilled rather
 * than replaced, and callers read and set the properties between these calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elnedor.Data;

namespace Elnedor.NET
{
   /// <summary>
   /// The program's settings, kept in DataSetCollection's settings table: settings.csv beside the
   /// program once saved, the Settings.csv resource before that. Numbers and flags are stored as
   /// integers, and no stored value holds a comma.
   /// </summary>
   public class Settings
   {
      #region Setting Names

      /// <summary>
      /// Keys in the settings table. GetSettings reads all of them; SaveSettings writes all but
      /// LONG_COUNTRY_NAMES and NEARBY_DISTANCE, whose properties have no setter.
      /// </summary>
      private const string HOME_CITY = "home_city";
      private const string CITIES = "cities";
      private const string UNITS = "units";
      private const string TIME_FORMAT = "time_format";
      private const string DAY_NIGHT_SHADOW = "day_night_shadow";
      private const string SHOW_STATUS_BAR = "show_status_bar";
      private const string SHOW_MAP_TOOLTIP = "show_map_tooltip";
      private const string MAINTAIN_MAP_ASPECT_RATIO = "maintain_map_aspect_ratio";
      private const string LONG_COUNTRY_NAMES = "long_country_names";
      private const string GRID_HEIGHT = "grid_height";
      private const string WINDOW_BOUNDS = "window_bounds";
      private const string WINDOW_STATE = "window_state";
      private const string NEARBY_DISTANCE = "nearby_distance";
      private const string ACTIVE_TAB = "active_tab";

      #endregion

      #region Values

      /// <summary>
      /// The grids and the map keep this object, so it is loaded in place and never replaced.
      /// </summary>
      private static CityGroup m_cities = new CityGroup();
      /// <summary>
      /// Stored as the enum's integer: 0 for kilometers, 1 for miles, 2 for nautical miles.
      /// </summary>
      private static Distance.Units m_units;
      private static TimeFormat m_mainDisplayTimeFormat;
      private static bool m_dayNightShadow;
      private static bool m_showStatusBar;
      private static bool m_showMapTooltip;
      private static bool m_maintainMapAspectRatio;
      private static bool m_longCountryNames;
      private static int m_gridHeight;
      private static Rectangle m_windowBounds;
      private static FormWindowState m_windowState;
      private static Distance m_nearbyDistance;
      private static int m_activeTab;

      /// <summary>
      /// Getter only: callers change the group itself, and Settings keeps the one instance.
      /// </summary>
      public static CityGroup Cities { get { return m_cities; } }
      public static Distance.Units Units { get { return m_units; } set { m_units = value; } }
      public static TimeFormat MainDisplayTimeFormat { get { return m_mainDisplayTimeFormat; } set { m_mainDisplayTimeFormat = value; } }
      public static bool DayNightShadow { get { return m_dayNightShadow; } set { m_dayNightShadow = value; } }
      public static bool ShowStatusBar { get { return m_showStatusBar; } set { m_showStatusBar = value; } }
      public static bool ShowMapTooltip { get { return m_showMapTooltip; } set { m_showMapTooltip = value; } }
      public static bool MaintainMapAspectRatio { get { return m_maintainMapAspectRatio; } set { m_maintainMapAspectRatio = value; } }
      /// <summary>
      /// Read from the table but not written by SaveSettings, so its stored value stays as loaded.
      /// </summary>
      public static bool LongCountryNames { get { return m_longCountryNames; } }
      public static int GridHeight { get { return m_gridHeight; } set { m_gridHeight = value; } }
      /// <summary>
      /// Empty until the window has been placed once.
      /// </summary>
      public static Rectangle WindowBounds { get { return m_windowBounds; } set { m_windowBounds = value; } }
      public static FormWindowState WindowState { get { return m_windowState; } set { m_windowState = value; } }
      /// <summary>
      /// How far around a point on the map cities are looked for, in both directions.
      /// </summary>
      public static Distance NearbyDistance { get { return m_nearbyDistance; } }
      public static int ActiveTab { get { return m_activeTab; } set { m_activeTab = value; } }

      #endregion

      #region Load and Save

      /// <summary>
      /// Loads the settings collection, then reads every value from it.
      /// </summary>
      public static void GetSettings()
      {
         // Runs before any value is read, so each read sees the loaded table.
         DataSetCollection.LoadAllSettings();

         // Two keys feed the group: the home city and the city list.
         m_cities.LoadFromSettings(HOME_CITY, CITIES);
         // A stored 1 gives Distance.Units.Miles. The cast accepts any integer without checking.
         m_units = (Distance.Units)DataSetCollection.GetSettingInt(UNITS);
         // The time format has its own load and save pair on TimeFormatHelper under one key.
         m_mainDisplayTimeFormat = TimeFormatHelper.LoadFromSettings(TIME_FORMAT);
         // Any nonzero integer reads as true; SaveFlag writes it back as 1 or 0.
         m_dayNightShadow = DataSetCollection.GetSettingInt(DAY_NIGHT_SHADOW) != 0;
         m_showStatusBar = DataSetCollection.GetSettingInt(SHOW_STATUS_BAR) != 0;
         m_showMapTooltip = DataSetCollection.GetSettingInt(SHOW_MAP_TOOLTIP) != 0;
         m_maintainMapAspectRatio = DataSetCollection.GetSettingInt(MAINTAIN_MAP_ASPECT_RATIO) != 0;
         m_longCountryNames = DataSetCollection.GetSettingInt(LONG_COUNTRY_NAMES) != 0;
         m_gridHeight = DataSetCollection.GetSettingInt(GRID_HEIGHT);
         m_windowBounds = LoadRectangle(DataSetCollection.GetSetting(WINDOW_BOUNDS));
         // The integer is cast to FormWindowState without checking, as with units.
         m_windowState = (FormWindowState)DataSetCollection.GetSettingInt(WINDOW_STATE);
         // The stored integer is kilometers: 250 gives a Distance of 250 km, shown in whatever
         // units the user picked.
         m_nearbyDistance = new Distance(DataSetCollection.GetSettingInt(NEARBY_DISTANCE));
         m_activeTab = DataSetCollection.GetSettingInt(ACTIVE_TAB);
      }

      /// <summary>
      /// Callers change Cities in place before calling this, so everything is saved before it is
      /// read back.
      /// </summary>
      public static void ReloadSettings()
      {
         SaveSettings();
         // The fields are read back from what was just saved, so they match the table exactly.
         GetSettings();
      }

      public static void SaveSettings()
      {
         m_cities.SaveToSettings(HOME_CITY, CITIES);
         DataSetCollection.UpdateSetting(UNITS, ((int)m_units).ToString());
         TimeFormatHelper.SaveToSettings(TIME_FORMAT, m_mainDisplayTimeFormat);
         SaveFlag(DAY_NIGHT_SHADOW, m_dayNightShadow);
         SaveFlag(SHOW_STATUS_BAR, m_showStatusBar);
         SaveFlag(SHOW_MAP_TOOLTIP, m_showMapTooltip);
         SaveFlag(MAINTAIN_MAP_ASPECT_RATIO, m_maintainMapAspectRatio);
         DataSetCollection.UpdateSetting(GRID_HEIGHT, m_gridHeight.ToString());
         DataSetCollection.UpdateSetting(WINDOW_BOUNDS, SaveRectangle(m_windowBounds));
         DataSetCollection.UpdateSetting(WINDOW_STATE, ((int)m_windowState).ToString());
         DataSetCollection.UpdateSetting(ACTIVE_TAB, m_activeTab.ToString());
         // The table is written out once, after every value has been updated in it.
         DataSetCollection.SaveAllSettings();
      }

      private static void SaveFlag(string name, bool value)
      {
         DataSetCollection.UpdateSetting(name, value ? "1" : "0");
      }

      /// <summary>
      /// Rectangles are stored as "x;y;width;height", an empty one as "".
      /// </summary>
      private static string SaveRectangle(Rectangle rect)
      {
         // Rectangle.Empty, with all values zero, becomes "", which LoadRectangle turns back into
         // Empty.
         if (rect.IsEmpty)
         {
            return "";
         }
         // Semicolons keep the value free of commas. For example, X 10, Y 20, width 800 and height
         // 600 give "10;20;800;600".
         return string.Format("{0};{1};{2};{3}", rect.X, rect.Y, rect.Width, rect.Height);
      }

      private static Rectangle LoadRectangle(string value)
      {
         // An empty string splits into one empty part, so it, like any value without exactly four
         // parts, gives Empty.
         string[] parts = value.Split(';');
         if (parts.Length != 4)
         {
            return Rectangle.Empty;
         }
         // Each part must be an integer; text such as "a" makes Convert.ToInt32 throw a
         // FormatException.
         return new Rectangle(Convert.ToInt32(parts[0]), Convert.ToInt32(parts[1]),
            Convert.ToInt32(parts[2]), Convert.ToInt32(parts[3]));
      }

      #endregion
   }
}

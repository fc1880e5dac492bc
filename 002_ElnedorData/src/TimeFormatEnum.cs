/*
 * Converts a stored integer setting to a TimeFormat and back, and turns a DateTime into a short
 * display string in the chosen format.
 */
using System;

namespace Elnedor.Data
{
    public enum TimeFormat
    {
        SHORT_AMPM = 0,
        SHORT_24 = 1
    }


    public struct TimeFormatHelper
    {
        ///<summary>Load the format from db settings</summary>
        public static TimeFormat LoadFromSettings(string settingName)
        {
            int val = DataSetCollection.GetSettingInt(settingName);
            return LoadFromInt(val);
        }

        ///<summary>Load the format from int</summary>
        public static TimeFormat LoadFromInt(int val)
        {
            // Enum.ToObject does no range check, so a stored value other than 0 or 1 gives an
            // undefined TimeFormat instead of an error.
            return (TimeFormat)Enum.ToObject(typeof(TimeFormat), val);
        }


        ///<summary>Save the format to settings</summary>
        public static void SaveToSettings(string settingName, TimeFormat val)
        {
            // The setting stores the enum's numeric value as text; for example, SHORT_24 is saved
            // as "1".
            int intVal = (int)val;
            DataSetCollection.UpdateSetting(settingName, intVal.ToString());
        }


        ///<summary>Format the time for display in UI</summary>
        public static string FormatTime(TimeFormat format, DateTime time)
        {
            // This default also covers undefined TimeFormat values, giving 12-hour output such as
            // 2:05 PM in an English culture.
            string s = "h:mm tt";
            switch (format)
            {
            case TimeFormat.SHORT_AMPM:
                s = "h:mm tt";
                break;
            case TimeFormat.SHORT_24:
                s = "HH:mm";
                break;
            }

            return time.ToString(s);
        }
    }
}

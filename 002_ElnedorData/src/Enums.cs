/*
 * Enumerations for collection kind, drive side and weather data provider.
 */
namespace Elnedor.Data
{
    public enum CollectionType { TimeZones, Countries, Cities, Settings };


    /// <summary>
    /// Unknown is member zero, so default(DriveSideType) is Unknown.
    /// </summary>
    public enum DriveSideType { Unknown, Left, Right }


    public enum WeatherDataProvider { Unknown, CapeScience, TheWeatherChannel, CustomWeather, BbcWeather};


}

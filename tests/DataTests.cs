/*
 * Tests the data layer. This covers the static DataSetCollection, which loads time zones,
 * countries, cities and settings and saves settings to settings.csv. It also covers the City,
 * CityGroup, time zone, distance, sun and forecast types built on it. Several tests use City
 * before any data set is loaded, and one checks those answers against the ones given after
 * LoadCityData fills the data sets. The constructor and Dispose delete the settings file and reset
 * all data. The assembly attribute stops tests from running in parallel, because every test class
 * shares that static state and the same file.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Linq;
using System.Xml;
using AAD.Utility;
using Elnedor.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Elnedor.Tests
{
	public class DataTests : IDisposable
	{
		public const int LONDON = 234;
		public const int PARIS = 316;
		public const int NEW_YORK = 292;
		public const int MURMANSK = 281;
		public const int SYDNEY = 414;

		public DataTests()
		{
			DataSetCollection.DeletePersistentSettings();
			DataSetCollection.ResetAllData();
		}

		public void Dispose()
		{
			DataSetCollection.DeletePersistentSettings();
			DataSetCollection.ResetAllData();
		}

		internal static void LoadCityData()
		{
			// The same four loads after which the first test finds CityDataSetsLoaded true.
			DataSetCollection.LoadAllTimeZones();
			DataSetCollection.LoadAllCountries();
			DataSetCollection.LoadAllCities();
			DataSetCollection.LoadAllSettings();
		}

		[Fact]
		public void DataSetCollectionLoadsLooksUpSavesAndDeletesSettings()
		{
			// Each load returns its table, so row counts can be checked directly; later tests rely
			// on 520 cities and 90 time zones.
			Assert.Equal(90, DataSetCollection.LoadAllTimeZones().Rows.Count);
			Assert.Equal(221, DataSetCollection.LoadAllCountries().Rows.Count);
			Assert.Equal(520, DataSetCollection.LoadAllCities().Rows.Count);
			Assert.NotNull(DataSetCollection.LoadAllSettings());
			Assert.True(DataSetCollection.CityDataSetsLoaded());
			Assert.Equal("London", DataSetCollection.GetCity(LONDON)["displayName"]);
			Assert.Equal("France", DataSetCollection.GetCountry("FR")["displayName"]);
			Assert.Equal(-600, DataSetCollection.GetTimeZone(255)["bias"]);

			// The second update to the same key replaces the value rather than adding a row, so
			// the file holds test_value,34.
			DataSetCollection.UpdateSetting("test_value", "12");
			DataSetCollection.UpdateSetting("test_value", "34");
			DataSetCollection.SaveAllSettings();
			string saved = Path.Combine(AssemblyResources.GetAssemblyLocation(), "settings.csv");
			Assert.Contains("test_value,34", File.ReadAllText(saved));
			// A value containing the comma that separates fields in the file still comes back
			// whole from memory.
			DataSetCollection.UpdateSetting("test_text", "a,b");
			Assert.Equal("a,b", DataSetCollection.GetSetting("test_text"));
			DataSetCollection.UpdateSetting("test_text", "c,d");
			Assert.Equal("c,d", DataSetCollection.GetSetting("test_text"));

			// Read back from the saved file, both by a single lookup and by a full load.
			DataSetCollection.ResetAllData();
			// After ResetAllData only the file remains, so reading 34 here proves the save.
			Assert.Equal(34, DataSetCollection.GetSettingInt("test_value"));
			DataSetCollection.LoadAllSettings();
			Assert.Equal("34", DataSetCollection.GetSetting("test_value"));

			DataSetCollection.DeletePersistentSettings();
			Assert.False(File.Exists(saved));
			DataSetCollection.ResetAllData();
			Assert.Equal("none", DataSetCollection.GetSetting("test_value", "none"));
		}

		[Fact]
		public void CitiesLoadOnAThreadAndReportWhenDone()
		{
			// Settings is a starting value the handler must overwrite; done lets the test wait for
			// the loading thread.
			CollectionType loaded = CollectionType.Settings;
			ManualResetEvent done = new ManualResetEvent(false);
			CollectionEventHandler handler = delegate(object sender, CollectionEventArgs e) { loaded = e.Type; done.Set(); };
			DataSetCollection.AsyncLoadAllCities(handler);
			// Asked again, or at once, while the thread is still reading: no second load starts.
			DataSetCollection.AsyncLoadAllCities(handler);
			// LoadAllCities returns null while the thread is still loading, so either the load is
			// still running or it has already signalled.
			Assert.True(DataSetCollection.LoadAllCities() == null || done.WaitOne(0));

			// Waits at most 30 seconds; the handler must report CollectionType.Cities, and the
			// view then holds all 520 cities.
			Assert.True(done.WaitOne(30000));
			Assert.Equal(CollectionType.Cities, loaded);
			Assert.Equal(520, DataSetCollection.GetCitiesView().Count);

			// The other collections load side by side.
			CountdownEvent others = new CountdownEvent(3);
			CollectionEventHandler signal = delegate(object sender, CollectionEventArgs e) { others.Signal(); };
			DataSetCollection.AsyncLoadAllTimeZones(signal);
			DataSetCollection.AsyncLoadAllCountries(signal);
			DataSetCollection.AsyncLoadAllSettings(signal);
			Assert.True(others.Wait(30000));
			Assert.True(DataSetCollection.CityDataSetsLoaded());
			Assert.Equal(90, DataSetCollection.GetTimeZonesView().Count);
		}

		[Fact]
		public void CityCountryAndTimeZoneAreTheSameFromArraysAndDataSets()
		{
			DateTime summer = new DateTime(2024, 7, 1, 12, 0, 0);
			// Joins every field read from a city, its country and its time zone into one string,
			// so one comparison covers them all; offset and summer dates use 1 July 2024.
			Func<City, string> describe = delegate(City c)
			{
				return string.Join("|", c.DisplayName, c.AreaCode, c.Airport, c.WeatherStation, c.BbcWeatherID,
					c.Position.Latitude, c.Position.Longitude, c.Country.DisplayName, c.Country.InternationalDialCode,
					c.Country.InternationalAccessCode, c.Country.AreaCodePrefix, c.Country.DriveSideStr,
					c.TimeZone.DisplayName, c.TimeZone.StandardName, c.TimeZone.GetUtcOffset(summer),
					c.TimeZone.GetDSTDates(summer, ""));
			};

			// Nothing is loaded yet, so these City objects take their data from the built-in
			// arrays; the same ids after LoadCityData read the data sets.
			Assert.False(DataSetCollection.CityDataSetsLoaded());
			string fromArrays = describe(new City(LONDON)) + describe(new City(SYDNEY)) + describe(new City(429));
			LoadCityData();
			string fromDataSets = describe(new City(LONDON)) + describe(new City(SYDNEY)) + describe(new City(429));

			Assert.Equal(fromArrays, fromDataSets);
			Assert.Contains("London|207|LHR", fromArrays);
			// Dial codes of three more countries, read once the data sets are loaded.
			Assert.Equal("389|992|58", string.Join("|", new Country("MK").InternationalDialCode,
				new Country("TJ").InternationalDialCode, new Country("VE").InternationalDialCode));
			// An unknown id throws Exception itself; Assert.Throws needs that exact type, not a
			// subclass.
			Assert.Throws<Exception>(() => new City(9999));
		}

		[Fact]
		public void CityGroupKeepsAHomeAndSavesItFirst()
		{
			DataSetCollection.LoadAllSettings();
			CityGroup group = new CityGroup();
			group.AddCity(LONDON);
			group.AddCity(PARIS);
			group.AddCity(NEW_YORK);
			// The second Paris is ignored, leaving three cities, and London, added first, stays
			// home.
			group.AddCity(PARIS);
			Assert.Equal(3, group.Count);
			Assert.Equal(LONDON, group.HomeCity.Index);

			group.SetHomeCityID(PARIS);
			Assert.StartsWith(PARIS + ";", group.SaveToString());
			// From Paris, London is dialled as access code, country code and area code, "00 44
			// 207". In January Paris is one hour ahead, and the text keeps its trailing space.
			Assert.Equal("00 44 207", group.GetDialCodeFromHome(group.Find(LONDON)));
			Assert.Equal("1 hour behind ", group.GetTimeOffsetFromHome(group.Find(LONDON), new DateTime(2024, 1, 10)));

			// Removing the home city never leaves the group without one; another city takes over.
			group.RemoveCity(PARIS);
			Assert.Equal(2, group.Count);
			Assert.NotNull(group.HomeCity);
			Assert.NotEqual(PARIS, group.HomeCity.Index);

			group.SetHomeCityID(NEW_YORK);
			// Home and city list go under two separate settings keys and come back through a new
			// group.
			group.SaveToSettings("test_home", "test_cities");
			CityGroup loaded = new CityGroup();
			loaded.LoadFromSettings("test_home", "test_cities");
			Assert.Equal(2, loaded.Count);
			Assert.Equal(NEW_YORK, loaded.HomeCity.Index);
			Assert.NotNull(loaded.Find(LONDON));
		}

		[Fact]
		public void TimeZoneChangesToSummerTimeOnTheRightDays()
		{
			// These cities read the built-in arrays; the data sets are loaded only for the switch
			// at the end.
			City london = new City(LONDON);
			City newYork = new City(NEW_YORK);
			City sydney = new City(SYDNEY);

			// London changes on the last Sunday of March 2024 (31st) and of October (27th).
			Assert.Equal(TimeSpan.Zero, london.TimeZone.GetUtcOffset(new DateTime(2024, 3, 30, 12, 0, 0)));
			// Noon on 30 March is still UTC, 1 April is one hour ahead, and 28 October is back to
			// UTC.
			Assert.Equal(TimeSpan.FromHours(1), london.TimeZone.GetUtcOffset(new DateTime(2024, 4, 1, 12, 0, 0)));
			Assert.Equal(TimeSpan.Zero, london.TimeZone.GetUtcOffset(new DateTime(2024, 10, 28, 12, 0, 0)));
			Assert.Equal(new DateTime(2024, 7, 1, 13, 0, 0), london.TimeZone.ToLocalTime(new DateTime(2024, 7, 1, 12, 0, 0)));
			Assert.Equal(new DateTime(2024, 1, 1, 12, 0, 0), london.TimeZone.ToLocalTime(new DateTime(2024, 1, 1, 12, 0, 0)));

			// New York: second Sunday of March (10th) and first Sunday of November (3rd).
			Assert.Equal(new DateTime(2024, 3, 9, 7, 0, 0), newYork.TimeZone.ToLocalTime(new DateTime(2024, 3, 9, 12, 0, 0)));
			// New York is UTC-5 before 10 March, so 12:00 UTC on 9 March is 07:00, and UTC-4 after
			// it, so 12:00 on 11 March is 08:00.
			Assert.Equal(new DateTime(2024, 3, 11, 8, 0, 0), newYork.TimeZone.ToLocalTime(new DateTime(2024, 3, 11, 12, 0, 0)));
			Assert.True(newYork.TimeZone.IsDaylightSavingTime(new DateTime(2024, 11, 2, 12, 0, 0)));
			Assert.False(newYork.TimeZone.IsDaylightSavingTime(new DateTime(2024, 11, 4, 12, 0, 0)));

			// Sydney's summer spans the new year.
			Assert.True(sydney.TimeZone.IsDaylightSavingTime(new DateTime(2024, 1, 15)));
			Assert.False(sydney.TimeZone.IsDaylightSavingTime(new DateTime(2024, 7, 15)));

			// Switched to Hawaii, which has no summer time, once the data sets are loaded.
			LoadCityData();
			// SetTimeZone replaces the rules of this City's time zone in place, so London now
			// reports -10 hours even in July.
			london.TimeZone.SetTimeZone(2);
			Assert.Equal(TimeSpan.FromHours(-10), london.TimeZone.GetUtcOffset(new DateTime(2024, 7, 1, 12, 0, 0)));
		}

		[Fact]
		public void DistancesBetweenKnownCities()
		{
			City london = new City(LONDON);
			Assert.InRange(london.GetDistance(new City(PARIS)).Kilometers, 338, 348);
			Assert.InRange(london.GetDistance(new City(NEW_YORK)).Kilometers, 5550, 5590);
			Distance toSydney = london.GetDistance(new City(SYDNEY));
			Assert.InRange(toSydney.Kilometers, 16950, 17050);
			// Miles are kilometres divided by 1.609344; the string is compared to zero decimal
			// places.
			Assert.Equal(toSydney.Kilometers / 1.609344, Convert.ToDouble(toSydney.MilesStr), 0);
			Assert.EndsWith(" km", toSydney.ToString(Distance.Units.Kilometers));
		}

		[Fact]
		public void SunriseAndSunsetMatchPublishedTimes()
		{
			City london = new City(LONDON);
			City newYork = new City(NEW_YORK);
			// Published: London 21 June 2024 04:43 and 21:21 BST, 21 December 2024 08:04 and 15:53 GMT;
			// New York 21 June 2024 05:25 and 20:31 EDT.
			AssertNear(new DateTime(2024, 6, 21, 4, 43, 0), london.GetSunrise(new DateTime(2024, 6, 21, 15, 0, 0)));
			AssertNear(new DateTime(2024, 6, 21, 21, 21, 0), london.GetSunset(new DateTime(2024, 6, 21)));
			AssertNear(new DateTime(2024, 12, 21, 8, 4, 0), london.GetSunrise(new DateTime(2024, 12, 21)));
			AssertNear(new DateTime(2024, 12, 21, 15, 53, 0), london.GetSunset(new DateTime(2024, 12, 21)));
			AssertNear(new DateTime(2024, 6, 21, 5, 25, 0), newYork.GetSunrise(new DateTime(2024, 6, 21)));
			AssertNear(new DateTime(2024, 6, 21, 20, 31, 0), newYork.GetSunset(new DateTime(2024, 6, 21)));
			// Solar noon in London on 21 June, 13:02 summer time.
			AssertNear(new DateTime(2024, 6, 21, 13, 2, 0), london.GetNoon(new DateTime(2024, 6, 21)));
		}

		[Fact]
		public void PolarDaysStillHaveSunriseAndSunset()
		{
			City murmansk = new City(MURMANSK);
			DateTime winter = new DateTime(2024, 12, 21);
			// In polar night, sunrise and sunset are the same instant on the day asked for. In the
			// midnight sun, sunrise is the start of the day and sunset 23:59.
			Assert.Equal(murmansk.GetSunrise(winter), murmansk.GetSunset(winter));
			Assert.Equal(winter.Date, murmansk.GetSunset(winter).Date);

			DateTime summer = new DateTime(2024, 6, 21);
			Assert.Equal(summer, murmansk.GetSunrise(summer));
			Assert.Equal(new DateTime(2024, 6, 21, 23, 59, 0), murmansk.GetSunset(summer));
		}

		[Fact]
		public void ShadowLineHasNightOnTheFarSideOfTheSun()
		{
			bool posLon = true;
			// Noon UTC at the June solstice: day over London, night over Sydney (22:00 there).
			Position[] edge = GeoCalculator.CalcDayNightShadowEdge(new DateTime(2024, 6, 21, 12, 0, 0), ref posLon);
			// Positions run from longitude -180 to 180, and posLon comes back false for noon UTC
			// in June but true in December.
			Assert.Equal(GeoCalculator.SHADOW_EDGE_POINTS, edge.Length);
			Assert.Equal(-180.0, edge[0].Longitude);
			Assert.Equal(180.0, edge[edge.Length - 1].Longitude);
			Assert.False(posLon);
			// London lies north of the line at longitude 0 and Sydney south of it at 151.1, and at
			// 180 the line sits between 60 and 70 degrees north.
			Assert.True(51.5 > LineLatitude(edge, 0.0));
			Assert.True(-33.9 < LineLatitude(edge, 151.1));
			Assert.InRange(LineLatitude(edge, 180.0), 60, 70);

			GeoCalculator.CalcDayNightShadowEdge(new DateTime(2024, 12, 21, 12, 0, 0), ref posLon);
			Assert.True(posLon);
		}

		[Fact]
		public void CitiesInAreaCountryAndTimeZone()
		{
			City london = new City(LONDON);
			// Within 50 km of London: London itself but not Paris; 400 km adds at least one more
			// city.
			DataView near = london.GetNearbyCities(new Distance(50));
			Assert.Contains(near.Cast<DataRowView>(), r => (int)r["id"] == LONDON);
			Assert.DoesNotContain(near.Cast<DataRowView>(), r => (int)r["id"] == PARIS);
			Assert.InRange(london.GetNearbyCities(new Distance(400)).Count, near.Count + 1, 520);

			// Country rows hold the code "UK" and time zone rows the id 85.
			Assert.All(london.GetCitiesInSameCountry().Cast<DataRowView>(), r => Assert.Equal("UK", r["country"]));
			Assert.All(london.GetCitiesInSameTimeZone().Cast<DataRowView>(), r => Assert.Equal(85, r["timeZone"]));
			Assert.Contains(london.GetCitiesInSameCountry().Cast<DataRowView>(), r => (int)r["id"] == 61);

			// The array view is its own enumerator: a second loop finds nothing until Reset.
			NearbyCitiesView view = new NearbyCitiesView(london.Position, new Distance(50), new Distance(50));
			// The first loop finds London once; the second runs zero times.
			int londons = 0, again = 0;
			foreach (CityElement c in view)
				if (c._id == LONDON) ++londons;
			foreach (CityElement c in view)
				++again;
			Assert.Equal(1, londons);
			Assert.Equal(0, again);
		}

		[Fact]
		public void ForecastDaysAreReadFromXml()
		{
			System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
			xml.LoadXml(@"<forecast><forecastDay>
				<date><year>2024</year><month>6</month><day>21</day><hour>6</hour><min>30</min><sec>0</sec></date>
				<high><temperature><ambient>77</ambient><units>1</units></temperature></high>
				<low><temperature><ambient>15</ambient><units>0</units></temperature></low>
				<dayPart><display><text>Sunny</text><icon>32</icon></display><humidity><percentage>45</percentage></humidity>
					<wind><prevailingSpeed>36</prevailingSpeed><units>2</units><prevailingDirection><degrees>270</degrees></prevailingDirection></wind></dayPart>
				<nightPart><display><text>Clear</text></display><wind/></nightPart>
				<pressure><altimeter>1013.6</altimeter><units>0</units></pressure>
				</forecastDay><forecastDay><date><year>0</year></date><dayPart/><nightPart/></forecastDay></forecast>");
			DayForecastGroup group = new DayForecastGroup();
			// Each forecastDay element becomes one DayForecast, including the second one, whose
			// fields are missing.
			group.AddForcastsFromXML(xml.DocumentElement);

			Assert.Equal(2, group.Count);
			DayForecast day = (DayForecast)group[0];
			Assert.Equal(new DateTime(2024, 6, 21, 6, 30, 0), day.Date);
			// Ambient 77 with units 1 reads as 25 C, and 15 with units 0 as 59 F, so the units
			// element sets the scale each value was given in.
			Assert.Equal("25 C", day.HighTemperature.ToString(Temperature.Units.Celsius));
			Assert.Equal("59 F", day.LowTemperature.ToString(Temperature.Units.Fahrenheit));
			Assert.Equal("Sunny", day.DayPart.DisplayText);
			Assert.Equal(32, day.DayPart.DisplayIcon);
			// Missing elements give -1 for OriginalIcon and "N/A" for precipitation and for the
			// night's empty wind.
			Assert.Equal(-1, day.DayPart.OriginalIcon);
			Assert.Equal("45 %", day.DayPart.HumidityPercentageStr);
			Assert.Equal("N/A", day.DayPart.PrecipitationPercentageStr);
			// Speed 36 with units 2 reads as 36 Km/H, and 270 degrees as from the west.
			Assert.Equal("36 Km/H from W", day.DayPart.Wind.ToString(Wind.Units.KilometersPerHour));
			Assert.Equal("N/A", day.NightPart.Wind.ToString(Wind.Units.MilesPerHour));

			XmlNode pressure = xml.SelectSingleNode("//pressure");
			Assert.Equal(1013.6, Pressure.GetPressure(pressure).Milibars);
			// Year 0 gives DateTime.MinValue, and the missing high temperature is not Valid.
			Assert.Equal(DateTime.MinValue, ((DayForecast)group[1]).Date);
			Assert.False(((DayForecast)group[1]).HighTemperature.Valid);
		}

		private static double LineLatitude(Position[] edge, double longitude)
		{
			// Returns the first edge point within one degree of the longitude; if no point is that
			// close, it throws ArgumentException.
			foreach (Position p in edge)
			{
				if (Math.Abs(p.Longitude - longitude) <= 1.0)
					return p.Latitude;
			}
			throw new ArgumentException("no point near " + longitude);
		}

		private static void AssertNear(DateTime expected, DateTime actual)
		{
			// Allows two minutes either way, and the message shows both times on failure.
			Assert.True(Math.Abs((expected - actual).TotalMinutes) <= 2, "expected " + expected + " got " + actual);
		}
	}
}

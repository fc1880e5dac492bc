using System;

namespace Elnedor.Data
{
	///========================================================================
	/// Contains all information about the data available for weather.
	/// For Example - City, Continet, Country, TimeZone, etc. This class is used
	/// for the lookup purpose and pupulated all data from list.
	///========================================================================
	public class ArrayCollection 
	{

		// Create some default objects to null pointers
		public static CityElement NoCity = new CityElement();
		/// <summary>
		/// Lookups return these on a miss, so callers receive an empty element (id 0, null names)
		/// for an unknown country or time zone.
		/// </summary>
		public static CountryElement NoCountry = new CountryElement();
		public static TimeZoneElement NoTimeZone = new TimeZoneElement();

		// some global variable
		static private Boolean _dataLoadded = false;
		/// <summary>
		/// The sizes must fit what the generated loaders write. Any slot left unfilled stays null,
		/// and the Find methods read fields of every slot without a null check.
		/// </summary>
		static private CityElement[] _arrCities = new CityElement[520];
		static private CountryElement[] _arrCountries = new CountryElement[221];
		static private TimeZoneElement[] _arrTimeZones = new TimeZoneElement[90];

		// NEW APPROACH FOR HARDCODED LIST OF DATA (.NET MODIFIED)

		static private Boolean LoadData()
		{
			// Let Load City information from generated city data
			GeneratedCityArrayData.LoadGeneratedData(_arrCities);

			// Let Load Country information from generated country data
			GeneratedCountryArrayData.LoadGeneratedData(_arrCountries);

			// Let Load Time Zone informatation from generated time zone data
			GeneratedTimeZoneArrayData.LoadGeneratedData(_arrTimeZones);
			
			_dataLoadded = true;

			return true;
		}

		public static void LoadCollections()
		{
			// Loading runs once per process. The flag is set only after all three loaders return,
			// so a loader that throws leaves it false and the next call loads again.
			if (_dataLoadded)
				return;
			
			LoadData();
	
		}

		public static CityElement[] GetCities()
		{
			// Each getter loads on first use, so callers need not call LoadCollections first. The
			// array itself is returned, so changes made by a caller are seen by every later
			// lookup.
			if (_dataLoadded)
			{
				return _arrCities;
			}
			
			LoadData();
		
			return _arrCities;
		}

		public static CountryElement[] GetCountries()
		{
			if (_dataLoadded)
			{
				return _arrCountries;
			}
			
			LoadData();
		
			return _arrCountries;
		}

		public static TimeZoneElement[] GetTimeZones()
		{
			if (_dataLoadded)
			{
				return _arrTimeZones;
			}
			
			LoadData();
		
			return _arrTimeZones;
		}

		/// <summary>
		/// Linear scan on _id; the first match wins when ids repeat. A miss returns NoCity.
		/// </summary>
		public static CityElement FindCity(int index)
		{
	
			CityElement[] ary = ArrayCollection.GetCities();
			// Loop through all the Cities element to see index matches
			for (int i = 0; i < ary.Length; i++)
				if (ary[i]._id == index)
					return ary[i];
			// No city found!!
			return NoCity;
		}

		/// <summary>
		/// Compares with ==, so the match is ordinal and case-sensitive. A null isoName matches
		/// only an entry whose _iso2Name is null.
		/// </summary>
		public static CountryElement FindCountry(String isoName)
		{
			// get all the country from Populated array
			CountryElement[] ary = ArrayCollection.GetCountries();
			// Loop through all the Country element to see iso Name matches
			for (int i = 0; i < ary.Length; i++)
				if (ary[i]._iso2Name == isoName)
					return ary[i];
			// No Country found!!
			return NoCountry;
		}

		/// <summary>
		/// Returns the array position, not an id, or -1 when no display name matches exactly.
		/// </summary>
		public static int FindCountryIndexFromDisplayName(String name)
		{
			// get all the country from Populated array
			CountryElement[] ary = ArrayCollection.GetCountries();
			// Loop through all the Country element to see display name matches
			for (int i = 0; i < ary.Length; i++)
				if (ary[i]._countryName == name)
					return i;
			// No Country found!!
			return -1;
		}

		/// <summary>
		/// Matches on _index, not on the position in the array.
		/// </summary>
		public static TimeZoneElement FindTimeZone(int id)
		{
			
			// Get all Timezone from populated array 
			TimeZoneElement[] ary = ArrayCollection.GetTimeZones();
			// Loop through all the TimeZone element to see index matches
			for (int i = 0; i < ary.Length; i++)
				if (ary[i]._index == id)
					return ary[i];
			// No TimeZone found!!
			return NoTimeZone;
		}
	}
}

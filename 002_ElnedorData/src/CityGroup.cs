/*
 * Keeps a set of City objects in a Hashtable keyed by city id, with one member marked as home. The
 * home city is the origin for the distance, dial code and time offset comparisons. Enumerating the
 * group yields City values rather than dictionary entries, which the foreach loops here rely on.
 * Groups are saved as a separator-delimited id string with the home id first, through
 * DataSetCollection settings. Loading clears the group and rebuilds it with AddCity, which makes
 * the first added city home. Member order is Hashtable order, so the index-based accessors are
 * unsorted.
 */
using System;
using System.Collections;
using System.Text;
using Elnedor;

namespace Elnedor.Data
{
	// enumerator
	public class CityGroupEnumerator : IEnumerator
	{
		private CityGroupBase m_group;
		private IDictionaryEnumerator m_baseEnum;

		public CityGroupEnumerator(CityGroupBase group, IDictionaryEnumerator baseenum)
		{
			m_group = group;
			m_baseEnum = baseenum;
		}

#region IEnumerator Members
		public void Reset()
		{
			m_baseEnum.Reset();
		}
		
		public bool MoveNext()
		{
			return m_baseEnum.MoveNext();
		}
		
		public object Current
		{
			get
			{
				// Yields the entry's value, the City, so foreach over a group can cast straight to
				// City.
				return m_baseEnum.Value;
			}
		}
#endregion
	}


	public abstract class CityGroupBase : Hashtable
	{
		private City m_homeCity;

		public CityGroupBase()
		{
		}


		/// <summary>
		/// This hides Hashtable.GetEnumerator rather than overriding it. Only references typed as
		/// CityGroupBase or a subclass get City values; through a Hashtable or IEnumerable
		/// reference, enumeration yields DictionaryEntry items.
		/// </summary>
		public new virtual IEnumerator GetEnumerator()
		{
			return new CityGroupEnumerator(this, base.GetEnumerator());
		}

		/// <summary>
		/// Rebuilds each member from its id, so the copy holds new City objects. It then marks home
		/// through the setter, which picks the copy's own instance with the same index.
		/// </summary>
		public CityGroupBase(CityGroupBase src)
		{
			foreach (City c in src)
			{
				AddCity(c.Index);
			}
            if (src.m_homeCity != null)
            {
                HomeCity = src.m_homeCity;
            }
		}

		public City HomeCity
		{
			get { return m_homeCity; }
			set 
			{
				// The stored home is the group's own instance with that index, not the object
				// passed in; a non-member throws.
				City c = (City)Find(value.Index);
				if (c == null)
				{
					throw new Exception("SetHomeCity: City is not in group");
				}
	
				m_homeCity = c; 
			}
		}

		public void SetHomeCityID(int cityID)
		{
			// No membership check: an id not in the group leaves the home city null.
			m_homeCity = (City)this[cityID];
		}

		public bool IsHomeCity(City city)
		{
			// Compares by index, so a different City object for the same id still counts as home.
			return m_homeCity != null && city.Index == m_homeCity.Index;
		}

		/// <summary>
		/// An unknown id throws from the City constructor before anything is added. A duplicate id
		/// makes Hashtable.Add throw ArgumentException, which is swallowed, so the existing entry
		/// and home city stay as they were.
		/// </summary>
		public void AddCity(int cityID)
		{
			// any duplicates will fail
			City c = new City(cityID);

			try
			{
				Add(cityID, c);

				// set home if necessary
				if (m_homeCity == null)
				{
					m_homeCity = c;
				}
			}
			catch (ArgumentException)
			{
			}
			catch (Exception)
			{
				throw;
			}
		}

		public void RemoveCity(int cityID)
		{
			City c = Find(cityID);
			if (c == null)
			{
				throw new Exception("RemoveCity: City is not in group");
			}

			// reset home if necessary
			if (IsHomeCity(c))
			{
				// starting from start of list, find one that is not same as selected
				City n = GetUnorderedCityFromIndex(0);
				if (n != null && n.Index == c.Index)
				{
					n = GetUnorderedCityFromIndex(1);
				}

				m_homeCity = n;
			}
			
			// remove it
			Remove(cityID);
		}

		/// <summary>
		/// Walks the Hashtable in its own order, so an index is only stable while the group is
		/// unchanged. A negative or too large index returns null.
		/// </summary>
		public City GetUnorderedCityFromIndex(int index)
		{
			// iterate without sorting...
			int i=0;
			if (this.Count > 0)
			{
				foreach (City c in this)
				{
					if (i == index)
						return c;
					++i;
				}
			}

			return null;
		}


		// find city
		public City Find(int cityID)
		{
			// Returns null for an id not in the group.
			return (City)this[cityID];
		}



		// settings management functions


		public void LoadFromSettings(string homeSettingName, string groupSettingName)
		{
			// Loading the group makes its first id home. A stored home id above 0 then replaces
			// it; if that city is missing from the group list, it is added first. A stored home of
			// 0 or less keeps the first listed city.
			LoadFromSettings(groupSettingName);

			int home = DataSetCollection.GetSettingInt(homeSettingName);
			if (home > 0)
			{
				m_homeCity = Find(home);
				if (m_homeCity == null)
				{
					AddCity(home);
					HomeCity = Find(home);
				}
			}
		}

		public int LoadFromSettings(string settingName)
		{
			string ids = DataSetCollection.GetSetting(settingName);
			return LoadFromString(ids);
		}

		public int LoadFromString(string ids)
		{
			return LoadFromString(ids, ';');
		}

		public int LoadFromString(string ids, char sep)
		{
			// Home is reset so the first city added below becomes home, which matches SaveToString
			// writing home first.
			Clear();
			m_homeCity = null;

			// Empty pieces are skipped. For example, "12;7;" splits to "12", "7" and "", adding 12
			// as home and then 7. A non-numeric piece throws from Convert.ToInt32, leaving only
			// the cities added before it.
			string[] values = ids.Split(sep);
			foreach (string value in values)
			{
				if (value != "")
				{
					AddCity(Convert.ToInt32(value));
				}
			}

			// Duplicates are ignored by AddCity, so this can be less than the number of ids in the
			// string.
			return Count;
		}




		public void SaveToSettings(string homeSettingName, string groupSettingName)
		{
			// An empty group saves an empty home setting; a non-empty group without a home throws
			// before anything is written.
			if (this.Count > 0)
			{
				if (m_homeCity == null)
				{
					throw new Exception("SaveToSettings: HomeCity not set");
				}

				DataSetCollection.UpdateSetting(homeSettingName, HomeCity.Index.ToString());
			}
			else
			{
				DataSetCollection.UpdateSetting(homeSettingName, "");
			}
			

			SaveToSettings(groupSettingName);
		}

		public void SaveToSettings(string settingName)
		{
			DataSetCollection.UpdateSetting(settingName, SaveToString());
		}

		public string SaveToString()
		{
			return SaveToString(';');
		}

		public string SaveToString(Char sep)
		{
			StringBuilder str = new StringBuilder();
			if (this.Count == 0)
			{
				return "";
			}

			if (m_homeCity == null)
			{
				throw new Exception("SaveToSettings: HomeCity not set");
			}

			int homeid = this.HomeCity.Index;

			// Home goes first so LoadFromString restores it as home. For example, home 7 with
			// member 12 gives "7;12;". The trailing separator is skipped on reload.
			str.Append(homeid.ToString());
			str.Append(sep);
			
			// make sure home is saved first
			foreach (City c in this)
			{
				if (c.Index != homeid)
				{
					str.Append(c.Index.ToString());
					str.Append(sep);
				}
			}
			
			return str.ToString();
		}



		// comparisons

		public Distance GetDistanceFromHome(int index)
		{
			City city = GetUnorderedCityFromIndex(index);
			return GetDistanceFromHome(city);
		}

		public Distance GetDistanceFromHome(City city)
		{
			// Throws rather than return a distance for a group with no home, such as an empty one.
			if (m_homeCity == null)
			{
				throw new Exception("HomeCity not set");
			}
			return m_homeCity.GetDistance(city);
		}

		public Distance GetDistanceFromHome(Position pos)
		{
			if (m_homeCity == null)
			{
				throw new Exception("HomeCity not set");
			}
			return m_homeCity.GetDistance(pos);
		}

		public string GetDialCodeFromHome(int index)
		{
			City city = GetUnorderedCityFromIndex(index);
			return GetDialCodeFromHome(city);
		}

		public string GetDialCodeFromHome(City city)
		{
			if (m_homeCity == null)
			{
				throw new Exception("HomeCity not set");
			}
			return m_homeCity.GetDialCode(city);
		}

		public string GetTimeOffsetFromHome(int index, DateTime time)
		{
			City city = GetUnorderedCityFromIndex(index);
			return GetTimeOffsetFromHome(city, time);
		}

		public string GetTimeOffsetFromHome(City city, DateTime time)
		{
			if (m_homeCity == null)
			{
				throw new Exception("HomeCity not set");
			}
			return m_homeCity.GetTimeOffset(city, time);
		}

		public string GetDistanceFromHomeStr(int index, Distance.Units units)
		{
			City city = GetUnorderedCityFromIndex(index);
			return GetDistanceFromHomeStr(city, units);
		}

		protected string FormatDistance(Distance dist, Distance.Units units)
		{
			switch (units)
			{
				case Distance.Units.Miles: return dist.MilesStr;
				case Distance.Units.Kilometers: return dist.KilometersStr;
				case Distance.Units.NauticalMiles: return dist.NauticalMilesStr;
			}
			// Units not matched above give an empty string.
			return "";
		}

		public string GetDistanceFromHomeStr(City city, Distance.Units units)
		{
			Distance fd = GetDistanceFromHome(city);
			return FormatDistance(fd, units);
		}

		public string GetDistanceFromHomeStr(Position pos, Distance.Units units)
		{
			Distance fd = GetDistanceFromHome(pos);
			return FormatDistance(fd, units);
		}
	}
}

/*
 * Loads four comma-separated tables (time zones, cities, countries and settings) into one shared
 * static DataSet, and provides keyed lookup, update and save over them. Each CollectionWorkerBase
 * subclass supplies a table name, key column, column layout and line parser. The base class reads
 * the persisted file beside the assembly when it exists, and otherwise the embedded resource.
 * DataSetCollection owns one worker and one optional thread per table: AsyncLoad starts a
 * background full load, and LoadAll loads synchronously unless a thread is still busy. Single-item
 * getters query the loaded table, or scan the files if loading has not finished; updates and saves
 * throw until the full load has completed.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;

using AAD.Utility;

namespace Elnedor.Data
{
	//
	// Internal class to manage thread loading for specific collection
	//
	abstract class CollectionWorkerBase
	{
		/// <summary>
		/// Identifies which collection the Loaded event reports.
		/// </summary>
		readonly CollectionType m_type;
		/// <summary>
		/// Set true only after every line has been read; it is read from other threads, which is
		/// why it is volatile.
		/// </summary>
		protected volatile bool m_done;
		volatile bool m_loading;

		/// <summary>
		/// Raised on the loading thread, not on the thread that requested the load.
		/// </summary>
		public CollectionEventHandler Loaded;

		protected abstract string GetDataStreamPath();
		protected abstract string GetPersistFilename();
			
		protected abstract string GetTableName();
		protected abstract string GetPrimaryKeyColumnName();
		protected abstract int GetMinCapacity();
		protected abstract void AddColumns(DataTable tab);
		protected abstract bool AddRowData(DataTable tab, string line, string seekIndex);

		public CollectionWorkerBase(CollectionType type)
		{
			m_type = type;
		}

		public bool IsReady
		{
			get {return m_done;}
		}
		public bool IsLoading
		{
			get {return m_loading;}
		}
		void OnLoaded(TimeSpan loadTime)
		{
			if (Loaded != null)
				Loaded(this, new CollectionEventArgs(m_type, loadTime));
		}

		protected DataColumn AddNumColumn(DataTable tab, string name)
		{
			return tab.Columns.Add(name, typeof(System.Int32));
		}
		protected DataColumn AddStrColumn(DataTable tab, string name)
		{
			return tab.Columns.Add(name, typeof(System.String));
		}

		//
		// Methods and properties for thread access
		//
		public void AsyncLoadAllDataItems()
		{
			// If LoadAllDataItems throws, m_loading stays true and Loaded is never raised.
			DateTime then = DateTime.Now;
			m_loading = true;
			LoadAllDataItems();
			m_loading = false;

			OnLoaded(DateTime.Now - then);
		}
		public virtual void LoadAllDataItems()
		{
			// Cleared first, so IsReady reads false while a load is in progress.
			m_done = false;
			string line;

			// Adding the table to the shared DataSet throws if a table of that name already
			// exists, so a second full load of the same worker needs ResetAllData first. Loaders
			// on other threads add their tables one at a time.
			DataTable tab;
			lock (DataSetCollection.AllData.Tables)
				tab = DataSetCollection.AllData.Tables.Add(GetTableName());
			tab.MinimumCapacity = GetMinCapacity();
			AddColumns(tab);

			// A persisted file in the assembly folder takes precedence over the embedded resource,
			// so once SaveAllDataItems has written it, later loads read the saved rows.
			string filename = Path.Combine(AssemblyResources.GetAssemblyLocation(), GetPersistFilename());
			if (File.Exists(filename))
			{
				using (StreamReader strm = new StreamReader(filename))
				{
					while ((line = strm.ReadLine()) != null)
					{
						// Lines the parser rejects, such as a city line with fewer than twelve
						// fields, are skipped without error; a non-numeric value in a number field
						// throws from Convert.ToInt32 and ends the load with m_done still false.
						AddRowData(tab, line, "");
					}
					strm.DiscardBufferedData();
				}
			}
			else
			{
				System.IO.Stream resourceStrm = AssemblyResources.GetResourceStream(GetDataStreamPath());
				using (StreamReader strm = new StreamReader(resourceStrm))
				{
					while ((line = strm.ReadLine()) != null)
					{
						AddRowData(tab, line, "");
					}
					strm.DiscardBufferedData();
				}
			}

			m_done = true;
		}
		/// <summary>
		/// Finds one row by key without touching the shared DataSet: the row lives in a private
		/// DataSet, so changes to it are neither seen by other lookups nor saved. The key is
		/// compared as raw text against the first field, so "7" matches but "07" does not.
		/// </summary>
		public DataRow LoadSingleDataItem(string seekIndex)
		{
			string line;
			bool found = false;
			System.Data.DataSet retDataSet = new DataSet();
			DataTable tab = retDataSet.Tables.Add(GetTableName());
			AddColumns(tab);

			string filename = Path.Combine(AssemblyResources.GetAssemblyLocation(), GetPersistFilename());
			if (File.Exists(filename))
			{
				using (StreamReader strm = new StreamReader(filename))
				{
					while ((line = strm.ReadLine()) != null)
					{
						if (AddRowData(tab, line, seekIndex))
						{
							found = true;
							break;
						}
					}
					strm.DiscardBufferedData();
				}
			}
			// The resource is searched only when the persisted file is absent or has no usable
			// matching line, so a key present in both is taken from the file.
			if (!found)
			{
				System.IO.Stream resourceStrm = AssemblyResources.GetResourceStream(GetDataStreamPath());
				using (StreamReader strm = new StreamReader(resourceStrm))
				{
					while ((line = strm.ReadLine()) != null)
					{
						if (AddRowData(tab, line, seekIndex))
						{
							found = true;
							break;
						}
					}
					strm.DiscardBufferedData();
				}
			}

			if (found && retDataSet.Tables[0].Rows.Count > 0)
				return retDataSet.Tables[0].Rows[0];

			return null;
		}

		/// <summary>
		/// Rows are written without quoting, so a comma inside a value would split it on reload.
		/// Non-key values have their commas turned into semicolons, e.g. "Paris, FR" is saved as
		/// "Paris; FR" and is read back that way.
		/// </summary>
		protected string GetColData(DataRow row, int colIndex)
		{
			string coldata = row[colIndex].ToString();
			if (coldata.IndexOf(',') == -1) return coldata;

			// An embedded comma is an error in the primary key, otherwise it is replaced
			if (row.Table.Columns[colIndex].ColumnName == GetPrimaryKeyColumnName())
				throw new SystemException("Collection DataTable has invalid comma in primary key col data");

			return coldata.Replace(',', ';');
		}
		/// <summary>
		/// Overwrites the persisted file with the current shared table, one line per row in
		/// AddColumns order; DBNull cells are written as empty fields.
		/// </summary>
		public void SaveAllDataItems()
		{
			string filename = Path.Combine(AssemblyResources.GetAssemblyLocation(), GetPersistFilename());
			using (StreamWriter strm = new StreamWriter(filename, false))
			{
				DataTable tab = DataSetCollection.AllData.Tables[GetTableName()];

				int ncols = tab.Columns.Count;
				foreach (DataRow row in tab.Rows)
				{
					for (int colI=0; colI<ncols; ++colI)
					{
						strm.Write(GetColData(row, colI));
						if (colI+1 < ncols) strm.Write(",");
					}
					strm.WriteLine();
				}
				strm.Flush();
				strm.Close();
			}
		}
		public void DeletePersistentData()
		{
			string filename = Path.Combine(AssemblyResources.GetAssemblyLocation(), GetPersistFilename());
			if (File.Exists(filename))
			{
				File.Delete(filename);
			}
		}

		public DataRow SelectSingleDataItem(int seekIndex)
		{
			// Builds a DataTable.Select filter such as "indx = 5"; if several rows share the key,
			// the first match is returned.
			string sel = GetPrimaryKeyColumnName() + " = " + seekIndex.ToString();
			DataRow[] rows = DataSetCollection.AllData.Tables[GetTableName()].Select(sel);
			if (rows.Length > 0) return rows[0];
			return null;
		}
		public DataRow SelectSingleDataItem(string seekIndex)
		{
			// Single quotes are doubled for the filter syntax, so a'b becomes name = 'a''b'; a
			// null key searches for the empty string.
			string escaped = seekIndex == null ? "" : seekIndex.Replace("'", "''");
			string sel = GetPrimaryKeyColumnName() + " = '" + escaped + "'";
			DataRow[] rows = DataSetCollection.AllData.Tables[GetTableName()].Select(sel);
			if (rows.Length > 0) return rows[0];
			return null;
		}

		/// <summary>
		/// Returns the table's shared DefaultView, so a sort or filter set by one caller is seen by
		/// every other caller.
		/// </summary>
		public DataView GetDefaultDataView()
		{
			DataTable allCities = DataSetCollection.AllData.Tables[GetTableName()];
			return allCities.DefaultView;
		}

		/// <summary>
		/// Adds to the shared table; a line the parser rejects is dropped without notice.
		/// </summary>
		public void AddRowData(string line)
		{
			DataTable tab = DataSetCollection.AllData.Tables[GetTableName()];
			AddRowData(tab, line, "");
		}
		/// <summary>
		/// Fields are matched by position, so a two-field line updates only the first two columns;
		/// the last column takes the rest of the line, commas included.
		/// </summary>
		public void UpdateRowData(DataRow row, string line)
		{
			int ncols2 = row.ItemArray.GetLength(0);
			string[] cols = line.Split(new char[] { ',' }, ncols2);
			int ncols = cols.Length;
			for (int colI=0; colI<ncols2 && colI < ncols; ++colI)
			{
				// Each cell's type is taken from the value the row already holds, so a DBNull cell
				// throws the unknown-type exception, and a non-numeric field for an Int32 cell
				// throws from Convert.ToInt32.
				if (row[colI] is System.String)
					row[colI] = cols[colI];
				else if (row[colI] is System.Int32)
					row[colI] = System.Convert.ToInt32(cols[colI]);
				else
					throw new System.Exception("Unknown column type for update");
			}
		}
	}

	//
	// Internal class to manage thread loading for TimeZones
	//
	class TZWorker : CollectionWorkerBase
	{
		public TZWorker() 
			: base(CollectionType.TimeZones)
		{}

		override protected string GetDataStreamPath()
		{
			return "Elnedor.Data.Data.Timezones.csv";
		}
		override protected string GetPersistFilename()
		{
			return "Timezones.csv";
		}

		override protected string GetTableName()
		{
			return "TZ";
		}
		override protected string GetPrimaryKeyColumnName()
		{
			return "indx";
		}
		override protected int GetMinCapacity()
		{
			return 100;
		}
		override protected void AddColumns(DataTable tab)
		{
			AddNumColumn(tab, "indx");
			AddStrColumn(tab, "displayName");
			AddNumColumn(tab, "bias");
			AddStrColumn(tab, "standardName");
			AddNumColumn(tab, "standardBias");
			AddStrColumn(tab, "daylightName");
			AddNumColumn(tab, "daylightBias");
			AddNumColumn(tab, "standardDateMonth");
			AddNumColumn(tab, "standardDateDOW");
			AddNumColumn(tab, "standardDateDayIndex");
			AddNumColumn(tab, "standardDateHour");
			AddNumColumn(tab, "standardDateMin");
			AddNumColumn(tab, "daylightDateMonth");
			AddNumColumn(tab, "daylightDateDOW");
			AddNumColumn(tab, "daylightDateDayIndex");
			AddNumColumn(tab, "daylightDateHour");
			AddNumColumn(tab, "daylightDateMin");
		}
		override protected bool AddRowData(DataTable tab, string line, string seekIndex)
		{
			string[] arr = line.Split(new char[] { ',' });
			if (arr.Length > 0)
			{
				// An empty seekIndex adds every line; otherwise only the line whose first field
				// equals it as text is added.
				if (seekIndex != "" && seekIndex != arr[0]) return false;
			}
			else return false;

			// A blank, missing or "0" eighth field marks a zone with no transition dates: only the
			// first seven columns are filled and the rest stay DBNull. Otherwise all seventeen
			// fields are converted.
			if (arr.Length > 7 && arr[7] != "" && arr[7] != "0")
			{
				tab.Rows.Add(new object[] { 
									System.Convert.ToInt32(arr[0]),
									arr[1],
									System.Convert.ToInt32(arr[2]),
									arr[3],
									System.Convert.ToInt32(arr[4]),
									arr[5],
									System.Convert.ToInt32(arr[6]),
									System.Convert.ToInt32(arr[7]),
									System.Convert.ToInt32(arr[8]),
									System.Convert.ToInt32(arr[9]),
									System.Convert.ToInt32(arr[10]),
									System.Convert.ToInt32(arr[11]),
									System.Convert.ToInt32(arr[12]),
									System.Convert.ToInt32(arr[13]),
									System.Convert.ToInt32(arr[14]),
									System.Convert.ToInt32(arr[15]),
									System.Convert.ToInt32(arr[16])
					});
				return true;
			}
			else if (arr.Length > 0)
			{
				tab.Rows.Add(new object[] {
									System.Convert.ToInt32(arr[0]),
									arr[1],
									System.Convert.ToInt32(arr[2]),
									arr[3],
									System.Convert.ToInt32(arr[4]),
									arr[5],
									System.Convert.ToInt32(arr[6])
					});
				return true;
			}
			return false;
		}
	}

	//
	// Internal class to manage thread loading for cities
	//
	class CityWorker : CollectionWorkerBase
	{
		public CityWorker() 
			: base(CollectionType.Cities)
		{}

		override protected string GetDataStreamPath()
		{
			return "Elnedor.Data.Data.Cities.csv";
		}
		override protected string GetPersistFilename()
		{
			return "Cities.csv";
		}

		override protected string GetTableName()
		{
			return "Cities";
		}
		override protected string GetPrimaryKeyColumnName()
		{
			return "id";
		}
		override protected int GetMinCapacity()
		{
			return 500;
		}
		override protected void AddColumns(DataTable tab)
		{
			AddNumColumn(tab, "id");
			AddStrColumn(tab, "displayName");
			AddStrColumn(tab, "country");
			AddNumColumn(tab, "usesDST");
			AddNumColumn(tab, "timeZone");
			AddStrColumn(tab, "areaCode");
			AddNumColumn(tab, "latitude");
			AddNumColumn(tab, "longitude");
			AddStrColumn(tab, "airport");
			AddStrColumn(tab, "weatherStation");
			AddStrColumn(tab, "weatherComID");
			AddNumColumn(tab, "bbcWeatherID");
		}
		override protected bool AddRowData(DataTable tab, string line, string seekIndex)
		{
			string[] arr = line.Split(new char[] { ',' });
			if (arr.Length > 0)
			{
				if (seekIndex != "" && seekIndex != arr[0]) return false;
			}
			else return false;

			// Lines with fewer than twelve fields, including blank lines, are rejected; fields
			// past the twelfth are ignored.
			if (arr.Length >= 12)
			{
				tab.Rows.Add(new object[] { 
									System.Convert.ToInt32(arr[0]),
									arr[1],
									arr[2],
									System.Convert.ToInt32(arr[3]),
									System.Convert.ToInt32(arr[4]),
									arr[5],
									System.Convert.ToInt32(arr[6]),
									System.Convert.ToInt32(arr[7]),
									arr[8],
									arr[9],
									arr[10],
									System.Convert.ToInt32(arr[11])
					});
				return true;
			}
			return false;
		}
	}

	//
	// Internal class to manage thread loading for country information
	//
	class CountryWorker : CollectionWorkerBase
	{
		public CountryWorker() 
			: base(CollectionType.Countries)
		{}
	
		override protected string GetDataStreamPath()
		{
			return "Elnedor.Data.Data.Countries.csv";
		}
		override protected string GetPersistFilename()
		{
			return "Countries.csv";
		}

		override protected string GetTableName()
		{
			return "Countries";
		}
		override protected string GetPrimaryKeyColumnName()
		{
			return "iso2Name";
		}
		override protected int GetMinCapacity()
		{
			return 100;
		}
		override protected void AddColumns(DataTable tab)
		{
			AddStrColumn(tab, "iso2Name");
			AddStrColumn(tab, "iso3Name");
			AddStrColumn(tab, "displayName");
			AddStrColumn(tab, "peopleName");
			AddNumColumn(tab, "isoNumber");
			AddStrColumn(tab, "intDialCode");
			AddStrColumn(tab, "intAccessCode");
			AddStrColumn(tab, "areaCodePrefix");
			AddNumColumn(tab, "carDriveSide");
		}
		override protected bool AddRowData(DataTable tab, string line, string seekIndex)
		{
			string[] arr = line.Split(new char[] { ',' });
			if (arr.Length > 0)
			{
				if (seekIndex != "" && seekIndex != arr[0]) return false;
			}
			else return false;

			// Needs nine fields; fields beyond the ninth are ignored, and a blank line is
			// rejected.
			if (arr.Length >= 9)
			{
				tab.Rows.Add(new object[] { 
									arr[0],
									arr[1],
									arr[2],
									arr[3],
									System.Convert.ToInt32(arr[4]),
									arr[5],
									arr[6],
									arr[7],
									System.Convert.ToInt32(arr[8])
					});
				return true;
			}
			return false;
		}
	}

	//
	// Internal class to manage thread loading for settings
	//
	class SettingsWorker : CollectionWorkerBase
	{
		public SettingsWorker() 
			: base(CollectionType.Settings)
		{}
	
		override protected string GetDataStreamPath()
		{
			return "Elnedor.Data.Data.Settings.csv";
		}
		override protected string GetPersistFilename()
		{
			return "settings.csv";
		}

		override protected string GetTableName()
		{
			return "Settings";
		}
		override protected string GetPrimaryKeyColumnName()
		{
			return "name";
		}
		override protected int GetMinCapacity()
		{
			return 20;
		}
		override protected void AddColumns(DataTable tab)
		{
			AddStrColumn(tab, "name");
			AddStrColumn(tab, "value");
		}
		override protected bool AddRowData(DataTable tab, string line, string seekIndex)
		{
			// With a limit of 2, a line without a comma yields a single field and is rejected
			// below.
			string[] arr = line.Split(new char[] { ',' }, 2);
			if (arr.Length > 0)
			{
				if (seekIndex != "" && seekIndex != arr[0]) return false;
			}
			else return false;

			// The value is everything after the first comma, so a value with a comma is kept whole.
			if (arr.Length >= 2)
			{
				tab.Rows.Add(new object[] { 
									arr[0],
									arr[1]
					});
				return true;
			}
			return false;
		}
	}

	//
	// Our dataset collection
	//
	public class DataSetCollection
	{
		public const string TIMEZONE_TABLE = "TZ";
		public const string CITIES_TABLE = "Cities";
		public const string COUNTRIES_TABLE = "Countries";
		public const string SETTINGS_TABLE = "Settings";
	
		/// <summary>
		/// The one DataSet every worker adds its table to; table names match the constants above
		/// and each worker's GetTableName.
		/// </summary>
		static DataSet m_ds;
		static TZWorker m_tzWorker;
		/// <summary>
		/// Each thread field is non-null from the start of an async load until a later synchronous
		/// LoadAll call finds the thread finished, or until ResetAllData clears it.
		/// </summary>
		static Thread m_tzThread;
		static CityWorker m_cityWorker;
		static Thread m_cityThread;
		static CountryWorker m_countryWorker;
		static Thread m_countryThread;
		static SettingsWorker m_settingsWorker;
		static Thread m_settingsThread;
		
		static DataSetCollection()
		{
			m_ds = new DataSet();
			m_tzWorker = new TZWorker();
			m_cityWorker = new CityWorker();
			m_countryWorker = new CountryWorker();
			m_settingsWorker = new SettingsWorker();
		}

		// Test whether all city data is loaded (async loads)
		public static bool CityDataSetsLoaded()
		{
			// Settings are not part of this check.
			return m_tzWorker.IsReady && m_cityWorker.IsReady && m_countryWorker.IsReady;
		}
		// Convenient access from within this class to the DataSet tables
		protected static DataTable Timezones
		{
			get {return m_ds.Tables[TIMEZONE_TABLE];}
		}
		protected static DataTable Cities
		{
			get {return m_ds.Tables[CITIES_TABLE];}
		}
		protected static DataTable Countries
		{
			get {return m_ds.Tables[COUNTRIES_TABLE];}
		}
		protected static DataTable Settings
		{
			get {return m_ds.Tables[SETTINGS_TABLE];}
		}

		#region "AsyncLoadAll methods"

		/// <summary>
		/// The new thread is stored in the static field, so a second call before the table exists
		/// starts no second loading thread.
		/// </summary>
		static void AsyncLoadAllDataItems(DataTable data, ref Thread t, CollectionWorkerBase worker, CollectionEventHandler doneproc)
		{
			lock (typeof(DataSetCollection))
			{
				// data is read by the caller before the lock. doneproc is subscribed only when
				// this call starts the thread, so a handler passed after a load has begun or
				// finished is never called.
				if (data == null && t == null)
				{
					worker.Loaded += doneproc;
					// The thread runs AsyncLoadAllDataItems, which times the load and raises
					// Loaded with the elapsed time.
					t = new Thread(new ThreadStart(worker.AsyncLoadAllDataItems));
					t.Start();
				}
			}
		}
		static bool LoadAllDataItems(ref Thread t, CollectionWorkerBase worker)
		{
			// A started thread counts as loading even before it has set the worker's flag.
			if (worker.IsLoading || (t != null && t.IsAlive)) return false;

			// Reached only when no thread is running; the finished thread reference is dropped.
			t = null;

			// A completed load is not repeated; otherwise the load runs on the caller's thread and
			// blocks until it is done.
			if (worker.IsReady)
				return true;

			worker.LoadAllDataItems();
			return true;
		}

		#endregion
		#region "LoadSingle methods"

		static DataRow LoadSingleDataItem(CollectionWorkerBase worker, string keyVal)
		{
			// Before the full load completes, each call rescans the files and returns a row
			// detached from AllData. After loading, the Select match follows the table's
			// CaseSensitive setting, false by default, while the file scan compares exactly, so
			// "gb" may find a country only after loading.
			if (worker.IsReady)
				return worker.SelectSingleDataItem(keyVal);
			else
				return worker.LoadSingleDataItem(keyVal);
		}
		static DataRow LoadSingleDataItem(CollectionWorkerBase worker, int keyVal)
		{
			if (worker.IsReady)
				return worker.SelectSingleDataItem(keyVal);
			else
				return worker.LoadSingleDataItem(keyVal.ToString());
		}

		#endregion

		static DataView GetDefaultDataView(CollectionWorkerBase worker)
		{
			// Returns null until the full load has completed, including while an async load is
			// still running.
			if (!worker.IsReady) return null;

			DataView dv = new DataView();
			dv = worker.GetDefaultDataView();
			return dv;
		}
		static void SaveAllDataItems(CollectionWorkerBase worker)
		{
			if (!worker.IsReady)
				throw new SystemException("Attempt to save a collection before it is loaded");

			worker.SaveAllDataItems();
		}
		/// <summary>
		/// Updates the row with key keyVal in place, or appends the line as a new row when none
		/// exists; the line's first field is not checked against keyVal.
		/// </summary>
		static void UpdateDataItem(CollectionWorkerBase worker, string keyVal, string line)
		{
			if (!worker.IsReady)
				throw new SystemException("Attempt to add to a collection before it is loaded");

			DataRow row = worker.SelectSingleDataItem(keyVal);
			if (row == null)
			{
				worker.AddRowData(line);
			}
			else
			{
				worker.UpdateRowData(row, line);
			}
		}
		/// <summary>
		/// Same as the string overload, but keyVal is matched numerically against the key column.
		/// </summary>
		static void UpdateDataItem(CollectionWorkerBase worker, int keyVal, string line)
		{
			if (!worker.IsReady)
				throw new SystemException("Attempt to add to a collection before it is loaded");

			DataRow row = worker.SelectSingleDataItem(keyVal);
			if (row == null)
			{
				worker.AddRowData(line);
			}
			else
			{
				worker.UpdateRowData(row, line);
			}
		}

		//
		// Static accessor functions
		//
		public static DataSet AllData
		{
			get{return m_ds;}
		}
		/// <summary>
		/// Also replaces the workers, so IsReady starts false again and Loaded handlers attached to
		/// the old workers are dropped; a new full load is needed before updates or saves.
		/// </summary>
		public static void ResetAllData()
		{
			if (m_ds.Tables[TIMEZONE_TABLE] != null)
				m_ds.Tables.Remove(TIMEZONE_TABLE);
			if (m_ds.Tables[CITIES_TABLE] != null)
				m_ds.Tables.Remove(CITIES_TABLE);
			if (m_ds.Tables[COUNTRIES_TABLE] != null)
				m_ds.Tables.Remove(COUNTRIES_TABLE);
			if (m_ds.Tables[SETTINGS_TABLE] != null)
				m_ds.Tables.Remove(SETTINGS_TABLE);

			m_tzThread = null;
			m_cityThread = null;
			m_countryThread = null;
			m_settingsThread = null;

			m_tzWorker = new TZWorker();
			m_cityWorker = new CityWorker();
			m_countryWorker = new CountryWorker();
			m_settingsWorker = new SettingsWorker();
		}

		#region "timezone functions"

		//
		// Timezone access
		//
		public static void AsyncLoadAllTimeZones(CollectionEventHandler doneproc)
		{
			AsyncLoadAllDataItems(Timezones, ref m_tzThread, m_tzWorker, doneproc);
		}
		public static DataTable LoadAllTimeZones()
		{
			// Returns null while an async time zone load is still running.
			if (LoadAllDataItems(ref m_tzThread, m_tzWorker))
				return Timezones;
			return null;
		}
		public static DataRow GetTimeZone(int index)
		{
			return LoadSingleDataItem(m_tzWorker, index);
		}
		public static DataView GetTimeZonesView()
		{
			return GetDefaultDataView(m_tzWorker);
		}

		#endregion
		#region "city functions"

		//
		// City access
		//
		public static void AsyncLoadAllCities(CollectionEventHandler doneproc)
		{
			AsyncLoadAllDataItems(Cities, ref m_cityThread, m_cityWorker, doneproc);
		}
		public static DataTable LoadAllCities()
		{
			if (LoadAllDataItems(ref m_cityThread, m_cityWorker))
				return Cities;
			return null;
		}
		public static DataRow GetCity(int index)
		{
			return LoadSingleDataItem(m_cityWorker, index);
		}
		public static DataView GetCitiesView()
		{
			return GetDefaultDataView(m_cityWorker);
		}

		#endregion
		#region Country functions

		//
		// Country access
		//
		public static void AsyncLoadAllCountries(CollectionEventHandler doneproc)
		{
			AsyncLoadAllDataItems(Countries, ref m_countryThread, m_countryWorker, doneproc);
		}
		public static DataTable LoadAllCountries()
		{
			if (LoadAllDataItems(ref m_countryThread, m_countryWorker))
				return Countries;
			return null;
		}
		public static DataRow GetCountry(string isoName)
		{
			return LoadSingleDataItem(m_countryWorker, isoName);
		}
		public static DataView GetCountriesView()
		{
			return GetDefaultDataView(m_countryWorker);
		}

		#endregion
		#region Setting functions

		//
		// Setting access
		//
		public static void AsyncLoadAllSettings(CollectionEventHandler doneproc)
		{
			AsyncLoadAllDataItems(Settings, ref m_settingsThread, m_settingsWorker, doneproc);
		}
		public static DataTable LoadAllSettings()
		{
			if (LoadAllDataItems(ref m_settingsThread, m_settingsWorker))
				return Settings;
			return null;
		}
		/// <summary>
		/// Works before the settings load too, by scanning the files, so a setting can be read
		/// early.
		/// </summary>
		public static string GetSetting(string name, string defvalue)
		{
			DataRow row = LoadSingleDataItem(m_settingsWorker, name);
			// A missing name gives defvalue; the value is held in column 1.
			if (row == null) return defvalue;
			return System.Convert.ToString(row[1]);
		}
		public static string GetSetting(string name)
		{
			return GetSetting(name, "");
		}
		public static int GetSettingInt(string name, int defvalue)
		{
			DataRow row = LoadSingleDataItem(m_settingsWorker, name);
			if (row == null) return defvalue;

			int ret = defvalue;
			// Any conversion failure gives defvalue, e.g. a stored "abc" or an empty value.
			try{ ret = System.Convert.ToInt32(row[1]); } catch (System.Exception) {ret = defvalue;}
			return ret;
		}
		public static int GetSettingInt(string name)
		{
			return GetSettingInt(name, 0);
		}
		/// <summary>
		/// Throws unless the settings are fully loaded; the change lives only in memory until
		/// SaveAllSettings writes it.
		/// </summary>
		public static void UpdateSetting(string name, string strValue)
		{
			// The line is built as name,value; a comma in the value stays in the value.
			UpdateDataItem(m_settingsWorker, name, name + "," + strValue);
		}
		public static void SaveAllSettings()
		{
			// Throws if the settings have not finished loading; commas in values are saved as
			// semicolons.
			SaveAllDataItems(m_settingsWorker);
		}
		public static void DeletePersistentSettings()
		{
			// Only the file is removed; the loaded table is kept, and a later full load after
			// ResetAllData reads the embedded resource instead.
			m_settingsWorker.DeletePersistentData();
		}

		#endregion
	}
}

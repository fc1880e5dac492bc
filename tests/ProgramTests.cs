/*
 * Drives the whole program through MainForm. Each test saves a city list with Start, or starts
 * with none, shows the form, then calls its private menu and mouse handlers by name through
 * ControlsTests.Call. Modal dialogs are answered by Answer, which must be set up before the call
 * that opens the dialog, because that call does not return until the dialog closes. Results are
 * read from the form's private controls with Get, from the static Settings, and from the saved
 * settings.csv. Every form shown is disposed in Dispose, and settings file and data are cleared
 * before and after each test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AAD.Utility;
using Elnedor.Controls;
using Elnedor.Data;
using Elnedor.NET;
using Xunit;

namespace Elnedor.Tests
{
	public class ProgramTests : IDisposable
	{
		/// <summary>
		/// Kept so Dispose can release every form, even when a test fails midway.
		/// </summary>
		private readonly List<Form> m_forms = new List<Form>();

		public ProgramTests()
		{
			DataSetCollection.DeletePersistentSettings();
			DataSetCollection.ResetAllData();
		}

		public void Dispose()
		{
			foreach (Form form in m_forms)
				form.Dispose();
			DataSetCollection.DeletePersistentSettings();
			DataSetCollection.ResetAllData();
		}

		#region Helpers

		/// <summary>
		/// Saves the given cities (the first is home) and starts the program's main window.
		/// </summary>
		private MainForm Start(params int[] cities)
		{
			// Loads settings first so the cities go into the current Settings.Cities; saving
			// before Show lets MainForm read them at start-up.
			Settings.GetSettings();
			foreach (int id in cities)
				Settings.Cities.AddCity(id);
			Settings.SaveSettings();
			return Show();
		}

		private MainForm Show()
		{
			MainForm form = new MainForm();
			// Added before Show, so a form whose start-up throws is still disposed.
			m_forms.Add(form);
			form.Show();
			return form;
		}

		private static T Get<T>(object target, string name)
		{
			return (T)ControlsTests.GetField(target, name);
		}

		private static void Click(MainForm form, string handler)
		{
			// Passes the form as sender and empty event args, as a menu click does.
			ControlsTests.Call(form, handler, form, EventArgs.Empty);
		}

		/// <summary>
		/// Answers the next modal dialog whose type has that name: a timer, run by the dialog's own
		/// message loop, hands the newest such form to the answer.
		/// </summary>
		private static void Answer(string typeName, Action<Form> answer)
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			// Searches from the newest form, so a nested dialog is found before the one that
			// opened it; only a visible form whose type has exactly that name counts.
			timer.Tick += delegate
			{
				for (int i = Application.OpenForms.Count - 1; i >= 0; --i)
				{
					Form open = Application.OpenForms[i];
					if (open.GetType().Name == typeName && open.Visible)
					{
						// Stopped before answering, so the answer can open further modal dialogs
						// and set up its own Answer without this timer firing again.
						timer.Stop();
						answer(open);
						return;
					}
				}
			};
			timer.Start();
		}

		private static void ChooseAndAccept(Form dialog, Predicate<ListViewItem> choice)
		{
			// Only top-level controls are searched. Each item is selected or deselected by the
			// predicate, so one that always returns false accepts with nothing chosen.
			foreach (Control control in dialog.Controls)
			{
				ListView list = control as ListView;
				if (list == null)
					continue;
				foreach (ListViewItem item in list.Items)
					item.Selected = choice(item);
			}
			((Button)dialog.AcceptButton).PerformClick();
		}

		private static void PressButton(Form dialog, string text)
		{
			foreach (Control control in dialog.Controls)
			{
				if (control is Button && control.Text == text)
				{
					((Button)control).PerformClick();
					return;
				}
			}
			// If no top-level button has that text, it throws with the text as message.
			throw new ArgumentException(text);
		}

		private static bool ShowsText(Form dialog, string text)
		{
			// Checks the dialog's own private string fields, not its controls; this GetFields call
			// skips fields of base classes.
			foreach (FieldInfo field in dialog.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
			{
				string value = field.GetValue(dialog) as string;
				if (value != null && value.Contains(text))
					return true;
			}
			return false;
		}

		private static Dictionary<string, string> Details(Form cityInfo)
		{
			Dictionary<string, string> details = new Dictionary<string, string>();
			// Maps each row's first column to its second; a repeated label keeps the last value.
			foreach (ListViewItem item in Get<ListView>(cityInfo, "m_details").Items)
				details[item.Text] = item.SubItems[1].Text;
			return details;
		}

		private static string SavedSettings()
		{
			return File.ReadAllText(Path.Combine(AssemblyResources.GetAssemblyLocation(), "settings.csv"));
		}

		private static void SelectRow(CityGrid grid, int cityId)
		{
			foreach (ListViewItem item in grid.Items)
				item.Selected = false;
			// Clearing first leaves exactly one row selected; a city with no row gives FindRow's
			// -1, and the indexer throws.
			grid.Items[ControlsTests.FindRow(grid, cityId)].Selected = true;
		}

		/// <summary>
		/// The point on the map control over a position, as the control's last paint scaled it.
		/// </summary>
		private static Point MapPoint(SizeableMapControl map, Position position)
		{
			Point onImage = map.Image.PositionToMapPoint(position);
			// Inverts the last paint: image pixel divided by scale, rounded, plus the margin. For
			// a 720 by 360 image in a 500 by 400 control with aspect kept, that is scale 1.44 and
			// vertical margin 75.
			return new Point(
				(int)Math.Round(onImage.X / Get<double>(map, "m_xScale")) + Get<int>(map, "m_offsetWidth"),
				(int)Math.Round(onImage.Y / Get<double>(map, "m_yScale")) + Get<int>(map, "m_offsetHeight"));
		}

		#endregion

		[Fact]
		public void StartAsksForTheFirstCityThenAddsCitiesFromTheList()
		{
			// With no saved cities, Show opens SelectCityList before returning, so the answer is
			// set up first; choosing Tokyo makes 429 the first and home city.
			Answer("SelectCityList", delegate(Form dialog) { ChooseAndAccept(dialog, item => item.Text == "Tokyo"); });
			MainForm form = Show();
			CityGrid grid = Get<CityGrid>(form, "m_cityGrid");

			Assert.Equal(429, Settings.Cities.HomeCity.Index);
			Assert.Single(grid.Items);
			Assert.Contains("cities,429;", SavedSettings());

			Answer("SelectCityList", delegate(Form dialog) { ChooseAndAccept(dialog, item => item.Text == "London"); });
			Click(form, "menuAddCityList_Click");
			// Accepting with nothing chosen adds nothing, so the count stays at two.
			Answer("SelectCityList", delegate(Form dialog) { ChooseAndAccept(dialog, item => false); });
			Click(form, "menuAddCityList_Click");

			Assert.Equal(2, grid.Items.Count);
			Assert.Equal(2, Get<CityGrid>(form, "m_cityPlannerGrid").Items.Count);
			Assert.NotNull(Get<SizeableMapControl>(form, "m_mapCtrl").CityGroup.Find(DataTests.LONDON));
			Assert.Equal("429", grid.GetCityID(0));
			Assert.Contains("cities,429;234;", SavedSettings());
		}

		[Fact]
		public void MapClickOffersNearbyCitiesAndMouseOverNamesThem()
		{
			MainForm form = Start(DataTests.LONDON);
			SizeableMapControl map = Get<SizeableMapControl>(form, "m_mapCtrl");
			Point paris = MapPoint(map, new City(DataTests.PARIS).Position);

			string offered = null;
			Answer("SelectNearbyCity", delegate(Form dialog)
			{
				// Controls[1] holds the dialog's text naming the search radius, the 200 km
				// NearbyDistance default also seen after restart.
				offered = dialog.Controls[1].Text;
				ChooseAndAccept(dialog, item => item.Text == "Paris");
			});
			ControlsTests.Call(form, "mapCtrl_MouseDown", map, new MouseEventArgs(MouseButtons.Left, 1, paris.X, paris.Y, 0));
			Assert.Contains("200 km", offered);
			Assert.NotNull(Settings.Cities.Find(DataTests.PARIS));
			Assert.Equal(2, Get<CityGrid>(form, "m_cityGrid").Items.Count);

			bool nothingNearby = false;
			Answer("MessageBoxForm", delegate(Form box) { nothingNearby = ShowsText(box, "There are no cities nearby"); box.Close(); });
			// Open ocean at 40 S, 130 W has no city in range, so the click shows a message box and
			// adds nothing.
			Point ocean = MapPoint(map, new Position(-40, -130));
			ControlsTests.Call(form, "mapCtrl_MouseDown", map, new MouseEventArgs(MouseButtons.Left, 1, ocean.X, ocean.Y, 0));
			Assert.True(nothingNearby);
			Assert.Equal(2, Settings.Cities.Count);

			paris = MapPoint(map, new City(DataTests.PARIS).Position);
			ControlsTests.Call(form, "mapCtrl_MouseMove", map, new MouseEventArgs(MouseButtons.None, 0, paris.X, paris.Y, 0));
			// Over Paris the status bar gives rounded longitude, latitude and distance from home,
			// and the tool tip gives its name.
			Assert.Matches("^Long: [23] E, Lat: 49 N, Dist: 3[0-9][0-9] km$", Get<StatusBar>(form, "m_mapStatusBar").Text);
			Assert.Equal("Paris", Get<ToolTip>(form, "m_mapToolTip").GetToolTip(map));
		}

		[Fact]
		public void CityInfoShowsDetailsAndTheHomePanelOpensHomeInfo()
		{
			MainForm form = Start(DataTests.LONDON, DataTests.PARIS);
			SelectRow(Get<CityGrid>(form, "m_cityGrid"), DataTests.PARIS);

			Dictionary<string, string> outer = null, nested = null;
			string nestedTitle = null;
			// The nested Answer is set up inside the first, while CityInfo is open. It catches the
			// home-city dialog that the panel's info button opens, and closes it before the outer
			// dialog closes.
			Answer("CityInfo", delegate(Form info)
			{
				outer = Details(info);
				Answer("CityInfo", delegate(Form homeInfo)
				{
					nested = Details(homeInfo);
					nestedTitle = homeInfo.Controls[1].Text;
					homeInfo.Close();
				});
				foreach (Control control in info.Controls)
				{
					if (control is CityInfoPanel)
						ControlsTests.ClickInfoButton((CityInfoPanel)control);
				}
				info.Close();
			});
			Click(form, "menuCityInfo_Click");

			Assert.Equal("France", outer["Country"]);
			Assert.Equal("CDG", outer["Airport"]);
			// Paris is an hour ahead of London all year, and distance is shown in kilometres.
			Assert.Equal("1 hour ahead ", outer["Time offset from home"]);
			Assert.Equal(new City(DataTests.LONDON).GetDistance(new City(DataTests.PARIS)).ToString(Distance.Units.Kilometers), outer["Distance from home"]);
			Assert.Equal("London", nestedTitle);
			Assert.Equal("United Kingdom", nested["Country"]);
			// Details of the home city leave out distance from home.
			Assert.False(nested.ContainsKey("Distance from home"));
		}

		[Fact]
		public void NewHomeReordersTheGridsAndTheMapHighlightsTheSelectedRow()
		{
			MainForm form = Start(DataTests.LONDON, DataTests.PARIS, DataTests.NEW_YORK);
			CityGrid grid = Get<CityGrid>(form, "m_cityGrid");
			SizeableMapControl map = Get<SizeableMapControl>(form, "m_mapCtrl");
			SelectRow(grid, DataTests.NEW_YORK);
			// Making New York home moves it to row 0 of both grids and into the saved home_city
			// setting.
			Click(form, "menuMakeSelectedHome_Click");

			Assert.Equal(DataTests.NEW_YORK.ToString(), grid.GetCityID(0));
			Assert.Equal(DataTests.NEW_YORK.ToString(), Get<CityGrid>(form, "m_cityPlannerGrid").GetCityID(0));
			Assert.Equal("", grid.GetItemColumnText(0, (int)CityGrid.COLUMN_INDEXES.DISTANCE));
			Assert.Equal(DataTests.NEW_YORK, map.CityGroup.HomeCity.Index);
			Assert.Contains("home_city,292", SavedSettings());

			// Each non-home row, once selected alone, turns its city's dot to SelectedCityColour
			// in the map image.
			foreach (int row in new int[] { 1, 2 })
			{
				City city = new City(Convert.ToInt32(grid.GetCityID(row)));
				SelectRow(grid, city.Index);
				Point dot = map.Image.PositionToMapPoint(city.Position);
				Assert.Equal(map.Image.SelectedCityColour.ToArgb(), ((Bitmap)map.Image.Image).GetPixel(dot.X, dot.Y).ToArgb());
			}
		}

		[Fact]
		public void RemovedCityLeavesTheGridsTheMapAndTheSettings()
		{
			MainForm form = Start(DataTests.LONDON, DataTests.PARIS, DataTests.NEW_YORK);
			CityGrid grid = Get<CityGrid>(form, "m_cityGrid");
			SelectRow(grid, DataTests.LONDON);
			// Removal asks for confirmation, and the answer presses Yes.
			Answer("MessageBoxForm", delegate(Form box) { PressButton(box, "Yes"); });
			Click(form, "menuRemoveCities_Click");

			Assert.Equal(2, grid.Items.Count);
			Assert.Equal(-1, ControlsTests.FindRow(grid, DataTests.LONDON));
			Assert.Equal(2, Get<CityGrid>(form, "m_cityPlannerGrid").Items.Count);
			Assert.Null(Get<SizeableMapControl>(form, "m_mapCtrl").CityGroup.Find(DataTests.LONDON));
			Assert.NotNull(Settings.Cities.HomeCity);
			// Drops the seven characters of "cities," from the file's second line and puts ';' in
			// front, so 234 matches only as a whole id, even if it was first.
			Assert.DoesNotContain(";234;", ";" + SavedSettings().Split('\n')[1].Substring(7));
		}

		[Fact]
		public void ViewMenuTogglesFormatsUnitsAndAbout()
		{
			MainForm form = Start(DataTests.LONDON, DataTests.PARIS);
			CityGrid grid = Get<CityGrid>(form, "m_cityGrid");
			SizeableMapControl map = Get<SizeableMapControl>(form, "m_mapCtrl");
			int paris = ControlsTests.FindRow(grid, DataTests.PARIS);
			// The main window turns the day and night shadow on at start-up.
			Assert.NotEqual(DateTime.MinValue, map.Image.UTCShadowTime);

			// Each of these four handlers switches one setting off.
			Click(form, "menuShadow_Click");
			Click(form, "menuTooltip_Click");
			Click(form, "menuMapAspectRatio_Click");
			Click(form, "menuViewStatusBar_Click");
			Assert.Equal(DateTime.MinValue, map.Image.UTCShadowTime);
			Assert.False(Get<ToolTip>(form, "m_mapToolTip").Active);
			Assert.False(map.MaintainAspectRatio);
			Assert.False(Get<StatusBar>(form, "m_mapStatusBar").Visible);

			Click(form, "menuTime24_Click");
			Assert.Matches("^[0-2][0-9]:[0-5][0-9]$", grid.GetItemColumnText(paris, (int)CityGrid.COLUMN_INDEXES.TIME));
			Click(form, "menuTimeAPPM_Click");
			Assert.Matches("(AM|PM)$", grid.GetItemColumnText(paris, (int)CityGrid.COLUMN_INDEXES.TIME));
			// Nautical miles are saved as units,2, and the shadow toggle as day_night_shadow,0.
			Click(form, "menuUnitsNM_Click");
			Assert.Equal(new City(DataTests.LONDON).GetDistance(new City(DataTests.PARIS)).NauticalMilesStr, grid.GetItemColumnText(paris, (int)CityGrid.COLUMN_INDEXES.DISTANCE));

			bool about = false;
			Answer("AboutForm", delegate(Form dialog) { about = dialog.Controls[0].Text.StartsWith("Elnedor.NET"); dialog.Close(); });
			Click(form, "menuAbout_Click");
			Assert.True(about);
			Assert.Contains("day_night_shadow,0", SavedSettings());
			Assert.Contains("units,2", SavedSettings());
		}

		[Fact]
		public void CustomiseColumnsAppliesAndKeepsTheLayout()
		{
			MainForm form = Start(DataTests.LONDON, DataTests.PARIS);
			CityGrid grid = Get<CityGrid>(form, "m_cityGrid");
			Answer("CustomiseColumns", delegate(Form dialog)
			{
				CheckedListBox columns = Get<CheckedListBox>(dialog, "m_columns");
				// Items are found by their displayed names; accepting applies the change to the
				// grid and saves it at once.
				columns.SetItemChecked(columns.Items.IndexOf("Country"), false);
				columns.SetItemChecked(columns.Items.IndexOf("Summer"), true);
				((Button)dialog.AcceptButton).PerformClick();
			});
			Click(form, "menuCustCols_Click");

			Assert.Equal(-1, grid.AllCol2ActiveCol((int)CityGrid.COLUMN_INDEXES.COUNTRY));
			Assert.Equal(7, grid.AllCol2ActiveCol((int)CityGrid.COLUMN_INDEXES.SUMMERTIME));
			Assert.Equal("No", grid.GetColumnSubItem(ControlsTests.FindRow(grid, DataTests.PARIS), (int)CityGrid.COLUMN_INDEXES.SUMMERTIME).Text);
			// The saved layout lists every active column with its width, in "index:width;" form.
			Assert.Contains("citylist_columns,0:90;2:60;3:80;4:80;5:60;6:60;7:170;8:80;", SavedSettings());
		}

		[Fact]
		public void PlannerShowsEveryCitysTimeAtTheChosenHomeTime()
		{
			MainForm form = Start(DataTests.LONDON, 429);
			CityGrid planner = Get<CityGrid>(form, "m_cityPlannerGrid");
			int tokyo = ControlsTests.FindRow(planner, 429);
			Get<MonthCalendar>(form, "calSelDate").SetDate(new DateTime(2024, 7, 1));
			// The slider counts quarter hours, as btnNow's check below shows, so 40 is 10:00 in
			// the home city.
			Get<TrackBar>(form, "trackHomeTime").Value = 40;

			// 10:00 in London (summer time) is 18:00 in Tokyo.
			Assert.Equal("6:00 PM", planner.GetItemColumnText(tokyo, (int)CityGrid.COLUMN_INDEXES.TIME));
			Assert.Equal("10:00 AM", planner.GetItemColumnText(0, (int)CityGrid.COLUMN_INDEXES.TIME));
			// btnTimeUp moves one step, 15 minutes. In January London is on UTC, so 10:15 there is
			// 19:15 in Tokyo on a Wednesday.
			Click(form, "btnTimeUp_Click");
			Assert.Equal("6:15 PM", planner.GetItemColumnText(tokyo, (int)CityGrid.COLUMN_INDEXES.TIME));
			Get<MonthCalendar>(form, "calSelDate").SetDate(new DateTime(2024, 1, 10));
			Assert.Equal("7:15 PM", planner.GetItemColumnText(tokyo, (int)CityGrid.COLUMN_INDEXES.TIME));
			Assert.Equal("Wed", planner.GetItemColumnText(tokyo, (int)CityGrid.COLUMN_INDEXES.DAY));

			// A new home keeps the slider's time and date, now read in the new home city.
			SelectRow(Get<CityGrid>(form, "m_cityGrid"), 429);
			Click(form, "menuMakeSelectedHome_Click");
			// The slider still reads 10:15 on 10 January, now in Tokyo, which is 01:15 in London,
			// nine hours earlier.
			Assert.Equal("10:15 AM", planner.GetItemColumnText(0, (int)CityGrid.COLUMN_INDEXES.TIME));
			Assert.Equal("1:15 AM", planner.GetItemColumnText(ControlsTests.FindRow(planner, DataTests.LONDON), (int)CityGrid.COLUMN_INDEXES.TIME));
			Assert.Equal("Time in Tokyo on " + new DateTime(2024, 1, 10).ToLongDateString(), Get<GroupBox>(form, "grpTime").Text);

			Click(form, "btnNow_Click");
			DateTime tokyoNow = new City(429).TimeZone.ToLocalTime(TimeZoneBase.GetUTCNow());
			// btnNow sets the slider to Tokyo's current time in quarter hours: hour times 4 plus
			// minutes divided by 15.
			Assert.Equal(tokyoNow.Hour * 4 + tokyoNow.Minute / 15, Get<TrackBar>(form, "trackHomeTime").Value);
		}

		[Fact]
		public void SettingsSurviveExitAndRestart()
		{
			MainForm form = Start(DataTests.LONDON, DataTests.PARIS);
			SelectRow(Get<CityGrid>(form, "m_cityGrid"), DataTests.PARIS);
			Click(form, "menuMakeSelectedHome_Click");
			Click(form, "menuUnitsMiles_Click");
			Click(form, "menuTime24_Click");
			Click(form, "menuViewStatusBar_Click");
			// Changes the tab, then calls the click handler that a user's click would run.
			Get<TabControl>(form, "tabMain").SelectedIndex = 1;
			Click(form, "tabMain_Click");
			Click(form, "menuExit_Click");
			// Exit leaves a quit message behind, which would end the next test's first dialog.
			Application.DoEvents();

			// Clearing all loaded data makes the second form read everything back from the saved
			// file.
			DataSetCollection.ResetAllData();
			MainForm again = Show();
			Assert.Equal(DataTests.PARIS, Settings.Cities.HomeCity.Index);
			Assert.Equal(2, Settings.Cities.Count);
			Assert.Equal(Distance.Units.Miles, Settings.Units);
			Assert.Equal(TimeFormat.SHORT_24, Settings.MainDisplayTimeFormat);
			Assert.False(Get<StatusBar>(again, "m_mapStatusBar").Visible);
			Assert.Equal(1, Get<TabControl>(again, "tabMain").SelectedIndex);
			Assert.Equal(DataTests.PARIS.ToString(), Get<CityGrid>(again, "m_cityPlannerGrid").GetCityID(0));
			// Settings this test never changed come back at their defaults: shadow on, nearby
			// distance 200 km.
			Assert.True(Settings.DayNightShadow);
			Assert.Equal(200, Settings.NearbyDistance.Kilometers);
		}
	}
}

/*
 * Exercises the map, city grid, info panel list and toolbar controls on their own, without a main
 * window, against the city data held by the static DataSetCollection. Each test builds a CityGroup
 * with MakeGroup, hands it to a control, then reads back pixels, cell text or private fields.
 * GetField and Call reach private fields and protected handlers through reflection, and FindRow
 * turns a city id into a grid row. ProgramTests reuses these helpers and ClickInfoButton for the
 * whole program. The constructor and Dispose delete the saved settings and reset all data, so each
 * test starts from the same empty state.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Elnedor.Controls;
using Elnedor.Data;
using Xunit;

namespace Elnedor.Tests
{
	public class ControlsTests : IDisposable
	{
		public ControlsTests()
		{
			// The saved file is deleted before the reset, so the settings loaded next cannot come
			// from an earlier test.
			DataSetCollection.DeletePersistentSettings();
			DataSetCollection.ResetAllData();
			DataSetCollection.LoadAllSettings();
		}

		public void Dispose()
		{
			// Also clears after the test, so settings it saved, such as the test_columns layout,
			// do not reach other test classes.
			DataSetCollection.DeletePersistentSettings();
			DataSetCollection.ResetAllData();
		}

		/// <summary>
		/// Cities are added in the order given; DataTests shows that the first one added becomes
		/// the group's home.
		/// </summary>
		internal static CityGroup MakeGroup(params int[] ids)
		{
			CityGroup group = new CityGroup();
			foreach (int id in ids)
				group.AddCity(id);
			return group;
		}

		internal static object GetField(object target, string name)
		{
			// Type.GetField does not return private fields declared on a base class, so the loop
			// looks on each type from the object's own class up to Object. A name found nowhere
			// throws ArgumentException carrying that name.
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
				if (field != null)
					return field.GetValue(target);
			}
			throw new ArgumentException(name);
		}

		internal static object Call(object target, string name, params object[] args)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				// DeclaredOnly limits each lookup to one level of the hierarchy, so an override on
				// the control's own class is found before the base one; public and non-public
				// methods are both accepted.
				MethodInfo method = type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (method != null)
					return method.Invoke(target, args);
			}
			throw new ArgumentException(name);
		}

		internal static int FindRow(CityGrid grid, int cityId)
		{
			// Compares text because GetCityID returns the id as a string; -1 means the city has no
			// row.
			for (int row = 0; row < grid.Items.Count; ++row)
			{
				if (grid.GetCityID(row) == cityId.ToString())
					return row;
			}
			return -1;
		}

		private static Bitmap PlainMap()
		{
			// One flat colour, so any pixel that differs from it was drawn by the map.
			Bitmap bitmap = new Bitmap(720, 360);
			using (Graphics g = Graphics.FromImage(bitmap))
				g.Clear(Color.FromArgb(120, 160, 200));
			return bitmap;
		}

		private static int Brightness(MapImage map, Point pt)
		{
			Color c = ((Bitmap)map.Image).GetPixel(pt.X, pt.Y);
			// Sum of the three channels, from 0 to 765; it is only compared, never read as an
			// absolute level.
			return c.R + c.G + c.B;
		}

		[Fact]
		public void MapDrawsCityDotsHomeSelectionAndShadow()
		{
			CityGroup group = MakeGroup(DataTests.LONDON, DataTests.SYDNEY, DataTests.NEW_YORK);
			// Home is the city that the group lists last, so that grid rows and group order differ.
			City first = group.GetUnorderedCityFromIndex(0);
			City second = group.GetUnorderedCityFromIndex(1);
			City home = group.GetUnorderedCityFromIndex(2);
			group.SetHomeCityID(home.Index);
			MapImage map = new MapImage(PlainMap());
			map.CityGroup = group;
			map.Regenerate = true;

			Bitmap image = (Bitmap)map.Image;
			Point london = map.PositionToMapPoint(group.Find(DataTests.LONDON).Position);
			Point sydney = map.PositionToMapPoint(group.Find(DataTests.SYDNEY).Position);
			Point homePoint = map.PositionToMapPoint(home.Position);
			Point firstPoint = map.PositionToMapPoint(first.Position);
			Point secondPoint = map.PositionToMapPoint(second.Position);
			// Checked at the exact pixel PositionToMapPoint gives for each city.
			Assert.Equal(map.HomeColour.ToArgb(), image.GetPixel(homePoint.X, homePoint.Y).ToArgb());
			Assert.Equal(map.CityColour.ToArgb(), image.GetPixel(firstPoint.X, firstPoint.Y).ToArgb());

			// Grid row 1 is the first city after home.
			map.SelectedCities = new int[] { 1 };
			// Selecting recolours the dot in the same image with no further Regenerate, and the
			// unselected city keeps CityColour.
			Assert.Equal(map.SelectedCityColour.ToArgb(), image.GetPixel(firstPoint.X, firstPoint.Y).ToArgb());
			Assert.Equal(map.CityColour.ToArgb(), image.GetPixel(secondPoint.X, secondPoint.Y).ToArgb());

			// At noon UTC in June, the sea south of London is in daylight and south of Sydney in the night.
			Point dayPoint = new Point(london.X, london.Y + 20);
			Point nightPoint = new Point(sydney.X, sydney.Y + 20);
			// Both baselines are taken with no shadow. Setting UTCShadowTime darkens only the
			// night pixel, and MinValue turns the shadow off, restoring it exactly.
			int day = Brightness(map, dayPoint), night = Brightness(map, nightPoint);
			map.UTCShadowTime = new DateTime(2024, 6, 21, 12, 0, 0);
			Assert.Equal(day, Brightness(map, dayPoint));
			Assert.True(Brightness(map, nightPoint) < night);
			map.UTCShadowTime = DateTime.MinValue;
			Assert.Equal(night, Brightness(map, nightPoint));
		}

		/// <summary>
		/// Makes PaintMap callable from the test: it paints onto an offscreen bitmap of the
		/// control's size and returns the centre pixel. Tests paint before converting points, since
		/// the scale MapPointToPosition uses comes from the last paint.
		/// </summary>
		private class PaintableMap : SizeableMapControl
		{
			public PaintableMap(Image image) : base(image)
			{
			}

			public Color PaintNow()
			{
				using (Bitmap surface = new Bitmap(Width, Height))
				{
					using (Graphics g = Graphics.FromImage(surface))
						PaintMap(new PaintEventArgs(g, ClientRectangle));
					return surface.GetPixel(Width / 2, Height / 2);
				}
			}
		}

		[Fact]
		public void SizeableMapFindsThePositionUnderAPoint()
		{
			PaintableMap map = new PaintableMap(PlainMap());
			map.Size = new Size(500, 400);
			Position london = new Position(51.51, -0.06);
			foreach (bool keepAspect in new bool[] { true, false })
			{
				map.MaintainAspectRatio = keepAspect;
				map.PaintNow();
				Point onImage = map.Image.PositionToMapPoint(london);
				// With the aspect ratio kept, the 720 by 360 image fits the 500 by 400 control at
				// 720 / 500 = 1.44, so it is 250 pixels high with (400 - 250) / 2 = 75 pixels
				// above it. Without it, each axis stretches on its own.
				Point onControl = keepAspect
					? new Point((int)(onImage.X / 1.44), (int)(onImage.Y / 1.44) + 75)
					: new Point(onImage.X * 500 / 720, onImage.Y * 400 / 360);
				Position found = map.MapPointToPosition(onControl);
				// One degree of slack absorbs the integer rounding in both conversions.
				Assert.InRange(found.Latitude, london.Latitude - 1, london.Latitude + 1);
				Assert.InRange(found.Longitude, london.Longitude - 1, london.Longitude + 1);
			}

			// At the image's own size and at half of it, the map is drawn and points map back.
			map.MaintainAspectRatio = true;
			map.Size = new Size(720, 360);
			map.PaintNow();
			Assert.Equal(london.Latitude, map.MapPointToPosition(map.Image.PositionToMapPoint(london)).Latitude, 0);
			map.Image.Regenerate = true;
			map.Size = new Size(360, 180);
			// The centre of a half-size paint shows the plain sea colour, so the scaled image was
			// drawn rather than the control left blank.
			Assert.Equal(PlainMap().GetPixel(0, 0).ToArgb(), map.PaintNow().ToArgb());
		}

		[Fact]
		public void CityGridShowsHomeFirstAndFollowsUnitsFormatAndTime()
		{
			CityGroup group = MakeGroup(DataTests.PARIS, DataTests.LONDON, DataTests.NEW_YORK);
			group.SetHomeCityID(DataTests.NEW_YORK);
			// The first argument is a column layout string; null takes the layout from the setting
			// named by the second argument, as the layout test shows.
			CityGrid grid = new CityGrid(null, "test_columns", group, Distance.Units.Kilometers, TimeFormat.SHORT_24, true);
			grid.RebuildList();

			Assert.Equal(3, grid.Items.Count);
			Assert.Equal(DataTests.NEW_YORK.ToString(), grid.GetCityID(0));
			// Home is in row 0 even though it was added last, and its distance cell is empty.
			Assert.Equal("", grid.GetItemColumnText(0, (int)CityGrid.COLUMN_INDEXES.DISTANCE));
			int london = FindRow(grid, DataTests.LONDON);
			Distance distance = group.GetDistanceFromHome(group.Find(DataTests.LONDON));
			Assert.Equal("London", grid.GetItemColumnText(london, (int)CityGrid.COLUMN_INDEXES.CITYNAME));
			Assert.Equal("United Kingdom", grid.GetItemColumnText(london, (int)CityGrid.COLUMN_INDEXES.COUNTRY));
			Assert.Equal(distance.KilometersStr, grid.GetItemColumnText(london, (int)CityGrid.COLUMN_INDEXES.DISTANCE));
			grid.Units = Distance.Units.Miles;
			Assert.Equal(distance.MilesStr, grid.GetItemColumnText(london, (int)CityGrid.COLUMN_INDEXES.DISTANCE));

			// At 02:00 UTC on 21 June, London on summer time reads 03:00 and New York, four hours
			// behind, 22:00 on 20 June. London's row image index is 1 at that hour and 0 at its
			// 13:00.
			grid.DisplayUTCTime = new DateTime(2024, 6, 21, 2, 0, 0);
			Assert.Equal("03:00", grid.GetItemColumnText(london, (int)CityGrid.COLUMN_INDEXES.TIME));
			Assert.Equal("22:00", grid.GetItemColumnText(0, (int)CityGrid.COLUMN_INDEXES.TIME));
			Assert.Equal(1, grid.Items[london].ImageIndex);
			grid.DisplayUTCTime = new DateTime(2024, 6, 21, 12, 0, 0);
			Assert.Equal("13:00", grid.GetItemColumnText(london, (int)CityGrid.COLUMN_INDEXES.TIME));
			Assert.Equal(0, grid.Items[london].ImageIndex);

			grid.DisplayTimeFormat = TimeFormat.SHORT_AMPM;
			Assert.Matches("^[0-9]+:[0-9][0-9] (AM|PM)$", grid.GetItemColumnText(london, (int)CityGrid.COLUMN_INDEXES.TIME));
		}

		[Fact]
		public void CityGridColumnLayoutIsSavedAndLoaded()
		{
			CityGroup group = MakeGroup(DataTests.LONDON, DataTests.PARIS);
			// "0:;2:;3:;" makes columns 0, 2 and 3 active with no widths given. In this grid the
			// country column shows the code "FR".
			CityGrid grid = new CityGrid("0:;2:;3:;", "test_columns", group, Distance.Units.Kilometers, TimeFormat.SHORT_24, false);
			grid.RebuildList();
			Assert.Equal(3, grid.ActiveColumns.Count);
			Assert.Equal("FR", grid.GetItemColumnText(FindRow(grid, DataTests.PARIS), (int)CityGrid.COLUMN_INDEXES.COUNTRY));
			// Columns[1] is the second active column, which is column 2 of all columns, so width
			// 123 is saved under column 2.
			grid.Columns[1].Width = 123;
			grid.SaveAllSettings();

			CityGrid again = new CityGrid(null, "test_columns", group, Distance.Units.Kilometers, TimeFormat.SHORT_24, false);
			Assert.Equal(3, again.ActiveColumns.Count);
			Assert.Equal(2, ((AdjustableColumnListView.ActiveColumnInfo)again.ActiveColumns[1]).ColumnIndex);
			Assert.Equal(123, again.ActiveColWidth(2));
			// Column 1 was never active, so it has no active position.
			Assert.Equal(-1, again.AllCol2ActiveCol(1));
		}

		[Fact]
		public void CityInfoPanelListForwardsThePanelsCityInfo()
		{
			CityGroup group = MakeGroup(DataTests.LONDON, DataTests.PARIS, DataTests.NEW_YORK);
			// London, added first, is home, and the list makes panels only for the other two
			// cities.
			CityInfoPanelList list = new CityInfoPanelList(group, false);
			// Thirty pixels cannot hold two panels, so the scroll bar is enabled.
			list.Size = new Size(300, 30);
			list.UTCTime = new DateTime(2024, 6, 21, 12, 0, 0);

			ArrayList panels = (ArrayList)GetField(list, "_InfoPanels");
			Assert.Equal(2, panels.Count);
			Assert.True(((VScrollBar)GetField(list, "_VScroll")).Enabled);
			CityInfoPanel paris = null;
			foreach (CityInfoPanel panel in panels)
			{
				Assert.NotEqual(DataTests.LONDON, panel.City.Index);
				Assert.Equal(new DateTime(2024, 6, 21, 12, 0, 0), panel.UTCTime);
				if (panel.City.Index == DataTests.PARIS)
					paris = panel;
			}

			City received = null;
			// The list re-raises each panel's CityInfo event to its own subscribers, carrying that
			// panel's city.
			list.CityInfo += delegate(object sender, CityInfoPanelCityInfoEventArgs e) { received = e.City; };
			ClickInfoButton(paris);
			Assert.Equal(DataTests.PARIS, received.Index);

			// A new layout puts the panels and the scroll bar back at the top together.
			VScrollBar scroll = (VScrollBar)GetField(list, "_VScroll");
			// Value 5 scrolls the panels; after the resize the bar and panels must agree, with
			// Value equal to minus the first panel's Top.
			scroll.Value = 5;
			list.Size = new Size(300, 32);
			Assert.Equal(-((CityInfoPanel)panels[0]).Top, scroll.Value);

			// A larger font lays the panels out again at their new height.
			list.Font = new Font(list.Font.FontFamily, list.Font.Size * 2);
			Assert.Equal(((CityInfoPanel)panels[0]).GetRequiredDimensions().Height, ((CityInfoPanel)panels[0]).Height);

			list.Size = new Size(300, 400);
			// At 400 pixels both panels fit, so the scroll bar is disabled.
			Assert.False(((VScrollBar)GetField(list, "_VScroll")).Enabled);
		}

		[Fact]
		public void ToolbarClicksOnlyVisibleEnabledPushButtons()
		{
			ToolbarControl toolbar = new ToolbarControl();
			// With no image list and 18 by 18 buttons, the first button covers (5, 5), the point
			// used for every click below.
			toolbar.ImageList = null;
			toolbar.ButtonSize = new Size(18, 18);
			ToolbarButton first = new ToolbarButton();
			ToolbarButton second = new ToolbarButton();
			toolbar.Buttons.Add(first);
			toolbar.Buttons.Add(second);
			toolbar.Size = toolbar.RequiredSize;
			ArrayList clicked = new ArrayList();
			toolbar.ButtonClick += delegate(object sender, ToolbarButtonClickEventArgs e) { clicked.Add(e.Button); };
			MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);

			first.Enabled = false;
			// A click is a down followed by an up at the same point; the disabled button under it
			// raises no ButtonClick.
			Call(toolbar, "OnMouseDown", click);
			Call(toolbar, "OnMouseUp", click);
			Assert.Empty(clicked);

			// A hidden button takes no room, so the next one moves into its place.
			first.Visible = false;
			// One visible button makes RequiredSize 20 wide, and the click at (5, 5) now reaches
			// the second button, which is reported alone.
			Assert.Equal(20, toolbar.RequiredSize.Width);
			Call(toolbar, "OnMouseDown", click);
			Call(toolbar, "OnMouseUp", click);
			Assert.Equal(new object[] { second }, clicked.ToArray());
		}

		internal static void ClickInfoButton(CityInfoPanel panel)
		{
			// Clicks at (5, 5), over the first button on the panel's own toolbar; the panel list
			// and the CityInfo dialog turn that click into city info.
			ToolbarControl toolbar = (ToolbarControl)GetField(panel, "_Toolbar");
			MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
			Call(toolbar, "OnMouseDown", click);
			Call(toolbar, "OnMouseUp", click);
		}
	}
}

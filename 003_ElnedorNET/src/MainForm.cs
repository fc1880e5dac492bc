/*
 * Builds and runs the main window of a city time and map viewer: a resizable world map with a city
 * grid and status bar on one tab, and a time planner on the other, where a calendar and a
 * quarter-hour slider pick a moment in the home city. Stored settings are loaded first and then
 * drive menu checks, control options and window placement. Edits to the city list go into
 * Settings.Cities, and UpdateCityList then saves, reloads and rebuilds both grids and the map. A
 * one-second timer feeds current UTC time to the Map tab, while the planner grid gets the UTC time
 * worked out from the slider and calendar. Window placement is only saved after MainForm_Load sets
 * m_restoreComplete.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Elnedor.Controls;
using Elnedor.Data;

namespace Elnedor.NET
{
   public class MainForm : System.Windows.Forms.Form
   {
      #region Additional UserControl Code

      private const int SPLITTERBAR_HEIGHT = 6; //Width of map/grid splitter
      private const int STATUSBAR_HEIGHT = 16; //Height of status bar
      /// <summary>
      /// 96 ticks of 15 minutes cover 1440 minutes, so tick 95 is 23:45; tick 96 would be midnight
      /// of the next day, which the slider handlers fold back to 95.
      /// </summary>
      private const int TIME_SLIDER_TICKS = 96;//Number of ticks for 24 hours
      private const int TIME_SLIDER_MINUTES_PER_TICK = 15; //Minutes represented by each tick
      /// <summary>
      /// Expands to "0:;1:;16:;2:;10:;13:;5:;6:;" and is passed to the planner grid's constructor
      /// as its column setup, where the Map-tab grid gets null instead.
      /// </summary>
      private string DEF_PLANNER_COLS = string.Format("{0}:;{1}:;{2}:;{3}:;{4}:;{5}:;{6}:;{7}:;", 0,1,16,2,10,13,5,6);
      private System.Windows.Forms.ToolTip m_mapToolTip;
      /// <summary>
      /// Re-entrancy guard for trackHomeTime_ValueChanged; it is true only while that handler is
      /// running.
      /// </summary>
      private bool m_UpdatingSlider = false;
      /// <summary>
      /// UpdateWindowCoords returns early while this is false, so the Resize and Move events raised
      /// while the stored size and state are being applied are not written back as new settings.
      /// </summary>
      private bool m_restoreComplete = false; //Flag to control form state changes before form initialization complete
      /// <summary>
      /// timer1_Tick compares the current time against this value down to the minute and skips the
      /// update when they match.
      /// </summary>
      private DateTime m_lastUpdateTime = DateTime.MinValue; //Used to avoid flickering map during shadow update

      private SizeableMapControl m_mapCtrl; //Free size map control
      private CityGrid m_cityGrid; //City grid on Map tab
      private CityGrid m_cityPlannerGrid; //City grid on Grid tab
      private Splitter m_mapSplitter; //Splitter separating and reszing map control from city grid
      private StatusBar m_mapStatusBar; //Status bar for errors and mouse coords


      #endregion

      #region Form Variables

      private System.Windows.Forms.TabControl tabMain;
      private System.Windows.Forms.TabPage pageMap;
      private System.Windows.Forms.TabPage pageGrid;
      private System.Windows.Forms.MainMenu mainMenu1;
      private System.Windows.Forms.MenuItem menuItem1;
      private System.Windows.Forms.MenuItem menuExit;
      private System.Windows.Forms.MenuItem menuItem3;
      private System.Windows.Forms.MenuItem menuItem4;
      private System.Windows.Forms.MenuItem menuUnitsMiles;
      private System.Windows.Forms.MenuItem menuUnitsKM;
      private System.Windows.Forms.MenuItem menuUnitsNM;
      private System.Windows.Forms.MenuItem menuItem9;
      private System.Windows.Forms.MenuItem menuItem2;
      private System.Windows.Forms.MenuItem menuAbout;
      private System.Windows.Forms.Timer timer1;
      #endregion
      private System.Windows.Forms.MenuItem menuAddCityList;
      private System.Windows.Forms.ContextMenu cityGridContextMenu;
      private System.Windows.Forms.MenuItem cntxMenuMakeHome;
      private System.Windows.Forms.MenuItem cntxMenuRemove;
      private System.Windows.Forms.MenuItem menuRemoveCities;
      private System.Windows.Forms.MenuItem menuItem5;
      private System.Windows.Forms.MenuItem menuMakeSelectedHome;
      private System.Windows.Forms.MenuItem menuItem10;
      private System.Windows.Forms.MenuItem cntxMenuCustCols;
      private System.Windows.Forms.MenuItem menuCustCols;
      private System.Windows.Forms.TrackBar trackHomeTime;
      private System.Windows.Forms.Label lblTrackLeft;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.GroupBox grpTime;
      private System.Windows.Forms.MenuItem menuItem6;
      private System.Windows.Forms.MenuItem menuTimeAPPM;
      private System.Windows.Forms.MenuItem menuTime24;
      private System.Windows.Forms.MonthCalendar calSelDate;
      private System.Windows.Forms.MenuItem menuShadow;
      private System.Windows.Forms.MenuItem menuItem7;
      private System.Windows.Forms.MenuItem menuCityInfo;
      private System.Windows.Forms.MenuItem cntxMenuCityInfo;
      private System.Windows.Forms.MenuItem menuItem12;
      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.Panel panelPlannerGrid;
      private System.Windows.Forms.Button btnNow;
      private System.Windows.Forms.Button btnTimeDown;
      private System.Windows.Forms.Button btnTimeUp;
      private System.Windows.Forms.Panel panel2;
      private System.Windows.Forms.MenuItem menuViewStatusBar;
      private System.Windows.Forms.MenuItem menuItem8;
      private System.Windows.Forms.MenuItem menuTooltip;
      private System.Windows.Forms.MenuItem menuMapAspectRatio;
      private System.ComponentModel.IContainer components;

      #region Utility Routines

      /// <summary>
      /// Each call makes its own ToolTip with the same delays as the map tooltip: 5 s before it
      /// hides, 1 s before it first shows and 0.5 s between tips; ShowAlways lets it appear even
      /// when the form is not active.
      /// </summary>
      private static void AddToolTip(Control ctrl, string tip)
      {
         System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip();
         toolTip1.AutoPopDelay = 5000;
         toolTip1.InitialDelay = 1000;
         toolTip1.ReshowDelay = 500;
         toolTip1.ShowAlways = true;
         toolTip1.SetToolTip(ctrl,tip);
      }
      #endregion

      #region Constructor/Destructor

      public MainForm()
      {
         //
         // Required for Windows Form Designer support
         //
         m_restoreComplete = false;
         // Must come first: the Switch calls and the code below use the menu items, pageMap,
         // pageGrid, trackHomeTime and calSelDate that it creates.
         InitializeComponent();

         //Retrieve settings from registry
         Settings.GetSettings();

         //Switch to stored menu item settings
         SwitchDistanceUnits(Settings.Units);
         // Each Switch call here gets the value already stored in Settings, so it only sets its
         // menu check and then returns early. That early return matters: the rest of each Switch
         // method uses m_mapCtrl, the grids, the status bar or the tooltip, and none of these
         // exist yet.
         SwitchTimeFormat(Settings.MainDisplayTimeFormat);
         SwitchShadow(Settings.DayNightShadow);
         SwitchStatusBar(Settings.ShowStatusBar);
         SwitchMapTooltip(Settings.ShowMapTooltip);
         SwitchMapAspectRatio(Settings.MaintainMapAspectRatio);

         //Set initial form size from pageMap dimensions and user prefs for gridsize
         int mapHeight = this.pageMap.ClientSize.Height - Settings.GridHeight - STATUSBAR_HEIGHT - SPLITTERBAR_HEIGHT;

         //Create larger map control
         Stream imgStream = AAD.Utility.AssemblyResources.GetResourceStream("Elnedor.NET.Resources.BigMap.jpg");
         // The JPEG resource stream becomes the map's background image.
         m_mapCtrl = new SizeableMapControl(imgStream);
         m_mapCtrl.SetImageRegeneration(false);
         m_mapCtrl.CityGroup = Settings.Cities;
         m_mapCtrl.DotSize = 2;
         m_mapCtrl.MaintainAspectRatio = Settings.MaintainMapAspectRatio;
         m_mapCtrl.SetImageRegeneration(true);

         // Because the map is first in the AddRange call below, it is docked last and fills
         // whatever space the bottom-docked controls leave.
         m_mapCtrl.Dock = DockStyle.Fill; //Map should fill remaining space in pageMap
         m_mapCtrl.Size = new Size(this.pageMap.ClientSize.Width , mapHeight);
         m_mapCtrl.TabIndex = 0;
         m_mapCtrl.MouseDown += new MouseEventHandler(this.mapCtrl_MouseDown);
         m_mapCtrl.MouseMove += new MouseEventHandler(this.mapCtrl_MouseMove);
         m_mapCtrl.MouseLeave += new EventHandler(this.mapCtrl_MouseLeave);
         

         //Create tooltip for map
         m_mapToolTip = new System.Windows.Forms.ToolTip();
         m_mapToolTip.AutoPopDelay = 5000;
         m_mapToolTip.InitialDelay = 1000;
         m_mapToolTip.ReshowDelay = 500;
         m_mapToolTip.ShowAlways = true;
         m_mapToolTip.SetToolTip(m_mapCtrl,"Click on the map to add cities");
         m_mapToolTip.Active = Settings.ShowMapTooltip;

         //By default Splitter docks to the left so setting docking to bottom.
         // Also need to set size before it takes effect
         m_mapSplitter = new Splitter();
         // Bottom-docked controls stack upward from the bottom edge in reverse of their order in
         // the AddRange call below: the status bar is lowest, then the city grid, then this
         // splitter. Since the splitter sits right above the grid, dragging it changes the grid's
         // height, which UpdateWindowCoords saves as GridHeight.
         this.m_mapSplitter.Dock = DockStyle.Bottom;
         this.m_mapSplitter.Location = new System.Drawing.Point(0,mapHeight);
         this.m_mapSplitter.Size = new System.Drawing.Size(this.pageMap.ClientSize.Width, SPLITTERBAR_HEIGHT);
         this.m_mapSplitter.TabIndex = 2; //This overrode my setting it at Create time
         this.m_mapSplitter.TabStop = false;
         this.m_mapSplitter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.mapSplitter_SplitterMoved);

         //Create city grid for Map display
         m_cityGrid = new CityGrid(null,"citylist_columns",Settings.Cities,Settings.Units,Settings.MainDisplayTimeFormat,Settings.LongCountryNames);
         this.m_cityGrid.Location = new System.Drawing.Point(0, this.pageMap.ClientSize.Height - Settings.GridHeight - STATUSBAR_HEIGHT);
         // Bottom docking sets the width and position but keeps this height, which is how the
         // saved GridHeight is restored.
         this.m_cityGrid.Size = new System.Drawing.Size(this.pageMap.ClientSize.Width, Settings.GridHeight);
	      this.m_cityGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
	      this.m_cityGrid.TabIndex = 1;
         m_cityGrid.RebuildList();
         this.m_cityGrid.SelectedIndexChanged += new System.EventHandler(this.cityGrid_SelectedIndexChanged);
         // Both grids share this one context menu. Its handlers choose which grid to act on from
         // the selected tab, not from the grid that opened the menu.
         this.m_cityGrid.ContextMenu = this.cityGridContextMenu;
         this.m_cityGrid.DoubleClick += new System.EventHandler(this.m_cityGrid_DoubleClick);

         //Create Status Bar
         this.m_mapStatusBar = new StatusBar();
         this.m_mapStatusBar.Dock = DockStyle.Bottom;
         this.m_mapStatusBar.Location = new System.Drawing.Point(0, this.pageMap.ClientSize.Height - STATUSBAR_HEIGHT);
         this.m_mapStatusBar.Size = new System.Drawing.Size(this.pageMap.ClientSize.Width, STATUSBAR_HEIGHT);
         this.m_mapStatusBar.SizingGrip = false;
         // SwitchStatusBar changes this later. The map fills the freed space when the bar is
         // hidden.
         m_mapStatusBar.Visible = Settings.ShowStatusBar;

         //Connect map and grid and our splitter to the tab
         this.pageMap.Controls.AddRange(new System.Windows.Forms.Control[]{
                                                                             this.m_mapCtrl, //Free size control
                                                                             this.m_mapSplitter, //Splitter bar itself
                                                                             this.m_cityGrid, //City grid
                                                                             this.m_mapStatusBar}); //Status bar
         this.m_mapCtrl.Show(); //Free size control to be displayed
         this.m_cityGrid.Show(); //City grid to be displayed

         //Create planner city grid
         this.m_cityPlannerGrid = new CityGrid(DEF_PLANNER_COLS,"planner_columns",Settings.Cities,Settings.Units,Settings.MainDisplayTimeFormat,Settings.LongCountryNames);
         // The height of 100 is only a starting value; Fill docking inside panelPlannerGrid
         // replaces it.
         this.m_cityPlannerGrid.Size = new Size(this.pageGrid.ClientSize.Width, 100);
         this.m_cityPlannerGrid.Dock = DockStyle.Fill;
         m_cityPlannerGrid.RebuildList();
         this.m_cityPlannerGrid.Show();
         this.m_cityPlannerGrid.SelectedIndexChanged += new System.EventHandler(this.cityPlannerGrid_SelectedIndexChanged);
         this.m_cityPlannerGrid.ContextMenu = this.cityGridContextMenu;
         this.m_cityPlannerGrid.DoubleClick += new System.EventHandler(this.m_cityPlannerGrid_DoubleClick);
         panelPlannerGrid.Controls.Add(this.m_cityPlannerGrid);

         // The designer sets Maximum to 95, but here it becomes 96, which gives the slider 97
         // positions. Minimum, Maximum and the middle Value are set in that order, and the Value
         // of 48 means 12:00.
         trackHomeTime.Minimum = 0;
         trackHomeTime.Maximum = TIME_SLIDER_TICKS;
         trackHomeTime.Value = TIME_SLIDER_TICKS / 2;

         AddToolTip(trackHomeTime,"Adjust the time for your home city to see the equivalent time in the other cities");
         AddToolTip(btnTimeDown,string.Format("Move the time tracker {0} minutes earlier",TIME_SLIDER_MINUTES_PER_TICK));
         AddToolTip(btnTimeUp,string.Format("Move the time tracker {0} minutes later",TIME_SLIDER_MINUTES_PER_TICK));
         AddToolTip(btnNow,"Set the time tracker to be the current time and date");
         AddToolTip(calSelDate,"Adjust the date to display information for the cities on the selected date");

         // Order of setup: title from the calendar's starting date, the Map tab set to now, the
         // calendar moved to the home city's current date (which also rewrites the title), then
         // the planner set to tick 48 on that date. With no home city, all but the second step do
         // nothing.
         SetTrackerTitle();
         UpdateDisplayTimes(TimeZoneBase.GetUTCNow());
         SetPlannerDatePicker(TimeZoneBase.GetUTCNow());
         // Passing true writes 48 back to the slider, which already holds 48.
         UpdatePlannerDisplayFromTrackerValue(TIME_SLIDER_TICKS/2,true);

         // Started only after every control it updates exists; its 1000 ms interval comes from
         // InitializeComponent.
         timer1.Enabled = true;

         //Set the default tab we should be on when first starting the program
         SelectActiveTab();

         // Hooked last. UpdateWindowCoords still ignores these events until MainForm_Load
         // finishes.
         Resize +=new EventHandler(this.MainForm_Resize);
         Move += new EventHandler(this.MainForm_Move);
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if (components != null) 
            {
               // components owns timer1, since the timer was built with it in InitializeComponent,
               // so disposing it disposes the timer too.
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
         this.tabMain = new System.Windows.Forms.TabControl();
         this.pageMap = new System.Windows.Forms.TabPage();
         this.pageGrid = new System.Windows.Forms.TabPage();
         this.panelPlannerGrid = new System.Windows.Forms.Panel();
         this.grpTime = new System.Windows.Forms.GroupBox();
         this.panel2 = new System.Windows.Forms.Panel();
         this.btnTimeDown = new System.Windows.Forms.Button();
         this.btnTimeUp = new System.Windows.Forms.Button();
         this.trackHomeTime = new System.Windows.Forms.TrackBar();
         this.panel1 = new System.Windows.Forms.Panel();
         this.lblTrackLeft = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.btnNow = new System.Windows.Forms.Button();
         this.calSelDate = new System.Windows.Forms.MonthCalendar();
         this.mainMenu1 = new System.Windows.Forms.MainMenu();
         this.menuItem1 = new System.Windows.Forms.MenuItem();
         this.menuAddCityList = new System.Windows.Forms.MenuItem();
         this.menuItem5 = new System.Windows.Forms.MenuItem();
         this.menuCityInfo = new System.Windows.Forms.MenuItem();
         this.menuMakeSelectedHome = new System.Windows.Forms.MenuItem();
         this.menuRemoveCities = new System.Windows.Forms.MenuItem();
         this.menuItem9 = new System.Windows.Forms.MenuItem();
         this.menuExit = new System.Windows.Forms.MenuItem();
         this.menuItem3 = new System.Windows.Forms.MenuItem();
         this.menuItem8 = new System.Windows.Forms.MenuItem();
         this.menuShadow = new System.Windows.Forms.MenuItem();
         this.menuTooltip = new System.Windows.Forms.MenuItem();
         this.menuItem6 = new System.Windows.Forms.MenuItem();
         this.menuTimeAPPM = new System.Windows.Forms.MenuItem();
         this.menuTime24 = new System.Windows.Forms.MenuItem();
         this.menuItem4 = new System.Windows.Forms.MenuItem();
         this.menuUnitsKM = new System.Windows.Forms.MenuItem();
         this.menuUnitsMiles = new System.Windows.Forms.MenuItem();
         this.menuUnitsNM = new System.Windows.Forms.MenuItem();
         this.menuItem2 = new System.Windows.Forms.MenuItem();
         this.menuCustCols = new System.Windows.Forms.MenuItem();
         this.menuViewStatusBar = new System.Windows.Forms.MenuItem();
         this.menuItem7 = new System.Windows.Forms.MenuItem();
         this.menuAbout = new System.Windows.Forms.MenuItem();
         this.timer1 = new System.Windows.Forms.Timer(this.components);
         this.cityGridContextMenu = new System.Windows.Forms.ContextMenu();
         this.cntxMenuCityInfo = new System.Windows.Forms.MenuItem();
         this.menuItem12 = new System.Windows.Forms.MenuItem();
         this.cntxMenuMakeHome = new System.Windows.Forms.MenuItem();
         this.cntxMenuRemove = new System.Windows.Forms.MenuItem();
         this.menuItem10 = new System.Windows.Forms.MenuItem();
         this.cntxMenuCustCols = new System.Windows.Forms.MenuItem();
         this.menuMapAspectRatio = new System.Windows.Forms.MenuItem();
         this.tabMain.SuspendLayout();
         this.pageGrid.SuspendLayout();
         this.grpTime.SuspendLayout();
         this.panel2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.trackHomeTime)).BeginInit();
         this.panel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // tabMain
         // 
         this.tabMain.Controls.Add(this.pageMap);
         this.tabMain.Controls.Add(this.pageGrid);
         this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tabMain.Location = new System.Drawing.Point(0, 0);
         this.tabMain.Name = "tabMain";
         this.tabMain.SelectedIndex = 0;
         this.tabMain.Size = new System.Drawing.Size(648, 377);
         this.tabMain.TabIndex = 14;
         this.tabMain.Click += new System.EventHandler(this.tabMain_Click);
         // 
         // pageMap
         // 
         this.pageMap.Location = new System.Drawing.Point(4, 22);
         this.pageMap.Name = "pageMap";
         this.pageMap.Size = new System.Drawing.Size(640, 351);
         this.pageMap.TabIndex = 0;
         this.pageMap.Text = "Map";
         // 
         // pageGrid
         // 
         this.pageGrid.Controls.Add(this.panelPlannerGrid);
         this.pageGrid.Controls.Add(this.grpTime);
         this.pageGrid.Location = new System.Drawing.Point(4, 22);
         this.pageGrid.Name = "pageGrid";
         this.pageGrid.Size = new System.Drawing.Size(640, 351);
         this.pageGrid.TabIndex = 1;
         this.pageGrid.Text = "Time Planner";
         // 
         // panelPlannerGrid
         // 
         this.panelPlannerGrid.Dock = System.Windows.Forms.DockStyle.Fill;
         this.panelPlannerGrid.Location = new System.Drawing.Point(0, 240);
         this.panelPlannerGrid.Name = "panelPlannerGrid";
         this.panelPlannerGrid.Size = new System.Drawing.Size(640, 111);
         this.panelPlannerGrid.TabIndex = 6;
         // 
         // grpTime
         // 
         this.grpTime.Controls.Add(this.panel2);
         this.grpTime.Controls.Add(this.panel1);
         this.grpTime.Controls.Add(this.btnNow);
         this.grpTime.Controls.Add(this.calSelDate);
         this.grpTime.Dock = System.Windows.Forms.DockStyle.Top;
         this.grpTime.Location = new System.Drawing.Point(0, 0);
         this.grpTime.Name = "grpTime";
         this.grpTime.Size = new System.Drawing.Size(640, 240);
         this.grpTime.TabIndex = 5;
         this.grpTime.TabStop = false;
         this.grpTime.Text = "Time";
         // 
         // panel2
         // 
         this.panel2.BackColor = System.Drawing.SystemColors.Control;
         this.panel2.Controls.Add(this.btnTimeDown);
         this.panel2.Controls.Add(this.btnTimeUp);
         this.panel2.Controls.Add(this.trackHomeTime);
         this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
         this.panel2.Location = new System.Drawing.Point(3, 40);
         this.panel2.Name = "panel2";
         this.panel2.Size = new System.Drawing.Size(634, 32);
         this.panel2.TabIndex = 9;
         // 
         // btnTimeDown
         // 
         this.btnTimeDown.Dock = System.Windows.Forms.DockStyle.Left;
         this.btnTimeDown.Location = new System.Drawing.Point(0, 0);
         this.btnTimeDown.Name = "btnTimeDown";
         this.btnTimeDown.Size = new System.Drawing.Size(24, 32);
         this.btnTimeDown.TabIndex = 5;
         this.btnTimeDown.Text = "<";
         this.btnTimeDown.Click += new System.EventHandler(this.btnTimeDown_Click);
         // 
         // btnTimeUp
         // 
         this.btnTimeUp.Dock = System.Windows.Forms.DockStyle.Right;
         this.btnTimeUp.Location = new System.Drawing.Point(610, 0);
         this.btnTimeUp.Name = "btnTimeUp";
         this.btnTimeUp.Size = new System.Drawing.Size(24, 32);
         this.btnTimeUp.TabIndex = 6;
         this.btnTimeUp.Text = ">";
         this.btnTimeUp.Click += new System.EventHandler(this.btnTimeUp_Click);
         // 
         // trackHomeTime
         // 
         this.trackHomeTime.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.trackHomeTime.LargeChange = 4;
         this.trackHomeTime.Location = new System.Drawing.Point(32, -4);
         this.trackHomeTime.Maximum = 95;
         this.trackHomeTime.Name = "trackHomeTime";
         this.trackHomeTime.Size = new System.Drawing.Size(568, 42);
         this.trackHomeTime.TabIndex = 0;
         this.trackHomeTime.TickFrequency = 4;
         this.trackHomeTime.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
         this.trackHomeTime.ValueChanged += new System.EventHandler(this.trackHomeTime_ValueChanged);
         // 
         // panel1
         // 
         this.panel1.Controls.Add(this.lblTrackLeft);
         this.panel1.Controls.Add(this.label2);
         this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
         this.panel1.Location = new System.Drawing.Point(3, 16);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(634, 24);
         this.panel1.TabIndex = 0;
         // 
         // lblTrackLeft
         // 
         this.lblTrackLeft.Location = new System.Drawing.Point(32, 8);
         this.lblTrackLeft.Name = "lblTrackLeft";
         this.lblTrackLeft.Size = new System.Drawing.Size(56, 16);
         this.lblTrackLeft.TabIndex = 2;
         this.lblTrackLeft.Text = "Morning";
         this.lblTrackLeft.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // label2
         // 
         this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
         this.label2.Location = new System.Drawing.Point(544, 8);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(56, 16);
         this.label2.TabIndex = 4;
         this.label2.Text = "Afternoon";
         this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // btnNow
         // 
         this.btnNow.Location = new System.Drawing.Point(8, 80);
         this.btnNow.Name = "btnNow";
         this.btnNow.TabIndex = 8;
         this.btnNow.Text = "Now";
         this.btnNow.Click += new System.EventHandler(this.btnNow_Click);
         // 
         // calSelDate
         // 
         this.calSelDate.Location = new System.Drawing.Point(88, 80);
         this.calSelDate.MaxSelectionCount = 1;
         this.calSelDate.Name = "calSelDate";
         this.calSelDate.ShowTodayCircle = false;
         this.calSelDate.TabIndex = 7;
         this.calSelDate.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.calSelDate_DateChanged);
         // 
         // mainMenu1
         // 
         this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                  this.menuItem1,
                                                                                  this.menuItem3});
         // 
         // menuItem1
         // 
         this.menuItem1.Index = 0;
         this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                   this.menuAddCityList,
                                                                                   this.menuItem5,
                                                                                   this.menuCityInfo,
                                                                                   this.menuMakeSelectedHome,
                                                                                   this.menuRemoveCities,
                                                                                   this.menuItem9,
                                                                                   this.menuExit});
         this.menuItem1.Text = "&File";
         this.menuItem1.Popup += new System.EventHandler(this.menuItem1_Popup);
         // 
         // menuAddCityList
         // 
         this.menuAddCityList.Index = 0;
         this.menuAddCityList.Text = "&Add City from List";
         this.menuAddCityList.Click += new System.EventHandler(this.menuAddCityList_Click);
         // 
         // menuItem5
         // 
         this.menuItem5.Index = 1;
         this.menuItem5.Text = "-";
         // 
         // menuCityInfo
         // 
         this.menuCityInfo.Index = 2;
         this.menuCityInfo.Text = "City Information...";
         this.menuCityInfo.Click += new System.EventHandler(this.menuCityInfo_Click);
         // 
         // menuMakeSelectedHome
         // 
         this.menuMakeSelectedHome.Enabled = false;
         this.menuMakeSelectedHome.Index = 3;
         this.menuMakeSelectedHome.Text = "Make Selected &Home";
         this.menuMakeSelectedHome.Click += new System.EventHandler(this.menuMakeSelectedHome_Click);
         // 
         // menuRemoveCities
         // 
         this.menuRemoveCities.Enabled = false;
         this.menuRemoveCities.Index = 4;
         this.menuRemoveCities.Text = "&Remove Selected Cities";
         this.menuRemoveCities.Click += new System.EventHandler(this.menuRemoveCities_Click);
         // 
         // menuItem9
         // 
         this.menuItem9.Index = 5;
         this.menuItem9.Text = "-";
         // 
         // menuExit
         // 
         this.menuExit.Index = 6;
         this.menuExit.Text = "E&xit";
         this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
         // 
         // menuItem3
         // 
         this.menuItem3.Index = 1;
         this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                   this.menuItem8,
                                                                                   this.menuItem6,
                                                                                   this.menuItem4,
                                                                                   this.menuItem2,
                                                                                   this.menuCustCols,
                                                                                   this.menuViewStatusBar,
                                                                                   this.menuItem7,
                                                                                   this.menuAbout});
         this.menuItem3.Text = "&View";
         // 
         // menuItem8
         // 
         this.menuItem8.Index = 0;
         this.menuItem8.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                  this.menuShadow,
                                                                                  this.menuTooltip,
                                                                                  this.menuMapAspectRatio});
         this.menuItem8.Text = "&Map";
         // 
         // menuShadow
         // 
         this.menuShadow.Index = 0;
         this.menuShadow.Text = "Day Night &Shadow";
         this.menuShadow.Click += new System.EventHandler(this.menuShadow_Click);
         // 
         // menuTooltip
         // 
         this.menuTooltip.Index = 1;
         this.menuTooltip.Text = "City &Tooltip";
         this.menuTooltip.Click += new System.EventHandler(this.menuTooltip_Click);
         // 
         // menuItem6
         // 
         this.menuItem6.Index = 1;
         this.menuItem6.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                   this.menuTimeAPPM,
                                                                                   this.menuTime24});
         this.menuItem6.Text = "&Time Format";
         // 
         // menuTimeAPPM
         // 
         this.menuTimeAPPM.Index = 0;
         this.menuTimeAPPM.Text = "&AM PM";
         this.menuTimeAPPM.Click += new System.EventHandler(this.menuTimeAPPM_Click);
         // 
         // menuTime24
         // 
         this.menuTime24.Index = 1;
         this.menuTime24.Text = "24 &Hour";
         this.menuTime24.Click += new System.EventHandler(this.menuTime24_Click);
         // 
         // menuItem4
         // 
         this.menuItem4.Index = 2;
         this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                  this.menuUnitsKM,
                                                                                  this.menuUnitsMiles,
                                                                                  this.menuUnitsNM});
         this.menuItem4.Text = "Distance &Units";
               // 
               // menuUnitsKM
               // 
               this.menuUnitsKM.Index = 0;
               this.menuUnitsKM.Text = "&Kilometres";
               this.menuUnitsKM.Click += new System.EventHandler(this.menuUnitsKM_Click);
               // 
               // menuUnitsMiles
               // 
               this.menuUnitsMiles.Index = 1;
               this.menuUnitsMiles.Text = "&Miles";
               this.menuUnitsMiles.Click += new System.EventHandler(this.menuUnitsMiles_Click);
               // 
               // menuUnitsNM
               // 
               this.menuUnitsNM.Index = 2;
               this.menuUnitsNM.Text = "&Nautical Miles";
               this.menuUnitsNM.Click += new System.EventHandler(this.menuUnitsNM_Click);
               // 
               // menuItem2
               // 
               this.menuItem2.Index = 3;
               this.menuItem2.Text = "-";
               // 
               // menuCustCols
               // 
               this.menuCustCols.Index = 4;
               this.menuCustCols.Text = "&Customise Columns";
               this.menuCustCols.Click += new System.EventHandler(this.menuCustCols_Click);
               // 
               // menuViewStatusBar
               // 
               this.menuViewStatusBar.Index = 5;
               this.menuViewStatusBar.Text = "Status &Bar";
               this.menuViewStatusBar.Click += new System.EventHandler(this.menuViewStatusBar_Click);
               // 
               // menuItem7
               // 
               this.menuItem7.Index = 6;
               this.menuItem7.Text = "-";
               // 
               // menuAbout
               // 
               this.menuAbout.Index = 7;
               this.menuAbout.Text = "&About Elnedor";
               this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
               // 
               // timer1
               // 
               this.timer1.Interval = 1000;
               this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
               // 
               // cityGridContextMenu
               // 
               this.cityGridContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                                   this.cntxMenuCityInfo,
                                                                                                   this.menuItem12,
                                                                                                   this.cntxMenuMakeHome,
                                                                                                   this.cntxMenuRemove,
                                                                                                   this.menuItem10,
                                                                                                   this.cntxMenuCustCols});
         this.cityGridContextMenu.Popup += new System.EventHandler(this.cityGridContextMenu_Popup);
               // 
               // cntxMenuCityInfo
               // 
               this.cntxMenuCityInfo.Index = 0;
               this.cntxMenuCityInfo.Text = "City Information...";
               this.cntxMenuCityInfo.Click += new System.EventHandler(this.cntxMenuCityInfo_Click);
               // 
               // menuItem12
               // 
               this.menuItem12.Index = 1;
               this.menuItem12.Text = "-";
               // 
               // cntxMenuMakeHome
               // 
               this.cntxMenuMakeHome.Index = 2;
               this.cntxMenuMakeHome.Text = "Make City &Home";
               this.cntxMenuMakeHome.Click += new System.EventHandler(this.cntxMenuMakeHome_Click);
               // 
               // cntxMenuRemove
               // 
               this.cntxMenuRemove.Index = 3;
               this.cntxMenuRemove.Text = "&Remove City";
               this.cntxMenuRemove.Click += new System.EventHandler(this.cntxMenuRemove_Click);
               // 
               // menuItem10
               // 
               this.menuItem10.Index = 4;
               this.menuItem10.Text = "-";
               // 
               // cntxMenuCustCols
               // 
               this.cntxMenuCustCols.Index = 5;
               this.cntxMenuCustCols.Text = "&Customise Columns";
               this.cntxMenuCustCols.Click += new System.EventHandler(this.cntxMenuCustCols_Click);
               // 
               // menuMapAspectRatio
               // 
               this.menuMapAspectRatio.Index = 2;
               this.menuMapAspectRatio.Text = "Maintain Aspect &Ratio";
               this.menuMapAspectRatio.Click += new System.EventHandler(this.menuMapAspectRatio_Click);
               // 
               // MainForm
               // 
               this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
               this.ClientSize = new System.Drawing.Size(648, 377);
               this.Controls.Add(this.tabMain);
               this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
               this.Menu = this.mainMenu1;
               this.Name = "MainForm";
               this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
               this.Text = "Elnedor.NET";
               this.Load += new System.EventHandler(this.MainForm_Load);
               this.tabMain.ResumeLayout(false);
               this.pageGrid.ResumeLayout(false);
               this.grpTime.ResumeLayout(false);
               this.panel2.ResumeLayout(false);
               ((System.ComponentModel.ISupportInitialize)(this.trackHomeTime)).EndInit();
               this.panel1.ResumeLayout(false);
               this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// The main entry point for the application.
      /// </summary>
      [STAThread]
      static void Main() 
      {
         Application.Run(new MainForm());
      }

      #endregion


      #region Form Event Handling Code

      #region Generic Form Methods

      /// <summary>
      /// Runs after the constructor and before the form is first shown.
      /// </summary>
      private void MainForm_Load(object sender, System.EventArgs e)
      {
         //Handle the case of no city list at startup
         if (Settings.Cities.Count == 0) 
         {
            // With an empty list, the city picker opens at once with first set to true, before the
            // window is sized.
            AddCity(true);
         }

         // Empty stored bounds mean no placement has been saved yet.
         if (Settings.WindowBounds.IsEmpty)
         {
            //Size the form appropriately and centre it on the screen the form appears on

            //use default size
            this.Size = new System.Drawing.Size(750, 500);

            Screen s = Screen.FromControl(this);

            if (s!=null) 
            {
               // Centres within the working area's width and height. For example, a 1920x1040
               // working area gives (960-375, 520-250) = (585, 270).
               this.DesktopLocation = new System.Drawing.Point(s.WorkingArea.Width/2-750/2,s.WorkingArea.Height/2-500/2);
            }
         }
         else
         {
            this.DesktopBounds = Settings.WindowBounds;
         }

         // Applying the bounds and state raises Resize and Move, and these are dropped because
         // m_restoreComplete is still false. Setting the flag only after this keeps the restored
         // values from being overwritten by steps in between.
         this.WindowState = Settings.WindowState;
         m_restoreComplete = true;
      }
      #endregion

      #region Main Window Menu Methods

      /// <summary>
      /// Shared static helper: one OK button with the given icon. DisplayException and DisplayError
      /// add their prefix and use the exclamation icon.
      /// </summary>
      public static void DisplayMessage(string message, MessageBoxIcon icon)
      {
         MessageBox.Show(message,
                      "Elnedor",
                      MessageBoxButtons.OK,
                      icon,
                      MessageBoxDefaultButton.Button1);
      }
      public static void DisplayException(System.Exception ex)
      {
         DisplayMessage("System Error:\n\r" + ex.Message,
                     MessageBoxIcon.Exclamation);
      }
      public static void DisplayError(string message)
      {
         DisplayMessage("Error:\n\r" + message,
                     MessageBoxIcon.Exclamation);
      }

      private void menuExit_Click(object sender, System.EventArgs e)
      {
         // Settings are saved before Application.Exit ends the message loop.
         SaveAllSettings();
         Application.Exit();
      }

      private void menuAbout_Click(object sender, System.EventArgs e)
      {
         AboutForm frm = new AboutForm();
         frm.ShowDialog(this);
      }
      #endregion

      #region City List Handling Methods

      private void CityInfoHandler(object sender, CityInfoPanelCityInfoEventArgs e)
      {
         MessageBox.Show(this,e.City.DisplayName);
      }

      /// <summary>
      /// Only the Map-tab grid and the map shadow follow real time here; the planner grid takes its
      /// time from the slider instead.
      /// </summary>
      private void UpdateDisplayTimes(DateTime UTCTime)
      {
         m_cityGrid.DisplayUTCTime = UTCTime;
         m_lastUpdateTime = UTCTime;
         if (Settings.DayNightShadow)
         {
            m_mapCtrl.UTCShadowTime = UTCTime;
         }
         else
         {  
            //Avoid updating shadow timeto avoid flickering map when time changes.
            m_mapCtrl.UTCShadowTime = DateTime.MinValue;
         }
      }

      // Update the city list by saving the current settings to the registry
      // and refreshing the controls that use the list.
      private void UpdateCityList()
      {
         //first save all the control settings to the registry to preserve
         // any changes the user has make to the controls.
         m_cityGrid.SaveAllSettings();
         m_cityPlannerGrid.SaveAllSettings();
         Settings.ReloadSettings();
         // The map is given the Settings.Cities value read after the reload, not the one it held
         // before.
         m_mapCtrl.CityGroup = Settings.Cities;
         m_mapCtrl.Invalidate();
         m_cityGrid.RebuildList();
         m_cityPlannerGrid.RebuildList();
         // The rebuilt grid has no selection, so the map's highlight is cleared to match.
         SelectCities();
         // When no home city is set, the group box title and the planner time stay unchanged.
         if (Settings.Cities.HomeCity != null)
         {
            SetTrackerTitle();
            UpdatePlannerDisplayFromTrackerValue(trackHomeTime.Value,false);
         }
      }
      #endregion

      #region Main Window Time and Settings Methods

      private void timer1_Tick(object sender, System.EventArgs e)
      {
         //Display the system time in UTC format, let the controls convert
         // the time as they care for different time zones
         DateTime systemTime = TimeZoneBase.GetUTCNow();

         // Example: a last update at 10:41:05 and a tick at 10:41:59 share the date, hour and
         // minute, so nothing happens; at 10:42:00 the display updates. Comparing the date as well
         // catches the change at midnight.
         if (m_lastUpdateTime.Date == systemTime.Date &&
            m_lastUpdateTime.Hour == systemTime.Hour &&
            m_lastUpdateTime.Minute == systemTime.Minute)
         {  //Don't update if the day/hour/mins haven't changed to reduce flicker on map ctrl
            // City grid doesnt need updates that often.
            return;
         }
         UpdateDisplayTimes(systemTime);
      }

      private void SaveAllSettings()
      {
         // Both grids save their own state before the shared settings are written.
         m_cityGrid.SaveAllSettings();
         m_cityPlannerGrid.SaveAllSettings();
         Settings.SaveSettings();
      }

      /// <summary>
      /// Pattern shared by every Switch method: the menu check always matches the argument, nothing
      /// else happens when the value equals the stored setting, and otherwise the setting is
      /// stored, saved and applied. The menu handlers pass the negated setting, so a click always
      /// gets past the early return.
      /// </summary>
      private void SwitchStatusBar(bool bStatusbar)
      {
         this.menuViewStatusBar.Checked = bStatusbar;
         if (bStatusbar == Settings.ShowStatusBar) 
         {
            return;
         }
         Settings.ShowStatusBar = bStatusbar;
         SaveAllSettings();
         this.m_mapStatusBar.Visible = bStatusbar;
         m_mapCtrl.Invalidate();
      }
      private void menuViewStatusBar_Click(object sender, System.EventArgs e)
      {
         this.SwitchStatusBar(!Settings.ShowStatusBar);	
      }

      /// <summary>
      /// Active turns the tooltip on or off, and mapCtrl_MouseMove also checks
      /// Settings.ShowMapTooltip before it searches for a nearby city.
      /// </summary>
      private void SwitchMapTooltip(bool bTooltip)
      {
         this.menuTooltip.Checked = bTooltip;
         if (bTooltip == Settings.ShowMapTooltip)  
         {
            return;
         }
         Settings.ShowMapTooltip = bTooltip;
         SaveAllSettings();
         m_mapToolTip.Active = bTooltip;
      }
      private void menuTooltip_Click(object sender, System.EventArgs e)
      {
         this.SwitchMapTooltip(!Settings.ShowMapTooltip);
      }

      /// <summary>
      /// The new ratio setting is pushed to the map, and Invalidate redraws it at the new
      /// proportions.
      /// </summary>
      private void SwitchMapAspectRatio(bool bMaintainAspectRatio)
      {
         this.menuMapAspectRatio.Checked = bMaintainAspectRatio;
         if (bMaintainAspectRatio == Settings.MaintainMapAspectRatio) 
         {
            return;
         }
         Settings.MaintainMapAspectRatio = bMaintainAspectRatio;
         SaveAllSettings();
         this.m_mapCtrl.MaintainAspectRatio = bMaintainAspectRatio;
         this.m_mapCtrl.Invalidate();
      }

      private void menuMapAspectRatio_Click(object sender, System.EventArgs e)
      {
         this.SwitchMapAspectRatio(!Settings.MaintainMapAspectRatio);
      }

      /// <summary>
      /// Turning the shadow on sets it to now at once instead of waiting for the next minute tick.
      /// DateTime.MinValue is the "no shadow" value, the same one UpdateDisplayTimes uses.
      /// </summary>
      private void SwitchShadow(bool bShadow)
      {
         this.menuShadow.Checked = bShadow;
         if (bShadow == Settings.DayNightShadow) 
         {
            return;
         }
         Settings.DayNightShadow = bShadow;
         SaveAllSettings();
         if (bShadow)
         {
            m_mapCtrl.UTCShadowTime = TimeZoneBase.GetUTCNow();
         }
         else
         {
            m_mapCtrl.UTCShadowTime = DateTime.MinValue;
         }
      }
      private void menuShadow_Click(object sender, System.EventArgs e)
      {
         this.SwitchShadow(!Settings.DayNightShadow);
      }

      private void SwitchDistanceUnits(Distance.Units NewUnits)
      {
         // Each check is set from its own comparison, so exactly one item is checked for any of
         // the three listed units.
         menuUnitsKM.Checked = (NewUnits==Distance.Units.Kilometers);
         menuUnitsMiles.Checked = (NewUnits==Distance.Units.Miles);
         menuUnitsNM.Checked = (NewUnits==Distance.Units.NauticalMiles);

         if (NewUnits == Settings.Units) 
         {
            return;
         }
         Settings.Units = NewUnits;
         SaveAllSettings();
         // Both grids redisplay distances. The status bar reads Settings.Units on each mouse move,
         // so it needs no update here.
         m_cityGrid.Units = NewUnits;
         m_cityPlannerGrid.Units = NewUnits;
      }
      private void menuUnitsKM_Click(object sender, System.EventArgs e)
      {
         SwitchDistanceUnits(Distance.Units.Kilometers);	
      }

      private void menuUnitsMiles_Click(object sender, System.EventArgs e)
      {
         SwitchDistanceUnits(Distance.Units.Miles);	
      }

      private void menuUnitsNM_Click(object sender, System.EventArgs e)
      {
         SwitchDistanceUnits(Distance.Units.NauticalMiles);	
      }


      private void SwitchTimeFormat(TimeFormat newTimeFormat)
      {
         // Only these two formats have menu items; any other value leaves both unchecked.
         menuTimeAPPM.Checked = (newTimeFormat == TimeFormat.SHORT_AMPM);
         menuTime24.Checked = (newTimeFormat == TimeFormat.SHORT_24);
         if (newTimeFormat == Settings.MainDisplayTimeFormat) 
         {
            return;
         }
         Settings.MainDisplayTimeFormat = newTimeFormat;
         SaveAllSettings();
         //update the grids to account for the new display format
         m_cityGrid.DisplayTimeFormat = newTimeFormat;
         m_cityPlannerGrid.DisplayTimeFormat = newTimeFormat;

      }
      private void menuTimeAPPM_Click(object sender, System.EventArgs e)
      {
         SwitchTimeFormat(TimeFormat.SHORT_AMPM);	
      }

      private void menuTime24_Click(object sender, System.EventArgs e)
      {
         SwitchTimeFormat(TimeFormat.SHORT_24);	
      }
      #endregion

      #region Main Window Mouse Methods



      /// <summary>
      /// Clears the coordinates so the bar does not keep showing the last point once the mouse
      /// leaves the map.
      /// </summary>
      private void mapCtrl_MouseLeave(object sender, EventArgs e)
      {
         m_mapStatusBar.Text = "";
      }
      private void mapCtrl_MouseMove(object sender, MouseEventArgs e)
      {
         //Update the status bar and generate a tooltip for the closest city
         // Display the mouse coords only in the status bar
         Position mousePos = this.m_mapCtrl.MapPointToPosition(new Point(e.X,e.Y));
         String strDist = "";
         if (Settings.Cities.HomeCity != null)
         {
            Distance homeDist = Settings.Cities.GetDistanceFromHome(mousePos);
            strDist =  string.Format(", Dist: {0}",homeDist.ToString(Settings.Units));
         }
         // "#,0" rounds to whole degrees, and the sign becomes a hemisphere letter, with zero
         // counting as E or N. For example, longitude -73.98 shows as "74 W" and latitude 40.75 as
         // "41 N".
         string strCoord = string.Format("Long: {0} {1}, Lat: {2} {3}{4}",
            Math.Abs(mousePos.Longitude).ToString("#,0"), mousePos.Longitude < 0 ? "W" : "E",
            Math.Abs(mousePos.Latitude).ToString("#,0"), mousePos.Latitude < 0 ? "S" : "N",
            strDist);
         this.m_mapStatusBar.Text = strCoord;

         //Generate a tooltip for nearest city
         if (Settings.ShowMapTooltip)
         {
            string strTip = "";
            foreach (City c in Settings.Cities)   //The first city close enough is shown.
            {
               Distance cityDistance = c.GetDistance(mousePos);
               // Both sides are compared in kilometres, so the test does not depend on the chosen
               // display units.
               if (cityDistance.Kilometers < Settings.NearbyDistance.Kilometers) 
               {
                  strTip = c.DisplayName;
                  break;
               }
            }
            // When no city is near, strTip stays empty, and this removes the tip from the map.
            this.m_mapToolTip.SetToolTip(m_mapCtrl,strTip);
         }
      }
      /// <summary>
      /// Reacts to any mouse button. The cities found are within Settings.NearbyDistance in both
      /// directions of the clicked map point.
      /// </summary>
      private void mapCtrl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
      {
         //Find the location of the mouse on the map
         Position selPos = m_mapCtrl.MapPointToPosition(new Point(e.X,e.Y));

         //Retrieve a list of nearby cities
         Distance delta = Settings.NearbyDistance;
         DataView cities = GeoCalculator.GetCitiesInArea(selPos,delta,delta);
         // The sort is set before the view goes to the dialog, so the row index the dialog returns
         // refers to this sorted order, and cities[nSelectedID] reads the matching row.
         cities.Sort = "displayName ASC";

         //Show form with list cities to allow user to add one
         if (cities.Count == 0)  //No close cities
         {
            DisplayMessage("There are no cities nearby",MessageBoxIcon.Asterisk);
         }
         else
         {
            try
            {
               SelectNearbyCity frm  = new SelectNearbyCity(cities, delta);
               if (frm.ShowDialog() == DialogResult.OK) 
               {
                  int nSelectedID = frm.SelectID;
                  // -1 means the dialog closed with OK but no row was picked.
                  if (nSelectedID != -1)
                  {
                     Settings.Cities.AddCity(Convert.ToInt32(cities[nSelectedID]["id"]));
                     UpdateCityList();
                  }
               }
            }
            catch (System.Exception ex)
            {
               DisplayException(ex);
            }
         }

      }
      #endregion

      #region Tab Control Methods

      private void SelectActiveTab()
      {
         // 0 selects the Map tab, and any other stored value selects the planner.
         if (Settings.ActiveTab == 0) 
         {
            tabMain.SelectedTab = pageMap;
         }
         else
         {
            tabMain.SelectedTab = pageGrid;
         }
      }
      private void tabMain_Click(object sender, System.EventArgs e)
      {
         //Set active tab appropriately 
         if (tabMain.SelectedTab == pageMap)
         {  //If mouse clicks tab before we've given focus to grid, ensure grid get focused
            // This way typed keyboard shortcuts are handled by view menu
            m_cityGrid.Focus();
            Settings.ActiveTab = 0;
         }
         else
         {  //Perform same logic for planner grid
            m_cityPlannerGrid.Focus();
            Settings.ActiveTab = 1;
         }
         // The tab choice is saved as soon as it changes.
         SaveAllSettings();
      }

      /// <summary>
      /// Rebuilt each time the File menu opens, from the grid on the visible tab. City information
      /// and Make Home need exactly one selected row, while Remove needs at least one.
      /// </summary>
      private void menuItem1_Popup(object sender, System.EventArgs e)
      {
         if (tabMain.SelectedTab == pageMap)
         {
            menuCityInfo.Enabled = (m_cityGrid.SelectedItems != null && m_cityGrid.SelectedItems.Count==1);
            menuMakeSelectedHome.Enabled = (m_cityGrid.SelectedItems != null && m_cityGrid.SelectedItems.Count==1);
            menuRemoveCities.Enabled = (m_cityGrid.SelectedItems != null && m_cityGrid.SelectedItems.Count>0);
         }
         else
         {
            menuCityInfo.Enabled = (m_cityPlannerGrid.SelectedItems != null && m_cityPlannerGrid.SelectedItems.Count==1);
            menuMakeSelectedHome.Enabled = (m_cityPlannerGrid.SelectedItems != null && m_cityPlannerGrid.SelectedItems.Count==1);
            menuRemoveCities.Enabled = (m_cityPlannerGrid.SelectedItems != null && m_cityPlannerGrid.SelectedItems.Count>0);
         }
      }

      /// <summary>
      /// Uses the same rules as menuItem1_Popup, applied to the context menu items.
      /// </summary>
      private void cityGridContextMenu_Popup(object sender, System.EventArgs e)
      {
         if (tabMain.SelectedTab == pageMap)
         {
            cntxMenuCityInfo.Enabled = (m_cityGrid.SelectedItems != null && m_cityGrid.SelectedItems.Count==1);
            cntxMenuMakeHome.Enabled = (m_cityGrid.SelectedItems != null && m_cityGrid.SelectedItems.Count==1);
            cntxMenuRemove.Enabled = (m_cityGrid.SelectedItems != null && m_cityGrid.SelectedItems.Count>0);
         }
         else
         {
            cntxMenuCityInfo.Enabled = (m_cityPlannerGrid.SelectedItems != null && m_cityPlannerGrid.SelectedItems.Count==1);
            cntxMenuMakeHome.Enabled = (m_cityPlannerGrid.SelectedItems != null && m_cityPlannerGrid.SelectedItems.Count==1);
            cntxMenuRemove.Enabled = (m_cityPlannerGrid.SelectedItems != null && m_cityPlannerGrid.SelectedItems.Count>0);
         }
      }

      /// <summary>
      /// Only the Map-tab grid's selection reaches the map. Its row indices are copied into an
      /// array, and null clears the highlight when nothing is selected.
      /// </summary>
      private void SelectCities()
      {
         if (m_cityGrid.SelectedIndices.Count>0)
         {
            int[] indicies = new int[m_cityGrid.SelectedIndices.Count];
            m_cityGrid.SelectedIndices.CopyTo(indicies,0);
            m_mapCtrl.SelectedCities = indicies;
         }
         else
         {
            m_mapCtrl.SelectedCities = null;
         }
      }
      private void cityGrid_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         SelectCities();
      }

      private void cityPlannerGrid_SelectedIndexChanged(object sender, EventArgs e)
      {
      }
      #endregion

      #region Main Window Grid Methods

      /// <summary>
      /// Acts only when exactly one row is selected. The row index is turned into a city ID through
      /// the grid, and UpdateCityList then refreshes the grids, the map, the planner title and the
      /// planner time for the new home city.
      /// </summary>
      private void MakeSelectedHome(CityGrid grid)
      {
         try
         {
            if (grid.SelectedItems != null && grid.SelectedItems.Count == 1)
            {
               int nSelectedID = Convert.ToInt32(grid.GetCityID(grid.SelectedItems[0].Index));
               Settings.Cities.SetHomeCityID(nSelectedID);
               UpdateCityList();
            }
         }
         catch (System.Exception ex)
         {
            DisplayException(ex);
         }
      }

      /// <summary>
      /// The context menu and the File menu item share this logic, which chooses the grid from the
      /// visible tab.
      /// </summary>
      private void cntxMenuMakeHome_Click(object sender, System.EventArgs e)
      {
         if (tabMain.SelectedTab == pageMap)
         {
            MakeSelectedHome(m_cityGrid);
         }
         else
         {
            MakeSelectedHome(m_cityPlannerGrid);
         }
      }

      private void menuMakeSelectedHome_Click(object sender, System.EventArgs e)
      {
         if (tabMain.SelectedTab == pageMap)
         {
            MakeSelectedHome(m_cityGrid);
         }
         else
         {
            MakeSelectedHome(m_cityPlannerGrid);
         }
      }

      /// <summary>
      /// Asks once for each selected city and removes only those answered Yes. The grids are not
      /// rebuilt until the loop ends, so SelectedItems stays the same while it is being walked.
      /// UpdateCityList runs even if every answer was No.
      /// </summary>
      private void RemoveSelectedCities(CityGrid grid)
      {
         try
         {
            if (grid.SelectedItems != null && grid.SelectedItems.Count > 0)
            {
               //remove each one, but ask the user first to confirm removal
               foreach (ListViewItem item in grid.SelectedItems)
               {
                  int nID = Convert.ToInt32(grid.GetCityID(item.Index));
                  // A City is built from the ID only to get its display name for the question.
                  City c = new City(nID);
                  DialogResult result;
                  result = MessageBox.Show(this,"Do you want to remove " +c.DisplayName + " ?",
                     "Elnedor",
                     MessageBoxButtons.YesNo,
                     MessageBoxIcon.Question,
                     MessageBoxDefaultButton.Button1);

                  if (result == DialogResult.Yes)
                  {
                     Settings.Cities.RemoveCity(nID);
                  }
               }
               UpdateCityList();
            }
         }
         catch (System.Exception ex)
         {
            DisplayException(ex);
         }
      }

      private void cntxMenuRemove_Click(object sender, System.EventArgs e)
      {
         if (tabMain.SelectedTab == pageMap)
         {
            RemoveSelectedCities(m_cityGrid);
         }
         else
         {
            RemoveSelectedCities(m_cityPlannerGrid);
         }
      }

      private void menuRemoveCities_Click(object sender, System.EventArgs e)
      {
         if (tabMain.SelectedTab == pageMap)
         {
            RemoveSelectedCities(m_cityGrid);
         }
         else
         {
            RemoveSelectedCities(m_cityPlannerGrid);
         }
      }

      /// <summary>
      /// Inside this method, new CustomiseColumns(...) names the dialog type, since new needs a
      /// type. On OK the grid is rebuilt to show its new columns, and the settings are saved.
      /// </summary>
      private void CustomiseColumns(CityGrid grid)
      {
         try
         {
            CustomiseColumns frm = new CustomiseColumns(grid);
            if (frm.ShowDialog() == DialogResult.OK)
            {
               grid.RebuildList();
               SaveAllSettings();
            }
         }
         catch (System.Exception ex)
         {
            DisplayException(ex);
         }
      }

      private void cntxMenuCustCols_Click(object sender, System.EventArgs e)
      {
         if (tabMain.SelectedTab == pageMap)
         {
            CustomiseColumns(m_cityGrid);
         }
         else
         {
            CustomiseColumns(m_cityPlannerGrid);
         }
      }

      private void menuCustCols_Click(object sender, System.EventArgs e)
      {
         if (tabMain.SelectedTab == pageMap)
         {
            CustomiseColumns(m_cityGrid);
         }
         else
         {
            CustomiseColumns(m_cityPlannerGrid);
         }
      }
      #endregion

      #region City Menu Methods

      /// <summary>
      /// first is passed to the dialog unchanged; MainForm_Load passes true when the city list is
      /// empty and the menu item passes false. A SelectID of -1 adds nothing.
      /// </summary>
      private void AddCity(bool first)
      {
         try
         {
            SelectCityList frm  = new SelectCityList(first);
            if (frm.ShowDialog() == DialogResult.OK) 
            {
               int nSelectedID = frm.SelectID;
               if (nSelectedID != -1)
               {
                  Settings.Cities.AddCity(nSelectedID);
                  UpdateCityList();
               }
            }
         }
         catch (System.Exception ex)
         {
            DisplayException(ex);
         }
      }

      private void menuAddCityList_Click(object sender, System.EventArgs e)
      {
         AddCity(false);
      }
      #endregion

      #region Planner Grid Methods

      /// <summary>
      /// Uses the calendar's selected date. With no home city, the group box keeps its designer
      /// title "Time".
      /// </summary>
      private void SetTrackerTitle()
      {
         //Set label showing time in home city and selected date
         if (Settings.Cities.HomeCity != null)
         {
            DateTime selDate = this.calSelDate.SelectionStart;
            grpTime.Text = string.Format("Time in {0} on {1}",
               Settings.Cities.HomeCity.DisplayName,
               selDate.ToLongDateString());
         }
      }

      /// <summary>
      /// Moves the calendar to the home city's local date for the given UTC time. For example,
      /// 23:30 UTC with a +10:00 offset is 09:30 the next day, so the calendar moves forward a day.
      /// </summary>
      private void SetPlannerDatePicker(DateTime utcTime)
      {
         //Set Date picker to display date selected on slider
         if ( Settings.Cities.HomeCity == null) 
         {  //Can't convert time - just return, the display doesn't make sense yet
            return;
         }

         Elnedor.Data.TimeZone tzHomeCity = Settings.Cities.HomeCity.TimeZone;
         TimeSpan utcOffset = tzHomeCity.GetUtcOffset(utcTime);
         this.calSelDate.SelectionStart = utcTime + utcOffset;
         this.calSelDate.SelectionEnd = utcTime + utcOffset;
         SetTrackerTitle();
      }
      /// <summary>
      /// Besides returning the tick, this also moves the calendar through SetPlannerDatePicker. It
      /// returns -1 when there is no home city.
      /// </summary>
      private int ConvertTimeToTrackerValue(DateTime utcTime)
      {
         //Convert system time (given in UTC parameter) so it matches the format for the trackbar
         // the trackbar is a 24hour format, with each tick representing TIME_SLIDER_MINUTES_PER_TICK

         if ( Settings.Cities.HomeCity == null) 
         {  //Can't convert time - just return, we don't need it yet
            return -1;
         }

         SetPlannerDatePicker(utcTime);

         Elnedor.Data.TimeZone tzHomeCity = Settings.Cities.HomeCity.TimeZone;
         TimeSpan utcOffset = tzHomeCity.GetUtcOffset(utcTime);
         DateTime homeTime = utcTime + utcOffset;
         // The literal 4 is ticks per hour (60 / TIME_SLIDER_MINUTES_PER_TICK), and integer
         // division rounds down to the quarter hour. For example, a home time of 14:37 gives 4*14
         // + 37/15 = 56 + 2 = 58.
         int nTickPos = 4 * homeTime.Hour + 
            homeTime.Minute / TIME_SLIDER_MINUTES_PER_TICK;
         return nTickPos;
      }

      private void UpdatePlannerDisplayFromTrackerValue(int Val, bool bUpdateControls)
      {
         //Utility routine to update the time displayed in the planner grid

         if ( Settings.Cities.HomeCity == null) 
         {  //Can't convert time - just return, we don't have any homecity info yet.
            return;
         }

         // Out-of-range ticks are clamped to 0..95, so a value of 96 from the slider's top
         // position is shown as 23:45.
         if (Val<0)
         {
            Val = 0;
         }
         if (Val>TIME_SLIDER_TICKS-1)
         {
            Val = TIME_SLIDER_TICKS-1;
         }
         bool bNextDay = false;
         //Convert tick -> 15 min resolution 24 hour system -> mins
         int nMinsInDay = (Val*TIME_SLIDER_MINUTES_PER_TICK);
         int nMin = nMinsInDay % 60;
         int nHour = nMinsInDay / 60;
         if (nHour>23)
         {
            bNextDay = true;
            nHour = nHour - 24;
         }

         //The hour/min in nHour and nMin exists on the shown date, so create an appropriate date object
         DateTime shownDate = this.calSelDate.SelectionStart;
         // Builds the picked moment as home-city local time on the calendar's date. For example,
         // tick 58 gives 870 minutes, which is 14:30.
         DateTime selTime = new DateTime(shownDate.Year,shownDate.Month,shownDate.Day,nHour,nMin,0,0);
         if (bNextDay) 
         {
            selTime = selTime.AddDays(1);
         }
         //It is assumed to show a date selected continually from a calendar control which follows the local time of the home city

         //So we can convert the time into UTC time by referring to the home cities local time
         Elnedor.Data.TimeZone tzHomeCity = Settings.Cities.HomeCity.TimeZone;
         // The offset is taken for selTime itself, so on a daylight-saving change day the offset
         // is the one in effect at that time of day.
         TimeSpan utcOffset = tzHomeCity.GetUtcOffset(selTime);
         // Local time minus the offset gives UTC. For example, 14:30 at +10:00 becomes 04:30 UTC,
         // which the planner grid then shows in each city's own time.
         this.m_cityPlannerGrid.DisplayUTCTime = selTime.Subtract(utcOffset);

         // Callers that start from the slider pass false. Writing Value raises ValueChanged, and
         // at this point the slider already holds that value.
         if (bUpdateControls) 
         {
            trackHomeTime.Value = Val;
         }
      }

      private void trackHomeTime_ValueChanged(object sender, System.EventArgs e)
      {
         //We handle this routine first time, then again when we set the value of the trackbr itself, thus
         // re-entrancy of the routine needs to be bounded by only processing value change events once.
         if (m_UpdatingSlider) 
         {
            return;
         }
         m_UpdatingSlider = true;

         int nTrackValue = this.trackHomeTime.Value;

         //Special case - don't let maximum for slider into 24 hr display.  It will cause the control to show 12am day after, instead of 00:00.
         if (nTrackValue == trackHomeTime.Maximum) 
         {
            nTrackValue = nTrackValue - 1;
         }

         this.UpdatePlannerDisplayFromTrackerValue(nTrackValue,false);

         m_UpdatingSlider = false;
      }

      private void calSelDate_DateChanged(object sender, System.Windows.Forms.DateRangeEventArgs e)
      {
         //Update the grid display
         UpdatePlannerDisplayFromTrackerValue(trackHomeTime.Value,true);
         SetTrackerTitle();
      }

      private void btnTimeDown_Click(object sender, System.EventArgs e)
      {
         // Each step is one tick, which is 15 minutes. The bound check keeps Value inside the
         // TrackBar's range, because setting a value outside it throws.
         if (trackHomeTime.Value>0)
         {
            trackHomeTime.Value = trackHomeTime.Value-1;
         }
      }

      private void btnTimeUp_Click(object sender, System.EventArgs e)
      {
         // Can reach Maximum (96), which trackHomeTime_ValueChanged shows as 23:45.
         if (trackHomeTime.Value<(trackHomeTime.Maximum))
         {
            trackHomeTime.Value = trackHomeTime.Value+1;
         }
      }

      private void btnNow_Click(object sender, System.EventArgs e)
      {
         //Update display to show current, real world time.
         int nVal = ConvertTimeToTrackerValue(TimeZoneBase.GetUTCNow());
         if (nVal != -1) 
         {
            UpdatePlannerDisplayFromTrackerValue(nVal,true);
         }

      }
      #endregion

      #region City Info Dialog  Methods
      private void CityInfo(CityGrid grid)
      {
         //Displays city information for the single selected city (the menu item should be greyed out if
         // more than one city is selected).  If there is no home city, we must display
         // information using the selected city as the home (ie, we only have one city).
         try
         {
            if (grid.SelectedItems != null && grid.SelectedItems.Count == 1)
            {
               int nSelectedID = Convert.ToInt32(grid.GetCityID(grid.SelectedItems[0].Index));
               City refCity = new City(nSelectedID);

               CityInfo frm;

               // When the selected city is itself the home city, null is passed in place of a
               // second city.
               if (Settings.Cities.IsHomeCity(refCity)) 
               {  //Don't display home city info so we avoid recursive dialogs (ie, refCity IS homeCity)
                  frm = new CityInfo(refCity,null);
               } 
               else 
               {
                  frm = new CityInfo(refCity,Settings.Cities.HomeCity);
               }
               frm.ShowDialog();
            }
         }
         catch (System.Exception ex)
         {
            DisplayException(ex);
         }
      }
      private void menuCityInfo_Click(object sender, System.EventArgs e)
      {
         if (tabMain.SelectedTab == pageMap)
         {
            CityInfo(m_cityGrid);
         }
         else
         {
            CityInfo(m_cityPlannerGrid);
         }
      }

      private void cntxMenuCityInfo_Click(object sender, System.EventArgs e)
      {
         if (tabMain.SelectedTab == pageMap)
         {
            CityInfo(m_cityGrid);
         }
         else
         {
            CityInfo(m_cityPlannerGrid);
         }
      }

      /// <summary>
      /// Double-clicking opens the info dialog only when exactly one row is selected, because
      /// CityInfo checks this.
      /// </summary>
      private void m_cityGrid_DoubleClick(object sender, EventArgs e)
      {
         CityInfo(m_cityGrid);	
      }

      private void m_cityPlannerGrid_DoubleClick(object sender, EventArgs e)
      {
         CityInfo(m_cityPlannerGrid);	
      }

      #endregion

      #region Map Control Methods

      private void UpdateWindowCoords()
      {
         if (!m_restoreComplete) 
         {  //Form is still getting initialized, don't update the registry coordintes yet.
            return;
         }

         // Bounds and grid height are stored only in the Normal state, so maximizing or minimizing
         // keeps the last normal placement for the next start. The state itself is always stored.
         if (this.WindowState == FormWindowState.Normal)
         {
            Settings.WindowBounds = this.DesktopBounds;
            Settings.GridHeight = this.m_cityGrid.Size.Height;
         }
         Settings.WindowState = this.WindowState;
         SaveAllSettings();
      }
      private void mapSplitter_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
      {
         // The map has to redraw because its filled area changed size. The new grid height is then
         // saved through UpdateWindowCoords.
         m_mapCtrl.Invalidate();
         UpdateWindowCoords();
      }

      #region Resize Related Routines

      /// <summary>
      /// Runs for every Resize event, so each size change is saved once restoring is complete.
      /// </summary>
      private void MainForm_Resize(object sender, System.EventArgs e)
      {
         UpdateWindowCoords();
      }
      private void MainForm_Move(object sender, System.EventArgs e) //Used to respond to control moving
      {
         UpdateWindowCoords();
      }
      #endregion

      #endregion

      #endregion 

      #region Other Controls

      #endregion



   }
}

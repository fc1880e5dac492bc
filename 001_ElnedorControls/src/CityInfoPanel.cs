/*
 * A panel control that shows a city's display name on its first text line and that city's local
 * time, converted from a stored UTC value, on its second. A toolbar with one info button sits in
 * the top-right corner, and clicking it raises CityInfo with the current city. Line height comes
 * from the Font setter, so until Font is assigned the text lines and GetRequiredDimensions use a
 * height of zero. The border sides to draw are set with BORDER_STYLE flags and drawn during
 * background painting.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Elnedor.Data;
using AAD.Utility;

namespace Elnedor.Controls
{
	/// <summary>
	/// Carries the city whose info button was clicked; the city can be replaced after construction.
	/// </summary>
	public class CityInfoPanelCityInfoEventArgs : EventArgs
	{
		private City	_City;
		
		public CityInfoPanelCityInfoEventArgs(City TheCity)
		{
			_City = TheCity;
		}
		
		public City City
		{
			get	{	return _City;	}
			set	{	_City = value;	}
		}

	}
	
	public class CityInfoPanel : ContainerControl
	{
		/// <summary>
		/// The sides combine with bitwise OR, and ALL sets all four side bits.
		/// </summary>
		[Flags]
		public enum BORDER_STYLE
		{
			NONE	= 0x0,
			TOP		= 0x1,
			LEFT	= 0x2,
			BOTTOM	= 0x4,
			RIGHT	= 0x8,
			ALL		= 0xF
		}

		private const int CTRL_SPACER_X = 2;
		private const int CTRL_SPACER_Y = 2;
		/// <summary>
		/// Line indexes that DrawTextLine turns into vertical positions.
		/// </summary>
		private const int CITY_NAME_LINE = 0;
		private const int TIME_LINE = 1;
		
		/// <summary>
		/// Raised through OnCityInfo only when the info button is clicked while a city is set.
		/// </summary>
		public event CityInfoPanelCityInfoEventHandler CityInfo;
		
		/// <summary>
		/// When true, GetRequiredDimensions reserves a third text line.
		/// </summary>
		private bool			_HasInfoPane;
		/// <summary>
		/// Pixel height of one text line, set by the Font setter and zero until then.
		/// </summary>
		private int				_FontHeight;
		private Brush			_TextBrush;
		private Brush			_TextBackgroundBrush;
		private BORDER_STYLE	_BorderStyle;
		private City			_City;
		private DateTime			_UTCTime;
		private ToolbarControl	_Toolbar;
		private ToolbarButton	_ToolbarInfoBtn;

		public CityInfoPanel(City TheCity, bool ExtendedInfoDisplay)
		{
			_HasInfoPane = ExtendedInfoDisplay;
			_UTCTime = new DateTime(2,1,1,1,1,1);

			// The toolbar must exist before any resize, because OnResize reads
			// _Toolbar.RequiredSize.
			InitToolbar();
			SetCity(TheCity);
		}
		
		private void InitToolbar()
		{
			_Toolbar = new ToolbarControl();
			
			ImageList il = new ImageList();
			
			System.IO.Stream imgstream =
				AssemblyResources.GetResourceStream("Elnedor.Controls.Resources.info-icon.bmp");
			il.Images.Add(new Bitmap(imgstream));
			imgstream =
				AssemblyResources.GetResourceStream("Elnedor.Controls.Resources.TimeImage-day.bmp");
			il.Images.Add(new Bitmap(imgstream));
			_Toolbar.ImageList = il;
			
			_ToolbarInfoBtn = new ToolbarButton();
			// The button shows the first image in the list, the info icon.
			_ToolbarInfoBtn.ImageIndex = 0;
			_Toolbar.Buttons.Add(_ToolbarInfoBtn);
			
			this.Controls.Add(_Toolbar);

			_Toolbar.ButtonClick += new ToolbarButtonClickEventHandler(Toolbar_ButtonClick);
		}

		public System.Drawing.Size GetRequiredDimensions()
		{
			int lines = 2;
			if (_HasInfoPane)
				lines++;
			
			// Spacing goes above each line and below the last: two lines at font height 13 give
			// 2*13 + 3*2 = 32, and with the info pane 3*13 + 4*2 = 47. A width of zero leaves the
			// width to the caller.
			int height = lines * _FontHeight + (lines + 1) * CTRL_SPACER_Y;
			
			return new Size (0, height);
		}
		
		private void SetCity(City TheCity)
		{
			_City = TheCity;
            
			this.Invalidate();
		}
		
		private void DrawTextLine(int LineNumber, string LineText, Graphics g)
		{
			if (_TextBrush == null) _TextBrush = new SolidBrush(SystemColors.WindowText);
			if (_TextBackgroundBrush == null) _TextBackgroundBrush = new SolidBrush(SystemColors.Window);
				
			int x = CTRL_SPACER_X;
			int y = LineNumber * (_FontHeight + CTRL_SPACER_Y) + CTRL_SPACER_Y;
			int width = this.Width - 2*CTRL_SPACER_X;
			int height = _FontHeight;

			Rectangle rcFill = new Rectangle(x, y, width, height);
			// Filling first clears the previous text, so redrawing the time does not overprint the
			// old value.
			g.FillRectangle(_TextBackgroundBrush, rcFill);
			
			RectangleF rc = new RectangleF(x, y, width, height);
			g.DrawString(LineText, this.Font, _TextBrush, rc);
		}

		private void DrawTimeLine()
		{
			// Used outside a paint event, so it creates its own Graphics and disposes it after
			// drawing.
			Graphics g = this.CreateGraphics();
				
			DrawTimeLine(g);
				
			g.Dispose();
		}
		
		private void DrawTimeLine(Graphics g)
		{
			if (_City == null) return;
			
			DateTime time;
			
			// The stored UTC time goes through the city's time zone before it is formatted.
			time = _City.TimeZone.ToLocalTime(UTCTime);

			DrawTextLine(TIME_LINE, DisplayUtils.GetTimeDisplayString(time, DisplayUtils.TIME_DISPLAY_TYPE.SHORT_DATETIME), g);
		}
		

		public override System.Drawing.Font Font
		{
			get {	return base.Font;	}
			set 
			{
				base.Font = value;
				Graphics g = this.CreateGraphics();
				// Only the measured height is kept, truncated to whole pixels.
				SizeF sz = g.MeasureString("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz", this.Font);
				g.Dispose();
				_FontHeight = (int) sz.Height;
			}
		}
		
		public City City
		{
			get {	return _City;	}
			set {	SetCity(value);	}
		}
		
		public BORDER_STYLE BorderStyle
		{
			get	{	return _BorderStyle;	}
			set	{
				_BorderStyle = value;
				this.Invalidate();
			}
		}

		public DateTime UTCTime
		{
			get {	return _UTCTime;	}
			set 
			{
				_UTCTime = value; 
				// Only the time line is redrawn, at once, rather than invalidating the whole
				// control.
				DrawTimeLine();
			}
		}
		
		protected virtual void OnCityInfo(CityInfoPanelCityInfoEventArgs e)
		{
			// With no subscribers nothing happens.
			if (CityInfo!=null) CityInfo(this, e);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			
			System.Drawing.Size sz = _Toolbar.RequiredSize;
			
			// Anchors the toolbar to the top-right: with a width of 200 and a toolbar 24 wide, x =
			// 200 - (24 + 4) = 172, and y is the spacer of 2.
			_Toolbar.Bounds = new Rectangle(this.Width - (sz.Width + 2*CTRL_SPACER_X), CTRL_SPACER_X, 
				sz.Width, sz.Height);
		}

		protected override void OnPaintBackground (PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			
			Pen BlackPen = new Pen(SystemColors.WindowText);
			
			Rectangle rc = this.ClientRectangle;
			// Shrinking by one keeps the right and bottom lines inside the client area.
			rc.Width -= 1;
			rc.Height -= 1;
			
			// Each side flag is tested on its own, so any combination of sides can be drawn.
			if ((_BorderStyle & BORDER_STYLE.TOP) > 0)
				e.Graphics.DrawLine(BlackPen, rc.Left, rc.Top, rc.Right, rc.Top);

			if ((_BorderStyle & BORDER_STYLE.LEFT) > 0)
				e.Graphics.DrawLine(BlackPen, rc.Left, rc.Top, rc.Left, rc.Bottom);

			if ((_BorderStyle & BORDER_STYLE.BOTTOM) > 0)
				e.Graphics.DrawLine(BlackPen, rc.Left, rc.Bottom, rc.Right, rc.Bottom);

			if ((_BorderStyle & BORDER_STYLE.RIGHT) > 0)
				e.Graphics.DrawLine(BlackPen, rc.Right, rc.Top, rc.Right, rc.Bottom);
		}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			if (_City == null) return;

			DrawTextLine(CITY_NAME_LINE, _City.DisplayName, e.Graphics);
			// The time line is drawn through a separately created Graphics instead of e.Graphics.
			DrawTimeLine();
		}

		private void Toolbar_ButtonClick(object sender, ToolbarButtonClickEventArgs e)
		{
			// Clicks on other buttons, or any click while no city is set, raise nothing.
			if (e.Button.Equals(_ToolbarInfoBtn) && _City != null)
			{
				OnCityInfo(new CityInfoPanelCityInfoEventArgs(_City));
			}
		}
	}
}

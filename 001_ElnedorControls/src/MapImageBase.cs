/*
 * Keeps an original equirectangular map bitmap and a working bitmap of the same size that is
 * rebuilt on demand. A rebuild copies the original, overlays the night shadow from the subclass's
 * DrawShadow when a shadow time is set, and then draws city dots, with selected cities and the
 * home city in their own colours. Every settable property calls RegenerateImage, which does
 * nothing while Regenerate is false, so callers can set several properties and then set Regenerate
 * to true to draw once. It also converts between latitude/longitude positions and map pixels.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Elnedor.Data;

namespace Elnedor.Controls
{
	public abstract class MapImageBase
	{
		public const int DEFAULT_HOME_DOT_SIZE = 1;
		public const int DEFAULT_CITY_DOT_SIZE = 1;
		
		private static Color DEFAULT_SELECTED_COLOUR = Color.FromArgb(103, 204, 255);
		private static Color DEFAULT_CITY_COLOUR = Color.White;
		private static Color DEFAULT_HOME_COLOUR = Color.Red;
		private static Color DEFAULT_CITY_BORDER_COLOUR = Color.Black;
		
		private Bitmap	   _OriginalMap;
		/// <summary>
		/// Built by the ShadowImage setter and left for subclasses to use.
		/// </summary>
		protected Bitmap   _OriginalMapDark;
		private Bitmap	   _CurrentWorldImage;
		
		private bool		_Regenerate;
		/// <summary>
		/// DateTime.MinValue means no shadow is drawn.
		/// </summary>
		private DateTime		_UtcShadowTime = DateTime.MinValue;
		
		private int		_DotSize = DEFAULT_CITY_DOT_SIZE;
		private int		_HomeDotSize = DEFAULT_HOME_DOT_SIZE;
		private Color	_SelectedCityColour = DEFAULT_SELECTED_COLOUR;
		private Color	_CityColour = DEFAULT_CITY_COLOUR;
		private Color	_HomeColour = DEFAULT_HOME_COLOUR;
		private Color	_BorderColour = DEFAULT_CITY_BORDER_COLOUR;
		private CityGroup _CityGroup;
		private int[]	_SelectedCities;
		
		protected System.IO.Stream _ShadowImage;

		public MapImageBase(System.Drawing.Image original)
		{
			_OriginalMap = new System.Drawing.Bitmap(original);
			_CurrentWorldImage = new Bitmap(_OriginalMap.Width, _OriginalMap.Height);
			// Setting through the property calls RegenerateImage, which returns at once because
			// _Regenerate is still false.
			CityGroup = null;
		}
		
		public MapImageBase(System.IO.Stream stream)
		{
			_OriginalMap = new System.Drawing.Bitmap(stream);
			_CurrentWorldImage = new Bitmap(_OriginalMap.Width, _OriginalMap.Height);
			CityGroup = null;
		}
        
		public MapImageBase(System.String filename)
		{
			_OriginalMap = new System.Drawing.Bitmap(filename);
			_CurrentWorldImage = new Bitmap(_OriginalMap.Width, _OriginalMap.Height);
			CityGroup = null;
		}
		

		public System.Drawing.Image Image
		{
			get {	return _CurrentWorldImage;	}
		}

		public System.IO.Stream ShadowImage
		{
			get { return _ShadowImage; }
			set
			{
				_ShadowImage = value;
				// Rewinds the stream so the bitmap is read from its start.
				_ShadowImage.Position = 0;
				_OriginalMapDark = new System.Drawing.Bitmap(_ShadowImage);
			}
		}

		protected abstract void DrawShadow(System.DateTime time, Graphics DrawSurface);

		public DateTime UTCShadowTime
		{
			get	{	return _UtcShadowTime;		}
			set { _UtcShadowTime = value; RegenerateImage();}
		}
		
		public int[] SelectedCities
		{
			get {	return _SelectedCities;		}
			set { _SelectedCities = value; RegenerateImage();}
		}

		public int CityDotSize
		{
			get {	return _DotSize;	}
			set { _DotSize = value; RegenerateImage();}
		}

		public int HomeDotSize
		{
			get {	return _HomeDotSize;	}
			set { _HomeDotSize = value; RegenerateImage();}
		}

		public Color CityColour
		{
			get {	return _CityColour;	}
			set { _CityColour = value; RegenerateImage();}
		}

		public Color SelectedCityColour
		{
			get {	return _SelectedCityColour;	}
			set { _SelectedCityColour = value; RegenerateImage();}
		}
		
		public Color HomeColour
		{
			get {	return _HomeColour;	}
			set { _HomeColour = value; RegenerateImage();}
		}
		
		public Color BorderColour
		{
			get {	return _BorderColour;	}
			set { _BorderColour = value; RegenerateImage();}
		}
		
		public Color DefaultCityColour
		{
			get {	return DEFAULT_CITY_COLOUR;	}
		}

		public Color DefaultSelectedCityColour
		{
			get {	return DEFAULT_SELECTED_COLOUR;	}
		}
        
		public Color DefaultHomeColour
		{
			get {	return DEFAULT_HOME_COLOUR;	}
		}
		
		public Color DefaultBorderColour
		{
			get {	return DEFAULT_CITY_BORDER_COLOUR;	}
		}

		public CityGroup CityGroup
		{
			get {	return _CityGroup;	}
			set
			{ 
				_CityGroup = value;
				RegenerateImage();
			}
		}
		
		public bool Regenerate
		{
			get {	return _Regenerate;	}
			set { _Regenerate = value; RegenerateImage();}

		}

		public Point PositionToMapPoint(Position Pos)
		{
			return PositionToMapPoint_Equirectangular(Pos);
		}
		
		private Point PositionToMapPoint_Equirectangular(Position Pos)
		{
			int	x, y;

			// Linear mapping: on a 2048x1024 map, longitude 0 gives x 1024 and latitude 45 gives y
			// 256. Only y is clamped, to the range 0 to Height inclusive; x is not.
			x = (int) ((Pos.Longitude + 180) * _OriginalMap.Width / 360.0);
			y = (int) ((90 - Pos.Latitude) * _OriginalMap.Height / 180.0);

			if (y < 0)
				y = 0;
			if (y > _OriginalMap.Height)
				y = _OriginalMap.Height;
			
			return new Point(x, y);
		}
		
		

		public Position MapPointToPosition(Point Pt)
		{
			return MapPointToPosition_Equirectangular(Pt);
		}
		
		private Position MapPointToPosition_Equirectangular(Point Pt)
		{
			double	lon, lat;
			
			// Inverse of the forward mapping: x 1024 on a 2048-wide map gives longitude 0, and y 0
			// gives latitude 90.
			lon = Pt.X * 360.0 / _OriginalMap.Width - 180.0;
			lat = 90.0 - Pt.Y * 180.0 / _OriginalMap.Height;
			
			return new Position(lat, lon);
		}
		
		public Rectangle CalcMapRect(City city, bool IsHome)
		{
			int DotSize;
			
			DotSize = (IsHome) ? _HomeDotSize : _DotSize;
			
			return CalcMapRect(city.Position, DotSize);
		}

		protected Rectangle CalcMapRect(Position pos, int dotSize)
		{
			return CalcMapRect(PositionToMapPoint(pos), dotSize);
		}

		protected Rectangle CalcMapRect(Point pt, int DotSize)
		{
			Rectangle rc;
			
			// A square of side 2*DotSize+1 centred on the point; DotSize 1 gives a 3x3 square
			// starting one pixel up and left.
			rc = new Rectangle(pt.X - DotSize, pt.Y - DotSize,
				2*DotSize + 1,
				2*DotSize + 1);

			return rc;
		}
		
		
		protected void RegenerateImage()
		{
			Graphics DrawSurface;
			Rectangle full;

			// All property setters funnel through here, so nothing is drawn until Regenerate is
			// true.
			if (!_Regenerate) return;
		
			DrawSurface = Graphics.FromImage(_CurrentWorldImage);
			
			full = new Rectangle(0, 0, Image.Width, Image.Height);
			// Copying the original over the whole working image erases the previous shadow and
			// dots.
			DrawSurface.DrawImage(_OriginalMap, full, full, GraphicsUnit.Pixel);

			if (UTCShadowTime != DateTime.MinValue)
				DrawShadow(UTCShadowTime, DrawSurface);

			if (_CityGroup == null)
			{
				DrawSurface.Dispose();
				return;
			}
			
			Pen outline = new Pen(_BorderColour);
			
			SolidBrush CityBrush = new SolidBrush(this._CityColour);
			SolidBrush SelectBrush = new SolidBrush(this._SelectedCityColour);

			// Starts at 1 because row 0 belongs to the home city.
			int index = 1;
			foreach (City city in _CityGroup)
			{
				// SelectedCities holds CityGrid rows, not city identities: the home city is row 0
				// and the others follow in the CityGroup's enumeration order. A null array means
				// nothing is selected.
				int row = _CityGroup.IsHomeCity(city) ? 0 : index++;
				if (SelectedCities != null && 
					Array.IndexOf(SelectedCities, row, 0, SelectedCities.Length) >= 0)
				{
					// IsHome is false even for the home city, so it is first drawn at normal dot
					// size and later redrawn on top.
					DrawCity(city, false, DrawSurface, SelectBrush, outline);
				}
				else
				{
					DrawCity(city, false, DrawSurface, CityBrush, outline);
				}
			}
			
			// The home city is drawn last, with its own size and colour, so it sits above the
			// other dots.
			if (_CityGroup.HomeCity != null)
			{
				CityBrush  = new SolidBrush(this._HomeColour);
				DrawCity(_CityGroup.HomeCity, true, DrawSurface, CityBrush, outline);
			}
			DrawSurface.Dispose();
		}

		protected void DrawCity(City City, bool IsHome, Graphics DrawSurface, Brush CityBrush, Pen OutlinePen)
		{
			Rectangle mr = CalcMapRect(City, IsHome);
			
			DrawSurface.FillEllipse(CityBrush, mr);
			// The outline is one pixel larger on every side than the filled dot.
			mr.Inflate(1, 1);
			DrawSurface.DrawEllipse(OutlinePen, mr);
		}
	}
}

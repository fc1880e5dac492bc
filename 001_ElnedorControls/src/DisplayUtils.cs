/*
 * Shared display helpers. One composes a time and/or date string in one of six formats. The other
 * builds, once, a shared image list with the day image at index 0 and the night image at index 1,
 * matching DAY_NIGHT_IMAGES and the index CityGrid picks.
 */
using System;
using System.Windows.Forms;
using AAD.Utility;

namespace Elnedor.Controls
{
	public class DisplayUtils
	{
		public enum TIME_DISPLAY_TYPE
		{
			SHORT_TIME = 0,
			LONG_TIME,
			SHORT_DATE,
			LONG_DATE,
			SHORT_DATETIME,
			LONG_DATETIME
		}

		public enum DAY_NIGHT_IMAGES
		{
			DAYTIME = 0,
			NIGHTTIME
		}
		static private ImageList _DayNightImages = null;

		public static string	GetTimeDisplayString( DateTime SomeTime, TIME_DISPLAY_TYPE DisplayType)
		{
			string	TimeStr = "";
			string	DateStr = "";

			if ((DisplayType == TIME_DISPLAY_TYPE.LONG_DATE) ||
				(DisplayType == TIME_DISPLAY_TYPE.LONG_DATETIME))
			{
				DateStr = SomeTime.ToLongDateString();
			}
			else if ((DisplayType == TIME_DISPLAY_TYPE.SHORT_DATE) ||
				(DisplayType == TIME_DISPLAY_TYPE.SHORT_DATETIME))
			{
				DateStr = SomeTime.ToShortDateString();
			}
		
			if ((DisplayType == TIME_DISPLAY_TYPE.LONG_TIME) ||
				(DisplayType == TIME_DISPLAY_TYPE.LONG_DATETIME))
			{
				TimeStr = SomeTime.ToLongTimeString();
			}
			else if ((DisplayType == TIME_DISPLAY_TYPE.SHORT_TIME) ||
				(DisplayType == TIME_DISPLAY_TYPE.SHORT_DATETIME))
			{
				TimeStr = SomeTime.ToShortTimeString();
			}

			// The time comes first, and a space is added only when both parts are present.
			// LONG_DATETIME gives the long time, a space, then the long date, while SHORT_DATE
			// gives only the date.
			string DisplayStr = TimeStr;
			if ((TimeStr.Length > 0) && (DateStr.Length > 0))
			{
				DisplayStr += " ";
			}
			DisplayStr += DateStr;

			return DisplayStr;
		}

		public static ImageList	GetDayNightImages()
		{
            // The list is built once and the same instance is returned to every later caller. The
            // order of the two Add calls fixes the day and night indexes.
            if (null != _DayNightImages)
                return _DayNightImages;
            
			_DayNightImages = new ImageList();

			// Create image for day
			System.IO.Stream TimeImageDayResClipPath = AAD.Utility.AssemblyResources.GetResourceStream("Elnedor.Controls.Resources.TimeImage-day.bmp");
				_DayNightImages.Images.Add( new System.Drawing.Bitmap(TimeImageDayResClipPath) );
			
			// Create image for night
            System.IO.Stream TimeImageNightResClipPath = AAD.Utility.AssemblyResources.GetResourceStream("Elnedor.Controls.Resources.TimeImage-night.bmp");
            _DayNightImages.Images.Add(new System.Drawing.Bitmap(TimeImageNightResClipPath));           

			return _DayNightImages;
		}
	}
}

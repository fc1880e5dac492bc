/*
 * Shows a MapImage inside a Panel and repaints it when the selected cities or the shadow time
 * change. Shadow time updates are throttled by ShadowUpdateStep. The background erase is skipped,
 * so painting consists only of drawing the map image at the top-left corner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elnedor.Data;

namespace Elnedor.Controls
{
	public class MapControl : System.Windows.Forms.Panel
	{
		private MapImage _Image;
		private TimeSpan _ShadowUpdateStep = new TimeSpan(0, 5, 0);

		public MapControl(System.Drawing.Image image)
		{
			_Image = new MapImage(image);
		}
		public MapControl(System.IO.Stream stream)
		{
			_Image = new MapImage(stream);
		}
		public MapControl(System.IO.Stream stream, System.IO.Stream shadowstream)
		{
			_Image = new MapImage(stream);
			_Image.ShadowImage = shadowstream;		
		}
		public MapControl(string filename)
		{
			_Image = new MapImage(filename);
		}




		#region Implementation

		public CityGroup CityGroup { get { return _Image.CityGroup; } set { _Image.CityGroup = value; } }
		public MapImage Image { get { return _Image; } }
		public TimeSpan ShadowUpdateStep { get { return _ShadowUpdateStep; } set { _ShadowUpdateStep = value; } }
		/// <summary>
		/// Sets both dot sizes with Regenerate off, then switches it on; it is left on afterward,
		/// whatever it was before.
		/// </summary>
		public int DotSize 
		{ 
			set 
			{ 
				_Image.Regenerate = false;

				_Image.HomeDotSize = value;
				_Image.CityDotSize = value;

				_Image.Regenerate = true;
			} 
		}
			
		/// <summary>
		/// Returns the previous value so a caller can restore it after a batch of changes.
		/// </summary>
		public bool SetImageRegeneration(bool val)
		{
			bool prevVal = _Image.Regenerate;
			if (val != prevVal)
			{
				_Image.Regenerate = val;
			}
			return prevVal;
		}

		public int[] SelectedCities 
		{ 
			set 
			{ 
				_Image.SelectedCities = value; 
				this.Invalidate(); 
			} 
		}

		/// <summary>
		/// A new time is stored and repainted only if it differs from the current one by more than
		/// ShadowUpdateStep, or if either time is DateTime.MinValue. With the 5-minute default and
		/// 12:00 current, 12:04 and 12:05 are ignored and 12:06 is taken.
		/// </summary>
		public System.DateTime UTCShadowTime
		{
			set
			{
				bool set = false;
				if (_Image.UTCShadowTime == DateTime.MinValue || value == DateTime.MinValue)
				{
					set = true;
				}
				else
				{
					TimeSpan ts = value > _Image.UTCShadowTime ? 
						value - _Image.UTCShadowTime :
						_Image.UTCShadowTime - value;
                    
					set = ts > _ShadowUpdateStep;
				}
				if (set)
				{
					_Image.UTCShadowTime = value;
					this.Invalidate();
				}
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// do not paint background
		}
		
		protected virtual void PaintMap(PaintEventArgs e)
		{
			if (_Image != null)
			{
				e.Graphics.DrawImage(_Image.Image, 0, 0);
			}			
		}

		/// <summary>
		/// A null image skips base painting as well, so the Paint event is not raised.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (_Image != null)
			{
				base.OnPaint (e);
				PaintMap(e);
			}						
		}



		#endregion // Implementation
	}
}

/*
 * Draws the map image stretched or letterboxed to fit the control and records the offset and scale
 * it used, so MapPointToPosition can turn a control point back into an image pixel and then into a
 * position. PaintMap sets these fields, so conversions reflect the most recent paint. With
 * MaintainAspectRatio on, the image is fitted inside the control and the leftover bands are filled
 * with BackgroundColour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elnedor.Data;

namespace Elnedor.Controls
{
	/// <summary>
	/// MapControl that allows resizing while maintaining the Aspect Ratio
	/// </summary>
	public class SizeableMapControl : MapControl
	{
		private static Color DEFAULT_BACKGROUND_COLOUR = Color.White;
		
		/// <summary>
		/// The offset is where the drawn image starts inside the control; the scale is image pixels
		/// per control pixel on each axis.
		/// </summary>
		int m_offsetWidth, m_offsetHeight;
		double m_xScale = 1.0, m_yScale = 1.0;
		private bool		_MaintainAspectRatio = true;
		private Color		_BackgroundColour = DEFAULT_BACKGROUND_COLOUR;
		
		public SizeableMapControl(System.Drawing.Image image) : base(image)
		{}
		public SizeableMapControl(System.IO.Stream stream) : base(stream)
		{}
		public SizeableMapControl(System.IO.Stream stream, System.IO.Stream shadowstream) : base(stream, shadowstream)
		{}
		public SizeableMapControl(System.String filename) : base(filename)
		{}

		public bool MaintainAspectRatio
		{
			get {	return _MaintainAspectRatio;	}
			set {	_MaintainAspectRatio = value;	}
		}
		
		public Color BackgroundColour 
		{
			get {	return _BackgroundColour;	}
			// Read only at paint time; setting it does not trigger a repaint.
			set {	_BackgroundColour = value;	}
		}
		
		/// <summary>
		/// Declared with new, so it applies only through a SizeableMapControl reference. With
		/// offset (0,50) and scale 5.12, the point (100,150) becomes (512,512) in image pixels.
		/// </summary>
		public new Position MapPointToPosition(Point Pt)
		{
			Point newPt = new Point(Pt.X - m_offsetWidth, Pt.Y - m_offsetHeight);
			newPt.X = Convert.ToInt32(newPt.X * m_xScale);
			newPt.Y = Convert.ToInt32(newPt.Y * m_yScale);
			return Image.MapPointToPosition(newPt);
		}
		
		protected virtual System.Drawing.Size CorrectAspectRatio(System.Drawing.Size sz)
		{
			Size	sz2;
			
			// First fits to the control's height and, if that is too wide, fits to its width
			// instead: a 2048x1024 image in a 400x300 control gives 600x300, then 400x200, and
			// both scales become 5.12.
			sz2 = new Size(sz.Height * Image.Image.Width / Image.Image.Height, sz.Height);
			
			if (sz2.Width > sz.Width)
			{
				sz2 = new Size(sz.Width, sz.Width * Image.Image.Height/ Image.Image.Width);
			}
			
			m_xScale = Convert.ToDouble(Image.Image.Width) / sz2.Width;
			m_yScale = Convert.ToDouble(Image.Image.Height) / sz2.Height;
			
			return sz2;
		}
		
		protected override void PaintMap(PaintEventArgs e)
		{
			if (Image != null)
			{
				// if the sizes match then draw directly
				if (this.Size.Width == Image.Image.Width && this.Size.Height == Image.Image.Height)
				{
					// Same size as the image: no offset and a scale of 1.
					m_offsetWidth = m_offsetHeight = 0;
					m_xScale = m_yScale = 1.0;
					e.Graphics.DrawImage(Image.Image, 0, 0);
					return;
				}

				// otherwise we scale the image to fit the control
				Size	sz, sz2;
				Rectangle rcWhiteLeft = Rectangle.Empty, rcWhiteRight = Rectangle.Empty, rcImage = Rectangle.Empty;

				sz = new Size(this.Size.Width, this.Size.Height);
				if (_MaintainAspectRatio)
				{
					sz2 = CorrectAspectRatio(sz);
				}
				else
				{
					m_offsetWidth = 0;
					m_offsetHeight = 0;
					// Stretching fills the whole client area, so each axis keeps its own scale.
					m_xScale = Convert.ToDouble(Image.Image.Width) / this.ClientRectangle.Width;
					m_yScale = Convert.ToDouble(Image.Image.Height) / this.ClientRectangle.Height;
					e.Graphics.DrawImage(Image.Image, this.ClientRectangle);
					return;
				}
				
				m_offsetWidth = 0;
				m_offsetHeight = 0;
				rcImage = new Rectangle(0, 0, sz2.Width, sz2.Height);
				
				// At most one of the two bars applies, because the fitted size matches the control on
				// one axis. An odd remainder puts the extra pixel in the right or bottom bar.
				if (sz2.Height < this.Size.Height)
				{
					// Continuing the 400x200 example in a 300-high control: idiff is 100, the top
					// band and the offset are 50, and the bottom band is 50.
					int idiff = this.Size.Height - sz2.Height;
					m_offsetHeight = idiff/2;
					rcWhiteLeft = new Rectangle(0, 0, this.Size.Width, m_offsetHeight);
					rcImage = new Rectangle(0,  m_offsetHeight,  sz2.Width, sz2.Height);
					rcWhiteRight = new Rectangle(0,  m_offsetHeight + sz2.Height,  this.Size.Width, idiff - m_offsetHeight);
				}
				
				if (sz2.Width < this.Size.Width)
				{
					int idiff = this.Size.Width - sz2.Width;
					m_offsetWidth = idiff/2;
					rcWhiteLeft = new Rectangle(0, 0, m_offsetWidth, this.Size.Height);
					rcImage = new Rectangle(m_offsetWidth,  0,  sz2.Width, sz2.Height);
					rcWhiteRight = new Rectangle(m_offsetWidth + sz2.Width,  0,  idiff - m_offsetWidth, this.Size.Height);
				}
				
				SolidBrush	whiteBrush;

				whiteBrush = new SolidBrush(this.BackgroundColour);
				// Bands that stay empty, when the fitted image fills that axis, are skipped.
				if (!rcWhiteLeft.IsEmpty) e.Graphics.FillRectangle(whiteBrush, rcWhiteLeft);
				if (!rcWhiteRight.IsEmpty) e.Graphics.FillRectangle(whiteBrush, rcWhiteRight);
				if (!rcImage.IsEmpty) e.Graphics.DrawImage(Image.Image, rcImage);
			}
		}
	}
}

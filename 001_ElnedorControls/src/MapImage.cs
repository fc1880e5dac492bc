/*
 * Darkens the night side of the map by filling a half-transparent black polygon. The polygon's
 * edge comes from GeoCalculator's day/night shadow edge points, and two map corners close it along
 * the top or bottom border, as chosen by the posLon flag the calculation returns.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Elnedor.Data;

namespace Elnedor.Controls
{
	public class MapImage : MapImageBase
	{
		/// <summary>
		/// Reused on every call; the two extra slots hold the corner points that close the polygon.
		/// </summary>
		private Point[] _shadow = new Point[GeoCalculator.SHADOW_EDGE_POINTS + 2];

		public MapImage(System.Drawing.Image original) : base(original)
		{}
		public MapImage(System.IO.Stream stream) : base(stream)
		{}
		public MapImage(System.String filename) : base(filename)
		{}
		protected override void DrawShadow(System.DateTime time, Graphics DrawSurface)
		{
			bool posLon = true;

			Position[] pos = GeoCalculator.CalcDayNightShadowEdge(time, ref posLon);
			for (int i=0; i<pos.Length; i++)
			{
				Point p = PositionToMapPoint(pos[i]);
				_shadow[i] = p;
			}

			// When true, the polygon closes along the top edge (top-right, then top-left);
			// otherwise it closes along the bottom edge.
			if (posLon)
			{
				_shadow[pos.Length] = new Point(Image.Size.Width, 0);
				_shadow[pos.Length + 1] = new Point(0, 0);
			}
			else
			{
				_shadow[pos.Length] = new Point(Image.Size.Width, Image.Size.Height);
				_shadow[pos.Length + 1] = new Point(0, Image.Size.Height);
			}
			
			SolidBrush shadowbrush = new SolidBrush(Color.FromArgb(128, 0, 0, 0));

			DrawSurface.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			DrawSurface.FillPolygon(shadowbrush, _shadow);
			DrawSurface.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
		}
	}
}

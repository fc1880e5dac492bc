/*
 * Shows one CityInfoPanel per city of a CityGroup, optionally leaving out the home city. The
 * panels are tiled row by row in _Columns columns inside an inner container, with a vertical
 * scroll bar when they do not fit. GroupChanged matches the panel list to the group and calls
 * RedoLayout, which also runs on resize and on a font change. All panels share one handler that
 * re-raises their CityInfo event as this control's own, so callers subscribe only here.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Elnedor.Data;

namespace Elnedor.Controls
{
	public class CityInfoPanelList : ContainerControl
	{
		private const int SCROLL_BAR_WIDTH = 13;

		private CityGroup	_CityGroup;
		private VScrollBar	_VScroll;
		private	NonPaintingContainer _PanelContainer;
		private ArrayList	_InfoPanels;
		private int			_Columns = 1;
		private bool		_ShowHome;
		private int			_LastScrollPos;
		private	CityInfoPanelCityInfoEventHandler	_CityInfoEventHandler;
		
		public event CityInfoPanelCityInfoEventHandler CityInfo;

		public CityInfoPanelList( CityGroup TheGroup, bool ShowHome)
		{
			_ShowHome = ShowHome;
			_CityInfoEventHandler = new CityInfoPanelCityInfoEventHandler( this.InfoPanel_CityInfo);
			_CityGroup = TheGroup;
			_InfoPanels = new ArrayList();
			_PanelContainer = new NonPaintingContainer();
			this.Controls.Add( _PanelContainer);
			_PanelContainer.Show();
			_VScroll = new VScrollBar();
			_VScroll.Enabled = false;
			_VScroll.ValueChanged += new EventHandler( VScroll_ValueChanged);
			this.Controls.Add( _VScroll);
			
			GroupChanged();
		}

		public void GroupChanged()
		{
			int OldPanelCount = _InfoPanels.Count;
			int NewItemCount = _CityGroup.Count;
			if (!_ShowHome && null != _CityGroup.HomeCity)
				--NewItemCount;

			CityInfoPanel panel;
			if (OldPanelCount > NewItemCount)
			{
				// There are too many panels, remove some at the end
				//
				for (int i = NewItemCount; i < OldPanelCount; ++i)
				{
					// Always removes at NewItemCount because each removal shifts the later panels
					// down. The handler is detached before the panel is dropped.
					panel = (CityInfoPanel) _InfoPanels[NewItemCount];
					panel.CityInfo -= _CityInfoEventHandler;
					_PanelContainer.Controls.Remove( panel);
					_InfoPanels.RemoveAt( NewItemCount);
				}
			}

			// Set the cities for all the current info panels (the ones we didn't remove)
			//
			OldPanelCount = _InfoPanels.Count;
			int CityCount = _CityGroup.Count;
			int i2 = 0;
			// i2 walks the group while i counts panels, and a skipped home city decrements i so
			// the same panel takes the next city. With four cities, the home city at unordered
			// index 1 and ShowHome off, panels 0 to 2 get cities 0, 2 and 3.
			for (int i = 0; i < OldPanelCount; ++i)
			{
				City city = _CityGroup.GetUnorderedCityFromIndex(i2++);
				if (_CityGroup.IsHomeCity(city) && !_ShowHome)
					--i;
				else
					((CityInfoPanel) _InfoPanels[i]).City = city;
			}

			// Now that we've put a city in all the current panels, create and position new panels
			//
			while (i2 < CityCount)
			{
				City city = _CityGroup.GetUnorderedCityFromIndex(i2++);
				if (_CityGroup.IsHomeCity(city) && !_ShowHome)
					continue;
				
				panel = new CityInfoPanel( city, false);
				panel.Font = this.Font;
				panel.CityInfo += _CityInfoEventHandler;
				_PanelContainer.Controls.Add( panel);
				_InfoPanels.Add( panel);
				panel.Show();
			}

			RedoLayout();
		}

		private void RedoLayout()
		{
			Rectangle ClientRect = ClientRectangle;
			// Shrinks the area by one pixel on each side so the border drawn in OnPaintBackground
			// stays visible.
			ClientRect.Inflate( -1, -1);
			
			_PanelContainer.Bounds = ClientRect;
			_VScroll.Enabled = false;
			_VScroll.Hide();
			
			if (_InfoPanels.Count < 1)
				return;

			Size ControlSize = ((CityInfoPanel)_InfoPanels[0]).GetRequiredDimensions();
			// Rows are rounded up: 5 panels in 2 columns give (5 + 1) / 2 = 3 rows. Every row
			// takes the height that the first panel asks for.
			int LineCount = (_InfoPanels.Count + _Columns - 1) / _Columns;
			int ScrollBarWidth = ClientRect.Width;
			if (ControlSize.Height * LineCount > ClientRect.Height)
			{
                _VScroll.Bounds = new Rectangle(this.ClientRectangle.Right - SCROLL_BAR_WIDTH, 0, SCROLL_BAR_WIDTH, this.ClientRectangle.Height);

                // ScrollBarWidth is the width left for the panels; it loses SCROLL_BAR_WIDTH - 1 =
                // 12 pixels when the bar is shown.
                ScrollBarWidth -= SCROLL_BAR_WIDTH - 1;
				ClientRect.Width = ScrollBarWidth;

				_VScroll.Enabled = true;
				_VScroll.Minimum = 0;
				_VScroll.LargeChange = ControlSize.Height;
				// Maximum adds LargeChange - 1 so the largest reachable Value equals the hidden
				// height. With rows of 40, 3 rows (120) and a client height of 100, Maximum is 59
				// and Value can reach 20.
				_VScroll.Maximum = ControlSize.Height * LineCount - ClientRect.Height + (_VScroll.LargeChange-1);
				_VScroll.Show();
				// Resetting Value may fire VScroll_ValueChanged, but the loop below sets every
				// panel's bounds from row 0 afterwards.
				_VScroll.Value = 0;
				_LastScrollPos = 0;
			}
			else
			{
				_VScroll.Enabled = false;
				_VScroll.Hide();
			}
			
			_PanelContainer.Bounds = ClientRect;
			Size PanelSize = new Size( ScrollBarWidth/_Columns, ControlSize.Height);
			int CurInfoIndex = 0;
			int CurRow = 0;
			int CurCol = 0;

			for (; CurInfoIndex < _InfoPanels.Count; ++CurInfoIndex)
			{
				CityInfoPanel panel = (CityInfoPanel)_InfoPanels[CurInfoIndex];
				panel.Bounds = new Rectangle( CurCol*PanelSize.Width, CurRow*PanelSize.Height, PanelSize.Width, PanelSize.Height);
				CityInfoPanel.BORDER_STYLE TheBorder = CityInfoPanel.BORDER_STYLE.NONE;

				TheBorder = CityInfoPanel.BORDER_STYLE.ALL;
				panel.BorderStyle = TheBorder;


				if (++CurCol == _Columns)
				{
					++CurRow;
					CurCol = 0;
				}
			}
		}

		public override Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
				// Each panel gets the new font before the relayout, since row height comes from
				// the first panel's GetRequiredDimensions.
				foreach (Control panel in _InfoPanels)
				{
					panel.Font = value;
				}
				RedoLayout();
			}
		}

		public CityGroup CityGroup
		{
			set
			{
				_CityGroup = value;
				GroupChanged();
			}
		}

		public DateTime UTCTime
		{
			set
			{
				foreach (CityInfoPanel panel in _InfoPanels)
				{
					panel.UTCTime = value;
				}
			}
		}

		protected virtual void OnCityInfo( CityInfoPanelCityInfoEventArgs e)
		{
			if (null != CityInfo)
				CityInfo( this, e);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			RedoLayout();
		}

		/// <summary>
		/// Moves the panels by the difference from the previous position instead of placing them
		/// anew, so _LastScrollPos must always track Value. Going from 0 to 40 shifts every panel
		/// up 40 pixels.
		/// </summary>
		private void VScroll_ValueChanged(object sender, EventArgs e)
		{
			int ValueChange = _VScroll.Value - _LastScrollPos;
			foreach (Control panel in _InfoPanels)
			{
				panel.Top -= ValueChange;
			}
			_LastScrollPos = _VScroll.Value;
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Pen MyPen = new Pen( SystemColors.WindowText);
			Rectangle Rect = this.ClientRectangle;
			// DrawRectangle covers width + 1 and height + 1 pixels, so one is taken off to keep
			// the right and bottom edges inside. The base method is not called, so this control
			// does no background fill.
			Rect.Width -= 1;
			Rect.Height -= 1;
			e.Graphics.DrawRectangle( MyPen, Rect );
		}

		private void InfoPanel_CityInfo( object sender, CityInfoPanelCityInfoEventArgs e)
		{
			OnCityInfo( e);
		}

		/// <summary>
		/// A container that paints its background but no foreground of its own
		/// </summary>
		private class	NonPaintingContainer : ContainerControl
		{
			protected override void OnPaintBackground(PaintEventArgs e)
			{
				base.OnPaintBackground (e);
			}

			/// <summary>
			/// Left empty without calling the base method, so the container raises no Paint event.
			/// </summary>
			protected override void OnPaint(PaintEventArgs e)
			{
			}
		}
	}
}

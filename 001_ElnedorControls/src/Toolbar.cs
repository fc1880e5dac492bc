/*
 * Implements a small owner-drawn toolbar. ToolbarButton holds per-button state and asks its owning
 * ToolbarControl to invalidate that button's rectangle when a drawn property changes.
 * ToolbarButtonCollection sets or clears that owner link as buttons are added or removed.
 * ToolbarControl lays buttons out in one row from left to right and draws a border and image for
 * each. It tracks a pressed push button through mouse capture and raises ButtonClick only when the
 * press is released over the same button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elnedor.Controls
{
	public class ToolbarButton
	{
		#region Implementation


		public enum ButtonStyle
		{
			DropDownButton,
			PushButton,
			Separator,
			ToggleButton,
			ImageOnly
		}		

		public ToolbarButton()
		{
		}

		/// <summary>
		/// Does nothing until the button has been added to a toolbar's Buttons collection, which
		/// sets _Parent.
		/// </summary>
		private void UpdateParent()
		{
			if (_Parent != null)
			{
				_Parent.ButtonChanged(this);
			}
		}

		public int ImageIndex
		{
			get { return _ImageIndex; }
			set
			{
				_ImageIndex = value;
				UpdateParent ();
			}
		}
		public bool Enabled
		{
			get { return _Enabled; }
			set 
			{ 
				_Enabled = value; 
				UpdateParent ();
			}
		}
		public bool Pushed
		{
			get { return _Pushed; }
			set { _Pushed = value; UpdateParent (); }
		}

		public ButtonStyle Style
		{
			get { return _Style; }
			set { _Style = value; UpdateParent (); }
		}

		public bool Visible
		{
			get { return _Visible; }
			set { _Visible = value; UpdateParent (); }
		}
		/// <summary>
		/// DropDownMenu and TooltipText change without notifying the parent; neither is used when
		/// drawing.
		/// </summary>
		public ContextMenu DropDownMenu
		{
			get { return _Menu; }
			set { _Menu = value; }
		}

		public string TooltipText
		{
			get { return _TipText; }
			set { _TipText = value; }
		}

		/// <summary>
		/// Read-only outside the assembly; ToolbarButtonCollection assigns it through
		/// InternalParent.
		/// </summary>
		public ToolbarControl Parent { get { return _Parent; } }
		internal ToolbarControl InternalParent { set { _Parent = value; } }

		private ToolbarControl _Parent;
		private ButtonStyle _Style = ButtonStyle.PushButton;
		private int _ImageIndex;
		private bool _Visible = true;
		private bool _Enabled = true;
		private bool _Pushed;
		private string _TipText = "";
		private ContextMenu _Menu;
		#endregion // Implementation
	}

	public class ToolbarButtonClickEventArgs : EventArgs
	{
				#region Implementation

		public ToolbarButtonClickEventArgs(ToolbarButton Btn)
		{
			_Button = Btn;
		}

		public ToolbarButton Button
		{
			get { return _Button; }
			set { _Button = value; }
		}



		private ToolbarButton _Button;

		#endregion // Implementation

	}

	public class ToolbarControl: Control
	{
		#region Implementation

		/// <summary>
		/// Add, Remove and RemoveAt link or unlink the button and its owning toolbar, then trigger
		/// a full repaint; the casts assume every element is a ToolbarButton.
		/// </summary>
		public class ToolbarButtonCollection : System.Collections.ArrayList
		{
			private ToolbarControl _Owner;

			public ToolbarButtonCollection(ToolbarControl Owner)
			{
				_Owner = Owner;
			}
			public override int Add (object value)
			{
				int val = base.Add (value);
				((ToolbarButton) value).InternalParent = _Owner;
				_Owner.ButtonAdded ();
				return val;
			}
			public override void Remove (object obj)
			{
				base.Remove (obj);
				((ToolbarButton) obj).InternalParent = null;
				_Owner.ButtonRemoved ();
			}
			public override void RemoveAt (int index)
			{
				ToolbarButton btn = (ToolbarButton) this [index];
				base.RemoveAt (index);
				btn.InternalParent = null;
				_Owner.ButtonRemoved ();
			}



		}

		public event ToolbarButtonClickEventHandler ButtonClick;

		public ToolbarButtonCollection Buttons
		{
			get { return _Buttons; }
		}
		public ImageList ImageList
		{
			get { return _Images; }
			set 
			{ 
				// Unless ButtonSize was set explicitly, buttons grow to the largest image plus a
				// 2-pixel border; a 16x16 image on the default 0x0 size gives 18x18. Buttons never
				// shrink here, and a null list clears the images.
				_Images = value;
				if (!_ButtonSizeOverridden && _Images != null)
				{
					foreach (Image img in _Images.Images)
					{
						if (img.Width > _ButtonSize.Width + 2)
						{
							_ButtonSize.Width = img.Width + 2;
						}
						if (img.Height > _ButtonSize.Height + 2)
						{
							_ButtonSize.Height = img.Height + 2;
						}
					}
				}
			}
		}

		/// <summary>
		/// Setting this stops ImageList from growing the buttons to fit the images.
		/// </summary>
		public Size ButtonSize
		{
			get { return _ButtonSize; }
			set { _ButtonSize = value; _ButtonSizeOverridden = true; }
		}

		/// <summary>
		/// Adds 2 pixels of outer spacing to every button's width (0 when hidden, 4 for a
		/// separator); the height is the button height plus 2.
		/// </summary>
		public Size RequiredSize
		{
			get
			{
				int Wid = 2;
				foreach (ToolbarButton Btn in _Buttons)
				{
					Wid += GetButtonWidth (Btn);
				}
				return new Size (Wid, 2 + _ButtonSize.Height);
			}
		}

		/// <summary>
		/// Repaints only this button's rectangle, and only if the toolbar is visible and the button
		/// is in its collection.
		/// </summary>
		internal void ButtonChanged (ToolbarButton Btn)
		{
			if (Visible)
			{
				int Idx = _Buttons.IndexOf (Btn);
				if (Idx >= 0)
				{
					Invalidate (GetButtonRect (Idx));
				}
			}
		}

		internal void ButtonAdded ()
		{
			if (Visible)
			{
				Invalidate ();
			}
		}

		internal void ButtonRemoved ()
		{
			if (Visible)
			{
				Invalidate ();
			}
		}







		private const int BUTTON_SPACER_X = 1;
		private const int BUTTON_SPACER_Y = 1;
		private const int BUTTON_IMAGE_SPACER_X = 1;
		private const int BUTTON_IMAGE_SPACER_Y = 1;
		private const int SEPARATOR_WIDTH = 4;

		private ToolbarButton Button (int BtnIndex)
		{
			return (ToolbarButton) _Buttons [BtnIndex];
		}

		/// <summary>
		/// Draws at once, outside a paint cycle, through its own Graphics, which the mouse handlers
		/// use to show press feedback.
		/// </summary>
		private void DrawButton (int BtnIndex, bool Highlighted)
		{
			Graphics g = CreateGraphics ();
			DrawButton (BtnIndex, g, Highlighted);
			g.Dispose ();

		}
		/// <summary>
		/// Separators draw nothing; only the gap they take up in the layout shows. Hidden buttons
		/// draw nothing and take no room.
		/// </summary>
		private void DrawButton (int BtnIndex, Graphics g, bool Highlighted)
		{
			ToolbarButton Btn = Button (BtnIndex);
			if (Btn.Style == ToolbarButton.ButtonStyle.Separator || !Btn.Visible)
			{
				return;
			}
			Rectangle BtnRect = GetButtonRect (BtnIndex);
			Color BorderColour = Highlighted ? SystemColors.Highlight : SystemColors.Window;
			Pen BorderPen = new Pen (BorderColour);
			g.DrawRectangle (BorderPen, BtnRect.X, BtnRect.Y, BtnRect.Width - 1, BtnRect.Height - 1);
			// Once images are set, ImageIndex must be valid in the list. The image is scaled into
			// the button rectangle, inset by 1 pixel inside the border.
			if (_Images != null)
			{
				Image Img = _Images.Images [Btn.ImageIndex];
				Rectangle SrcRect = new Rectangle (0, 0, Img.Width, Img.Height);
                BtnRect.Inflate (-1, -1);
				g.DrawImage (Img, BtnRect, SrcRect, GraphicsUnit.Pixel);
			}
		}
		/// <summary>
		/// Sums the widths of all earlier buttons after a 1-pixel spacer. Example with an 18x18
		/// ButtonSize and buttons [push, separator, push]: index 2 gets x = 1 + 18 + 4 = 23, giving
		/// the rectangle (23, 1, 18, 18).
		/// </summary>
		private System.Drawing.Rectangle GetButtonRect (int BtnIndex)
		{
			int x = BUTTON_SPACER_X;
			for (int i = 0; i < BtnIndex; ++i)
			{
                x+= GetButtonWidth (Button (i));
			}
            return new Rectangle (x, BUTTON_SPACER_Y, GetButtonWidth (Button (BtnIndex)), _ButtonSize.Height);
		}
		private int GetButtonWidth (ToolbarButton Btn)
		{
			if (!Btn.Visible)
			{
				return 0;
			}
			if (Btn.Style == ToolbarButton.ButtonStyle.Separator)
			{
				return SEPARATOR_WIDTH;
			}
			return _ButtonSize.Width;
		}
		/// <summary>
		/// Returns -1 when no button contains the point. Since x only grows with index, the scan
		/// stops at the first rectangle that starts right of the point. Hidden buttons have zero
		/// width and never match.
		/// </summary>
		private int ButtonIndexFromPoint (Point Pt)
		{
			int Idx = -1;
			for (int i = 0; i < _Buttons.Count; ++i)
			{
				Rectangle R = GetButtonRect (i);
				if (R.Contains (Pt.X, Pt.Y))
				{
					Idx = i;
					break;
				}
				if (R.Left > Pt.X)
				{
					break;
				}
			}
			return Idx;
		}
		protected virtual void OnButtonClick(ToolbarButtonClickEventArgs e)
		{
			if (ButtonClick != null)
			{
				ButtonClick (this, e);
			}
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			if (e.Button == MouseButtons.Left)
			{
				int Idx = ButtonIndexFromPoint (new Point (e.X, e.Y));
				if (Idx >= 0)
				{
					ToolbarButton Btn = Button (Idx);
					// Only enabled push buttons react to the mouse; every other button ignores the press.
					if (Btn.Style == ToolbarButton.ButtonStyle.PushButton && Btn.Enabled)
					{
						DrawButton (Idx, true);
						_CapturedButton = Idx;
						_CapturedButtonHighlighted = true;
						Capture = true;
					}
				}
			}
		}
		/// <summary>
		/// While a press is captured, redraws the button only when the pointer crosses its edge, so
		/// the highlight shows whether a release would count as a click.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);
			if (Capture)
			{
				if (_CapturedButton >= 0)
				{
					bool Pt = false;
					int Idx = ButtonIndexFromPoint (new Point (e.X, e.Y));
					if (Idx == _CapturedButton)
					{
						Pt = true;
					}
					if (Pt != _CapturedButtonHighlighted)
					{
						DrawButton (_CapturedButton, Pt);
						_CapturedButtonHighlighted = Pt;
					}
				}
			}
		}
		/// <summary>
		/// Raises a click only if the release is over the pressed button. In either case capture
		/// ends, the button is redrawn plain, and the capture state is reset for the next press.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);
			if (_CapturedButton >= 0)
			{
				Capture = false;
				int Idx = ButtonIndexFromPoint (new Point (e.X, e.Y));
				if (Idx == _CapturedButton)
				{
					OnButtonClick (new ToolbarButtonClickEventArgs (Button (_CapturedButton)));
				}
				if (_CapturedButtonHighlighted)
				{
					DrawButton (_CapturedButton, false);
				}
				_CapturedButton = -1;
				_CapturedButtonHighlighted = false;
			}
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			for (int i = 0; i < _Buttons.Count; ++i)
			{
				DrawButton (i, e.Graphics, false);
			}
		}
		public ToolbarControl()
		{
			_Buttons = new ToolbarButtonCollection (this);
		}

		private ToolbarButtonCollection _Buttons;
		private ImageList _Images;
		private Size _ButtonSize = new Size (0, 0);
		private bool _ButtonSizeOverridden;
		/// <summary>
		/// -1 when no press is captured; otherwise the index of the pressed button.
		/// </summary>
		private int _CapturedButton = -1;
		private bool _CapturedButtonHighlighted = false;
		#endregion // Implementation
	}
}

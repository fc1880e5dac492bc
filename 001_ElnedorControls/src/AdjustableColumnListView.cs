/*
 * Wraps a ListView so that a fixed master set of columns can be shown in a chosen order and width,
 * with the rest kept as zero-width columns. AddColumn registers headers in the master list.
 * SetAllColumnsActive, SetActiveColumns or LoadFromString then rebuild the control's columns: the
 * active ones come first in display order, followed by the hidden ones. Item text is passed in
 * master-column order and reordered to that layout by FormListItem, and the text accessors map a
 * master index back to a subitem position the same way. SaveToSettings and LoadFromSettings
 * persist the active layout through DataSetCollection as an "index:width;" string.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Text;
using Elnedor.Data;

namespace Elnedor.Controls
{
	public class AdjustableColumnListView : System.Windows.Forms.ListView
	{
		/// <summary>
		/// Records a master column that is not shown; ColumnIndex is its position in AllColumns.
		/// </summary>
		public class HiddenColumnInfo
		{
			public HiddenColumnInfo(int ColumnIndex)
			{
				_ColumnIndex = ColumnIndex;
				_RealColumn = null;
			}
			public HiddenColumnInfo(int ColumnIndex, System.Windows.Forms.ColumnHeader RealColumn)
			{
				_ColumnIndex = ColumnIndex;
				_RealColumn = RealColumn;
			}
		
			public int ColumnIndex { get { return _ColumnIndex; } }
			public System.Windows.Forms.ColumnHeader RealColumn { get { return _RealColumn; } set { _RealColumn = value; } }
			public string Text { get { return _RealColumn == null ? "" : _RealColumn.Text; } }

			private int _ColumnIndex;
			private System.Windows.Forms.ColumnHeader _RealColumn;
		}
		/// <summary>
		/// Records a shown master column. ColumnIndex is its position in AllColumns, Width is the
		/// width asked for it, and its place in the list gives its display position.
		/// </summary>
		public class ActiveColumnInfo
		{
			public ActiveColumnInfo(int ColumnIndex, int Width)
			{
				_ColumnIndex = ColumnIndex;
				_Width = Width;
				_RealColumn = null;
			}
			public ActiveColumnInfo(int ColumnIndex, int Width, System.Windows.Forms.ColumnHeader RealColumn)
			{
				_ColumnIndex = ColumnIndex;
				_Width = Width;
				_RealColumn = RealColumn;
			}
		
			public int ColumnIndex { get { return _ColumnIndex; } }
			public int Width { get { return _Width; } set { _Width = value; } }
			public System.Windows.Forms.ColumnHeader RealColumn { get { return _RealColumn; } set { _RealColumn = value; } }
			public string Text { get { return _RealColumn == null ? "" : _RealColumn.Text; } }

			private int _ColumnIndex;
			private int _Width;
			private System.Windows.Forms.ColumnHeader _RealColumn;
		}

		public AdjustableColumnListView() : base()
		{
			_AllColumns = new ArrayList();
			_ActiveColumns = new ArrayList();
			_HiddenColumns = new ArrayList();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose (disposing);
		}

		public ArrayList AllColumns { get { return _AllColumns;}}
		public ArrayList ActiveColumns { get { return _ActiveColumns;}}
		public ArrayList HiddenColumns { get { return _HiddenColumns;}}
		/// <summary>
		/// Only adds the header to the master list; nothing appears in the control until
		/// SetAllColumnsActive or SetActiveColumns rebuilds the columns.
		/// </summary>
		public System.Windows.Forms.ColumnHeader AddColumn(string Text, int DefaultWidth, System.Windows.Forms.HorizontalAlignment TextAlign)
		{
			System.Windows.Forms.ColumnHeader result = new System.Windows.Forms.ColumnHeader();
			result.Text = Text;
			result.Width = DefaultWidth;
			result.TextAlign = TextAlign;

			_AllColumns.Add(result);
			return result;
		}
		public void SetAllColumnsActive()
		{
			SetAllColumnsActive(_AllColumns.Count);
		}
		/// <summary>
		/// A hidden column gets a new zero-width header with the same text and alignment instead of
		/// the master header itself.
		/// </summary>
		public virtual void AddColumnToComtrol(System.Windows.Forms.ColumnHeader col, bool hidden)
		{
			if(!hidden)
			{
				this.Columns.Add(col);
			}
			else
			{
				this.Columns.Add(col.Text, 0, col.TextAlign);
			}
		}
		public virtual void AddColumnToComtrol(string text, int width, System.Windows.Forms.HorizontalAlignment align, bool hidden)
		{
			if(!hidden)
			{
				this.Columns.Add(text, width, align);
			}
			else
			{
				this.Columns.Add(text, 0, align);
			}
		}
		/// <summary>
		/// Activates the first max master columns at their current widths and hides the rest. The
		/// limit is checked after each add, so at least one column is activated whenever any exist:
		/// max 0 or 1 both activate only column 0.
		/// </summary>
		public void SetAllColumnsActive(int max)
		{
			this.Columns.Clear();
			_ActiveColumns = new ArrayList();
			int idx=0;
			foreach (System.Windows.Forms.ColumnHeader col in _AllColumns) 
			{				
				_ActiveColumns.Add(new ActiveColumnInfo(idx++, col.Width, col));
				AddColumnToComtrol(col, false);
				if(idx >= max) break;

			}
			// Second pass: every master column not found among the active ones is appended after
			// them as a hidden column, keeping master order.
			idx=0;
			_HiddenColumns = new ArrayList();
			foreach (System.Windows.Forms.ColumnHeader col in _AllColumns) 
			{
				if(AllCol2ActiveCol(idx)==-1)
				{
                    _HiddenColumns.Add(new HiddenColumnInfo(idx, col));
                    AddColumnToComtrol(col, true);
				}
				idx++;
			}
		}
		/// <summary>
		/// Each entry's ColumnIndex must be a valid master index, and the control's header takes
		/// the entry's Width. Master columns left out become hidden columns placed after the active
		/// ones.
		/// </summary>
		public void SetActiveColumns(System.Collections.IList ActiveCols)
		{
			_ActiveColumns = new ArrayList();
			this.Columns.Clear();
			foreach (ActiveColumnInfo ai in ActiveCols)
			{				
				System.Windows.Forms.ColumnHeader col = (System.Windows.Forms.ColumnHeader)_AllColumns[ai.ColumnIndex];

				_ActiveColumns.Add(new ActiveColumnInfo(ai.ColumnIndex, ai.Width, col));
				AddColumnToComtrol(col.Text, ai.Width, col.TextAlign, false);
			}
			int idx=0;
			_HiddenColumns = new ArrayList();
			foreach (System.Windows.Forms.ColumnHeader col in _AllColumns) 
			{
				if(AllCol2ActiveCol(idx)==-1)
				{
					_HiddenColumns.Add(new HiddenColumnInfo(idx, col));
					AddColumnToComtrol(col.Text, 0, col.TextAlign, true);
				}
				idx++;
			}
		}
		/// <summary>
		/// ColumnData is given in master order and needs an entry for every master column. Items
		/// already in the list keep the subitem order that was in force when they were added.
		/// </summary>
		public System.Windows.Forms.ListViewItem AddItem(string[] ColumnData)
		{
			string[] itemData = FormListItem(ColumnData);
			return Items.Add(new System.Windows.Forms.ListViewItem(itemData));
		}
		public System.Windows.Forms.ListViewItem InsertItem(int ItemIndex, string[] ColumnData)
		{
			string[] itemData = FormListItem(ColumnData);
			return Items.Insert(ItemIndex, new System.Windows.Forms.ListViewItem(itemData));
		}
		/// <summary>
		/// Finds the subitem position by counting the active columns first and then the hidden
		/// ones, matching FormListItem's order. An unknown ColumnIndex does nothing, and any
		/// exception, such as an item index out of range, is swallowed.
		/// </summary>
		public void SetItemColumnText(int ItemIndex, int ColumnIndex, string ColumnText)
		{
			try
			{
				int i=0;
				foreach (ActiveColumnInfo ai in _ActiveColumns)
				{
					if(ai.ColumnIndex == ColumnIndex)
					{
						Items[ItemIndex].SubItems[i].Text = ColumnText;
						return;
					}
					i++;
				}
				foreach (HiddenColumnInfo ai in _HiddenColumns)
				{
					if(ai.ColumnIndex == ColumnIndex)
					{
						Items[ItemIndex].SubItems[i].Text = ColumnText;
						return;
					}
					i++;
				}
			}
			catch{}
		}
		/// <summary>
		/// Searches only the active columns, so a hidden column returns null.
		/// </summary>
		public System.Windows.Forms.ListViewItem.ListViewSubItem GetColumnSubItem(int ItemIndex, int ColumnIndex)
		{
			int i=0;
			foreach (ActiveColumnInfo ai in _ActiveColumns)
			{
				if(ai.ColumnIndex == ColumnIndex)
				{
					return Items[ItemIndex].SubItems[i];
				}
				i++;
			}
			return null;
		}
		/// <summary>
		/// Returns an empty string when the master index is in neither list; a bad item index
		/// throws.
		/// </summary>
		public string GetItemColumnText(int ItemIndex, int ColumnIndex)
		{
			int i=0;
			foreach (ActiveColumnInfo ai in _ActiveColumns)
			{
				if(ai.ColumnIndex == ColumnIndex)
				{
					return Items[ItemIndex].SubItems[i].Text;
				}
				i++;
			}
			foreach (HiddenColumnInfo ai in _HiddenColumns)
			{
				if(ai.ColumnIndex == ColumnIndex)
				{
					return Items[ItemIndex].SubItems[i].Text;
				}
				i++;
			}
			return "";
		}

		/// <summary>
		/// Reads the live header width, which can differ from ActiveColumnInfo.Width after the user
		/// drags a column edge; returns -1 when the column is hidden.
		/// </summary>
		public int ActiveColWidth(int ColumnIndex)
		{
			int i=0;
			foreach (ActiveColumnInfo ai in _ActiveColumns)
			{
				if(ai.ColumnIndex == ColumnIndex)
				{
					return Columns[i].Width;
				}
				i++;
			}
			return -1;
		}
		/// <summary>
		/// Maps a master index to its display position, or -1 when the column is not active; the
		/// rebuild methods use this to decide which columns are hidden.
		/// </summary>
		public int AllCol2ActiveCol(int ColumnIndex)
		{
			int i=0;
			foreach (ActiveColumnInfo ai in _ActiveColumns)
			{
				if(ai.ColumnIndex == ColumnIndex)
				{
					return i;
				}
				i++;
			}
			return -1;
		}
		
		/// <summary>
		/// Example: active [2,0], hidden [1] and ColumnData {"a","b","c"} give {"c","a","b"}.
		/// </summary>
		private string[] FormListItem(string[] ColumnData)
		{
			string[] result = new string[_AllColumns.Count];
			int i=0;
			foreach (ActiveColumnInfo ai in _ActiveColumns)
			{
				result[i++] = ColumnData[ai.ColumnIndex];
			}
			foreach (HiddenColumnInfo ai in _HiddenColumns)
			{
				result[i++] = ColumnData[ai.ColumnIndex];
			}
			return result;
		}
		/// <summary>
		/// Parses entries like "2:120;0:;". Pieces without exactly one colon, such as the empty
		/// piece after a trailing ';', are skipped. An empty or unparsable width keeps the master
		/// header's width, but a bad index throws. A null or empty string leaves the layout
		/// unchanged.
		/// </summary>
		public void LoadFromString(string str)
		{
			if(str==null || str.Length<1) return;
			ArrayList AcitiveColumns = new ArrayList();
			string[] vals = str.Split(';');
			foreach (string sVal in vals)
			{
				string[] Widths = sVal.Split(':');
				if(Widths.Length==2)
				{
					int i = Convert.ToInt32(Widths[0]);
					int w = ((System.Windows.Forms.ColumnHeader) _AllColumns[i]).Width;
					try
					{
						if(Widths[1] != "")
							w = Convert.ToInt32(Widths[1]);
					}
					catch{}
					AcitiveColumns.Add(new ActiveColumnInfo(i, w, (System.Windows.Forms.ColumnHeader) _AllColumns[i]));
				}
			}
			SetActiveColumns(AcitiveColumns);
		}
		public void LoadFromSettings(string SettingName)
		{
			LoadFromString(DataSetCollection.GetSetting(SettingName));
		}
		/// <summary>
		/// Copies each active header's current width back into its ActiveColumnInfo before writing.
		/// For example, columns 2 and 0 at 120 and 80 pixels save as "2:120;0:80;".
		/// </summary>
		public void SaveToSettings(string SettingName)
		{
			StringBuilder result = new StringBuilder();
			int i=0;
			foreach(ActiveColumnInfo ai in _ActiveColumns)
			{
				ai.Width = this.Columns[i].Width;
				result.Append(ai.ColumnIndex.ToString());
				result.Append(":");
				result.Append(ai.Width.ToString());
				result.Append(";");
				i++;
			}
			DataSetCollection.UpdateSetting(SettingName, result.ToString());
		}

		private ArrayList _AllColumns;
		private ArrayList _ActiveColumns;
		private ArrayList _HiddenColumns;
	}
}

/*
 * Builds a checklist of every grid column: the active ones ticked in their grid order, then the
 * hidden ones unticked. Items are the header texts, and Up and Down move the selected item
 * together with its tick. On OK, each ticked text is mapped back to its index in AllColumns, and
 * the ticked columns, in list order, replace the grid's active columns.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Elnedor.Controls;

namespace Elnedor.NET
{
   /// <summary>
   /// Lists all of a grid's columns, the shown ones ticked and first in their order. The user
   /// ticks and moves them; OK applies the ticked columns, in list order, to the grid.
   /// </summary>
   public class CustomiseColumns : System.Windows.Forms.Form
   {
      /// <summary>
      /// Hidden columns have no width of their own, so one that is shown again takes this one.
      /// </summary>
      private const int DEFAULT_COLUMN_WIDTH = 80;

      private CityGrid m_grid;
      private CheckedListBox m_columns;

      public CustomiseColumns(CityGrid grid)
      {
         m_grid = grid;
         m_columns = new CheckedListBox();
         m_columns.CheckOnClick = true;
         m_columns.Dock = DockStyle.Fill;
         foreach (AdjustableColumnListView.ActiveColumnInfo column in grid.ActiveColumns)
         {
            m_columns.Items.Add(GetColumnText(column.ColumnIndex), true);
         }
         foreach (AdjustableColumnListView.HiddenColumnInfo column in grid.HiddenColumns)
         {
            m_columns.Items.Add(GetColumnText(column.ColumnIndex), false);
         }

         Panel moveButtons = new Panel();
         moveButtons.Dock = DockStyle.Right;
         moveButtons.Width = 80;
         AddMoveButton(moveButtons, "Up", 0, new EventHandler(this.btnUp_Click));
         AddMoveButton(moveButtons, "Down", 30, new EventHandler(this.btnDown_Click));
         Panel body = new Panel();
         body.Controls.Add(m_columns);
         body.Controls.Add(moveButtons);

         this.Text = "Customise Columns";
         SelectCityList.LayoutDialog(this, "Tick the columns to show and move them into order:", body, true);
         ((Button)this.AcceptButton).Click += new EventHandler(this.btnOK_Click);
      }

      private string GetColumnText(int columnIndex)
      {
         return ((ColumnHeader)m_grid.AllColumns[columnIndex]).Text;
      }

      /// <summary>
      /// Linear scan over AllColumns by header text. With two equal headers the first index wins,
      /// and an unknown text gives -1.
      /// </summary>
      private int GetColumnIndex(string text)
      {
         for (int i = 0; i < m_grid.AllColumns.Count; ++i)
         {
            if (GetColumnText(i) == text)
            {
               return i;
            }
         }
         return -1;
      }

      /// <summary>
      /// Buttons stack 30 pixels apart inside the right-hand panel, each inset 6 pixels.
      /// </summary>
      private static void AddMoveButton(Panel panel, string text, int top, EventHandler click)
      {
         Button button = new Button();
         button.Text = text;
         button.Bounds = new System.Drawing.Rectangle(6, top + 6, 68, 24);
         button.Click += click;
         panel.Controls.Add(button);
      }

      /// <summary>
      /// For example, with item 2 selected, step -1 moves it to 1 and keeps it selected, so another
      /// click moves it again. No selection, or a move past either end, does nothing.
      /// </summary>
      private void MoveSelected(int step)
      {
         int from = m_columns.SelectedIndex;
         int to = from + step;
         if (from < 0 || to < 0 || to >= m_columns.Items.Count)
         {
            return;
         }
         object item = m_columns.Items[from];
         // Removing and inserting loses the tick, so it is read here and set again after the
         // insert.
         bool ticked = m_columns.GetItemChecked(from);
         m_columns.Items.RemoveAt(from);
         m_columns.Items.Insert(to, item);
         m_columns.SetItemChecked(to, ticked);
         m_columns.SelectedIndex = to;
      }

      private void btnUp_Click(object sender, EventArgs e)
      {
         MoveSelected(-1);
      }

      private void btnDown_Click(object sender, EventArgs e)
      {
         MoveSelected(1);
      }

      private void btnOK_Click(object sender, EventArgs e)
      {
         // Nothing ticked gives an empty list.
         ArrayList active = new ArrayList();
         for (int i = 0; i < m_columns.Items.Count; ++i)
         {
            if (m_columns.GetItemChecked(i))
            {
               int columnIndex = GetColumnIndex((string)m_columns.Items[i]);
               // A width of zero or less takes the default of 80, as for a hidden column that is
               // ticked again.
               int width = m_grid.ActiveColWidth(columnIndex);
               active.Add(new AdjustableColumnListView.ActiveColumnInfo(columnIndex, width > 0 ? width : DEFAULT_COLUMN_WIDTH));
            }
         }
         // Runs from the OK button's Click, so the grid changes only on OK and not on Cancel.
         m_grid.SetActiveColumns(active);
      }
   }
}

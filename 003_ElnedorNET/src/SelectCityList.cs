using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Elnedor.Data;

namespace Elnedor.NET
{
   /// <summary>
   /// Lists every city, by name, with its country. After OK, SelectID is the chosen city's id, or
   /// -1 when no city was chosen.
   /// </summary>
   public class SelectCityList : System.Windows.Forms.Form
   {
      private ListView m_cityList;

      public SelectCityList(bool first)
      {
         DataSetCollection.LoadAllCountries();
         DataView cities = new DataView(DataSetCollection.LoadAllCities(), "", "displayName ASC", DataViewRowState.CurrentRows);

         m_cityList = CreateList("City", "Country");
         m_cityList.BeginUpdate();
         foreach (DataRowView city in cities)
         {
            DataRow country = DataSetCollection.GetCountry(city["country"].ToString());
            ListViewItem item = m_cityList.Items.Add(city["displayName"].ToString());
            item.SubItems.Add(country == null ? city["country"].ToString() : country["displayName"].ToString());
            item.Tag = Convert.ToInt32(city["id"]);
         }
         m_cityList.EndUpdate();

         this.Text = "Add City from List";
         LayoutDialog(this, first ? "Choose your first city: it becomes your home city." : "Choose a city to add.", m_cityList, true);
      }

      public int SelectID
      {
         get { return GetSelectedTag(m_cityList); }
      }

      #region Dialog Layout

      /// <summary>
      /// A single-selection list with one column for each title; a double-click chooses the row.
      /// </summary>
      internal static ListView CreateList(params string[] columns)
      {
         ListView list = new ListView();
         list.View = View.Details;
         list.FullRowSelect = true;
         list.MultiSelect = false;
         list.HideSelection = false;
         foreach (string column in columns)
         {
            list.Columns.Add(column, 160, HorizontalAlignment.Left);
         }
         list.DoubleClick += new EventHandler(List_DoubleClick);
         return list;
      }

      /// <summary>
      /// The Tag of the chosen row, or -1 when no row is chosen.
      /// </summary>
      internal static int GetSelectedTag(ListView list)
      {
         if (list.SelectedItems.Count != 1)
         {
            return -1;
         }
         return (int)list.SelectedItems[0].Tag;
      }

      private static void List_DoubleClick(object sender, EventArgs e)
      {
         ((Control)sender).FindForm().DialogResult = DialogResult.OK;
      }

      /// <summary>
      /// Puts the prompt above the body and OK (and Cancel) below it.
      /// </summary>
      internal static void LayoutDialog(Form dialog, string prompt, Control body, bool canCancel)
      {
         Label label = new Label();
         label.Text = prompt;
         label.Dock = DockStyle.Top;
         label.Height = 36;
         label.Padding = new Padding(6);

         Panel buttons = new Panel();
         buttons.Dock = DockStyle.Bottom;
         buttons.Size = new Size(360, 36);
         Button ok = new Button();
         ok.Text = "OK";
         ok.DialogResult = DialogResult.OK;
         ok.Bounds = new Rectangle(canCancel ? 190 : 270, 6, 80, 24);
         ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         buttons.Controls.Add(ok);
         dialog.AcceptButton = ok;
         if (canCancel)
         {
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Bounds = new Rectangle(275, 6, 80, 24);
            cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttons.Controls.Add(cancel);
            dialog.CancelButton = cancel;
         }

         // Docked controls are laid out from the last added, so the body fills what is left.
         body.Dock = DockStyle.Fill;
         dialog.ClientSize = new Size(360, 400);
         dialog.StartPosition = FormStartPosition.CenterParent;
         dialog.MinimizeBox = false;
         dialog.MaximizeBox = false;
         dialog.ShowInTaskbar = false;
         dialog.Controls.Add(body);
         dialog.Controls.Add(label);
         dialog.Controls.Add(buttons);
      }

      #endregion
   }
}

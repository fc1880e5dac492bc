/*
 * A dialog with the program's name and assembly version, built with the shared dialog layout and
 * an OK button only.
 */
using System;
using System.Windows.Forms;

namespace Elnedor.NET
{
   /// <summary>
   /// The program's name and version.
   /// </summary>
   public class AboutForm : System.Windows.Forms.Form
   {
      public AboutForm()
      {
         Label about = new Label();
         about.Text = string.Format("Elnedor.NET\n\nVersion {0}\n\nA world clock and map.",
            typeof(AboutForm).Assembly.GetName().Version);
         about.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

         this.Text = "About Elnedor";
         SelectCityList.LayoutDialog(this, "", about, false);
         // Comes after LayoutDialog, which sets a 360 by 400 client area.
         this.ClientSize = new System.Drawing.Size(360, 180);
      }
   }
}

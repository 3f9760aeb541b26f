// The example host: does the host program's part for the settings page and no more. It opens
// SysConfig, and its OK button, which the host's dialog holds, saves the page and closes it.
using System;
using System.Windows.Forms;

namespace Example
{
    public class Program
    {
        [STAThread]
        public static void Main()
        {
            Monitor.SysConfig page = new Monitor.SysConfig();
            Button btnOk = new Button();
            // At the default 75x23 size the button spans 269 to 344 by 248 to 271, inside the
            // 352x280 client area.
            btnOk.Location = new System.Drawing.Point(269, 248);
            btnOk.Name = "btnOk";
            btnOk.TabIndex = 1;
            btnOk.Text = "确定";
            btnOk.Click += delegate
            {
                page.OnOk();
                page.Close();
            };
            page.ClientSize = new System.Drawing.Size(352, 280);
            page.Controls.Add(btnOk);
            // As in the host, OnSelect comes before the page is shown.
            page.OnSelect();
            Application.Run(page);
        }
    }
}

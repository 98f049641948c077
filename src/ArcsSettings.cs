/*
 * Keeps the chart folder in a per-user registry value, which ChartFolder reads and the form
 * rewrites only when OK is clicked.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace ArcsForGISESRIPro25
{
    class ArcsSettings : Form
    {
        const string Key = @"HKEY_CURRENT_USER\Software\Talbevio\ArcsForGIS";

        /// <summary>
        /// When the key is missing, GetValue gives null, and this turns it into the empty string.
        /// </summary>
        public static string ChartFolder => Registry.GetValue(Key, "ChartFolder", "") as string ?? "";

        public ArcsSettings()
        {
            Text = "ARCS chart folder";
            Height = 90;
            TextBox folder = new TextBox { Dock = DockStyle.Top, Text = ChartFolder };
            Button ok = new Button { Dock = DockStyle.Bottom, Text = "OK" };
            ok.Click += (s, e) =>
            {
                Registry.SetValue(Key, "ChartFolder", folder.Text);
                Close();
            };
            AcceptButton = ok;
            Controls.Add(folder);
            Controls.Add(ok);
        }
    }
}

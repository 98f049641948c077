/*
 * Shows a form whose single docked label gives the product name, the executing assembly's version
 * and the author line.
 */
using System.Reflection;
using System.Windows.Forms;

namespace ArcsForGISESRIPro25
{
    class AboutTalbevio : Form
    {
        public AboutTalbevio()
        {
            Text = "About ARCS for GIS";
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = "ARCS for GIS " + Assembly.GetExecutingAssembly().GetName().Version + "\nby Talbevio" });
        }
    }
}

/*
 * Shows an AboutTalbevio window modally each time the ribbon button is clicked.
 */
using ArcGIS.Desktop.Framework.Contracts;

namespace ArcsForGISESRIPro25
{
    class BtnAbout : Button
    {
        protected override void OnClick()
        {
            AboutTalbevio a = new AboutTalbevio();
            a.ShowDialog();
        }
    }
}

/*
 * Opens the chart dialog from a ribbon button with only the flag true, unlike the map tools, which
 * pass a sketched location.
 */
using System.Runtime.Remoting.Contexts;
using ArcGIS.Desktop.Framework.Contracts;

namespace ArcsForGISESRIPro25
{
    class BtnOpenArcsChartDialog : Button
    {
        protected override void OnClick()
        {
            OpenChartDialog openChartDialog = new OpenChartDialog(true);
            openChartDialog.ShowDialog();
        }
    }
}

/*
 * A map tool that opens the chart dialog for a single clicked location in Web Mercator.
 * OnToolMouseDown marks a left press as handled, which makes the framework call
 * HandleMouseDownAsync. That method converts the click to map coordinates on the queued thread,
 * then shows the dialog with the point, 0 and false.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using ArcGIS.Core.Geometry;
using ArcGIS.Desktop.Framework.Threading.Tasks;
using ArcGIS.Desktop.Mapping;

namespace ArcsForGISESRIPro25
{
    class BtnPointSelector : MapTool
    {

        protected override void OnToolMouseDown(MapViewMouseButtonEventArgs e)
        {
            // Other buttons stay unhandled, so right or middle clicks never reach
            // HandleMouseDownAsync.
            if (e.ChangedButton == MouseButton.Left)
                e.Handled = true;
        }


        protected override async Task HandleMouseDownAsync(MapViewMouseButtonEventArgs e)
        {
            MapPoint mapPointWebMercator = null;
            // ClientToMap must run on the queued thread. The lambda writes the projected point to
            // the captured local, which is read after the await.
            await QueuedTask.Run(() =>
            {

                //Convert Client point to Map Point
                MapPoint mapPoint = MapView.Active.ClientToMap(e.ClientPoint);

                mapPointWebMercator = (MapPoint)GeometryEngine.Instance.Project(mapPoint, SpatialReferenceBuilder.CreateSpatialReference(3857));
            });

            OpenChartDialog openChartDialog = new OpenChartDialog(mapPointWebMercator, 0, false);

            openChartDialog.ShowDialog();
        }

    }
}

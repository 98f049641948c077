/*
 * A map tool that lets the user drag a rectangle, projects it to Web Mercator (3857) and opens the
 * chart dialog on its corners with the value 1 and false. The constructor configures rectangle
 * sketching. When the drag ends, the framework hands the shape to OnSketchCompleteAsync, which
 * reads the projected extent's minimum and maximum corners and shows the dialog modally.
 */
using System.Threading.Tasks;
using ArcGIS.Core.Geometry;
using ArcGIS.Desktop.Framework.Threading.Tasks;
using ArcGIS.Desktop.Mapping;

namespace ArcsForGISESRIPro25
{
    class BtnWithinRect : MapTool
    {
        public BtnWithinRect()
        {
            // These settings make the framework collect a rectangle in map coordinates and then
            // call OnSketchCompleteAsync.
            IsSketchTool = true;
            SketchType = SketchGeometryType.Rectangle;
            SketchOutputMode = SketchOutputMode.Map;
        }

        protected override Task OnToolActivateAsync(bool active)
        {
            return base.OnToolActivateAsync(active);
        }

        protected override Task<bool> OnSketchCompleteAsync(Geometry geometry)
        {
            // The extent is read from the projected copy, so its corners are in Web Mercator
            // metres.
            Geometry g = GeometryEngine.Instance.Project(geometry, SpatialReferenceBuilder.CreateSpatialReference(3857));
            
            System.Windows.Point minPt = new System.Windows.Point();
            System.Windows.Point maxPt = new System.Windows.Point();

            // A drag projecting to X 200–700 and Y 300–900 produces minPt (200,300) and maxPt
            // (700,900).
            minPt.X = g.Extent.XMin;
            minPt.Y = g.Extent.YMin;
            maxPt.X = g.Extent.XMax;
            maxPt.Y = g.Extent.YMax;

            OpenChartDialog openChartDialog = new OpenChartDialog(minPt, maxPt, 1, false);
            openChartDialog.ShowDialog();
            // The base result is returned only after the modal dialog is closed.
            return base.OnSketchCompleteAsync(geometry);
        }
    }
}

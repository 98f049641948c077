// Stand-in for ArcGIS Pro 2.5, a host program that can't run here: the SDK members the add-in calls, and the host in Main.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Xml.Linq;
using ArcGIS.Core.Geometry;
using ArcGIS.Desktop.Framework.Contracts;
using ArcGIS.Desktop.Mapping;

namespace ArcGISPro
{
    public static class Host
    {
        public static void Main(string[] args)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            XElement daml = XElement.Load(Path.Combine(folder, "Config.daml"));
            XElement control = daml.Descendants().First(e => (string)e.Attribute("id") == args[0]);
            object created = System.Reflection.Assembly.LoadFrom(Path.Combine(folder, (string)daml.Attribute("defaultAssembly")))
                .CreateInstance((string)daml.Attribute("defaultNamespace") + "." + (string)control.Attribute("className"));
            MapTool tool = created as MapTool;
            if (tool == null)
            {
                ((Button)created).OnClick();
                return;
            }
            tool.OnToolActivateAsync(true);
            double[] n = args.Skip(1).TakeWhile(a => a != "right").Select(double.Parse).ToArray();
            MapViewMouseButtonEventArgs click = new MapViewMouseButtonEventArgs { ClientPoint = new Point(n[0], n[1]), ChangedButton = args.Contains("right") ? MouseButton.Right : MouseButton.Left };
            if (tool.IsSketchTool)
                tool.OnSketchCompleteAsync(new Geometry { XMin = n[0], YMin = n[1], XMax = n[2], YMax = n[3] });
            else
                tool.OnToolMouseDown(click);
            if (click.Handled)
                tool.HandleMouseDownAsync(click);
        }
    }
}

namespace ArcGIS.Desktop.Framework.Contracts
{
    public abstract class Module { }
    public abstract class Button { protected internal abstract void OnClick(); }
}

namespace ArcGIS.Desktop.Framework.Threading.Tasks
{
    public static class QueuedTask
    {
        /// <summary>
        /// Runs the action at once on the calling thread and returns a completed task, unlike
        /// ArcGIS Pro, which queues it to run on its worker thread.
        /// </summary>
        public static Task Run(Action action) { action(); return Task.CompletedTask; }
    }
}

namespace ArcGIS.Core.Geometry
{
    public static class SpatialReferenceBuilder { public static int CreateSpatialReference(int wkid) => wkid; }

    public class Geometry
    {
        public double XMin, YMin, XMax, YMax;
        public Geometry Extent => this;
    }

    public class MapPoint : Geometry { public double X, Y; }

    public class GeometryEngine
    {
        public static GeometryEngine Instance = new GeometryEngine();

        /// <summary>
        /// Ignores the target spatial reference and always applies one fixed formula to the
        /// coordinates.
        /// </summary>
        public Geometry Project(Geometry geometry, int wkid) => geometry is MapPoint point
            ? new MapPoint { X = X(point.X), Y = Y(point.Y) }
            : new Geometry { XMin = X(geometry.XMin), YMin = Y(geometry.YMin), XMax = X(geometry.XMax), YMax = Y(geometry.YMax) };

        static double X(double lon) => 6378137 * lon * Math.PI / 180;
        static double Y(double lat) => 6378137 * Math.Log(Math.Tan(Math.PI / 4 + lat * Math.PI / 360));
    }
}

namespace ArcGIS.Desktop.Mapping
{
    public class Map { }
    public enum SketchGeometryType { Rectangle, Polygon }
    public enum SketchOutputMode { Map }
    public class MapViewMouseButtonEventArgs { public MouseButton ChangedButton; public Point ClientPoint; public bool Handled; }
    /// <summary>
    /// CreateLayer only prints the file path here, instead of adding a layer to the map.
    /// </summary>
    public class LayerFactory { public static LayerFactory Instance = new LayerFactory(); public void CreateLayer(Uri uri, Map map) => Console.WriteLine("Layer added: " + uri.LocalPath); }

    /// <summary>
    /// ClientToMap returns the client coordinates unchanged, with no conversion to map units.
    /// </summary>
    public class MapView { public static MapView Active = new MapView(); public Map Map = new Map(); public MapPoint ClientToMap(Point point) => new MapPoint { X = point.X, Y = point.Y }; }

    public abstract class MapTool
    {
        public bool IsSketchTool; public SketchGeometryType SketchType; public SketchOutputMode SketchOutputMode;
        protected internal virtual Task OnToolActivateAsync(bool active) => Task.CompletedTask;
        protected internal virtual Task<bool> OnSketchCompleteAsync(Geometry geometry) => Task.FromResult(true);
        protected internal virtual void OnToolMouseDown(MapViewMouseButtonEventArgs e) { }
        protected internal virtual Task HandleMouseDownAsync(MapViewMouseButtonEventArgs e) => Task.CompletedTask;
    }
}

namespace System.Windows.Input
{
    public enum MouseButton { Left, Right }
}

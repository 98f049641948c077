/*
 * Shows the charts listed in charts.csv in the configured folder that lie inside or across an
 * area, and adds the ones the user selects as layers to the active map.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using ArcGIS.Core.Geometry;
using ArcGIS.Desktop.Framework.Threading.Tasks;
using ArcGIS.Desktop.Mapping;

namespace ArcsForGISESRIPro25
{
    class OpenChartDialog : Form
    {
        public OpenChartDialog(bool all) : this(new Point(), new Point(), 0, all)
        {
        }

        /// <summary>
        /// A single point gives a zero-size area at that point.
        /// </summary>
        public OpenChartDialog(MapPoint point, int mode, bool all) : this(new Point(point.X, point.Y), new Point(point.X, point.Y), mode, all)
        {
        }

        public OpenChartDialog(Point minPt, Point maxPt, int mode, bool all)
        {
            Text = "Open ARCS Chart";
            Rect area = new Rect(minPt, maxPt);
            string folder = ArcsSettings.ChartFolder;
            string catalogue = Path.Combine(folder, "charts.csv");
            bool found = File.Exists(catalogue);
            string[][] charts = (found ? File.ReadAllLines(catalogue) : new string[0]).Select(line => line.Split(',')).Where(c =>
            {
                // Columns 2 to 5 are two corner points, parsed with the invariant culture; a short
                // line or a non-number throws.
                double[] n = c.Skip(2).Take(4).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                Rect chart = new Rect(new Point(n[0], n[1]), new Point(n[2], n[3]));
                // Odd modes keep only charts wholly inside the area and even modes keep any
                // overlap, so area 0,0 to 2,2 keeps chart 1,1 to 3,3 only in an even mode.
                return all || (mode % 2 == 1 ? area.Contains(chart) : area.IntersectsWith(chart));
            }).ToArray();
            ListBox list = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended };
            list.Items.AddRange(charts.Select(c => c[0] + " " + c[1]).ToArray());
            Button open = new Button { Dock = DockStyle.Bottom, Text = "Open" };
            open.Click += (s, e) =>
            {
                // Selected indices index straight into charts, because the items were added in the
                // same order.
                foreach (int i in list.SelectedIndices)
                {
                    // Column 6 holds the chart file's path, relative to the chart folder.
                    Uri uri = new Uri(Path.Combine(folder, charts[i][6]));
                    QueuedTask.Run(() => LayerFactory.Instance.CreateLayer(uri, MapView.Active.Map));
                }
                Close();
            };
            Controls.Add(list);
            Controls.Add(new Label { Dock = DockStyle.Top, Text = found ? "" : "No chart catalogue " + catalogue });
            Controls.Add(open);
        }
    }
}

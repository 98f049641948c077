/*
 * Runs each add-in control through the stub host and checks the first form it opens. Before every
 * test, the constructor uses the settings form to save a temp folder holding a three-chart
 * catalogue. Show's timer records that form's controls, runs the optional action and then closes
 * the form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ArcGISPro;
using Xunit;

public class JobTests
{
    static string charts = Path.GetTempPath() + "arcs-tests";

    public JobTests()
    {
        Directory.CreateDirectory(charts);
        // Chart 1 spans 0 to 1e6, chart 2 lies beside it and chart 3 lies far off.
        File.WriteAllText(charts + "/charts.csv", "1,A,0,0,1e6,1e6,a\n2,B,2e6,0,4e6,2e6,b\n3,C,9e6,9e6,1e7,1e7,c");
        Show("BtnArcsSettings", f => { f.Controls[0].Text = charts; f.AcceptButton.PerformClick(); });
    }

    static string Show(string args, Action<Form> act = null)
    {
        string shown = "";
        Timer timer = new Timer();
        timer.Tick += (s, e) =>
        {
            timer.Stop();
            Form f = Application.OpenForms[0];
            // Each control gives one line, and a list box gives its items joined by bars.
            shown = string.Join("\n", f.Controls.Cast<Control>().Select(c => c is ListBox list ? string.Join("|", list.Items.Cast<string>()) : c.Text));
            act?.Invoke(f);
            f.Close();
        };
        timer.Start();
        Host.Main(args.Split(' '));
        timer.Stop();
        return shown;
    }

    [Theory]
    [InlineData("BtnAbout", "ARCS for GIS 1.0.0.0")]
    [InlineData("BtnOpenArcsChartDialog", "1 A|2 B|3 C")]
    [InlineData("BtnPointSelector 5 5", "1 A")]
    [InlineData("BtnPointSelector 5 5 right", "")]
    [InlineData("BtnWithinRect -1 -1 25 25", "1 A")]
    [InlineData("BtnPartRect -1 -1 25 25", "1 A|2 B")]
    [InlineData("BtnWithinPoly -1 -1 25 25", "1 A")]
    [InlineData("BtnPartPoly -1 -1 25 25", "1 A|2 B")]
    public void ControlShowsWhatItFound(string args, string shown)
    {
        Assert.Equal(shown, Show(args).Split('\n')[0]);
    }

    [Fact]
    public void OpenAddsTheSelectedChartToTheMap()
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        // Item 1 is chart B, and control 2 is the Open button.
        Show("BtnOpenArcsChartDialog", f => { ((ListBox)f.Controls[0]).SetSelected(1, true); ((Button)f.Controls[2]).PerformClick(); });
        Assert.Equal("Layer added: " + charts + "/b\n", output.ToString());
    }

    [Fact]
    public void OpenChartSaysTheKeptFolderHasNoCatalogue()
    {
        File.Delete(charts + "/charts.csv");
        // OK is not clicked, so the folder saved in the constructor stays.
        Show("BtnArcsSettings", f => f.Controls[0].Text = "/elsewhere");
        // The empty list gives the empty first line.
        Assert.StartsWith("\nNo chart catalogue " + charts + "/charts.csv", Show("BtnOpenArcsChartDialog"));
    }
}

/*
 * Tests the linearisation table controls. The edit control keeps its Points in step with the rows
 * and rejects text that is not a number. It locks the first X and the last Y boxes. The chart
 * control skips points that are not finite and follows Insert, RemoveAt and Clear.
 * DataStorage.ImportPoints stops at the first line it cannot read.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TableLinearisationControls;
using Xunit;
using Point = CommonsLib.Point;

public class TableLinearisationControlsTests
{
    /// <summary>
    /// The rows are the children of the control's first child.
    /// </summary>
    static TableDataPair[] Rows(Control c) => c.Controls[0].Controls.Cast<TableDataPair>().ToArray();

    [Fact]
    public void EditedPointsComeBackAndInvalidTextIsNotTaken()
    {
        var c = new UserTableEditControl { Points = new[] { new Point(0, 0), new Point(5, 4), new Point(9, 9) } };
        TableEditorEventArgs last = null;
        c.ValueChanged += e => last = e;
        // Changing only Y must report a Y change and no X change.
        Rows(c)[1].YValue = "6";
        Assert.True(last.IsYChanged && !last.IsXChanged);
        // Text that is not a number is flagged and not taken, so the point keeps X = 5.
        Rows(c)[1].XValue = "x";
        Assert.True(last.IsXNotValid);
        Assert.Equal(new[] { new Point(0, 0), new Point(5, 6), new Point(9, 9) }, c.Points);
    }

    [Fact]
    public void FirstAndLastLocksMakeTheirBoxesReadOnly()
    {
        // One lock is set before Points and one after, which checks that a lock applies in either
        // order.
        var c = new UserTableEditControl { FirstPointXFixed = true };
        c.Points = new[] { new Point(0, 0), new Point(5, 4), new Point(9, 9) };
        c.LastPointYFixed = true;
        var enabled = Rows(c).Select(r => r.Controls["textBoxX"].Enabled + "," + r.Controls["textBoxY"].Enabled);
        Assert.Equal(new[] { "False,True", "True,True", "True,False" }, enabled);
    }

    [Fact]
    public void ChartSeriesFollowsPointsInsertRemoveAndClear()
    {
        // The NaN point is not counted, so 3 points give Count 2, and the X axis maximum is 2.
        var chart = new UserTableChartControl { Points = new[] { new Point(0, 0), new Point(1, float.NaN), new Point(2, 2) } };
        Assert.Equal(2, chart.Count);
        var plot = (OxyPlot.WindowsForms.PlotView)chart.Controls[0];
        Assert.Equal(2, plot.Model.Axes[0].DataMaximum);
        chart.Insert(new Point(3, 3));
        // An infinite X is skipped like NaN, so only (3,3) adds to the count.
        chart.Insert(new Point(float.PositiveInfinity, 4));
        Assert.Equal(3, chart.Count);
        chart.RefreshChart();
        Assert.Equal(3, plot.Model.Axes[0].DataMaximum);
        chart.RemoveAt(0);
        Assert.Equal(2, chart.Count);
        chart.Clear();
        // RemoveAt on an empty chart must not throw.
        chart.RemoveAt(0);
        Assert.Equal(0, chart.Count);
    }

    [Fact]
    public void ImportStopsAtTheFirstMalformedLine()
    {
        var file = Path.GetTempFileName();
        // "3 4" is read as (3,4). "5;x" ends the import, so (7,8) is never reached.
        File.WriteAllText(file, "1;2\n3 4\n5;x\n7;8\n");
        // The import can open a window that blocks, so every open form is closed after 500 ms to
        // let ImportPoints return.
        var timer = new Timer { Interval = 500 };
        timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close(); };
        timer.Start();
        var points = new DataStorage().ImportPoints(file);
        timer.Dispose();
        Assert.Equal(new[] { new Point(1, 2), new Point(3, 4) }, points);
    }
}

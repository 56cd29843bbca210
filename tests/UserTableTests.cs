/*
 * Tests the user linearisation table editor against a Transmitter, clicking the form's buttons by
 * their control names. The constructor reads the device with HART command 0, sets it as
 * Globals.Device and connects a Presenter that runs jobs in a progress dialog. One test reads the
 * 21-point table, edits it, sorts it, writes it back and reads it again. The other saves to a file
 * and opens it again, then opens a malformed version of that file.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HartUniversalCommandsLib;
using ModbusCommandsLib;
using ModbusKonfigurator;
using ModbusKonfigurator.UserLinTable;
using OxyPlot.Series;
using OxyPlot.WindowsForms;
using TableLinearisationControls;
using Xunit;
using Point = CommonsLib.Point;
using Timer = System.Windows.Forms.Timer;

[Collection("Device")]
public class UserTableTests : IDisposable
{
    readonly Transmitter tx;
    readonly UserTableEditorForm form = new UserTableEditorForm();

    public UserTableTests()
    {
        tx = new Transmitter();
        var device = new PC28ModbusDevice();
        Globals.Device = device;
        new HartShortCommandTransaction(Globals.HartModem, device, new PC28ModbusDevice.Command0(device)).Execute();
        // The presenter connects itself to the form; the instance is not kept.
        new Presenter(form, t => new WindowViewLoader().OpenProgressDialog(t, ""));
        form.Show();
    }

    public void Dispose()
    {
        form.Dispose();
        tx.Dispose();
    }

    void Click(string button) => ((Button)form.Controls.Find(button, true)[0]).PerformClick();
    TableDataPair Row(int i) => (TableDataPair)form.Controls.Find("userTableEditControl", true)[0].Controls[0].Controls[i];
    /// <summary>
    /// The table always has 21 points.
    /// </summary>
    static Point[] Grid(Func<int, Point> f) => Enumerable.Range(0, 21).Select(f).ToArray();

    // Fills the file dialogs with the file and closes the message boxes that open over the form.
    static Ui.Answer Answer(string file) => new Ui.Answer(d =>
    {
        // The file dialogs are the forms with an editable combo box for the file name. Any other
        // form, such as a message box, is closed.
        var name = d.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
        if (name == null)
            d.Close();
        else
        {
            name.Text = file;
            ((Button)d.AcceptButton).PerformClick();
        }
        return true;
    });

    [Fact]
    public void TableIsReadEditedSortedWrittenAndReadBack()
    {
        Click("btnReadFromDevice");
        // The device table starts as (0,0), (5,5), … (100,100).
        Assert.Equal(Grid(i => new Point(5 * i, 5 * i)), form.Points);
        Row(0).XValue = "12";
        Row(20).YValue = "90";
        var plot = (PlotView)form.Controls.Find("plotView", true)[0];
        Assert.Equal(90, ((LineSeries)plot.Model.Series[0]).Points[20].Y);
        Click("btnSort");
        Click("btnWriteTeDevice");
        Click("btnNew");
        Assert.Equal(new Point[21], form.Points);
        Click("btnReadFromDevice");
        // Row 0 becomes (12,0) and row 20 becomes (100,90). After sorting, (5,5) and (10,10) come
        // first, then (12,0) at index 2. That shifts (100,100), now (100,90), to index 20.
        var expected = Grid(i => new Point(5 * i, 5 * i)).Skip(1).ToList();
        expected.Insert(2, new Point(12, 0));
        expected[20] = new Point(100, 90);
        Assert.Equal(expected, form.Points);
    }

    [Fact]
    public void SavedFileOpensBackAndMalformedLineStopsImport()
    {
        var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
        var culture = CultureInfo.CurrentCulture;
        // With the invariant culture, "7.5" parses and the file is written with a decimal point.
        // The culture is restored in finally.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture; // decimal point "."
        using (Answer(file))
        try
        {
            Click("btnNew");
            Row(1).XValue = "7.5";
            Row(1).YValue = "2.25";
            Click("btnSave");
            Click("btnNew");
            Click("btnOpen");
            Assert.Equal(Grid(i => i == 1 ? new Point(7.5f, 2.25f) : new Point(0, 0)), form.Points);
            // The second line is malformed, so only (1,2) is opened.
            File.WriteAllText(file, "1;2\n3;x\n5;6\n");
            Click("btnOpen");
            Assert.Equal(new[] { new Point(1, 2) }, form.Points);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }
}

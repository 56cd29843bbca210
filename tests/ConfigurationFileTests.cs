/*
 * Round-trips the configuration tab through a file. A form is filled from the transmitter, its tag
 * and message are edited, and it is saved. A fresh main form loaded from that file must show the
 * same persistent values. A file with another root element must then be refused.
 */
using System;
using System.IO;
using System.Linq;
using ModbusCommandsLib;
using ModbusKonfigurator;
using Xunit;

[Collection("Device")]
public class ConfigurationFileTests
{
    /// <summary>
    /// Takes a snapshot of every IPersistentParameters property as name=value, in the order
    /// reflection gives, so two forms compare element by element.
    /// </summary>
    static string[] Values(IPersistentParameters form) =>
        typeof(IPersistentParameters).GetProperties().Select(p => p.Name + "=" + p.GetValue(form)).ToArray();

    [Fact]
    public void SavedConfigurationOpensIntoAFreshFormAndAnotherFileIsRefused()
    {
        string file = Path.GetTempFileName();
        using (var tx = new Transmitter())
        {
            Globals.Device = new PC28ModbusDevice();
            MainForm form = Ui.LoadMainView();
            form.HartView.ViewConfigTab();
            form.HartPresenter.DownloadParametersFromDevice();
            form.Tag = "SAVED";
            form.Message = "";
            new DeviceParamSaver(form).Save(file);
            string[] saved = Values(form);
            Ui.Close(form);

            MainForm fresh = Ui.LoadMainView();
            fresh.HartView.ViewConfigTab();
            new DeviceParamLoader(fresh).Load(file);
            Assert.Equal(saved, Values(fresh));
            // The loaded tag is marked yellow, the same colour an edited tag gets on the HART tab.
            Assert.Equal(System.Drawing.Color.Yellow, ((System.Windows.Forms.TextBox)typeof(MainForm).GetField("textBoxTag", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(fresh)).BackColor);

            File.WriteAllText(file, "<OtherStore><Device /></OtherStore>");
            Assert.ThrowsAny<System.Xml.XmlException>(() => new DeviceParamLoader(fresh).Load(file));
            Ui.Close(fresh);
        }
        File.Delete(file);
    }
}

/*
 * End-to-end tests of the main form's HART tab against a Transmitter process. SelectNewDevice
 * makes a fresh device object the only selected entry on the HART modem. Reading back through
 * another fresh object shows what the transmitter itself stored. One test reads, edits, validates
 * and writes the configuration and then switches to Modbus; the other sets PV zero and undoes it
 * by restoring the sensor trim.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using HartUniversalCommandsLib;
using ModbusCommandsLib;
using ModbusKonfigurator;
using Xunit;

[Collection("Device")]
public class HartTabTests
{
    static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);

    static PC28ModbusDevice SelectNewDevice()
    {
        var device = new PC28ModbusDevice();
        Globals.Device = device;
        Globals.DevicesWithModems = new List<DeviceWithModem> { new DeviceWithModem { Device = device, Modem = Globals.HartModem } };
        Globals.SelectedDeviceIndex = 0;
        return device;
    }

    [Fact]
    public void ConfigurationIsReadEditedWrittenAndTheDeviceSwitchedToModbus()
    {
        using (var tx = new Transmitter())
        {
            SelectNewDevice();
            MainForm form = Ui.LoadMainView();
            form.HartView.ViewConfigTab();
            form.HartPresenter.DownloadParametersFromDevice();
            Assert.Equal("PT-SIM", form.Tag);
            Assert.Equal("100", form.UpperRangeValue);
            // toolStripButton2 is off right after reading; it comes on only once edits exist and
            // none is invalid, as the address values 300 and then 1 show below.
            Assert.False(Field<ToolStripButton>(form, "toolStripButton2").Enabled);

            form.Tag = "EDITED";
            form.UnitCode = "bar";
            // Changing the unit converts the shown upper range, so 100 becomes 1 in bar.
            Assert.Equal("1", form.UpperRangeValue);
            form.Damping = "2.5";
            Assert.Equal(System.Drawing.Color.Yellow, Field<TextBox>(form, "textBoxTag").BackColor);
            form.BusAddress = "300";
            // 300 is refused as a bus address, so its box turns red and the button stays off.
            Assert.Equal(System.Drawing.Color.Red, Field<TextBox>(form, "textBoxBusAddress").BackColor);
            Assert.False(Field<ToolStripButton>(form, "toolStripButton2").Enabled);
            form.BusAddress = "1";
            Assert.True(Field<ToolStripButton>(form, "toolStripButton2").Enabled);
            // Yes answers the confirmation that writing asks for.
            using (new Ui.Answer(DialogResult.Yes))
                form.HartPresenter.UploadParametersToDevice();

            // A new device object holds nothing yet, so the values asserted below come from the
            // transmitter's replies.
            PC28ModbusDevice device = SelectNewDevice();
            form.HartPresenter.DownloadParametersFromDevice();
            Assert.Equal("EDITED", device.Tag.ToString().Trim());
            Assert.Equal(HartUniversalCommandsLib.UnitsCodes.bar, device.PVUnitsCode);
            Assert.Equal(1f, device.UpperRangeValue);
            Assert.Equal(2.5f, device.DampingValue);

            form.HartPresenter.SwitchToModbus();
            Assert.Equal(State.ModbusMode, device.State);
            Assert.IsType<ModbusModem>(Globals.DevicesWithModems[0].Modem);
            while (!form.ModbusPresenter.ContinueRead) // reading starts once the product name is read
                Application.DoEvents();
            // Stops the continuous Modbus read before closing; Ui.Close then waits for its last
            // exchange to finish.
            form.ModbusPresenter.ContinueRead = false;
            Ui.Close(form);
        }
    }

    [Fact]
    public void PVZeroIsSetAndRestoringTheSensorTrimUndoesIt()
    {
        using (new Transmitter())
        {
            PC28ModbusDevice device = SelectNewDevice();
            MainForm form = Ui.LoadMainView();
            new HartShortCommandTransaction(Globals.HartModem, device, new PC28ModbusDevice.Command0(device)).Execute(); // for the long frames
            using (new Ui.Answer(DialogResult.Yes))
                form.HartPresenter.SetPVZero();
            // The PV box shows zero with three decimals, formatted in the current culture.
            Assert.Equal(0f.ToString("0.000"), Field<TextBox>(form, "textBoxPV").Text);

            Field<RadioButton>(form, "radioBtnRetToFactory1").Checked = true;
            using (new Ui.Answer(DialogResult.Yes))
                form.HartPresenter.RestoreFactorySettings();
            new HartLongCommandTransaction(Globals.HartModem, device, new HartUniversalCommandDevice.Command3(device)).Execute();
            // Command 3, read after the factory sensor trim is restored, reports a PV of 40, not
            // the zero set before.
            Assert.Equal(40f, device.PrimaryVariable);
            Ui.Close(form);
        }
    }
}

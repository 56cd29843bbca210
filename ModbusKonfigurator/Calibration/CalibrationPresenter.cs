using HartUniversalCommandsLib;
using ModbusCommandsLib;
using ModbusKonfigurator.Hart;
using System.Collections;
using System.Windows.Forms;
using Enum = ConvertersLib.Enum;

namespace ModbusKonfigurator.Calibration
{
    /// <summary>
    /// Sensor trim: the lower or upper trim point is set at the pressure applied now, given as the
    /// set point value and unit. Every run ends with command 3, so the present value is shown.
    /// </summary>
    public class CalibrationPresenter
    {
        private readonly CalibrationView view;
        private readonly ViewLoader viewLoader;

        public CalibrationPresenter(CalibrationView view, ViewLoader viewLoader)
        {
            this.view = view;
            this.viewLoader = viewLoader;
            view.Presenter = this;
        }

        private PC28ModbusDevice Device
        {
            get { return Globals.Device as PC28ModbusDevice; }
        }

        /// <summary>
        /// Shows the unit of the trim points stored in the device.
        /// </summary>
        public void Read()
        {
            Execute(new PC28ModbusDevice.HartCommand129(Device));
            view.SetPointUnit = Enum.GetDescription(Device.SensorTrimPointUnit);
        }

        public void SetLowerTrimPoint()
        {
            Trim(false);
        }

        public void SetUpperTrimPoint()
        {
            Trim(true);
        }

        /// <summary>
        /// Channel 0 is the pressure sensor. The point is read back with command 129 and shown
        /// as the device stored it.
        /// </summary>
        private void Trim(bool upper)
        {
            float value;
            if (!float.TryParse(view.SetPointValue, out value))
            {
                MessageBox.Show(view as IWin32Window, "Invalid set point value", Strings.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            var unit = (UnitsCodes)Enum.Parse(typeof(UnitsCodes), view.SetPointUnit);
            Execute(upper ? (HartCommand)new PC28ModbusDevice.HartCommand130(Device, 0, unit, value)
                          : new PC28ModbusDevice.HartCommand131(Device, 0, unit, value),
                    new PC28ModbusDevice.HartCommand129(Device));
            view.SetPointValue = (upper ? Device.SensorUpperTrimPoint : Device.SensorLowerTrimPoint).ToString();
            view.SetPointUnit = Enum.GetDescription(Device.SensorTrimPointUnit);
        }

        private void Execute(params HartCommand[] commands)
        {
            IList transactions = new ArrayList();
            foreach (var command in commands)
                transactions.Add(new HartLongCommandTransaction(Globals.HartModem, Device, command));
            transactions.Add(new HartLongCommandTransaction(Globals.HartModem, Device, new HartUniversalCommandDevice.Command3(Device)));
            viewLoader.OpenProgressDialog(transactions, HartRes.CommandExecution);
            view.CurrentValue = Device.PrimaryVariable.ToString("0.000");
            view.CurrentValueUnit = Enum.GetDescription(Device.PVUnitsCode);
        }
    }
}

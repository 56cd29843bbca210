using HartUniversalCommandsLib;
using ModbusKonfigurator.Hart;
using System.Collections;
using System.Windows.Forms;

namespace ModbusKonfigurator.DAC_Calibration
{
    /// <summary>
    /// Current output: fixes it (command 40) at the low, high or typed current and trims the zero
    /// (command 45) and gain (command 46) to the current the user measured, as the commands'
    /// descriptions say. The fixed-current dialog uses it too. Leave returns the output to normal.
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

        private HartUniversalCommandDevice Device
        {
            get { return Globals.Device as HartUniversalCommandDevice; }
        }

        public void SetLowCurrent()
        {
            Fix(4f);
        }

        public void SetHighCurrent()
        {
            Fix(20f);
        }

        public void SetCurrent()
        {
            float current;
            if (Parse(out current))
                Fix(current);
        }

        public void TrimZero()
        {
            float current;
            if (Parse(out current))
                Execute(new HartUniversalCommandDevice.Command45(Device, current));
        }

        public void TrimGain()
        {
            float current;
            if (Parse(out current))
                Execute(new HartUniversalCommandDevice.Command46(Device, current));
        }

        /// <summary>
        /// Command 40 with 0 ends the fixed-current mode.
        /// </summary>
        public void Leave()
        {
            Fix(0f);
        }

        /// <summary>
        /// Shows the current from the reply, which is the one the device fixed.
        /// </summary>
        private void Fix(float current)
        {
            Execute(new HartUniversalCommandDevice.Command40(Device, current));
            view.CurrentValue = Device.Current.ToString("0.000");
        }

        private bool Parse(out float current)
        {
            if (float.TryParse(view.CurrentValue, out current))
                return true;
            MessageBox.Show(view as IWin32Window, "Invalid current value", Strings.Error,
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

        private void Execute(HartCommand command)
        {
            IList transactions = new ArrayList();
            transactions.Add(new HartLongCommandTransaction(Globals.HartModem, Device, command));
            viewLoader.OpenProgressDialog(transactions, HartRes.CommandExecution);
        }
    }
}

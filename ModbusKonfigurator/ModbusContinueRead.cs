/*
 * Runs one background read of a Modbus device through a CommandExecuteInBackgroundPresenter that
 * reports to an empty progress view. The active flag links Run and Stop: Run does nothing while a
 * read is active, and Stop does nothing when idle. The caller's update and status delegates pass
 * straight to each new presenter.
 */
using CommandTransactionLib;
using Progress;
using ModbusCommandsLib;

namespace ModbusKonfigurator
{
    class ModbusContinueRead
    {
        private readonly IModbusView _owner;
        private readonly CommandExecuteInBackgroundPresenter.UpdateViewDelegate _updateInvoker;
        private readonly CommandExecuteInBackgroundPresenter.UpdateStatusDelegate _statusUpdater;
        private CommandExecuteInBackgroundPresenter _presenter;
        private ProgressEmptyView _view;
        private bool active = false;

        public bool Active { get { return active; } }

        public ModbusContinueRead(IModbusView owner, CommandExecuteInBackgroundPresenter.UpdateViewDelegate updateInvoker, CommandExecuteInBackgroundPresenter.UpdateStatusDelegate statusUpdater)
        {
            _owner = owner;
            _updateInvoker = updateInvoker;
            _statusUpdater = statusUpdater;
        }

        public void Run(IModem modem, PC28ModbusDevice device)
        {
            // While a read is active, a second Run is ignored, so only one presenter is created
            // per Run/Stop pair.
            if (!active)
            {
                active = true;

                // The command is built from Globals.Device, cast with as, so it gets null if that
                // object is not a PC28ModbusDevice; the transaction itself uses the device
                // argument.
                var transaction = new ModbusCommandTransaction(modem, device, new PC28ModbusDevice.ModbusCommand3(Globals.Device as PC28ModbusDevice, 0, 36));
                _view = new ProgressEmptyView(_owner);
                _presenter = new CommandExecuteInBackgroundPresenter(_view, new[] { transaction }, _updateInvoker, _statusUpdater);
                _presenter.Execute();
            }
        }

        public void Stop()
        {
            if (active)
            {
                active = false;

                // The view is ended before both references are cleared, so a later Run starts with
                // a fresh view and presenter.
                _view.End();

                _presenter = null;
                _view = null;
            }
        }
    }
}

/*
 * Scans for devices by running a list of transactions on a dedicated thread. Each device that
 * answers is listed in the search view together with its port settings. Search resets the found
 * list and starts Run. Run repeats a command on no response or error up to fixed limits and
 * records the devices that reply. For one APC2000ALWM command it first reads extra device data and
 * the Modbus address. DeviceSelected tracks the chosen row and enables OK, and Apply copies the
 * selection and found list into Globals.
 */
using System.Collections.Generic;
using CommandTransactionLib;
using ModbusKonfigurator.Properties;
using System.IO.Ports;
using ModbusCommandsLib;
using System.Collections;
using Progress;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using ModbusCommandsLib.Commands;
using ModbusKonfigurator.Search;
using System.Windows.Forms;

namespace ModbusKonfigurator
{
	public class NewSearchPresenter : ISearchPresenter
	{
		/// <summary>
		/// Starts as a copy of the global list, but Search clears it, so after a scan it holds only
		/// the devices found by that scan.
		/// </summary>
		private readonly IList<DeviceWithModem> _devicesWithModems = new List<DeviceWithModem>(Globals.DevicesWithModems); // copy
		private readonly NewSearchView _view;
		private IList _commands;
		private delegate DialogResult MessageBoxInvoker(NewSearchView owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
		private int selectedDeviceIndex = -1;
		private int maxRepetitionAfterNoResponseError = 3;
		private int maxRepetitonAfterException = 3;
		
		public NewSearchPresenter(NewSearchView view)
		{
			_view = view;
			_view.SetText(SearchRes.RecentlyFoundDevices);
		}

		public IMainView OwnerView { get; set; }

		public void Search(IList transactions)
		{
			_commands = transactions;
			_devicesWithModems.Clear();
			_view.ClearDeviceList();
			_view.ScanButtonEnabled = false;

			// The new thread's UI culture is set before Start, so localized texts produced by Run
			// follow the chosen language.
			var thread = new Thread(Run);
			Program.SetCurrentUICulture(thread);
			thread.Start();
		}

		public void Apply()
		{
			// Write current selection to Globals for later re use
			if (selectedDeviceIndex >= 0 && selectedDeviceIndex < _devicesWithModems.Count)
			{
				Globals.Device = _devicesWithModems[selectedDeviceIndex].Device;
				Globals.SelectedDeviceIndex = selectedDeviceIndex;
				Globals.DevicesWithModems = new Collection<DeviceWithModem>(_devicesWithModems);
			}
		}

		public void Cancel() {}

		void UpdateView()
		{
			_view.OkButtonEnabled = selectedDeviceIndex != -1;
		}
		
		public void Run()
		{
			try 
			{
				int noreplycnt = 0;
				int excepcnt = 0;
				_view.Begin(0, _commands.Count);
				IEnumerator enumerator = _commands.GetEnumerator();
				if (!enumerator.MoveNext())
					return;
				while (true) 
				{
					if (_view.IsAborting)
						break;
					var command = enumerator.Current as CommandTransaction;
					_view.SetText(command.Description);
					try 
					{
						command.Execute();
						var probedDevice = command.Device as APC2000ALWMDevice;
						if (probedDevice != null
							&& (command as ModbusCommandTransaction)?.Command is ModbusCommandsLib.APC2000ALWMDevice.ModbusCommand105)
						{
							var modem = command.Modem;
							// Set to 1 before the follow-up reads;
							// ReadModbusAddressAndThenResetDevice may replace it with the value
							// read back.
							probedDevice.ModbusAddress = 1;
							if (ReadDeviceDescription(modem, probedDevice))
							{
								ReadModbusAddressAndThenResetDevice(OwnerView, modem, probedDevice);
								_devicesWithModems.Add(new DeviceWithModem {Device = command.Device, Modem = modem});
								// Example: 9600 baud, Parity.Even and StopBits.One give " -
								// 9600/E/1".
								var portSettings = string.Format(" - {0}/{1}/{2}",
									modem.BaudRate, modem.Parity.ToString().Substring(0, 1), (int)modem.StopBits);
								_view.AddDevice(command.Device + portSettings);
							}
						} 
						else if (command.Status is NoResponseStatus)
						{
							// Repeats the same command until the third consecutive no-response,
							// which advances without adding a device.
							if (++noreplycnt < maxRepetitionAfterNoResponseError)
								continue;
						}
						else if (command.Status.IsError && !(command.Status is ModbusCommandStatus))
						{
							// Error statuses other than ModbusCommandStatus share the exception
							// counter, so errors and exceptions together allow three attempts per
							// command.
							if (++excepcnt < maxRepetitonAfterException)
								continue;
						}
						else
						{
							// Any other outcome, including success, a warning or a
							// ModbusCommandStatus error, counts as a responding device.
							var modem = command.Modem;
							_devicesWithModems.Add(new DeviceWithModem {Device = command.Device, Modem = modem});
							var portSettings = string.Format(" - {0}/{1}/{2}",
								modem.BaudRate, modem.Parity.ToString().Substring(0, 1), (int)modem.StopBits);
							_view.AddDevice(command.Device + portSettings);
						}
					} 
					catch (Exception)
					{
						if (++excepcnt < maxRepetitonAfterException)
							continue;
					}
					_view.Increment(1);
					noreplycnt = 0;
					excepcnt = 0;
					if (!enumerator.MoveNext())
						break;
				}
			} 
			catch (Exception e)
			{
				_view.Invoke(
					new MessageBoxInvoker(MessageBox.Show), 
					new object[]{
						_view,
						e.Message,
						SearchRes.ExceptionIn + e.Source,
						MessageBoxButtons.OK,
						MessageBoxIcon.Hand
					});
			}
			finally
			{
				// Runs after completion, abort or exception, refreshing OK and re-enabling
				// scanning.
				UpdateView();
				_view.ScanButtonEnabled = true;
			}
		}

		public void DeviceSelected(int index)
		{
			selectedDeviceIndex = index;
			UpdateView();
		}

		private bool ReadDeviceDescription(IModem modem, APC2000ALWMDevice device)
		{
			if (device == null)
				return false;
			var cmd = new ModbusCommandsLib.APC2000ALWMDevice.ModbusCommand43(device);
			var transaction = new ModbusCommandTransaction(modem, device, cmd);
			transaction.Execute();
			// Retries once after no response; the read counts as valid only with neither an error
			// nor a warning.
			if (transaction.Status is NoResponseStatus)
				transaction.Execute();
			return !transaction.Status.IsError && !transaction.Status.IsWarning;
		}
		
		private void ReadModbusAddressAndThenResetDevice(IMainView owner, IModem modem, APC2000ALWMDevice device)
		{
			if (device == null)
				return;
			ushort register = 31;
			// Parses the revision from its fourth character, e.g. "abc17.5" gives 17.5, which is
			// below 18 and selects register 62. A revision shorter than three characters throws,
			// and Run counts that as an exception.
			if (!string.IsNullOrEmpty(device.Revision) && double.TryParse(
					device.Revision.Substring(3),
					NumberStyles.Float,
					CultureInfo.InvariantCulture,
					out var rev) && rev < 18.0)
				register = 62;
			var transactions = new ICommandStrategy[]
			{
				new ModbusCommandsLib.PC28ModbusDevice.ModbusCommand3(device, register, 1),
				new ModbusCommandsLib.APC2000ALWMDevice.ModbusCommand104(device, 255)
			}
			.Select(c => new ModbusCommandTransaction(modem, device, c))
			.ToArray();
			// Both transactions run through CommandExecutePresenter, and this search thread blocks
			// until they finish. Byte 1 of the device data becomes the address only if the
			// register read had no error or warning.
			var presenter = new CommandExecutePresenter(new ProgressEmptyView(owner), transactions);
			presenter.Execute().ContinueWith(_ => 
			{
				if (!transactions[0].Status.IsError && !transactions[0].Status.IsWarning)
					device.ModbusAddress = ((byte[])device.Data)[1];
			}).Wait();
		}

	}
}

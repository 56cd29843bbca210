/*
 * Adapts MainForm to the Modbus view and main-view interfaces by forwarding events, properties and
 * calls to the form and its controls. Read and write enablement, device status and the serial port
 * settings are cached in fields. They are pushed to the form at once only while the Modbus tab is
 * selected. UpdateView replays the cached values, so calling it once that tab is shown displays
 * anything set while it was hidden. Invoke, InvokeRequired and Handle expose the form's thread
 * marshalling and window handle, so worker threads can reach the UI and dialogs can use this
 * object as owner.
 */
using ModbusCommandsLib;
using ModbusKonfigurator.Properties;
using System;
using System.Windows.Forms;
using ValueWithUnitLib;

namespace ModbusKonfigurator
{
	public class ModbusView : IModbusView, Progress.IMainView, IWin32Window
	{
		public ModbusView(MainForm form)
		{
			this.form = form;
		}

		#region Events

		/// <summary>
		/// The custom accessors attach handlers directly to the form's control, so they are raised
		/// by that control on the UI thread.
		/// </summary>
		public event EventHandler PopupViewChanged
		{
			add { form.PopupViewCheckBox.CheckedChanged += value; }
			remove { form.PopupViewCheckBox.CheckedChanged -= value; }
		}

		public event EventHandler ZeroingButtonClicked
		{
			add { form.ZeroingButton.Click += value; }
			remove { form.ZeroingButton.Click -= value; }
		}

		public event EventHandler SetWpButtonClicked
		{
			add { form.SetWpButton.Click += value; }
			remove { form.SetWpButton.Click -= value; }
		}

		public event EventHandler RemoveWpButtonClicked
		{
			add { form.RemoveWpButton.Click += value; }
			remove { form.RemoveWpButton.Click -= value; }
		}

		public event EventHandler HotResetButtonClicked
		{
			add { form.HotResetButton.Click += value; }
			remove { form.HotResetButton.Click -= value; }
		}

		#endregion

		#region Private members

		private MainForm form;
		private string deviceStatus;
		private string portBaudRate;
		private string portParity;
		private string portStopBits;
		private bool readEnabled;
		private bool writeEnabled;

		/// <summary>
		/// True while the Modbus tab is shown; the caching setters write through to the form only
		/// then.
		/// </summary>
		private bool ViewActive
		{
			get { return form.ModbusTabSelected; }
		}

		#endregion

		#region IView Members

		public void UpdateView()
		{
			form.ReadEnabled = readEnabled;
			form.WriteEnabled = writeEnabled;
			// ContinuousReadEnabled has no cache of its own and follows the cached read enablement
			// here.
			form.ContinuousReadEnabled = readEnabled;
			form.DeviceStatus = deviceStatus;
			form.PortBaudRate = portBaudRate;
			form.PortParity = portParity;
			form.PortStopBits = portStopBits;
		}

		public bool PopupViewVisible
		{
			get { return form.PopupViewCheckBox.Checked; }
			set { form.PopupViewCheckBox.Checked = value; }
		}

		public string DeviceStatus
		{
			// The value is cached first, so UpdateView can restore it even if the tab is hidden
			// now.
			set { deviceStatus = value; if (ViewActive) form.DeviceStatus = value; }
		}

		public string ModeStatus
		{
			set { form.ModeStatus = value; }
		}

		public string PortName
		{
			set { form.PortName = value; }
		}

		public string PortBaudRate
		{
			set { portBaudRate = value; if (ViewActive) form.PortBaudRate = value; }
		}

		public string PortParity
		{
			set { portParity = value; if (ViewActive) form.PortParity = value; }
		}

		public string PortStopBits
		{
			set { portStopBits = value; if (ViewActive) form.PortStopBits = value; }
		}

		public string DeviceName
		{
			set { form.DeviceName = value; }
		}

		public string DeviceId
		{
			set { form.DeviceId = value; }
		}

		public bool SearchEnabled
		{
			set { form.SearchEnabled = value; }
		}

		public bool ReadEnabled
		{
			set { readEnabled = value; if (ViewActive) form.ReadEnabled = value; }
		}

		public bool WriteEnabled
		{
			set { writeEnabled = value; if (ViewActive) form.WriteEnabled = value; }
		}

		public bool ContinuousReadEnabled
		{
			// Unlike ReadEnabled, this goes straight to the form whatever tab is selected, and a
			// later UpdateView overwrites it with the cached read state.
			set { form.ContinuousReadEnabled = value; }
		}

		public string[][] ViewGrid
		{
			set { throw new Exception("The method or operation is not implemented."); }
		}

		public void AddGridRow(string address, string name, string value, string type, string unit)
		{
			// Passes an empty description to the six-argument form method.
			form.AddGridRow(address, name, value, type, unit, "");
		}

		public void AddGridRow(string address, string name, string value, string type, string unit, string description)
		{
			form.AddGridRow(address, name, value, type, unit, description);
		}

		public void SetValueName(int index, string name, string type, string description)
		{
			form.SetValueName(index, name, type, description);
		}

		public void SetValue(int index, string value, string unit)
		{
			form.SetValue(index, value, unit);
		}

		public void SetValue(int index, string value, string unit, string description)
		{
			form.SetValue(index, value, unit, description);
		}

		public void SetupAddresses(string[] values)
		{
			form.SetupAddresses(values);
		}

		public bool SwitchToHartEnabled
		{
			set { form.SwitchToHartEnabled = value; }
		}

		public bool ActionsEnabled
		{
			set { form.ActionsEnabled = value; }
		}

		public void ViewConfigTab()
		{
			form.ViewConfigTab();
		}

		public void ViewModbusTab()
		{
			form.ViewModbusTab();
		}

		#region IWin32Window implementation

		public bool InvokeRequired
		{
			get { return form.InvokeRequired; }
		}

		public object Invoke(Delegate delegateMethod, params object[] arg)
		{
			// Delegates to Control.Invoke, which runs the delegate on the form's UI thread and
			// blocks the caller until it returns a result.
			return form.Invoke(delegateMethod, arg);
		}

		public bool ContinuousRead
		{
			set { form.ContinuousRead = value; }
		}

		#endregion

		public void Beat()
		{
			form.Beat();
		}

		public IntPtr Handle
		{
			// Exposing the form's handle lets this object serve as the owner window for message
			// boxes.
			get { return form.Handle; }
		}
		
		#endregion
	}



}

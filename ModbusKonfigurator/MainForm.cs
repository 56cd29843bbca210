/*
 * Main window of a configurator that works with a field device in two modes. A HART configuration
 * tab holds text boxes, combo boxes and radio buttons, and a Modbus tab has a list view with one
 * row per register. The form implements IPersistentParameters, and its properties and grid methods
 * are the view that HartPresenter and ModbusPresenter write into. Its event handlers forward each
 * edit, click or selection back to those presenters, so both presenters must be assigned before
 * the user can act. Writing a text property raises the matching TextChanged handler, which sends
 * the text straight back to the HART presenter. A status-bar beat blinks on thread-pool threads
 * and is counted so that closing the window can wait for it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using HartFrameLib;
using HartUniversalCommandsLib;
using CommonsLib;
using Microsoft.Win32;
using ModbusCommandsLib;
using ModbusKonfigurator;

namespace ModbusKonfigurator
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : Form, IPersistentParameters
	{
		/// <summary>
		/// Assigned through the HartPresenter property, which also refreshes the view. The event
		/// handlers below use it without a null check.
		/// </summary>
		private HartPresenter hartPresenter;
		/// <summary>
		/// Assigned through the ModbusPresenter property. The search, read and continuous-read
		/// handlers use it without a null check.
		/// </summary>
		private ModbusPresenter modbusPresenter;
		/// <summary>
		/// Created in the constructor with this form, exposed as IHartView and refreshed whenever
		/// the HART tab is selected.
		/// </summary>
		private HartView hartView;
		/// <summary>
		/// Created in the constructor with this form, exposed as IModbusView and refreshed whenever
		/// the Modbus tab is selected.
		/// </summary>
		private ModbusView modbusView;
		/// <summary>
		/// Signalled whenever no status-bar beat is running. Beat resets it until the last running
		/// blink ends, and FormClosing waits on it so the window is not torn down halfway through a
		/// blink.
		/// </summary>
		private ManualResetEvent beatResetEvent = new ManualResetEvent(true);
		/// <summary>
		/// Blinks begun and not yet ended; beatResetEvent is signalled when it is 0.
		/// </summary>
		private int beats;

		/// <summary>
		/// InitializeComponent has to run first because both view objects receive this form and its
		/// controls must already exist.
		/// </summary>
		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The caption loaded from resources gets " - " and the application's product version
			// appended.
			Text += " - " + Application.ProductVersion;
			hartView = new HartView(this);
			modbusView = new ModbusView(this);
			// The event already starts signalled. Setting it again keeps it in step with beats
			// being 0.
			beatResetEvent.Set();
		}

		#region members

		public HartPresenter HartPresenter
		{
			get { return hartPresenter; }
			set
			{
				// The field is stored before UpdateView runs, so any handler raised during that
				// refresh already finds hartPresenter set.
				hartPresenter = value;
				hartPresenter.UpdateView();
			}
		}

		public ModbusPresenter ModbusPresenter
		{
			get { return modbusPresenter; }
			set
			{
				// The field is stored before UpdateView runs, so handlers raised during the
				// refresh already find modbusPresenter set.
				modbusPresenter = value;
				modbusPresenter.UpdateView();
			}
		}

		public IHartView HartView
		{
			get { return hartView; }
		}

		public IModbusView ModbusView
		{
			get { return modbusView; }
		}

		#endregion

		#region events

		/// <summary>
		/// The Settings menu item and toolStripButton4 both route here, to the HART presenter's
		/// settings action.
		/// </summary>
		private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			hartPresenter.SettingsActionInvoked();
		}

		private void searchHartDeviceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Only the presenter's flag is cleared here. The continuous-read check box keeps
			// whatever state it shows.
			modbusPresenter.ContinueRead = false;
			hartPresenter.SearchDevice();
		}

		private void searchModbusDeviceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Stops the Modbus presenter's continuous reading before it starts its own search.
			modbusPresenter.ContinueRead = false;
			modbusPresenter.SearchDevice();
		}

		private void readToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Read follows the tab on show: the HART tab downloads configuration parameters, and
			// any other tab reads through the Modbus presenter. The menu item and toolStripButton1
			// share this handler.
			if (tabControl1.SelectedTab == hartTabPage) hartPresenter.DownloadParametersFromDevice();
			else modbusPresenter.DownloadParametersFromDevice();
		}

		private void writeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Write always goes to the HART presenter, whatever tab is selected. The menu item and
			// toolStripButton2 share this handler.
			hartPresenter.UploadParametersToDevice();
		}

		/// <summary>
		/// Changing the selected tab raises tabControl1_SelectedIndexChanged, so the Modbus view
		/// refreshes. If the tab was already selected, nothing is raised.
		/// </summary>
		public void ViewModbusTab()
		{
			tabControl1.SelectedTab = modbusTabPage;
		}

		public void ViewConfigTab()
		{
			tabControl1.SelectedTab = hartTabPage;
		}


		/// <summary>
		/// Write-only. The label shows the raw text, and the tooltip lists one status per line
		/// under a heading.
		/// </summary>
		public string DeviceStatus
		{
			set
			{
				deviceStripStatusLabel.Text = value;
				var tooltiptext = new StringBuilder();
				if (value != null)
				{
					tooltiptext.AppendLine(Strings.FieldDeviceStatus);
					// For example, "Busy, Cold start" yields the heading line, then "Busy", then
					// "Cold start". Empty pieces, such as those in ", , ", are dropped.
					var statuses = value.Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries);
					foreach (string status in statuses)
					{
						tooltiptext.AppendLine(status);
					}
					// The tooltip is only replaced for a non-null value. Setting null clears the
					// label text but leaves the previous tooltip in place.
					deviceStripStatusLabel.ToolTipText = tooltiptext.ToString();
				}
			}
		}

		/// <summary>
		/// The mode text is shown twice: in the status strip and in toolStripLabel1 on the tool
		/// bar.
		/// </summary>
		public string ModeStatus
		{
			set
			{
				deviceModeStripStatusLabel.Text = value;
				toolStripLabel1.Text = value;
			}
		}

		public string PortName
		{
			set { portNameStripStatusLabel.Text = value; }
		}

		public string PortBaudRate
		{
			set { baudRateStripStatusLabel.Text = value; }
		}

		public string PortParity
		{
			set { parityStripStatusLabel.Text = value; }
		}

		public string PortStopBits
		{
			set { stopBitsStripStatusLabel.Text = value; }
		}

		/// <summary>
		/// One flag drives all seven search entries in the menu and in the tool bar drop-down, so
		/// this setter always enables or disables them together.
		/// </summary>
		public bool SearchEnabled
		{
			set
			{
				searchToolStripDropDownButton.Enabled =
				scanDeviceByAddressConfigToolStripMenuItem.Enabled =
				scanDeviceByAddressModbusToolStripMenuItem.Enabled =
				scanByAddressConfigToolStripMenuItem.Enabled =
				scanByAddressModbusToolStripMenuItem.Enabled =
				discoverDeviceToolStripMenuItem.Enabled =
				discoverDeviceToolStripMenuItem2.Enabled =
				value;
			}
		}

		/// <summary>
		/// Covers the Read menu item, toolStripButton1, and both read-PV entries (menu item and
		/// button).
		/// </summary>
		public bool ReadEnabled
		{
			set
			{
				readToolStripMenuItem.Enabled =
				toolStripButton1.Enabled =
				readPVToolStripMenuItem.Enabled =
				btnReadPV.Enabled =
					value;
			}
		}

		/// <summary>
		/// Only the check box's Enabled state changes. Its checked state and the presenter flag are
		/// left as they are.
		/// </summary>
		public bool ContinuousReadEnabled
		{
			set
			{
				continuousReadCheckBox1.Enabled = value;
			}
		}

		public bool WriteEnabled
		{
			set
			{
				writeToolStripMenuItem.Enabled =
				toolStripButton2.Enabled =
				value;
			}
		}

		/// <summary>
		/// The DAC-calibration and fixed-current items are also written by CurrentEnabled.
		/// Whichever of the two setters runs last decides their state.
		/// </summary>
		public bool CalibrateEnabled
		{
			set
			{
				calibrateToolStripMenuItem.Enabled = value;
				dACCalibrationToolStripMenuItem.Enabled = value;
				enterFixedCurrentModeToolStripMenuItem.Enabled = value;
			}
		}

		/// <summary>
		/// Besides the two zero entries, this also enables the return-to-factory button.
		/// </summary>
		public bool SetPVZeroEnabled
		{
			set
			{
				btnSetPVZero.Enabled =
				setPVZeroToolStripMenuItem.Enabled =
				btnReturnToFactory.Enabled = value;
			}
		}

		/// <summary>
		/// Write-protect and security-code actions share one flag across the buttons and menu
		/// items.
		/// </summary>
		public bool SetWriteProtectEnabled
		{
			set
			{
				btnSetWriteProtect.Enabled =
				btnChangeSecurityCode.Enabled =
				setWriteProtectToolStripMenuItem.Enabled =
				changeCustomerSecurityCodeToolStripMenuItem.Enabled =
					value;
			}
		}

		public bool RestartDeviceEnabled
		{
			set
			{
				btnReset.Enabled =
				restartDeviceToolStripMenuItem.Enabled =
				value;
			}
		}

		public bool SwitchToModbusEnabled
		{
			set
			{
				btnSwitchToModbus.Enabled =
				switchToModbusModeToolStripMenuItem.Enabled =
				value;
			}
		}

		public bool SwitchToHartEnabled
		{
			set
			{
				btnSwitchToHart.Enabled =
				switchToHartModeToolStripMenuItem.Enabled =
				value;
			}
		}

		/// <summary>
		/// Enables or disables the whole group of public Modbus action buttons at once.
		/// </summary>
		public bool ActionsEnabled
		{
			set { actionsGroupBox.Enabled = value; }
		}

		#region HART

		/// <summary>
		/// Device identity in the status strip. Unlike most status properties here, it can be read
		/// back.
		/// </summary>
		public string DeviceName
		{
			get
			{
				return deviceIdToolStripStatusLabel.Text;
			}
			set
			{
				deviceIdToolStripStatusLabel.Text = value;
			}
		}

		#region IPersistentParameters Members

		/// <summary>
		/// Setting the text raises textBoxDeviceID_TextChanged, which copies it to the HART
		/// presenter.
		/// </summary>
		public string DeviceId
		{
			get { return textBoxDeviceID.Text; }
			set { textBoxDeviceID.Text = value; }
		}

		/// <summary>
		/// Colours apply only while the box is editable. InitializeComponent makes it read-only, so
		/// no highlight shows until DeviceIdReadOnly is set to false.
		/// </summary>
		public bool DeviceIdChanged
		{
			set
			{
				if (!textBoxDeviceID.ReadOnly)
				{
					textBoxDeviceID.BackColor = value ? Color.Yellow : SystemColors.Window;
				}
			}
		}

		/// <summary>
		/// Writes the same BackColor as DeviceIdChanged, so the last call wins. For example,
		/// Changed=true followed by Invalid=false leaves the window colour.
		/// </summary>
		public bool DeviceIdInvalid
		{
			set
			{
				if (!textBoxDeviceID.ReadOnly)
				{
					textBoxDeviceID.BackColor = value ? Color.Red : SystemColors.Window;
				}
			}
		}

		public string ManufacturerIdCode
		{
			get { return textBoxManufacturerId.Text; }
			set { textBoxManufacturerId.Text = value; }
		}

		public string ManufacturerDeviceTypeCode
		{
			get { return textBoxMfrDeviceType.Text; }
			set { textBoxMfrDeviceType.Text = value; }
		}

		public string PoolingAddress
		{
			get { return textBoxPollingAddress.Text; }
			set { textBoxPollingAddress.Text = value; }
		}

		/// <summary>
		/// False calls ResetBackColor, returning to the control's default colour rather than
		/// assigning SystemColors.Window as most flags here do.
		/// </summary>
		public bool PoolingAddressChanged
		{
			set
			{
				if (value) textBoxPollingAddress.BackColor = Color.Yellow;
				else textBoxPollingAddress.ResetBackColor();
			}
		}

		public bool PoolingAddressInvalid
		{
			set
			{
				if (value) textBoxPollingAddress.BackColor = Color.Red;
				else textBoxPollingAddress.ResetBackColor();
			}
		}

		public string BusAddress
		{
			get { return textBoxBusAddress.Text; }
			set { textBoxBusAddress.Text = value; }
		}

		/// <summary>
		/// Yellow marks an edited value. BusAddressInvalid writes the same property in red, so the
		/// call order decides which colour shows.
		/// </summary>
		public bool BusAddressChanged
		{
			set { textBoxBusAddress.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		public bool BusAddressInvalid
		{
			set { textBoxBusAddress.BackColor = value ? Color.Red : SystemColors.Window; }
		}

		public string NumberOfPreambles
		{
			get { return textBoxPreambles.Text; }
			set { textBoxPreambles.Text = value; }
		}

		public bool NumberOfPreamblesChanged
		{
			set
			{
				if (value) textBoxPreambles.BackColor = Color.Yellow;
				else textBoxPreambles.ResetBackColor();
			}
		}

		public bool NumberOfPreamblesInvalid
		{
			set
			{
				if (value) textBoxPreambles.BackColor = Color.Red;
				else textBoxPreambles.ResetBackColor();
			}
		}

		public string UniversalCommandRevision
		{
			get { return textBoxUniversalCmdRev.Text; }
			set { textBoxUniversalCmdRev.Text = value; }
		}

		public string TransmitterSpecCmdRev
		{
			get { return textBoxTransmitterSpecCmdRev.Text; }
			set { textBoxTransmitterSpecCmdRev.Text = value; }
		}

		public string SoftwareRevision
		{
			get { return textBoxSoftRev.Text; }
			set { textBoxSoftRev.Text = value; }
		}

		public string HardwareRevision
		{
			get { return textBoxHardRev.Text; }
			set { textBoxHardRev.Text = value; }
		}

		public string DeviceFunctionFlags
		{
			get { return textBoxDeviceFunctionFlags.Text; }
			set { textBoxDeviceFunctionFlags.Text = value; }
		}

		public string SensorSerialNumber
		{
			get { return textBoxSensorSerialNumber.Text; }
			set { textBoxSensorSerialNumber.Text = value; }
		}

		/// <summary>
		/// Both the Changed and the Invalid flag for the serial number write one BackColor. The
		/// later call overrides the earlier one.
		/// </summary>
		public bool SensorSerialNumberChanged
		{
			set { textBoxSensorSerialNumber.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		public bool SensorSerialNumberInvalid
		{
			set { textBoxSensorSerialNumber.BackColor = value ? Color.Red : SystemColors.Window; }
		}

		public string PrivateLabelDistributorCode
		{
			get { return textBoxPrivateLabelDistributorCode.Text; }
			set { textBoxPrivateLabelDistributorCode.Text = value; }
		}

		public string FinalAssemblyNumber
		{
			get { return textBoxFinalAssemblyNumber.Text; }
			set { textBoxFinalAssemblyNumber.Text = value; }
		}

		public bool FinalAssemblyNumberChanged
		{
			set { textBoxFinalAssemblyNumber.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		public bool FinalAssemblyNumberInvalid
		{
			set { textBoxFinalAssemblyNumber.BackColor = value ? Color.Red : SystemColors.Window; }
		}

		public string Tag
		{
			get { return textBoxTag.Text; }
			set { textBoxTag.Text = value; }
		}

		/// <summary>
		/// Tag, descriptor, message and date only have a Changed flag. These setters never show
		/// red.
		/// </summary>
		public bool TagChanged
		{
			set { textBoxTag.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		public string Descriptor
		{
			get { return textBoxDescriptor.Text; }
			set { textBoxDescriptor.Text = value; }
		}

		public bool DescriptorChanged
		{
			set { textBoxDescriptor.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		public string Message
		{
			get { return textBoxMessage.Text; }
			set { textBoxMessage.Text = value; }
		}

		public bool MessageChanged
		{
			set { textBoxMessage.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		/// <summary>
		/// Reads and writes the masked box's Text. Setting it raises maskedTextBox1_ValueChanged,
		/// which forwards the text to the presenter.
		/// </summary>
		public string Date
		{
			get { return maskedTextBox1.Text; }
			set { maskedTextBox1.Text = value; }
		}

		public bool DateChanged
		{
			set { maskedTextBox1.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		public string Damping
		{
			get { return textBoxDampingValue.Text; }
			set { textBoxDampingValue.Text = value; }
		}

		public bool DampingChanged
		{
			set { textBoxDampingValue.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		public bool DampingInvalid
		{
			set { textBoxDampingValue.BackColor = value ? Color.Red : SystemColors.Window; }
		}

		/// <summary>
		/// The getter reads only the Yes button. The two buttons share a group box, so checking one
		/// unchecks the other.
		/// </summary>
		public bool WriteProtected
		{
			get { return radioBtnWriteProtYes.Checked; }
			set
			{
				// No is set before Yes, and each change raises radioBtnWriteProt_CheckedChanged,
				// which pushes Yes.Checked. The presenter may briefly receive the old state, but
				// the last event carries the final one.
				radioBtnWriteProtNo.Checked = !value;
				radioBtnWriteProtYes.Checked = value;
			}
		}

		public bool WriteProtectedChanged
		{
			set
			{
				// Only the button that is currently checked turns yellow. The other one, or both
				// when value is false, go back to transparent.
				radioBtnWriteProtNo.BackColor = value && radioBtnWriteProtNo.Checked
												? Color.Yellow
												: Color.Transparent;
				radioBtnWriteProtYes.BackColor = value && radioBtnWriteProtYes.Checked
													? Color.Yellow
													: Color.Transparent;
			}
		}

		/// <summary>
		/// The sensor limits, minimum span and their units are display-only: write-only setters
		/// into read-only boxes and labels.
		/// </summary>
		public string UpperSensorLimit
		{
			set { textBoxUpperSensorLimit.Text = value; }
		}

		public string UpperSensorLimitUnit
		{
			set { labelUpperSensorLimitUnit.Text = value; }
		}

		public string LowerSensorLimit
		{
			set { textBoxLowerSensorLimit.Text = value; }
		}

		public string LowerSensorLimitUnit
		{
			set { labelLowerSensorLimitUnit.Text = value; }
		}

		public string MinimumSpan
		{
			set { textBoxMinimumSpan.Text = value; }
		}

		public string MinimumSpanUnit
		{
			set { labelMinimumSpanUnit.Text = value; }
		}

		/// <summary>
		/// Setting it raises textBoxUpperRangeValue_TextChanged, so the presenter receives the same
		/// text back.
		/// </summary>
		public string UpperRangeValue
		{
			get { return textBoxUpperRangeValue.Text; }
			set { textBoxUpperRangeValue.Text = value; }
		}

		public string UpperRangeValueUnit
		{
			set { labelUpperRangeValueUnit.Text = value; }
		}

		public bool UpperRangeValueChanged
		{
			set { textBoxUpperRangeValue.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		public bool UpperRangeValueInvalid
		{
			set { textBoxUpperRangeValue.BackColor = value ? Color.Red : SystemColors.Window; }
		}

		public string LowerRangeValue
		{
			get { return textBoxLowerRangeValue.Text; }
			set { textBoxLowerRangeValue.Text = value; }
		}

		public bool LowerRangeValueChanged
		{
			set { textBoxLowerRangeValue.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		public bool LowerRangeValueInvalid
		{
			set { textBoxLowerRangeValue.BackColor = value ? Color.Red : SystemColors.Window; }
		}

		public string LowerRangeValueUnit
		{
			set { labelLowerRangeValueUnit.Text = value; }
		}

		/// <summary>
		/// Clears before adding, so this list is replaced rather than extended. Any earlier
		/// selection goes with the old items.
		/// </summary>
		public string[] UnitCodes
		{
			set
			{
				comboBoxPVUnitsCode.Items.Clear();
				comboBoxPVUnitsCode.Items.AddRange(value);
			}
		}

		public string UnitCode
		{
			// Returns null while nothing is selected. The setter only selects values already added
			// through UnitCodes.
			get { return comboBoxPVUnitsCode.SelectedItem as string; }
			set { comboBoxPVUnitsCode.SelectedItem = value; }
		}

		public bool UnitCodeChanged
		{
			set { comboBoxPVUnitsCode.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		/// <summary>
		/// Unlike UnitCodes, this only appends, so each call adds its items after any already
		/// listed. ParityList, StopBitsList, TransferFunctionNames and the LCD item lists behave
		/// the same way.
		/// </summary>
		public string[] BaudRates
		{
			set { baudComboBox.Items.AddRange(value); }
		}

		/// <summary>
		/// A change of selection raises baudComboBox_SelectedIndexChanged, which hands the chosen
		/// string to the presenter. The getter yields null when nothing is selected.
		/// </summary>
		public string BaudRate
		{
			get { return baudComboBox.SelectedItem as string; }
			set { baudComboBox.SelectedItem = value; }
		}

		public string[] ParityList
		{
			set { parityComboBox.Items.AddRange(value); }
		}

		public string Parity
		{
			get { return parityComboBox.SelectedItem as string; }
			set { parityComboBox.SelectedItem = value; }
		}

		public string[] StopBitsList
		{
			set { stopBitsComboBox.Items.AddRange(value); }
		}

		public string StopBits
		{
			get { return stopBitsComboBox.SelectedItem as string; }
			set { stopBitsComboBox.SelectedItem = value; }
		}

		/// <summary>
		/// These three setters only grey out their combo box. Selection and colour are untouched.
		/// </summary>
		public bool StopBitsEnabled
		{
			set { stopBitsComboBox.Enabled = value; }
		}

		public bool ParityEnabled
		{
			set { parityComboBox.Enabled = value; }
		}

		public bool BaudRateEnabled
		{
			set { baudComboBox.Enabled = value; }
		}

		/// <summary>
		/// Toggling raises defaultSettingsCheckBox_CheckedChanged, so the presenter learns of the
		/// change even when it is made from code.
		/// </summary>
		public bool PortDefaultSettings
		{
			get { return portDefaultSettingsCheckBox.Checked; }
			set { portDefaultSettingsCheckBox.Checked = value; }
		}

		public bool BaudRateChanged
		{
			set { baudComboBox.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		public bool ParityChanged
		{
			set { parityComboBox.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		public bool StopBitsChanged
		{
			set { stopBitsComboBox.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		/// <summary>
		/// Process values, units, current and percent of range are display-only text pushed by the
		/// presenter into read-only boxes.
		/// </summary>
		public string PV
		{
			set
			{
				textBoxPV.Text = value;
			}
		}

		public string PVUnit
		{
			set
			{
				labelPVUnit.Text = value;
			}
		}

		public string SV
		{
			set
			{
				textBoxSV.Text = value; ;
			}
		}

		public string SVUnit
		{
			set
			{
				labelSVUnit.Text = value;
			}
		}

		public string TV
		{
			set
			{
				textBoxTV.Text = value; ;
			}
		}

		public string TVUnit
		{
			set
			{
				labelTVUnit.Text = value;
			}
		}

		public string FV
		{
			set
			{
				textBoxFV.Text = value; ;
			}
		}

		public string FVUnit
		{
			set
			{
				labelFVUnit.Text = value;
			}
		}

		public string Current
		{
			set
			{
				textBoxCurrent.Text = value; ;
			}
		}

		/// <summary>
		/// Shares the DAC-calibration and fixed-current menu items with CalibrateEnabled. It also
		/// enables the third return-to-factory choice.
		/// </summary>
		public bool CurrentEnabled
		{
			set
			{
				radioBtnRetToFactory2.Enabled =
				dACCalibrationToolStripMenuItem.Enabled =
				enterFixedCurrentModeToolStripMenuItem.Enabled =
				value;
			}
		}

		public string PercentOfRange
		{
			set
			{
				textBoxPoR.Text = value; ;
			}
		}

		/// <summary>
		/// Clamps the value to the track bar's range, because TrackBar.Value rejects anything
		/// outside Minimum..Maximum. For example, with Maximum 7, a value of 9 becomes 7. Assigning
		/// raises processingTimeTrackBar_ValueChanged, which updates the presenter and the label.
		/// </summary>
		public int ProcessingTime
		{
			set
			{
				if (value < this.processingTimeTrackBar.Minimum) processingTimeTrackBar.Value = processingTimeTrackBar.Minimum;
				else if (value > this.processingTimeTrackBar.Maximum) processingTimeTrackBar.Value = processingTimeTrackBar.Maximum;
				else processingTimeTrackBar.Value = value;
			}
		}

		public bool ProcessingTimeChanged
		{
			set { processingTimeTrackBar.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		#endregion

		#endregion

		#region IModbusView members

		public string[][] ViewGrid
		{
			set
			{
				int length = value.GetLength(0);
				int length2 = value.GetLength(1);
			}
		}

		/// <summary>
		/// Appends one row, with columns in list order: address, name, value, unit, type,
		/// description. Unit and type therefore swap places against the parameter list. The row
		/// index used by the Set methods is the order in which rows were added.
		/// </summary>
		public void AddGridRow(string address, string name, string value, string type, string unit, string description = "")
		{
			ListViewItem row = new ListViewItem(new string[] { address, name, value, unit, type, description });
			listView1.Items.Add(row);
		}

		public void SetupAddresses(string[] values)
		{
			// Rewrites the address column of the first values.Length rows. An array longer than
			// the row count makes the Items indexer throw ArgumentOutOfRangeException.
			for (int i = 0; i < values.Length; i++)
			{
				listView1.Items[i].SubItems[0].Text = values[i];

			}
		}

		/// <summary>
		/// Writes the name column (1). The name parameter is the display name, not a measured
		/// value.
		/// </summary>
		public void SetValueName(int index, string name, string type, string description)
		{
			// Type lands in column 4 and description in column 5. The value and unit columns are
			// left untouched.
			listView1.Items[index].SubItems[1].Text = name;
			listView1.Items[index].SubItems[4].Text = type;
			listView1.Items[index].SubItems[5].Text = description;
		}

		/// <summary>
		/// The index must name an existing row. The value goes to column 2 and the unit to column
		/// 3.
		/// </summary>
		public void SetValue(int index, string value, string unit)
		{
			listView1.Items[index].SubItems[2].Text = value;
			listView1.Items[index].SubItems[3].Text = unit;
		}

		/// <summary>
		/// Same as the two-value overload, and also replaces the description in column 5.
		/// </summary>
		public void SetValue(int index, string value, string unit, string description)
		{
			listView1.Items[index].SubItems[2].Text = value;
			listView1.Items[index].SubItems[3].Text = unit;
			listView1.Items[index].SubItems[5].Text = description;
		}
		/// <summary>
		/// Changes only column 3, the unit.
		/// </summary>
		public void SetUnit(int index, string value)
		{
			listView1.Items[index].SubItems[3].Text = value;
		}

		#endregion

		private void btnSwitchToHart_Click(object sender, EventArgs e)
		{
			// The Modbus-tab button and the Switch to HART menu item both route to the Modbus
			// presenter.
			modbusPresenter.SwitchToHart();
		}

		private void calibrateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			hartPresenter.DeviceCalibration();
		}

		private void dACCalibrationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			hartPresenter.DeviceDacCalibration();
		}

		private void enterFixedCurrentModeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			hartPresenter.EnterFixedCurrentMode();
		}

		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Refreshes only the view of the tab just shown.
			if (tabControl1.SelectedTab == hartTabPage) hartView.UpdateView();
			else modbusView.UpdateView();
		}

		private void btnReturnToFactory_Click(object sender, EventArgs e)
		{
			hartPresenter.RestoreFactorySettings();
		}

		/// <summary>
		/// Wired to all three return-to-factory radio buttons. It pushes all three flags each time,
		/// so after any change the presenter holds the checked option as true and the others as
		/// false. A switch fires it twice, once for the button losing its check and once for the
		/// one gaining it.
		/// </summary>
		private void radioBtnRetToFactory0_CheckedChanged(object sender, EventArgs e)
		{
			hartPresenter.RestoreAllSettings = radioBtnRetToFactory0.Checked;
			hartPresenter.RestoreSensorTrim = radioBtnRetToFactory1.Checked;
			hartPresenter.RestoreAnalogoutputTrim = radioBtnRetToFactory2.Checked;
		}

		private void btnSetWriteProtect_Click(object sender, EventArgs e)
		{
			hartPresenter.SetWriteProtected();
		}

		private void btnChangeSecurityCode_Click(object sender, EventArgs e)
		{
			hartPresenter.ChangeCustomerSecurityCode();
		}

		private void continueReadCheckBox1_CheckedChanged(object sender, EventArgs e)
		{
			// The presenter flag follows the check box. The pop-up view can only be chosen during
			// continuous reading, and it is cleared when reading stops.
			modbusPresenter.ContinueRead = continuousReadCheckBox1.Checked;
			PopupViewCheckBox.Enabled = continuousReadCheckBox1.Checked;
			if (!continuousReadCheckBox1.Checked)
			{
				PopupViewCheckBox.Checked = false;
			}
		}

		private void numericUpDown1_ValueChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Compares against the tab pages themselves, so reordering the tabs does not change the
		/// result.
		/// </summary>
		public bool HartTabSelected
		{
			get { return tabControl1.SelectedTab == hartTabPage; }
		}
		public bool ModbusTabSelected
		{
			get { return tabControl1.SelectedTab == modbusTabPage; }
		}

		/// <summary>
		/// Used by both Discover entries. It stops continuous Modbus reading, then starts the HART
		/// presenter's new search.
		/// </summary>
		private void discoverDeviceToolStripButton_Click(object sender, EventArgs e)
		{
			modbusPresenter.ContinueRead = false;
			hartPresenter.NewSearchDevice();
		}

		/// <summary>
		/// A change of state raises continueReadCheckBox1_CheckedChanged, so the presenter flag and
		/// the pop-up check box follow.
		/// </summary>
		internal bool ContinuousRead
		{
			set
			{
				continuousReadCheckBox1.Checked = value;
			}
		}

		/// <summary>
		/// The blink runs on a thread-pool thread, so the 100 ms pause does not block the caller.
		/// It counts as running from here, so FormClosing also waits for a blink not yet started.
		/// </summary>
		internal void Beat()
		{
			lock (beatResetEvent)
				if (beats++ == 0)
					beatResetEvent.Reset();
			// The counter is raised under the lock before the work is queued, so DoBeat's
			// decrement cannot run first and take beats below zero.
			ThreadPool.QueueUserWorkItem(new WaitCallback(DoBeat));
		}

		/// <summary>
		/// Shows the beat icon for about 100 ms; the icon is changed on the window's thread. The
		/// finally block signals beatResetEvent again when the last running blink ends, even if
		/// the blink throws, so a failed blink does not make FormClosing time out.
		/// </summary>
		private void DoBeat(object state)
		{
			try
			{
				// BeginInvoke posts to the window's thread and returns at once. FormClosing
				// waiting on that thread therefore does not block these calls.
				BeginInvoke((MethodInvoker)(() => beatToolStripStatusLabel.DisplayStyle = ToolStripItemDisplayStyle.Image));
				Thread.Sleep(100);
				BeginInvoke((MethodInvoker)(() => beatToolStripStatusLabel.DisplayStyle = ToolStripItemDisplayStyle.None));
			}
			finally
			{
				lock (beatResetEvent)
					if (--beats == 0)
						beatResetEvent.Set();
			}
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// With the device in configuration mode the user must confirm the close.
			if (hartPresenter.Device.State == State.HartMode)
			{
				// Software revision 14 and above get the newer warning text; lower revisions get
				// the old one.
				string message = hartPresenter.Device.SoftwareRevision >= 14 ? Strings.WarningOnClosing : Strings.WarningOnClosingOld;
				// Cancel is the default button, so pressing Enter keeps the window open.
				e.Cancel = MessageBox.Show(message, Strings.Attention, MessageBoxButtons.OKCancel, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button2) ==
						   DialogResult.Cancel;
			}
			else
			{
				// Unchecking raises the check box handler, which sets ModbusPresenter.ContinueRead
				// to false.
				continuousReadCheckBox1.Checked = false; //stop cyclic read by presenter
				// Waits on the UI thread for up to 500 ms for running blinks. If any is still
				// counted after that, the close is cancelled and has to be repeated.
				e.Cancel = !beatResetEvent.WaitOne(500, false);
			}
		}

		private void saveToolStripButton_Click(object sender, EventArgs e)
		{
			// Save, Save As and the tool bar button share this handler. Nothing is written unless
			// the dialog returns OK.
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.DefaultExt = "xml";
			saveFileDialog.Filter = Strings.XMLFileFilter;
			saveFileDialog.FilterIndex = 0;
			saveFileDialog.OverwritePrompt = true;
			saveFileDialog.AddExtension = true;
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// DeviceParamSaver receives this form as the source of the values, through
				// IPersistentParameters.
				new DeviceParamSaver(this).Save(saveFileDialog.FileName);
			}
		}

		private void openToolStripButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.DefaultExt = "xml";
			openFileDialog.Filter = Strings.XMLFileFilter;
			openFileDialog.FilterIndex = 0;
			openFileDialog.AddExtension = true;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// Any exception from loading is reported with one generic message, and the
					// form stays open.
					new DeviceParamLoader(this).Load(openFileDialog.FileName);
				}
				catch (Exception)
				{
					MessageBox.Show(Strings.UnableToOpenConfigFile, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void brasatraLogoPictureBox_Click(object sender, EventArgs e)
		{
			// Opens a fixed web page through the shell's default handler.
			Process.Start("http://www.manufacturer.example");
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using AboutBox aboutBox = new AboutBox();
			// The using declaration disposes the dialog when the method returns.
			aboutBox.ShowDialog();
		}

		private void btnReadPV_Click(object sender, EventArgs e)
		{
			hartPresenter.ReadPV();
		}

		public bool DeviceIdReadOnly
		{
			set { textBoxDeviceID.ReadOnly = value; }
		}

		public string[] TransferFunctionNames
		{
			set { transferFunctionComboBox.Items.AddRange(value); }
		}

		public string TransferFunction
		{
			get { return (string)transferFunctionComboBox.SelectedItem; }
			set { transferFunctionComboBox.SelectedItem = value; }
		}

		public bool TransferFunctionChanged
		{
			set { transferFunctionComboBox.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		private void textBoxDeviceID_TextChanged(object sender, EventArgs e)
		{
			// Like the other TextChanged handlers below, this copies the whole current text to the
			// matching presenter property. It runs on every keystroke and on every set made from
			// code.
			hartPresenter.DeviceId = textBoxDeviceID.Text;
		}

		private void textBoxUpperRangeValue_TextChanged(object sender, EventArgs e)
		{
			hartPresenter.UpperRangeValue = textBoxUpperRangeValue.Text;
		}

		private void textBoxLowerRangeValue_TextChanged(object sender, EventArgs e)
		{
			hartPresenter.LowerRangeValue = textBoxLowerRangeValue.Text;
		}

		private void textBoxPreambles_TextChanged(object sender, EventArgs e)
		{
			hartPresenter.NumberOfPreambles = textBoxPreambles.Text;
		}

		private void textBoxFinalAssemblyNumber_TextChanged(object sender, EventArgs e)
		{
			hartPresenter.FinalAssemblyNumber = textBoxFinalAssemblyNumber.Text;
		}

		private void textBoxPollingAddress_TextChanged(object sender, EventArgs e)
		{
			// The presenter property keeps the name PoolingAddress, matching the view property.
			hartPresenter.PoolingAddress = textBoxPollingAddress.Text;
		}

		private void textBoxBusAddress_TextChanged(object sender, EventArgs e)
		{
			hartPresenter.BusAddress = textBoxBusAddress.Text;
		}

		private void textBoxSensorSerialNumber_TextChanged(object sender, EventArgs e)
		{
			hartPresenter.SensorSerialNumber = textBoxSensorSerialNumber.Text;
		}

		private void radioBtnWriteProt_CheckedChanged(object sender, EventArgs e)
		{
			// Both write-protect radio buttons are wired here. Only the state of Yes is passed on.
			hartPresenter.WriteProtected = radioBtnWriteProtYes.Checked;
		}

		private void textBoxTag_TextChanged(object sender, EventArgs e)
		{
			hartPresenter.Tag = textBoxTag.Text;
		}

		private void textBoxDescriptor_TextChanged(object sender, EventArgs e)
		{
			hartPresenter.Descriptor = textBoxDescriptor.Text;
		}

		private void textBoxMessage_TextChanged(object sender, EventArgs e)
		{
			hartPresenter.Message = textBoxMessage.Text;
		}

		private void maskedTextBox1_ValueChanged(object sender, EventArgs e)
		{
			// Wired to the masked box's TextChanged. The text passed on is whatever the box's Text
			// returns, mask literals included by default.
			hartPresenter.Date = maskedTextBox1.Text;
		}

		private void textBoxDampingValue_TextChanged(object sender, EventArgs e)
		{
			hartPresenter.Damping = textBoxDampingValue.Text;
		}

		private void comboBoxPVUnitsCode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The cast yields null when nothing is selected, and the presenter receives that null.
			hartPresenter.UnitCode = (string)comboBoxPVUnitsCode.SelectedItem;
		}

		private void defaultSettingsCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			hartPresenter.PortDefaultSettings = portDefaultSettingsCheckBox.Checked;
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			hartPresenter.PerformMasterReset();
		}

		private void btnSetPVZero_Click(object sender, EventArgs e)
		{
			hartPresenter.SetPVZero();
		}

		private void baudComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The as-cast passes null to the presenter while no baud rate is selected.
			hartPresenter.BaudRate = baudComboBox.SelectedItem as string;
		}

		private void parityComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			hartPresenter.Parity = parityComboBox.SelectedItem as string;
		}

		private void stopBitsComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			hartPresenter.StopBits = stopBitsComboBox.SelectedItem as string;
		}

		private void btnSwitchToModbus_Click(object sender, EventArgs e)
		{
			hartPresenter.SwitchToModbus();
		}

		private void transferFunctionComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			hartPresenter.TransferFunction = transferFunctionComboBox.SelectedItem as string;
		}

		private void processingTimeTrackBar_Scroll(object sender, EventArgs e)
		{
		}

		private void processingTimeTrackBar_ValueChanged(object sender, EventArgs e)
		{
			hartPresenter.ProcessingTime = processingTimeTrackBar.Value;
			// Eight labels, one per track-bar position from 0 to 7, since Maximum is 7 and Minimum
			// stays at its default of 0. For example, position 3 shows "100 ms", and positions 4
			// and 5 both show "120 ms".
			string[] times = new[] { "16", "20", "90", "100", "120", "120", "150", "230" };
			processingTimeUnitLabel.Text = times[processingTimeTrackBar.Value] + " ms";
		}

		private void btn_OpenUserLinTable_Click(object sender, EventArgs e)
		{
			hartPresenter.OpenUserLinTable();
		}

		private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
		{

		}

		#region ViewProperties

		/// <summary>
		/// Re-exposes the form's Shown event, so subscribers run when the window is first
		/// displayed.
		/// </summary>
		public event EventHandler ViewShown
		{
			add { Shown += value; }
			remove { Shown -= value; }
		}

		#endregion
		#region EventProperties

		public event EventHandler AutoUpdateClicked
		{
			// Subscribers attach to the menu item's Click. The item toggles its own check mark on
			// each click.
			add { autoCheckForUpdatesToolStripMenuItem.Click += value; }
			remove { autoCheckForUpdatesToolStripMenuItem.Click -= value; }
		}

		public event EventHandler CheckForUpdatesClicked
		{
			// Subscribers run alongside checkForUpdatesToolStripMenuItem_Click, which
			// InitializeComponent wires to the same Click.
			add { checkForUpdatesToolStripMenuItem.Click += value; }
			remove { checkForUpdatesToolStripMenuItem.Click -= value; }
		}

		#endregion

		#region TabMenu append

		public string[] LcdLocalControlItems
		{
			set { lcdLocalControlComboBox.Items.AddRange(value); }
		}

		/// <summary>
		/// Like the other LCD and user-range Changed flags, this shares BackColor with any Invalid
		/// flag on the same control, so the later call wins.
		/// </summary>
		public bool LcdLocalControlChanged
		{
			set { lcdLocalControlComboBox.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		public string LcdLocalControl
		{
			get { return lcdLocalControlComboBox.SelectedItem as string; }
			set { lcdLocalControlComboBox.SelectedItem = value; }
		}


		public string[] LcdMeterConfigurationItems
		{
			set { lcdMeterConfigurationComboBox.Items.AddRange(value); }
		}

		public bool LcdMeterConfigurationChanged
		{
			set { lcdMeterConfigurationComboBox.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		public string LcdMeterConfiguration
		{
			get { return lcdMeterConfigurationComboBox.SelectedItem as string; }
			set { lcdMeterConfigurationComboBox.SelectedItem = value; }
		}

		public string[] LcdDisplay1ConfigurationItems
		{
			set { lcdDisplay1ComboBox.Items.AddRange(value); }
		}

		public string[] LcdDisplay2ConfigurationItems
		{
			set { lcdDisplay2ComboBox.Items.AddRange(value); }
		}

		public string LcdDisplay1Configuration
		{
			get { return lcdDisplay1ComboBox.SelectedItem as string; }
			set { lcdDisplay1ComboBox.SelectedItem = value; }
		}

		public bool LcdDisplay1ConfigurationChanged
		{
			set { lcdDisplay1ComboBox.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		public string LcdDisplay2Configuration
		{
			get { return lcdDisplay2ComboBox.SelectedItem as string; }
			set { lcdDisplay2ComboBox.SelectedItem = value; }
		}

		public bool LcdDisplay2ConfigurationChanged
		{
			set { lcdDisplay2ComboBox.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		// user limits
		public string LcdUserRangeShift
		{
			// Plain text round-trip. Changes reach subscribers only through UserRangeShiftChange,
			// not through a presenter call here.
			get { return this.userRangeShiftTextBox.Text; }
			set { this.userRangeShiftTextBox.Text = value; }
		}

		public bool LcdUserRangeShiftChanged
		{
			set { userRangeShiftTextBox.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		public bool LcdUserRangeShiftInvalid
		{
			set { userRangeShiftTextBox.BackColor = value ? Color.Red : SystemColors.Window; }
		}

		public string LcdUserRangeAmpl
		{
			get { return userRangeAmplTextBox.Text; }
			set { userRangeAmplTextBox.Text = value; }
		}

		public bool LcdUserRangeAmplChanged
		{
			set { userRangeAmplTextBox.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		public bool LcdUserRangeAmplInvalid
		{
			set { userRangeAmplTextBox.BackColor = value ? Color.Red : SystemColors.Window; }
		}

		public string LcdUserRangeUnit
		{
			get { return userRangeUnitTextBox.Text; }
			set { userRangeUnitTextBox.Text = value; }
		}

		public bool LcdUserRangeUnitChanged
		{
			set { userRangeUnitTextBox.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		public bool LcdUserRangeUnitInvalid
		{
			set { userRangeUnitTextBox.BackColor = value ? Color.Red : SystemColors.Window; }
		}

		// decimal point
		public string LcdDecimalPoint
		{
			get { return lcdDecimalPointComboBox.SelectedItem as string; }
			set { lcdDecimalPointComboBox.SelectedItem = value; }
		}

		public bool LcdDecimalPointChanged
		{
			set { lcdDecimalPointComboBox.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		public bool UserRangeEnabled
		{
			get { return userRangeGroupBox.Enabled; }
			// Enabling the group box enables or disables the three user-range text boxes together.
			set { userRangeGroupBox.Enabled = value; }
		}

		public bool LcdSettingsEnabled
		{
			get { return lcdGroupBox.Enabled; }
			set { lcdGroupBox.Enabled = value; }
		}

		/// <summary>
		/// Each of these events forwards to a control's own event. Subscribers receive the combo
		/// box or text box as sender and run on every change, including those made from code.
		/// </summary>
		public event EventHandler LocalControlChange { add { lcdLocalControlComboBox.SelectedIndexChanged += value; } remove { lcdLocalControlComboBox.SelectedIndexChanged -= value; } }
		public event EventHandler MeterConfigurationChange { add { lcdMeterConfigurationComboBox.SelectedIndexChanged += value; } remove { lcdMeterConfigurationComboBox.SelectedIndexChanged -= value; } }
		public event EventHandler MeterDisplayDecimalPointChange { add { lcdDecimalPointComboBox.SelectedIndexChanged  += value; } remove { lcdDecimalPointComboBox.SelectedIndexChanged -= value; } }

		public event EventHandler Lcd1DisplayVariableChange { add { lcdDisplay1ComboBox.SelectedIndexChanged += value; } remove { lcdDisplay1ComboBox.SelectedIndexChanged -= value; } }
		public event EventHandler Lcd2DisplayVariableChange { add { lcdDisplay2ComboBox.SelectedIndexChanged  += value; } remove { lcdDisplay2ComboBox.SelectedIndexChanged -= value; } }

		public event EventHandler UserUnitChange { add { userRangeUnitTextBox.TextChanged += value; } remove { userRangeUnitTextBox.TextChanged -= value; } }
		public event EventHandler UserRangeShiftChange { add { userRangeShiftTextBox.TextChanged += value; } remove { userRangeShiftTextBox.TextChanged -= value; } }
		public event EventHandler UserRangeAmplChange { add { userRangeAmplTextBox.TextChanged += value; } remove { userRangeAmplTextBox.TextChanged -= value; } }



		#endregion

		public string StartPointRad
		{
			get
			{
				return startPointRadTextBox.Text;
			}
			set
			{
				startPointRadTextBox.Text = value;
			}
		}

		public bool StartPointRadChanged
		{
			set { startPointRadTextBox.BackColor = value ? Color.Yellow : SystemColors.Window; }
		}

		public bool StartPointRadInvalid
		{
			set { startPointRadTextBox.BackColor = value ? Color.Red : SystemColors.Window; }
		}

		/// <summary>
		/// Forwards to the start-point box's TextChanged. textBoxDampingValue_TextChanged is also
		/// wired there, so both run on each edit.
		/// </summary>
		public event EventHandler StartPointRadChange { add { startPointRadTextBox.TextChanged += value; } remove { startPointRadTextBox.TextChanged -= value; } }

		public bool StartPointRadVisible
		{
			get
			{
				return startPointRadTextBox.Visible;
			}
			set
			{
				// The box and its unit label are shown or hidden together.
				startPointRadTextBox.Visible = value;
				startPointRadUnitLabel.Visible = value;
			}
		}

		public bool UserTableEditButtonVisible
		{
			get
			{
				return this.btnOpenUserLinTable.Visible;
			}
			set
			{
				this.btnOpenUserLinTable.Visible = value;
				this.btnOpenUserLinTable.Visible = value;
			}
		}

		public bool UserTableEditButtonEnabled
		{
			get
			{
				return this.btnOpenUserLinTable.Enabled;
			}
			set
			{
				this.btnOpenUserLinTable.Enabled = value;
				this.btnOpenUserLinTable.Enabled = value;
			}
		}

		public event EventHandler TransferFunctionChange { add { transferFunctionComboBox.SelectedIndexChanged += value; } remove { transferFunctionComboBox.SelectedIndexChanged -= value; } }

		/// <summary>
		/// The getter reports only the track bar's Enabled state.
		/// </summary>
		public bool ProcessingTimeEnabled
		{
			get
			{
				return processingTimeTrackBar.Enabled;
			}
			set
			{
				processingTimeTrackBar.Enabled = value;
				// The millisecond label is hidden, while the other labels are only greyed out.
				processingTimeUnitLabel.Visible = value;
				processingTimeLabel.Enabled = value;
				quicklyLabel.Enabled = value;
				preciselyLabel.Enabled = value;
			}
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates every control, applies the localized text and layout from the form's resource
		/// file, and wires the handlers above. Layout is suspended until the end, so it is computed
		/// once. Device ID, preambles, polling address and most identity boxes start read-only
		/// here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			System.Windows.Forms.GroupBox groupBox3;
			System.Windows.Forms.Label labelManufacturerId;
			System.Windows.Forms.Label labelFinalAssemblyNumber;
			System.Windows.Forms.Label labelDeviceId;
			System.Windows.Forms.Label labelSoftRev;
			System.Windows.Forms.Label labelSensorSerialNumber;
			System.Windows.Forms.Label labelHardRev;
			System.Windows.Forms.Label label12;
			System.Windows.Forms.Label labelPrivateLabelDistributorCode;
			System.Windows.Forms.Label labelDeviceFunctionFlags;
			System.Windows.Forms.Label label6;
			System.Windows.Forms.Label labelPollingAddress;
			System.Windows.Forms.Label labelTransmitterSpecCmdRev;
			System.Windows.Forms.Label labelMfrDeviceType;
			System.Windows.Forms.Label labelUniversalCmdRev;
			System.Windows.Forms.GroupBox groupBoxMessage;
			System.Windows.Forms.Label labelDate;
			System.Windows.Forms.Label labelDescriptor;
			System.Windows.Forms.Label labelTag;
			System.Windows.Forms.Label labelMessage;
			System.Windows.Forms.Label label21;
			System.Windows.Forms.Label labelDampingValue;
			System.Windows.Forms.Label label9;
			System.Windows.Forms.Label label18;
			System.Windows.Forms.Label labelMinimumSpan;
			System.Windows.Forms.Label labelUnit;
			System.Windows.Forms.Label labelLowerSensorLimit;
			System.Windows.Forms.Label labelUpperSensorLimit;
			System.Windows.Forms.Label pvLabel;
			System.Windows.Forms.Label labelUpperRangeValue;
			System.Windows.Forms.Label labelLowerRangeValue;
			System.Windows.Forms.Label porUnitLabel;
			System.Windows.Forms.Label label1;
			System.Windows.Forms.Label label7;
			System.Windows.Forms.Label label11;
			System.Windows.Forms.Label label13;
			System.Windows.Forms.Label label14;
			System.Windows.Forms.Label label16;
			System.Windows.Forms.Label label17;
			System.Windows.Forms.Label label24;
			System.Windows.Forms.Label label15;
			System.Windows.Forms.Label label19;
			this.textBoxDeviceID = new System.Windows.Forms.TextBox();
			this.textBoxSensorSerialNumber = new System.Windows.Forms.TextBox();
			this.textBoxSoftRev = new System.Windows.Forms.TextBox();
			this.textBoxHardRev = new System.Windows.Forms.TextBox();
			this.textBoxPrivateLabelDistributorCode = new System.Windows.Forms.TextBox();
			this.textBoxPreambles = new System.Windows.Forms.TextBox();
			this.textBoxDeviceFunctionFlags = new System.Windows.Forms.TextBox();
			this.textBoxBusAddress = new System.Windows.Forms.TextBox();
			this.textBoxPollingAddress = new System.Windows.Forms.TextBox();
			this.textBoxManufacturerId = new System.Windows.Forms.TextBox();
			this.textBoxTransmitterSpecCmdRev = new System.Windows.Forms.TextBox();
			this.textBoxUniversalCmdRev = new System.Windows.Forms.TextBox();
			this.textBoxMfrDeviceType = new System.Windows.Forms.TextBox();
			this.textBoxFinalAssemblyNumber = new System.Windows.Forms.TextBox();
			this.maskedTextBox1 = new System.Windows.Forms.MaskedTextBox();
			this.textBoxDescriptor = new System.Windows.Forms.TextBox();
			this.textBoxTag = new System.Windows.Forms.TextBox();
			this.textBoxMessage = new System.Windows.Forms.TextBox();
			this.processingTimeLabel = new System.Windows.Forms.Label();
			this.quicklyLabel = new System.Windows.Forms.Label();
			this.preciselyLabel = new System.Windows.Forms.Label();
			this.lcdGroupBox = new System.Windows.Forms.GroupBox();
			this.lcdDecimalPointComboBox = new System.Windows.Forms.ComboBox();
			this.lcdDisplay2ComboBox = new System.Windows.Forms.ComboBox();
			this.lcdDisplay1ComboBox = new System.Windows.Forms.ComboBox();
			this.lcdMeterConfigurationComboBox = new System.Windows.Forms.ComboBox();
			this.lcdLocalControlComboBox = new System.Windows.Forms.ComboBox();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.discoverDeviceToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.scanDeviceByAddressModbusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.scanDeviceByAddressConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.readToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.writeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.switchToModbusModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.switchToHartModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.readPVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.setPVZeroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.restartDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.setWriteProtectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.changeCustomerSecurityCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.calibrateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dACCalibrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.enterFixedCurrentModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.autoCheckForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.programStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.deviceIdToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.deviceStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.deviceModeStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.portNameStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.baudRateStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.parityStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.stopBitsStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.beatToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.searchToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
			this.discoverDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.scanByAddressModbusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.scanByAddressConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.modbusTabPage = new System.Windows.Forms.TabPage();
			this.actionsGroupBox = new System.Windows.Forms.GroupBox();
			this.HotResetButton = new System.Windows.Forms.Button();
			this.RemoveWpButton = new System.Windows.Forms.Button();
			this.SetWpButton = new System.Windows.Forms.Button();
			this.ZeroingButton = new System.Windows.Forms.Button();
			this.PopupViewCheckBox = new System.Windows.Forms.CheckBox();
			this.continuousReadCheckBox1 = new System.Windows.Forms.CheckBox();
			this.btnSwitchToHart = new System.Windows.Forms.Button();
			this.listView1 = new OptymizedDoubleBufferListView();
			this.AddressHeader = new System.Windows.Forms.ColumnHeader();
			this.ValueNameHeader = new System.Windows.Forms.ColumnHeader();
			this.ValueHeader = new System.Windows.Forms.ColumnHeader();
			this.UnitHeader = new System.Windows.Forms.ColumnHeader();
			this.FormatHeader = new System.Windows.Forms.ColumnHeader();
			this.descriptionHeader = new System.Windows.Forms.ColumnHeader();
			this.hartTabPage = new System.Windows.Forms.TabPage();
			this.userRangeGroupBox = new System.Windows.Forms.GroupBox();
			this.userRangeShiftTextBox = new System.Windows.Forms.TextBox();
			this.userRangeUnitLabel = new System.Windows.Forms.Label();
			this.userRangeAmpLabel = new System.Windows.Forms.Label();
			this.userRangeShiftLabel = new System.Windows.Forms.Label();
			this.userRangeUnitTextBox = new System.Windows.Forms.TextBox();
			this.userRangeAmplTextBox = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnSwitchToModbus = new System.Windows.Forms.Button();
			this.modbusParamGroupBox = new System.Windows.Forms.GroupBox();
			this.portDefaultSettingsCheckBox = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.baudComboBox = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.parityComboBox = new System.Windows.Forms.ComboBox();
			this.stopBitsComboBox = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnReset = new System.Windows.Forms.Button();
			this.btnSetPVZero = new System.Windows.Forms.Button();
			this.groupBoxProcessValues = new System.Windows.Forms.GroupBox();
			this.currentLabel = new System.Windows.Forms.Label();
			this.textBoxFV = new System.Windows.Forms.TextBox();
			this.textBoxTV = new System.Windows.Forms.TextBox();
			this.textBoxSV = new System.Windows.Forms.TextBox();
			this.textBoxUpperRangeValue = new System.Windows.Forms.TextBox();
			this.btnReadPV = new System.Windows.Forms.Button();
			this.currentUnitLabel = new System.Windows.Forms.Label();
			this.labelFVUnit = new System.Windows.Forms.Label();
			this.labelTVUnit = new System.Windows.Forms.Label();
			this.labelSVUnit = new System.Windows.Forms.Label();
			this.labelPVUnit = new System.Windows.Forms.Label();
			this.labelMinimumSpanUnit = new System.Windows.Forms.Label();
			this.textBoxCurrent = new System.Windows.Forms.TextBox();
			this.textBoxPoR = new System.Windows.Forms.TextBox();
			this.textBoxPV = new System.Windows.Forms.TextBox();
			this.comboBoxPVUnitsCode = new System.Windows.Forms.ComboBox();
			this.textBoxLowerRangeValue = new System.Windows.Forms.TextBox();
			this.textBoxLowerSensorLimit = new System.Windows.Forms.TextBox();
			this.labelLowerRangeValueUnit = new System.Windows.Forms.Label();
			this.labelLowerSensorLimitUnit = new System.Windows.Forms.Label();
			this.labelUpperRangeValueUnit = new System.Windows.Forms.Label();
			this.labelUpperSensorLimitUnit = new System.Windows.Forms.Label();
			this.textBoxUpperSensorLimit = new System.Windows.Forms.TextBox();
			this.textBoxMinimumSpan = new System.Windows.Forms.TextBox();
			this.groupBox16 = new System.Windows.Forms.GroupBox();
			this.btnReturnToFactory = new System.Windows.Forms.Button();
			this.radioBtnRetToFactory2 = new System.Windows.Forms.RadioButton();
			this.radioBtnRetToFactory1 = new System.Windows.Forms.RadioButton();
			this.radioBtnRetToFactory0 = new System.Windows.Forms.RadioButton();
			this.groupBoxWriteProtection = new System.Windows.Forms.GroupBox();
			this.btnSetWriteProtect = new System.Windows.Forms.Button();
			this.radioBtnWriteProtYes = new System.Windows.Forms.RadioButton();
			this.radioBtnWriteProtNo = new System.Windows.Forms.RadioButton();
			this.btnChangeSecurityCode = new System.Windows.Forms.Button();
			this.groupBox22 = new System.Windows.Forms.GroupBox();
			this.btnOpenUserLinTable = new System.Windows.Forms.Button();
			this.processingTimeTrackBar = new System.Windows.Forms.TrackBar();
			this.processingTimeUnitLabel = new System.Windows.Forms.Label();
			this.transferFunctionComboBox = new System.Windows.Forms.ComboBox();
			this.startPointRadUnitLabel = new System.Windows.Forms.Label();
			this.startPointRadTextBox = new System.Windows.Forms.TextBox();
			this.textBoxDampingValue = new System.Windows.Forms.TextBox();
			this.brasatraLogoPictureBox = new System.Windows.Forms.PictureBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			groupBox3 = new System.Windows.Forms.GroupBox();
			labelManufacturerId = new System.Windows.Forms.Label();
			labelFinalAssemblyNumber = new System.Windows.Forms.Label();
			labelDeviceId = new System.Windows.Forms.Label();
			labelSoftRev = new System.Windows.Forms.Label();
			labelSensorSerialNumber = new System.Windows.Forms.Label();
			labelHardRev = new System.Windows.Forms.Label();
			label12 = new System.Windows.Forms.Label();
			labelPrivateLabelDistributorCode = new System.Windows.Forms.Label();
			labelDeviceFunctionFlags = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			labelPollingAddress = new System.Windows.Forms.Label();
			labelTransmitterSpecCmdRev = new System.Windows.Forms.Label();
			labelMfrDeviceType = new System.Windows.Forms.Label();
			labelUniversalCmdRev = new System.Windows.Forms.Label();
			groupBoxMessage = new System.Windows.Forms.GroupBox();
			labelDate = new System.Windows.Forms.Label();
			labelDescriptor = new System.Windows.Forms.Label();
			labelTag = new System.Windows.Forms.Label();
			labelMessage = new System.Windows.Forms.Label();
			label21 = new System.Windows.Forms.Label();
			labelDampingValue = new System.Windows.Forms.Label();
			label9 = new System.Windows.Forms.Label();
			label18 = new System.Windows.Forms.Label();
			labelMinimumSpan = new System.Windows.Forms.Label();
			labelUnit = new System.Windows.Forms.Label();
			labelLowerSensorLimit = new System.Windows.Forms.Label();
			labelUpperSensorLimit = new System.Windows.Forms.Label();
			pvLabel = new System.Windows.Forms.Label();
			labelUpperRangeValue = new System.Windows.Forms.Label();
			labelLowerRangeValue = new System.Windows.Forms.Label();
			porUnitLabel = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			label7 = new System.Windows.Forms.Label();
			label11 = new System.Windows.Forms.Label();
			label13 = new System.Windows.Forms.Label();
			label14 = new System.Windows.Forms.Label();
			label16 = new System.Windows.Forms.Label();
			label17 = new System.Windows.Forms.Label();
			label24 = new System.Windows.Forms.Label();
			label15 = new System.Windows.Forms.Label();
			label19 = new System.Windows.Forms.Label();
			groupBox3.SuspendLayout();
			groupBoxMessage.SuspendLayout();
			this.lcdGroupBox.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.modbusTabPage.SuspendLayout();
			this.actionsGroupBox.SuspendLayout();
			this.hartTabPage.SuspendLayout();
			this.userRangeGroupBox.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.modbusParamGroupBox.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBoxProcessValues.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.groupBoxWriteProtection.SuspendLayout();
			this.groupBox22.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.processingTimeTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brasatraLogoPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox3
			// 
			groupBox3.Controls.Add(labelManufacturerId);
			groupBox3.Controls.Add(labelFinalAssemblyNumber);
			groupBox3.Controls.Add(labelDeviceId);
			groupBox3.Controls.Add(this.textBoxDeviceID);
			groupBox3.Controls.Add(labelSoftRev);
			groupBox3.Controls.Add(this.textBoxSensorSerialNumber);
			groupBox3.Controls.Add(this.textBoxSoftRev);
			groupBox3.Controls.Add(labelSensorSerialNumber);
			groupBox3.Controls.Add(labelHardRev);
			groupBox3.Controls.Add(this.textBoxHardRev);
			groupBox3.Controls.Add(this.textBoxPrivateLabelDistributorCode);
			groupBox3.Controls.Add(label12);
			groupBox3.Controls.Add(labelPrivateLabelDistributorCode);
			groupBox3.Controls.Add(this.textBoxPreambles);
			groupBox3.Controls.Add(this.textBoxDeviceFunctionFlags);
			groupBox3.Controls.Add(this.textBoxBusAddress);
			groupBox3.Controls.Add(this.textBoxPollingAddress);
			groupBox3.Controls.Add(labelDeviceFunctionFlags);
			groupBox3.Controls.Add(this.textBoxManufacturerId);
			groupBox3.Controls.Add(label6);
			groupBox3.Controls.Add(this.textBoxTransmitterSpecCmdRev);
			groupBox3.Controls.Add(labelPollingAddress);
			groupBox3.Controls.Add(labelTransmitterSpecCmdRev);
			groupBox3.Controls.Add(labelMfrDeviceType);
			groupBox3.Controls.Add(this.textBoxUniversalCmdRev);
			groupBox3.Controls.Add(this.textBoxMfrDeviceType);
			groupBox3.Controls.Add(labelUniversalCmdRev);
			groupBox3.Controls.Add(this.textBoxFinalAssemblyNumber);
			resources.ApplyResources(groupBox3, "groupBox3");
			groupBox3.Name = "groupBox3";
			groupBox3.TabStop = false;
			// 
			// labelManufacturerId
			// 
			resources.ApplyResources(labelManufacturerId, "labelManufacturerId");
			labelManufacturerId.Name = "labelManufacturerId";
			// 
			// labelFinalAssemblyNumber
			// 
			resources.ApplyResources(labelFinalAssemblyNumber, "labelFinalAssemblyNumber");
			labelFinalAssemblyNumber.Name = "labelFinalAssemblyNumber";
			// 
			// labelDeviceId
			// 
			resources.ApplyResources(labelDeviceId, "labelDeviceId");
			labelDeviceId.Name = "labelDeviceId";
			// 
			// textBoxDeviceID
			// 
			resources.ApplyResources(this.textBoxDeviceID, "textBoxDeviceID");
			this.textBoxDeviceID.Name = "textBoxDeviceID";
			this.textBoxDeviceID.ReadOnly = true;
			this.textBoxDeviceID.TabStop = false;
			this.textBoxDeviceID.TextChanged += new System.EventHandler(this.textBoxDeviceID_TextChanged);
			// 
			// labelSoftRev
			// 
			resources.ApplyResources(labelSoftRev, "labelSoftRev");
			labelSoftRev.Name = "labelSoftRev";
			// 
			// textBoxSensorSerialNumber
			// 
			resources.ApplyResources(this.textBoxSensorSerialNumber, "textBoxSensorSerialNumber");
			this.textBoxSensorSerialNumber.Name = "textBoxSensorSerialNumber";
			this.textBoxSensorSerialNumber.TextChanged += new System.EventHandler(this.textBoxSensorSerialNumber_TextChanged);
			// 
			// textBoxSoftRev
			// 
			resources.ApplyResources(this.textBoxSoftRev, "textBoxSoftRev");
			this.textBoxSoftRev.Name = "textBoxSoftRev";
			this.textBoxSoftRev.ReadOnly = true;
			this.textBoxSoftRev.TabStop = false;
			// 
			// labelSensorSerialNumber
			// 
			resources.ApplyResources(labelSensorSerialNumber, "labelSensorSerialNumber");
			labelSensorSerialNumber.Name = "labelSensorSerialNumber";
			// 
			// labelHardRev
			// 
			resources.ApplyResources(labelHardRev, "labelHardRev");
			labelHardRev.Name = "labelHardRev";
			// 
			// textBoxHardRev
			// 
			resources.ApplyResources(this.textBoxHardRev, "textBoxHardRev");
			this.textBoxHardRev.Name = "textBoxHardRev";
			this.textBoxHardRev.ReadOnly = true;
			this.textBoxHardRev.TabStop = false;
			// 
			// textBoxPrivateLabelDistributorCode
			// 
			resources.ApplyResources(this.textBoxPrivateLabelDistributorCode, "textBoxPrivateLabelDistributorCode");
			this.textBoxPrivateLabelDistributorCode.Name = "textBoxPrivateLabelDistributorCode";
			this.textBoxPrivateLabelDistributorCode.ReadOnly = true;
			this.textBoxPrivateLabelDistributorCode.TabStop = false;
			// 
			// label12
			// 
			resources.ApplyResources(label12, "label12");
			label12.Name = "label12";
			// 
			// labelPrivateLabelDistributorCode
			// 
			resources.ApplyResources(labelPrivateLabelDistributorCode, "labelPrivateLabelDistributorCode");
			labelPrivateLabelDistributorCode.Name = "labelPrivateLabelDistributorCode";
			// 
			// textBoxPreambles
			// 
			resources.ApplyResources(this.textBoxPreambles, "textBoxPreambles");
			this.textBoxPreambles.Name = "textBoxPreambles";
			this.textBoxPreambles.ReadOnly = true;
			this.textBoxPreambles.TextChanged += new System.EventHandler(this.textBoxPreambles_TextChanged);
			// 
			// textBoxDeviceFunctionFlags
			// 
			resources.ApplyResources(this.textBoxDeviceFunctionFlags, "textBoxDeviceFunctionFlags");
			this.textBoxDeviceFunctionFlags.Name = "textBoxDeviceFunctionFlags";
			this.textBoxDeviceFunctionFlags.ReadOnly = true;
			this.textBoxDeviceFunctionFlags.TabStop = false;
			// 
			// textBoxBusAddress
			// 
			resources.ApplyResources(this.textBoxBusAddress, "textBoxBusAddress");
			this.textBoxBusAddress.Name = "textBoxBusAddress";
			this.textBoxBusAddress.TextChanged += new System.EventHandler(this.textBoxBusAddress_TextChanged);
			// 
			// textBoxPollingAddress
			// 
			resources.ApplyResources(this.textBoxPollingAddress, "textBoxPollingAddress");
			this.textBoxPollingAddress.Name = "textBoxPollingAddress";
			this.textBoxPollingAddress.ReadOnly = true;
			this.textBoxPollingAddress.TextChanged += new System.EventHandler(this.textBoxPollingAddress_TextChanged);
			// 
			// labelDeviceFunctionFlags
			// 
			resources.ApplyResources(labelDeviceFunctionFlags, "labelDeviceFunctionFlags");
			labelDeviceFunctionFlags.Name = "labelDeviceFunctionFlags";
			// 
			// textBoxManufacturerId
			// 
			resources.ApplyResources(this.textBoxManufacturerId, "textBoxManufacturerId");
			this.textBoxManufacturerId.Name = "textBoxManufacturerId";
			this.textBoxManufacturerId.ReadOnly = true;
			this.textBoxManufacturerId.TabStop = false;
			// 
			// label6
			// 
			resources.ApplyResources(label6, "label6");
			label6.Name = "label6";
			// 
			// textBoxTransmitterSpecCmdRev
			// 
			resources.ApplyResources(this.textBoxTransmitterSpecCmdRev, "textBoxTransmitterSpecCmdRev");
			this.textBoxTransmitterSpecCmdRev.Name = "textBoxTransmitterSpecCmdRev";
			this.textBoxTransmitterSpecCmdRev.ReadOnly = true;
			this.textBoxTransmitterSpecCmdRev.TabStop = false;
			// 
			// labelPollingAddress
			// 
			resources.ApplyResources(labelPollingAddress, "labelPollingAddress");
			labelPollingAddress.Name = "labelPollingAddress";
			// 
			// labelTransmitterSpecCmdRev
			// 
			resources.ApplyResources(labelTransmitterSpecCmdRev, "labelTransmitterSpecCmdRev");
			labelTransmitterSpecCmdRev.Name = "labelTransmitterSpecCmdRev";
			// 
			// labelMfrDeviceType
			// 
			resources.ApplyResources(labelMfrDeviceType, "labelMfrDeviceType");
			labelMfrDeviceType.Name = "labelMfrDeviceType";
			// 
			// textBoxUniversalCmdRev
			// 
			resources.ApplyResources(this.textBoxUniversalCmdRev, "textBoxUniversalCmdRev");
			this.textBoxUniversalCmdRev.Name = "textBoxUniversalCmdRev";
			this.textBoxUniversalCmdRev.ReadOnly = true;
			this.textBoxUniversalCmdRev.TabStop = false;
			// 
			// textBoxMfrDeviceType
			// 
			resources.ApplyResources(this.textBoxMfrDeviceType, "textBoxMfrDeviceType");
			this.textBoxMfrDeviceType.Name = "textBoxMfrDeviceType";
			this.textBoxMfrDeviceType.ReadOnly = true;
			this.textBoxMfrDeviceType.TabStop = false;
			// 
			// labelUniversalCmdRev
			// 
			resources.ApplyResources(labelUniversalCmdRev, "labelUniversalCmdRev");
			labelUniversalCmdRev.Name = "labelUniversalCmdRev";
			// 
			// textBoxFinalAssemblyNumber
			// 
			resources.ApplyResources(this.textBoxFinalAssemblyNumber, "textBoxFinalAssemblyNumber");
			this.textBoxFinalAssemblyNumber.Name = "textBoxFinalAssemblyNumber";
			this.textBoxFinalAssemblyNumber.TextChanged += new System.EventHandler(this.textBoxFinalAssemblyNumber_TextChanged);
			// 
			// groupBoxMessage
			// 
			groupBoxMessage.Controls.Add(this.maskedTextBox1);
			groupBoxMessage.Controls.Add(labelDate);
			groupBoxMessage.Controls.Add(labelDescriptor);
			groupBoxMessage.Controls.Add(this.textBoxDescriptor);
			groupBoxMessage.Controls.Add(labelTag);
			groupBoxMessage.Controls.Add(this.textBoxTag);
			groupBoxMessage.Controls.Add(labelMessage);
			groupBoxMessage.Controls.Add(this.textBoxMessage);
			resources.ApplyResources(groupBoxMessage, "groupBoxMessage");
			groupBoxMessage.Name = "groupBoxMessage";
			groupBoxMessage.TabStop = false;
			// 
			// maskedTextBox1
			// 
			this.maskedTextBox1.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			resources.ApplyResources(this.maskedTextBox1, "maskedTextBox1");
			this.maskedTextBox1.Name = "maskedTextBox1";
			this.maskedTextBox1.TextChanged += new System.EventHandler(this.maskedTextBox1_ValueChanged);
			// 
			// labelDate
			// 
			resources.ApplyResources(labelDate, "labelDate");
			labelDate.Name = "labelDate";
			// 
			// labelDescriptor
			// 
			resources.ApplyResources(labelDescriptor, "labelDescriptor");
			labelDescriptor.Name = "labelDescriptor";
			// 
			// textBoxDescriptor
			// 
			resources.ApplyResources(this.textBoxDescriptor, "textBoxDescriptor");
			this.textBoxDescriptor.Name = "textBoxDescriptor";
			this.textBoxDescriptor.TextChanged += new System.EventHandler(this.textBoxDescriptor_TextChanged);
			// 
			// labelTag
			// 
			resources.ApplyResources(labelTag, "labelTag");
			labelTag.Name = "labelTag";
			// 
			// textBoxTag
			// 
			resources.ApplyResources(this.textBoxTag, "textBoxTag");
			this.textBoxTag.Name = "textBoxTag";
			this.textBoxTag.TextChanged += new System.EventHandler(this.textBoxTag_TextChanged);
			// 
			// labelMessage
			// 
			resources.ApplyResources(labelMessage, "labelMessage");
			labelMessage.Name = "labelMessage";
			// 
			// textBoxMessage
			// 
			resources.ApplyResources(this.textBoxMessage, "textBoxMessage");
			this.textBoxMessage.Name = "textBoxMessage";
			this.textBoxMessage.TextChanged += new System.EventHandler(this.textBoxMessage_TextChanged);
			// 
			// label21
			// 
			resources.ApplyResources(label21, "label21");
			label21.Name = "label21";
			// 
			// labelDampingValue
			// 
			resources.ApplyResources(labelDampingValue, "labelDampingValue");
			labelDampingValue.Name = "labelDampingValue";
			// 
			// label9
			// 
			resources.ApplyResources(label9, "label9");
			label9.Name = "label9";
			// 
			// label18
			// 
			resources.ApplyResources(label18, "label18");
			label18.Name = "label18";
			// 
			// labelMinimumSpan
			// 
			resources.ApplyResources(labelMinimumSpan, "labelMinimumSpan");
			labelMinimumSpan.Name = "labelMinimumSpan";
			// 
			// labelUnit
			// 
			resources.ApplyResources(labelUnit, "labelUnit");
			labelUnit.Name = "labelUnit";
			// 
			// labelLowerSensorLimit
			// 
			resources.ApplyResources(labelLowerSensorLimit, "labelLowerSensorLimit");
			labelLowerSensorLimit.Name = "labelLowerSensorLimit";
			// 
			// labelUpperSensorLimit
			// 
			resources.ApplyResources(labelUpperSensorLimit, "labelUpperSensorLimit");
			labelUpperSensorLimit.Name = "labelUpperSensorLimit";
			// 
			// pvLabel
			// 
			resources.ApplyResources(pvLabel, "pvLabel");
			pvLabel.Name = "pvLabel";
			// 
			// labelUpperRangeValue
			// 
			resources.ApplyResources(labelUpperRangeValue, "labelUpperRangeValue");
			labelUpperRangeValue.Name = "labelUpperRangeValue";
			// 
			// labelLowerRangeValue
			// 
			resources.ApplyResources(labelLowerRangeValue, "labelLowerRangeValue");
			labelLowerRangeValue.Name = "labelLowerRangeValue";
			// 
			// porUnitLabel
			// 
			resources.ApplyResources(porUnitLabel, "porUnitLabel");
			porUnitLabel.Name = "porUnitLabel";
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// label7
			// 
			resources.ApplyResources(label7, "label7");
			label7.Name = "label7";
			// 
			// label11
			// 
			resources.ApplyResources(label11, "label11");
			label11.Name = "label11";
			// 
			// label13
			// 
			resources.ApplyResources(label13, "label13");
			label13.Name = "label13";
			// 
			// label14
			// 
			resources.ApplyResources(label14, "label14");
			label14.Name = "label14";
			// 
			// label16
			// 
			resources.ApplyResources(label16, "label16");
			label16.Name = "label16";
			// 
			// label17
			// 
			resources.ApplyResources(label17, "label17");
			label17.Name = "label17";
			// 
			// label24
			// 
			resources.ApplyResources(label24, "label24");
			label24.Name = "label24";
			// 
			// label15
			// 
			resources.ApplyResources(label15, "label15");
			label15.Name = "label15";
			// 
			// label19
			// 
			resources.ApplyResources(label19, "label19");
			label19.Name = "label19";
			// 
			// processingTimeLabel
			// 
			resources.ApplyResources(this.processingTimeLabel, "processingTimeLabel");
			this.processingTimeLabel.Name = "processingTimeLabel";
			// 
			// quicklyLabel
			// 
			resources.ApplyResources(this.quicklyLabel, "quicklyLabel");
			this.quicklyLabel.Name = "quicklyLabel";
			// 
			// preciselyLabel
			// 
			resources.ApplyResources(this.preciselyLabel, "preciselyLabel");
			this.preciselyLabel.Name = "preciselyLabel";
			// 
			// lcdGroupBox
			// 
			this.lcdGroupBox.Controls.Add(this.lcdDecimalPointComboBox);
			this.lcdGroupBox.Controls.Add(this.lcdDisplay2ComboBox);
			this.lcdGroupBox.Controls.Add(this.lcdDisplay1ComboBox);
			this.lcdGroupBox.Controls.Add(this.lcdMeterConfigurationComboBox);
			this.lcdGroupBox.Controls.Add(this.lcdLocalControlComboBox);
			this.lcdGroupBox.Controls.Add(label16);
			this.lcdGroupBox.Controls.Add(label17);
			this.lcdGroupBox.Controls.Add(label24);
			this.lcdGroupBox.Controls.Add(label15);
			this.lcdGroupBox.Controls.Add(label19);
			resources.ApplyResources(this.lcdGroupBox, "lcdGroupBox");
			this.lcdGroupBox.Name = "lcdGroupBox";
			this.lcdGroupBox.TabStop = false;
			// 
			// lcdDecimalPointComboBox
			// 
			this.lcdDecimalPointComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.lcdDecimalPointComboBox, "lcdDecimalPointComboBox");
			this.lcdDecimalPointComboBox.FormattingEnabled = true;
			this.lcdDecimalPointComboBox.Items.AddRange(new object[] {
			resources.GetString("lcdDecimalPointComboBox.Items"),
			resources.GetString("lcdDecimalPointComboBox.Items1"),
			resources.GetString("lcdDecimalPointComboBox.Items2"),
			resources.GetString("lcdDecimalPointComboBox.Items3"),
			resources.GetString("lcdDecimalPointComboBox.Items4")});
			this.lcdDecimalPointComboBox.Name = "lcdDecimalPointComboBox";
			// 
			// lcdDisplay2ComboBox
			// 
			this.lcdDisplay2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.lcdDisplay2ComboBox, "lcdDisplay2ComboBox");
			this.lcdDisplay2ComboBox.FormattingEnabled = true;
			this.lcdDisplay2ComboBox.Name = "lcdDisplay2ComboBox";
			// 
			// lcdDisplay1ComboBox
			// 
			this.lcdDisplay1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.lcdDisplay1ComboBox, "lcdDisplay1ComboBox");
			this.lcdDisplay1ComboBox.FormattingEnabled = true;
			this.lcdDisplay1ComboBox.Name = "lcdDisplay1ComboBox";
			// 
			// lcdMeterConfigurationComboBox
			// 
			this.lcdMeterConfigurationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.lcdMeterConfigurationComboBox, "lcdMeterConfigurationComboBox");
			this.lcdMeterConfigurationComboBox.FormattingEnabled = true;
			this.lcdMeterConfigurationComboBox.Name = "lcdMeterConfigurationComboBox";
			// 
			// lcdLocalControlComboBox
			// 
			this.lcdLocalControlComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.lcdLocalControlComboBox, "lcdLocalControlComboBox");
			this.lcdLocalControlComboBox.FormattingEnabled = true;
			this.lcdLocalControlComboBox.Name = "lcdLocalControlComboBox";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.toolStripMenuItem1,
			this.toolStripMenuItem2,
			this.helpToolStripMenuItem});
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.Name = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openToolStripMenuItem,
			this.saveToolStripMenuItem,
			this.saveAsToolStripMenuItem,
			this.toolStripSeparator2,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
			// 
			// openToolStripMenuItem
			// 
			resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripButton_Click);
			// 
			// saveToolStripMenuItem
			// 
			resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripButton_Click);
			// 
			// saveAsToolStripMenuItem
			// 
			resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripButton_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.discoverDeviceToolStripMenuItem2,
			this.scanDeviceByAddressModbusToolStripMenuItem,
			this.scanDeviceByAddressConfigToolStripMenuItem,
			this.readToolStripMenuItem,
			this.writeToolStripMenuItem,
			this.toolStripSeparator10,
			this.switchToModbusModeToolStripMenuItem,
			this.switchToHartModeToolStripMenuItem,
			this.toolStripSeparator4,
			this.readPVToolStripMenuItem,
			this.setPVZeroToolStripMenuItem,
			this.restartDeviceToolStripMenuItem,
			this.toolStripSeparator3,
			this.setWriteProtectToolStripMenuItem,
			this.changeCustomerSecurityCodeToolStripMenuItem,
			this.toolStripSeparator8,
			this.calibrateToolStripMenuItem,
			this.dACCalibrationToolStripMenuItem,
			this.enterFixedCurrentModeToolStripMenuItem});
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// discoverDeviceToolStripMenuItem2
			// 
			this.discoverDeviceToolStripMenuItem2.Image = global::ModbusKonfigurator.Properties.Resources.VIEWER6;
			this.discoverDeviceToolStripMenuItem2.Name = "discoverDeviceToolStripMenuItem2";
			resources.ApplyResources(this.discoverDeviceToolStripMenuItem2, "discoverDeviceToolStripMenuItem2");
			this.discoverDeviceToolStripMenuItem2.Click += new System.EventHandler(this.discoverDeviceToolStripButton_Click);
			// 
			// scanDeviceByAddressModbusToolStripMenuItem
			// 
			this.scanDeviceByAddressModbusToolStripMenuItem.Image = global::ModbusKonfigurator.Properties.Resources.VIEWER6;
			this.scanDeviceByAddressModbusToolStripMenuItem.Name = "scanDeviceByAddressModbusToolStripMenuItem";
			resources.ApplyResources(this.scanDeviceByAddressModbusToolStripMenuItem, "scanDeviceByAddressModbusToolStripMenuItem");
			this.scanDeviceByAddressModbusToolStripMenuItem.Click += new System.EventHandler(this.searchModbusDeviceToolStripMenuItem_Click);
			// 
			// scanDeviceByAddressConfigToolStripMenuItem
			// 
			this.scanDeviceByAddressConfigToolStripMenuItem.Image = global::ModbusKonfigurator.Properties.Resources.VIEWER6;
			this.scanDeviceByAddressConfigToolStripMenuItem.Name = "scanDeviceByAddressConfigToolStripMenuItem";
			resources.ApplyResources(this.scanDeviceByAddressConfigToolStripMenuItem, "scanDeviceByAddressConfigToolStripMenuItem");
			this.scanDeviceByAddressConfigToolStripMenuItem.Click += new System.EventHandler(this.searchHartDeviceToolStripMenuItem_Click);
			// 
			// readToolStripMenuItem
			// 
			resources.ApplyResources(this.readToolStripMenuItem, "readToolStripMenuItem");
			this.readToolStripMenuItem.Name = "readToolStripMenuItem";
			this.readToolStripMenuItem.Click += new System.EventHandler(this.readToolStripMenuItem_Click);
			// 
			// writeToolStripMenuItem
			// 
			resources.ApplyResources(this.writeToolStripMenuItem, "writeToolStripMenuItem");
			this.writeToolStripMenuItem.Name = "writeToolStripMenuItem";
			this.writeToolStripMenuItem.Click += new System.EventHandler(this.writeToolStripMenuItem_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
			// 
			// switchToModbusModeToolStripMenuItem
			// 
			this.switchToModbusModeToolStripMenuItem.Name = "switchToModbusModeToolStripMenuItem";
			resources.ApplyResources(this.switchToModbusModeToolStripMenuItem, "switchToModbusModeToolStripMenuItem");
			this.switchToModbusModeToolStripMenuItem.Click += new System.EventHandler(this.btnSwitchToModbus_Click);
			// 
			// switchToHartModeToolStripMenuItem
			// 
			this.switchToHartModeToolStripMenuItem.Name = "switchToHartModeToolStripMenuItem";
			resources.ApplyResources(this.switchToHartModeToolStripMenuItem, "switchToHartModeToolStripMenuItem");
			this.switchToHartModeToolStripMenuItem.Click += new System.EventHandler(this.btnSwitchToHart_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// readPVToolStripMenuItem
			// 
			this.readPVToolStripMenuItem.Name = "readPVToolStripMenuItem";
			resources.ApplyResources(this.readPVToolStripMenuItem, "readPVToolStripMenuItem");
			this.readPVToolStripMenuItem.Click += new System.EventHandler(this.btnReadPV_Click);
			// 
			// setPVZeroToolStripMenuItem
			// 
			this.setPVZeroToolStripMenuItem.Name = "setPVZeroToolStripMenuItem";
			resources.ApplyResources(this.setPVZeroToolStripMenuItem, "setPVZeroToolStripMenuItem");
			this.setPVZeroToolStripMenuItem.Click += new System.EventHandler(this.btnSetPVZero_Click);
			// 
			// restartDeviceToolStripMenuItem
			// 
			this.restartDeviceToolStripMenuItem.Name = "restartDeviceToolStripMenuItem";
			resources.ApplyResources(this.restartDeviceToolStripMenuItem, "restartDeviceToolStripMenuItem");
			this.restartDeviceToolStripMenuItem.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// setWriteProtectToolStripMenuItem
			// 
			this.setWriteProtectToolStripMenuItem.Name = "setWriteProtectToolStripMenuItem";
			resources.ApplyResources(this.setWriteProtectToolStripMenuItem, "setWriteProtectToolStripMenuItem");
			this.setWriteProtectToolStripMenuItem.Click += new System.EventHandler(this.btnSetWriteProtect_Click);
			// 
			// changeCustomerSecurityCodeToolStripMenuItem
			// 
			this.changeCustomerSecurityCodeToolStripMenuItem.Name = "changeCustomerSecurityCodeToolStripMenuItem";
			resources.ApplyResources(this.changeCustomerSecurityCodeToolStripMenuItem, "changeCustomerSecurityCodeToolStripMenuItem");
			this.changeCustomerSecurityCodeToolStripMenuItem.Click += new System.EventHandler(this.btnChangeSecurityCode_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
			// 
			// calibrateToolStripMenuItem
			// 
			this.calibrateToolStripMenuItem.Name = "calibrateToolStripMenuItem";
			resources.ApplyResources(this.calibrateToolStripMenuItem, "calibrateToolStripMenuItem");
			this.calibrateToolStripMenuItem.Click += new System.EventHandler(this.calibrateToolStripMenuItem_Click);
			// 
			// dACCalibrationToolStripMenuItem
			// 
			this.dACCalibrationToolStripMenuItem.Name = "dACCalibrationToolStripMenuItem";
			resources.ApplyResources(this.dACCalibrationToolStripMenuItem, "dACCalibrationToolStripMenuItem");
			this.dACCalibrationToolStripMenuItem.Click += new System.EventHandler(this.dACCalibrationToolStripMenuItem_Click);
			// 
			// enterFixedCurrentModeToolStripMenuItem
			// 
			this.enterFixedCurrentModeToolStripMenuItem.Name = "enterFixedCurrentModeToolStripMenuItem";
			resources.ApplyResources(this.enterFixedCurrentModeToolStripMenuItem, "enterFixedCurrentModeToolStripMenuItem");
			this.enterFixedCurrentModeToolStripMenuItem.Click += new System.EventHandler(this.enterFixedCurrentModeToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.settingsToolStripMenuItem});
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			// 
			// settingsToolStripMenuItem
			// 
			this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
			resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
			this.settingsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.contentsToolStripMenuItem,
			this.indexToolStripMenuItem,
			this.searchToolStripMenuItem,
			this.toolStripSeparator5,
			this.updateToolStripMenuItem,
			this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			// 
			// contentsToolStripMenuItem
			// 
			this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
			resources.ApplyResources(this.contentsToolStripMenuItem, "contentsToolStripMenuItem");
			// 
			// indexToolStripMenuItem
			// 
			this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
			resources.ApplyResources(this.indexToolStripMenuItem, "indexToolStripMenuItem");
			// 
			// searchToolStripMenuItem
			// 
			this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
			resources.ApplyResources(this.searchToolStripMenuItem, "searchToolStripMenuItem");
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// updateToolStripMenuItem
			// 
			this.updateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.checkForUpdatesToolStripMenuItem,
			this.autoCheckForUpdatesToolStripMenuItem});
			this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
			resources.ApplyResources(this.updateToolStripMenuItem, "updateToolStripMenuItem");
			// 
			// checkForUpdatesToolStripMenuItem
			// 
			this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
			resources.ApplyResources(this.checkForUpdatesToolStripMenuItem, "checkForUpdatesToolStripMenuItem");
			this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
			// 
			// autoCheckForUpdatesToolStripMenuItem
			// 
			this.autoCheckForUpdatesToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
			this.autoCheckForUpdatesToolStripMenuItem.Checked = true;
			this.autoCheckForUpdatesToolStripMenuItem.CheckOnClick = true;
			this.autoCheckForUpdatesToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.autoCheckForUpdatesToolStripMenuItem.Name = "autoCheckForUpdatesToolStripMenuItem";
			resources.ApplyResources(this.autoCheckForUpdatesToolStripMenuItem, "autoCheckForUpdatesToolStripMenuItem");
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.programStripStatusLabel,
			this.toolStripStatusLabel1,
			this.deviceIdToolStripStatusLabel,
			this.deviceStripStatusLabel,
			this.deviceModeStripStatusLabel,
			this.portNameStripStatusLabel,
			this.baudRateStripStatusLabel,
			this.parityStripStatusLabel,
			this.stopBitsStripStatusLabel,
			this.beatToolStripStatusLabel});
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.ShowItemToolTips = true;
			this.statusStrip1.SizingGrip = false;
			// 
			// programStripStatusLabel
			// 
			this.programStripStatusLabel.Name = "programStripStatusLabel";
			resources.ApplyResources(this.programStripStatusLabel, "programStripStatusLabel");
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
			// 
			// deviceIdToolStripStatusLabel
			// 
			this.deviceIdToolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.deviceIdToolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.deviceIdToolStripStatusLabel.Name = "deviceIdToolStripStatusLabel";
			resources.ApplyResources(this.deviceIdToolStripStatusLabel, "deviceIdToolStripStatusLabel");
			this.deviceIdToolStripStatusLabel.Spring = true;
			// 
			// deviceStripStatusLabel
			// 
			this.deviceStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.deviceStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.deviceStripStatusLabel.Name = "deviceStripStatusLabel";
			resources.ApplyResources(this.deviceStripStatusLabel, "deviceStripStatusLabel");
			// 
			// deviceModeStripStatusLabel
			// 
			this.deviceModeStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.deviceModeStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.deviceModeStripStatusLabel.Name = "deviceModeStripStatusLabel";
			resources.ApplyResources(this.deviceModeStripStatusLabel, "deviceModeStripStatusLabel");
			// 
			// portNameStripStatusLabel
			// 
			this.portNameStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.portNameStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.portNameStripStatusLabel.Name = "portNameStripStatusLabel";
			resources.ApplyResources(this.portNameStripStatusLabel, "portNameStripStatusLabel");
			// 
			// baudRateStripStatusLabel
			// 
			this.baudRateStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.baudRateStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.baudRateStripStatusLabel.Name = "baudRateStripStatusLabel";
			resources.ApplyResources(this.baudRateStripStatusLabel, "baudRateStripStatusLabel");
			// 
			// parityStripStatusLabel
			// 
			this.parityStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.parityStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.parityStripStatusLabel.Name = "parityStripStatusLabel";
			resources.ApplyResources(this.parityStripStatusLabel, "parityStripStatusLabel");
			// 
			// stopBitsStripStatusLabel
			// 
			this.stopBitsStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.stopBitsStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.stopBitsStripStatusLabel.Name = "stopBitsStripStatusLabel";
			resources.ApplyResources(this.stopBitsStripStatusLabel, "stopBitsStripStatusLabel");
			// 
			// beatToolStripStatusLabel
			// 
			resources.ApplyResources(this.beatToolStripStatusLabel, "beatToolStripStatusLabel");
			this.beatToolStripStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
			this.beatToolStripStatusLabel.Name = "beatToolStripStatusLabel";
			// 
			// toolStrip1
			// 
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openToolStripButton,
			this.saveToolStripButton,
			this.printToolStripButton,
			this.toolStripSeparator6,
			this.searchToolStripDropDownButton,
			this.toolStripButton1,
			this.toolStripButton2,
			this.toolStripSeparator7,
			this.toolStripButton4,
			this.toolStripSeparator9,
			this.helpToolStripButton,
			this.toolStripLabel1});
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Name = "toolStrip1";
			// 
			// openToolStripButton
			// 
			this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.openToolStripButton.Image = global::ModbusKonfigurator.Properties.Resources.OpenFolder;
			resources.ApplyResources(this.openToolStripButton, "openToolStripButton");
			this.openToolStripButton.Name = "openToolStripButton";
			this.openToolStripButton.Click += new System.EventHandler(this.openToolStripButton_Click);
			// 
			// saveToolStripButton
			// 
			this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.saveToolStripButton.Image = global::ModbusKonfigurator.Properties.Resources.floppy;
			resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
			this.saveToolStripButton.Name = "saveToolStripButton";
			this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
			// 
			// printToolStripButton
			// 
			this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.printToolStripButton, "printToolStripButton");
			this.printToolStripButton.Name = "printToolStripButton";
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// searchToolStripDropDownButton
			// 
			this.searchToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.searchToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.discoverDeviceToolStripMenuItem,
			this.scanByAddressModbusToolStripMenuItem,
			this.scanByAddressConfigToolStripMenuItem});
			this.searchToolStripDropDownButton.Image = global::ModbusKonfigurator.Properties.Resources.VIEWER6;
			resources.ApplyResources(this.searchToolStripDropDownButton, "searchToolStripDropDownButton");
			this.searchToolStripDropDownButton.Name = "searchToolStripDropDownButton";
			// 
			// discoverDeviceToolStripMenuItem
			// 
			this.discoverDeviceToolStripMenuItem.Image = global::ModbusKonfigurator.Properties.Resources.VIEWER6;
			this.discoverDeviceToolStripMenuItem.Name = "discoverDeviceToolStripMenuItem";
			resources.ApplyResources(this.discoverDeviceToolStripMenuItem, "discoverDeviceToolStripMenuItem");
			this.discoverDeviceToolStripMenuItem.Click += new System.EventHandler(this.discoverDeviceToolStripButton_Click);
			// 
			// scanByAddressModbusToolStripMenuItem
			// 
			this.scanByAddressModbusToolStripMenuItem.Image = global::ModbusKonfigurator.Properties.Resources.VIEWER6;
			this.scanByAddressModbusToolStripMenuItem.Name = "scanByAddressModbusToolStripMenuItem";
			resources.ApplyResources(this.scanByAddressModbusToolStripMenuItem, "scanByAddressModbusToolStripMenuItem");
			this.scanByAddressModbusToolStripMenuItem.Click += new System.EventHandler(this.searchModbusDeviceToolStripMenuItem_Click);
			// 
			// scanByAddressConfigToolStripMenuItem
			// 
			this.scanByAddressConfigToolStripMenuItem.Name = "scanByAddressConfigToolStripMenuItem";
			resources.ApplyResources(this.scanByAddressConfigToolStripMenuItem, "scanByAddressConfigToolStripMenuItem");
			this.scanByAddressConfigToolStripMenuItem.Click += new System.EventHandler(this.searchHartDeviceToolStripMenuItem_Click);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Click += new System.EventHandler(this.readToolStripMenuItem_Click);
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Click += new System.EventHandler(this.writeToolStripMenuItem_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			// 
			// toolStripButton4
			// 
			this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripButton4, "toolStripButton4");
			this.toolStripButton4.Name = "toolStripButton4";
			this.toolStripButton4.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
			// 
			// helpToolStripButton
			// 
			this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.helpToolStripButton, "helpToolStripButton");
			this.helpToolStripButton.Name = "helpToolStripButton";
			// 
			// toolStripLabel1
			// 
			resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
			this.toolStripLabel1.Name = "toolStripLabel1";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.modbusTabPage);
			this.tabControl1.Controls.Add(this.hartTabPage);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// modbusTabPage
			// 
			this.modbusTabPage.Controls.Add(this.actionsGroupBox);
			this.modbusTabPage.Controls.Add(this.PopupViewCheckBox);
			this.modbusTabPage.Controls.Add(this.continuousReadCheckBox1);
			this.modbusTabPage.Controls.Add(this.btnSwitchToHart);
			this.modbusTabPage.Controls.Add(this.listView1);
			resources.ApplyResources(this.modbusTabPage, "modbusTabPage");
			this.modbusTabPage.Name = "modbusTabPage";
			this.modbusTabPage.UseVisualStyleBackColor = true;
			// 
			// actionsGroupBox
			// 
			this.actionsGroupBox.Controls.Add(this.HotResetButton);
			this.actionsGroupBox.Controls.Add(this.RemoveWpButton);
			this.actionsGroupBox.Controls.Add(this.SetWpButton);
			this.actionsGroupBox.Controls.Add(this.ZeroingButton);
			resources.ApplyResources(this.actionsGroupBox, "actionsGroupBox");
			this.actionsGroupBox.Name = "actionsGroupBox";
			this.actionsGroupBox.TabStop = false;
			// 
			// HotResetButton
			// 
			resources.ApplyResources(this.HotResetButton, "HotResetButton");
			this.HotResetButton.Name = "HotResetButton";
			this.HotResetButton.UseVisualStyleBackColor = true;
			// 
			// RemoveWpButton
			// 
			resources.ApplyResources(this.RemoveWpButton, "RemoveWpButton");
			this.RemoveWpButton.Name = "RemoveWpButton";
			this.RemoveWpButton.UseVisualStyleBackColor = true;
			// 
			// SetWpButton
			// 
			resources.ApplyResources(this.SetWpButton, "SetWpButton");
			this.SetWpButton.Name = "SetWpButton";
			this.SetWpButton.UseVisualStyleBackColor = true;
			// 
			// ZeroingButton
			// 
			resources.ApplyResources(this.ZeroingButton, "ZeroingButton");
			this.ZeroingButton.Name = "ZeroingButton";
			this.ZeroingButton.UseVisualStyleBackColor = true;
			// 
			// PopupViewCheckBox
			// 
			resources.ApplyResources(this.PopupViewCheckBox, "PopupViewCheckBox");
			this.PopupViewCheckBox.Name = "PopupViewCheckBox";
			this.PopupViewCheckBox.UseVisualStyleBackColor = true;
			// 
			// continuousReadCheckBox1
			// 
			resources.ApplyResources(this.continuousReadCheckBox1, "continuousReadCheckBox1");
			this.continuousReadCheckBox1.Name = "continuousReadCheckBox1";
			this.continuousReadCheckBox1.UseVisualStyleBackColor = true;
			this.continuousReadCheckBox1.CheckedChanged += new System.EventHandler(this.continueReadCheckBox1_CheckedChanged);
			// 
			// btnSwitchToHart
			// 
			resources.ApplyResources(this.btnSwitchToHart, "btnSwitchToHart");
			this.btnSwitchToHart.Name = "btnSwitchToHart";
			this.btnSwitchToHart.UseVisualStyleBackColor = true;
			this.btnSwitchToHart.Click += new System.EventHandler(this.btnSwitchToHart_Click);
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.AddressHeader,
			this.ValueNameHeader,
			this.ValueHeader,
			this.UnitHeader,
			this.FormatHeader,
			this.descriptionHeader});
			resources.ApplyResources(this.listView1, "listView1");
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.HideSelection = false;
			this.listView1.Name = "listView1";
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// AddressHeader
			// 
			resources.ApplyResources(this.AddressHeader, "AddressHeader");
			// 
			// ValueNameHeader
			// 
			resources.ApplyResources(this.ValueNameHeader, "ValueNameHeader");
			// 
			// ValueHeader
			// 
			resources.ApplyResources(this.ValueHeader, "ValueHeader");
			// 
			// UnitHeader
			// 
			resources.ApplyResources(this.UnitHeader, "UnitHeader");
			// 
			// FormatHeader
			// 
			resources.ApplyResources(this.FormatHeader, "FormatHeader");
			// 
			// descriptionHeader
			// 
			resources.ApplyResources(this.descriptionHeader, "descriptionHeader");
			// 
			// hartTabPage
			// 
			this.hartTabPage.Controls.Add(this.userRangeGroupBox);
			this.hartTabPage.Controls.Add(this.groupBox1);
			this.hartTabPage.Controls.Add(this.modbusParamGroupBox);
			this.hartTabPage.Controls.Add(this.groupBox2);
			this.hartTabPage.Controls.Add(this.groupBoxProcessValues);
			this.hartTabPage.Controls.Add(this.groupBox16);
			this.hartTabPage.Controls.Add(this.groupBoxWriteProtection);
			this.hartTabPage.Controls.Add(this.groupBox22);
			this.hartTabPage.Controls.Add(this.lcdGroupBox);
			this.hartTabPage.Controls.Add(groupBoxMessage);
			this.hartTabPage.Controls.Add(groupBox3);
			resources.ApplyResources(this.hartTabPage, "hartTabPage");
			this.hartTabPage.Name = "hartTabPage";
			this.hartTabPage.UseVisualStyleBackColor = true;
			// 
			// userRangeGroupBox
			// 
			this.userRangeGroupBox.Controls.Add(this.userRangeShiftTextBox);
			this.userRangeGroupBox.Controls.Add(this.userRangeUnitLabel);
			this.userRangeGroupBox.Controls.Add(this.userRangeAmpLabel);
			this.userRangeGroupBox.Controls.Add(this.userRangeShiftLabel);
			this.userRangeGroupBox.Controls.Add(this.userRangeUnitTextBox);
			this.userRangeGroupBox.Controls.Add(this.userRangeAmplTextBox);
			resources.ApplyResources(this.userRangeGroupBox, "userRangeGroupBox");
			this.userRangeGroupBox.Name = "userRangeGroupBox";
			this.userRangeGroupBox.TabStop = false;
			// 
			// userRangeShiftTextBox
			// 
			resources.ApplyResources(this.userRangeShiftTextBox, "userRangeShiftTextBox");
			this.userRangeShiftTextBox.Name = "userRangeShiftTextBox";
			// 
			// userRangeUnitLabel
			// 
			resources.ApplyResources(this.userRangeUnitLabel, "userRangeUnitLabel");
			this.userRangeUnitLabel.Name = "userRangeUnitLabel";
			// 
			// userRangeAmpLabel
			// 
			resources.ApplyResources(this.userRangeAmpLabel, "userRangeAmpLabel");
			this.userRangeAmpLabel.Name = "userRangeAmpLabel";
			// 
			// userRangeShiftLabel
			// 
			resources.ApplyResources(this.userRangeShiftLabel, "userRangeShiftLabel");
			this.userRangeShiftLabel.Name = "userRangeShiftLabel";
			// 
			// userRangeUnitTextBox
			// 
			resources.ApplyResources(this.userRangeUnitTextBox, "userRangeUnitTextBox");
			this.userRangeUnitTextBox.Name = "userRangeUnitTextBox";
			// 
			// userRangeAmplTextBox
			// 
			resources.ApplyResources(this.userRangeAmplTextBox, "userRangeAmplTextBox");
			this.userRangeAmplTextBox.Name = "userRangeAmplTextBox";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnSwitchToModbus);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// btnSwitchToModbus
			// 
			resources.ApplyResources(this.btnSwitchToModbus, "btnSwitchToModbus");
			this.btnSwitchToModbus.Name = "btnSwitchToModbus";
			this.btnSwitchToModbus.UseVisualStyleBackColor = true;
			this.btnSwitchToModbus.Click += new System.EventHandler(this.btnSwitchToModbus_Click);
			// 
			// modbusParamGroupBox
			// 
			this.modbusParamGroupBox.Controls.Add(this.portDefaultSettingsCheckBox);
			this.modbusParamGroupBox.Controls.Add(this.label2);
			this.modbusParamGroupBox.Controls.Add(this.baudComboBox);
			this.modbusParamGroupBox.Controls.Add(this.label3);
			this.modbusParamGroupBox.Controls.Add(this.parityComboBox);
			this.modbusParamGroupBox.Controls.Add(this.stopBitsComboBox);
			this.modbusParamGroupBox.Controls.Add(this.label4);
			resources.ApplyResources(this.modbusParamGroupBox, "modbusParamGroupBox");
			this.modbusParamGroupBox.Name = "modbusParamGroupBox";
			this.modbusParamGroupBox.TabStop = false;
			// 
			// portDefaultSettingsCheckBox
			// 
			resources.ApplyResources(this.portDefaultSettingsCheckBox, "portDefaultSettingsCheckBox");
			this.portDefaultSettingsCheckBox.Name = "portDefaultSettingsCheckBox";
			this.portDefaultSettingsCheckBox.UseVisualStyleBackColor = true;
			this.portDefaultSettingsCheckBox.CheckedChanged += new System.EventHandler(this.defaultSettingsCheckBox_CheckedChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// baudComboBox
			// 
			this.baudComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.baudComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.baudComboBox, "baudComboBox");
			this.baudComboBox.Name = "baudComboBox";
			this.baudComboBox.SelectedIndexChanged += new System.EventHandler(this.baudComboBox_SelectedIndexChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// parityComboBox
			// 
			this.parityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.parityComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.parityComboBox, "parityComboBox");
			this.parityComboBox.Name = "parityComboBox";
			this.parityComboBox.SelectedIndexChanged += new System.EventHandler(this.parityComboBox_SelectedIndexChanged);
			// 
			// stopBitsComboBox
			// 
			this.stopBitsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.stopBitsComboBox, "stopBitsComboBox");
			this.stopBitsComboBox.FormattingEnabled = true;
			this.stopBitsComboBox.Name = "stopBitsComboBox";
			this.stopBitsComboBox.SelectedIndexChanged += new System.EventHandler(this.stopBitsComboBox_SelectedIndexChanged);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnReset);
			this.groupBox2.Controls.Add(this.btnSetPVZero);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// btnReset
			// 
			resources.ApplyResources(this.btnReset, "btnReset");
			this.btnReset.Name = "btnReset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// btnSetPVZero
			// 
			resources.ApplyResources(this.btnSetPVZero, "btnSetPVZero");
			this.btnSetPVZero.Name = "btnSetPVZero";
			this.btnSetPVZero.UseVisualStyleBackColor = true;
			this.btnSetPVZero.Click += new System.EventHandler(this.btnSetPVZero_Click);
			// 
			// groupBoxProcessValues
			// 
			this.groupBoxProcessValues.Controls.Add(this.currentLabel);
			this.groupBoxProcessValues.Controls.Add(label14);
			this.groupBoxProcessValues.Controls.Add(label13);
			this.groupBoxProcessValues.Controls.Add(label11);
			this.groupBoxProcessValues.Controls.Add(label7);
			this.groupBoxProcessValues.Controls.Add(this.textBoxFV);
			this.groupBoxProcessValues.Controls.Add(this.textBoxTV);
			this.groupBoxProcessValues.Controls.Add(this.textBoxSV);
			this.groupBoxProcessValues.Controls.Add(this.textBoxUpperRangeValue);
			this.groupBoxProcessValues.Controls.Add(this.btnReadPV);
			this.groupBoxProcessValues.Controls.Add(this.currentUnitLabel);
			this.groupBoxProcessValues.Controls.Add(porUnitLabel);
			this.groupBoxProcessValues.Controls.Add(this.labelFVUnit);
			this.groupBoxProcessValues.Controls.Add(this.labelTVUnit);
			this.groupBoxProcessValues.Controls.Add(this.labelSVUnit);
			this.groupBoxProcessValues.Controls.Add(this.labelPVUnit);
			this.groupBoxProcessValues.Controls.Add(this.labelMinimumSpanUnit);
			this.groupBoxProcessValues.Controls.Add(pvLabel);
			this.groupBoxProcessValues.Controls.Add(this.textBoxCurrent);
			this.groupBoxProcessValues.Controls.Add(this.textBoxPoR);
			this.groupBoxProcessValues.Controls.Add(this.textBoxPV);
			this.groupBoxProcessValues.Controls.Add(labelMinimumSpan);
			this.groupBoxProcessValues.Controls.Add(this.comboBoxPVUnitsCode);
			this.groupBoxProcessValues.Controls.Add(labelUnit);
			this.groupBoxProcessValues.Controls.Add(this.textBoxLowerRangeValue);
			this.groupBoxProcessValues.Controls.Add(this.textBoxLowerSensorLimit);
			this.groupBoxProcessValues.Controls.Add(this.labelLowerRangeValueUnit);
			this.groupBoxProcessValues.Controls.Add(this.labelLowerSensorLimitUnit);
			this.groupBoxProcessValues.Controls.Add(labelLowerRangeValue);
			this.groupBoxProcessValues.Controls.Add(labelLowerSensorLimit);
			this.groupBoxProcessValues.Controls.Add(this.labelUpperRangeValueUnit);
			this.groupBoxProcessValues.Controls.Add(this.labelUpperSensorLimitUnit);
			this.groupBoxProcessValues.Controls.Add(labelUpperSensorLimit);
			this.groupBoxProcessValues.Controls.Add(this.textBoxUpperSensorLimit);
			this.groupBoxProcessValues.Controls.Add(this.textBoxMinimumSpan);
			this.groupBoxProcessValues.Controls.Add(labelUpperRangeValue);
			resources.ApplyResources(this.groupBoxProcessValues, "groupBoxProcessValues");
			this.groupBoxProcessValues.Name = "groupBoxProcessValues";
			this.groupBoxProcessValues.TabStop = false;
			// 
			// currentLabel
			// 
			resources.ApplyResources(this.currentLabel, "currentLabel");
			this.currentLabel.Name = "currentLabel";
			// 
			// textBoxFV
			// 
			resources.ApplyResources(this.textBoxFV, "textBoxFV");
			this.textBoxFV.Name = "textBoxFV";
			this.textBoxFV.ReadOnly = true;
			this.textBoxFV.TabStop = false;
			// 
			// textBoxTV
			// 
			resources.ApplyResources(this.textBoxTV, "textBoxTV");
			this.textBoxTV.Name = "textBoxTV";
			this.textBoxTV.ReadOnly = true;
			this.textBoxTV.TabStop = false;
			// 
			// textBoxSV
			// 
			resources.ApplyResources(this.textBoxSV, "textBoxSV");
			this.textBoxSV.Name = "textBoxSV";
			this.textBoxSV.ReadOnly = true;
			this.textBoxSV.TabStop = false;
			// 
			// textBoxUpperRangeValue
			// 
			resources.ApplyResources(this.textBoxUpperRangeValue, "textBoxUpperRangeValue");
			this.textBoxUpperRangeValue.Name = "textBoxUpperRangeValue";
			this.textBoxUpperRangeValue.TextChanged += new System.EventHandler(this.textBoxUpperRangeValue_TextChanged);
			// 
			// btnReadPV
			// 
			resources.ApplyResources(this.btnReadPV, "btnReadPV");
			this.btnReadPV.Name = "btnReadPV";
			this.btnReadPV.UseVisualStyleBackColor = true;
			this.btnReadPV.Click += new System.EventHandler(this.btnReadPV_Click);
			// 
			// currentUnitLabel
			// 
			resources.ApplyResources(this.currentUnitLabel, "currentUnitLabel");
			this.currentUnitLabel.Name = "currentUnitLabel";
			// 
			// labelFVUnit
			// 
			resources.ApplyResources(this.labelFVUnit, "labelFVUnit");
			this.labelFVUnit.Name = "labelFVUnit";
			// 
			// labelTVUnit
			// 
			resources.ApplyResources(this.labelTVUnit, "labelTVUnit");
			this.labelTVUnit.Name = "labelTVUnit";
			// 
			// labelSVUnit
			// 
			resources.ApplyResources(this.labelSVUnit, "labelSVUnit");
			this.labelSVUnit.Name = "labelSVUnit";
			// 
			// labelPVUnit
			// 
			resources.ApplyResources(this.labelPVUnit, "labelPVUnit");
			this.labelPVUnit.Name = "labelPVUnit";
			// 
			// labelMinimumSpanUnit
			// 
			resources.ApplyResources(this.labelMinimumSpanUnit, "labelMinimumSpanUnit");
			this.labelMinimumSpanUnit.Name = "labelMinimumSpanUnit";
			// 
			// textBoxCurrent
			// 
			resources.ApplyResources(this.textBoxCurrent, "textBoxCurrent");
			this.textBoxCurrent.Name = "textBoxCurrent";
			this.textBoxCurrent.ReadOnly = true;
			this.textBoxCurrent.TabStop = false;
			// 
			// textBoxPoR
			// 
			resources.ApplyResources(this.textBoxPoR, "textBoxPoR");
			this.textBoxPoR.Name = "textBoxPoR";
			this.textBoxPoR.ReadOnly = true;
			this.textBoxPoR.TabStop = false;
			// 
			// textBoxPV
			// 
			resources.ApplyResources(this.textBoxPV, "textBoxPV");
			this.textBoxPV.Name = "textBoxPV";
			this.textBoxPV.ReadOnly = true;
			this.textBoxPV.TabStop = false;
			// 
			// comboBoxPVUnitsCode
			// 
			this.comboBoxPVUnitsCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxPVUnitsCode, "comboBoxPVUnitsCode");
			this.comboBoxPVUnitsCode.FormattingEnabled = true;
			this.comboBoxPVUnitsCode.Name = "comboBoxPVUnitsCode";
			this.comboBoxPVUnitsCode.SelectedIndexChanged += new System.EventHandler(this.comboBoxPVUnitsCode_SelectedIndexChanged);
			// 
			// textBoxLowerRangeValue
			// 
			resources.ApplyResources(this.textBoxLowerRangeValue, "textBoxLowerRangeValue");
			this.textBoxLowerRangeValue.Name = "textBoxLowerRangeValue";
			this.textBoxLowerRangeValue.TextChanged += new System.EventHandler(this.textBoxLowerRangeValue_TextChanged);
			// 
			// textBoxLowerSensorLimit
			// 
			resources.ApplyResources(this.textBoxLowerSensorLimit, "textBoxLowerSensorLimit");
			this.textBoxLowerSensorLimit.Name = "textBoxLowerSensorLimit";
			this.textBoxLowerSensorLimit.ReadOnly = true;
			this.textBoxLowerSensorLimit.TabStop = false;
			// 
			// labelLowerRangeValueUnit
			// 
			resources.ApplyResources(this.labelLowerRangeValueUnit, "labelLowerRangeValueUnit");
			this.labelLowerRangeValueUnit.Name = "labelLowerRangeValueUnit";
			// 
			// labelLowerSensorLimitUnit
			// 
			resources.ApplyResources(this.labelLowerSensorLimitUnit, "labelLowerSensorLimitUnit");
			this.labelLowerSensorLimitUnit.Name = "labelLowerSensorLimitUnit";
			// 
			// labelUpperRangeValueUnit
			// 
			resources.ApplyResources(this.labelUpperRangeValueUnit, "labelUpperRangeValueUnit");
			this.labelUpperRangeValueUnit.Name = "labelUpperRangeValueUnit";
			// 
			// labelUpperSensorLimitUnit
			// 
			resources.ApplyResources(this.labelUpperSensorLimitUnit, "labelUpperSensorLimitUnit");
			this.labelUpperSensorLimitUnit.Name = "labelUpperSensorLimitUnit";
			// 
			// textBoxUpperSensorLimit
			// 
			resources.ApplyResources(this.textBoxUpperSensorLimit, "textBoxUpperSensorLimit");
			this.textBoxUpperSensorLimit.Name = "textBoxUpperSensorLimit";
			this.textBoxUpperSensorLimit.ReadOnly = true;
			this.textBoxUpperSensorLimit.TabStop = false;
			// 
			// textBoxMinimumSpan
			// 
			resources.ApplyResources(this.textBoxMinimumSpan, "textBoxMinimumSpan");
			this.textBoxMinimumSpan.Name = "textBoxMinimumSpan";
			this.textBoxMinimumSpan.ReadOnly = true;
			this.textBoxMinimumSpan.TabStop = false;
			// 
			// groupBox16
			// 
			this.groupBox16.Controls.Add(this.btnReturnToFactory);
			this.groupBox16.Controls.Add(this.radioBtnRetToFactory2);
			this.groupBox16.Controls.Add(this.radioBtnRetToFactory1);
			this.groupBox16.Controls.Add(label18);
			this.groupBox16.Controls.Add(this.radioBtnRetToFactory0);
			resources.ApplyResources(this.groupBox16, "groupBox16");
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.TabStop = false;
			// 
			// btnReturnToFactory
			// 
			resources.ApplyResources(this.btnReturnToFactory, "btnReturnToFactory");
			this.btnReturnToFactory.Name = "btnReturnToFactory";
			this.btnReturnToFactory.UseVisualStyleBackColor = true;
			this.btnReturnToFactory.Click += new System.EventHandler(this.btnReturnToFactory_Click);
			// 
			// radioBtnRetToFactory2
			// 
			resources.ApplyResources(this.radioBtnRetToFactory2, "radioBtnRetToFactory2");
			this.radioBtnRetToFactory2.Name = "radioBtnRetToFactory2";
			this.radioBtnRetToFactory2.UseVisualStyleBackColor = true;
			this.radioBtnRetToFactory2.CheckedChanged += new System.EventHandler(this.radioBtnRetToFactory0_CheckedChanged);
			// 
			// radioBtnRetToFactory1
			// 
			resources.ApplyResources(this.radioBtnRetToFactory1, "radioBtnRetToFactory1");
			this.radioBtnRetToFactory1.Name = "radioBtnRetToFactory1";
			this.radioBtnRetToFactory1.UseVisualStyleBackColor = true;
			this.radioBtnRetToFactory1.CheckedChanged += new System.EventHandler(this.radioBtnRetToFactory0_CheckedChanged);
			// 
			// radioBtnRetToFactory0
			// 
			resources.ApplyResources(this.radioBtnRetToFactory0, "radioBtnRetToFactory0");
			this.radioBtnRetToFactory0.Checked = true;
			this.radioBtnRetToFactory0.Name = "radioBtnRetToFactory0";
			this.radioBtnRetToFactory0.TabStop = true;
			this.radioBtnRetToFactory0.UseVisualStyleBackColor = true;
			this.radioBtnRetToFactory0.CheckedChanged += new System.EventHandler(this.radioBtnRetToFactory0_CheckedChanged);
			// 
			// groupBoxWriteProtection
			// 
			this.groupBoxWriteProtection.Controls.Add(this.btnSetWriteProtect);
			this.groupBoxWriteProtection.Controls.Add(this.radioBtnWriteProtYes);
			this.groupBoxWriteProtection.Controls.Add(label9);
			this.groupBoxWriteProtection.Controls.Add(this.radioBtnWriteProtNo);
			this.groupBoxWriteProtection.Controls.Add(this.btnChangeSecurityCode);
			resources.ApplyResources(this.groupBoxWriteProtection, "groupBoxWriteProtection");
			this.groupBoxWriteProtection.Name = "groupBoxWriteProtection";
			this.groupBoxWriteProtection.TabStop = false;
			// 
			// btnSetWriteProtect
			// 
			resources.ApplyResources(this.btnSetWriteProtect, "btnSetWriteProtect");
			this.btnSetWriteProtect.Name = "btnSetWriteProtect";
			this.btnSetWriteProtect.UseVisualStyleBackColor = true;
			this.btnSetWriteProtect.Click += new System.EventHandler(this.btnSetWriteProtect_Click);
			// 
			// radioBtnWriteProtYes
			// 
			resources.ApplyResources(this.radioBtnWriteProtYes, "radioBtnWriteProtYes");
			this.radioBtnWriteProtYes.Name = "radioBtnWriteProtYes";
			this.radioBtnWriteProtYes.TabStop = true;
			this.radioBtnWriteProtYes.UseVisualStyleBackColor = true;
			this.radioBtnWriteProtYes.CheckedChanged += new System.EventHandler(this.radioBtnWriteProt_CheckedChanged);
			// 
			// radioBtnWriteProtNo
			// 
			resources.ApplyResources(this.radioBtnWriteProtNo, "radioBtnWriteProtNo");
			this.radioBtnWriteProtNo.Name = "radioBtnWriteProtNo";
			this.radioBtnWriteProtNo.TabStop = true;
			this.radioBtnWriteProtNo.UseVisualStyleBackColor = true;
			this.radioBtnWriteProtNo.CheckedChanged += new System.EventHandler(this.radioBtnWriteProt_CheckedChanged);
			// 
			// btnChangeSecurityCode
			// 
			resources.ApplyResources(this.btnChangeSecurityCode, "btnChangeSecurityCode");
			this.btnChangeSecurityCode.Name = "btnChangeSecurityCode";
			this.btnChangeSecurityCode.UseVisualStyleBackColor = true;
			this.btnChangeSecurityCode.Click += new System.EventHandler(this.btnChangeSecurityCode_Click);
			// 
			// groupBox22
			// 
			this.groupBox22.Controls.Add(this.btnOpenUserLinTable);
			this.groupBox22.Controls.Add(this.processingTimeTrackBar);
			this.groupBox22.Controls.Add(this.preciselyLabel);
			this.groupBox22.Controls.Add(this.quicklyLabel);
			this.groupBox22.Controls.Add(this.processingTimeUnitLabel);
			this.groupBox22.Controls.Add(this.processingTimeLabel);
			this.groupBox22.Controls.Add(label1);
			this.groupBox22.Controls.Add(this.transferFunctionComboBox);
			this.groupBox22.Controls.Add(this.startPointRadUnitLabel);
			this.groupBox22.Controls.Add(label21);
			this.groupBox22.Controls.Add(this.startPointRadTextBox);
			this.groupBox22.Controls.Add(this.textBoxDampingValue);
			this.groupBox22.Controls.Add(labelDampingValue);
			resources.ApplyResources(this.groupBox22, "groupBox22");
			this.groupBox22.Name = "groupBox22";
			this.groupBox22.TabStop = false;
			// 
			// btnOpenUserLinTable
			// 
			resources.ApplyResources(this.btnOpenUserLinTable, "btnOpenUserLinTable");
			this.btnOpenUserLinTable.Name = "btnOpenUserLinTable";
			this.btnOpenUserLinTable.UseVisualStyleBackColor = true;
			this.btnOpenUserLinTable.Click += new System.EventHandler(this.btn_OpenUserLinTable_Click);
			// 
			// processingTimeTrackBar
			// 
			resources.ApplyResources(this.processingTimeTrackBar, "processingTimeTrackBar");
			this.processingTimeTrackBar.Maximum = 7;
			this.processingTimeTrackBar.Name = "processingTimeTrackBar";
			this.processingTimeTrackBar.Scroll += new System.EventHandler(this.processingTimeTrackBar_Scroll);
			this.processingTimeTrackBar.ValueChanged += new System.EventHandler(this.processingTimeTrackBar_ValueChanged);
			// 
			// processingTimeUnitLabel
			// 
			resources.ApplyResources(this.processingTimeUnitLabel, "processingTimeUnitLabel");
			this.processingTimeUnitLabel.Name = "processingTimeUnitLabel";
			// 
			// transferFunctionComboBox
			// 
			this.transferFunctionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.transferFunctionComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.transferFunctionComboBox, "transferFunctionComboBox");
			this.transferFunctionComboBox.Name = "transferFunctionComboBox";
			this.transferFunctionComboBox.SelectedIndexChanged += new System.EventHandler(this.transferFunctionComboBox_SelectedIndexChanged);
			// 
			// startPointRadUnitLabel
			// 
			resources.ApplyResources(this.startPointRadUnitLabel, "startPointRadUnitLabel");
			this.startPointRadUnitLabel.Name = "startPointRadUnitLabel";
			// 
			// startPointRadTextBox
			// 
			resources.ApplyResources(this.startPointRadTextBox, "startPointRadTextBox");
			this.startPointRadTextBox.Name = "startPointRadTextBox";
			this.startPointRadTextBox.TextChanged += new System.EventHandler(this.textBoxDampingValue_TextChanged);
			// 
			// textBoxDampingValue
			// 
			resources.ApplyResources(this.textBoxDampingValue, "textBoxDampingValue");
			this.textBoxDampingValue.Name = "textBoxDampingValue";
			this.textBoxDampingValue.TextChanged += new System.EventHandler(this.textBoxDampingValue_TextChanged);
			// 
			// brasatraLogoPictureBox
			// 
			resources.ApplyResources(this.brasatraLogoPictureBox, "brasatraLogoPictureBox");
			this.brasatraLogoPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.brasatraLogoPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.brasatraLogoPictureBox.Image = global::ModbusKonfigurator.Properties.Resources.Brasatra1;
			this.brasatraLogoPictureBox.Name = "brasatraLogoPictureBox";
			this.brasatraLogoPictureBox.TabStop = false;
			this.brasatraLogoPictureBox.Click += new System.EventHandler(this.brasatraLogoPictureBox_Click);
			// 
			// checkBox1
			// 
			resources.ApplyResources(this.checkBox1, "checkBox1");
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.brasatraLogoPictureBox);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			groupBox3.ResumeLayout(false);
			groupBox3.PerformLayout();
			groupBoxMessage.ResumeLayout(false);
			groupBoxMessage.PerformLayout();
			this.lcdGroupBox.ResumeLayout(false);
			this.lcdGroupBox.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.modbusTabPage.ResumeLayout(false);
			this.modbusTabPage.PerformLayout();
			this.actionsGroupBox.ResumeLayout(false);
			this.hartTabPage.ResumeLayout(false);
			this.userRangeGroupBox.ResumeLayout(false);
			this.userRangeGroupBox.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.modbusParamGroupBox.ResumeLayout(false);
			this.modbusParamGroupBox.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBoxProcessValues.ResumeLayout(false);
			this.groupBoxProcessValues.PerformLayout();
			this.groupBox16.ResumeLayout(false);
			this.groupBox16.PerformLayout();
			this.groupBoxWriteProtection.ResumeLayout(false);
			this.groupBoxWriteProtection.PerformLayout();
			this.groupBox22.ResumeLayout(false);
			this.groupBox22.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.processingTimeTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brasatraLogoPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		/// <summary>
		/// Disposed by Dispose only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Public, starts checked and toggles itself on click. AutoUpdateClicked attaches to its
		/// Click.
		/// </summary>
		public System.Windows.Forms.ToolStripMenuItem autoCheckForUpdatesToolStripMenuItem;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem readToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem writeToolStripMenuItem;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton openToolStripButton;
		private System.Windows.Forms.ToolStripButton saveToolStripButton;
		private System.Windows.Forms.ToolStripButton printToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripButton helpToolStripButton;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TextBox textBoxDeviceID;
		private System.Windows.Forms.TextBox textBoxSensorSerialNumber;
		private System.Windows.Forms.TextBox textBoxSoftRev;
		private System.Windows.Forms.TextBox textBoxHardRev;
		private System.Windows.Forms.TextBox textBoxPrivateLabelDistributorCode;
		private System.Windows.Forms.TextBox textBoxPreambles;
		private System.Windows.Forms.TextBox textBoxDeviceFunctionFlags;
		private System.Windows.Forms.TextBox textBoxPollingAddress;
		private System.Windows.Forms.TextBox textBoxManufacturerId;
		private System.Windows.Forms.TextBox textBoxTransmitterSpecCmdRev;
		private System.Windows.Forms.TextBox textBoxUniversalCmdRev;
		private System.Windows.Forms.TextBox textBoxMfrDeviceType;
		private System.Windows.Forms.TextBox textBoxFinalAssemblyNumber;
		private System.Windows.Forms.TabPage modbusTabPage;
		private System.Windows.Forms.TextBox textBoxDescriptor;
		private System.Windows.Forms.TextBox textBoxTag;
		private System.Windows.Forms.TextBox textBoxMessage;
		private System.Windows.Forms.ToolStripMenuItem scanDeviceByAddressConfigToolStripMenuItem;
		private System.Windows.Forms.GroupBox groupBox16;
		private System.Windows.Forms.RadioButton radioBtnRetToFactory2;
		private System.Windows.Forms.Button btnReturnToFactory;
		private System.Windows.Forms.RadioButton radioBtnRetToFactory1;
		private System.Windows.Forms.RadioButton radioBtnRetToFactory0;
		private System.Windows.Forms.GroupBox groupBoxWriteProtection;
		private System.Windows.Forms.Button btnSetWriteProtect;
		private System.Windows.Forms.RadioButton radioBtnWriteProtYes;
		private System.Windows.Forms.RadioButton radioBtnWriteProtNo;
		private System.Windows.Forms.Button btnChangeSecurityCode;
		private System.Windows.Forms.GroupBox groupBox22;
		private System.Windows.Forms.TextBox textBoxDampingValue;
		private System.Windows.Forms.GroupBox groupBoxProcessValues;
		private System.Windows.Forms.ComboBox comboBoxPVUnitsCode;
		private System.Windows.Forms.Label labelMinimumSpanUnit;
		private System.Windows.Forms.TextBox textBoxLowerSensorLimit;
		private System.Windows.Forms.Label labelLowerSensorLimitUnit;
		private System.Windows.Forms.Label labelUpperSensorLimitUnit;
		private System.Windows.Forms.TextBox textBoxUpperSensorLimit;
		private System.Windows.Forms.TextBox textBoxMinimumSpan;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Button btnSetPVZero;
		private System.Windows.Forms.GroupBox modbusParamGroupBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox baudComboBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox parityComboBox;
		private System.Windows.Forms.ComboBox stopBitsComboBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnSwitchToModbus;
		/// <summary>
		/// Register grid with six columns. The row index taken by SetValue and the other Set
		/// methods is the insertion order from AddGridRow.
		/// </summary>
		private OptymizedDoubleBufferListView listView1;
		private System.Windows.Forms.ColumnHeader ValueNameHeader;
		private System.Windows.Forms.ColumnHeader ValueHeader;
		private System.Windows.Forms.ColumnHeader FormatHeader;
		private System.Windows.Forms.ColumnHeader UnitHeader;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.Button btnSwitchToHart;
		private System.Windows.Forms.ColumnHeader descriptionHeader;
		private System.Windows.Forms.TextBox textBoxPV;
		private System.Windows.Forms.Label labelPVUnit;
		private System.Windows.Forms.ToolStripMenuItem calibrateToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripStatusLabel programStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel deviceModeStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel deviceStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel portNameStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel baudRateStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel parityStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel stopBitsStripStatusLabel;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripButton toolStripButton4;
		private System.Windows.Forms.CheckBox portDefaultSettingsCheckBox;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ToolStripMenuItem setPVZeroToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem restartDeviceToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem switchToModbusModeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem switchToHartModeToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem setWriteProtectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem changeCustomerSecurityCodeToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		/// <summary>
		/// Its checked state is mirrored into ModbusPresenter.ContinueRead by the CheckedChanged
		/// handler, and it is cleared on closing.
		/// </summary>
		private System.Windows.Forms.CheckBox continuousReadCheckBox1;
		private System.Windows.Forms.TabPage hartTabPage;
		private System.Windows.Forms.TextBox textBoxBusAddress;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel deviceIdToolStripStatusLabel;
		/// <summary>
		/// Shows nothing (DisplayStyle None) except during a beat, when its image appears for about
		/// 100 ms.
		/// </summary>
		private System.Windows.Forms.ToolStripStatusLabel beatToolStripStatusLabel;
		private System.Windows.Forms.ToolStripDropDownButton searchToolStripDropDownButton;
		private System.Windows.Forms.ToolStripMenuItem discoverDeviceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem scanByAddressConfigToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem discoverDeviceToolStripMenuItem2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.MaskedTextBox maskedTextBox1;
		private System.Windows.Forms.PictureBox brasatraLogoPictureBox;
		private System.Windows.Forms.ToolStripMenuItem scanDeviceByAddressModbusToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem scanByAddressModbusToolStripMenuItem;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.Button btnReadPV;
		private System.Windows.Forms.ToolStripMenuItem readPVToolStripMenuItem;
		/// <summary>
		/// Public so other code can read the pop-up choice. It is enabled only while continuous
		/// reading is checked.
		/// </summary>
		public System.Windows.Forms.CheckBox PopupViewCheckBox;
		private System.Windows.Forms.TextBox textBoxLowerRangeValue;
		private System.Windows.Forms.Label labelLowerRangeValueUnit;
		private System.Windows.Forms.Label labelUpperRangeValueUnit;
		private System.Windows.Forms.TextBox textBoxUpperRangeValue;
		private System.Windows.Forms.ToolStripMenuItem dACCalibrationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem enterFixedCurrentModeToolStripMenuItem;
		private System.Windows.Forms.TextBox textBoxPoR;
		private System.Windows.Forms.ColumnHeader AddressHeader;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
		private System.Windows.Forms.ComboBox transferFunctionComboBox;
		/// <summary>
		/// Range 0 to 7, matching the eight labels in processingTimeTrackBar_ValueChanged.
		/// </summary>
		private System.Windows.Forms.TrackBar processingTimeTrackBar;
		private System.Windows.Forms.Label processingTimeUnitLabel;
		private System.Windows.Forms.TextBox textBoxFV;
		private System.Windows.Forms.TextBox textBoxTV;
		private System.Windows.Forms.TextBox textBoxSV;
		private System.Windows.Forms.Label labelFVUnit;
		private System.Windows.Forms.Label labelTVUnit;
		private System.Windows.Forms.Label labelSVUnit;
		private System.Windows.Forms.ComboBox lcdDisplay2ComboBox;
		private System.Windows.Forms.ComboBox lcdDisplay1ComboBox;
		private System.Windows.Forms.ComboBox lcdMeterConfigurationComboBox;
		private System.Windows.Forms.ComboBox lcdLocalControlComboBox;
		private System.Windows.Forms.ComboBox lcdDecimalPointComboBox;
		private System.Windows.Forms.GroupBox lcdGroupBox;
		private System.Windows.Forms.TextBox startPointRadTextBox;
		private System.Windows.Forms.Label startPointRadUnitLabel;
		private System.Windows.Forms.Label processingTimeLabel;
		private System.Windows.Forms.Label quicklyLabel;
		private System.Windows.Forms.Label preciselyLabel;
		private System.Windows.Forms.TextBox textBoxCurrent;
		private System.Windows.Forms.Label currentLabel;
		private System.Windows.Forms.Label currentUnitLabel;
		private System.Windows.Forms.GroupBox actionsGroupBox;
		/// <summary>
		/// These public Modbus action buttons sit in actionsGroupBox, so ActionsEnabled switches
		/// them together. No Click handler is wired to them in this form.
		/// </summary>
		public System.Windows.Forms.Button ZeroingButton;
		public System.Windows.Forms.Button HotResetButton;
		public System.Windows.Forms.Button RemoveWpButton;
		public System.Windows.Forms.Button SetWpButton;
		private System.Windows.Forms.Button btnOpenUserLinTable;
		private System.Windows.Forms.GroupBox userRangeGroupBox;
		private System.Windows.Forms.TextBox userRangeShiftTextBox;
		private System.Windows.Forms.Label userRangeUnitLabel;
		private System.Windows.Forms.Label userRangeAmpLabel;
		private System.Windows.Forms.Label userRangeShiftLabel;
		private System.Windows.Forms.TextBox userRangeUnitTextBox;
		private System.Windows.Forms.TextBox userRangeAmplTextBox;
	}
}

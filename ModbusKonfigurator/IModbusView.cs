/*
 * Contract for the Modbus form. The presenter fills a register grid row by row (address, name,
 * value, type, unit and an optional description) and updates rows by index. It also drives status
 * texts and enable states, while user actions come back as parameterless events. InvokeRequired
 * and IMainView.Invoke let background reads route updates onto the form's thread.
 */
using System;
using System.Windows.Forms;
using Progress;

namespace ModbusKonfigurator
{
    public interface IModbusView : IMainView
    {
        #region Events

        event EventHandler PopupViewChanged;

        event EventHandler ZeroingButtonClicked;

        event EventHandler SetWpButtonClicked;

        event EventHandler RemoveWpButtonClicked;

        event EventHandler HotResetButtonClicked;

        #endregion

        string DeviceName { set; }

        string DeviceId { set; }

        string DeviceStatus { set; }

        string ModeStatus { set; }

        string PortName { set; }

        string PortBaudRate { set; }

        string PortParity { set; }

        string PortStopBits { set; }

        /// <summary>
        /// Sets the whole grid at once as a jagged array; AddGridRow appends single rows and
        /// SetValue addresses rows by index.
        /// </summary>
        string[][] ViewGrid { set; }

        void AddGridRow(string address, string name, string value, string type, string unit);

        void AddGridRow(string address, string name, string value, string type, string unit, string description);

        void SetValueName(int index, string name, string type, string description);

        void SetValue(int index, string value, string unit);

        void SetValue(int index, string value, string unit, string description);

        void SetupAddresses(string[] values);

        #region Actions

        bool SearchEnabled { set; }

        bool ReadEnabled { set; }

        bool WriteEnabled { set; }

        bool SwitchToHartEnabled { set; }

        bool ActionsEnabled { set; }

        #endregion

        void ViewConfigTab();

        void ViewModbusTab();

        bool PopupViewVisible { get; set; }

        bool InvokeRequired { get; }

        /// <summary>
        /// ContinuousRead sets the toggle state, and ContinuousReadEnabled whether the user can
        /// change it.
        /// </summary>
        bool ContinuousRead { set; }

        bool ContinuousReadEnabled { set; }

        void Beat();
    }
}

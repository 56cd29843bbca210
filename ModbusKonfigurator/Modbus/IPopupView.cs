/*
 * Popup showing pressure and temperature with units; Show, Close, Load and FormClosed mirror Form
 * members, so a WinForms form can implement it directly.
 */
using System;
using System.Windows.Forms;

namespace ModbusKonfigurator.Modbus
{
    public interface IPopupView
    {
        String PressureValue { set; }
        String PressureUnit { set; }
        String TemperatureValue { set; }
        String TemperatureUnit { set; }
        void Close();
        event FormClosedEventHandler FormClosed;
        event EventHandler Load;
        void Show();
    }
}

/*
 * Serial port settings display with separate enable switches per option; Parity and StopBits here
 * are the System.IO.Ports types, not the same-named Hart enums.
 */
using System.IO.Ports;

namespace ModbusKonfigurator
{
    public interface SettingsView
    {
        string   PortName  { set; }

        int      BaudRate  { set; }
        
        Parity   Parity    { set; }
        
        StopBits StopBits  { set; }

        bool     StopBitsEnabled          { set; }

        bool     ParityEnabled            { set; }

        bool     BaudRateEnabled          { set; }

        bool     PortDefaultSettings      { set; }
    }
}

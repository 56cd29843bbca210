/*
 * Wraps a Modbus exception code as an ICommandStatus. Any code other than None is an error, a
 * warning is never reported, and the text comes from the code's Description attribute.
 */
using System;
using CommonsLib;
using CommandTransactionLib;

namespace ModbusCommandsLib
{
    public class ModbusCommandStatus : ICommandStatus
    {
        private ModbusErrorCodes code;

        public ModbusCommandStatus(ModbusErrorCodes code)
        {
            this.code = code;
        }

        public bool IsError
        {
            get
            {
                return code != ModbusErrorCodes.None;
            }
        }

        public bool IsWarning
        {
            get { return false; }
        }

        public object Status
        {
            get { return code; }
        }

        public override string ToString()
        {
            // Unlike the cast in ModbusFieldStatus, this is a single code, so it gets a single
            // description.
            return ConvertersLib.Enum.GetDescription(code);
        }
    }
}

/*
 * Runs one ICommandStrategy as a Modbus exchange over a modem. The request frame is built from the
 * device address, the command number and the command's data, and the reply is read into a 256-byte
 * buffer. The reply must pass CRC, non-empty data, address and function-code checks before the
 * command parses it. Both the base byte buffers and the parsed ModbusFrame objects are kept, so
 * later steps can read fields from rxFrame.
 */
using System;
using CommandTransactionLib;
using CommonsLib;
using ModbusFrameLib;

namespace ModbusCommandsLib
{
    public class ModbusCommandTransaction : CommandTransaction
    {
        protected readonly PC28ModbusDevice device;
        protected ModbusFrame txFrame;
        protected ModbusFrame rxFrame;
        private ICommandStrategy command;
        private ModbusErrorCodes modbusErrorCode;

        public ModbusCommandTransaction(IModem modem, IDevice device, ICommandStrategy cmd) : base(modem, device)
        {
            // The as-cast gives null for a device that is not a PC28ModbusDevice.
            this.device = base.device as PC28ModbusDevice;
            this.command = cmd;
            this.description = cmd.Description;
        }

        public ModbusCommandTransaction(IModem modem, IDevice device, ICommandStrategy cmd, string description) : base(modem, device)
        {
            this.device = base.device as PC28ModbusDevice;
            this.command = cmd;
            this.description = description;
        }

        public ICommandStrategy Command
        {
            get { return command; }
        }

        protected override void InitTxFrame()
        {
            var tx = new ModbusFrame(device.ModbusAddress, command.CmdNo, command.GetData());
            txFrame = tx;
            base.txFrame = tx.Buffer;
        }

        protected override void InitRxFrame()
        {
            base.rxFrame = new byte[256];
        }

        protected override bool IsRxFrameValid()
        {
            var rx = new ModbusFrame(base.rxFrame);
            rxFrame = rx;

            if (rxFrame == null || !rx.IsCRC16Valid) return false;
            if (rx.Data.Length == 0) return false;
            // Address 0 skips the match check, so a reply from any address is accepted.
            if ((device.ModbusAddress != 0) && rx.Address != device.ModbusAddress) return false;

            // Masking bit 7 lets exception replies through. For example, command 43 answered with
            // FC 0xAB gives 0xAB & 0x7F = 43.
            if ((rx.FC & 0x7F) != command.CmdNo) return false;

            return true;
        }

        protected override bool ProcessRxFrame()
        {
            // An exact function code is required, so an exception reply is valid but never reaches
            // command.SetData.
            return ((rxFrame.FC == command.CmdNo) && command.SetData(rxFrame.Data));
        }

        protected override void SetCommandStatus()
        {
            // For example, 43 | 0x80 = 0xAB, and the exception code is then the first data byte.
            if (rxFrame.FC == (command.CmdNo | 0x80))
            {
                modbusErrorCode = (ModbusErrorCodes)rxFrame.Data[0];
                commandStatus = new ModbusCommandStatus(modbusErrorCode);
            }
            else
                commandStatus = CommandStatus.Ok();
        }
    }
}

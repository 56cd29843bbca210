/*
 * Contract pairing a command number and description with getting and setting its byte data.
 */
using System;

namespace CommandTransactionLib
{
    public interface ICommandStrategy
    {
        Byte CmdNo { get; }
        Byte[] GetData();
        bool SetData(Byte[] data);

        String Description { get; }
    }
}

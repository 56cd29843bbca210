/*
 * Contract for a byte frame whose command byte is write-only, with buffer and data arrays.
 */
using System;

namespace CommandTransactionLib
{
    public interface IFrame
    {
        Byte Command { set; }
        Byte[] Buffer { get; }
        Byte[] Data { get; set;}
    }
}

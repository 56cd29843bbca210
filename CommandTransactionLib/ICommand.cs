/*
 * Contract for a runnable command whose outcome and description are read after Execute.
 */
using System;

namespace CommandTransactionLib
{
    public interface ICommand
    {
        void Execute();

        ICommandStatus Status { get; }
        String Description { get; }
    }
}

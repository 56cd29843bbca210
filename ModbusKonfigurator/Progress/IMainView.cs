/*
 * Main-window contract: a window handle owner plus Control.Invoke-style marshaling onto its
 * thread.
 */
using System;
using System.Windows.Forms;

namespace Progress
{
    public interface IMainView : IWin32Window
    {
        object Invoke(Delegate method, params object[] args);
    }
}

/*
 * Progress reporting for long operations: Begin with or without a range, update through SetText,
 * StepTo and Increment, poll IsAborting to stop early, and End with an optional dialog result.
 */
using System;
using System.Windows.Forms;

namespace Progress
{
    public interface IProgressCallback : IWin32Window
    {
        object Invoke(Delegate method, params object[] args);
        void Begin(int minimum, int maximum);
        void Begin();
        void SetRange(int minimum, int maximum);
        void SetText(string text);
        void StepTo(int val);
        void Increment(int val);
        bool IsAborting { get; }
        void End();
        void End(DialogResult dialogResult);
    }
}

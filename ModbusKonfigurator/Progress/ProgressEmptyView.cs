/*
 * Stands in for a progress window without showing anything: progress calls are ignored, and a
 * manual-reset event records that the work has ended. OpenModal blocks its caller until End runs,
 * IsAborting polls the event, and Handle and Invoke forward to the owner.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Progress
{
	public class ProgressEmptyView : IProgressCallback, IWin32Window
	{
		public ProgressEmptyView(IMainView owner)
		{
			_owner = owner;
		}

		public IntPtr Handle => _owner.Handle;

		public object Invoke(Delegate method, params object[] args)
		{
			return _owner.Invoke(method, args);
		}

		public DialogResult OpenModal()
		{
			_abortEvent.WaitOne();
			return DialogResult.OK;
		}

		public void Begin(int minimum, int maximum)
		{
		}

		public void Begin()
		{
		}

		public void SetRange(int minimum, int maximum)
		{
		}

		public void SetText(string text)
		{
		}

		public void StepTo(int val)
		{
		}

		public void Increment(int val)
		{
		}

		public Boolean IsAborting => _abortEvent.WaitOne(0, false);

		public void End()
		{
			AbortWork();
		}

		public void End(DialogResult result)
		{
			AbortWork();
		}

		private readonly IMainView _owner;
		/// <summary>
		/// Never reset, so once signalled the view stays ended.
		/// </summary>
		private readonly ManualResetEvent _abortEvent = new ManualResetEvent(false);

		private void AbortWork()
		{
			_abortEvent.Set();
		}
	}
}

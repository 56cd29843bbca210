/*
 * A worker thread reports through the IProgressCallback methods. Each one runs its control change
 * on the window's thread with Invoke, so it waits until the change is done and needs the window's
 * handle to exist. The Cancel button only sets a flag, and the worker polls that flag through
 * IsAborting. End closes the modal window by setting DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Progress
{
	/// <summary>
	/// The modal window that shows the progress of a command list run on another thread. Every
	/// call from that thread is marshalled to the window.
	/// </summary>
	public class ProgressDialog : Form, IProgressCallback
	{
		private readonly Label label = new Label { Location = new Point(12, 12), Size = new Size(360, 20) };
		private readonly ProgressBar progressBar = new ProgressBar { Location = new Point(12, 38), Size = new Size(360, 20) };
		private readonly Button cancelButton = new Button { Text = "Cancel", Location = new Point(297, 68), Size = new Size(75, 23) };
		/// <summary>
		/// Volatile because the UI thread writes it on a Cancel click and the worker thread reads
		/// it.
		/// </summary>
		private volatile bool aborting;

		public ProgressDialog()
		{
			ClientSize = new Size(384, 102);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			ControlBox = false;
			cancelButton.Click += (s, e) => aborting = true;
			Controls.AddRange(new Control[] { label, progressBar, cancelButton });
		}

		public void Begin(int minimum, int maximum)
		{
			SetRange(minimum, maximum);
		}

		public void Begin()
		{
			// Marquee style suits a run with no known length; Begin(minimum, maximum) sets a range
			// instead.
			Invoke((Action)(() => progressBar.Style = ProgressBarStyle.Marquee));
		}

		public void SetRange(int minimum, int maximum)
		{
			// Value is reset to minimum together with the range, so each new range starts empty.
			Invoke((Action)(() => { progressBar.Minimum = minimum; progressBar.Maximum = maximum; progressBar.Value = minimum; }));
		}

		public void SetText(string text)
		{
			Invoke((Action)(() => label.Text = text));
		}

		public void StepTo(int val)
		{
			// Clamped to Maximum because ProgressBar.Value throws above it; for example, with a
			// maximum of 10, StepTo(12) shows 10.
			Invoke((Action)(() => progressBar.Value = Math.Min(val, progressBar.Maximum)));
		}

		public void Increment(int val)
		{
			Invoke((Action)(() => progressBar.Increment(val)));
		}

		public bool IsAborting => aborting;

		public void End()
		{
			End(DialogResult.OK);
		}

		/// <summary>
		/// A run the user cancelled ends with Cancel.
		/// </summary>
		public void End(DialogResult dialogResult)
		{
			// BeginInvoke does not wait, so the worker goes on while the modal loop closes. A set
			// abort flag turns any result into Cancel; for example, End() after a Cancel click
			// still gives Cancel.
			BeginInvoke((Action)(() => DialogResult = aborting ? DialogResult.Cancel : dialogResult));
		}
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace ModbusKonfigurator
{
	/// <summary>
	/// What both search dialogs share: the device list, the progress of the search that runs on its
	/// own thread (every call from it is marshalled to the window), and the Scan, OK and Cancel buttons.
	/// </summary>
	public class SearchDialogBase : Form
	{
		private readonly ListBox deviceList = new ListBox();
		private readonly Label label = new Label();
		private readonly ProgressBar progressBar = new ProgressBar();
		private readonly Button scanButton = new Button { Text = "Scan" };
		private readonly Button okButton = new Button { Text = "OK", Enabled = false };
		private readonly Button cancelButton = new Button { Text = "Cancel" };
		private volatile bool aborting;
		private DialogResult closeResult;

		public event EventHandler StartSearch;

		public ISearchPresenter Presenter { get; set; }

		/// <param name="top">Height of the options the dialog puts above the device list.</param>
		protected SearchDialogBase(int top)
		{
			deviceList.SetBounds(12, top, 456, 121);
			label.SetBounds(12, top + 127, 456, 20);
			progressBar.SetBounds(12, top + 150, 456, 20);
			scanButton.SetBounds(231, top + 180, 75, 23);
			okButton.SetBounds(312, top + 180, 75, 23);
			cancelButton.SetBounds(393, top + 180, 75, 23);
			ClientSize = new Size(480, top + 215);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			deviceList.SelectedIndexChanged += (s, e) => Presenter.DeviceSelected(deviceList.SelectedIndex);
			scanButton.Click += (s, e) => StartSearch?.Invoke(this, e);
			okButton.Click += (s, e) => { Presenter.Apply(); DialogResult = DialogResult.OK; };
			cancelButton.Click += (s, e) => { Presenter.Cancel(); DialogResult = DialogResult.Cancel; };
			Controls.AddRange(new Control[] { deviceList, label, progressBar, scanButton, okButton, cancelButton });
		}

		private void Ui(Action action)
		{
			if (InvokeRequired)
				Invoke(action);
			else
				action();
		}

		/// <summary>
		/// Closing while a search runs stops it; the window closes when the search has ended.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (!scanButton.Enabled)
			{
				aborting = true;
				closeResult = DialogResult == DialogResult.OK ? DialogResult.OK : DialogResult.Cancel;
				e.Cancel = true;
			}
			base.OnFormClosing(e);
		}

		public bool OkButtonEnabled
		{
			get => okButton.Enabled;
			set => Ui(() => okButton.Enabled = value);
		}

		public bool ScanButtonEnabled
		{
			get => scanButton.Enabled;
			set => Ui(() =>
			{
				scanButton.Enabled = value;
				if (value && aborting)
					DialogResult = closeResult;
			});
		}

		public void AddDevice(string name) => Ui(() => deviceList.Items.Add(name));

		/// <summary>
		/// The selection is taken away first, so the presenter hears of it as it would on Windows.
		/// </summary>
		public void ClearDeviceList() => Ui(() =>
		{
			deviceList.SelectedIndex = -1;
			deviceList.Items.Clear();
		});

		public void Begin(int minimum, int maximum) => SetRange(minimum, maximum);

		public void Begin() => Ui(() => progressBar.Style = ProgressBarStyle.Marquee);

		public void SetRange(int minimum, int maximum) => Ui(() =>
		{
			progressBar.Style = ProgressBarStyle.Blocks;
			progressBar.Minimum = minimum;
			progressBar.Maximum = maximum;
			progressBar.Value = minimum;
		});

		public void SetText(string text) => Ui(() => label.Text = text);

		public void StepTo(int val) => Ui(() => progressBar.Value = Math.Min(val, progressBar.Maximum));

		public void Increment(int val) => Ui(() => progressBar.Increment(val));

		public bool IsAborting => aborting;

		public void End() => End(DialogResult.OK);

		public void End(DialogResult dialogResult) => Ui(() => DialogResult = dialogResult);
	}
}

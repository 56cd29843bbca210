using System.Drawing;
using System.Windows.Forms;

namespace ModbusKonfigurator
{
	/// <summary>
	/// Scans an address range; the range fields are not used when the dialog is opened over a
	/// given list of probes.
	/// </summary>
	public class SearchDialog : SearchDialogBase, SearchView
	{
		private readonly NumericUpDown fromAddress = new NumericUpDown { Location = new Point(60, 12), Width = 60, Maximum = 255 };
		private readonly NumericUpDown toAddress = new NumericUpDown { Location = new Point(180, 12), Width = 60, Maximum = 255 };
		private readonly CheckBox register3 = new CheckBox { Text = "Use register 3 to detect the device", Location = new Point(12, 40), Width = 360 };

		public SearchDialog() : base(72)
		{
			Controls.AddRange(new Control[]
			{
				new Label { Text = "From", Location = new Point(12, 14), Width = 45 }, fromAddress,
				new Label { Text = "To", Location = new Point(140, 14), Width = 35 }, toAddress, register3
			});
		}

		public bool UseRegister3ToDetectDevice => register3.Checked;

		public int FromAddress
		{
			get => (int)fromAddress.Value;
			set => fromAddress.Value = value;
		}

		public int ToAddress
		{
			get => (int)toAddress.Value;
			set => toAddress.Value = value;
		}
	}
}
